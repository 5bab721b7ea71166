using System;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;

namespace Calrito.Controls
{
    public partial class DataGridViewProgressCell : DataGridViewImageCell
    {
        // Used to make custom cell consistent with a DataGridViewImageCell
        static Image m_emptyImage = new Bitmap(1, 1, System.Drawing.Imaging.PixelFormat.Format32bppArgb);

        /// <summary>
        /// This field is static, so the color is shared by every progress cell. Setting it through
        /// any one cell changes the bar color for all of them.
        /// </summary>
        private static Color m_progressBarColor;

        /// <summary>
        /// Image displayed to represent the progress, style by the skin
        /// </summary>
        public Color ProgressBarColor
        {
            get { return m_progressBarColor; }
            set { m_progressBarColor = value; }
        }

        public DataGridViewProgressCell() : base()
        {
            // Set the value type to something appropriate. 
            ValueType = typeof(System.Int32);
        }

        /// <summary>
        /// Always returns a blank 1x1 image, so the image-cell base has something to format and
        /// draws nothing over the bar.
        /// </summary>
        protected override object GetFormattedValue(object value, int rowIndex, ref DataGridViewCellStyle cellStyle, TypeConverter valueTypeConverter, TypeConverter formattedValueTypeConverter, DataGridViewDataErrorContexts context)
        {
            return m_emptyImage;
        }


        protected override void Paint(Graphics g, Rectangle clipBounds, Rectangle cellBounds,
                             int rowIndex, DataGridViewElementStates cellState, object value,
                             object formattedValue, string errorText, DataGridViewCellStyle cellStyle,
                             DataGridViewAdvancedBorderStyle advancedBorderStyle, DataGridViewPaintParts paintParts)
        {
            // Empty cells are drawn as 0%.
            if (value == null)
                value = 0;

            // Convert the cell value to an integer, but be careful. In this example, 
            // you can be assured that the type conversion will succeed because the 
            // ProgressBarColumn.CellTemplate property is set to an instance of this class.
            // However, if you choose to change the value type of the column, an invalid cast 
            // exception will occur.
            int intValue = Convert.ToInt32(value);

            // 65535 is treated as no value and drawn as 0%.
            if (intValue == ushort.MaxValue) // This value is considered an invalid value for buffer length.
                intValue = 0;

            // Set up the value
            float cellValue = (float)intValue / 100.0f;

            // Paint the stroke and fill 
            Brush backColorBrush = new SolidBrush(cellStyle.BackColor);
            Brush forColorBrush = new SolidBrush(cellStyle.ForeColor);

            // Erase the cell
            base.Paint(g, clipBounds, cellBounds, rowIndex, cellState, value, formattedValue, errorText, cellStyle, advancedBorderStyle, paintParts & ~DataGridViewPaintParts.Border);

            // Get position in the cell based on alignment
            float posX = cellBounds.X;
            float textPercentPosY = cellBounds.Y;
            // The label's measured size positions "NN%" according to the cell alignment.
            float percentTextWidth = TextRenderer.MeasureText(intValue.ToString() + "%", cellStyle.Font).Width;
            float percentTextHeight = TextRenderer.MeasureText(intValue.ToString() + "%", cellStyle.Font).Height;

            // Alignments not listed, such as NotSet, leave the label at the top-left corner.
            switch (cellStyle.Alignment)
            {
                case DataGridViewContentAlignment.BottomCenter:
                    posX = cellBounds.X + (cellBounds.Width / 2) - (percentTextWidth / 2);
                    textPercentPosY = cellBounds.Y + cellBounds.Height - percentTextHeight;
                    break;
                case DataGridViewContentAlignment.BottomLeft:
                    posX = cellBounds.X;
                    textPercentPosY = cellBounds.Y + cellBounds.Height - percentTextHeight;
                    break;
                case DataGridViewContentAlignment.BottomRight:
                    posX = cellBounds.X + cellBounds.Width - percentTextWidth;
                    textPercentPosY = cellBounds.Y + cellBounds.Height - percentTextHeight;
                    break;
                case DataGridViewContentAlignment.MiddleCenter:
                    posX = cellBounds.X + (cellBounds.Width / 2) - (percentTextWidth / 2);
                    textPercentPosY = cellBounds.Y + (cellBounds.Height / 2) - (percentTextHeight / 2);
                    break;
                case DataGridViewContentAlignment.MiddleLeft:
                    posX = cellBounds.X;
                    textPercentPosY = cellBounds.Y + (cellBounds.Height / 2) - (percentTextHeight / 2);
                    break;
                case DataGridViewContentAlignment.MiddleRight:
                    posX = cellBounds.X + cellBounds.Width - percentTextWidth;
                    textPercentPosY = cellBounds.Y + (cellBounds.Height / 2) - (percentTextHeight / 2);
                    break;
                case DataGridViewContentAlignment.TopCenter:
                    posX = cellBounds.X + (cellBounds.Width / 2) - (percentTextWidth / 2);
                    textPercentPosY = cellBounds.Y;
                    break;
                case DataGridViewContentAlignment.TopLeft:
                    posX = cellBounds.X;
                    textPercentPosY = cellBounds.Y;
                    break;
                case DataGridViewContentAlignment.TopRight:
                    posX = cellBounds.X + cellBounds.Width - percentTextWidth;
                    textPercentPosY = cellBounds.Y;
                    break;
            }

            // Values of zero or more draw a bar and a label. The bar starts 2 px in, is 5 px
            // shorter than the cell, and is 94% of the width at full scale: 50% in a 100 px cell
            // gives 47 px. Negative values draw only the label, in the selection fore color on the
            // current row.
            if (cellValue >= 0)
            {
                // Draw the progress bar and the text
                using (Brush barBrush = new SolidBrush(m_progressBarColor))
                g.FillRectangle(barBrush,
                    cellBounds.X + 2,
                    cellBounds.Y + 2,
                    Convert.ToInt32((cellValue * cellBounds.Width * 0.94)),
                    (cellBounds.Height / 1) - 5);

                //Paint progrees Precent text & results
                g.DrawString(intValue.ToString() + "%",
                               cellStyle.Font, forColorBrush, posX, textPercentPosY); 
            }
            else
            {
                // Check that this cell is currently selected.
                if (this.DataGridView.CurrentRow != null && this.DataGridView.CurrentRow.Index == rowIndex)    // RowIndex
                {
                    // Draw progrees Precent text & results
                    using (Brush selectionBrush = new SolidBrush(cellStyle.SelectionForeColor))
                    g.DrawString(intValue.ToString() + "%",
                        cellStyle.Font, selectionBrush, posX, textPercentPosY);
                }
                else
                {
                    //Paint  progrees text & results
                    g.DrawString(intValue.ToString() + "%", cellStyle.Font,
                        forColorBrush, posX, textPercentPosY);
                }
            }

            backColorBrush.Dispose();
            forColorBrush.Dispose();
        }

        //Set Progress Bar color
        internal void SetProgressBarColor(int rowIndex, Color value)
        {
            // rowIndex is not used. The color goes to the shared static field, so it applies to
            // every cell.
            ProgressBarColor = value;
        }
    }
}
