/*
 * Wires the frame viewer's menus, virtual frame grid, frame-buffer events, background workers and
 * toolbar states together. The grid holds no frame data itself: dgvFrames_CellValueNeeded pulls
 * each cell from m_framesBufferObject by row index. The buffer object's events resize the grid and
 * request repaints. Scroll and resize handlers push the visible window (first displayed row and
 * displayed row count) back into the buffer object. The bookmark menus act on
 * m_rightClikedRowIndex, which a mouse-down on the grid sets before either menu opens. The
 * SetButtonState* methods switch toolbar and menu items between online, offline read and offline
 * view modes.
 */
#region using ...
using System;
using System.ComponentModel;
using System.IO;
using System.Runtime;
using System.Windows.Forms;
using TorsaZo.Configuration;
using TorsaZo.Configuration.Definitions;
using TorsaZo.Core;
using TorsaZo.Core.Recorder;
using TorsaZo.Core.Reports;
using TorsaZo.Core.Settings;
using TorsaZo.Core.UseMode;
using TorsaZo.Core.Viewers;
using TorsaZo.ToolDefault.Configuration.Definitions;
using TorsaZo.ToolDefault.Controls;
using TorsaZo.ToolDefault.Resources;
using TorsaZo.Utils.Helpers;
using TorsaZo.Wrappers.Recorder;
#endregion

namespace TorsaZo.ToolDefault.Viewers {
  public partial class FrameViewerControl : RecorderViewer, IUseModeProvider, ISettings {

    #region Contextual Menu

    /// <summary>
    /// Raises the decoded text pane above the hexadecimal tree and stores the choice in the shared
    /// FrameViewerSettings instance, so any code reading IsHexadecimalDisplay sees the pane now in
    /// front.
    /// </summary>
    private void tsMenuItemShowFrameData_Click(object sender, EventArgs e)
    {
      txtFrameData.BringToFront();
      FrameViewerSettings.Instance.IsHexadecimalDisplay = false;
    }

    private void tsMenuItemShowHexadecimal_Click(object sender, EventArgs e)
    {
      tvFrameHexadecimal.BringToFront();
      FrameViewerSettings.Instance.IsHexadecimalDisplay = true;
    }

    /// <summary>
    /// Remembers the row under the mouse for the bookmark menus that open afterwards. A click on
    /// the column header gives -1, which every bookmark handler here treats as no row.
    /// </summary>
    private void dgvFrames_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
    {
      m_rightClikedRowIndex = e.RowIndex;
    }

    /// <summary>
    /// Item states follow the bookmark counts. Next, previous and delete-all need at least one
    /// bookmark. Disable-all needs at least one enabled bookmark (Count minus DisabledCount), and
    /// enable-all needs at least one disabled one. For example, 3 bookmarks with 1 disabled enables
    /// both. The states are set even when the opening is then cancelled.
    /// </summary>
    private void cmsBookmarks_Opening(object sender, CancelEventArgs e)
    {
      bool enable = m_bookmarks.Count > 0;
      this.tsCsmMenuItemBookmarkNext.Enabled = enable;
      this.tsCsmMenuItemBookmarkPrevious.Enabled = enable;
      this.tsCsmMenuItemBookmarkDeleteAll.Enabled = enable;
      this.tsCsmMenuItemBookmarkDisableAll.Enabled = (m_bookmarks.Count - m_bookmarks.DisabledCount) > 0;
      this.tsCsmMenuItemBookmarkEnableAll.Enabled = m_bookmarks.DisabledCount > 0;

      // The context menu is not shown at all while recording runs or when the grid has no rows.
      if (IsRunning || dgvFrames.RowCount == 0)
      {
        e.Cancel = true;
      }

      // Exactly one of Create and Delete is shown, depending on whether the clicked row already
      // has a bookmark, and that item's Tag gets the row index. When the index is -1, the
      // visibility from the previous opening is kept.
      if (m_rightClikedRowIndex > -1)
      {
        if (m_bookmarks.IsBookmarkDefined(m_rightClikedRowIndex))
        {
          tsCsmMenuItemBookmarkCreate.Visible = false;
          tsCsmMenuItemBookmarkDelete.Visible = true;
          tsCsmMenuItemBookmarkDelete.Tag = m_rightClikedRowIndex;
        }
        else
        {
          tsCsmMenuItemBookmarkCreate.Visible = true;
          tsCsmMenuItemBookmarkCreate.Tag = m_rightClikedRowIndex;
          tsCsmMenuItemBookmarkDelete.Visible = false;
        }
      }
    }

    /// <summary>
    /// Uses the stored right-clicked row rather than the menu item's Tag, so the row is the one
    /// seen when the menu opened.
    /// </summary>
    private void tsMenuItemBookmarkDelete_Click(object sender, EventArgs e)
    {
      if (m_rightClikedRowIndex > -1)
      {
        DeleteBookmark(m_rightClikedRowIndex);
      }
    }

