using System;
using System.IO;
using System.Windows.Forms;

using TorsaZo.Configuration;
using TorsaZo.Configuration.Definitions;
using TorsaZo.Core;
using TorsaZo.Core.CustomEventArgs;
using TorsaZo.Core.Exceptions;
using TorsaZo.Core.Recorder;
using TorsaZo.Core.Settings;
using TorsaZo.Core.UseMode;
using TorsaZo.Core.Viewers;
using TorsaZo.Utils.Helpers;
using TorsaZo.Resources;
using TorsaZo.ToolDefault.Resources;
using TorsaZo.Wrappers.DateTimeFormatters;
using IUseModeProvider = TorsaZo.Core.UseMode.IUseModeProvider;
using Translation = TorsaZo.Resources.Translation;
using TranslationDefault = TorsaZo.ToolDefault.Resources.Translation;

using TorsaZo.ToolDefault.Configuration.Definitions;

namespace TorsaZo.ToolDefault.Viewers
{
    /// <summary>
    /// <c>FrameViewerControl</c> class.
    /// Entry point for the UI control logic
    /// for the Frame Viewer.
    /// </summary>
    public partial class FrameViewerControl : RecorderViewer,
        IUseModeProvider, TorsaZo.Core.Settings.ISettings
    {
        #region Private Methods

        // Initializes the settings with the values from the settings file.
        private void InitializeSettings()
        {
            // The recording settings are cloned, so edits made in this viewer change only this
            // copy until they are applied.
            m_recordingSettings = (RecordingSettings)FrameViewerSettings.Instance.RecordingSettings.Clone();

            m_currentRecordFilterSettings = TorsaZo.Configuration.Definitions.FilterSettings.GetLastUsedFilter(m_recordingSettings.LastUsedFiles.RecordingFilter);
            m_currentDisplayFilterSettings = TorsaZo.Configuration.Definitions.FilterSettings.GetLastUsedFilter(m_recordingSettings.LastUsedFiles.DisplayFilter);
            m_currentStartTriggerSettings = TorsaZo.Configuration.Definitions.TriggerSettings.GetLastUsedTrigger(m_recordingSettings.LastUsedFiles.StartTrigger);
            m_currentStopTriggerSettings = TorsaZo.Configuration.Definitions.TriggerSettings.GetLastUsedTrigger(m_recordingSettings.LastUsedFiles.StopTrigger);
            m_currentSearchSettings = TorsaZo.Configuration.Definitions.SearchSettings.GetLastUsedSearch(m_recordingSettings.LastUsedFiles.Search);
            // The search starts in the Next direction at position 0, the first frame.
            m_searchFrameEventArgs = new SearchFrameEventArgs(m_currentSearchSettings.AddressAndService,
                                                              SearchFrameMode.Next, 0);

            // The form is created only so Initialize can fill m_searchFrameEventArgs from the
            // last-used search settings, and it is disposed straight away without being shown.
            using (SearchSettingsForm oForm = new SearchSettingsForm(m_currentSearchSettings, TorsaZo.Configuration.SearchMode.Search))
            {
                oForm.Initialize(m_searchFrameEventArgs);
            }
        }

        /// <summary>
        /// <c>SaveChanges</c> virtual method.
        /// Saves any pending changes in the Frame Viewer.
        /// </summary>
        /// <returns>
        /// <c>True</c> to indicate save occured succesfully;
        /// Othewise <c>false</c> on error.
        /// </returns>
        public override bool SaveChanges()
        {
            if (DocumentInfo is IToolInfo)
            {
                bool isOnlineMode = false;

                IToolInfo toolInfo = DocumentInfo as IToolInfo;

                if (toolInfo != null && toolInfo.Tool != null && toolInfo.Tool.DeviceDescriptor != null && m_recorderChannel != null && m_recorderChannel.ChannelDefinition != null)
                {
                    // Device mode values differ per bus. CAN counts as online when DeviceModeInfo
                    // is 2, LIN when it is 1; any other channel type is never treated as online,
                    // so no save prompt is shown for it.
                    switch (m_recorderChannel.ChannelDefinition.ChannelType)
                    {
                        case DEVICE_CHANNEL_TYPE.PA:
                            if (toolInfo.Tool.DeviceDescriptor.DeviceModeInfo == 2)
                            {
                                isOnlineMode = true;
                            }
                            break;
                        case DEVICE_CHANNEL_TYPE.DP:
                            if (toolInfo.Tool.DeviceDescriptor.DeviceModeInfo == 1)
                            {
                                isOnlineMode = true;
                            }
                            break;
                    }

                    // The prompt appears only for an online capture that holds frames and has not
                    // already been saved with SaveBtn. An empty buffer or an offline file is never
                    // offered for saving.
                    if (isOnlineMode && !m_bFileSaved && m_recorderChannel.GetFramesCount() > 0)
                    {
                        // The trace is stopped before the dialog opens, so no further frames are
                        // added while the user decides and the saved buffer matches what was
                        // shown.
                        if (m_recorderChannel.ProvidesMeasurement(RunningMeasurement.Trace))
                        {
                            if (m_recorderChannel.IsRunningMeasurements(RunningMeasurement.Trace))
                            {
                                m_recorderChannel.StopTrace();
                            }
                        }

                        //Ask whether to save
                        if (ExceptionMessageBox.ShowFriendlyMessage(Translation.StgFrmMsgAttention,
                                TranslationDefault.FrvwSaveDataMsg,
                                MessageBoxButtons.YesNo,
                                MessageBoxIcon.Question) == DialogResult.Yes)
                        {
                            SaveBtn();
                        }
                    }
                }

            } 

            // The base save always runs, whether or not the user chose to save the frames.
            return base.SaveChanges();
        }

        /// <summary>
        /// <c>OnClosed</c> virtual method.
        /// Releases allocated resources for the disposed
        /// Frame Viewer.
        /// </summary>
        /// <param name="e">
        /// <c>EventArgs</c> arguments for the close event.
        /// </param>
        protected override void OnClosed(EventArgs e)
        {
            // The flag is set first so that handlers still running during shutdown can see that
            // the viewer is closing.
            m_isClosing = true;

            if (m_recorderChannel != null)
            {
                try 
                {
                    //stop filter action if working
                    if (bwDisplayFilter.IsBusy)
                    {
                        timRefreshData.Stop();
                        m_recorderChannel.SetAbortDisplayFilter();
                        bwDisplayFilter.CancelAsync();
                    }

                    //stop record
                    if (DocumentInfo is IToolInfo)
                    {
                        ResetDisplayFilter();
                        ResetDisplayStates();
                        // Replacing the state with a fresh FilterTriggerState and applying it
                        // turns the recording filter and both triggers off on the channel before
                        // the control goes away.
                        m_currentFilterTriggerState = new FilterTriggerState();
                        SetFilterTrigger();
                    }
                }
                catch (RecorderChannelException rcex)
                {
                    m_logger.Publish(rcex, ExceptionTraceLevel.Error, TraceClass.BCTraceRecorderLevel);
                    ExceptionMessageBox.ShowFriendlyErrorMessage(Translation.MsgErrorCaption,
                                                                 Translation.MsgRecorderChannelExFormat(rcex.Message));
                }
                catch (Exception ex)
                {                    
                    m_logger.Publish(ex, ExceptionTraceLevel.Error, TraceClass.BCTraceRecorderLevel);
                    ExceptionMessageBox.ShowFriendlyErrorMessage(Translation.MsgErrorCaption,
                                                                Translation.MsgEx);
                }
            }

            base.OnClosed(e);
        }
        
        /// <summary>
        /// <c>ViewerActivated</c> event handler.
        /// Sets new shortcuts for edit dropdown when viewer is
        /// activated or deactivated. Can search and go to line 
        /// options in dropdown.
        /// </summary>
        /// <param name="sender">Event publisher.</param>
        /// <param name="e">
        /// <c>EventArgs</c> parameter holds the notification 
        /// whether the current viewer is activated or not.
        /// </param>
        private void ViewerActivated( object sender, EventArgs<bool> e)
        {
            // The Ctrl+F and Ctrl+G shortcuts are held only while this viewer is active. Clearing
            // them on deactivation stops an inactive viewer from catching keys meant for another
            // window.
            if (e.Object)
            {
                tsMenuItemEditSearch.ShortcutKeys = Keys.Control | Keys.F;
                tsMenuItemEditGoTo.ShortcutKeys = Keys.Control | Keys.G;
            }
            else
            {
                tsMenuItemEditSearch.ShortcutKeys = Keys.None;
                tsMenuItemEditGoTo.ShortcutKeys = Keys.None;
            }
        }

        /// <summary>
        /// <c>OnSearchFrame</c> method.
        /// Handles search frame.
        /// </summary>
        /// <param name="sender">Event publisher</param>
        /// <param name="searchFrameEventArgs">Search frame settings</param>
        private void OnSearchFrame(Object sender, SearchFrameEventArgs searchFrameEventArgs)
        {
            try
            {
                bool frameFound = false;
                int currentRow = 0;
                // With nothing selected the search starts from the position already held in the
                // event args. This is 0 at first and afterwards the position next to the last hit.
                if (dgvFrames.SelectedRows.Count > 0)
                {
                    currentRow = dgvFrames.CurrentCell.RowIndex;
                    // With several rows selected, a forward search starts after the highest
                    // selected index and a backward search before the lowest. For example, if rows
                    // 3, 7 and 5 are selected, Next starts from 7 and Previous from 3.
                    if (dgvFrames.SelectedRows.Count > 1)
                    {
                        //multiselect -> search for first or last row from the selected ...
                        DataGridViewRow[] selectedArray = new DataGridViewRow[dgvFrames.SelectedRows.Count];
                        int maxIndex = dgvFrames.SelectedRows[0].Index;
                        int minIndex = dgvFrames.SelectedRows[0].Index;
                        foreach (DataGridViewRow dvgr in dgvFrames.SelectedRows)
                        {
                            if (dvgr.Index > maxIndex)
                            {
                                maxIndex = dvgr.Index;
                            }
                            if (dvgr.Index < minIndex)
                            {
                                minIndex = dvgr.Index;
                            }
                        }
                        currentRow = searchFrameEventArgs.SearchMode == SearchFrameMode.Next ? maxIndex : minIndex;
                    }                
                    IDisplayFrame dispFrame = m_framesBufferObject.GetFrameAtIndex(currentRow);
                    if (dispFrame != null)
                    {
                        // The grid row index is turned into the channel's frame position through
                        // the frame number, because grid rows and channel positions need not
                        // match, for example when a display filter hides frames. The position is
                        // then moved one step in the search direction so that the current frame is
                        // not found again.
                        searchFrameEventArgs.CurrentPos = m_recorderChannel.FindFramePosition(dispFrame.FrameNumber);
                        searchFrameEventArgs.CurrentPos += (searchFrameEventArgs.SearchMode == SearchFrameMode.Next ? +1 : -1);
                    }
                }

                int searchedFrame = (int)m_recorderChannel.SearchFrame(searchFrameEventArgs);
                // The search result is treated as a grid row. Negative values mean nothing was
                // found and lead to the not-found message.
                if (searchedFrame >= 0 && searchedFrame <= dgvFrames.Rows.Count)
                {
                    SelectGridRow(searchedFrame);
                    // The stored position is moved past the hit, so repeated Find Next or Find
                    // Previous calls step through the matches instead of stopping on the same one.
                    searchFrameEventArgs.CurrentPos = (searchFrameEventArgs.SearchMode == SearchFrameMode.Next ? searchedFrame + 1 : searchedFrame - 1);
                    frameFound = true;
                }
                
                if( !frameFound )
                {
                    ExceptionMessageBox.ShowFriendlyMessage(Translation.MsgWarningCaption,
                                                            TranslationDefault.FrvwMessageSearchNotFound,
                                                            MessageBoxIcon.Information);
                }

            }
            catch (RecorderChannelException rcex)
            {
                m_logger.Publish(rcex, ExceptionTraceLevel.Error, TraceClass.BCTraceRecorderLevel);
                ExceptionMessageBox.ShowFriendlyErrorMessage(Translation.MsgErrorCaption,
                                                             Translation.MsgRecorderChannelExFormat( rcex.Message ) );
            }
            catch (Exception ex)
            {
                m_logger.Publish(ex, ExceptionTraceLevel.Error, TraceClass.BCTraceRecorderLevel);
                ExceptionMessageBox.ShowFriendlyErrorMessage(Translation.MsgErrorCaption,
                                                            Translation.MsgEx);
            }
        }

        /// <summary>
        /// <c>OnDocumentInfoChanged</c> virtual method.
        /// Performs actions when the document info 
        /// changes.
        /// </summary>
        /// <param name="e">
        /// <c>EventArgs</c> arguments for the event.
        /// </param>
        protected override void OnDocumentInfoChanged(EventArgs e)
        {
            base.OnDocumentInfoChanged(e);

            // start measurement
            if (DocumentInfo is IToolInfo)
            {
                m_viewerButtonState = new FrameViewerButtonStateOnline(this);

                SetNavigationButtonsState();
                m_viewerButtonState.SetInitialState();
                m_viewerButtonState.SetViewDataState();
            }
            else
            {
                m_viewerButtonState = new FrameViewerButtonStateOffline(this);

                // The offline measurement is started before the button states are set, so the
                // reading-data state sees a running read of the recording file.
                StartOfflineMeasurement();

                SetNavigationButtonsState();
                m_viewerButtonState.SetInitialState();
                m_viewerButtonState.SetReadingDataState();
            }

            // The frame cap is pushed to the channel before the error handler is attached, so
            // reaching the cap produces error code 5555 and is handled in
            // m_recorderChannel_ErrorOccurred.
            m_recorderChannel.MaxFramesCount = m_maximumNumberOfFrames;
            // This subscribes once per document-info change. RefreshRecorderChannelEventHahdlers
            // removes and re-adds the same handler, so the two paths must stay in step or the
            // limit message may appear more than once.
            m_recorderChannel.ErrorOccurred += new EventHandler<EventArgs<ChannelErrorDescriptor>>(m_recorderChannel_ErrorOccurred);
        }


        /// <summary>
        /// Handles the ErrorOccurred event of the m_recorderChannel control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="TorsaZo.Core.CustomEventArgs.EventArgs&lt;TorsaZo.Core.Recorder.ChannelErrorDescriptor&gt;"/> instance containing the event data.</param>
        void m_recorderChannel_ErrorOccurred(object sender, EventArgs<ChannelErrorDescriptor> e)
        {
            // Code 5555 from the recorder channel is treated as the frame-limit signal; every
            // other error code is ignored by this handler. Which measurement is stopped depends on
            // whether a recording file is open: with a file the offline read is stopped, otherwise
            // the live capture.
            if (e.Object.Code == 5555)
            {
                if (m_file != null)
                {
                    StopOfflineMeasurement();
                    MessageBox.Show(TranslationDefault.FrvwFileMaximumNumberOfFramesReached, Translation.MsgInfoCaption, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    StopOnlineMeasurement();
                    MessageBox.Show(TranslationDefault.FrvwOnlineMaximumNumberOfFramesReached, Translation.MsgInfoCaption, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
        }

        protected override void RefreshRecorderChannelEventHahdlers(IToolInfo toolInfo)
        {
            // Detaching before the base class swaps or refreshes the channel, then attaching again
            // afterwards, keeps exactly one subscription on the current channel. Without the
            // removal, each refresh would add another handler and the limit message would be shown
            // once per refresh.
            m_recorderChannel.ErrorOccurred -= new EventHandler<EventArgs<ChannelErrorDescriptor>>(m_recorderChannel_ErrorOccurred);
            base.RefreshRecorderChannelEventHahdlers(toolInfo);
            m_recorderChannel.ErrorOccurred += new EventHandler<EventArgs<ChannelErrorDescriptor>>(m_recorderChannel_ErrorOccurred);
        }

        /// <summary>
        /// <c>StartRecordBtnClick</c> method.
        /// Handles start record action.
        /// </summary>
        /// <param name="sender">Event publisher</param>
        /// <param name="e">Event parameters</param>
        private void tsBtnStartRecording_Click(object sender, EventArgs e)
        {
            m_viewerButtonState.StartMeasurement();
        }

        /// <summary>
        /// <c>StopRecordBtnClick</c> method.
        /// Handles stop record action.
        /// </summary>
        /// <param name="sender">Event publisher</param>
        /// <param name="e">Event parameters</param>
        private void tsBtnStopRecording_Click(object sender, EventArgs e)
        {
            m_viewerButtonState.StopMeasurement();
        }

        /// <summary>
        /// <c>TakeSnapshotBtnClick</c> method.
        /// Handles take snapshot action.
        /// </summary>
        /// <param name="sender">Event publisher</param>
        /// <param name="e">Event parameters</param>
        private void tsBtnSnapshot_Click(object sender, EventArgs e)
        {
            TakeSnapshot();
        }

        /// <summary>
        /// <c>EditRecordingSettingsBtnClick</c> method.
        /// Handles edit recording settings action.
        /// </summary>
        /// <param name="sender">Event publisher</param>
        /// <param name="e">Event parameters</param>
        private void tsBtnEditRecordingSettings_Click(object sender, EventArgs e)
        {
            EditRecordingSettings();
        }

        /// <summary>
        /// <c>cbBoxRecordingTypeSelectedIndexChanged</c> method.
        /// Handles recording type comboBox select
        /// index changed action.
        /// </summary>
        /// <param name="sender">Event publisher</param>
        /// <param name="e">Event parameters</param>
        private void tsCmbRecordingType_SelectedIndexChanged(object sender, EventArgs e)
        {
            ToolStripComboBox tsCmbBox = sender as ToolStripComboBox;
            // Changes are ignored while the combo box is disabled, so setting its value from code
            // while it is disabled does not change the recording type.
            if (tsCmbBox != null && tsCmbBox.Enabled) 
            {
                SetRecordingType();
            }
        }

        /// <summary>
        /// <c>EditRecordingFilterBtnClick</c> method.
        /// Handles edit recording filter settings action.
        /// </summary>
        /// <param name="sender">Event publisher</param>
        /// <param name="e">Event parameters</param>
        private void tsBtnEditRecordingFilter_Click(object sender, EventArgs e)
        {
            EditRecordingFilter();
        }

        private void EditRecordingFilter()
        {
            if (m_currentRecordFilterSettings != null)
            {
                // The filter form mode follows the document kind: a tool document is a live
                // recording, anything else is an offline file.
                FilterMode filterMode = DocumentInfo is IToolInfo ?
                    FilterMode.Recording : FilterMode.View | FilterMode.Recording;

                using (FilterSettingsForm filterSettingsForm = new FilterSettingsForm(m_currentRecordFilterSettings,
                    m_recordingSettings.LastUsedFiles != null ? m_recordingSettings.LastUsedFiles.RecordingFilterPath : string.Empty, filterMode))
                {
                    if (filterSettingsForm.Initialize())
                    {
                        if (filterSettingsForm.ShowDialog() == DialogResult.OK)
                        {
                            // Only the file name is kept as the last-used filter. An empty result,
                            // or the same name as before, leaves the settings untouched.
                            String recordingFilter = Path.GetFileName(filterSettingsForm.FilterFilePath);
                            if (!string.IsNullOrEmpty(recordingFilter) &&
                                recordingFilter != m_recordingSettings.LastUsedFiles.RecordingFilter)
                            {
                                m_recordingSettings.LastUsedFiles.RecordingFilter = recordingFilter;
                                ApplyLastUsedFilesSettings();
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// <c>RecordingFilterOnOffBtnClick</c> method.
        /// Handles recording filter button option selection.
        /// </summary>
        /// <param name="sender">Event publisher</param>
        /// <param name="e">Event parameters</param>
        private void tsBtnRecordingFilterOnOff_Click(object sender, EventArgs e)
        {
            RecordingFilterOnOff();
        }

        private void RecordingFilterOnOff()
        {
            m_currentFilterTriggerState.IsFilter = tsBtnRecordingFilterOnOff.Checked;
        }

        /// <summary>
        /// <c>EditDisplayFilterBtnClick</c> method.
        /// Handles edit display filter settings action.
        /// </summary>
        /// <param name="sender">Event publisher</param>
        /// <param name="e">Event parameters</param>
        private void tsBtnEditDisplayFilter_Click(object sender, EventArgs e)
        {
            EditDisplayFilter();
        }

        private void EditDisplayFilter()
        {
            if (m_currentDisplayFilterSettings != null)
            {
                using (FilterSettingsForm filterSettingsForm = new FilterSettingsForm(m_currentDisplayFilterSettings,
                    m_recordingSettings.LastUsedFiles != null ? m_recordingSettings.LastUsedFiles.DisplayFilterPath : string.Empty, FilterMode.Display))
                {
                    if (filterSettingsForm.Initialize())
                    {
                        if (filterSettingsForm.ShowDialog() == DialogResult.OK)
                        {
                            String displayFilter = Path.GetFileName(filterSettingsForm.FilterFilePath);
                            if (!string.IsNullOrEmpty(displayFilter) &&
                                displayFilter != m_recordingSettings.LastUsedFiles.DisplayFilter)
                            {
                                m_recordingSettings.LastUsedFiles.DisplayFilter = displayFilter;
                                ApplyLastUsedFilesSettings();
                            }

                            // While a measurement is running the new display filter is not run
                            // over the buffer here; it is applied only when stopped with the
                            // filter switched on.
                            if (tsBtnDisplayFilterOnOff.Checked && !IsRunning)
                            {
                                // execute Display filter on frames stored in buffer
                                ExecuteDisplayFilter();
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// <c>DisplayFilterOnOffBtnClick</c> method.
        /// Handles display filter button option selection.
        /// </summary>
        /// <param name="sender">Event publisher</param>
        /// <param name="e">Event parameters</param>
        private void tsBtnDisplayFilterOnOff_CheckedChanged(object sender, EventArgs e)
        {
            // m_bUpdatingCheckStates marks a change made here to keep the menu item in step. While
            // it is set, the filter is not run again, so one user click filters only once.
            if (!m_bUpdatingCheckStates)
            {
                ExecuteDisplayFilter();
            }

            // The menu item is updated only if it differs, which stops the button and menu
            // handlers from triggering each other endlessly.
            if (tsMenuItemDisplayFilterOnOff.Checked != tsBtnDisplayFilterOnOff.Checked)
            {
                m_bUpdatingCheckStates = true;
                tsMenuItemDisplayFilterOnOff.Checked = tsBtnDisplayFilterOnOff.Checked;
                m_bUpdatingCheckStates = false;
            }
        }

        /// <summary>
        /// <c>EditStartTriggerBtnClick</c> method.
        /// Handles edit start trigger settings action.
        /// </summary>
        /// <param name="sender">Event publisher</param>
        /// <param name="e">Event parameters</param>
        private void tsBtnEditStartTrigger_Click(object sender, EventArgs e)
        {
            EditStartTrigger();
        }

        private void EditStartTrigger()
        {
            if (m_currentStartTriggerSettings != null)
            {
                // Start and stop triggers use different online and offline modes, chosen from
                // whether the document is a live tool.
                TriggerMode triggerMode = DocumentInfo is IToolInfo ?
                    TriggerMode.Start : TriggerMode.View | TriggerMode.Start;

                using (TriggerSettingsForm triggerSettingsForm = new TriggerSettingsForm(m_currentStartTriggerSettings,
                    m_recordingSettings.LastUsedFiles != null ? m_recordingSettings.LastUsedFiles.StartTriggerPath : string.Empty, triggerMode))
                {
                    if (triggerSettingsForm.Initialize())
                    {
                        if (triggerSettingsForm.ShowDialog() == DialogResult.OK)
                        {
                            String startTrigger = Path.GetFileName(triggerSettingsForm.TriggerFilePath);
                            if (!string.IsNullOrEmpty(startTrigger) &&
                                startTrigger != m_recordingSettings.LastUsedFiles.StartTrigger)
                            {
                                m_recordingSettings.LastUsedFiles.StartTrigger = startTrigger;
                                ApplyLastUsedFilesSettings();
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// <c>EditStopTriggerBtnClick</c> method.
        /// Handles edit stop trigger settings action.
        /// </summary>
        /// <param name="sender">Event publisher</param>
        /// <param name="e">Event parameters</param>
        private void tsBtnEditStopTrigger_Click(object sender, EventArgs e)
        {
            EditStopTrigger();
        }

        private void EditStopTrigger()
        {
            if (m_currentStopTriggerSettings != null)
            {
                TriggerMode triggerMode = DocumentInfo is IToolInfo ?
                    TriggerMode.Stop : TriggerMode.View | TriggerMode.Stop;

                using (TriggerSettingsForm triggerSettingsForm = new TriggerSettingsForm(m_currentStopTriggerSettings,
                    m_recordingSettings.LastUsedFiles != null ? m_recordingSettings.LastUsedFiles.StopTriggerPath : string.Empty, triggerMode))
                {
                    if (triggerSettingsForm.Initialize())
                    {
                        if (triggerSettingsForm.ShowDialog() == DialogResult.OK)
                        {
                            String stopTrigger = Path.GetFileName(triggerSettingsForm.TriggerFilePath);
                            if (!string.IsNullOrEmpty(stopTrigger) &&
                                stopTrigger != m_recordingSettings.LastUsedFiles.StopTrigger)
                            {
                                m_recordingSettings.LastUsedFiles.StopTrigger = stopTrigger;
                                ApplyLastUsedFilesSettings();
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// <c>StartTriggerOnOffBtnClick</c> method.
        /// Handles start trigger button option selection.
        /// </summary>
        /// <param name="sender">Event publisher</param>
        /// <param name="e">Event parameters</param>
        private void tsBtnStartTriggerOnOff_Click(object sender, EventArgs e)
        {
            StartTriggerOnOff();
        }

        private void StartTriggerOnOff()
        {
            m_currentFilterTriggerState.IsStartTrigger = tsBtnStartTriggerOnOff.Checked;
        }

        /// <summary>
        /// <c>StopTriggerOnOffBtnClick</c> method.
        /// Handles stop trigger button option selection.
        /// </summary>
        /// <param name="sender">Event publisher</param>
        /// <param name="e">Event parameters</param>
        private void tsBtnStopTriggerOnOff_Click(object sender, EventArgs e)
        {
            StopTriggerOnOff();
        }

        private void StopTriggerOnOff()
        {
            m_currentFilterTriggerState.IsStopTrigger = tsBtnStopTriggerOnOff.Checked;
        }

        /// <summary>
        /// <c>SaveBtnClick</c> method.
        /// Handles save action.
        /// </summary>
        /// <param name="sender">Event publisher</param>
        /// <param name="e">Event parameters</param>
        private void tsBtnSave_Click(object sender, EventArgs e)
        {
            SaveBtn();
        }

        private void SaveBtn()
        {
            // Saving is done only for the Instant recording type; for any other type this method
            // does nothing.
            if (m_recordingType == RecordingType.RECORDING_INSTANT)
            {
                using (SaveFileDialog saveFileDialog = new SaveFileDialog())
                {
                    String fileExtension = m_recorderChannel.ChannelDefinition.RecordFileExtension;
                    // "network" is the fallback base name when neither the assigned network nor
                    // the recording's grandparent directory gives a name.
                    string networkName = "network";
                    IToolInfo toolInfo = DocumentInfo as IToolInfo;
                    if (toolInfo != null &&
                        toolInfo.Tool != null && toolInfo.Tool.DeviceDescriptor != null && toolInfo.Tool.AssignedNetwork != null)
                    {
                        networkName = toolInfo.Tool.AssignedNetwork.Name;
                    }
                    else
                    {
                        TorsaZoDirectory torsaZoDirectory = TorsaZoFile.ParentDirectory.Parent;
                        if (torsaZoDirectory != null)
                        {
                            networkName = torsaZoDirectory.DirectoryInfo.Name; 
                        }
                    }

                    saveFileDialog.RestoreDirectory = true;
                    saveFileDialog.Filter = TranslationDefault.FrvwSaveRecFilesFilteringMsgFormat(fileExtension);
                    saveFileDialog.DefaultExt = fileExtension;
                    // The suggested name is the network name, a dot, a time stamp and then the
                    // channel's record extension. For example, with a network called Line1 and the
                    // extension ".rec", the result is "Line1.<stamp>.rec".
                    saveFileDialog.FileName = string.Format("{0}.{1}{2}", networkName, TorsaZoConfiguration.TimeStampForFileName, fileExtension);
                    if (m_recorderChannel.RecordsDirectory.DirectoryInfo.Exists)
                    {
                        saveFileDialog.InitialDirectory = m_recorderChannel.RecordsDirectory.DirectoryInfo.FullName;
                    }

                    if (saveFileDialog.ShowDialog() == DialogResult.OK)
                    {
                        // The form is repainted before the wait cursor is shown, so the area under
                        // the closed dialog is redrawn before the save blocks the UI thread.
                        Refresh();

                        Cursor saveCursor = Cursor;
                        Cursor = Cursors.WaitCursor;

                        if (saveFileDialog.FileName != "")
                        {
                            // An existing file is deleted before the buffer is written, so the new
                            // file replaces it rather than being added to it.
                            if (File.Exists(saveFileDialog.FileName))
                            {
                                File.Delete(saveFileDialog.FileName);
                            }

                            m_recorderChannel.SaveInstantBuffer(saveFileDialog.FileName);
                            // This flag stops SaveChanges from asking again to save data that is
                            // already on disk.
                            m_bFileSaved = true;
                        }

                        // If SaveInstantBuffer throws, this line is skipped and the wait cursor
                        // stays in place.
                        Cursor = saveCursor;
                    }
                }
            }
        }

        /// <summary>
        /// <c>PrintBtnClick</c> method.
        /// Handles print action.
        /// </summary>
        /// <param name="sender">Event publisher</param>
        /// <param name="e">Event parameters</param>
        private void tsBtnPrint_Click(object sender, EventArgs e)
        {
            PrintFramesRange();
        }

        /// <summary>
        /// <c>SearchBtnClick</c> method.
        /// Handles search button action.
        /// </summary>
        /// <param name="sender">Event publisher</param>
        /// <param name="e">Event parameters</param>
        private void tsBtnSearch_Click(object sender, EventArgs e)
        {
            SearchFrames();
        }

        /// <summary>
        /// <c>FindTsMenuItemClick</c> method.
        /// Handles Find item from Search menu action.
        /// </summary>
        /// <param name="sender">Event publisher</param>
        /// <param name="e">Event parameters</param>
        private void tsMenuItemFind_Click(object sender, EventArgs e)
        {
            //开启查找功能
            SearchFrames();
        }

        /// <summary>
        /// <c>btnSearchNextClick</c> method.
        /// Handles toolStrip's Search Next button action.
        /// </summary>
        /// <param name="sender">Event publisher</param>
        /// <param name="e">Event parameters</param>
        private void tsBtnSearchNext_Click(object sender, EventArgs e)
        {
            m_searchFrameEventArgs.SearchMode = SearchFrameMode.Next;
            OnSearchFrame(this, m_searchFrameEventArgs);
        }

        /// <summary>
        /// <c>FindNextTsMenuItemClick</c> method.
        /// Handles Find Next item from Search menu action.
        /// </summary>
        /// <param name="sender">Event publisher</param>
        /// <param name="e">Event parameters</param>
        private void tsMenuItemFindNext_Click(object sender, EventArgs e)
        {
            m_searchFrameEventArgs.SearchMode = SearchFrameMode.Next;
            OnSearchFrame(this, m_searchFrameEventArgs);
        }

        /// <summary>
        /// <c>btnSearchPreviousClick</c> method.
        /// Handles toolStrip's Search Previous button action.
        /// </summary>
        /// <param name="sender">Event publisher</param>
        /// <param name="e">Event parameters</param>
        private void tsBtnSearchPrevious_Click(object sender, EventArgs e)
        {
            m_searchFrameEventArgs.SearchMode = SearchFrameMode.Previous;
            OnSearchFrame(this, m_searchFrameEventArgs);
        }

        /// <summary>
        /// <c>FindPreviousTsMenuItemClick</c> method.
        /// Handles Find Previous item from Search menu action.
        /// </summary>
        /// <param name="sender">Event publisher</param>
        /// <param name="e">Event parameters</param>
        private void tsMenuItemFindPrevious_Click(object sender, EventArgs e)
        {
            m_searchFrameEventArgs.SearchMode = SearchFrameMode.Previous;
            OnSearchFrame(this, m_searchFrameEventArgs);
        }

        /// <summary>
        /// <c>GoToFrameTsBtnClick</c> method.
        /// Handles toolStrip's Go To Frame button action.
        /// </summary>
        /// <param name="sender">Event publisher</param>
        /// <param name="e">Event parameters</param>
        private void tsBtnGoToFrameNumber_Click(object sender, EventArgs e)
        {
            GoToFrame();
        }

        /// <summary>
        /// <c>GotoTsMenuItemClick</c> method.
        /// Handles Go To item from Edit menu action.
        /// </summary>
        /// <param name="sender">Event publisher</param>
        /// <param name="e">Event parameters</param>
        private void tsMenuItemGoto_Click(object sender, EventArgs e)
        {
            GoToFrame();
        }

        /// <summary>
        /// <c>FirstTsBtnClick</c> method.
        /// Handles First button action in
        /// data grid view editor.
        /// </summary>
        /// <param name="sender">Event publisher</param>
        /// <param name="e">Event parameters</param>
        private void tsBtnFirst_Click(object sender, EventArgs e)
        {
            SetFirstDisplayedRow(0);
        }

        /// <summary>
        /// <c>LastTsBtnClick</c> method.
        /// Handles Last button action in
        /// data grid view editor.
        /// </summary>
        /// <param name="sender">Event publisher</param>
        /// <param name="e">Event parameters</param>
        private void tsBtnLast_Click(object sender, EventArgs e)
        {
            // If the grid is empty, this passes -1.
            SetFirstDisplayedRow(dgvFrames.RowCount - 1);
        }

        /// <summary>
        /// <c>NextTsBtnClick</c> method.
        /// Handles Next button action in
        /// data grid view editor.
        /// </summary>
        /// <param name="sender">Event publisher</param>
        /// <param name="e">Event parameters</param>
        private void tsBtnNext_Click(object sender, EventArgs e)
        {
            // The next page starts just after the fully visible rows and is kept within the last
            // row. For example, with first row 40, 20 rows visible and 50 rows in all, the next
            // first row is 49.
            int nextFrameIndex = dgvFrames.FirstDisplayedScrollingRowIndex + dgvFrames.DisplayedRowCount(false);
            SetFirstDisplayedRow(nextFrameIndex < dgvFrames.RowCount ? nextFrameIndex : dgvFrames.RowCount - 1);
        }

        /// <summary>
        /// <c>PreviousTsBtnClick</c> method.
        /// Handles Previous button action in
        /// data grid view editor.
        /// </summary>
        /// <param name="sender">Event publisher</param>
        /// <param name="e">Event parameters</param>
        private void tsBtnPrevious_Click(object sender, EventArgs e)
        {
            // The previous page is one screen earlier and never goes below row 0. For example,
            // with first row 10 and 20 rows visible, it starts at row 0.
            int previousFrameIndex = dgvFrames.FirstDisplayedScrollingRowIndex - dgvFrames.DisplayedRowCount(false);
            SetFirstDisplayedRow(previousFrameIndex > -1 ? previousFrameIndex : 0);
        }

        /// <summary>
        /// <c>DPTsBtnCheckedChanged</c> method.
        /// Handles Data Protocol button action.
        /// </summary>
        /// <param name="sender">Event publisher</param>
        /// <param name="e">Event parameters</param>
        private void tsBtnDP_CheckedChanged(object sender, EventArgs e)
        {
            ExecuteProtocolLevel();
            // Only differing states are copied to the menu item, to limit feedback between the
            // button and the menu.
            if (tsMenuItemDP.Checked != tsBtnDP.Checked)
            {
                tsMenuItemDP.Checked = tsBtnDP.Checked;
            }
        }

        /// <summary>
        /// <c>FDLTsBtnCheckedChanged</c> method.
        /// Handles FDL button action.
        /// </summary>
        /// <param name="sender">Event publisher</param>
        /// <param name="e">Event parameters</param>
        private void tsBtnFDL_CheckedChanged(object sender, EventArgs e)
        {
            ExecuteProtocolLevel();
            if (tsMenuItemFDL.Checked != tsBtnFDL.Checked)
            {
                tsMenuItemFDL.Checked = tsBtnFDL.Checked;
            }
        }

        /// <summary>
        /// <c>OpenColorSettingsEventHandler</c> method.
        /// Handles open color settings form.
        /// </summary>
        /// <param name="sender">Event publisher</param>
        /// <param name="e">Event parameters</param>
        private void tsBtnColorSettings_Click(object sender, EventArgs e)
        {
            ColorSettings();
        }

        private void ColorSettings()
        {
            // This form is created without a using block.
            FramesGridColorSettingsForm framesGridColorSettingsForm = new FramesGridColorSettingsForm();
            // The Apply button can change settings while the dialog is still open. On Cancel the
            // settings file is loaded again and the style cache refreshed, which undoes any
            // changes already applied.
            framesGridColorSettingsForm.ApplyPressed += FramesGridColorSettingsForm_ApplyPressed;

            if (framesGridColorSettingsForm.ShowDialog() == DialogResult.OK)
            {
                ApplyFramesGridColorSettings(); 
            }
            else
            {
                FrameViewerSettings.Load();
                FramesGridRowStylesCache.Instance.RefreshCache();
            }
        }

        /// <summary>
        /// <c>FdlDecodingTsBtnClick</c> method.
        /// Handles data grid fdl decoding button action.
        /// </summary>
        /// <param name="sender">Event publisher</param>
        /// <param name="e">Event parameters</param>
        private void tsBtnFdlDecoding_Click(object sender, EventArgs e)
        {
            FdlDecoding();
        }

        private void FdlDecoding()
        {           
            // The row styles are reset and rebuilt before the grid is redrawn, so rows are painted
            // with styles for the new decoding level. The chosen level is saved as FDL or DP.
            m_framesBufferObject.ResetGridStyles();
            UpdateBufferGridStyles();
            dgvFrames.Invalidate();

            if (tsBtnFdlDecoding.Checked)
            {
                FrameViewerSettings.Instance.DecodingLevel = DecodingLevel.FDL.ToString();
            }
            else
            {
                FrameViewerSettings.Instance.DecodingLevel = DecodingLevel.DP.ToString();
            }
        }

        /// <summary>
        /// <c>tsBtnIdleTimeInBits_Click</c> method.
        ///  Handles IdleTimeInBits button action.
        /// </summary>
        /// <param name="sender">Event publisher</param>
        /// <param name="e">Event parameters</param>
        private void tsBtnIdleTimeInBits_Click(object sender, EventArgs e)
        {
            IdleTimeInBits();
        }

        private void IdleTimeInBits()
        {
            // Each time-format change builds its formatter from the recording header, and the idle
            // and bit formats also take the baud rate. The format is kept in the settings, and
            // both the grid and the frame details are redrawn. Choosing the format already in use
            // does nothing.
            if (m_timeFormatter.TimeFormat != TimeFormat.TimeIdleBits)
            {
                m_timeFormatter = new TimeIdleBitsFormatter(m_recorderFileHeader.DateTime, m_recorderFileHeader.BaudRate);
                FrameViewerSettings.Instance.TimeFormat = m_timeFormatter.TimeFormat.ToString();
                dgvFrames.Invalidate();
                LoadFrameDetails(m_framesBufferObject.CurrentFrame);
            }
        }

        /// <summary>
        /// <c>tsBtnIdleTimeInSeconds_Click</c> method.
        /// Handles IdleTimeInSeconds button action.
        /// </summary>
        /// <param name="sender">Event publisher</param>
        /// <param name="e">Event parameters</param>
        private void tsBtnIdleTimeInSeconds_Click(object sender, EventArgs e)
        {
            IdleTimeInSeconds();
        }

        private void IdleTimeInSeconds()
        {
            if (m_timeFormatter.TimeFormat != TimeFormat.TimeIdleSeconds)
            {
                m_timeFormatter = new TimeIdleSecondsFormatter(m_recorderFileHeader.DateTime, m_recorderFileHeader.BaudRate);
                FrameViewerSettings.Instance.TimeFormat = m_timeFormatter.TimeFormat.ToString();
                dgvFrames.Invalidate();
                LoadFrameDetails(m_framesBufferObject.CurrentFrame);
            }
        }

        /// <summary>
        /// <c>tsBtnDeltaTimeInBits_Click</c> method.
        /// Handles DeltaTimeInBits button action.
        /// </summary>
        /// <param name="sender">Event publisher</param>
        /// <param name="e">Event parameters</param>
        private void tsBtnDeltaTimeInBits_Click(object sender, EventArgs e)
        {
            DeltaTimeInBits();
        }

        private void DeltaTimeInBits()
        {
            if (m_timeFormatter.TimeFormat != TimeFormat.TimeDeltaBits)
            {
                m_timeFormatter = new TimeDeltaBitsFormatter(m_recorderFileHeader.DateTime, m_recorderFileHeader.BaudRate);
                FrameViewerSettings.Instance.TimeFormat = m_timeFormatter.TimeFormat.ToString();
                dgvFrames.Invalidate();
                LoadFrameDetails(m_framesBufferObject.CurrentFrame);
            }
        }

        /// <summary>
        /// <c>tsBtnDetaTimeInSeconds_Click</c> method.
        /// Handles DeltaTimeInSeconds button action.
        /// </summary>
        /// <param name="sender">Event publisher</param>
        /// <param name="e">Event parameters</param>
        private void tsBtnDetaTimeInSeconds_Click(object sender, EventArgs e)
        {
            DetaTimeInSeconds();
        }

        private void DetaTimeInSeconds()
        {
            if (m_timeFormatter.TimeFormat != TimeFormat.TimeDeltaSeconds)
            {
                // Unlike the bit formatters, the delta-seconds formatter takes only the header
                // date and time, not the baud rate.
                m_timeFormatter = new TimeDeltaSecondsFormatter(m_recorderFileHeader.DateTime);
                FrameViewerSettings.Instance.TimeFormat = m_timeFormatter.TimeFormat.ToString();
                dgvFrames.Invalidate();
                LoadFrameDetails(m_framesBufferObject.CurrentFrame);
            }
        }

        /// <summary>
        /// <c>tsBtnTimeSinceStartOfRecording_Click</c> method.
        /// Handles TimeSinceStartOfRecording button action.
        /// </summary>
        /// <param name="sender">Event publisher</param>
        /// <param name="e">Event parameters</param>
        private void tsBtnTimeSinceStartOfRecording_Click(object sender, EventArgs e)
        {
            TimeSinceStartOfRecording();
        }

        private void TimeSinceStartOfRecording()
        {
            if (m_timeFormatter.TimeFormat != TimeFormat.TimeFromStartOfRec)
            {
                m_timeFormatter = new TimeFromStartOfRecFormater(m_recorderFileHeader.DateTime);
                FrameViewerSettings.Instance.TimeFormat = m_timeFormatter.TimeFormat.ToString();
                dgvFrames.Invalidate();
                LoadFrameDetails(m_framesBufferObject.CurrentFrame);
            }
        }

        /// <summary>
        /// <c>tsBtnTimeOfDay_Click</c> method.
        /// Handles TimeOfDay button action.
        /// </summary>
        /// <param name="sender">Event publisher</param>
        /// <param name="e">Event parameters</param>
        private void tsBtnTimeOfDay_Click(object sender, EventArgs e)
        {
            TimeOfDay();
        }

        private void TimeOfDay()
        {
            if (m_timeFormatter.TimeFormat != TimeFormat.TimeOfDay)
            {
                m_timeFormatter = new TimeOfDayFormater(m_recorderFileHeader.DateTime);
                FrameViewerSettings.Instance.TimeFormat = m_timeFormatter.TimeFormat.ToString();
                dgvFrames.Invalidate();
                LoadFrameDetails(m_framesBufferObject.CurrentFrame);
            }
        }

        /// <summary>
        /// <c>tsDropDownTimeOptions_DropDownOpening</c> method.
        /// Handles TimeOptions DropDown opening event.
        /// </summary>
        /// <param name="sender">Event publisher</param>
        /// <param name="e">Event parameters</param>
        private void tsDropDownTimeOptions_DropDownOpening(object sender, EventArgs e)
        {
            TimeOptionsOpening();
        }

        private void TimeOptionsOpening()
        {
            // Each drop-down item's Tag holds its TimeFormat. Only the item that matches the
            // active formatter is checked; items with no TimeFormat tag are always unchecked.
            // Every drop-down item is cast to ToolStripMenuItem, so the list is expected to hold
            // only menu items.
            TimeFormat? timeclick;
            foreach (var timeitem in tsDropDownTimeOptions.DropDownItems)
            {
                timeclick = (timeitem as ToolStripMenuItem).Tag as TimeFormat?;
                if (timeclick != null)
                {
                    if ((TimeFormat)timeclick == m_timeFormatter.TimeFormat)
                        (timeitem as ToolStripMenuItem).Checked = true;
                    else
                        (timeitem as ToolStripMenuItem).Checked = false;
                }
                else
                {
                    (timeitem as ToolStripMenuItem).Checked = false;
                }
            }
        }
        #endregion
    }
}
