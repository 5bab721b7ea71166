using System;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using TorsaZo.Configuration;
using TorsaZo.Core;
using TorsaZo.Core.Recorder;
using TorsaZo.Core.Settings;
using TorsaZo.Core.Viewers;
using TorsaZo.Logger;
using TorsaZo.ToolDefault.Resources;
using Microsoft.Reporting.WinForms;
using Calrito.Controls;

namespace TorsaZo.ToolDefault.Viewers {
  public partial class FrameViewerControl : RecorderViewer, TorsaZo.Core.UseMode.IUseModeProvider, ISettings {
      /// <summary>
      /// Hides the measurement menu entries that do not apply to this viewer and derives Start/Stop
      /// from the recorder channel. Callers may override single buttons afterwards.
      /// </summary>
      private void SetStartStopOnline() {
        tsMenuItemMeasurementStartInstMes.Visible = false;
        tsMenuItemMeasurementSaveNetworkState.Visible = false;
        tsMenuItemMeasurementLoadNetworkState.Visible = false;
        tsMenuItemMeasurementResetNetworkState.Visible = false;
        tsMenuItemMeasurementSeparator1.Visible = false;
        tsMenuItemMeasurementScanStation.Visible = false;
        tsMenuItemMeasurementMastersimulator.Visible = false;
        // Start is offered only while neither capture nor the disable state is running, and Stop
        // only while capture runs. Both come from the recorder channel, not from the grid.
        tsBtnStartRecording.Enabled = !m_recorderChannel.IsRunningMeasurements(
                                                                RunningMeasurement.Trace,
                                                                RunningMeasurement.BaudrateScan);
        tsBtnStopRecording.Enabled = m_recorderChannel.IsRunningMeasurements(
                                                                RunningMeasurement.Trace);
      }

    /// <summary>
    /// In the read mode a saved file is shown
    /// The list is created from scratch.
    /// Only viewing the data is allowed.
    /// </summary>
    public void SetButtonStateOnlineReadMode() {
      // Suspending the toolstrip layout batches the many state changes below into one layout pass
      // at ResumeLayout.
      tsFrameViewer.SuspendLayout();
      tsBtnStartRecording.Enabled = false;
      // In read mode Stop stays enabled while Start is disabled, so a saved file can be left but
      // no new recording started.
      tsBtnStopRecording.Enabled = true;
      tsBtnEditRecordingFilter.Enabled = true;
      tsCmbRecordingType.Enabled = false;
      // The button and the menu item are made visible together, because the CheckedChanged pair
      // only mirrors Checked, not Visible.
      tsBtnDisplayFilterOnOff.Visible = tsMenuItemDisplayFilterOnOff.Visible = true;
      tsBtnRecordingFilterOnOff.Enabled = false;
      tsBtnDisplayFilterOnOff.Enabled = false;
      // Unchecks the display filter so a loaded file is always shown unfiltered.
      tsBtnDisplayFilterOnOff.Checked = false;
      tsBtnStartTriggerOnOff.Enabled = false;
      tsBtnStopTriggerOnOff.Enabled = false;
      tsBtnSave.Enabled = false;
      tsBtnPrint.Enabled = false;
      tsBtnSearch.Enabled = true;
      tsBtnFindNext.Enabled = true;
      tsBtnFindPrevious.Enabled = true;
      tsMenuItemFind.Enabled = true;
      tsMenuItemEditSearchNext.Enabled = true;
      tsMenuItemFindNext.Enabled = true;
      tsMenuItemEditSearchPrevious.Enabled = true;
      tsMenuItemFindPrevious.Enabled = true;
      tsBtnGoToFrame.Enabled = false;
      tsDropDownProtocolLevel.Enabled = false;
      // use visible flags from recording protocols
      tsDropDownProtocolLevel.Enabled = false;
      // The long-term info box and the read-mode switch are changed after the toolstrip resumes,
      // since they are not part of it.
      tsFrameViewer.ResumeLayout();
      gbLongTermRecordingInfo.Visible = false;
      SetReadMode();
      EnableSetBaudrateMenuItem(false);
    }

    /// <summary>
    /// Set button state while viewing a frame viewer online
    /// The list is created from scratch.
    /// Only viewing the data is allowed and setting the trigger
    /// </summary>
    public void SetButtonStateOnlineViewMode() {
      tsFrameViewer.SuspendLayout();
      tsBtnStartRecording.Enabled = true;
      tsBtnStopRecording.Enabled = false;
      tsBtnEditRecordingFilter.Enabled = true;
      tsCmbRecordingType.Enabled = true;
      tsBtnDisplayFilterOnOff.Visible = tsMenuItemDisplayFilterOnOff.Visible = true;
      tsBtnRecordingFilterOnOff.Enabled = true;
      // Actions that need frames are enabled only when the grid has rows. With an empty list,
      // Save, Print, Search, Go To and Bookmarks stay disabled until this method runs again.
      tsBtnDisplayFilterOnOff.Enabled = (dgvFrames.RowCount > 0);
      tsBtnStartTriggerOnOff.Enabled = true;
      tsBtnStopTriggerOnOff.Enabled = true;
      tsBtnSave.Enabled = (dgvFrames.RowCount > 0);
      tsBtnPrint.Enabled = (dgvFrames.RowCount > 0);
      tsBtnSearch.Enabled = (dgvFrames.RowCount > 0);
      tsBtnFindNext.Enabled = (dgvFrames.RowCount > 0);
      tsBtnFindPrevious.Enabled = (dgvFrames.RowCount > 0);
      tsMenuItemFind.Enabled = (dgvFrames.RowCount > 0);
      tsMenuItemFindNext.Enabled = (dgvFrames.RowCount > 0);
      tsMenuItemFindPrevious.Enabled = (dgvFrames.RowCount > 0);
      tsMenuItemGoTo.Enabled = (dgvFrames.RowCount > 0);
      tsBtnGoToFrame.Enabled = (dgvFrames.RowCount > 0);
      tsMenuItemEditSearch.Enabled = (dgvFrames.RowCount > 0);
      tsMenuItemEditSearchNext.Enabled = (dgvFrames.RowCount > 0);
      tsMenuItemEditSearchPrevious.Enabled = (dgvFrames.RowCount > 0);
      tsMenuItemEditGoTo.Enabled = (dgvFrames.RowCount > 0);
      tsMenuItemEditBookmarks.Enabled = (dgvFrames.RowCount > 0);
      tsDropDownProtocolLevel.Enabled = true;
      tsFrameViewer.ResumeLayout();
      EnableSetBaudrateMenuItem(true);
    }