    private void tsMenuItemBookmarkCreate_Click(object sender, EventArgs e)
    {
      if (m_rightClikedRowIndex > -1)
      {
        CreateBookmark(m_rightClikedRowIndex);
      }
    }

    #endregion

    #region Menu

    /// <summary>
    /// Applies the same enable and Create/Delete rules as the context menu to the main menu. Unlike
    /// the context menu, it neither cancels while running nor depends on the grid having rows.
    /// </summary>
    private void tsMenuItemBookmarks_DropDownOpening(object sender, EventArgs e)
    {
      bool enable = m_bookmarks.Count > 0;
      tsMenuItemBookmarkNext.Enabled = enable;
      tsMenuItemBookmarkPrevious.Enabled = enable;
      tsMenuItemBookmarkDeleteAll.Enabled = enable;
      tsMenuItemBookmarkDisableAll.Enabled = (m_bookmarks.Count - m_bookmarks.DisabledCount) > 0;
      tsMenuItemBookmarkEnableAll.Enabled = m_bookmarks.DisabledCount > 0;

      if (m_rightClikedRowIndex > -1)
      {
        if (m_bookmarks.IsBookmarkDefined(m_rightClikedRowIndex))
        {
          tsMenuItemBookmarkCreate.Visible = false;
          tsMenuItemBookmarkDelete.Visible = true;
          tsMenuItemBookmarkDelete.Tag = m_rightClikedRowIndex;
        }
        else
        {
          tsMenuItemBookmarkCreate.Visible = true;
          tsMenuItemBookmarkCreate.Tag = m_rightClikedRowIndex;
          tsMenuItemBookmarkDelete.Visible = false;
        }
      }
    }

    /// <summary>
    /// Toggles the bookmark on the grid's current row, not on the right-clicked one. Nothing
    /// happens when there is no current cell.
    /// </summary>
    private void tsMenuItemBookmarkCreateDelete_Click(object sender, EventArgs e)
    {
      if (dgvFrames.CurrentCell != null)
      {
        if (m_bookmarks.IsBookmarkDefined(dgvFrames.CurrentCell.RowIndex))
        {
          DeleteBookmark(dgvFrames.CurrentCell.RowIndex);
        }
        else
        {
          CreateBookmark(dgvFrames.CurrentCell.RowIndex);
        }
      }
    }

    /// <summary>
    /// The sender must be a menu item. The Enabled and IsRunning checks are repeated here, so the
    /// click does nothing while recording or while the item is disabled.
    /// </summary>
    private void tsMenuItemBookmarkNext_Click(object sender, EventArgs e)
    {
      ToolStripMenuItem sourcemenu = sender as ToolStripMenuItem;
      if (sourcemenu != null)
      {
        if (IsRunning || !sourcemenu.Enabled)
        {
          return;
        }
        // An argument of 1 searches forward and -1 searches backward (see the previous handler). A
        // null result leaves the selection unchanged.
        int? position = m_bookmarks.GetNextBookmarkFramePosition(1);
        if (position.HasValue)
        {
          SelectGridRow(position.Value);
        }
      }
    }

    private void tsMenuItemBookmarkPrevious_Click(object sender, EventArgs e)
    {
      ToolStripMenuItem sourcemenu = sender as ToolStripMenuItem;
      if (sourcemenu != null)
      {
        if (IsRunning || !sourcemenu.Enabled)
        {
          return;
        }
        int? position = m_bookmarks.GetNextBookmarkFramePosition(-1);
        if (position.HasValue)
        {
          SelectGridRow(position.Value);
        }
      }
    }

    private void tsMenuItemBookmarkDisableAll_Click(object sender, EventArgs e)
    {
      ToolStripMenuItem sourcemenu = sender as ToolStripMenuItem;
      if (sourcemenu != null)
      {
        if (IsRunning || !sourcemenu.Enabled)
        {
          return;
        }
        // Only the first grid column is invalidated, so only its cells are requested again through
        // CellValueNeeded, which rebuilds the bookmark style for each cell.
        m_bookmarks.DisableAll();
        dgvFrames.InvalidateColumn(0);
      }
    }

    private void tsMenuItemBookmarkEnableAll_Click(object sender, EventArgs e)
    {
      ToolStripMenuItem sourcemenu = sender as ToolStripMenuItem;
      if (sourcemenu != null)
      {
        if (IsRunning || !sourcemenu.Enabled)
        {
          return;
        }
        m_bookmarks.EnableAll();
        dgvFrames.InvalidateColumn(0);
      }
    }

