using System.Drawing;
using System.Windows.Forms;

namespace Calrito.Controls
{
    /// <summary>
    /// A column of <see cref="DataGridViewProgressCell"/>s, which draw an integer percentage as a bar.
    /// </summary>
    public class DataGridViewProgressColumn : DataGridViewImageColumn
    {
        public DataGridViewProgressColumn()
        {
            CellTemplate = new DataGridViewProgressCell();
        }

        /// <summary>
        /// The bar colour, shared by every progress cell.
        /// </summary>
        public Color ProgressBarColor
        {
            get { return ((DataGridViewProgressCell)CellTemplate).ProgressBarColor; }
            set { ((DataGridViewProgressCell)CellTemplate).ProgressBarColor = value; }
        }
    }
}