    /// <summary>
    /// set button state while viewing a frame viewer for a long term recording
    /// the list contains only saved data
    /// </summary>
    internal void SetButtonStateOnlineLongTerm() {
      tsFrameViewer.SuspendLayout();
      tsBtnSnapshot.Visible = tsMenuItemSnapshot.Visible = true;
      // Runs after Snapshot is made visible but before the trigger and filter items, so its
      // measurement-menu hiding is not undone here.
      SetStartStopOnline();
      tsBtnEditStartTrigger.Visible = tsMenuItemEditStartTrigger.Visible = true;
      tsBtnEditStopTrigger.Visible = tsMenuItemEditStopTrigger.Visible = true;
      tsBtnEditRecordingFilter.Visible = tsMenuItemEditRecordingFilter.Visible = true;
      tsBtnEditDisplayFilter.Visible = tsMenuItemEditDisplayFilter.Visible = true;
      tsBtnDisplayFilterOnOff.Enabled = false;
      tsCmbRecordingType.Visible = tsMenuItemRecordingType.Visible = true;
      tsSepRecorder.Visible = true;
      tsBtnSearch.Visible = false;
      tsBtnFindNext.Visible = false;
      tsBtnFindPrevious.Visible = false;
      tsBtnFirst.Visible = true;
      tsBtnPrevious.Visible = true;
      tsBtnNext.Visible = true;
      tsBtnLast.Visible = true;
      // Protocol level and FDL decoding are hidden in long-term mode. The VisibleChanged handlers
      // carry this to the matching menu items.
      tsDropDownProtocolLevel.Visible = tsMenuItemProtocolLevel.Visible = false;
      tsBtnFdlDecoding.Visible = tsMenuItemFdlDecoding.Visible = false;
      tsFrameViewer.ResumeLayout();
      // Set after ResumeLayout, so this change is laid out on its own rather than in the batched
      // pass.
      tsBtnSave.Visible = tsMenuItemSave.Visible = false; // is automatically saved
      // Suspends the control's own layout around showing the long-term info group box.
      this.SuspendLayout();

      gbLongTermRecordingInfo.Visible = true;
      this.ResumeLayout();
      EnableSetBaudrateMenuItem(true);
    }

    /// <summary>
    /// set button state while viewing a frame viewer for a long term recording
    /// the list contains only saved data
    /// in read mode
    /// </summary>
    internal void SetButtonStateOnlineLongTermReadMode() {
      tsFrameViewer.SuspendLayout();
      // SetStartStopOnline runs first, so the explicit states that follow take precedence for the
      // buttons it does not touch.
      SetStartStopOnline();
      tsBtnSnapshot.Enabled = true;
      tsBtnEditRecordingFilter.Enabled = true;
      tsCmbRecordingType.Enabled = false;
      tsBtnRecordingFilterOnOff.Enabled = false;
      tsBtnDisplayFilterOnOff.Enabled = false;
      tsBtnStartTriggerOnOff.Enabled = false;
      tsBtnStopTriggerOnOff.Enabled = false;
      tsBtnPrint.Enabled = false;
      tsBtnGoToFrame.Enabled = false;
      tsFrameViewer.ResumeLayout();
      SetReadMode();
      EnableSetBaudrateMenuItem(false);
    }

    /// <summary>
    /// set button state while viewing a frame viewer for a long term recording
    /// the list contains only saved data
    /// not in read mode
    /// </summary>
    internal void SetButtonStateOnlineLongTermViewMode() {
      tsFrameViewer.SuspendLayout();
      SetStartStopOnline();
      // Snapshot is disabled in view mode and enabled only in long-term read mode.
      tsBtnSnapshot.Enabled = false;
      tsBtnEditRecordingFilter.Enabled = true;
      tsCmbRecordingType.Enabled = true;
      tsBtnRecordingFilterOnOff.Enabled = true;
      // As in the online view mode, frame-dependent actions need at least one row.
      tsBtnDisplayFilterOnOff.Enabled = (dgvFrames.RowCount > 0);
      tsBtnStartTriggerOnOff.Enabled = true;
      tsBtnStopTriggerOnOff.Enabled = true;
      tsBtnPrint.Enabled = (dgvFrames.RowCount > 0);
      tsBtnGoToFrame.Enabled = (dgvFrames.RowCount > 0);
      tsMenuItemEditGoTo.Enabled = (dgvFrames.RowCount > 0);
      tsMenuItemGoTo.Enabled = (dgvFrames.RowCount > 0);
      tsFrameViewer.ResumeLayout();
      EnableSetBaudrateMenuItem(true);
    }