    private void tsMenuItemBookmarkDeleteAll_Click(object sender, EventArgs e)
    {
      ToolStripMenuItem sourcemenu = sender as ToolStripMenuItem;
      if (sourcemenu != null)
      {
        if (IsRunning || !sourcemenu.Enabled)
        {
          return;
        }
        // Deletion needs explicit confirmation; any answer other than Yes leaves all bookmarks in
        // place.
        if (MessageBox.Show(Translation.FrvwMessageDeleteAllBookmarks, TorsaZo.Resources.Translation.MsgDefaultCaption,
          MessageBoxButtons.YesNo) == DialogResult.Yes)
        {
          m_bookmarks.Clear();
          dgvFrames.InvalidateColumn(0);
        }
      }
    }

    private void tsMenuItemPrintFramesRange_Click(object sender, EventArgs e)
    {
      PrintFramesRange();
    }

    #endregion

    #region FramesBufferObject

    /// <summary>
    /// Fires whenever the buffer's current frame moves. It refreshes the detail pane for that frame
    /// and the idle-time figure for the selection.
    /// </summary>
    void m_framesBufferObject_CurrentFrameChanged(object sender, EventArgs e)
    {
      LoadFrameDetails(m_framesBufferObject.CurrentFrame);
      UpdateSelectionDiffIdleTime();
    }

    /// <summary>
    /// A full Invalidate makes every visible cell request its value again, now from the refreshed
    /// local buffer.
    /// </summary>
    void m_framesBufferObject_LocalBufferUpdated(object sender, EventArgs e)
    {
      UpdateBufferGridStyles();
      dgvFrames.Invalidate();
    }

    /// <summary>
    /// Adjusts the grid's row count to the recorder's frame count and re-syncs selection, visible
    /// window and status bar. The whole update is skipped once the control is closing.
    /// </summary>
    void m_framesBufferObject_RecorderFramesCountChanged(object sender, EventArgs e)
    {
      if (!m_isClosing)
      {
        dgvFrames.SuspendLayout();
        int previousRowCount = dgvFrames.RowCount;
        try
        {
          // When the recorder reports fewer frames than the grid has rows, the rows are cleared
          // before the new count is set. For example, with 500 rows and 20 frames, the rows are
          // cleared and RowCount becomes 20.
          if (dgvFrames.RowCount > m_framesBufferObject.RecorderFramesCount)
          {
            dgvFrames.Rows.Clear();
          }
          dgvFrames.RowCount = m_framesBufferObject.RecorderFramesCount;
        }
        catch (Exception ex)
        {
          // A failure while resizing is logged and stops the offline measurement. The handler
          // still goes on to resync the selection and the status bar.
          m_logger.Publish(ex, ExceptionTraceLevel.Error, TraceClass.BCTraceApplicationLevel);
          StopOfflineMeasurement();
        }
        // Selects the buffer's current row again when the grid has no current cell or points at a
        // different row, keeping both sides on the same frame.
        if (dgvFrames.CurrentCell == null || (dgvFrames.CurrentCell != null && m_framesBufferObject.CurrentRowIndex != dgvFrames.CurrentCell.RowIndex))
        {
          SelectGridRow(m_framesBufferObject.CurrentRowIndex);
        }
        // DisplayedRowCount(true) also counts a partly visible last row, so the buffer object
        // covers every row that can be painted.
        m_framesBufferObject.DisplayedRowsCount = dgvFrames.DisplayedRowCount(true);
        m_framesBufferObject.FirstDisplayedRowIndex = dgvFrames.FirstDisplayedScrollingRowIndex;

        // Styles are recomputed only when the grid previously had fewer rows than fit on screen.
        // For example, going from 5 rows to 40 with 30 visible means newly shown rows need
        // styling. A grid that was already full is left to the scroll and resize handlers.
        if (previousRowCount < m_framesBufferObject.DisplayedRowsCount)
        {
          UpdateBufferGridStyles();
        }

        dgvFrames.ResumeLayout(false);
        SetNavigationButtonsState();

        // Shows the total frame count and the buffer-usage bar, computed from the same recorder
        // count.
        tsStatusLabelTotalCount.Text = Translation.FrvwFrameCountTxtFormat(m_framesBufferObject.RecorderFramesCount);
        tsProgressBufferUsage.Value = GetProgressBufferValue(m_framesBufferObject.RecorderFramesCount);
      }
    }

    #endregion

    #region RecorderChannel

