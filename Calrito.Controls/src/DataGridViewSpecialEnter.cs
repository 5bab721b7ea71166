using System;
using System.Windows.Forms;

namespace Calrito.Controls
{
    /// <summary>
    /// A DataGridView on which Enter does not move to the next row: it ends an edit where it is,
    /// and outside an edit it is left to the KeyDown handlers.
    /// </summary>
    public class DataGridViewSpecialEnter : DataGridView
    {
        private static readonly bool IsRunningOnMono = Type.GetType("Mono.Runtime") != null;

        protected override bool ProcessDialogKey(Keys keyData)
        {
            if ((keyData & Keys.KeyCode) == Keys.Enter)
            {
                EndNewRowEditUnderMono();
                EndEdit();
                return true;
            }
            return base.ProcessDialogKey(keyData);
        }

        protected override bool ProcessDataGridViewKey(KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                EndNewRowEditUnderMono();
                EndEdit();
                return true;
            }
            return base.ProcessDataGridViewKey(e);
        }

        /// <summary>
        /// Mono's grid adds the bound list's new item as soon as the new row is entered, and adds it
        /// twice, with the editor left in the wrong row, and ending that edit throws. Under Mono the new
        /// row stays unbound while it is edited: the item is added when the edit ends.
        /// </summary>
        protected override void OnUserAddedRow(DataGridViewRowEventArgs e)
        {
            if (!IsRunningOnMono || (DataSource == null))
            {
                base.OnUserAddedRow(e);
            }
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            EndNewRowEditUnderMono();
            base.OnMouseDown(e);
        }

        protected override bool SetCurrentCellAddressCore(int columnIndex, int rowIndex, bool setAnchorCellAddress, bool validateCurrentCell, bool throughMouseClick)
        {
            EndNewRowEditUnderMono();
            if (IsRunningOnMono && (DataSource != null) && (rowIndex > 0) && (rowIndex == NewRowIndex))
            {
                // Mono moves the list's position to the new row's index, past the list's end, and so
                // makes the last item's row current instead: that position is taken beforehand.
                BindingContext[DataSource, DataMember].Position = rowIndex - 1;
            }
            return base.SetCurrentCellAddressCore(columnIndex, rowIndex, setAnchorCellAddress, validateCurrentCell, throughMouseClick);
        }

        /// <summary>
        /// Under Mono, an edit in the unbound new row ends by adding one item to the bound list, in a
        /// row before the new row, and giving its cell the edited value; an empty value adds nothing.
        /// </summary>
        private void EndNewRowEditUnderMono()
        {
            if (!IsRunningOnMono || (DataSource == null) || !IsCurrentCellInEditMode || !CurrentCell.OwningRow.IsNewRow)
            {
                return;
            }
            DataGridViewCell cell = CurrentCell;
            object value = cell.ParseFormattedValue(cell.EditedFormattedValue, cell.InheritedStyle, null, null);
            CancelEdit();
            Focus();
            if (String.IsNullOrEmpty(Convert.ToString(value)))
            {
                return;
            }
            BindingManagerBase bindingManager = BindingContext[DataSource, DataMember];
            bindingManager.AddNew();
            Rows[NewRowIndex - 1].Cells[cell.ColumnIndex].Value = value;
            bindingManager.EndCurrentEdit();
        }
    }
}