    #region Connect tool strip buttons and menu items

    /// <summary>
    /// set attributes
    /// </summary>
    private void tsBtnStartRecording_EnabledChanged(object sender, EventArgs e)
    {
      // Each EnabledChanged handler copies the toolbar button's state to its menu twin. The
      // inequality check makes the copy a no-op once both agree, so no change chain can start from
      // here.
      if (tsMenuItemMeasurementStart.Enabled != tsBtnStartRecording.Enabled)
        tsMenuItemMeasurementStart.Enabled = tsBtnStartRecording.Enabled;

    }

    /// <summary>
    /// set attributes
    /// </summary>
    private void tsBtnStopRecording_EnabledChanged(object sender, EventArgs e)
    {
      if (tsMenuItemMeasurementStop.Enabled != tsBtnStopRecording.Enabled)
        tsMenuItemMeasurementStop.Enabled = tsBtnStopRecording.Enabled;

    }

    /// <summary>
    /// set attributes
    /// </summary>
    private void tsBtnSnapshot_EnabledChanged(object sender, EventArgs e)
    {
      if (tsMenuItemSnapshot.Enabled != tsBtnSnapshot.Enabled)
        tsMenuItemSnapshot.Enabled = tsBtnSnapshot.Enabled;

    }

    #region Edit

    /// <summary>
    /// set attributes
    /// </summary>
    private void tsBtnEditRecordingSettings_EnabledChanged(object sender, EventArgs e)
    {
      if (tsMenuItemEditRecordingSettings.Enabled != tsBtnEditRecordingSettings.Enabled)
        tsMenuItemEditRecordingSettings.Enabled = tsBtnEditRecordingSettings.Enabled;
    }

    /// <summary>
    /// set attributes
    /// </summary>
    private void tsBtnEditRecordingFilter_EnabledChanged(object sender, EventArgs e)
    {
      if (tsMenuItemEditRecordingFilter.Enabled != tsBtnEditRecordingFilter.Enabled)
        tsMenuItemEditRecordingFilter.Enabled = tsBtnEditRecordingFilter.Enabled;
    }

    /// <summary>
    /// set attributes
    /// </summary>
    private void tsBtnEditDisplayFilter_EnabledChanged(object sender, EventArgs e)
    {
      if (tsMenuItemEditDisplayFilter.Enabled != tsBtnEditDisplayFilter.Enabled)
        tsMenuItemEditDisplayFilter.Enabled = tsBtnEditDisplayFilter.Enabled;
    }

    /// <summary>
    /// set attributes
    /// </summary>
    private void tsBtnEditStartTrigger_EnabledChanged(object sender, EventArgs e)
    {
      if (tsMenuItemEditStartTrigger.Enabled != tsBtnEditStartTrigger.Enabled)
        tsMenuItemEditStartTrigger.Enabled = tsBtnEditStartTrigger.Enabled;
    }

    /// <summary>
    /// set attributes
    /// </summary>
    private void tsBtnEditStopTrigger_EnabledChanged(object sender, EventArgs e)
    {
      if (tsMenuItemEditStopTrigger.Enabled != tsBtnEditStopTrigger.Enabled)
        tsMenuItemEditStopTrigger.Enabled = tsBtnEditStopTrigger.Enabled;
    }

    #endregion Edit

    #region Filter

    /// <summary>
    /// set attributes
    /// </summary>
    private void tsBtnRecordingFilterOnOff_EnabledChanged(object sender, EventArgs e)
    {
      if (tsMenuItemRecordingFilterOnOff.Enabled != tsBtnRecordingFilterOnOff.Enabled)
        tsMenuItemRecordingFilterOnOff.Enabled = tsBtnRecordingFilterOnOff.Enabled;
    }

    /// <summary>
    /// set attributes
    /// </summary>
    private void tsBtnDisplayFilterOnOff_EnabledChanged(object sender, EventArgs e)
    {
      if (tsMenuItemDisplayFilterOnOff.Enabled != tsBtnDisplayFilterOnOff.Enabled)
        tsMenuItemDisplayFilterOnOff.Enabled = tsBtnDisplayFilterOnOff.Enabled;
    }

    /// <summary>
    /// set attributes
    /// </summary>
    private void tsBtnStartTriggerOnOff_EnabledChanged(object sender, EventArgs e)
    {
      if (tsMenuItemStartTriggerOnOff.Enabled != tsBtnStartTriggerOnOff.Enabled)
        tsMenuItemStartTriggerOnOff.Enabled = tsBtnStartTriggerOnOff.Enabled;
    }

    /// <summary>
    /// set attributes
    /// </summary>
    private void tsBtnStopTriggerOnOff_EnabledChanged(object sender, EventArgs e)
    {
      if (tsMenuItemStopTriggerOnOff.Enabled != tsBtnStopTriggerOnOff.Enabled)
        tsMenuItemStopTriggerOnOff.Enabled = tsBtnStopTriggerOnOff.Enabled;
    }