    /// <summary>
    /// Does nothing once the recorder channel is disposed. Otherwise it reads the frame count and
    /// then decides how to refresh the local buffer.
    /// </summary>
    protected override void RefreshDataFromRecorder()
    {
      if (m_recorderChannel.IsDisposed) return;
      base.RefreshDataFromRecorder();
      m_framesBufferObject.ReadRecorderFramesCount();
      // Without a ring buffer, a full recorder buffer means no more frames arrive. With a display
      // filter active, the local buffer is still refreshed. Otherwise the measurement is stopped
      // and the progress bar is pinned at its maximum.
      if (!m_recordingSettings.InstantRecording.RingBuffer && ((IRecorderChannelTrace)m_recorderChannel).IsBufferFull())
      {
        if (m_currentFilterTriggerState.IsDisplayFilter)
        {
          m_framesBufferObject.RefreshLocalBuffer();
        }
        else
        {
          m_viewerButtonState.StopMeasurement();
          tsProgressBufferUsage.Value = tsProgressBufferUsage.Maximum;
        }
      }
      else if (m_recordingSettings.InstantRecording.RingBuffer)
      {
        m_framesBufferObject.RefreshLocalBuffer();
      }
    }

    #endregion

    /// <summary>
    /// Can be called from any thread. Off the UI thread, it queues itself through BeginInvoke and
    /// returns at once, so the cursor changes later on the UI thread.
    /// </summary>
    private void SetCursor(Cursor c)
    {
      if (this.InvokeRequired)
      {
        this.BeginInvoke(new SetCursorDelegate(this.SetCursor), c);
        return;
      }
      this.Cursor = c;
    }

    /// <summary>
    /// Unlike RefreshDataFromRecorder, this always reads the count and refreshes the local buffer,
    /// whatever the buffer mode or fill state.
    /// </summary>
    public override void RefreshRecorderDataOnDemand()
    {
      m_framesBufferObject.ReadRecorderFramesCount();
      m_framesBufferObject.RefreshLocalBuffer();
    }

    /// <summary>
    /// Polls until GetBaudRate reports success, then stops the timer. The header gets the rate
    /// before InitializeTimeFormatter runs, and a failed read just waits for the next tick.
    /// </summary>
    private void timerRefreshBaudrate_Tick(object sender, EventArgs e)
    {
      uint baudrate = 0;
      if (m_recorderChannel.GetBaudRate(out baudrate))
      {
        timerRefreshBaudrate.Stop();
        m_recorderFileHeader.BaudRate = baudrate;
        InitializeTimeFormatter();
      }
    }

    /// <summary>
    /// Updates the long-term recording panel from the channel's current info. Any exception is
    /// logged and shows a friendly error box, and this can happen on every tick.
    /// </summary>
    private void timerRefreshLongTermRecInfo_Tick(object sender, EventArgs e)
    {
      try
      {
        LongTermInfo DataInfo = ((IRecorderChannelTrace)m_recorderChannel).GetLongTermCurrentInfo();
        // File size and elapsed time are updated only while the recording file exists. The frame
        // count and file name are updated on every tick.
        if (File.Exists(DataInfo.FileName))
        {
          decimal dFileSize = (decimal)DataInfo.FileSize;
          lblFileSize.Text = FormatFileSize(dFileSize);
          // Subtracts the start's time of day from now and formats the time part. For example, a
          // start at 10:15:00 and now 12:20:30 gives 02:05:30.
          lblTimeElapsed.Text = DateTime.Now.Subtract(m_startLongTermRecordingTime.TimeOfDay).ToString(@"HH:mm:ss");
        }
        // N0 adds group separators with no decimals, such as 12,345 in an English culture.
        lblTelegrams.Text = DataInfo.FrameCount.ToString("N0");
        lblFileName.Text = Path.GetFileName(DataInfo.FileName);

        base.GetCurrentFrameDelayStatusInfo();
      }
      catch (Exception ex)
      {
        m_logger.Publish(ex, ExceptionTraceLevel.Error, TraceClass.BCTraceApplicationLevel);
        ExceptionMessageBox.ShowFriendlyErrorMessage(TorsaZo.Resources.Translation.MsgErrorCaption, TorsaZo.Resources.Translation.MsgEx);
      }
    }

