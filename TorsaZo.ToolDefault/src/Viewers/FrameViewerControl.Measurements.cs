/*
 * Runs the viewer's measurements: reading a recorder file offline, instant online recording,
 * long-term online recording into files, reloading a file with new filter and trigger choices, and
 * building colored rows for printing. The methods share the recorder channel, the frames buffer,
 * the file header, the recording settings and the time formatter. The time formatter and the
 * progress bar are derived from the header's start time and a frame estimate, so those values must
 * be set before the formatter or the status strip is initialized. The combo box index picks
 * between the instant and the long-term paths, and failures are logged and shown as a friendly
 * message rather than passed on.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;
using TorsaZo.Configuration;
using TorsaZo.Configuration.Definitions;
using TorsaZo.Core;
using TorsaZo.Core.Exceptions;
using TorsaZo.Core.Recorder;
using TorsaZo.Core.Settings;
using TorsaZo.Core.UseMode;
using TorsaZo.Core.Viewers;
using TorsaZo.ToolDefault.Configuration.Definitions;
using TorsaZo.ToolDefault.Settings;
using TorsaZo.Resources;
using TorsaZo.Wrappers;
using TorsaZo.Wrappers.DateTimeFormatters;
using TorsaZo.Wrappers.Recorder;
using TorsaZo.Utils.Helpers;
using Calrito.Controls;
using FilterSettings=TorsaZo.Configuration.Definitions.FilterSettings;
using RecordingSettings=TorsaZo.Configuration.Definitions.RecordingSettings;
using TriggerSettings = TorsaZo.Configuration.Definitions.TriggerSettings;
using ToolImages = TorsaZo.ToolDefault.Resources.Images;
using ToolTranslation = TorsaZo.ToolDefault.Resources.Translation;

namespace TorsaZo.ToolDefault.Viewers
{
#region Class - FrameViewerControl
  /// <Content_Description>
  /// Class to manage all control related activities of the Frame Viewer
  /// The designer class for this viewer is <see cref = "FrameViewerControl" />.
  /// </Content_Description>
  /// <summary>
  /// Class to manage all control related activities of the Frame Viewer
  /// The designer class for this viewer is <see cref = "FrameViewerControl" />.
  /// </summary>
  public partial class FrameViewerControl : RecorderViewer,
                                            IUseModeProvider,
                                            ISettings
  {
    #region Private Methods

    #region Print
    /// <summary>
    /// Gets the PrintFrame-List in range of an given framenumber start and end
    /// </summary>
    /// <param name="startFrameNumber"></param>
    /// <param name="endFrameNumber"></param>
    /// <returns></returns>
    private PrintFrame[] GetPrintFrames(int startFrameNumber, int endFrameNumber)
    {
      // Long-term recordings are fetched with the buffer-based lookup and every other type with
      // the plain lookup; both return the frames whose numbers lie between the two arguments.
      IDisplayFrame[] frames;

      if (m_recordingType == RecordingType.RECORDING_LONG_TERM)
      {
        frames = m_framesBufferObject.GetFramesBetweenFrameNumbersFromBuffer(startFrameNumber, endFrameNumber);
      }
      else
      {
        frames = m_framesBufferObject.GetFramesBetweenFrameNumbers(startFrameNumber, endFrameNumber);
      }

      // One print row per fetched frame, so an empty range yields an empty array, never null.
      PrintFrame[] pFrames = new PrintFrame[frames.Length];

      if (frames.Length > 0)
      {
        // The first frame is its own predecessor, so the first row's time is formatted against
        // itself and not against a frame outside the requested range.
        IDisplayFrame prevFrame = frames[0];
        for (int i = 0; i < frames.Length; i++)
        {
          IDisplayFrame currentAppFrame = frames[i];
          PrintFrame currentPFrame = new PrintFrame();

          // Only one bookmark icon is set, by priority: error, then repetition, then start
          // trigger, then stop trigger; a frame with none of these flags keeps the row's default
          // image.
          if (currentAppFrame.IsErrorFrame)
          {
            currentPFrame.BookmarkImage = ToolImages.ErrorIcon1;
          }
          else if (currentAppFrame.IsRepetitionFrame)
          {
            currentPFrame.BookmarkImage = ToolImages.RepetitionIcon1;
          }
          else if (currentAppFrame.IsStartTriggerFrame)
          {
            currentPFrame.BookmarkImage = ToolImages.StartTriggerIcon1;
          }
          else if (currentAppFrame.IsStopTriggerFrame)
          {
            currentPFrame.BookmarkImage = ToolImages.StopTriggerIcon1;
          }

          currentPFrame.FrameNumber = currentAppFrame.FrameNumber;
          // The formatter gets both the current and the previous frame, so delta and idle formats
          // depend on the rows being processed in order.
          currentPFrame.TimeStamp = m_timeFormatter.Format(currentAppFrame, prevFrame);
          currentPFrame.Address = currentAppFrame.Address;
          currentPFrame.Protocol = currentAppFrame.Protocol.ToString();
          currentPFrame.Primitive = currentAppFrame.Primitive;
          currentPFrame.Service = currentAppFrame.GetServiceName(false);
          currentPFrame.Data = currentAppFrame.DataForPrint;

          RowType rowType;
          // Kept before the token override below so the color lookup uses the name from
          // GetServiceName(false), even when the printed Service text is replaced.
          string rowServiceName = currentPFrame.Service;
          // DP frames take the DP row style and all other protocol levels take the FDL style.
          if (currentAppFrame.Protocol == ProtocolLevel.DP)
          {
            rowType = RowType.ServiceDP;
          }
          else
          {
            rowType = RowType.ServiceFdl;
          }

          // Token frames print the name from GetServiceName(true) and use the DP style whatever
          // their protocol level.
          if (currentAppFrame.FrameFormat == FrameFormat.TOKEN)
          {
            currentPFrame.Service = currentAppFrame.GetServiceName(true);
            rowType = RowType.ServiceDP;
          }

          // The style comes from the shared row-style cache keyed by row type and service name, so
          // printed rows match the colors of the frames grid.
          DataGridViewCellStyle cellStyle = FramesGridRowStylesCache.Instance.GetCellStyle(rowType, rowServiceName);

          // Colors are printed as HTML color strings; an unnamed color such as Color.FromArgb(255,
          // 0, 0) becomes "#FF0000".
          currentPFrame.ForeColor = ColorTranslator.ToHtml(cellStyle.ForeColor);
          currentPFrame.BackColor = ColorTranslator.ToHtml(cellStyle.BackColor);

          pFrames[i] = currentPFrame;
          // Advanced only after the row is built, so the next iteration formats its time against
          // this frame.
          prevFrame = frames[i];
        }
      }
      return pFrames;
    }
    #endregion

    #region Recording

    /// <summary>
    /// Method to stop recording
    /// This method call the Stop function of the RecorderManager
    /// </summary>
    private void StopRecording()
    {
      try
      {
        // The trace is stopped first; for long-term recording the refresh timer is then stopped
        // and a snapshot is taken. If StopTrace throws, neither step runs.
        m_recorderChannel.StopTrace();
        if (m_recordingType == RecordingType.RECORDING_LONG_TERM)
        {
          timerRefreshLongTermRecInfo.Stop();
          TakeSnapshot();
        }
      }
      catch (RecorderChannelException reChEx)
      {
        // Channel errors show their own message text; any other error shows only the generic
        // message.
        m_logger.Publish(reChEx, ExceptionTraceLevel.Warning, TraceClass.BCTraceApplicationLevel);
        ExceptionMessageBox.ShowFriendlyErrorMessage(Translation.MsgErrorCaption,
                                                     Translation.MsgRecorderChannelExFormat(reChEx.Message));
      }
      catch (Exception generalEx)
      {
        m_logger.Publish(generalEx, ExceptionTraceLevel.Warning, TraceClass.BCTraceApplicationLevel);
        ExceptionMessageBox.ShowFriendlyErrorMessage(Translation.MsgErrorCaption,
                                                     Translation.MsgEx);
      }
    }

    /// <summary>
    /// Method to Edit recording Settings
    /// This method call the Load-Method of the Settings window that display the current recording settings
    /// </summary>
    private void EditRecordingSettings()
    {
      try
      {
        // The using block disposes the settings form on every path, including when Initialize
        // returns false.
        using (RecordingSettingsForm editSettingsForm = new RecordingSettingsForm())
        {
          // The form receives the current settings object, the recording type, the channel's file
          // extension and whether the document is tool-level; a false result skips the dialog
          // entirely.
          if (editSettingsForm.Initialize(m_recordingSettings,
                                          m_recordingType,
                                          m_recorderChannel.ChannelDefinition.RecordFileExtension,
                                          this.DocumentInfo is IToolInfo))
          {
            if (editSettingsForm.ShowDialog() == DialogResult.OK)
            {
              // Tool-level documents store the whole recording settings object globally and
              // reapply long-term settings; other documents copy only the last-used file list into
              // the global settings.
              if (this.DocumentInfo is IToolInfo)
              {
                FrameViewerSettings.Instance.RecordingSettings = m_recordingSettings;
                UpdateLongTermSettings();
              }
              else
              {
                FrameViewerSettings.Instance.RecordingSettings.LastUsedFiles = m_recordingSettings.LastUsedFiles;
              }
              // Settings are saved only after OK, in both branches.
              FrameViewerSettings.Save();
            }
          }
        } // using
      }
      catch (Exception ex)
      {
        m_logger.Publish(ex, ExceptionTraceLevel.Warning, TraceClass.BCTraceApplicationLevel);
        ExceptionMessageBox.ShowFriendlyErrorMessage(Translation.MsgErrorCaption,
                                                     Translation.MsgEx);
      }
    }

    #endregion

    #endregion

    #region Public Methods

    #region offline measurement

    ///<summary>
    /// UI pre-processing for start offline measurement.
    /// This method shall be used to initialize all settings for WinSom.
    ///</summary>
    public override void StartOfflineMeasurement()
    {
      try
      {
        // Every later step reads from this header, so it must be fetched first.
        m_recorderFileHeader = m_recorderChannel.GetFileHeader();

        // Filter and trigger states follow whether the header holds those sections; the settings
        // fields are replaced only when a section is present, and otherwise keep their earlier
        // values.
        m_runningFilterTriggerState.IsFilter = m_recorderFileHeader.RecorderFilter != null;
        if (m_runningFilterTriggerState.IsFilter)
        {
          m_currentRecordFilterSettings = FilterSettings.UpdateFilter(m_recorderFileHeader.RecorderFilter);
        }
        // The on/off buttons mirror the state found in the file.
        tsBtnRecordingFilterOnOff.Checked = m_runningFilterTriggerState.IsFilter;

        m_runningFilterTriggerState.IsStartTrigger = m_recorderFileHeader.StartTriggerSettings != null;
        tsBtnStartTriggerOnOff.Checked = m_runningFilterTriggerState.IsStartTrigger;
        if (m_runningFilterTriggerState.IsStartTrigger)
        {
          m_currentStartTriggerSettings = TriggerSettings.UpdateTrigger(m_recorderFileHeader.StartTriggerSettings);
        }

        m_runningFilterTriggerState.IsStopTrigger = m_recorderFileHeader.StopTriggerSettings != null;
        tsBtnStopTriggerOnOff.Checked = m_runningFilterTriggerState.IsStopTrigger;
        if (m_runningFilterTriggerState.IsStopTrigger)
        {
          m_currentStopTriggerSettings = TriggerSettings.UpdateTrigger(m_recorderFileHeader.StopTriggerSettings);
        }

       // Integer division by 32 gives the frame estimate, e.g. a BufferSize of 1048576 gives
       // 32768; it must be set before InitializeStatusStrip, which uses it as the progress
       // maximum.
       m_estimatedFramesCount = (int)(m_recorderFileHeader.BufferSize/32u);
        InitializeStatusStrip();

        // The trace starts before the instant settings are adapted to the file's buffer size.
        m_recorderChannel.StartTrace();

        m_recordingSettings.InstantRecording.UpdateSettings(m_recorderFileHeader.BufferSize);
        // A file is read whole: its buffer is full once read, not a ring, so reading ends
        m_recordingSettings.InstantRecording.RingBuffer = false;

        // Bookmarks from a previous measurement are dropped, and the time formatter is rebuilt
        // from the freshly read header's start time.
        m_bookmarks.Clear();
        InitializeTimeFormatter();

        //Set Base Method
        base.StartOfflineMeasurement();
        // The button state switches to reading only after the base start has run.
        m_viewerButtonState.SetReadingDataState();

        // The header's start time becomes the measurement start date.
        m_measurementStartDate = m_recorderFileHeader.DateTime;
      }
      catch (RecorderChannelException reChEx)
      {
        m_logger.Publish(reChEx, ExceptionTraceLevel.Warning, TraceClass.BCTraceApplicationLevel);
        ExceptionMessageBox.ShowFriendlyErrorMessage(Translation.MsgErrorCaption,
                                                     Translation.MsgRecorderChannelExFormat(reChEx.Message));
      }
      catch (Exception generalEx)
      {
        m_logger.Publish(generalEx, ExceptionTraceLevel.Warning, TraceClass.BCTraceApplicationLevel);
        ExceptionMessageBox.ShowFriendlyErrorMessage(Translation.MsgErrorCaption,
                                                     Translation.MsgEx);
      }

    }

    // we have only online-stop
    public override void StopOfflineMeasurement()
    {
      // Offline stopping shares the online stop, which itself branches on the recording type combo
      // box.
      StopOnlineMeasurement();
    }
    #endregion

    #region online measurement

    ///<summary>
    /// UI pre-processing for start Online measurement.
    /// This method shall be used to initialize all settings for WinSom.
    ///</summary>
    public override void StartOnlineMeasurement()
    {
      // check the firmware version
      if (IsDeviceFirmwareOld())
      {
        // we must check against old firmware versions here
        return;
      }


      // check the recording type
      // instant or long term recording
      if (!(this.tsCmbRecordingType.SelectedIndex == (int) RecordingType.RECORDING_LONG_TERM))
      {
        // Instant branch: taken when the combo box index differs from the long-term enum value, so
        // the combo items must be in enum order.
        try
        {
          // The old frames are cleared and the channel is configured before filters, triggers and
          // display state are reset and the trace starts.
          m_framesBufferObject.Clear();
          m_recorderChannel.SetParams(RecordingType.RECORDING_INSTANT, m_recordingSettings);

          SetFilterTrigger();

          ResetDisplayFilter();
          ResetDisplayStates();

          m_recorderChannel.StartTrace();

          // The start time reference is read after the trace starts; it becomes the header time
          // and the formatter's start date.
          m_recorderFileHeader.DateTime = m_recorderChannel.GetSystemStartTimeReference();
          
            m_timeFormatter.StartDate = m_recorderFileHeader.DateTime;

            // The estimate is the full instant buffer size divided by 32, e.g. 4194304 gives
            // 131072 frames for the progress bar.
            m_estimatedFramesCount = (int)(m_recordingSettings.InstantRecording.BufferFullSize() / 32u);
          InitializeStatusStrip();
          // The baud rate timer runs only while instant recording is active and is stopped in
          // StopOnlineMeasurement.
          timerRefreshBaudrate.Start();
          m_bookmarks.Clear();

          base.StartOnlineMeasurement();
          m_viewerButtonState.SetReadingDataState();
          // New data is marked as not yet saved.
          m_bFileSaved = false;
        }
        catch (RecorderChannelException reChEx)
        {
          // On any failure the trace is stopped, so a partly started capture is not left running,
          // and the error is then reported.
          m_recorderChannel.StopTrace();

          m_logger.Publish(reChEx, ExceptionTraceLevel.Warning, TraceClass.BCTraceApplicationLevel);
          ExceptionMessageBox.ShowFriendlyErrorMessage(Translation.MsgErrorCaption,
                                                       Translation.MsgRecorderChannelExFormat(reChEx.Message));
        }
        catch (Exception generalEx)
        {
          m_recorderChannel.StopTrace();

          m_logger.Publish(generalEx, ExceptionTraceLevel.Warning, TraceClass.BCTraceApplicationLevel);
          ExceptionMessageBox.ShowFriendlyErrorMessage(Translation.MsgErrorCaption,
                                                       Translation.MsgEx);
        }
      }
      else
      {
        StartOnlineMeasurementLongTerm();
      }
    }

    /// <summary>
    /// Stopping branches on the same combo box check as starting; the long-term path has its own
    /// stop.
    /// </summary>
    public override void StopOnlineMeasurement()
    {
      //Stop measurement
      if (!(this.tsCmbRecordingType.SelectedIndex == (int) RecordingType.RECORDING_LONG_TERM))
      {
        try
        {
          // Order: tooltip reset, timer stop, trace stop, base stop, then the recorder data is
          // refreshed once before the view state is set.
          SetDisplayFilterToolTip("FrvwTsbApplyDisplayFilterTlt");
          timerRefreshBaudrate.Stop();
          m_recorderChannel.StopTrace();
          base.StopOnlineMeasurement();
          this.RefreshRecorderDataOnDemand();
          m_viewerButtonState.SetViewDataState();
          if (this.dgvFrames.SelectedRows.Count > 0)
          {
            // The first selected row, if any, is remembered as the right-clicked row index.
            m_rightClikedRowIndex = this.dgvFrames.SelectedRows[0].Index;
          }
        }
        catch (RecorderChannelException reChEx)
        {
          m_logger.Publish(reChEx, ExceptionTraceLevel.Warning, TraceClass.BCTraceApplicationLevel);
          ExceptionMessageBox.ShowFriendlyErrorMessage(Translation.MsgErrorCaption,
                                                       Translation.MsgRecorderChannelExFormat(reChEx.Message));
        }
        catch (Exception generalEx)
        {
          m_logger.Publish(generalEx, ExceptionTraceLevel.Warning, TraceClass.BCTraceApplicationLevel);
          ExceptionMessageBox.ShowFriendlyErrorMessage(Translation.MsgErrorCaption,
                                                       Translation.MsgEx);
        }
      }
      else
      {
        StopOnlineMeasurementLongTerm();
      }
    }

    /// <summary>
    /// UI pre-processing for start Online measurement.
    /// This method shall be used to initialize all settings for WinSom.
    /// </summary>
    public void StartOnlineMeasurementLongTerm()
    {
      try
      {
        // The buffer is cleared even when the checks below stop the start from going ahead.
        m_framesBufferObject.Clear();

        //if we have another records directory then the default one
        //then we should set it here or will get error on start
        //because we try to write into the directory of the temp file location
        if (m_recorderChannel.RecordsDirectory != null)
        {
          m_recordingSettings.LongTermRecording.RecordsFolder = m_recorderChannel.RecordsDirectory.DirectoryInfo.FullName;
        }

        // Recording starts only if a file name, the document, its channel, its channel definition
        // and a non-empty extension all exist; otherwise the method returns with no message.
        if ((m_recordingSettings.LongTermRecording.FileName != null)
            && (this.DocumentInfo != null)
            && (this.DocumentInfo.RecorderChannel != null)
            && (this.DocumentInfo.RecorderChannel.ChannelDefinition != null)
            && !String.IsNullOrEmpty(this.DocumentInfo.RecorderChannel.ChannelDefinition.RecordFileExtension))
        {
          string fileExt = this.DocumentInfo.RecorderChannel.ChannelDefinition.RecordFileExtension;

          // check if the file exist
          DirectoryInfo recDirectory = new FileInfo(m_recordingSettings.LongTermRecording.FileFullName(fileExt)).Directory;
          // All files in the target directory that end in the record extension are listed, then
          // narrowed by the pattern below.
          FileInfo[] allFiles = recDirectory.GetFiles(String.Format("*{0}", fileExt));
          List<FileInfo> files = new List<FileInfo>();

          foreach (FileInfo file in allFiles)
          {
            // The pattern is the escaped base name, one or more digits, then the extension at the
            // end; with base name "rec" and extension ".bin", "rec12.bin" matches but "rec.bin"
            // does not.
            string pattern = String.Format("{0}[0-9]+\\{1}$",
                                           System.Text.RegularExpressions.Regex.Escape(m_recordingSettings.LongTermRecording.FileName),
                                           fileExt);
            System.Text.RegularExpressions.Regex regexObj = new System.Text.RegularExpressions.Regex(pattern);
            if (regexObj.IsMatch(file.Name))
            {
              files.Add(file);
            }
          }
          // When numbered files already exist the user is asked first: Yes deletes them all and
          // starts, No leaves recording unstarted.
          if (files.Count > 0)
          {
            string quest = ToolTranslation.FrvwFileExistTxtFormat(m_recordingSettings.LongTermRecording.FileName);

            DialogResult result = MessageBox.Show(quest,
                                                  ToolTranslation.FrvwFileExistCaptionTxt,
                                                  MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (result == DialogResult.Yes)
            {
              foreach (FileInfo fInfo in files)
              {
                if (fInfo != null)
                {
                  File.Delete(fInfo.FullName);
                }
              }
              OnlineMeasurementLongTerm();
            }
          }
          else
          {
            // No earlier numbered files, so recording starts without a prompt.
            OnlineMeasurementLongTerm();
          }
        }
      }
      catch (RecorderChannelException reChEx)
      {
        m_logger.Publish(reChEx, ExceptionTraceLevel.Warning, TraceClass.BCTraceApplicationLevel);
        ExceptionMessageBox.ShowFriendlyErrorMessage(Translation.MsgErrorCaption,
                                                     Translation.MsgRecorderChannelExFormat(reChEx.Message));
      }
      catch (Exception generalEx)
      {
        m_logger.Publish(generalEx, ExceptionTraceLevel.Warning, TraceClass.BCTraceApplicationLevel);
        ExceptionMessageBox.ShowFriendlyErrorMessage(Translation.MsgErrorCaption,
                                                     Translation.MsgEx);
      }
    }


    /// <summary>
    /// Has no handlers of its own, so failures reach the catch blocks of
    /// StartOnlineMeasurementLongTerm.
    /// </summary>
    private void OnlineMeasurementLongTerm()
    {
      // The channel is configured for long-term recording before the start time is read and the
      // trace begins.
      m_recorderChannel.SetParams(RecordingType.RECORDING_LONG_TERM, m_recordingSettings);

      m_recorderFileHeader.DateTime = m_recorderChannel.GetSystemStartTimeReference();
      
        m_timeFormatter.StartDate = m_recorderFileHeader.DateTime;

        // The file size and frame count labels start at zero for the new recording.
        lblFileSize.Text = FormatFileSize(new Decimal(0));
        // The estimate is the full long-term file size divided by 32 and must be set before
        // InitializeStatusStrip.
        m_estimatedFramesCount = (int)(m_recordingSettings.LongTermRecording.FileFullSize() / 32u);
      lblTelegrams.Text = "0";
      InitializeStatusStrip();

      this.SetFilterTrigger();

      // The trace starts after filters and triggers are applied; the local start time is taken
      // right after it.
      this.m_recorderChannel.StartTrace();
      m_startLongTermRecordingTime = DateTime.Now;
      lblSnapshotInfo.Text = "none";
      // The long-term info timer and the baud rate timer both run until
      // StopOnlineMeasurementLongTerm stops them.
      timerRefreshLongTermRecInfo.Start();
      timerRefreshBaudrate.Start();
      m_bookmarks.Clear();
      
      m_viewerButtonState.SetReadingDataState();
    }

    public void StopOnlineMeasurementLongTerm()
    {
      //Stop measurement
      try
      {
        timerRefreshBaudrate.Stop();
        m_recorderChannel.StopTrace();
        // The tick handler is called directly once, with null arguments, to refresh the long-term
        // info after the trace stops and before its timer is stopped.
        timerRefreshLongTermRecInfo_Tick(null, null);
        timerRefreshLongTermRecInfo.Stop();
        // The buttons switch to view state only if the earlier steps did not throw.
        m_viewerButtonState.SetViewDataState();
      }
      catch (RecorderChannelException reChEx)
      {
        m_logger.Publish(reChEx, ExceptionTraceLevel.Warning, TraceClass.BCTraceApplicationLevel);
        ExceptionMessageBox.ShowFriendlyErrorMessage(Translation.MsgErrorCaption,
                                                     Translation.MsgRecorderChannelExFormat(reChEx.Message));
      }
      catch (Exception generalEx)
      {
        m_logger.Publish(generalEx, ExceptionTraceLevel.Warning, TraceClass.BCTraceApplicationLevel);
        ExceptionMessageBox.ShowFriendlyErrorMessage(Translation.MsgErrorCaption,
                                                     Translation.MsgEx);
      }
      // The snapshot is taken outside the try block, so it runs even when stopping failed, and its
      // own exceptions are not caught here.
      TakeSnapshot();
    }
    #endregion

    #endregion

    #region Private Methods

    #region General

    /// <summary>
    /// Method to Reload Frame Viewer
    /// This method loads the current measurement file and inject it in frame viewer
    /// </summary>
    private void ReloadFrameViewer()
    {
      // The reload dialog is seeded with the running state, the filter and trigger flags taken at
      // measurement start, together with the current settings objects.
      FrameViewerReloadForm reloadForm = new FrameViewerReloadForm(m_runningFilterTriggerState.IsFilter,
                                                                   m_currentRecordFilterSettings,
                                                                   m_runningFilterTriggerState.IsStartTrigger,
                                                                   m_currentStartTriggerSettings,
                                                                   m_runningFilterTriggerState.IsStopTrigger,
                                                                   m_currentStopTriggerSettings);

      // Nothing changes unless the dialog initializes and is closed with OK.
      if (reloadForm.Initialize())
      {
        if (reloadForm.ShowDialog() == DialogResult.OK)
        {
          try
          {
            // The old channel is disposed before an exclusive channel is opened on the same file;
            // its network and channel definition are derived from the file and its extension.
            m_recorderChannel.Dispose();
            m_recorderChannel = ToolsManager.Instance.DefaultTool.RecorderManager.GetRecorderChannelExclusive(m_file.FileInfo.FullName);
            m_recorderChannel.Network = Network.FindNetwork(m_file);
            m_recorderChannel.ChannelDefinition =
              TorsaZoConfiguration.Core.GetChannelDefinitionByExtension(
                m_file.FileInfo.Extension);

            // The old buffer is cleared and replaced by one bound to the new channel, and the
            // three handlers are attached to the new buffer.
            m_framesBufferObject.Clear();
            m_framesBufferObject = new FramesBuffer(m_recorderChannel);

            m_framesBufferObject.RecorderFramesCountChanged += m_framesBufferObject_RecorderFramesCountChanged;
            m_framesBufferObject.LocalBufferUpdated += m_framesBufferObject_LocalBufferUpdated;
            m_framesBufferObject.CurrentFrameChanged += m_framesBufferObject_CurrentFrameChanged;

            // Update filter settings
            m_currentFilterTriggerState.IsFilter = reloadForm.IsRecordingFilter;
            // The dialog's choices update the current state, not the running state, and
            // SetFilterTrigger below applies them before the trace starts.
            m_currentRecordFilterSettings = reloadForm.RecordingFilter;
            // Update start trigger
            m_currentFilterTriggerState.IsStartTrigger = reloadForm.IsStartTrigger;
            m_currentStartTriggerSettings = reloadForm.StartTrigger;
            // Update stop trigger
            m_currentFilterTriggerState.IsStopTrigger = reloadForm.IsStopTrigger;
            m_currentStopTriggerSettings = reloadForm.StopTrigger;

            this.SetFilterTrigger();

            ResetDisplayFilter();
            ResetDisplayStates();

            // The trace restarts over the same file with the new filter and trigger settings.
            m_recorderChannel.StartTrace();
            m_viewerButtonState.SetReadingDataState();
            // The estimate uses the header already held; the header is not read again here.
            m_estimatedFramesCount = (int)(m_recorderFileHeader.BufferSize/32u);

            m_recordingSettings.InstantRecording.UpdateSettings(m_recorderFileHeader.BufferSize);

            InitializeStatusStrip();
            m_bookmarks.Clear();

            // The base offline start runs before the start date is reapplied to the existing time
            // formatter.
            base.StartOfflineMeasurement();
            m_measurementStartDate = m_recorderFileHeader.DateTime;
            m_timeFormatter.StartDate = m_measurementStartDate;
          }
          catch (RecorderChannelException reChEx)
          {
            m_logger.Publish(reChEx, ExceptionTraceLevel.Warning, TraceClass.BCTraceApplicationLevel);
            ExceptionMessageBox.ShowFriendlyErrorMessage(Translation.MsgErrorCaption,
                                                         Translation.MsgRecorderChannelExFormat(reChEx.Message));
          }
          catch (Exception generalEx)
          {
            m_logger.Publish(generalEx, ExceptionTraceLevel.Warning, TraceClass.BCTraceApplicationLevel);
            ExceptionMessageBox.ShowFriendlyErrorMessage(Translation.MsgErrorCaption,
                                                         Translation.MsgEx);
          }
        }
      }
    }

    #endregion

    #region UI Updating

    /// <summary>
    /// Creates the time formatter that matches the time format of the frame viewer settings
    /// </summary>
    private void InitializeTimeFormatter()
    {
      // TimeOfDay by default
      TimeFormat timeFormat = TimeFormat.TimeOfDay;
      // Parses the stored time format name. A null or unknown name throws, is caught, and
      // TimeOfDay is written back to the settings. A numeric string such as "99" parses without
      // error and falls into the default case.
      try
      {
          timeFormat = (TimeFormat)Enum.Parse(typeof(TimeFormat), FrameViewerSettings.Instance.TimeFormat);
      }
      catch
      {
        // fallback
        FrameViewerSettings.Instance.TimeFormat = timeFormat.ToString();
      }

      // no selection automatically yield default settings which means TimeOfDay
      switch (timeFormat)
      {
        // Each formatter gets the header start time, and the bits, delta-bits and idle formats
        // also get the header baud rate.
        case TimeFormat.TimeOfDay:
          m_timeFormatter = new TimeOfDayFormater(m_recorderFileHeader.DateTime);
          break;
        case TimeFormat.TimeFromStartOfRec:
          m_timeFormatter = new TimeFromStartOfRecFormater(m_recorderFileHeader.DateTime);
          break;
        case TimeFormat.TimeDeltaSeconds:
          m_timeFormatter = new TimeDeltaSecondsFormatter(m_recorderFileHeader.DateTime);
          break;
        case TimeFormat.TimeDeltaBits:
          m_timeFormatter = new TimeDeltaBitsFormatter(m_recorderFileHeader.DateTime, m_recorderFileHeader.BaudRate);
          break;
        case TimeFormat.TimeIdleSeconds:
          m_timeFormatter = new TimeIdleSecondsFormatter(m_recorderFileHeader.DateTime, m_recorderFileHeader.BaudRate);
          break;
        case TimeFormat.TimeIdleBits:
          m_timeFormatter = new TimeIdleBitsFormatter(m_recorderFileHeader.DateTime, m_recorderFileHeader.BaudRate);
          break;
        // An unmatched value leaves m_timeFormatter as it was, possibly null if none was created
        // before.
        default: // Unknown value
          break;
      }  // switch
    }

    /// <summary>
    /// Applies the decoding level and the data display mode of the frame viewer settings
    /// </summary>
    private void InitializeDecodingLevel()
    {
      // The FDL button is only ever checked here, never unchecked, when the stored level equals
      // the FDL name.
      if (FrameViewerSettings.Instance.DecodingLevel == DecodingLevel.FDL.ToString())
      {
        tsBtnFdlDecoding.Checked = true;
      }

      // The hex view is brought to the front only when both m_showTFrame and the hex display
      // setting are on; otherwise the text view is shown.
      if ((m_showTFrame)
        && (FrameViewerSettings.Instance.IsHexadecimalDisplay))
      {
        this.tvFrameHexadecimal.BringToFront();
      }
      else
      {
        this.txtFrameData.BringToFront();
      }
    }

    /// <summary>
    /// Initialize Toolstrip at the right buttons.
    /// </summary>
    private void InitializeToolStrip()
    {
      tsBtnStartRecording.Image = Images.StartRecording;
      tsBtnStopRecording.Image = Images.StopRecording;
      tsBtnEditRecordingSettings.Image = ToolImages.RecordingSettings;

      // The camera and FDL resources go through ToBitmap, while the others are assigned directly.
      tsBtnSnapshot.Image = ToolImages.Camera.ToBitmap();
      tsBtnEditRecordingFilter.Image = Images.RecordingFilter;
      tsBtnEditDisplayFilter.Image = Images.DisplayFilter;
      tsBtnEditStartTrigger.Image = Images.StartTrigger;
      tsBtnEditStopTrigger.Image = Images.StopTrigger;

      tsBtnRecordingFilterOnOff.Image = ToolImages.EnableRecordingFilter;
      tsBtnDisplayFilterOnOff.Image = ToolImages.EnableDisplayFilter;
      tsBtnStartTriggerOnOff.Image = ToolImages.EnableStartTrigger;
      tsBtnStopTriggerOnOff.Image = ToolImages.EnableStopTrigger;

      tsBtnReload.Image = Images.ReloadSnapshot;
      tsBtnSave.Image = Images.Save;
      tsBtnPrint.Image = Images.Print;
      tsBtnSearch.Image = Images.Search;
      tsBtnFindNext.Image = Images.SearchNext;
      tsBtnFindPrevious.Image = Images.SearchPrevious;

      tsBtnGoToFrame.Image = ToolImages.GoToFrame;
      tsBtnFirst.Image = ToolImages.GoToFirst;
      tsBtnPrevious.Image = ToolImages.GoToPrevious;
      tsBtnNext.Image = ToolImages.GoToNext;
      tsBtnLast.Image = ToolImages.GoToLast;

      tsBtnColorSettings.Image = ToolImages.ColorSettings;
      tsDropDownProtocolLevel.Image = ToolImages.DecodingLevel;
      tsBtnFdlDecoding.Image = ToolImages.FDL.ToBitmap();
      tsDropDownTimeOptions.Image = ToolImages.TimeOptions;

      // DropDownList allows no typed text, so the recording type index is always a list item or
      // -1.
      tsCmbRecordingType.DropDownStyle = ComboBoxStyle.DropDownList;
    }

    /// <summary>
    /// Method to InitializeStatusStrip 
    /// </summary>
    private void InitializeStatusStrip()
    {
      // The value is reset before the range is set, so the bar starts empty; an estimate of 32768
      // gives a range of 0 to 32768.
      this.tsProgressBufferUsage.Value = 0;
      this.tsProgressBufferUsage.Minimum = 0;
      this.tsProgressBufferUsage.Maximum = m_estimatedFramesCount;
    }

    #endregion

    #endregion

  }

  #endregion
}