    #endregion Filter

    #region File

    /// <summary>
    /// set attributes
    /// </summary>
    private void tsBtnReload_EnabledChanged(object sender, EventArgs e)
    {
      if (tsMenuItemReload.Enabled != tsBtnReload.Enabled)
        tsMenuItemReload.Enabled = tsBtnReload.Enabled;
    }

    /// <summary>
    /// set attributes
    /// </summary>
    private void tsBtnSave_EnabledChanged(object sender, EventArgs e)
    {
      if (tsMenuItemSave.Enabled != tsBtnSave.Enabled)
        tsMenuItemSave.Enabled = tsBtnSave.Enabled;
    }

    /// <summary>
    /// set attributes
    /// </summary>
    private void tsBtnPrint_EnabledChanged(object sender, EventArgs e)
    {
      if (tsMenuItemPrint.Enabled != tsBtnPrint.Enabled)
        tsMenuItemPrint.Enabled = tsBtnPrint.Enabled;

    }

    #endregion File

    #region Go To

    /// <summary>
    /// set attributes
    /// </summary>
    private void tsBtnSearch_EnabledChanged(object sender, EventArgs e)
    {
      if (tsMenuItemSearch.Enabled != tsBtnSearch.Enabled)
        tsMenuItemSearch.Enabled = tsBtnSearch.Enabled;
    }

    /// <summary>
    /// set attributes
    /// </summary>
    private void tsBtnGoToFrame_EnabledChanged(object sender, EventArgs e)
    {
      if (tsMenuItemGoToFrame.Enabled != tsBtnGoToFrame.Enabled)
        tsMenuItemGoToFrame.Enabled = tsBtnGoToFrame.Enabled;
    }

    /// <summary>
    /// set attributes
    /// </summary>
    private void tsBtnFirst_EnabledChanged(object sender, EventArgs e)
    {
      if (tsMenuItemFirst.Enabled != tsBtnFirst.Enabled)
        tsMenuItemFirst.Enabled = tsBtnFirst.Enabled;
    }

    /// <summary>
    /// set attributes
    /// </summary>
    private void tsBtnPrevious_EnabledChanged(object sender, EventArgs e)
    {
      if (tsMenuItemPrevious.Enabled != tsBtnPrevious.Enabled)
        tsMenuItemPrevious.Enabled = tsBtnPrevious.Enabled;
    }

    /// <summary>
    /// set attributes
    /// </summary>
    private void tsBtnNext_EnabledChanged(object sender, EventArgs e)
    {
      if (tsMenuItemNext.Enabled != tsBtnNext.Enabled)
        tsMenuItemNext.Enabled = tsBtnNext.Enabled;
    }

    /// <summary>
    /// set attributes
    /// </summary>
    private void tsBtnLast_EnabledChanged(object sender, EventArgs e)
    {
      if (tsMenuItemLast.Enabled != tsBtnLast.Enabled)
        tsMenuItemLast.Enabled = tsBtnLast.Enabled;
    }

    #endregion Go To

    #region View
    /// <summary>
    /// set attributes
    /// </summary>
    private void tsDropDownProtocolLevel_EnabledChanged(object sender, EventArgs e)
    {
      if (tsMenuItemProtocolLevel.Enabled != tsDropDownProtocolLevel.Enabled)
        tsMenuItemProtocolLevel.Enabled = tsDropDownProtocolLevel.Enabled;
    }

    /// <summary>
    /// set attributes
    /// </summary>
    private void tsBtnColorSettings_EnabledChanged(object sender, EventArgs e)
    {
      if (tsMenuItemColorSettings.Enabled != tsBtnColorSettings.Enabled)
        tsMenuItemColorSettings.Enabled = tsBtnColorSettings.Enabled;
    }

    /// <summary>
    /// set attributes
    /// </summary>
    private void tsBtnFdlDecoding_EnabledChanged(object sender, EventArgs e)
    {
      if (tsMenuItemFdlDecoding.Enabled != tsBtnFdlDecoding.Enabled)
        tsMenuItemFdlDecoding.Enabled = tsBtnFdlDecoding.Enabled;
    }

    /// <summary>
    /// set attributes
    /// </summary>
    private void tsDropDownTimeOptions_EnabledChanged(object sender, EventArgs e)
    {
      if (tsMenuItemTimeOptions.Enabled != tsDropDownTimeOptions.Enabled)
        tsMenuItemTimeOptions.Enabled = tsDropDownTimeOptions.Enabled;
    }

    #endregion View

    #region Menu

    /// <summary>
    /// handle menu action
    /// </summary>
    private void tsMenuItemSnapshot_Click(object sender, EventArgs e)
    { TakeSnapshot(); }

    #region Settings

    /// <summary>
    /// handle menu action
    /// </summary>
    private void tsMenuItemEditRecordingSettings_Click(object sender, EventArgs e)
    { EditRecordingSettings(); }

    #endregion //Settings

    #region Filter

    /// <summary>
    /// handle menu action
    /// </summary>
    private void tsMenuItemEditRecordingFilter_Click(object sender, EventArgs e)
    { EditRecordingFilter(); }

    /// <summary>
    /// handle menu action
    /// </summary>
    private void tsMenuItemEditDisplayFilter_Click(object sender, EventArgs e)
    { EditDisplayFilter(); }