    /// <summary>
    /// Supplies each grid cell on demand from the buffer object. A row whose frame is not available
    /// returns no value, so the cell is painted empty. Each column's kind comes from the
    /// FrameColumnType stored in its Tag.
    /// </summary>
    private void dgvFrames_CellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
    {
      IDisplayFrame frame = m_framesBufferObject.GetFrameAtIndex(e.RowIndex);
      if (frame != null)
      {
        switch((FrameColumnType)this.dgvFrames.Columns[e.ColumnIndex].Tag)
        {
          case FrameColumnType.GraphicStyle:
            // Starts from the row's bookmark style and ORs in frame flags. The start trigger wins
            // over the stop trigger when both are set.
            GraphicStyle style = m_bookmarks.GetBookmarkGraphicStyle(e.RowIndex);
            if (frame.IsErrorFrame)
            {
              style |= GraphicStyle.Error;
            }
            if (frame.IsRepetitionFrame)
            {
              style |= GraphicStyle.Repetition;
            }
            if (frame.IsStartTriggerFrame)
            {
              style |= GraphicStyle.StartTrigger;
            }
            else if (frame.IsStopTriggerFrame)
            {
              style |= GraphicStyle.StopTrigger;
            }
            // A style of None leaves the cell value unset, so plain rows draw no marker.
            if (style != GraphicStyle.None)
            {
              e.Value = style;
            }
            break;
          case FrameColumnType.FrameNumber:
            e.Value = frame.FrameNumber.ToString("N0");
            break;
          case FrameColumnType.TimeStamp:
            // Timestamps are formatted relative to the previous row's frame. For the first row
            // this requests index -1.
            IDisplayFrame previousFrame = m_framesBufferObject.GetFrameAtIndex(e.RowIndex - 1);
            e.Value = m_timeFormatter.Format(frame, previousFrame);
            break;
          case FrameColumnType.Address:
            e.Value = frame.Address;
            break;
          case FrameColumnType.Protocol:
            // With FDL decoding on, every row shows FDL as its protocol, whatever the frame itself
            // reports.
            if (!tsBtnFdlDecoding.Checked)
            {
              e.Value = frame.Protocol;
            }
            else
            {
              e.Value = "FDL";
            }
            break;
          case FrameColumnType.Primitive:
            e.Value = frame.Primitive;
            break;
          case FrameColumnType.Service:
            if (frame.FrameFormat == FrameFormat.SC)
            {
              e.Value = frame.GetServiceName(true); // ACK is always FDL
            }
            else
            {
              e.Value = frame.GetServiceName(tsBtnFdlDecoding.Checked);
            }
            break;
          case FrameColumnType.Data:
            e.Value = frame.Data;
            break;
        }
      }
    }

    /// <summary>
    /// Copies the grid's current row into the buffer object, which can then raise
    /// CurrentFrameChanged and load the frame details.
    /// </summary>
    private void dgvFrames_CurrentRowChanged(object sender, EventArgs e)
    {
      m_framesBufferObject.CurrentRowIndex = this.dgvFrames.CurrentRowIndex;
    }

    /// <summary>
    /// Updates the idle-time figure and the count of selected rows on each selection change.
    /// </summary>
    private void dgvFrames_SelectionChanged(object sender, EventArgs e)
    {
      UpdateSelectionDiffIdleTime();
      tsStatusLabelSelectedRows.Text = Translation.FrvwSelectedTxtFormat(dgvFrames.SelectedRows.Count);
    }

    private void dgvFrames_Scroll(object sender, ScrollEventArgs e)
    {
      // Displayed Records are updated automatically, but Navigation buttons are not
      SetNavigationButtonsState();

      // Only vertical scrolling moves the buffered window: NewValue becomes the first displayed
      // row and styles are recomputed. Horizontal scrolling only updates the navigation buttons.
      if (e.ScrollOrientation == ScrollOrientation.VerticalScroll && m_framesBufferObject != null)
      {
        m_framesBufferObject.FirstDisplayedRowIndex = e.NewValue;
        UpdateBufferGridStyles();
      }
    }

    /// <summary>
    /// Resizing changes how many rows fit, so the buffer's displayed count and styles are updated.
    /// This is skipped while no buffer object is assigned.
    /// </summary>
    private void dgvFrames_Resize(object sender, EventArgs e)
    {
      if (m_framesBufferObject != null)
      {
        m_framesBufferObject.DisplayedRowsCount = dgvFrames.DisplayedRowCount(true);
        UpdateBufferGridStyles();
      }
    }

    private void FramesGridColorSettingsForm_ApplyPressed(object sender, EventArgs e)
    {
      ApplyFramesGridColorSettings();
    }

    /// <summary>
    /// Runs on the worker thread. Any exception from taking the snapshot is caught here instead of
    /// reaching RunWorkerCompleted as e.Error.
    /// </summary>
    private void bkgWorkerTakeSnapshot_DoWork(object sender, DoWorkEventArgs e)
    {
      try
      {
        m_framesBufferObject.TakeSnapshot();
      }
      catch
      {
        MessageBox.Show("exception in bkgWorkerTakeSnapshot_DoWork");
      }
    }

