using System.Collections.Generic;
using System.ComponentModel;

namespace Calrito.Controls
{
    /// <summary>
    /// A BindingList over a List that the caller can keep using: ItemList is that very list (the
    /// one handed to the constructor), so list searches and sorts work on the bound data. A change
    /// made through ItemList raises no ListChanged; ResetBindings shows it. DeletedItem is the item
    /// the last removal took out, so that an ItemDeleted handler, which only gets the old index,
    /// can still reach it.
    /// </summary>
    public class CustomBindingList<T> : BindingList<T>
    {
        public CustomBindingList()
            : this(new List<T>())
        {
        }

        public CustomBindingList(List<T> list)
            : base(list)
        {
        }

        public List<T> ItemList
        {
            get { return (List<T>)Items; }
        }

        public T DeletedItem { get; private set; }

        protected override void RemoveItem(int index)
        {
            DeletedItem = this[index];
            base.RemoveItem(index);
        }
    }
}
