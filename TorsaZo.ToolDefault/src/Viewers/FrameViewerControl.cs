/*
 * A WinForms viewer control that shows recorded bus frames in a grid, along with decoded and
 * hexadecimal detail panes, and toolbar and menu commands for recording, filters, triggers,
 * search, bookmarks and printing. The constructor builds the designer controls and merges this
 * viewer's status strip and menu strip into the ones the base viewer owns. Initialize must run
 * before the viewer is used. It points the base toolbar field at this viewer's strip and prepares
 * the frame grid. It then creates a FramesBuffer bound to the recorder channel and subscribes to
 * its events. After that it sets up the toolbar, settings, decoding level and time formatter, and
 * it calls the base Initialize last. Device-state updates and the running checks read the shared
 * recorder channel, so recording commands follow the connection and trace state.
 */
using TorsaZo.Configuration;
using TorsaZo.Configuration.Definitions;
using TorsaZo.Core;
using TorsaZo.Core.CustomEventArgs;
using TorsaZo.Core.Recorder;
using TorsaZo.Core.Settings;
using TorsaZo.Core.UseMode;
using TorsaZo.Core.Viewers;
using TorsaZo.ToolDefault.Controls;
using TorsaZo.ToolDefault.Settings;
using TorsaZo.Wrappers.DateTimeFormatters;
using Microsoft.Reporting.WinForms;
using Calrito.Controls;
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace TorsaZo.ToolDefault.Viewers
{
    [ViewerLicense(true)]
    public partial class FrameViewerControl : RecorderViewer, IUseModeProvider, ISettings
    {
        private const int FRAME_HEADER_LENGTH = 32;
        /// <summary>
        /// File name of the RDLC report definition, the local report format used by the imported
        /// Microsoft.Reporting.WinForms library.
        /// </summary>
        private const string PRINT_FRAMES_REPORT = "Frames.rdlc";
        private const int FDL_BEGIN_INDEX = 128;
        private const int FDL_END_INDEX = 140;
        private const int HOVER_MILLISECONDS_MIN = 500;
        private const int HOVER_MILLISECONDS_MAX = 7000;

        /// <summary>
        /// Created once in the constructor, after the strip merges, and never reassigned because
        /// the field is readonly.
        /// </summary>
        private readonly FrameViewerBookmarks m_bookmarks;
        private FilterTriggerState m_currentFilterTriggerState;
        private FilterTriggerState m_runningFilterTriggerState;
        private ProtocolLevelState m_currentProtocolLevelState;
        private ProtocolLevelState m_runningProtocolLevelState;
        private RecordingSettings m_recordingSettings = null;
  
        private int m_rightClikedRowIndex = -1;
        /// <summary>
        /// An enum field can hold a cast value that need not match any named member, so -1 can be
        /// told apart from real recording types.
        /// </summary>
        private RecordingType m_recordingType = (RecordingType)(-1); // no recording type chosen yet
        /// <summary>
        /// Starts at -1 and is changed only through the public MaximumNumberOfFrames property in
        /// the code shown here.
        /// </summary>
        private int m_maximumNumberOfFrames = -1;
        private bool m_bUpdatingCheckStates = false;
        private FilterSettings m_currentRecordFilterSettings = null;
        private FilterSettings m_currentDisplayFilterSettings = null;
        private TriggerSettings m_currentStartTriggerSettings = null;
        private TriggerSettings m_currentStopTriggerSettings = null;
        private SearchSettings m_currentSearchSettings = null;
        private SearchSettingsForm m_frmEditSearch = null;
        private SearchFrameEventArgs m_searchFrameEventArgs = null;
        private bool m_bFileSaved = false;
        private int m_estimatedFramesCount;
        /// <summary>
        /// Created in Initialize, not in the constructor, because it needs the recorder channel.
        /// Members that use it are only valid after Initialize has run.
        /// </summary>
        private FramesBuffer m_framesBufferObject;
        private FrameViewerGoToForm m_gotoForm = null;
        private RecordingFileHeader m_recorderFileHeader;
        private DateTime m_startLongTermRecordingTime;
        private TimeFormaterBase m_timeFormatter;
        /// <summary>
        /// Stays null until assigned elsewhere. UpdateDeviceState checks for null before calling
        /// it, so a connected device with no button-state object leaves the buttons unchanged.
        /// </summary>
        private IViewerButtonState m_viewerButtonState = null;
        private Control m_previousNode = new Control();

        /// <summary>
        /// Read only inside Initialize, so it must be set before Initialize is called for the
        /// frame-data context menus to be attached.
        /// </summary>
        private bool m_showTFrame = false;
        private DateTime m_dtMouseEnter;

        private SplitContainer splitContFrameViewer;
        private SplitContainer splitContFrameDetails;
        private FlickerFreeTreeView tvFrameDecoded;
        private TextBox txtFrameData;
        private StatusStrip ssFrameViewer;
        private ToolStrip tsFrameViewer;
        private ToolStripSeparator tsSepRecorder;
        private ToolStripStatusLabel tsStatusBufferUsage;
        private ToolStripProgressBarWithText tsProgressBufferUsage;
        private ToolStripButton tsBtnEditRecordingFilter;
        private ToolStripButton tsBtnGoToFrame;
        private ToolStripSeparator tsSepFilterTrigger;
        private ToolStripSeparator tsSepNavigation;
        private ToolStripButton tsBtnColorSettings;
        private ToolStripDropDownButton tsDropDownProtocolLevel;
        private ToolStripDropDownButton tsDropDownTimeOptions;
        private ToolStripButton tsBtnPrint;
        private ToolStripButton tsBtnSave;
        private ToolStripSeparator tsSepSavePrint;
        private ToolStripButton tsBtnSearch;
        private ToolStripButton tsBtnFirst;
        private ToolStripButton tsBtnPrevious;
        private ToolStripButton tsBtnNext;
        private ToolStripButton tsBtnLast;
        private ToolStripButton tsBtnEditDisplayFilter;
        private ToolStripButton tsBtnRecordingFilterOnOff;
        private ToolStripButton tsBtnEditStopTrigger;
        private ToolStripButton tsBtnEditStartTrigger;
        private ToolStripButton tsBtnStartTriggerOnOff;
        private ToolStripButton tsBtnStopTriggerOnOff;
        private ToolStripButton tsBtnDisplayFilterOnOff;
        private ToolStripButton tsBtnStopRecording;
        private ToolStripButton tsBtnStartRecording;
        private ToolStripButton tsBtnEditRecordingSettings;
        private ToolStripComboBox tsCmbRecordingType;
        private ToolStripButton tsBtnFdlDecoding;
        private MenuStrip msFrameViewer;
        private ToolStripMenuItem tsMenuItemFrameEdit;
        private ToolStripMenuItem tsMenuItemEditBookmarks;
        private ToolStripMenuItem tsMenuItemBookmarkCreateDelete;
        private ToolStripMenuItem tsMenuItemBookmarkNext;
        private ToolStripMenuItem tsMenuItemBookmarkPrevious;
        private ToolStripMenuItem tsMenuItemBookmarkDisableAll;
        private ToolStripMenuItem tsMenuItemBookmarkEnableAll;
        private ToolStripMenuItem tsMenuItemBookmarkDeleteAll;
        private ToolStripMenuItem tsMenuItemHidden;
        private ToolStripMenuItem tsMenuItemPrintFramesRange;
        private ContextMenuStrip cmsBookmark;
        private ToolStripMenuItem tsCsmMenuItemBookmarkCreate;
        private ToolStripMenuItem tsCsmMenuItemBookmarkDelete;
        private FramesDataGridView dgvFrames;
        private GroupBox gbLongTermRecordingInfo;
        private TableLayoutPanel tblHeader;
        private TableLayoutPanel tableLayoutPanel1;
        private Label lblFileName;
        private Label lblTimeElapsed;
        private Label lblTimeElapsedText;
        private Label lblFileNameText;
        private Label lblFileSizeText;
        private Label lblTelegramsText;
        private Label lblFileSize;
        private Label lblTelegrams;
        private ToolStripStatusLabel tsStatusLabelSelectedRows;
        private ToolStripStatusLabel tsStatusLabelTotalCount;
        private ToolStripButton tsBtnSnapshot;
        private Timer timerRefreshLongTermRecInfo;
        private Label lblSnapshotInfo;
        private Label lblSnapshotInfoText;
        private BackgroundWorker bkgWorkerTakeSnapshot;
        private FlickerFreeTreeView tvFrameHexadecimal;
        private ContextMenuStrip cmsShowFrameData;
        private ToolStripMenuItem tsMenuItemShowFrameData;
        private ContextMenuStrip cmsShowHexadecimalDisplay;
        private ToolStripMenuItem tsMenuItemShowHexadecimal;
        private BackgroundWorker bwGetPrintFrames;
        private Timer timerRefreshBaudrate;
        private ToolStripMenuItem tsMenuItemEditSearch;
        private ToolStripMenuItem tsMenuItemEditGoTo;
        private BackgroundWorker bwDisplayFilter;
        private ToolStripButton tsBtnReload;
        private ToolStripMenuItem tsMenuItemSettings;
        private ToolStripStatusLabel tsStatusFramePositions;
        private ToolStripStatusLabel tsStatusFramesDiffTime;
        private ToolStripStatusLabel tsStatusFramesIdleTime;
        private ContextMenuStrip cmsTsProtocolLevel;
        private ToolStripMenuItem tsBtnDP;
        private ToolStripMenuItem tsBtnFDL;
        private ContextMenuStrip cmsTsTimeOptions;
        private ToolStripMenuItem tsBtnTimeOfDay;
        private ToolStripMenuItem tsBtnTimeSinceStartOfRecording;
        private ToolStripMenuItem tsBtnDeltaTimeInSeconds;
        private ToolStripMenuItem tsBtnDeltaTimeInBits;
        private ToolStripMenuItem tsBtnIdleTimeInSeconds;
        private ToolStripMenuItem tsBtnIdleTimeInBits;
        protected ToolStripMenuItem tsMenuItemFrameMeasurement;
        protected ToolStripMenuItem tsMenuItemSnapshot;
        protected ToolStripMenuItem tsMenuItemEditRecordingSettings;
        protected ToolStripSeparator toolStripSeparator1;
        protected ToolStripMenuItem tsMenuItemEditRecordingFilter;
        private ToolStripMenuItem tsMenuItemEditDisplayFilter;
        private ToolStripMenuItem tsMenuItemEditStartTrigger;
        private ToolStripMenuItem tsMenuItemEditStopTrigger;
        private ToolStripMenuItem tsMenuItemRecordingFilterOnOff;
        private ToolStripMenuItem tsMenuItemDisplayFilterOnOff;
        private ToolStripMenuItem tsMenuItemStartTriggerOnOff;
        private ToolStripMenuItem tsMenuItemStopTriggerOnOff;
        private ToolStripMenuItem tsMenuItemReload;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripMenuItem tsMenuItemSave;
        private ToolStripMenuItem tsMenuItemPrint;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripMenuItem tsMenuItemSearch;
        private ToolStripMenuItem tsMenuItemGoToFrame;
        private ToolStripMenuItem tsMenuItemFirst;
        private ToolStripMenuItem tsMenuItemPrevious;
        private ToolStripMenuItem tsMenuItemNext;
        private ToolStripMenuItem tsMenuItemLast;
        private ToolStripSeparator toolStripSeparator4;
        private ToolStripMenuItem tsMenuItemColorSettings;
        private ToolStripMenuItem tsMenuItemFdlDecoding;
        private ToolStripMenuItem tsMenuItemProtocolLevel;
        private ToolStripMenuItem tsMenuItemDP;
        private ToolStripMenuItem tsMenuItemFDL;
        private ToolStripMenuItem tsMenuItemTimeOptions;
        private ToolStripMenuItem tsMenuItemTimeOfDay;
        private ToolStripMenuItem tsMenuItemTimeSinceStartOfRecording;
        private ToolStripMenuItem tsMenuItemDeltaTimeInSeconds;
        private ToolStripMenuItem tsMenuItemDeltaTimeInBits;
        private ToolStripMenuItem tsMenuItemIdleTimeInSeconds;
        private ToolStripMenuItem tsMenuItemIdleTimeInBits;
        private ToolStripMenuItem tsMenuItemRecordingType;
        private ToolStripMenuItem tsMenuItemInstantRecording;
        private ToolStripMenuItem tsMenuItemLongTermTecording;
        private ToolStripMenuItem tsMenuItemEditSearchNext;
        private ToolStripMenuItem tsMenuItemEditSearchPrevious;
        private ContextMenuStrip cmsEdit;
        private ToolStripMenuItem tsMenuItemFindNext;
        private ToolStripMenuItem tsMenuItemFindPrevious;
        private ToolStripMenuItem tsMenuItemFind;
        private ToolStripMenuItem tsMenuItemGoTo;
        private ToolStripButton tsBtnFindNext;
        private ToolStripButton tsBtnFindPrevious;
        private ToolStripSeparator tsSepSearch;
        private ToolStripMenuItem tsCsmMenuItemBookmarkNext;
        private ToolStripMenuItem tsCsmMenuItemBookmarkPrevious;
        private ToolStripMenuItem tsCsmMenuItemBookmarkDisableAll;
        private ToolStripMenuItem tsCsmMenuItemBookmarkEnableAll;
        private ToolStripMenuItem tsCsmMenuItemBookmarkDeleteAll;
        private ToolStripMenuItem tsMenuItemBookmarkCreate;
        private ToolStripMenuItem tsMenuItemBookmarkDelete;
        private BookmarkLegend bookmarkLegend;
        private Timer timShowLegendToolTip;
        private IContainer components = null;

        public FrameViewerControl()
        {
            // This base-class field is cleared before the designer code builds the controls.
            m_providesAutoMeasSequence = false;
            InitializeComponent();

            // Layout is suspended while the merge moves items into the base status strip.
            // ResumeLayout(false) skips an immediate pass, and the single PerformLayout call then
            // lays out the merged strip once.
            base.ssViewer.SuspendLayout();
            // ToolStripManager.Merge moves the source strip's items into the target according to
            // each item's MergeAction. After this, the frame viewer's status labels appear in the
            // base viewer's status strip.
            ToolStripManager.Merge(this.ssFrameViewer, base.ssViewer);
            base.ssViewer.ResumeLayout(false);
            base.ssViewer.PerformLayout();

            // The frame viewer's menu items are merged into the base recorder viewer's menu strip
            // in the same way, so both menus appear as one.
            ToolStripManager.Merge(this.msFrameViewer, this.msRecorderViewer);
            m_bookmarks = new FrameViewerBookmarks();

            // Keeps the second pane of the details splitter at least 250 pixels wide when the user
            // drags the splitter.
            this.splitContFrameDetails.Panel2MinSize = 250;
            // The base Activated event carries a bool payload, and ViewerActivated handles it.
            base.Activated += new EventHandler<TorsaZo.Core.CustomEventArgs.EventArgs<bool>>(ViewerActivated);
        }
        /// <summary>
        /// True when the Trace flag is set in the channel's RunningMeasurement bit mask, whatever
        /// other flags are set. For example, a mask holding Trace plus another flag gives Trace
        /// after the AND, so the result is true.
        /// </summary>
        private bool IsRunning
        {
            get { return (m_recorderChannel.RunningMeasurement & RunningMeasurement.Trace) == RunningMeasurement.Trace;}
        }

        /// <summary>
        /// Has effect only when set before Initialize, because the context menus are attached there
        /// and nowhere else in the code shown here.
        /// </summary>
        public bool ShowTFrame { get { return m_showTFrame; }  set { m_showTFrame = value; } }

        public int MaximumNumberOfFrames { get { return m_maximumNumberOfFrames; } set { m_maximumNumberOfFrames = value; } }

        public override bool Initialize()
        {
            // Removes the base class handlers from the main start and stop buttons, so the base
            // reactions to their Enabled changes do not run for this viewer. Removing a handler
            // that is not attached does nothing.
            tsBtnMainStart.EnabledChanged -= base.tsBtnMainStart_EnabledChanged;
            tsBtnMainStop.EnabledChanged -= base.tsBtnMainStop_EnabledChanged;

            // The base class works with m_toolStrip, so pointing it at this viewer's toolbar makes
            // the base logic act on these buttons.
            m_toolStrip = tsFrameViewer;

            // Columns are created before the bookmark and edit context menus are attached to the
            // grid.
            dgvFrames.InitializeColumns();
            dgvFrames.BookmarksMenuStrip = cmsBookmark;
            dgvFrames.ContextMenuStrip = cmsEdit;
            // The buffer is built on the recorder channel. Its frame-count, local-buffer and
            // current-frame events are wired right away, before toolbar and settings setup, which
            // comes next in this method.
            m_framesBufferObject = new FramesBuffer(m_recorderChannel);
            m_framesBufferObject.RecorderFramesCountChanged += new EventHandler(m_framesBufferObject_RecorderFramesCountChanged);
            m_framesBufferObject.LocalBufferUpdated += new EventHandler(m_framesBufferObject_LocalBufferUpdated);
            m_framesBufferObject.CurrentFrameChanged += new EventHandler(m_framesBufferObject_CurrentFrameChanged);
            InitializeToolStrip();

            this.tsMenuItemFrameEdit.MergeAction = MergeAction.Append;
            this.tsMenuItemFrameEdit.MergeAction = MergeAction.MatchOnly;

            InitializeSettings();
            // Stamps the recording file header with the current local time. This runs after
            // InitializeSettings and before the decoding level and time formatter are set up.
            m_recorderFileHeader.DateTime = DateTime.Now;
            InitializeDecodingLevel();
            InitializeTimeFormatter();
            
            // The context menus that switch between the hexadecimal tree and the frame-data text
            // box are attached only when ShowTFrame is true. Otherwise neither pane has a context
            // menu from this method.
            if (m_showTFrame)
            {
                this.tvFrameHexadecimal.ContextMenuStrip = cmsShowFrameData;
                this.txtFrameData.ContextMenuStrip = cmsShowHexadecimalDisplay;
            }

            // Base initialization runs last, after all of the frame viewer's own setup, and its
            // result is what callers receive.
            return base.Initialize();
		}
        protected override void UpdateDeviceState(DeviceDescriptor deviceDescriptor)
        {
            // The base class handles the device state first, and this override then adjusts the
            // recording controls on top of that.
            base.UpdateDeviceState(deviceDescriptor);
            // Any state other than ToolStateConnected disables starting, stopping and choosing the
            // recording type, so no recording can be started without a connected tool.
            if (deviceDescriptor.DeviceState != DeviceState.ToolStateConnected)
            {
           
                this.tsBtnStartRecording.Enabled = false;
                this.tsBtnStopRecording.Enabled = false;
                this.tsCmbRecordingType.Enabled = false;
            }
            else
            {
                // When the tool is connected, the button states are left to the button-state
                // object if one is set. If none is set, the buttons keep whatever state they
                // already had.
                if (m_viewerButtonState != null)
                {
                    m_viewerButtonState.SetViewDataState();
                }
            }
        }

        /// <summary>
        /// Uses the same Trace-flag test as IsRunning: the result is true only when the Trace bit
        /// is set in the channel's RunningMeasurement, and false otherwise.
        /// </summary>
        public override bool IsMeasurementStarted()
        {
            if ((m_recorderChannel.RunningMeasurement & RunningMeasurement.Trace) == RunningMeasurement.Trace)
            {
                return true;
            }

            return false;
        }

	}
}
