using System.Drawing;
using System.Windows.Forms;

namespace Calrito.Controls
{
    /// <summary>
    /// A column of colours: each cell shows its colour as a swatch, and a click on it opens a
    /// colour dialog whose choice becomes the cell's value.
    /// </summary>
    public class DataGridViewColorPickerColumn : DataGridViewColumn
    {
        public DataGridViewColorPickerColumn()
            : base(new DataGridViewColorPickerCell())
        {
        }
    }

    /// <summary>
    /// The cell of a <see cref="DataGridViewColorPickerColumn"/>.
    /// </summary>
    public class DataGridViewColorPickerCell : DataGridViewCell
    {
        private const int SWATCH_MARGIN = 3;

        public override System.Type ValueType
        {
            get { return typeof(Color); }
        }

        public override System.Type FormattedValueType
        {
            get { return typeof(Color); }
        }

        protected override object GetFormattedValue(object value, int rowIndex, ref DataGridViewCellStyle cellStyle,
            System.ComponentModel.TypeConverter valueTypeConverter, System.ComponentModel.TypeConverter formattedValueTypeConverter,
            DataGridViewDataErrorContexts context)
        {
            return value is Color ? value : Color.Empty;
        }

        protected override void Paint(Graphics graphics, Rectangle clipBounds, Rectangle cellBounds, int rowIndex,
            DataGridViewElementStates cellState, object value, object formattedValue, string errorText,
            DataGridViewCellStyle cellStyle, DataGridViewAdvancedBorderStyle advancedBorderStyle, DataGridViewPaintParts paintParts)
        {
            bool selected = (cellState & DataGridViewElementStates.Selected) != 0;
            using (SolidBrush back = new SolidBrush(selected ? cellStyle.SelectionBackColor : cellStyle.BackColor))
            {
                graphics.FillRectangle(back, cellBounds.X, cellBounds.Y, cellBounds.Width - 1, cellBounds.Height - 1);
            }
            PaintBorder(graphics, clipBounds, cellBounds, cellStyle, advancedBorderStyle);

            if (value is Color)
            {
                Rectangle swatch = Rectangle.Inflate(new Rectangle(cellBounds.X, cellBounds.Y, cellBounds.Width - 1, cellBounds.Height - 1), -SWATCH_MARGIN, -SWATCH_MARGIN);
                using (SolidBrush brush = new SolidBrush((Color)value))
                {
                    graphics.FillRectangle(brush, swatch);
                }
                graphics.DrawRectangle(Pens.Black, swatch);
            }
        }

        protected override void OnClick(DataGridViewCellEventArgs e)
        {
            base.OnClick(e);
            if (DataGridView == null || ReadOnly)
                return;

            using (ColorDialog dialog = new ColorDialog())
            {
                if (Value is Color)
                    dialog.Color = (Color)Value;
                if (dialog.ShowDialog(DataGridView) == DialogResult.OK)
                {
                    Value = dialog.Color;
                    DataGridView.InvalidateCell(this);
                }
            }
        }
    }
}
