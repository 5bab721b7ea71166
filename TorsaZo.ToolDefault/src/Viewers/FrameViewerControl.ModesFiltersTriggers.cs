/*
 * Localizes the frame viewer's toolbar, menus, status labels and decoded-frame tree, and applies
 * filter, trigger and search settings loaded from files. Each Apply method first reads the
 * settings into its m_current field. It then stores only the bare file name in
 * m_recordingSettings.LastUsedFiles and calls ApplyLastUsedFilesSettings, and for recording
 * filters and triggers it checks the matching toolbar button before calling the on/off handler.
 * The remaining helpers style visible grid rows once per row, clamp the buffer progress value,
 * look up the print report title and show long-term recording file details.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

using TorsaZo.Configuration;
using TorsaZo.Configuration.Definitions;
using TorsaZo.Core;
using TorsaZo.Core.Recorder;
using TorsaZo.Core.Recorder.TreeObjects;
using TorsaZo.Core.Settings;
using TorsaZo.Core.UseMode;
using TorsaZo.Core.Viewers;
using TorsaZo.ToolDefault.Configuration.Definitions;
using TorsaZo.ToolDefault.Resources;
using TorsaZo.Wrappers;


namespace TorsaZo.ToolDefault.Viewers
{
  /// <summary>
  /// View Controls
  /// </summary>
  public partial class FrameViewerControl : RecorderViewer, IUseModeProvider, ISettings
  {
    #region methods

    /// <summary> 
    /// Language dependent texts. 
    /// </summary> 
    /// <returns> nothing </returns>
    public override void Translate()
    {
      // Translate apllication specific Controls
      base.Translate();

      // Translate Localizable Controls 

      tsBtnStartRecording.ToolTipText = Translation.FrvwTsbStartRecordingTlt;
      // The start/stop tooltips reuse the same texts as the measurement menu items set further
      // down, so toolbar and menu stay worded alike.
      tsBtnStopRecording.ToolTipText = Translation.FrvwTsbStopRecordingTlt;
      tsBtnEditRecordingSettings.ToolTipText = Translation.FrvwTsbEditRecordingSettingsTlt;

      // Translate Recording Type 

      tsCmbRecordingType.BeginUpdate();

      // Save the index 

      int selectedIndex = Math.Max(0, tsCmbRecordingType.SelectedIndex);

      // The selected index was saved above because rebinding DataSource replaces the list and its
      // selection; Math.Max turns -1 (nothing selected) into 0, so the first entry is restored in
      // that case.
      if (tsCmbRecordingType.ComboBox != null)
      {
        // Fresh EnumDescriptor objects are bound on every call so the list shows whatever text
        // they produce in the current language; the fixed order puts instant recording at index 0
        // and long-term recording at index 1.
        tsCmbRecordingType.ComboBox.DataSource = new EnumDescriptor[] { new EnumDescriptor(TorsaZo.Core.Recorder.RecordingType.RECORDING_INSTANT), new EnumDescriptor(TorsaZo.Core.Recorder.RecordingType.RECORDING_LONG_TERM) };
      }

      // Set AutoSize = false 

      tsCmbRecordingType.AutoSize = false;

      // Set the width 

      tsCmbRecordingType.Width = 150;

      // Restore the index 

      tsCmbRecordingType.SelectedIndex = selectedIndex;

      // Closes the BeginUpdate above, so the combo repaints once after rebinding, resizing and
      // reselecting instead of after each step.
      tsCmbRecordingType.EndUpdate();

      // Menu Item Settings 

      tsMenuItemSettings.Text = TorsaZo.Resources.Translation.MainMnuSettingsTxt;

      // Filters 

      // The only way to distinguish between infotool and frametool is to ask the document info

      if (DocumentInfo != null && DocumentInfo is DocumentInfoFile)
      {
        // infotool 

        tsBtnEditRecordingFilter.ToolTipText = Translation.FrvwTsbViewRecordingFilterTlt;
        // A DocumentInfoFile document gets the View wording for the filter and trigger entries;
        // any other document, including a null DocumentInfo, falls to the Edit wording in the else
        // branch.
        tsBtnEditStartTrigger.ToolTipText = Translation.FrvwTsbViewStartTriggerTlt;
        tsBtnEditStopTrigger.ToolTipText = Translation.FrvwTsbViewStopTriggerTlt;

        // The menu items take the same View or Edit choice as the toolbar buttons, so the two
        // places never disagree.
        tsMenuItemEditRecordingFilter.Text = Translation.MainMnuViewRecordingFilterTxt;
        tsMenuItemEditStartTrigger.Text = Translation.MainMnuViewStartTriggerTxt;
        tsMenuItemEditStopTrigger.Text = Translation.MainMnuViewStopTriggerTxt;

        tsMenuItemEditRecordingFilter.ToolTipText = Translation.FrvwTsbViewRecordingFilterTlt;
        tsMenuItemEditStartTrigger.ToolTipText = Translation.FrvwTsbViewStartTriggerTlt;
        tsMenuItemEditStopTrigger.ToolTipText = Translation.FrvwTsbViewStopTriggerTlt;
      }
      else
      {
        // frametool 

        tsBtnEditRecordingFilter.ToolTipText = Translation.FrvwTsbEditRecordingFilterTlt;
        // Edit wording for the toolbar buttons, used whenever the document is not a
        // DocumentInfoFile.
        tsBtnEditStartTrigger.ToolTipText = Translation.FrvwTsbEditStartTriggerTlt;
        tsBtnEditStopTrigger.ToolTipText = Translation.FrvwTsbEditStopTriggerTlt;

        // Menu texts for the Edit case, mirroring the button tooltips just set.
        tsMenuItemEditRecordingFilter.Text = Translation.MainMnuEditRecordingFilterTxt;
        tsMenuItemEditStartTrigger.Text = Translation.MainMnuEditStartTriggerTxt;
        tsMenuItemEditStopTrigger.Text = Translation.MainMnuEditStopTriggerTxt;

        tsMenuItemEditRecordingFilter.ToolTipText = Translation.FrvwTsbEditRecordingFilterTlt;
        tsMenuItemEditStartTrigger.ToolTipText = Translation.FrvwTsbEditStartTriggerTlt;
        tsMenuItemEditStopTrigger.ToolTipText = Translation.FrvwTsbEditStopTriggerTlt;
      }

      // Display Filter 

      tsBtnEditDisplayFilter.ToolTipText = Translation.FrvwTsbEditDisplayFilterTlt;
      // Called after the generic display-filter tooltip is assigned, so any tooltip this method
      // sets replaces that text.
      ResetDisplayFilterToolTip();

      // Buttons 

      tsBtnRecordingFilterOnOff.ToolTipText = Translation.FrvwTsbRecordingFilterOnOffTlt;
      // The on/off buttons keep one tooltip each, whatever the document type.
      tsBtnStartTriggerOnOff.ToolTipText = Translation.FrvwTsbStartTriggerOnOffTlt;
      tsBtnStopTriggerOnOff.ToolTipText = Translation.FrvwTsbStopTriggerOnOffTlt;

      tsBtnReload.ToolTipText = Translation.StgReloadTlt;
      tsMenuItemSettings.ToolTipText = TorsaZo.Resources.Translation.MainMnuSettingsTlt;
      tsBtnSave.ToolTipText = Translation.FrvwTsbSaveTlt;
      tsBtnPrint.ToolTipText = Translation.FrvwTsbPrintTlt;
      tsBtnSearch.ToolTipText = Translation.FrvwTsbSearchTlt;
      tsBtnFindNext.ToolTipText = Translation.FrvwTsbFindNextTlt;
      tsBtnFindPrevious.ToolTipText = Translation.FrvwTsbFindPreviousTlt;
      tsBtnGoToFrame.ToolTipText = Translation.FrvwTsbGoToFrameTlt;
      tsBtnFirst.ToolTipText = Translation.FrvwTsbFirstTlt;
      tsBtnPrevious.ToolTipText = Translation.FrvwTsbPreviousTlt;
      tsBtnNext.ToolTipText = Translation.FrvwTsbNextTlt;
      tsBtnLast.ToolTipText = Translation.FrvwTsbLastTlt;
      tsBtnColorSettings.ToolTipText = Translation.FrvwTsbColorSettingsTlt;
      tsDropDownProtocolLevel.ToolTipText = Translation.FrvwTsbProtocolLevelTlt;
      tsBtnFdlDecoding.ToolTipText = Translation.FrvwTsbFdlDecodingTlt;
      tsDropDownTimeOptions.ToolTipText = Translation.FrvwTsbTimeOptionsTlt;

      // The time option buttons get their captions and tooltips here, and their Tag values below.
      tsBtnTimeOfDay.Text = Translation.FrvwTsbTimeOfDayTxt;
      tsBtnTimeSinceStartOfRecording.Text = Translation.FrvwTsbTimeSinceStartOfRecordingTxt;
      tsBtnDeltaTimeInSeconds.Text = Translation.FrvwTsbDeltaTimeSecondsTxt;
      tsBtnDeltaTimeInBits.Text = Translation.FrvwTsbDeltaTimeBitsTxt;
      tsBtnIdleTimeInSeconds.Text = Translation.FrvwTsbIdleTimeSecondsTxt;
      tsBtnIdleTimeInBits.Text = Translation.FrvwTsbIdleTimeBitsTxt;

      tsBtnTimeOfDay.ToolTipText = Translation.FrvwTsbTimeOfDayTlt;
      tsBtnTimeSinceStartOfRecording.ToolTipText = Translation.FrvwTsbTimeSinceStartOfRecordingTlt;
      tsBtnDeltaTimeInSeconds.ToolTipText = Translation.FrvwTsbDeltaTimeSecondsTlt;
      tsBtnDeltaTimeInBits.ToolTipText = Translation.FrvwTsbDeltaTimeBitsTlt;
      tsBtnIdleTimeInSeconds.ToolTipText = Translation.FrvwTsbIdleTimeSecondsTlt;
      tsBtnIdleTimeInBits.ToolTipText = Translation.FrvwTsbIdleTimeBitsTlt;

      // Each time option button carries its TimeFormat in Tag; these values do not depend on
      // language, so setting them again on every Translate call leaves them unchanged.
      tsBtnTimeOfDay.Tag = Wrappers.DateTimeFormatters.TimeFormat.TimeOfDay;
      tsBtnTimeSinceStartOfRecording.Tag = Wrappers.DateTimeFormatters.TimeFormat.TimeFromStartOfRec;
      tsBtnDeltaTimeInSeconds.Tag = Wrappers.DateTimeFormatters.TimeFormat.TimeDeltaSeconds;
      tsBtnDeltaTimeInBits.Tag = Wrappers.DateTimeFormatters.TimeFormat.TimeDeltaBits;
      tsBtnIdleTimeInSeconds.Tag = Wrappers.DateTimeFormatters.TimeFormat.TimeIdleSeconds;
      tsBtnIdleTimeInBits.Tag = Wrappers.DateTimeFormatters.TimeFormat.TimeIdleBits;

      // Menu Items 

      tsMenuItemFrameEdit.Text = TorsaZo.Resources.Translation.MainMnuEditTxt;
      // The Edit-menu entries and the separate Find, FindNext, FindPrevious and GoTo entries
      // receive the same caption strings in pairs.
      tsMenuItemEditSearch.Text = TorsaZo.Resources.Translation.MainMnuEditSearchTxt;
      tsMenuItemFind.Text = TorsaZo.Resources.Translation.MainMnuEditSearchTxt;
      tsMenuItemEditSearchNext.Text = TorsaZo.Resources.Translation.MainMnuEditSearchNextTxt;
      tsMenuItemFindNext.Text = TorsaZo.Resources.Translation.MainMnuEditSearchNextTxt;
      tsMenuItemEditSearchPrevious.Text = TorsaZo.Resources.Translation.MainMnuEditSearchPreviousTxt;
      tsMenuItemFindPrevious.Text = TorsaZo.Resources.Translation.MainMnuEditSearchPreviousTxt;
      tsMenuItemEditGoTo.Text = TorsaZo.Resources.Translation.MainMnuEditGoToTxt;
      tsMenuItemGoTo.Text = TorsaZo.Resources.Translation.MainMnuEditGoToTxt;
      tsMenuItemEditBookmarks.Text = TorsaZo.Resources.Translation.MainMnuEditBookmarksTxt;

      // Only the Edit-menu entries get tooltips; the paired Find and GoTo entries keep only a
      // caption.
      tsMenuItemFrameEdit.ToolTipText = TorsaZo.Resources.Translation.MainMnuEditTlt;
      tsMenuItemEditSearch.ToolTipText = TorsaZo.Resources.Translation.MainMnuEditSearchTlt;
      tsMenuItemEditSearchNext.ToolTipText = TorsaZo.Resources.Translation.MainMnuEditSearchNextTlt;
      tsMenuItemEditSearchPrevious.ToolTipText = TorsaZo.Resources.Translation.MainMnuEditSearchPreviousTlt;
      tsMenuItemEditGoTo.ToolTipText = TorsaZo.Resources.Translation.MainMnuEditGoToTlt;
      tsMenuItemEditBookmarks.ToolTipText = TorsaZo.Resources.Translation.MainMnuEditBookmarksTlt;

      // Bookmarks 

      tsMenuItemBookmarkCreate.Text = Translation.FrvwMnuBookmarkCreateTxt;
      tsMenuItemBookmarkDelete.Text = Translation.FrvwMnuBookmarkDeleteTxt;
      tsMenuItemBookmarkDeleteAll.Text = Translation.FrvwMnuBookmarkDeleteAllTxt;
      tsMenuItemBookmarkEnableAll.Text = Translation.FrvwMnuBookmarkEnableAllTxt;
      tsMenuItemBookmarkNext.Text = Translation.FrvwMnuBookmarkNextTxt;
      tsMenuItemBookmarkPrevious.Text = Translation.FrvwMnuBookmarkPreviousTxt;
      tsMenuItemBookmarkDisableAll.Text = Translation.FrvwMnuBookmarkDisableAllTxt;

      // The context-menu bookmark entries repeat the main bookmark menu captions one for one.
      tsCsmMenuItemBookmarkCreate.Text = Translation.FrvwMnuBookmarkCreateTxt;
      tsCsmMenuItemBookmarkDelete.Text = Translation.FrvwMnuBookmarkDeleteTxt;
      tsCsmMenuItemBookmarkDeleteAll.Text = Translation.FrvwMnuBookmarkDeleteAllTxt;
      tsCsmMenuItemBookmarkEnableAll.Text = Translation.FrvwMnuBookmarkEnableAllTxt;
      tsCsmMenuItemBookmarkNext.Text = Translation.FrvwMnuBookmarkNextTxt;
      tsCsmMenuItemBookmarkPrevious.Text = Translation.FrvwMnuBookmarkPreviousTxt;
      tsCsmMenuItemBookmarkDisableAll.Text = Translation.FrvwMnuBookmarkDisableAllTxt;

      // Labels 

      tsStatusLabelSelectedRows.Text = Translation.FrvwSelectedTxtFormat(dgvFrames.SelectedRows.Count);
      // The status labels are built from the grid's live selection and row count, so Translate
      // also refreshes them to the current values.
      UpdateSelectionDiffIdleTime();

      // Uses RowCount, so the label counts every row in the grid, not just the rows on screen.
      tsStatusLabelTotalCount.Text = Translation.FrvwFrameCountTxtFormat(dgvFrames.RowCount);
      tsStatusBufferUsage.Text = Translation.FrvwBufferUsageTxt;
      tsProgressBufferUsage.Text = "Filtering...";

      // Measurement, recording, filter, trigger and view menu captions follow, then their tooltips
      // in the same order.
      tsMenuItemMeasurementStart.Text = Translation.MainMnuStartRecordingTxt;
      tsMenuItemMeasurementStop.Text = Translation.MainMnuStopRecordingTxt;
      tsMenuItemFrameMeasurement.Text = TorsaZo.Resources.Translation.MainMnuMeasurementTxt;
      tsMenuItemSnapshot.Text = Translation.MainMnuTakeSnapshotTxt;
      tsMenuItemEditRecordingSettings.Text = Translation.MainMnuEditRecordingSettingsTxt;
      tsMenuItemRecordingType.Text = Translation.MainMnuRecordingTypeTxt;
      tsMenuItemInstantRecording.Text = Translation.MainMnuInstantRecordingTxt;
      tsMenuItemLongTermTecording.Text = Translation.MainMnuLongTermRecordingTxt;
      tsMenuItemEditDisplayFilter.Text = Translation.MainMnuEditDisplayFilterTxt;
      tsMenuItemRecordingFilterOnOff.Text = Translation.MainMnuRecordingFilterOnOffTxt;
      tsMenuItemDisplayFilterOnOff.Text = Translation.MainMnuDisplayFilterOnOffTxt;
      tsMenuItemStartTriggerOnOff.Text = Translation.MainMnuStartTriggerOnOffTxt;
      tsMenuItemStopTriggerOnOff.Text = Translation.MainMnuStopTriggerOnOffTxt;
      tsMenuItemReload.Text = Translation.MainMnuStgReloadTxt;
      tsMenuItemSave.Text = Translation.MainMnuSaveTxt;
      tsMenuItemPrint.Text = Translation.MainMnuPrintTxt;
      tsMenuItemSearch.Text = Translation.MainMnuSearchTxt;
      tsMenuItemGoToFrame.Text = Translation.MainMnuGoToFrameTxt;
      tsMenuItemColorSettings.Text = Translation.MainMnuColorSettingsTxt;
      tsMenuItemFdlDecoding.Text = Translation.MainMnuFdlDecodingTxt;
      tsMenuItemProtocolLevel.Text = Translation.MainMnuProtocolLevelTxt;
      tsMenuItemTimeOptions.Text = Translation.MainMnuTimeOptionsTxt;
      tsMenuItemTimeOfDay.Text = Translation.MainMnuTimeOfDayTxt;
      tsMenuItemTimeSinceStartOfRecording.Text = Translation.MainMnuTimeSinceStartOfRecordingTxt;
      tsMenuItemDeltaTimeInSeconds.Text = Translation.MainMnuDeltaTimeSecondsTxt;
      tsMenuItemDeltaTimeInBits.Text = Translation.MainMnuDeltaTimeBitsTxt;
      tsMenuItemIdleTimeInSeconds.Text = Translation.MainMnuIdleTimeSecondsTxt;
      tsMenuItemIdleTimeInBits.Text = Translation.MainMnuIdleTimeBitsTxt;

      tsMenuItemMeasurementStart.ToolTipText = Translation.FrvwTsbStartRecordingTlt;
      tsMenuItemMeasurementStop.ToolTipText = Translation.FrvwTsbStopRecordingTlt;
      tsMenuItemFrameMeasurement.ToolTipText = TorsaZo.Resources.Translation.MainMnuMeasurementTlt;
      tsMenuItemSnapshot.ToolTipText = Translation.MainMnuTakeSnapshotTlt;
      tsMenuItemEditRecordingSettings.ToolTipText = Translation.FrvwTsbEditRecordingSettingsTlt;
      tsMenuItemRecordingType.Text = Translation.MainMnuRecordingTypeTlt;
      tsMenuItemInstantRecording.Text = Translation.StgRecInstantRecording;
      tsMenuItemLongTermTecording.Text = Translation.StgRecLongTermRecording;
      tsMenuItemEditDisplayFilter.ToolTipText = Translation.FrvwTsbEditDisplayFilterTlt;
      tsMenuItemRecordingFilterOnOff.ToolTipText = Translation.FrvwTsbRecordingFilterOnOffTlt;
      tsMenuItemDisplayFilterOnOff.ToolTipText = Translation.FrvwTsbApplyDisplayFilterTlt;
      tsMenuItemStartTriggerOnOff.ToolTipText = Translation.FrvwTsbStartTriggerOnOffTlt;
      tsMenuItemStopTriggerOnOff.ToolTipText = Translation.FrvwTsbStopTriggerOnOffTlt;
      tsMenuItemReload.ToolTipText = Translation.StgReloadTlt;
      tsMenuItemSave.ToolTipText = Translation.FrvwTsbSaveTlt;
      tsMenuItemPrint.ToolTipText = Translation.FrvwTsbPrintTlt;
      tsMenuItemSearch.ToolTipText = Translation.FrvwTsbSearchTlt;
      tsMenuItemGoToFrame.ToolTipText = Translation.FrvwTsbGoToFrameTlt;
      tsMenuItemFirst.ToolTipText = Translation.FrvwTsbFirstTlt;
      tsMenuItemPrevious.ToolTipText = Translation.FrvwTsbPreviousTlt;
      tsMenuItemNext.ToolTipText = Translation.FrvwTsbNextTlt;
      tsMenuItemLast.ToolTipText = Translation.FrvwTsbLastTlt;
      tsMenuItemColorSettings.ToolTipText = Translation.FrvwTsbColorSettingsTlt;
      tsMenuItemFdlDecoding.ToolTipText = Translation.FrvwTsbFdlDecodingTlt;
      tsMenuItemProtocolLevel.ToolTipText = Translation.FrvwTsbProtocolLevelTlt;
      tsMenuItemTimeOptions.Text = Translation.FrvwTsbTimeOptionsTlt;
      tsMenuItemTimeOfDay.ToolTipText = Translation.FrvwTsbTimeOfDayTxt;
      tsMenuItemTimeSinceStartOfRecording.ToolTipText = Translation.FrvwTsbTimeSinceStartOfRecordingTlt;
      tsMenuItemDeltaTimeInSeconds.ToolTipText = Translation.FrvwTsbDeltaTimeSecondsTlt;
      tsMenuItemDeltaTimeInBits.ToolTipText = Translation.FrvwTsbDeltaTimeBitsTlt;
      tsMenuItemIdleTimeInSeconds.ToolTipText = Translation.FrvwTsbIdleTimeSecondsTlt;
      tsMenuItemIdleTimeInBits.ToolTipText = Translation.FrvwTsbIdleTimeBitsTlt;

      // DataGridView Frames 

      dgvFrames.Translate();

      // TreeView Decoded Frames 

      foreach (TreeNode treeNode in tvFrameDecoded.Nodes)
      {
        // Only top-level nodes of the decoded tree are passed here; any descent into child nodes
        // is left to the helper.
        TreeNodeInfoHelper.TranslateTreeNode<TreeNodeInfo>(treeNode);
      }

      // No Recording yet 

      gbLongTermRecordingInfo.Text = TorsaZo.Resources.Translation.RECORDING_LONG_TERM;

      // Caption labels of the long-term recording group box, whose title is set just above.
      lblFileNameText.Text = Translation.FrvwFileNameTxt;
      lblFileSizeText.Text = Translation.FrvwFileSizeTxt;
      lblTimeElapsedText.Text = Translation.FrvwTimeElapsedTxt;
      lblTelegramsText.Text = Translation.FrvwTelegramsTxt;
      lblSnapshotInfoText.Text = Translation.FrvwSnapshotInfoTxt;
    }

    /// <summary> 
    /// Method to handle the standard mode. 
    /// </summary> 
    /// <returns> void </returns> 
    public void ApplyStandardMode()
    {
    }

    /// <summary> 
    /// Method to handle the expert mode. 
    /// </summary> 
    /// <returns> void </returns>
    public void ApplyExpertMode()
    {
    }

    /// <summary> 
    /// Method to handle the troubleshooting mode. 
    /// </summary> 
    /// <returns> void </returns>
    public void ApplyTroubleShootingMode()
    {
    }

    /// <summary> 
    /// Apply Recording Filter. 
    /// </summary> 
    /// <param name="fileName"> Full qualified file name (*.flt),
    /// or empty string for the actually used filter settings)</param>
    /// <returns> void </returns> 
    public void ApplyRecordingFilter(string fileName)
    {
      // Per the parameter description, an empty file name stands for the settings currently in
      // use. The settings are stored before ApplyFilter records the name.
      m_currentRecordFilterSettings = FilterSettings.ReadData(fileName);
      ApplyFilter(fileName, FilterMode.Recording);

      // The button is checked first, so RecordingFilterOnOff runs with the filter already marked
      // as on.
      tsBtnRecordingFilterOnOff.Checked = true;
      RecordingFilterOnOff();
    }

    /// <summary> 
    /// Apply Display Filter. 
    /// </summary> 
    /// <param name="fileName"> Full qualified file name (*.dfl),
    /// or empty string for the actually used filter settings)</param>
    /// <returns> void </returns> 
    public void ApplyDisplayFilter(string fileName)
    {
      // Stores the display filter settings and records the file name, as the recording filter does
      // above.
      m_currentDisplayFilterSettings = FilterSettings.ReadData(fileName);
      ApplyFilter(fileName, FilterMode.Display);

      // While recording, the display filter button is left as it is. Otherwise, if the button is
      // already checked, PerformClick raises its click handling, and the next line sets it checked
      // again, so the button always ends up checked.
      if (!IsRunning)
      {
        // Synchronize with Main Window
        if (tsBtnDisplayFilterOnOff.Checked)
        {
          // Toggle
          tsBtnDisplayFilterOnOff.PerformClick();
        }
        tsBtnDisplayFilterOnOff.Checked = true;
      }
    }

    /// <summary>
    /// Stores only the name part of the path, for example a path ending in a.flt gives a.flt, then
    /// pushes the last-used list through ApplyLastUsedFilesSettings. An empty name stays empty. A
    /// FilterMode value other than Recording or Display changes nothing.
    /// </summary>
    private void ApplyFilter(string fileName, FilterMode filterMode)
    {
      switch (filterMode)
      {
        case FilterMode.Recording:
          m_recordingSettings.LastUsedFiles.RecordingFilter = Path.GetFileName(fileName);
          ApplyLastUsedFilesSettings();
          break;

        case FilterMode.Display:
          m_recordingSettings.LastUsedFiles.DisplayFilter = Path.GetFileName(fileName);
          ApplyLastUsedFilesSettings();
          break;
      }
    }

    /// <summary> 
    /// Apply Start Trigger. 
    /// </summary> 
    /// <param name="fileName"> Full qualified file name (*.trg),
    /// or empty string for the actually used trigger settings)</param>
    /// <returns> void </returns> 
    public void ApplyStartTrigger(string fileName)
    {
      // Same pattern as the recording filter: read the settings, record the file name, then check
      // the button before StartTriggerOnOff runs.
      m_currentStartTriggerSettings = TriggerSettings.ReadData(fileName);
      ApplyTrigger(fileName, TriggerMode.Start);

      tsBtnStartTriggerOnOff.Checked = true;
      StartTriggerOnOff();
    }

    /// <summary> 
    /// Apply Stop Trigger. 
    /// </summary> 
    /// <param name="fileName"> Full qualified file name (*.trg),
    /// or empty string for the actually used trigger settings)</param>
    /// <returns> void </returns> 
    public void ApplyStopTrigger(string fileName)
    {
      // Stop trigger counterpart of ApplyStartTrigger; the button is checked before
      // StopTriggerOnOff runs.
      m_currentStopTriggerSettings = TriggerSettings.ReadData(fileName);
      ApplyTrigger(fileName, TriggerMode.Stop);

      tsBtnStopTriggerOnOff.Checked = true;
      StopTriggerOnOff();
    }

    /// <summary>
    /// Mirrors ApplyFilter for triggers. Only the bare file name goes into LastUsedFiles, and any
    /// TriggerMode other than Start or Stop leaves the settings untouched.
    /// </summary>
    private void ApplyTrigger(string fileName, TriggerMode triggerMode)
    {
      switch (triggerMode)
      {
        case TriggerMode.Start:
          m_recordingSettings.LastUsedFiles.StartTrigger = Path.GetFileName(fileName);
          ApplyLastUsedFilesSettings();
          break;

        case TriggerMode.Stop:
          m_recordingSettings.LastUsedFiles.StopTrigger = Path.GetFileName(fileName);
          ApplyLastUsedFilesSettings();
          break;
      }
    }

    /// <summary> 
    /// Use Search. 
    /// </summary> 
    /// <param name="fileName"> Full qualified file name (*.sph),
    /// or empty string for the actually used search settings)</param>
    /// <returns> void </returns> 
    public void UseSearch(string fileName)
    {
      m_currentSearchSettings = SearchSettings.ReadData(fileName);
      // Find Next and Find Previous search with the new settings, as InitializeSettings fills them.
      using (SearchSettingsForm oForm = new SearchSettingsForm(m_currentSearchSettings, SearchMode.Search))
      {
        // The form is never shown; the using block disposes it right after Initialize has run on
        // m_searchFrameEventArgs.
        oForm.Initialize(m_searchFrameEventArgs);
      }
      // The search file is recorded last, after the search arguments already carry the new
      // settings.
      m_recordingSettings.LastUsedFiles.Search = Path.GetFileName(fileName);
      ApplyLastUsedFilesSettings();
    }

    /// <summary>
    /// Scans the branding language's report list and returns the Title of the first report whose
    /// Draft equals PRINT_FRAMES_REPORT. If no report matches, it returns an empty string.
    /// </summary>
    private string GetHeaderTitle()
    {
      foreach (Report report in BrandingSettings.Instance.GetBrandingLanguage().Reports.Report)
      {
        if (report.Draft == PRINT_FRAMES_REPORT)
        {
          return report.Title;
        }
      }

      return string.Empty;
    }

    /// <summary>
    /// Clamps the frame count to the progress bar's Maximum. With Maximum 1000, 1500 frames give
    /// 1000 and 400 frames give 400.
    /// </summary>
    private int GetProgressBufferValue(int framesCount)
    {
      return Math.Min(framesCount, tsProgressBufferUsage.Maximum);
    }

    /// <summary>
    /// Styles only the rows on screen. DisplayedRowCount(true) also counts a partly visible last
    /// row, and each offset is shifted by FirstDisplayedScrollingRowIndex; with first row 200 and
    /// 30 rows shown, indices 200 to 229 are checked.
    /// </summary>
    private void UpdateBufferGridStyles()
    {
      for (int i = 0; i < dgvFrames.DisplayedRowCount(true); ++i)
      {
        int index = dgvFrames.FirstDisplayedScrollingRowIndex + i;

        // The buffer object tracks which rows are already styled, so scrolling back over a styled
        // row costs no further work.
        if (!m_framesBufferObject.IsGridStyleUpdatedForRow(index))
        {
          // Update the style

          IDisplayFrame frame = m_framesBufferObject.GetFrameAtIndex(index);
          RowType rowType;
          string serviceName;

          // Error frames always use the ServiceDP style, with the service name taken without FDL
          // decoding.
          if (frame.IsErrorFrame)
          {
            rowType = RowType.ServiceDP;
            serviceName = frame.GetServiceName(false);
          }
          else
          {
            // An FDL frame is also shown as ServiceDP while FDL decoding is switched off.
            if (frame.Protocol == ProtocolLevel.FDL 
              && !tsBtnFdlDecoding.Checked)
            {
              rowType = RowType.ServiceDP;
                serviceName = frame.GetServiceName(false);
            }
            else
            {
              // Every other frame gets the ServiceFdl style, with a service name that follows the
              // current FDL decoding state.
              rowType = RowType.ServiceFdl;
              serviceName = frame.GetServiceName(tsBtnFdlDecoding.Checked);
            }
          }

          // The base style comes from the shared row style cache, keyed by row type and service
          // name.
          dgvFrames.Rows[index].DefaultCellStyle = FramesGridRowStylesCache.Instance.GetCellStyle(
            rowType, serviceName);
          // Each styled row is given a new Courier New font at the control's current font size.
          dgvFrames.Rows[index].DefaultCellStyle.Font = new Font("Courier New", this.Font.Size);

          // Marks the row as styled, so later calls skip it until the buffer clears that mark.
          m_framesBufferObject.UpdateGridStyleForRow(index);
        }
      }
    }

    /// <summary>
    /// Does nothing while m_recordingSettings is null. Otherwise it shows the configured file name
    /// plus the channel's record file extension.
    /// </summary>
    private void UpdateLongTermSettings()
    {
      if (m_recordingSettings != null)
      {
        decimal fileSize = 0M;
        lblFileName.Text = m_recordingSettings.LongTermRecording.FileName
          + m_recorderChannel.ChannelDefinition.RecordFileExtension;
        // With SINGLE rotation the size stays 0 and the label reads "0 B"; any other rotation type
        // shows FileFullSize.
        if (m_recordingSettings.LongTermRecording.RotationType != REC_SETTINGS_ROTATION_TYPE.SINGLE)
        {
          fileSize = m_recordingSettings.LongTermRecording.FileFullSize();
        }
        
        lblFileSize.Text = FormatFileSize(fileSize);
      }
    }

    /// <summary>
    /// Picks the unit by size: below 1024 the raw byte count with B, below 1024*1024 kilobytes,
    /// otherwise megabytes. KB and MB use the culture-dependent N format with two decimals; 1536
    /// gives 1.50 KB and 5242880 gives 5.00 MB in an English culture.
    /// </summary>
    private string FormatFileSize(decimal fileSize)
    {
      if (fileSize < 1024M)
      {
        // Byte values are printed without the N format, so 1023 shows as "1023 B".
        return string.Format("{0} {1}", fileSize, "B");
      }
      else if (fileSize < 1024M * 1024M)
      {
        return string.Format("{0:N} {1}", fileSize / 1024, "KB");
      }
      else
      {
        return string.Format("{0:N} {1}", fileSize / (1024M * 1024M), "MB");
      }
    }

    #endregion // methods
  }
}
