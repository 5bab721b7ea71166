using System.Windows.Forms;

namespace Calrito.Controls
{
    /// <summary>
    /// A DataGridView on which Enter does not move to the next row: it ends an edit where it is,
    /// and outside an edit it is left to the KeyDown handlers.
    /// </summary>
    public class DataGridViewSpecialEnter : DataGridView
    {
        protected override bool ProcessDialogKey(Keys keyData)
        {
            if ((keyData & Keys.KeyCode) == Keys.Enter)
            {
                EndEdit();
                return true;
            }
            return base.ProcessDialogKey(keyData);
        }

        protected override bool ProcessDataGridViewKey(KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                EndEdit();
                return true;
            }
            return base.ProcessDataGridViewKey(e);
        }
    }
}
