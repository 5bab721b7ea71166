using System.Windows.Forms;

namespace Calrito.Controls
{
    /// <summary>
    /// A text column whose cells can show an image before the text.
    /// </summary>
    public class DataGridViewTextAndImageColumn : DataGridViewTextBoxColumn
    {
        public DataGridViewTextAndImageColumn()
        {
            CellTemplate = new DataGridViewTextAndImageCell();
        }
    }
}
