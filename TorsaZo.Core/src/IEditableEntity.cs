/*
 * Edit contract: begin, cancel or end an edit, and query IsChanged.
 */
namespace TorsaZo.Core
{
    public interface IEditableEntity
    {
        bool IsChanged { get; }
        void BeginEdit();
        void CancelEdit();
        bool EndEdit();
    }
}