    /// <summary>
    /// handle menu action
    /// </summary>
    private void tsMenuItemEditStartTrigger_Click(object sender, EventArgs e)
    { EditStartTrigger(); }

    /// <summary>
    /// handle menu action
    /// </summary>
    private void tsMenuItemEditStopTrigger_Click(object sender, EventArgs e)
    { EditStopTrigger(); }

    /// <summary>
    /// set attributes
    /// </summary>
    private void tsBtnRecordingFilterOnOff_CheckedChanged(object sender, EventArgs e)
    {
      // Button to menu mirror for Checked. The menu item's own CheckedChanged copies back the
      // other way, and the inequality checks on both sides end the round trip after one hop.
      if (tsMenuItemRecordingFilterOnOff.Checked != tsBtnRecordingFilterOnOff.Checked)
      {
        tsMenuItemRecordingFilterOnOff.Checked = tsBtnRecordingFilterOnOff.Checked;
      }
    }

    /// <summary>
    /// set attributes
    /// </summary>
    private void tsMenuItemRecordingFilterOnOff_Click(object sender, EventArgs e)
    {
      RecordingFilterOnOff();
    }

    /// <summary>
    /// set attributes
    /// </summary>
    private void tsBtnStartTriggerOnOff_CheckedChanged(object sender, EventArgs e)
    {
      if (tsMenuItemStartTriggerOnOff.Checked != tsBtnStartTriggerOnOff.Checked)
      {
        tsMenuItemStartTriggerOnOff.Checked = tsBtnStartTriggerOnOff.Checked;
      }
    }

    /// <summary>
    /// set attributes
    /// </summary>
    private void tsBtnStopTriggerOnOff_CheckedChanged(object sender, EventArgs e)
    {
      if (tsMenuItemStopTriggerOnOff.Checked != tsBtnStopTriggerOnOff.Checked)
      {
        tsMenuItemStopTriggerOnOff.Checked = tsBtnStopTriggerOnOff.Checked;
      }
    }

    /// <summary>
    /// set attributes
    /// </summary>
    private void tsMenuItemStartTriggerOnOff_Click(object sender, EventArgs e)
    { StartTriggerOnOff(); }

    /// <summary>
    /// set attributes
    /// </summary>
    private void tsMenuItemStopTriggerOnOff_Click(object sender, EventArgs e)
    { StopTriggerOnOff(); }

    #endregion //Filter

    #region File

    /// <summary>
    /// handle menu action
    /// </summary>
    private void tsMenuItemReload_Click(object sender, EventArgs e)
    { ReloadFrameViewer(); }

    /// <summary>
    /// handle menu action
    /// </summary>
    private void tsMenuItemSave_Click(object sender, EventArgs e)
    { SaveBtn(); }

    /// <summary>
    /// handle menu action
    /// </summary>
    private void tsMenuItemPrint_Click(object sender, EventArgs e)
    { PrintFramesRange(); }

    #endregion //File

    #region Go To

    /// <summary>
    /// handle menu action
    /// </summary>
    private void tsMenuItemSearch_Click(object sender, EventArgs e)
    { SearchFrames(); }

    /// <summary>
    /// handle menu action
    /// </summary>
    private void tsMenuItemGoToFrame_Click(object sender, EventArgs e)
    { GoToFrame(); }

    /// <summary>
    /// handle menu action
    /// </summary>
    private void tsMenuItemFirst_Click(object sender, EventArgs e)
    { SetFirstDisplayedRow(0); }

    #endregion //Go To

    #region View

    /// <summary>
    /// handle menu action
    /// </summary>
    private void tsMenuItemColorSettings_Click(object sender, EventArgs e)
    { ColorSettings(); }

    /// <summary>
    /// handle menu action
    /// </summary>
    private void tsMenuItemFdlDecoding_Click(object sender, EventArgs e)
    { FdlDecoding(); }

    private void tsMenuItemTimeOptions_DropDownOpening(object sender, EventArgs e)
    { TimeOptionsOpening(); }

    private void tsMenuItemTimeOfDay_Click(object sender, EventArgs e)
    { TimeOfDay(); }

    private void tsMenuItemTimeSinceStartOfRecording_Click(object sender, EventArgs e)
    { TimeSinceStartOfRecording(); }

    private void tsMenuItemDeltaTimeInSeconds_Click(object sender, EventArgs e)
    { DetaTimeInSeconds(); }

    private void tsMenuItemIdleTimeInSeconds_Click(object sender, EventArgs e)
    { IdleTimeInSeconds(); }

    private void tsMenuItemIdleTimeInBits_Click(object sender, EventArgs e)
    { IdleTimeInBits(); }

    private void tsBtnTimeOfDay_CheckedChanged(object sender, EventArgs e)
    {
      if (tsMenuItemTimeOfDay.Checked != tsBtnTimeOfDay.Checked)
      {
        tsMenuItemTimeOfDay.Checked = tsBtnTimeOfDay.Checked;
      }
    }

    private void tsBtnTimeSinceStartOfRecording_CheckedChanged(object sender, EventArgs e)
    {
      if (tsMenuItemTimeSinceStartOfRecording.Checked != tsBtnTimeSinceStartOfRecording.Checked)
      {
        tsMenuItemTimeSinceStartOfRecording.Checked = tsBtnTimeSinceStartOfRecording.Checked;
      }
    }

