/*
 * Grid column whose cells are DataGridViewHexaTextBoxCell, so its values are shown and edited as
 * hexadecimal; its template setter refuses unrelated cell types.
 */
using System;
using System.Windows.Forms;

namespace Calrito.Controls
{
    public class DataGridViewHexaTextBoxColumn : DataGridViewColumn
    {
        public DataGridViewHexaTextBoxColumn()
            : base(new DataGridViewHexaTextBoxCell())
        {
            DataGridViewHexaTextBoxCell cell = new DataGridViewHexaTextBoxCell();
            CellTemplate = cell;
            // Automatic sorting lets a header click sort the rows by this column's cell values.
            SortMode = DataGridViewColumnSortMode.Automatic;
        }
        
        public override DataGridViewCell CellTemplate
        {
            get
            {
                return base.CellTemplate;
            }
            // Null is accepted; any other cell must be of a type that DataGridViewHexaTextBoxCell
            // can be assigned to, otherwise InvalidCastException is thrown.
            set
            {
                // Ensure that the cell used for the template is a DataGridViewHexaTextBoxCell.
                if ((value != null) &&
                    !value.GetType().IsAssignableFrom(typeof(DataGridViewHexaTextBoxCell)))
                {
                    throw new InvalidCastException("Must be a DataGridViewHexaTextBoxCell");
                }
                base.CellTemplate = value;
            }
        }
    }
}
