/*
 * Shows a table whose first row and first column act as headers. UpdateGridStyles gives them gray
 * header styles, makes the top-left cell bold and pins column 0 to a fixed width, while the other
 * columns fill the remaining width. Row heights are shared out so the rows together cover the
 * control's height, and OnResize repeats that layout on every resize. The styles are set on cells
 * that already exist, so UpdateGridStyles has to run again after rows or columns are added. Users
 * cannot add, delete or resize rows and columns, and cells can be edited only from code.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace TorsaZo.ToolBC600.Viewers
{
    public class InfoDataGridView : DataGridView
    {
        /// <summary>
        /// Fixed pixel height of row 0; the other rows share whatever height is left.
        /// </summary>
        private const int HEIGHT_HEADER_ROW = 30;
        /// <summary>
        /// Pixel width given to column 0 once UpdateGridStyles turns off fill sizing for it.
        /// </summary>
        private const int WIDTH_HEADER_COLUMN = 125;

        /// <summary>
        /// The styles are static, so every instance shares the same style objects.
        /// </summary>
        private static DataGridViewCellStyle m_headerCellStyle;
        private static DataGridViewCellStyle m_headerInfoCellStyle;

        private static DataGridViewCellStyle m_cellStyle;

        static InfoDataGridView()
        {
            m_headerCellStyle = new DataGridViewCellStyle();
            m_headerCellStyle.BackColor = System.Drawing.Color.FromArgb(231, 231, 231);
            m_headerCellStyle.ForeColor = Color.Black;
            m_headerCellStyle.SelectionBackColor = SystemColors.ControlLight;
            m_headerCellStyle.SelectionForeColor = m_headerCellStyle.ForeColor;
            m_headerCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            m_headerCellStyle.WrapMode = DataGridViewTriState.True;
            m_headerCellStyle.Font = Control.DefaultFont;

            // Copies the header style, then makes it bold and sets the selection colours equal to
            // the normal ones, so the top-left cell looks the same when it is selected.
            m_headerInfoCellStyle = new DataGridViewCellStyle(m_headerCellStyle);
            m_headerInfoCellStyle.Font = new Font(Control.DefaultFont, FontStyle.Bold);
            m_headerInfoCellStyle.SelectionBackColor = m_headerInfoCellStyle.BackColor;
            m_headerInfoCellStyle.SelectionForeColor = m_headerInfoCellStyle.ForeColor;

            m_cellStyle = new DataGridViewCellStyle();
            m_cellStyle.BackColor = Color.White;
            m_cellStyle.ForeColor = Color.Black;
            m_cellStyle.SelectionBackColor = SystemColors.Highlight;
            m_cellStyle.SelectionForeColor = SystemColors.HighlightText;
            m_cellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            m_cellStyle.WrapMode = DataGridViewTriState.True;
            // Uses the default font family with its size capped at 8 points, so a larger system
            // font does not enlarge the cells.
            m_cellStyle.Font = new Font(Control.DefaultFont.FontFamily, Math.Min(Control.DefaultFont.Size, 8.0f));
        }

        public InfoDataGridView()
            : base()
        {
            AllowUserToAddRows = false;
            AllowUserToDeleteRows = false;
            AllowUserToResizeColumns = false;
            AllowUserToResizeRows = false;
            AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.None;
            ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            ColumnHeadersVisible = false;
            RowHeadersVisible = false;
            RowTemplate.Height = 35;
            BorderStyle = BorderStyle.None;
            DefaultCellStyle = m_cellStyle;
            // The control font follows the cell font, so both use the capped size.
            this.Font = DefaultCellStyle.Font;
            EditMode = DataGridViewEditMode.EditProgrammatically;
            
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            if (RowCount > 0)
            {
                Rows[0].Height = HEIGHT_HEADER_ROW;
                if (RowCount > 1)
                {
                    // Rows below row 0 share the rest of the height, and integer division drops
                    // any remainder; for example, a height of 200 with 4 rows gives (200 - 30) / 3
                    // = 56.
                    int height = (this.Height - HEIGHT_HEADER_ROW) / (RowCount - 1);
                    int currentHeight = HEIGHT_HEADER_ROW + 1;
                    for (int i = 1; i < RowCount - 1; i++)
                    {
                        Rows[i].Height = height;
                        currentHeight += height;
                    }
                    // The last row takes what is left so the rows reach the control's height:
                    // continuing the example, currentHeight = 31 + 56 + 56 = 143, and the last row
                    // gets 200 - 143 = 57.
                    Rows[RowCount - 1].Height = this.Height - currentHeight;
                }
            }
        }

        public void UpdateGridStyles()
        {
            DefaultCellStyle = m_cellStyle;
            
            // Both counts must be positive. Header styles go to column 0 from row 1 down and to
            // row 0 from column 1 across, and cell (0,0) gets the bold style.
            if (RowCount > 0 && ColumnCount > 0)
            {
                for (int i = 1; i < RowCount; i++)
                {
                    Rows[i].Cells[0].Style = m_headerCellStyle;
                }

                for (int i = 1; i < ColumnCount; i++)
                {
                    Rows[0].Cells[i].Style = m_headerCellStyle;
                }

                Rows[0].Cells[0].Style = m_headerInfoCellStyle;
                Columns[0].AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                Columns[0].Width = WIDTH_HEADER_COLUMN;
            }

            // Uses the same height sharing as OnResize, so the layout is right before the next
            // resize happens.
            if (RowCount > 0)
            {
                Rows[0].Height = HEIGHT_HEADER_ROW;
                if (RowCount > 1)
                {
                    int height = (this.Height - HEIGHT_HEADER_ROW) / (RowCount - 1);
                    int currentHeight = HEIGHT_HEADER_ROW + 1;
                    for (int i = 1; i < RowCount - 1; i++)
                    {
                        Rows[i].Height = height;
                        currentHeight += height;
                    }
                    Rows[RowCount - 1].Height = this.Height - currentHeight;
                }
            }
        }

        public static DataGridViewCellStyle HeaderCellStyle { get { return m_headerCellStyle; } }
    }
}