    private void tsBtnDeltaTimeInSeconds_CheckedChanged(object sender, EventArgs e)
    {
      if (tsMenuItemDeltaTimeInSeconds.Checked != tsBtnDeltaTimeInSeconds.Checked)
      {
        tsMenuItemDeltaTimeInSeconds.Checked = tsBtnDeltaTimeInSeconds.Checked;
      }
    }

    private void tsBtnDeltaTimeInBits_CheckedChanged(object sender, EventArgs e)
    {
      if (tsMenuItemDeltaTimeInBits.Checked != tsBtnDeltaTimeInBits.Checked)
      {
        tsMenuItemDeltaTimeInBits.Checked = tsBtnDeltaTimeInBits.Checked;
      }
    }

    private void tsBtnIdleTimeInSeconds_CheckedChanged(object sender, EventArgs e)
    {
      if (tsMenuItemIdleTimeInSeconds.Checked != tsBtnIdleTimeInSeconds.Checked)
      {
        tsMenuItemIdleTimeInSeconds.Checked = tsBtnIdleTimeInSeconds.Checked;
      }
    }

    private void tsBtnIdleTimeInBits_CheckedChanged(object sender, EventArgs e)
    {
      if (tsMenuItemIdleTimeInBits.Checked != tsBtnIdleTimeInBits.Checked)
      {
        tsMenuItemIdleTimeInBits.Checked = tsBtnIdleTimeInBits.Checked;
      }
    }

    private void tsMenuItemProtocolLevel_EnabledChanged(object sender, EventArgs e)
    {
      // This handler sits on the menu item but copies from the drop-down. Enabling or disabling
      // the menu item directly is therefore reverted to the drop-down's state, so the drop-down is
      // the single source.
      if (tsMenuItemProtocolLevel.Enabled != tsDropDownProtocolLevel.Enabled)
        tsMenuItemProtocolLevel.Enabled = tsDropDownProtocolLevel.Enabled;
    }

    /// <summary>
    /// handle menu action
    /// </summary>
    private void tsMenuItemDeltaTimeInBits_Click(object sender, EventArgs e)
    { DeltaTimeInBits(); }

    /// <summary>
    /// set attributes
    /// </summary>
    private void tsBtnFdlDecoding_CheckedChanged(object sender, EventArgs e)
    {
      if (tsMenuItemFdlDecoding.Checked != tsBtnFdlDecoding.Checked)
      {
        tsMenuItemFdlDecoding.Checked = tsBtnFdlDecoding.Checked;
      }
    }

    /// <summary>
    /// when the activation of the recording filter state is changed via tool strip buttons
    /// reset it here
    /// </summary>
    private void tsMenuItemRecordingFilterOnOff_CheckedChanged(object sender, System.EventArgs e)
    {
      if (tsMenuItemRecordingFilterOnOff.Checked != tsBtnRecordingFilterOnOff.Checked)
      {
        tsBtnRecordingFilterOnOff.Checked = tsMenuItemRecordingFilterOnOff.Checked;
      }
    }

    /// <summary>
    /// handle state change via menu
    /// </summary>
    private void tsMenuItemDisplayFilterOnOff_CheckedChanged(object sender, System.EventArgs e)
    {
      // ExecuteDisplayFilter runs only for a genuine change, not while check states are being
      // mirrored.
      if (!m_bUpdatingCheckStates)
        ExecuteDisplayFilter();
      if (tsMenuItemDisplayFilterOnOff.Checked != tsBtnDisplayFilterOnOff.Checked)
      {
        // The flag is raised only for the mirrored assignment, so any handler reached through the
        // button's Checked change can tell it apart from user input. It is lowered immediately
        // after.
        m_bUpdatingCheckStates = true;
        tsBtnDisplayFilterOnOff.Checked = tsMenuItemDisplayFilterOnOff.Checked;
        m_bUpdatingCheckStates = false;
      }
    }

    /// <summary>
    /// when the activation of the start trigger state is changed via tool strip buttons
    /// reset it here
    /// </summary>
    private void tsMenuItemStartTriggerOnOff_CheckedChanged(object sender, System.EventArgs e)
    {
      if (tsMenuItemStartTriggerOnOff.Checked != tsBtnStartTriggerOnOff.Checked)
      {
        tsBtnStartTriggerOnOff.Checked = tsMenuItemStartTriggerOnOff.Checked;
      }
    }

    /// <summary>
    /// when the activation of the stop trigger state is changed via tool strip buttons
    /// reset it here
    /// </summary>
    private void tsMenuItemStopTriggerOnOff_CheckedChanged(object sender, System.EventArgs e)
    {
      if (tsMenuItemStopTriggerOnOff.Checked != tsBtnStopTriggerOnOff.Checked)
      {
        tsBtnStopTriggerOnOff.Checked = tsMenuItemStopTriggerOnOff.Checked;
      }
    }

    /// <summary>
    /// when the FDL decoding state is changed via menu
    /// reset it here
    /// </summary>
    private void tsMenuItemFdlDecoding_CheckedChanged(object sender, System.EventArgs e)
    {
      if (tsMenuItemFdlDecoding.Checked != tsBtnFdlDecoding.Checked)
      {
        tsBtnFdlDecoding.Checked = tsMenuItemFdlDecoding.Checked;
      }
    }

