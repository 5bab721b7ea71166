/*
 * A text-box grid cell whose value is chosen through a delegate instead of typed. A mouse click on
 * a cell that is not read-only passes the row's bound item to the owning column's
 * SelectionHandler, stores the returned value in the cell and refreshes the grid. Painting draws
 * the value, or a translated placeholder when it is null, on one line with an ellipsis, and a
 * 17-pixel drop-down button at the right edge. Clicks do nothing unless the owning column is a
 * DataGridViewColumnDelegateSelection<T> with a handler set.
 */
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;
using System.Drawing;

namespace TorsaZo.Core.UploadMeasurements
{
    public class DataGridViewCellDelegateSelection<T> : DataGridViewTextBoxCell
    {
        Rectangle m_lastArrowRectangle = Rectangle.Empty;

        public DataGridViewCellDelegateSelection()
            : base()
        {
        }

        /// <summary>
        /// Only ReadOnly decides, so a click anywhere in an editable cell opens the selection.
        /// </summary>
        private bool CanOpenSelection(Point point)
        {
            return !ReadOnly;
        }

        /// <summary>
        /// Returning false stops key presses from starting the text-box editor, so the value
        /// changes only through the click handler.
        /// </summary>
        public override bool KeyEntersEditMode(KeyEventArgs e)
        {
            return false;
        }

        protected override void OnMouseClick(DataGridViewCellMouseEventArgs e)
        {
            base.OnMouseClick(e);

            if (CanOpenSelection(e.Location))
            {
                // The direct cast requires the row's bound item to be a T.
                T dataBoundItem = (T)OwningRow.DataBoundItem;
                DataGridViewColumnDelegateSelection<T> column = OwningColumn as DataGridViewColumnDelegateSelection<T>;

                if (dataBoundItem != null && column != null && column.SelectionHandler != null)
                {
                    // The handler's return value becomes the cell value, and Refresh repaints the
                    // grid so the new text shows at once.
                    Value = column.SelectionHandler.Invoke(dataBoundItem);
                    DataGridView.Refresh();
                }
            }
        }

        protected override void Paint(Graphics graphics, Rectangle clipBounds, Rectangle cellBounds, int rowIndex, DataGridViewElementStates elementState, object value, object formattedValue, string errorText, DataGridViewCellStyle cellStyle, DataGridViewAdvancedBorderStyle advancedBorderStyle, DataGridViewPaintParts paintParts)
        {
            cellStyle.WrapMode = DataGridViewTriState.False;

            // Passing null as the formatted value lets the base class draw background, borders and
            // selection without its own text, because this method draws the text itself.
            base.Paint(graphics, clipBounds, cellBounds, rowIndex, elementState, value, null, errorText, cellStyle, advancedBorderStyle, paintParts);
            
            Rectangle paintRectangle = new Rectangle(cellBounds.X, cellBounds.Y, cellBounds.Width, cellBounds.Height - 1);
            // Text and button are skipped only when the formatted value is an empty string; a null
            // formatted value still paints both.
            if (!(formattedValue != null && formattedValue.ToString() == ""))
            {
                // For a cell 100 wide at X, the text spans X+1 to X+82 (width 81), and the button
                // starts at X+83 and is 17 wide, ending at X+100.
                Rectangle textRectangle = new Rectangle(
                    1 + paintRectangle.X,
                    1 + paintRectangle.Y,
                    paintRectangle.Width - 18 - 1,
                    paintRectangle.Height - 2);

                Rectangle arrowRectangle = new Rectangle(
                    textRectangle.Right + 1,
                    paintRectangle.Y + 1,
                    17,
                    paintRectangle.Height - 1);

                StringFormat stringFormat = new StringFormat();
                stringFormat.Alignment = StringAlignment.Near;
                stringFormat.LineAlignment = StringAlignment.Center;
                stringFormat.Trimming = StringTrimming.EllipsisCharacter;
                stringFormat.FormatFlags = StringFormatFlags.NoWrap;

                graphics.DrawString(value == null ? TorsaZo.Resources.Translation.MsgPleaseSelect : value.ToString(), cellStyle.Font,
                    new SolidBrush(this.Selected ? cellStyle.SelectionForeColor : cellStyle.ForeColor), textRectangle, stringFormat);

                if (ComboBoxRenderer.IsSupported)
                {
                    ComboBoxRenderer.DrawDropDownButton(graphics, arrowRectangle,
                        ReadOnly ? ComboBoxState.Disabled : ComboBoxState.Normal);
                }
                else
                {
                    ControlPaint.DrawComboButton(graphics, arrowRectangle, ButtonState.Normal);
                }

                // The button rectangle is kept relative to the cell's top-left corner by
                // offsetting it by the cell origin.
                m_lastArrowRectangle = arrowRectangle;
                m_lastArrowRectangle.Offset(-cellBounds.X, -cellBounds.Y);
            }
        }
    }
}
