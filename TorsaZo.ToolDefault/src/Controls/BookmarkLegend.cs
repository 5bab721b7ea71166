/*
 * Shows a fixed legend of four bookmark kinds, each a translated label with an icon, in a
 * read-only grid with one text-and-image column. The constructor builds that column; OnLoad calls
 * Translate, which sets the header text and rebuilds the rows, so the labels follow the current
 * translations. The grid height is kept at four template rows plus the header.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using TorsaZo.Core.MultiLanguage;

using TorsaZo.ToolDefault.Resources;


namespace TorsaZo.ToolDefault.Controls
{
    public partial class BookmarkLegend : UserControl, IMultiLanguage
    {
        public BookmarkLegend()
            : base()
        {
            InitializeComponent();

            SetColumns();
        }

        /// <summary>
        /// Translate can run more than once, because AddRowsData clears the rows before adding them
        /// again, so repeated calls never duplicate rows.
        /// </summary>
        public void Translate()
        {
            if (m_bookmarks != null)
            {
                m_bookmarks.HeaderText = Translation.BookmLOptionsHeaderTxt;
                m_bookmarks.ToolTipText = Translation.BookmLOptionsHeaderTlt;
            }

            this.AddRowsData();
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            this.Translate();
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);

            // This matches the height set in AddRowsData. For example, a template row height of 22
            // and a header of 22 give 4 * 22 + 22 = 110.
            this.dgvBookmarkLegend.Height = this.dgvBookmarkLegend.RowTemplate.Height * 4 + 
                                            this.dgvBookmarkLegend.ColumnHeadersHeight;
        }

        private void SetColumns()
        {
            this.m_bookmarks = new Calrito.Controls.DataGridViewTextAndImageColumn();
            this.m_bookmarks.DataPropertyName = "Bookmarks";
            this.m_bookmarks.MinimumWidth = 120;
            this.m_bookmarks.AutoSizeMode = DataGridViewAutoSizeColumnMode.ColumnHeader;
            this.m_bookmarks.ReadOnly = true;
            this.dgvBookmarkLegend.Columns.Add(m_bookmarks);
        }

        private void AddRowsData()
        {
            // Clearing first means each call ends with exactly the four legend rows.
            this.dgvBookmarkLegend.Rows.Clear();

            this.AddNewRow(Translation.BookmLErrorFrameTxt, Images.ErrorIcon1);
            this.AddNewRow(Translation.BookmLRepetitionFrameTxt, Images.RepetitionIcon1);
            this.AddNewRow(Translation.BookmLStartTriggerFrameTxt, Images.StartTriggerIcon1);
            this.AddNewRow(Translation.BookmLStopTriggerTxt, Images.StopTriggerIcon1);

            this.dgvBookmarkLegend.RowCount = 4;
            this.dgvBookmarkLegend.ClearSelection();

            this.dgvBookmarkLegend.Height = this.dgvBookmarkLegend.RowTemplate.Height * 4 + 
                                            this.dgvBookmarkLegend.ColumnHeadersHeight;
        }

        private void AddNewRow(string nameTxt, Image picture)
        {
            // Rows.Add returns the index of the new row, and that index is used to reach its only
            // cell.
            int indexRow = this.dgvBookmarkLegend.Rows.Add(new object[] { nameTxt});
            if (indexRow != -1)
            {
                // Column 0 is the m_bookmarks column made in SetColumns, so its cells are cast to
                // the text-and-image cell type to set the icon.
                Calrito.Controls.DataGridViewTextAndImageCell bookmark = 
                               (Calrito.Controls.DataGridViewTextAndImageCell)this.dgvBookmarkLegend.Rows[indexRow].Cells[0];

                if (bookmark != null)
                {
                    bookmark.Image = picture;
                    bookmark.HeightOffset = 4;
                    bookmark.Style.Padding = new Padding(0, 0, 0, 0);
                }

                this.dgvBookmarkLegend.Rows[indexRow].ReadOnly = true;
            }
        }
    } // end class BookmarkLegend        
} // end namespace
