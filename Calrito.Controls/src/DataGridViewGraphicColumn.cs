using System;
using System.Drawing;
using System.Windows.Forms;

namespace Calrito.Controls
{
    /// <summary>
    /// A narrow column of markers. A cell's value is a set of flags, each drawn as its own small
    /// symbol side by side: bookmark (1), disabled bookmark (2), error (4), start trigger (8),
    /// stop trigger (16) and repetition (32). A cell without a value stays empty.
    /// </summary>
    public class DataGridViewGraphicColumn : DataGridViewColumn
    {
        public DataGridViewGraphicColumn()
            : base(new DataGridViewGraphicCell())
        {
            ReadOnly = true;
        }
    }

    /// <summary>
    /// The cell of a <see cref="DataGridViewGraphicColumn"/>.
    /// </summary>
    public class DataGridViewGraphicCell : DataGridViewCell
    {
        private const int BOOKMARK = 0x01;
        private const int BOOKMARK_DISABLED = 0x02;
        private const int ERROR = 0x04;
        private const int START_TRIGGER = 0x08;
        private const int STOP_TRIGGER = 0x10;
        private const int REPETITION = 0x20;

        public override Type FormattedValueType
        {
            get { return typeof(object); }
        }

        protected override object GetFormattedValue(object value, int rowIndex, ref DataGridViewCellStyle cellStyle,
            System.ComponentModel.TypeConverter valueTypeConverter, System.ComponentModel.TypeConverter formattedValueTypeConverter,
            DataGridViewDataErrorContexts context)
        {
            return value;
        }

        protected override void Paint(Graphics graphics, Rectangle clipBounds, Rectangle cellBounds, int rowIndex,
            DataGridViewElementStates cellState, object value, object formattedValue, string errorText,
            DataGridViewCellStyle cellStyle, DataGridViewAdvancedBorderStyle advancedBorderStyle, DataGridViewPaintParts paintParts)
        {
            bool selected = (cellState & DataGridViewElementStates.Selected) != 0;
            using (SolidBrush back = new SolidBrush(selected ? cellStyle.SelectionBackColor : cellStyle.BackColor))
            {
                graphics.FillRectangle(back, cellBounds);
            }
            PaintBorder(graphics, clipBounds, cellBounds, cellStyle, advancedBorderStyle);
            if (value == null || value is DBNull)
                return;

            int flags = Convert.ToInt32(value);
            int size = Math.Min(cellBounds.Height - 4, 10);
            Rectangle symbol = new Rectangle(cellBounds.X + 2, cellBounds.Y + (cellBounds.Height - size) / 2, size, size);
            System.Drawing.Drawing2D.GraphicsState state = graphics.Save();
            graphics.SetClip(cellBounds);
            foreach (int flag in new int[] { BOOKMARK, BOOKMARK_DISABLED, ERROR, START_TRIGGER, STOP_TRIGGER, REPETITION })
            {
                if ((flags & flag) != 0)
                {
                    DrawSymbol(graphics, flag, symbol);
                    symbol.X += size / 2 + 1;
                }
            }
            graphics.Restore(state);
        }

        private static void DrawSymbol(Graphics graphics, int flag, Rectangle r)
        {
            switch (flag)
            {
                case BOOKMARK:
                case BOOKMARK_DISABLED:
                    // A flag on a pole.
                    Brush flagBrush = flag == BOOKMARK ? Brushes.RoyalBlue : Brushes.Silver;
                    graphics.FillPolygon(flagBrush, new Point[] { new Point(r.Left, r.Top), new Point(r.Right, r.Top + r.Height / 4), new Point(r.Left, r.Top + r.Height / 2) });
                    graphics.DrawLine(Pens.Black, r.Left, r.Top, r.Left, r.Bottom);
                    break;
                case ERROR:
                    graphics.FillEllipse(Brushes.Red, r);
                    break;
                case START_TRIGGER:
                    graphics.FillPolygon(Brushes.Green, new Point[] { new Point(r.Left, r.Top), new Point(r.Right, r.Top + r.Height / 2), new Point(r.Left, r.Bottom) });
                    break;
                case STOP_TRIGGER:
                    graphics.FillRectangle(Brushes.DarkRed, r);
                    break;
                case REPETITION:
                    graphics.DrawEllipse(Pens.DarkOrange, r);
                    graphics.FillPolygon(Brushes.DarkOrange, new Point[] { new Point(r.Right - 3, r.Top + r.Height / 2), new Point(r.Right + 1, r.Top + r.Height / 2), new Point(r.Right - 1, r.Top + r.Height / 2 + 3) });
                    break;
            }
        }
    }
}
