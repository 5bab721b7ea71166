/*
 * Keeps a bindable list of LocalizableProperty items that raises a ListChanged ItemChanged
 * notification when any contained item fires its own ItemChanged event, by subscribing on insert
 * or replace and unsubscribing on replace, remove or clear.
 */
using System;
using System.ComponentModel;

namespace Calrito.Controls.PropertyPage
{
  public class PropertyGridExtBindingList : BindingList<LocalizableProperty>
  {
    protected override void InsertItem(int index, LocalizableProperty item)
    {
      base.InsertItem(index, item);
      item.ItemChanged += HandleItemChanged;
    }

    protected override void SetItem(int index, LocalizableProperty item)
    {
      if (index < this.Items.Count)
      {
        // The outgoing item is detached first so a replaced item stops reporting changes; an index
        // at or past Count leaves the list untouched.
        this.Items[index].ItemChanged -= HandleItemChanged;
        base.SetItem(index, item);
        item.ItemChanged += HandleItemChanged;
      }
    }

    protected override void RemoveItem(int index)
    {
      if (index < this.Items.Count)
      {
        this.Items[index].ItemChanged -= HandleItemChanged;
        base.RemoveItem(index);
      }
    }

    protected override void ClearItems()
    {
      foreach (LocalizableProperty item in this.Items)
      {
        item.ItemChanged -= HandleItemChanged;
      }
      base.ClearItems();
    }

    private void HandleItemChanged(object sender, EventArgs e)
    {
      // IndexOf returns the first match, so an item held twice is reported at its earlier slot.
      OnListChanged(new ListChangedEventArgs(ListChangedType.ItemChanged, this.Items.IndexOf((LocalizableProperty)sender)));
    }
  }
}