    private void bkgWorkerTakeSnapshot_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
    {
      // Does nothing if the grid is disposed or has no columns yet.
      if (!dgvFrames.IsDisposed && dgvFrames.ColumnCount > 0)
      {
        dgvFrames.SuspendLayout();
        // Matches the row count to the snapshot. For example, 100 rows and 40 frames clears and
        // adds 40, while 40 rows and 100 frames adds 60.
        if (dgvFrames.RowCount > m_framesBufferObject.RecorderFramesCount)
        {
          dgvFrames.Rows.Clear();
        }
        if ((m_framesBufferObject.RecorderFramesCount - dgvFrames.Rows.Count) > 0)
        {
          dgvFrames.Rows.Add(m_framesBufferObject.RecorderFramesCount - dgvFrames.Rows.Count);
        }
        UpdateBufferGridStyles();
        dgvFrames.ResumeLayout(false);
        SetNavigationButtonsState();

        tsStatusLabelTotalCount.Text = Translation.FrvwFrameCountTxtFormat(m_framesBufferObject.RecorderFramesCount);
        tsProgressBufferUsage.Value = GetProgressBufferValue(m_framesBufferObject.RecorderFramesCount);

        // The snapshot summary reuses the texts already shown in the long-term labels, so it
        // reflects their last update.
        lblSnapshotInfo.Text = Translation.FrvwSnapshotInfoFormat(lblTimeElapsed.Text, lblFileName.Text, lblFileSize.Text, m_framesBufferObject.RecorderFramesCount);
        
        // Re-enables the control after the snapshot has been applied to the grid.
        base.Enabled = true;
      }
    }

    private void bwGetPrintFrames_DoWork(object sender, DoWorkEventArgs e)
    {
      // Expects an int array of exactly two items, passed to GetPrintFrames as its two range
      // values. Any other argument leaves Result null.
      int[] frameRange = e.Argument as int[];
      if (frameRange != null && frameRange.Length == 2)
      {
        e.Result = GetPrintFrames(frameRange[0], frameRange[1]);
      }
    }

    private void bwGetPrintFrames_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
    {
      // The result is used only when the work neither failed nor was cancelled. An empty or
      // missing array goes to the message branch.
      PrintFrame[] printableFrames = (e.Error == null && !e.Cancelled) ? e.Result as PrintFrame[] : null;
      if (printableFrames != null && printableFrames.Length > 0)
      {
        ReportInfo reportInfo = null;
        IToolInfo toolInfo = DocumentInfo as IToolInfo;
        // Uses an online report bound to the tool when DocumentInfo carries a tool with a device
        // descriptor. Otherwise it uses an offline report built from the opened file.
        if (toolInfo != null && toolInfo.Tool != null && toolInfo.Tool.DeviceDescriptor != null)
        {
          reportInfo = new ReportInfoOnline(m_recorderChannel, true, toolInfo.Tool);
        }
        else
        {
          reportInfo = new ReportInfoOffline(m_recorderChannel, true, this.TorsaZoFile);
        }
        if (reportInfo != null)
        {
          reportInfo.HeaderTitle = GetHeaderTitle();
          PrintReportForm printReport = new PrintReportForm(Translation.FrvwPrtFrames);
          // The report definition is loaded from the configured reports root combined with
          // PRINT_FRAMES_REPORT.
          string reportPath = Path.Combine(TorsaZoConfiguration.ReportsRootPath, PRINT_FRAMES_REPORT);
          printReport.RefreshReport(reportPath, GetHeaderTitle(), "ReportFrames", printableFrames, Translation.ResourceManager, reportInfo);
          printReport.Show();
        }
      }
      else
      {
        MessageBox.Show("Recorder responded with no frame" + e.Error);
      }
    }

    /// <summary>
    /// Runs the display filter on the worker thread.
    /// </summary>
    private void bwDisplayFilter_DoWork(object sender, DoWorkEventArgs e)
    {
      ExecuteDisplayFilterTask();
    }

    private void bwDisplayFilter_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
    {
    }

    private void tsBtnReload_Click(object sender, EventArgs e)
    {
      ReloadFrameViewer();
    }

    #region Private Methods

    /// <summary>
    /// Derives navigation button states from the grid's visible window. An empty grid also disables
    /// Save and Print. When there are rows, this method leaves those two buttons unchanged.
    /// </summary>
    public void SetNavigationButtonsState()
    {
      if (dgvFrames.Rows.Count == 0)
      {
        tsBtnPrevious.Enabled = tsBtnFirst.Enabled = false;
        tsBtnNext.Enabled = tsBtnLast.Enabled = false;
        tsBtnSave.Enabled = false;
        tsBtnPrint.Enabled = false;
      }
      else
      {
        // First and Previous are enabled only once the first visible row is past row 0.
        if (dgvFrames.FirstDisplayedScrollingRowIndex < 1)
        {
          tsBtnPrevious.Enabled = tsBtnFirst.Enabled = false;
        }
        else
        {
          tsBtnPrevious.Enabled = tsBtnFirst.Enabled = true;
        }
        // Next and Last are disabled when the visible window reaches the end. For example, 100
        // rows, first visible 80 and 20 displayed gives 100 ≥ 100, so both are off.
        if ((dgvFrames.FirstDisplayedScrollingRowIndex + dgvFrames.DisplayedRowCount(true)) >= dgvFrames.RowCount)
        {
          tsBtnNext.Enabled = tsBtnLast.Enabled = false;
        }
        else
        {
          tsBtnNext.Enabled = tsBtnLast.Enabled = true;
        }
      }
    }

