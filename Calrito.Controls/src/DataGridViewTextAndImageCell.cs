using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Calrito.Controls
{
    /// <summary>
    /// A text cell with an image at its left; the text starts after the image. HeightOffset is
    /// the image's distance from the top of the cell.
    /// </summary>
    public class DataGridViewTextAndImageCell : DataGridViewTextBoxCell
    {
        private const int IMAGE_MARGIN = 2;

        public Image Image { get; set; }

        public int HeightOffset { get; set; }

        public override object Clone()
        {
            DataGridViewTextAndImageCell cell = (DataGridViewTextAndImageCell)base.Clone();
            cell.Image = Image;
            cell.HeightOffset = HeightOffset;
            return cell;
        }

        protected override void Paint(Graphics graphics, Rectangle clipBounds, Rectangle cellBounds, int rowIndex,
            DataGridViewElementStates cellState, object value, object formattedValue, string errorText,
            DataGridViewCellStyle cellStyle, DataGridViewAdvancedBorderStyle advancedBorderStyle, DataGridViewPaintParts paintParts)
        {
            if (Image != null)
            {
                Padding padding = cellStyle.Padding;
                cellStyle.Padding = new Padding(padding.Left + Image.Width + 2 * IMAGE_MARGIN, padding.Top, padding.Right, padding.Bottom);
            }
            base.Paint(graphics, clipBounds, cellBounds, rowIndex, cellState, value, formattedValue, errorText, cellStyle, advancedBorderStyle, paintParts);

            if (Image != null)
            {
                GraphicsState state = graphics.Save();
                graphics.SetClip(cellBounds);
                graphics.DrawImage(Image, cellBounds.X + IMAGE_MARGIN, cellBounds.Y + HeightOffset, Image.Width, Image.Height);
                graphics.Restore(state);
            }
        }
    }
}