    /// <summary>
    /// when the protocol is changed using the menu the toolstrip button
    /// must be checked or unchecked accordingly
    /// </summary>
    private void tsMenuItemDP_CheckedChanged(object sender, System.EventArgs e)
    {
      // The protocol level is applied on every checked change of this item, including unchecking,
      // before the button is mirrored.
      ExecuteProtocolLevel();
      if (tsMenuItemDP.Checked != tsBtnDP.Checked)
      {
        tsBtnDP.Checked = tsMenuItemDP.Checked;
      }
    }

    /// <summary>
    /// when the protocol is changed using the menu the toolstrip button
    /// must be checked or unchecked accordingly
    /// </summary>
    private void tsMenuItemFDL_Click(object sender, System.EventArgs e)
    {
      // Wired to Click rather than CheckedChanged, so the protocol level is applied and the FDL
      // button mirrored only on user clicks, not on programmatic check changes.
      ExecuteProtocolLevel();
      if (tsMenuItemFDL.Checked != tsBtnFDL.Checked)
      {
        tsBtnFDL.Checked= tsMenuItemFDL.Checked;
      }
    }

    /// <summary>
    /// when the time presentation is changed using the menu the toolstrip button
    /// must be checked or unchecked accordingly
    /// </summary>
    private void tsMenuItemTimeOfDay_CheckedChanged(object sender, System.EventArgs e)
    {
      if (tsMenuItemTimeOfDay.Checked != tsBtnTimeOfDay.Checked)
      {
        tsBtnTimeOfDay.Checked = tsMenuItemTimeOfDay.Checked;
      }
    }

    /// <summary>
    /// when the time presentation is changed using the menu the toolstrip button
    /// must be checked or unchecked accordingly
    /// </summary>
    private void tsMenuItemTimeSinceStartOfRecording_CheckedChanged(object sender, System.EventArgs e)
    {
      if (tsMenuItemTimeSinceStartOfRecording.Checked != tsBtnTimeSinceStartOfRecording.Checked)
      {
        tsBtnTimeSinceStartOfRecording.Checked = tsMenuItemTimeSinceStartOfRecording.Checked;
      }
    }

    /// <summary>
    /// when the time presentation is changed using the menu the toolstrip button
    /// must be checked or unchecked accordingly
    /// </summary>
    private void tsMenuItemDeltaTimeInSeconds_CheckedChanged(object sender, System.EventArgs e)
    {
      if (tsMenuItemDeltaTimeInSeconds.Checked != tsBtnDeltaTimeInSeconds.Checked)
      {
        tsBtnDeltaTimeInSeconds.Checked = tsMenuItemDeltaTimeInSeconds.Checked;
      }
    }

    /// <summary>
    /// when the time presentation is changed using the menu the toolstrip button
    /// must be checked or unchecked accordingly
    /// </summary>
    private void tsMenuItemDeltaTimeInBits_CheckedChanged(object sender, System.EventArgs e)
    {
      if (tsMenuItemDeltaTimeInBits.Checked != tsBtnDeltaTimeInBits.Checked)
      {
        tsBtnDeltaTimeInBits.Checked = tsMenuItemDeltaTimeInBits.Checked;
      }
    }

    /// <summary>
    /// when the time presentation is changed using the menu the toolstrip button
    /// must be checked or unchecked accordingly
    /// </summary>
    private void tsMenuItemIdleTimeInSeconds_CheckedChanged(object sender, System.EventArgs e)
    {
      if (tsMenuItemIdleTimeInSeconds.Checked != tsBtnIdleTimeInSeconds.Checked)
      {
        tsBtnIdleTimeInSeconds.Checked = tsMenuItemIdleTimeInSeconds.Checked;
      }
    }

    /// <summary>
    /// when the time presentation is changed using the menu the toolstrip button
    /// must be checked or unchecked accordingly
    /// </summary>
    private void tsMenuItemIdleTimeInBits_CheckedChanged(object sender, System.EventArgs e)
    {
      if (tsMenuItemIdleTimeInBits.Checked != tsBtnIdleTimeInBits.Checked)
      {
        tsBtnIdleTimeInBits.Checked = tsMenuItemIdleTimeInBits.Checked;
      }
    }

    #endregion //View

    #region Recording Type

    /// <summary>
    /// set attributes
    /// </summary>
    private void tsCmbRecordingType_EnabledChanged(object sender, EventArgs e)
    {
      if (tsMenuItemRecordingType.Enabled != tsCmbRecordingType.Enabled)
        tsMenuItemRecordingType.Enabled = tsCmbRecordingType.Enabled;
    }

    /// <summary>
    /// set attributes
    /// set recording type combobox
    /// </summary>
    private void tsMenuItemInstantRecording_Click(object sender, EventArgs e)
    {
      // Index 0 of the recording type combo is instant recording. SetRecordingType must run after
      // the selection, because it acts on the combo's current state.
      tsCmbRecordingType.SelectedIndex = 0;
      SetRecordingType();
    }

    /// <summary>
    /// set attributes
    /// set recording type combobox
    /// </summary>
    private void tsMenuItemLongTermTecording_Click(object sender, EventArgs e)
    {
      // Index 1 is long-term recording. The order relative to SetRecordingType is the same as for
      // instant recording.
      tsCmbRecordingType.SelectedIndex = 1;
      SetRecordingType();
    }