    /// <summary>
    /// Leaves searching available but turns off frame navigation, go-to and bookmarks. It is called
    /// from SetButtonStateOfflineReadMode.
    /// </summary>
    private void SetReadMode()
    {
      tsBtnGoToFrame.Enabled = false;

      tsBtnSearch.Enabled = true;
      tsBtnFindNext.Enabled = true;
      tsBtnFindPrevious.Enabled = true;
      tsBtnFirst.Enabled = false;
      tsBtnPrevious.Enabled = false;
      tsBtnNext.Enabled = false;
      tsBtnLast.Enabled = false;

      tsMenuItemFind.Enabled = true;
      tsMenuItemFindNext.Enabled = true;
      tsMenuItemFindPrevious.Enabled = true;

      tsMenuItemEditSearch.Enabled = true;
      tsMenuItemEditSearchNext.Enabled = true;
      tsMenuItemEditSearchPrevious.Enabled = true;
      tsMenuItemEditGoTo.Enabled = false;
      tsMenuItemGoTo.Enabled = false;
      tsMenuItemEditBookmarks.Enabled = false;
    }

    /// <summary>
    /// Sets up an opened file. Live measurement items are hidden, trigger and filter editing are
    /// shown, and the on/off toggles are shown but disabled. Reload is visible only when
    /// m_showTFrame is true.
    /// </summary>
    public void SetButtonStateOffline()
    {
      tsFrameViewer.SuspendLayout();
      tsMenuItemMeasurementStartInstMes.Visible = false;
      tsMenuItemMeasurementStart.Visible = false;
      tsMenuItemMeasurementStop.Visible = false;
      tsMenuItemMeasurementSeparator1.Visible = false;

      tsMenuItemMeasurementSaveNetworkState.Visible = false;
      tsMenuItemMeasurementSaveAsNetworkState.Visible = false;
      tsMenuItemMeasurementLoadNetworkState.Visible = false;
      tsMenuItemMeasurementResetNetworkState.Visible = false;
      tsMenuItemMeasurementSeparator2.Visible = false;
      tsMenuItemMeasurementScanStation.Visible = false;
      tsMenuItemMeasurementMastersimulator.Visible = false;

      tsBtnStartRecording.Visible = false;
      tsBtnStopRecording.Visible = false;
      tsBtnEditStartTrigger.Visible = tsMenuItemEditStartTrigger.Visible = true;
      tsBtnEditStopTrigger.Visible = tsMenuItemEditStopTrigger.Visible = true;
      tsBtnEditRecordingFilter.Visible = tsMenuItemEditRecordingFilter.Visible = true;
      tsBtnEditDisplayFilter.Visible = tsMenuItemEditDisplayFilter.Visible = true;
      tsCmbRecordingType.Visible = tsMenuItemRecordingType.Visible = false;
      tsSepRecorder.Visible = true;
      tsBtnSnapshot.Visible = tsMenuItemSnapshot.Visible = false;
      tsBtnRecordingFilterOnOff.Visible = tsMenuItemRecordingFilterOnOff.Visible = true;
      tsBtnDisplayFilterOnOff.Visible = tsMenuItemDisplayFilterOnOff.Visible = true;

      tsBtnStartTriggerOnOff.Visible = tsMenuItemStartTriggerOnOff.Visible = true;
      tsBtnStopTriggerOnOff.Visible = tsMenuItemStopTriggerOnOff.Visible = true;

      tsBtnDisplayFilterOnOff.Enabled = false;
      tsBtnStartTriggerOnOff.Enabled = false;
      tsBtnStopTriggerOnOff.Enabled = false;
      tsBtnRecordingFilterOnOff.Enabled = false;

      // The control's own layout is suspended separately around the long-term panel, since that
      // group box is not part of the tool strip.
      SuspendLayout();
      this.gbLongTermRecordingInfo.Visible = false;
      ResumeLayout();
      tsFrameViewer.ResumeLayout();
      tsMenuItemMeasurementSetBaudrate.Enabled = false;
      tsBtnReload.Visible = tsMenuItemReload.Visible = m_showTFrame;
    }

