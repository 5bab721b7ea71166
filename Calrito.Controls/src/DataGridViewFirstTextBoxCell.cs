using System.Drawing;
using System.Windows.Forms;

namespace Calrito.Controls
{
    /// <summary>
    /// A text cell that, when its text is wider than the cell, keeps the first characters and ends
    /// with an ellipsis, on one line.
    /// </summary>
    public class DataGridViewFirstTextBoxCell : DataGridViewTextBoxCell
    {
        protected override void Paint(Graphics graphics, Rectangle clipBounds, Rectangle cellBounds, int rowIndex,
            DataGridViewElementStates cellState, object value, object formattedValue, string errorText,
            DataGridViewCellStyle cellStyle, DataGridViewAdvancedBorderStyle advancedBorderStyle, DataGridViewPaintParts paintParts)
        {
            base.Paint(graphics, clipBounds, cellBounds, rowIndex, cellState, value, formattedValue, errorText, cellStyle,
                advancedBorderStyle, paintParts & ~DataGridViewPaintParts.ContentForeground);

            string text = formattedValue as string;
            if ((paintParts & DataGridViewPaintParts.ContentForeground) == 0 || string.IsNullOrEmpty(text))
                return;

            bool selected = (cellState & DataGridViewElementStates.Selected) != 0;
            Rectangle textBounds = new Rectangle(
                cellBounds.X + cellStyle.Padding.Left + 2, cellBounds.Y + cellStyle.Padding.Top,
                cellBounds.Width - cellStyle.Padding.Horizontal - 4, cellBounds.Height - cellStyle.Padding.Vertical - 1);
            TextRenderer.DrawText(graphics, text, cellStyle.Font, textBounds, selected ? cellStyle.SelectionForeColor : cellStyle.ForeColor,
                TextFormatFlags.Left | TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine | TextFormatFlags.EndEllipsis | TextFormatFlags.NoPrefix);
        }
    }
}
