/*
 * Shows diagnose log states in a read-only virtual-mode grid, under a title bar with a row count.
 * The grid stores no rows itself. UpdateData sets the row count from m_diagLogStatesData, and each
 * visible cell is then pulled through dgvSlaveStates_CellValueNeeded: column 0 gets the time and
 * any other column gets the message. While message cells are fetched, their text is measured, and
 * once one is too wide the message column switches from Fill to sizing by displayed cells.
 * UpdateData and Resize switch it back. Load must run before cells are requested, since it stores
 * the graphics and font used for that measuring.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using TorsaZo.Core;
using TorsaZo.Core.Recorder;
using TorsaZo.ToolDefault.Resources;

namespace TorsaZo.ToolDefault.Controls
{
   /// <summary>
   /// Represents a control which displays the SlaveStates Browser.
   /// </summary>
   public partial class SlaveStatesBrowserControl : TorsaZo.Core.Viewer
   {
      #region Private/Protected Constants

      /// <summary>
      /// Slack in pixels added to the message column width before text counts as too wide. With a
      /// 300-pixel column, text measuring 325 or more triggers the switch.
      /// </summary>
      private const int SCROLL_WIDTH = 25;

      #endregion

      #region Private/Protected Members

      /// <summary>
      /// Rows the grid shows. It is protected so a derived control can put in a new set before
      /// calling UpdateData.
      /// </summary>
      protected DiagnoseLogStatesData m_diagLogStatesData;

      private Font     m_font;
      private Graphics m_graphics;

      /// <summary>
      /// Set once one message is found too wide, so later cells skip measuring until
      /// ResetMessageColumnSize clears it.
      /// </summary>
      private bool   m_isMessageColumnToHigh;

      #endregion

      #region Public Interfaces

      public SlaveStatesBrowserControl()
      {
         InitializeComponent();

         m_diagLogStatesData = new DiagnoseLogStatesData();
      }

      public DiagnoseLogStateData[] DiagLogStates
      {
         get { return m_diagLogStatesData.DiagLogStatesData.ToArray(); }
      }

      #endregion

      #region Protected Methods

      public override void Translate()
      {
         base.Translate();

         lblNumberRowsText.Text = Translation.DiagvwLogsNumberRows;
         if (dgvSlaveStates.ColumnCount > 0)
         {
            dgvSlaveStates.Columns[0].HeaderText = Translation.DiagvwLogsColumnDateTime;
            dgvSlaveStates.Columns[0].ToolTipText = Translation.DiagvwLogsColumnDateTime;

            dgvSlaveStates.Columns[1].HeaderText = Translation.DiagvwLogsColumnMessage;
            dgvSlaveStates.Columns[1].ToolTipText = Translation.DiagvwLogsColumnMessage;
         }
      }

      protected override void OnDocumentInfoChanged(EventArgs e)
      {
         base.OnDocumentInfoChanged(e);

         // Blanks the title whenever the document info changes.
         SetTitle(string.Empty);
      }

      public void SetTitle(string title)
      {
         lblTitle.Text = title;
      }

      protected void UpdateData()
      {
         // In virtual mode this count alone decides how many rows the grid asks values for.
         dgvSlaveStates.RowCount = m_diagLogStatesData.DiagLogStatesData.Count;
         ResetMessageColumnSize();

         dgvSlaveStates.Invalidate();

         // N0 formats the count with group separators and no decimals, for example 1234 as 1,234
         // in an English culture.
         lblNoRows.Text = dgvSlaveStates.RowCount.ToString("N0");
      }

      protected void ClearGrid()
      {
         dgvSlaveStates.RowCount = 0;
         lblNoRows.Text = dgvSlaveStates.RowCount.ToString("N0");

         dgvSlaveStates.Invalidate();
      }

      #endregion
      #region Private Methods

      /// <summary>
      /// Get grid graphics information.
      /// </summary>
      private void GetGridGraphicsInfo()
      {
         m_graphics = dgvSlaveStates.CreateGraphics();
         m_font = dgvSlaveStates.DefaultCellStyle.Font;
      }

      private void ResetMessageColumnSize()
      {
         m_isMessageColumnToHigh = false;

         if (dgvSlaveStates.Columns.Count > 1)
         {
            dgvSlaveStates.Columns[1].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
         }
      }

      private bool IsMessageColumnTextTooWide(string rowText)
      {
         if (dgvSlaveStates.Columns.Count > 1)
         {
            int columnWidth = dgvSlaveStates.Columns[1].Width;
            if (m_graphics.MeasureString(rowText, m_font).Width >= columnWidth + SCROLL_WIDTH)
            {
               // Makes the column size to its displayed text instead of sharing the remaining
               // width.
               dgvSlaveStates.Columns[1].AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
               
               return true;
            }
         }

         return false;
      }

      #endregion
      #region Event Handling

      private void SlaveStatesBrowserControl_Load(object sender, EventArgs e)
      {
         Translate();

         GetGridGraphicsInfo();
      }

      private void SlaveStatesBrowserControl_Resize(object sender, EventArgs e)
      {
         ResetMessageColumnSize();
      }

      private void dgvSlaveStates_CellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
      {
         if (e != null)
         {
            // Rows past the end of the list are left without a value.
            if (e.RowIndex < m_diagLogStatesData.DiagLogStatesData.Count)
            {
               DiagnoseLogStateData log = m_diagLogStatesData.DiagLogStatesData[e.RowIndex];

               if (e.ColumnIndex == 0)
               {
                  e.Value = log.DateTime;
               }
               else
               {
                  e.Value = log.Message;

                  if (!m_isMessageColumnToHigh)
                  {
                     m_isMessageColumnToHigh = IsMessageColumnTextTooWide(log.Message);
                  }
               }

            }
         }
      }

      private void SlaveStatesBrowserControl_FontChanged(object sender, EventArgs e)
      {
         // The title and count labels follow the control font but stay bold.
         lblTitle.Font = new System.Drawing.Font(this.Font, FontStyle.Bold);
         lblNumberRowsText.Font = new System.Drawing.Font(this.Font, FontStyle.Bold);
         lblNoRows.Font = new System.Drawing.Font(this.Font, FontStyle.Bold);
      }

      #endregion

   }
}