    /// <summary>
    /// Used while an offline file is being read. Edit buttons appear only for the filter and
    /// triggers that were active, saving, printing and reloading are blocked, and the cursor shows
    /// a wait state until SetButtonStateOfflineViewMode runs.
    /// </summary>
    public void SetButtonStateOfflineReadMode()
    {
      tsFrameViewer.SuspendLayout();
      tsBtnEditRecordingFilter.Visible = tsMenuItemEditRecordingFilter.Visible = m_runningFilterTriggerState.IsFilter;
      tsBtnEditStartTrigger.Visible = tsMenuItemEditStartTrigger.Visible = m_runningFilterTriggerState.IsStartTrigger;
      tsBtnEditStopTrigger.Visible = tsMenuItemEditStopTrigger.Visible = m_runningFilterTriggerState.IsStopTrigger;

      tsBtnDisplayFilterOnOff.Enabled = false;
      tsBtnEditDisplayFilter.Enabled = false;
      tsBtnSave.Enabled = false;
      tsBtnPrint.Enabled = false;
      tsBtnGoToFrame.Enabled = false;
      tsDropDownProtocolLevel.Enabled = false;

      // Runs after the specific disables above, and its own settings then decide the search,
      // navigation and go-to states.
      SetReadMode();
      tsBtnReload.Enabled = false;
      tsFrameViewer.ResumeLayout();

      SetCursor(Cursors.WaitCursor);
    }

    /// <summary>
    /// Undoes the read-mode restrictions once a file is loaded and restores the default cursor.
    /// </summary>
    public void SetButtonStateOfflineViewMode()
    {
      tsFrameViewer.SuspendLayout();
      tsBtnDisplayFilterOnOff.Enabled = true;
      tsBtnEditDisplayFilter.Enabled = true;
      tsBtnSave.Enabled = true;
      tsBtnPrint.Enabled = true;
      tsBtnSearch.Enabled = true;
      tsBtnFindNext.Enabled = true;
      tsBtnFindPrevious.Enabled = true;
      tsMenuItemFind.Enabled = true;
      tsBtnGoToFrame.Enabled = true;

      // The toolbar search buttons are enabled unconditionally, but the Edit menu search, go-to
      // and bookmark items are enabled only when the grid has rows.
      tsMenuItemEditSearch.Enabled = dgvFrames.RowCount > 0;
      tsMenuItemEditSearchNext.Enabled = dgvFrames.RowCount > 0;
      tsMenuItemEditSearchPrevious.Enabled = dgvFrames.RowCount > 0;
      tsMenuItemEditGoTo.Enabled = dgvFrames.RowCount > 0;
      tsMenuItemGoTo.Enabled = dgvFrames.RowCount > 0;
      tsMenuItemEditBookmarks.Enabled = dgvFrames.RowCount > 0;

      tsDropDownProtocolLevel.Enabled = true;

      tsBtnReload.Enabled = true;
      tsFrameViewer.ResumeLayout();
      
      SetCursor(Cursors.Default);
    }

    /// <summary>
    /// Sets up live recording. Network-state and instant-measurement main buttons are disabled,
    /// recording controls are shown and the snapshot item is hidden.
    /// </summary>
    public void SetButtonStateOnline()
    {
      tsBtnMainStartInstMes.Enabled = false;
      SetStartStopOnline(); 

      tsBtnMainSaveNetworkState.Enabled = false;
      tsBtnMainLoadNetworkState.Enabled = false;
      tsBtnMainResetNetworkState.Enabled = false;
      tsBtnMainStartInstMes.Enabled = false;       

      tsFrameViewer.SuspendLayout(); 

      tsBtnSnapshot.Visible = tsMenuItemSnapshot.Visible = false;
      tsBtnStartRecording.Visible = true;
      tsBtnStopRecording.Visible = true;
      tsBtnEditStartTrigger.Visible = tsMenuItemEditStartTrigger.Visible = true;
      tsBtnEditStopTrigger.Visible = tsMenuItemEditStopTrigger.Visible = true;
      tsBtnEditRecordingFilter.Visible = tsMenuItemEditRecordingFilter.Visible = true;
      tsBtnEditDisplayFilter.Visible = tsMenuItemEditDisplayFilter.Visible = true;
      tsCmbRecordingType.Visible = tsMenuItemRecordingType.Visible = true;
      tsSepRecorder.Visible = true;
      tsBtnSnapshot.Visible = tsMenuItemSnapshot.Visible = false;

      tsBtnSearch.Visible = true;
      tsBtnFindNext.Visible = true;
      tsBtnFindPrevious.Visible = true;
      tsBtnSave.Visible = tsMenuItemSave.Visible = true;

      tsBtnFirst.Visible = true;
      tsBtnPrevious.Visible = true;
      tsBtnNext.Visible = true;
      tsBtnLast.Visible = true;

      tsDropDownProtocolLevel.Visible = tsMenuItemProtocolLevel.Visible = true;
      tsBtnFdlDecoding.Visible = tsMenuItemFdlDecoding.Visible = true;
      tsFrameViewer.ResumeLayout();
      // The long-term panel is hidden and the display-filter toggle is disabled when going online.
      gbLongTermRecordingInfo.Visible = false;
      tsBtnDisplayFilterOnOff.Enabled = false;
    }

    #endregion

  }
}
