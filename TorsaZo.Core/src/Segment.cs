/*
 * Pairs a numeric id, fixed after construction, with a name that can be changed.
 */
namespace TorsaZo.Core
{
    public class Segment
    {
        public Segment(ushort id, string name)
        {
            Id = id;
            Name = name;
        }

        public ushort Id { get; private set; }
        public string Name { get; set; }
    }
}