    private void tsBtnFdlDecoding_VisibleChanged(object sender, EventArgs e)
    {
      // Mirrors visibility from the button to the menu item, so hiding the button in a mode also
      // removes the menu entry.
      if (tsMenuItemFdlDecoding.Visible != tsBtnFdlDecoding.Visible)
      {
        tsMenuItemFdlDecoding.Visible = tsBtnFdlDecoding.Visible;
      }
    }

    private void tsDropDownProtocolLevel_VisibleChanged(object sender, EventArgs e)
    {
      if (tsMenuItemProtocolLevel.Visible != tsDropDownProtocolLevel.Visible)
      {
        tsMenuItemProtocolLevel.Visible = tsDropDownProtocolLevel.Visible;
      }
    }

    #endregion //Recording Type

    #endregion Menu

    /// <summary>
    /// The font size determines the row height due to the DefaultCellStyle.
    /// The column widths must be set accordingly.
    /// </summary>
    private void FrameViewerControl_FontChanged(object sender, EventArgs e)
    {
      // Rows added later are as high as the font's line (Mono draws no text in a lower row).
      dgvFrames.RowTemplate.Height = Math.Max(16, new System.Drawing.Font("Courier New", Font.Size).Height + 2);
      // DisplayedRowCount(true) includes a partially visible last row. Only the rows on screen get
      // the new font; rows scrolled into view later keep their existing cell style.
      for (int iRow = 0;
           iRow < dgvFrames.DisplayedRowCount(true);
           ++iRow)
      {
        // Row indices are offset by the first displayed row. For example, a first row of 40 with
        // 12 displayed rows updates rows 40 to 51. With no rows the first index is -1, hence the
        // check.
        int iDynamicRow = dgvFrames.FirstDisplayedScrollingRowIndex + iRow;
        if (iDynamicRow != -1)
        {
          // A fixed monospaced face is kept and only the size follows the control font, so columns
          // stay aligned.
          dgvFrames.Rows[iDynamicRow].DefaultCellStyle.Font = new System.Drawing.Font(
                    "Courier New",
                    Font.Size);
        }
      }
    }

    [SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode", Justification = "Called from winforms designer via delegate method.")]
    private void dgvFrames_CellMouseEnter(object sender, DataGridViewCellEventArgs e)
    {
      // The legend is offered only over the first column. The flag keeps the start time from being
      // reset while the mouse moves between cells of that column, so the hover delay counts from
      // the first entry.
      if (e.ColumnIndex == 0)
      {
        if (!m_toolTipShowed)
        {
          m_toolTipShowed = true;
          m_dtMouseEnter = DateTime.Now;
          if (!timShowLegendToolTip.Enabled)
          {
            timShowLegendToolTip.Start();
          }
        }
      }
      else // reset flag so next hover will set timespan
      {
        // Leaving the first column clears the flag, so the next entry measures a fresh delay. Any
        // open popup is closed together with the timer.
        m_toolTipShowed = false;
        if (timShowLegendToolTip.Enabled)
        {
          timShowLegendToolTip.Stop();
          if (PopupContainerForm.IsOpen)
          {
            PopupContainerForm.CloseInstance();
          }
        }
      }
    }

    /// <summary>
    /// reset hover flag
    /// </summary>
    [SuppressMessage("Maintainability", "CA1502:AvoidExcessiveComplexity", Justification = "Legacy Code")]
    private void dgvFrames_MouseLeave(object sender, EventArgs e)
    {
      // Leaving the grid resets the hover in the same way as moving to another column.
      m_toolTipShowed = false;
      if (timShowLegendToolTip.Enabled)
      {
        timShowLegendToolTip.Stop();
        if (PopupContainerForm.IsOpen)
        {
          PopupContainerForm.CloseInstance();
        }
      }
    }

    /// <summary>
    /// at tick check for opening of tooltip
    /// </summary>
    [SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode", Justification = "Called from WinForms message pump.")]
    private void timShowLegendToolTip_Tick(object sender, EventArgs e)
    {
      // Without a legend control the timer keeps ticking but does nothing.
      if (bookmarkLegend != null)
      {
        // Elapsed time since the mouse entered the first column, truncated to whole milliseconds.
        int iMillisecondsPassed = (int)DateTime.Now.Subtract(m_dtMouseEnter).TotalMilliseconds;
        // The popup is shown only inside the open window between the two limits. Before the
        // minimum nothing happens, and the timer keeps ticking.
        if ((iMillisecondsPassed > HOVER_MILLISECONDS_MIN) &&
            (iMillisecondsPassed < HOVER_MILLISECONDS_MAX))
        {
          // The IsOpen check keeps repeated ticks inside the window from reopening the popup.
          if (!PopupContainerForm.IsOpen &&
              (iMillisecondsPassed > HOVER_MILLISECONDS_MIN))
          {
            bookmarkLegend.Visible = true;
            // The popup opens at the current cursor position, not at the cell.
            PopupContainerForm.Show(bookmarkLegend, Cursor.Position);
          }
        }
        else if (iMillisecondsPassed > HOVER_MILLISECONDS_MAX)
        {
          if (timShowLegendToolTip.Enabled)
          {
            timShowLegendToolTip.Stop();
            if (PopupContainerForm.IsOpen)
            {
              PopupContainerForm.CloseInstance();
            }
          }
        }
      }
    }

    #endregion Connect tool strip buttons and menu items
  } // class
} // namespace
