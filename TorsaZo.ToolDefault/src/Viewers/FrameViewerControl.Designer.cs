namespace TorsaZo.ToolDefault.Viewers
{
    public partial class FrameViewerControl
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrameViewerControl));
            this.tsFrameViewer = new System.Windows.Forms.ToolStrip();
            this.tsBtnStartRecording = new System.Windows.Forms.ToolStripButton();
            this.tsBtnStopRecording = new System.Windows.Forms.ToolStripButton();
            this.tsBtnSnapshot = new System.Windows.Forms.ToolStripButton();
            this.tsBtnEditRecordingSettings = new System.Windows.Forms.ToolStripButton();
            this.tsCmbRecordingType = new System.Windows.Forms.ToolStripComboBox();
            this.tsSepRecorder = new System.Windows.Forms.ToolStripSeparator();
            this.tsBtnEditRecordingFilter = new System.Windows.Forms.ToolStripButton();
            this.tsBtnEditDisplayFilter = new System.Windows.Forms.ToolStripButton();
            this.tsBtnEditStartTrigger = new System.Windows.Forms.ToolStripButton();
            this.tsBtnEditStopTrigger = new System.Windows.Forms.ToolStripButton();
            this.tsBtnRecordingFilterOnOff = new System.Windows.Forms.ToolStripButton();
            this.tsBtnDisplayFilterOnOff = new System.Windows.Forms.ToolStripButton();
            this.tsBtnStartTriggerOnOff = new System.Windows.Forms.ToolStripButton();
            this.tsBtnStopTriggerOnOff = new System.Windows.Forms.ToolStripButton();
            this.tsBtnReload = new System.Windows.Forms.ToolStripButton();
            this.tsSepFilterTrigger = new System.Windows.Forms.ToolStripSeparator();
            this.tsBtnSave = new System.Windows.Forms.ToolStripButton();
            this.tsBtnPrint = new System.Windows.Forms.ToolStripButton();
            this.tsSepSavePrint = new System.Windows.Forms.ToolStripSeparator();
            this.tsBtnSearch = new System.Windows.Forms.ToolStripButton();
            this.tsBtnFindNext = new System.Windows.Forms.ToolStripButton();
            this.tsBtnFindPrevious = new System.Windows.Forms.ToolStripButton();
            this.tsSepSearch = new System.Windows.Forms.ToolStripSeparator();
            this.tsBtnGoToFrame = new System.Windows.Forms.ToolStripButton();
            this.tsBtnFirst = new System.Windows.Forms.ToolStripButton();
            this.tsBtnPrevious = new System.Windows.Forms.ToolStripButton();
            this.tsBtnNext = new System.Windows.Forms.ToolStripButton();
            this.tsBtnLast = new System.Windows.Forms.ToolStripButton();
            this.tsSepNavigation = new System.Windows.Forms.ToolStripSeparator();
            this.tsDropDownProtocolLevel = new System.Windows.Forms.ToolStripDropDownButton();
            this.cmsTsProtocolLevel = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsBtnDP = new System.Windows.Forms.ToolStripMenuItem();
            this.tsBtnFDL = new System.Windows.Forms.ToolStripMenuItem();
            this.tsBtnColorSettings = new System.Windows.Forms.ToolStripButton();
            this.tsBtnFdlDecoding = new System.Windows.Forms.ToolStripButton();
            this.tsDropDownTimeOptions = new System.Windows.Forms.ToolStripDropDownButton();
            this.cmsTsTimeOptions = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsBtnTimeOfDay = new System.Windows.Forms.ToolStripMenuItem();
            this.tsBtnTimeSinceStartOfRecording = new System.Windows.Forms.ToolStripMenuItem();
            this.tsBtnDeltaTimeInSeconds = new System.Windows.Forms.ToolStripMenuItem();
            this.tsBtnDeltaTimeInBits = new System.Windows.Forms.ToolStripMenuItem();
            this.tsBtnIdleTimeInSeconds = new System.Windows.Forms.ToolStripMenuItem();
            this.tsBtnIdleTimeInBits = new System.Windows.Forms.ToolStripMenuItem();
            this.gbLongTermRecordingInfo = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.lblSnapshotInfoText = new System.Windows.Forms.Label();
            this.lblFileName = new System.Windows.Forms.Label();
            this.lblFileNameText = new System.Windows.Forms.Label();
            this.lblFileSizeText = new System.Windows.Forms.Label();
            this.lblFileSize = new System.Windows.Forms.Label();
            this.lblTelegramsText = new System.Windows.Forms.Label();
            this.lblTelegrams = new System.Windows.Forms.Label();
            this.lblTimeElapsedText = new System.Windows.Forms.Label();
            this.lblTimeElapsed = new System.Windows.Forms.Label();
            this.lblSnapshotInfo = new System.Windows.Forms.Label();
            this.ssFrameViewer = new System.Windows.Forms.StatusStrip();
            this.tsStatusFramePositions = new System.Windows.Forms.ToolStripStatusLabel();
            this.tsStatusFramesDiffTime = new System.Windows.Forms.ToolStripStatusLabel();
            this.tsStatusFramesIdleTime = new System.Windows.Forms.ToolStripStatusLabel();
            this.tsStatusLabelTotalCount = new System.Windows.Forms.ToolStripStatusLabel();
            this.tsStatusLabelSelectedRows = new System.Windows.Forms.ToolStripStatusLabel();
            this.tsStatusBufferUsage = new System.Windows.Forms.ToolStripStatusLabel();
            this.tsProgressBufferUsage = new Calrito.Controls.ToolStripProgressBarWithText();
            this.splitContFrameViewer = new System.Windows.Forms.SplitContainer();
            this.bookmarkLegend = new TorsaZo.ToolDefault.Controls.BookmarkLegend();
            this.dgvFrames = new TorsaZo.ToolDefault.Controls.FramesDataGridView();
            this.tblHeader = new System.Windows.Forms.TableLayoutPanel();
            this.splitContFrameDetails = new System.Windows.Forms.SplitContainer();
            this.tvFrameDecoded = new Calrito.Controls.FlickerFreeTreeView();
            this.txtFrameData = new System.Windows.Forms.TextBox();
            this.tvFrameHexadecimal = new Calrito.Controls.FlickerFreeTreeView();
            this.cmsShowHexadecimalDisplay = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsMenuItemShowHexadecimal = new System.Windows.Forms.ToolStripMenuItem();
            this.cmsShowFrameData = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsMenuItemShowFrameData = new System.Windows.Forms.ToolStripMenuItem();
            this.msFrameViewer = new System.Windows.Forms.MenuStrip();
            this.tsMenuItemFrameEdit = new System.Windows.Forms.ToolStripMenuItem();
            this.tsMenuItemEditSearch = new System.Windows.Forms.ToolStripMenuItem();
            this.tsMenuItemEditSearchNext = new System.Windows.Forms.ToolStripMenuItem();
            this.tsMenuItemEditSearchPrevious = new System.Windows.Forms.ToolStripMenuItem();
            this.tsMenuItemEditGoTo = new System.Windows.Forms.ToolStripMenuItem();
            this.tsMenuItemEditBookmarks = new System.Windows.Forms.ToolStripMenuItem();
            this.tsMenuItemBookmarkCreate = new System.Windows.Forms.ToolStripMenuItem();
            this.tsMenuItemBookmarkDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.tsMenuItemBookmarkNext = new System.Windows.Forms.ToolStripMenuItem();
            this.tsMenuItemBookmarkPrevious = new System.Windows.Forms.ToolStripMenuItem();
            this.tsMenuItemBookmarkDisableAll = new System.Windows.Forms.ToolStripMenuItem();
            this.tsMenuItemBookmarkEnableAll = new System.Windows.Forms.ToolStripMenuItem();
            this.tsMenuItemBookmarkDeleteAll = new System.Windows.Forms.ToolStripMenuItem();
            this.tsMenuItemHidden = new System.Windows.Forms.ToolStripMenuItem();
            this.tsMenuItemPrintFramesRange = new System.Windows.Forms.ToolStripMenuItem();
            this.tsMenuItemSettings = new System.Windows.Forms.ToolStripMenuItem();
            this.tsMenuItemFrameMeasurement = new System.Windows.Forms.ToolStripMenuItem();
            this.tsMenuItemSnapshot = new System.Windows.Forms.ToolStripMenuItem();
            this.tsMenuItemEditRecordingSettings = new System.Windows.Forms.ToolStripMenuItem();
            this.tsMenuItemRecordingType = new System.Windows.Forms.ToolStripMenuItem();
            this.tsMenuItemInstantRecording = new System.Windows.Forms.ToolStripMenuItem();
            this.tsMenuItemLongTermTecording = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsMenuItemEditRecordingFilter = new System.Windows.Forms.ToolStripMenuItem();
            this.tsMenuItemEditDisplayFilter = new System.Windows.Forms.ToolStripMenuItem();
            this.tsMenuItemEditStartTrigger = new System.Windows.Forms.ToolStripMenuItem();
            this.tsMenuItemEditStopTrigger = new System.Windows.Forms.ToolStripMenuItem();
            this.tsMenuItemRecordingFilterOnOff = new System.Windows.Forms.ToolStripMenuItem();
            this.tsMenuItemDisplayFilterOnOff = new System.Windows.Forms.ToolStripMenuItem();
            this.tsMenuItemStartTriggerOnOff = new System.Windows.Forms.ToolStripMenuItem();
            this.tsMenuItemStopTriggerOnOff = new System.Windows.Forms.ToolStripMenuItem();
            this.tsMenuItemReload = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.tsMenuItemSave = new System.Windows.Forms.ToolStripMenuItem();
            this.tsMenuItemPrint = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.tsMenuItemSearch = new System.Windows.Forms.ToolStripMenuItem();
            this.tsMenuItemGoToFrame = new System.Windows.Forms.ToolStripMenuItem();
            this.tsMenuItemFirst = new System.Windows.Forms.ToolStripMenuItem();
            this.tsMenuItemPrevious = new System.Windows.Forms.ToolStripMenuItem();
            this.tsMenuItemNext = new System.Windows.Forms.ToolStripMenuItem();
            this.tsMenuItemLast = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.tsMenuItemProtocolLevel = new System.Windows.Forms.ToolStripMenuItem();
            this.tsMenuItemDP = new System.Windows.Forms.ToolStripMenuItem();
            this.tsMenuItemFDL = new System.Windows.Forms.ToolStripMenuItem();
            this.tsMenuItemColorSettings = new System.Windows.Forms.ToolStripMenuItem();
            this.tsMenuItemFdlDecoding = new System.Windows.Forms.ToolStripMenuItem();
            this.tsMenuItemTimeOptions = new System.Windows.Forms.ToolStripMenuItem();
            this.tsMenuItemTimeOfDay = new System.Windows.Forms.ToolStripMenuItem();
            this.tsMenuItemTimeSinceStartOfRecording = new System.Windows.Forms.ToolStripMenuItem();
            this.tsMenuItemDeltaTimeInSeconds = new System.Windows.Forms.ToolStripMenuItem();
            this.tsMenuItemDeltaTimeInBits = new System.Windows.Forms.ToolStripMenuItem();
            this.tsMenuItemIdleTimeInSeconds = new System.Windows.Forms.ToolStripMenuItem();
            this.tsMenuItemIdleTimeInBits = new System.Windows.Forms.ToolStripMenuItem();
            this.tsMenuItemBookmarkCreateDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.cmsBookmark = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsCsmMenuItemBookmarkCreate = new System.Windows.Forms.ToolStripMenuItem();
            this.tsCsmMenuItemBookmarkDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.tsCsmMenuItemBookmarkNext = new System.Windows.Forms.ToolStripMenuItem();
            this.tsCsmMenuItemBookmarkPrevious = new System.Windows.Forms.ToolStripMenuItem();
            this.tsCsmMenuItemBookmarkDisableAll = new System.Windows.Forms.ToolStripMenuItem();
            this.tsCsmMenuItemBookmarkEnableAll = new System.Windows.Forms.ToolStripMenuItem();
            this.tsCsmMenuItemBookmarkDeleteAll = new System.Windows.Forms.ToolStripMenuItem();
            this.timerRefreshLongTermRecInfo = new System.Windows.Forms.Timer(this.components);
            this.bkgWorkerTakeSnapshot = new System.ComponentModel.BackgroundWorker();
            this.bwGetPrintFrames = new System.ComponentModel.BackgroundWorker();
            this.timerRefreshBaudrate = new System.Windows.Forms.Timer(this.components);
            this.bwDisplayFilter = new System.ComponentModel.BackgroundWorker();
            this.cmsEdit = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsMenuItemFind = new System.Windows.Forms.ToolStripMenuItem();
            this.tsMenuItemFindNext = new System.Windows.Forms.ToolStripMenuItem();
            this.tsMenuItemFindPrevious = new System.Windows.Forms.ToolStripMenuItem();
            this.tsMenuItemGoTo = new System.Windows.Forms.ToolStripMenuItem();
            this.timShowLegendToolTip = new System.Windows.Forms.Timer(this.components);
            this.tsFrameViewer.SuspendLayout();
            this.cmsTsProtocolLevel.SuspendLayout();
            this.cmsTsTimeOptions.SuspendLayout();
            this.gbLongTermRecordingInfo.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.ssFrameViewer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContFrameViewer)).BeginInit();
            this.splitContFrameViewer.Panel1.SuspendLayout();
            this.splitContFrameViewer.Panel2.SuspendLayout();
            this.splitContFrameViewer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvFrames)).BeginInit();
            this.tblHeader.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContFrameDetails)).BeginInit();
            this.splitContFrameDetails.Panel1.SuspendLayout();
            this.splitContFrameDetails.Panel2.SuspendLayout();
            this.splitContFrameDetails.SuspendLayout();
            this.cmsShowHexadecimalDisplay.SuspendLayout();
            this.cmsShowFrameData.SuspendLayout();
            this.msFrameViewer.SuspendLayout();
            this.cmsBookmark.SuspendLayout();
            this.cmsEdit.SuspendLayout();
            this.SuspendLayout();
            // 
            // tsFrameViewer
            // 
            this.tsFrameViewer.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsBtnStartRecording,
            this.tsBtnStopRecording,
            this.tsBtnSnapshot,
            this.tsBtnEditRecordingSettings,
            this.tsCmbRecordingType,
            this.tsSepRecorder,
            this.tsBtnEditRecordingFilter,
            this.tsBtnEditDisplayFilter,
            this.tsBtnEditStartTrigger,
            this.tsBtnEditStopTrigger,
            this.tsBtnRecordingFilterOnOff,
            this.tsBtnDisplayFilterOnOff,
            this.tsBtnStartTriggerOnOff,
            this.tsBtnStopTriggerOnOff,
            this.tsBtnReload,
            this.tsSepFilterTrigger,
            this.tsBtnSave,
            this.tsBtnPrint,
            this.tsSepSavePrint,
            this.tsBtnSearch,
            this.tsBtnFindNext,
            this.tsBtnFindPrevious,
            this.tsSepSearch,
            this.tsBtnGoToFrame,
            this.tsBtnFirst,
            this.tsBtnPrevious,
            this.tsBtnNext,
            this.tsBtnLast,
            this.tsSepNavigation,
            this.tsDropDownProtocolLevel,
            this.tsBtnColorSettings,
            this.tsBtnFdlDecoding,
            this.tsDropDownTimeOptions});
            this.tsFrameViewer.Location = new System.Drawing.Point(0, 49);
            this.tsFrameViewer.Name = "tsFrameViewer";
            this.tsFrameViewer.Size = new System.Drawing.Size(1024, 25);
            this.tsFrameViewer.TabIndex = 1;
            this.tsFrameViewer.Text = "tsFrameViewer";
            // 
            // tsBtnStartRecording
            // 
            this.tsBtnStartRecording.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsBtnStartRecording.Enabled = false;
            this.tsBtnStartRecording.Image = ((System.Drawing.Image)(resources.GetObject("tsBtnStartRecording.Image")));
            this.tsBtnStartRecording.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsBtnStartRecording.Name = "tsBtnStartRecording";
            this.tsBtnStartRecording.Size = new System.Drawing.Size(23, 22);
            this.tsBtnStartRecording.Text = "tsBtnStartRecording";
            this.tsBtnStartRecording.Click += new System.EventHandler(this.tsBtnStartRecording_Click);
            this.tsBtnStartRecording.EnabledChanged += new System.EventHandler(this.tsBtnStartRecording_EnabledChanged);
            // 
            // tsBtnStopRecording
            // 
            this.tsBtnStopRecording.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsBtnStopRecording.Enabled = false;
            this.tsBtnStopRecording.Image = ((System.Drawing.Image)(resources.GetObject("tsBtnStopRecording.Image")));
            this.tsBtnStopRecording.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsBtnStopRecording.Name = "tsBtnStopRecording";
            this.tsBtnStopRecording.Size = new System.Drawing.Size(23, 22);
            this.tsBtnStopRecording.Text = "tsBtnStopRecording";
            this.tsBtnStopRecording.Click += new System.EventHandler(this.tsBtnStopRecording_Click);
            this.tsBtnStopRecording.EnabledChanged += new System.EventHandler(this.tsBtnStopRecording_EnabledChanged);
            // 
            // tsBtnSnapshot
            // 
            this.tsBtnSnapshot.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsBtnSnapshot.Image = ((System.Drawing.Image)(resources.GetObject("tsBtnSnapshot.Image")));
            this.tsBtnSnapshot.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsBtnSnapshot.Name = "tsBtnSnapshot";
            this.tsBtnSnapshot.Size = new System.Drawing.Size(23, 22);
            this.tsBtnSnapshot.Text = "Take Snapshot";
            this.tsBtnSnapshot.Click += new System.EventHandler(this.tsBtnSnapshot_Click);
            this.tsBtnSnapshot.EnabledChanged += new System.EventHandler(this.tsBtnSnapshot_EnabledChanged);
            // 
            // tsBtnEditRecordingSettings
            // 
            this.tsBtnEditRecordingSettings.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsBtnEditRecordingSettings.Image = ((System.Drawing.Image)(resources.GetObject("tsBtnEditRecordingSettings.Image")));
            this.tsBtnEditRecordingSettings.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsBtnEditRecordingSettings.Name = "tsBtnEditRecordingSettings";
            this.tsBtnEditRecordingSettings.Size = new System.Drawing.Size(23, 22);
            this.tsBtnEditRecordingSettings.Text = "tsBtnEditRecordingSettings";
            this.tsBtnEditRecordingSettings.Click += new System.EventHandler(this.tsBtnEditRecordingSettings_Click);
            this.tsBtnEditRecordingSettings.EnabledChanged += new System.EventHandler(this.tsBtnEditRecordingSettings_EnabledChanged);
            // 
            // tsCmbRecordingType
            // 
            this.tsCmbRecordingType.Items.AddRange(new object[] {
            "<Instant Recording>",
            "<Long-term Recording>"});
            this.tsCmbRecordingType.Name = "tsCmbRecordingType";
            this.tsCmbRecordingType.Size = new System.Drawing.Size(121, 25);
            this.tsCmbRecordingType.SelectedIndexChanged += new System.EventHandler(this.tsCmbRecordingType_SelectedIndexChanged);
            this.tsCmbRecordingType.EnabledChanged += new System.EventHandler(this.tsCmbRecordingType_EnabledChanged);
            // 
            // tsSepRecorder
            // 
            this.tsSepRecorder.Name = "tsSepRecorder";
            this.tsSepRecorder.Size = new System.Drawing.Size(6, 25);
            // 
            // tsBtnEditRecordingFilter
            // 
            this.tsBtnEditRecordingFilter.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsBtnEditRecordingFilter.Image = ((System.Drawing.Image)(resources.GetObject("tsBtnEditRecordingFilter.Image")));
            this.tsBtnEditRecordingFilter.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsBtnEditRecordingFilter.Name = "tsBtnEditRecordingFilter";
            this.tsBtnEditRecordingFilter.Size = new System.Drawing.Size(23, 22);
            this.tsBtnEditRecordingFilter.Text = "tsBtnEditRecordingFilter";
            this.tsBtnEditRecordingFilter.Click += new System.EventHandler(this.tsBtnEditRecordingFilter_Click);
            this.tsBtnEditRecordingFilter.EnabledChanged += new System.EventHandler(this.tsBtnEditRecordingFilter_EnabledChanged);
            // 
            // tsBtnEditDisplayFilter
            // 
            this.tsBtnEditDisplayFilter.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsBtnEditDisplayFilter.Image = ((System.Drawing.Image)(resources.GetObject("tsBtnEditDisplayFilter.Image")));
            this.tsBtnEditDisplayFilter.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsBtnEditDisplayFilter.Name = "tsBtnEditDisplayFilter";
            this.tsBtnEditDisplayFilter.Size = new System.Drawing.Size(23, 22);
            this.tsBtnEditDisplayFilter.Text = "tsBtnEditDisplayFilter";
            this.tsBtnEditDisplayFilter.Click += new System.EventHandler(this.tsBtnEditDisplayFilter_Click);
            this.tsBtnEditDisplayFilter.EnabledChanged += new System.EventHandler(this.tsBtnEditDisplayFilter_EnabledChanged);
            // 
            // tsBtnEditStartTrigger
            // 
            this.tsBtnEditStartTrigger.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsBtnEditStartTrigger.Image = ((System.Drawing.Image)(resources.GetObject("tsBtnEditStartTrigger.Image")));
            this.tsBtnEditStartTrigger.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsBtnEditStartTrigger.Name = "tsBtnEditStartTrigger";
            this.tsBtnEditStartTrigger.Size = new System.Drawing.Size(23, 22);
            this.tsBtnEditStartTrigger.Text = "tsBtnEditStartTrigger";
            this.tsBtnEditStartTrigger.Click += new System.EventHandler(this.tsBtnEditStartTrigger_Click);
            this.tsBtnEditStartTrigger.EnabledChanged += new System.EventHandler(this.tsBtnEditStartTrigger_EnabledChanged);
            // 
            // tsBtnEditStopTrigger
            // 
            this.tsBtnEditStopTrigger.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsBtnEditStopTrigger.Image = ((System.Drawing.Image)(resources.GetObject("tsBtnEditStopTrigger.Image")));
            this.tsBtnEditStopTrigger.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsBtnEditStopTrigger.Name = "tsBtnEditStopTrigger";
            this.tsBtnEditStopTrigger.Size = new System.Drawing.Size(23, 22);
            this.tsBtnEditStopTrigger.Text = "tsBtnEditStopTrigger";
            this.tsBtnEditStopTrigger.Click += new System.EventHandler(this.tsBtnEditStopTrigger_Click);
            this.tsBtnEditStopTrigger.EnabledChanged += new System.EventHandler(this.tsBtnEditStopTrigger_EnabledChanged);
            // 
            // tsBtnRecordingFilterOnOff
            // 
            this.tsBtnRecordingFilterOnOff.CheckOnClick = true;
            this.tsBtnRecordingFilterOnOff.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsBtnRecordingFilterOnOff.Image = ((System.Drawing.Image)(resources.GetObject("tsBtnRecordingFilterOnOff.Image")));
            this.tsBtnRecordingFilterOnOff.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsBtnRecordingFilterOnOff.Name = "tsBtnRecordingFilterOnOff";
            this.tsBtnRecordingFilterOnOff.Size = new System.Drawing.Size(23, 22);
            this.tsBtnRecordingFilterOnOff.Text = "tsBtnRecordingFilterOnOff";
            this.tsBtnRecordingFilterOnOff.CheckedChanged += new System.EventHandler(this.tsBtnRecordingFilterOnOff_CheckedChanged);
            this.tsBtnRecordingFilterOnOff.Click += new System.EventHandler(this.tsBtnRecordingFilterOnOff_Click);
            this.tsBtnRecordingFilterOnOff.EnabledChanged += new System.EventHandler(this.tsBtnRecordingFilterOnOff_EnabledChanged);
            // 
            // tsBtnDisplayFilterOnOff
            // 
            this.tsBtnDisplayFilterOnOff.AutoToolTip = false;
            this.tsBtnDisplayFilterOnOff.CheckOnClick = true;
            this.tsBtnDisplayFilterOnOff.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsBtnDisplayFilterOnOff.Image = ((System.Drawing.Image)(resources.GetObject("tsBtnDisplayFilterOnOff.Image")));
            this.tsBtnDisplayFilterOnOff.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsBtnDisplayFilterOnOff.Name = "tsBtnDisplayFilterOnOff";
            this.tsBtnDisplayFilterOnOff.Size = new System.Drawing.Size(23, 22);
            this.tsBtnDisplayFilterOnOff.Text = "tsBtnDisplayFilterOnOff";
            this.tsBtnDisplayFilterOnOff.CheckedChanged += new System.EventHandler(this.tsBtnDisplayFilterOnOff_CheckedChanged);
            this.tsBtnDisplayFilterOnOff.EnabledChanged += new System.EventHandler(this.tsBtnDisplayFilterOnOff_EnabledChanged);
            // 
            // tsBtnStartTriggerOnOff
            // 
            this.tsBtnStartTriggerOnOff.CheckOnClick = true;
            this.tsBtnStartTriggerOnOff.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsBtnStartTriggerOnOff.Image = ((System.Drawing.Image)(resources.GetObject("tsBtnStartTriggerOnOff.Image")));
            this.tsBtnStartTriggerOnOff.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsBtnStartTriggerOnOff.Name = "tsBtnStartTriggerOnOff";
            this.tsBtnStartTriggerOnOff.Size = new System.Drawing.Size(23, 22);
            this.tsBtnStartTriggerOnOff.Text = "tsBtnStartTriggerOnOff";
            this.tsBtnStartTriggerOnOff.CheckedChanged += new System.EventHandler(this.tsBtnStartTriggerOnOff_CheckedChanged);
            this.tsBtnStartTriggerOnOff.Click += new System.EventHandler(this.tsBtnStartTriggerOnOff_Click);
            this.tsBtnStartTriggerOnOff.EnabledChanged += new System.EventHandler(this.tsBtnStartTriggerOnOff_EnabledChanged);
            // 
            // tsBtnStopTriggerOnOff
            // 
            this.tsBtnStopTriggerOnOff.CheckOnClick = true;
            this.tsBtnStopTriggerOnOff.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsBtnStopTriggerOnOff.Image = ((System.Drawing.Image)(resources.GetObject("tsBtnStopTriggerOnOff.Image")));
            this.tsBtnStopTriggerOnOff.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsBtnStopTriggerOnOff.Name = "tsBtnStopTriggerOnOff";
            this.tsBtnStopTriggerOnOff.Size = new System.Drawing.Size(23, 22);
            this.tsBtnStopTriggerOnOff.Text = "tsBtnStopTriggerOnOff";
            this.tsBtnStopTriggerOnOff.CheckedChanged += new System.EventHandler(this.tsBtnStopTriggerOnOff_CheckedChanged);
            this.tsBtnStopTriggerOnOff.Click += new System.EventHandler(this.tsBtnStopTriggerOnOff_Click);
            this.tsBtnStopTriggerOnOff.EnabledChanged += new System.EventHandler(this.tsBtnStopTriggerOnOff_EnabledChanged);
            // 
            // tsBtnReload
            // 
            this.tsBtnReload.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsBtnReload.Image = ((System.Drawing.Image)(resources.GetObject("tsBtnReload.Image")));
            this.tsBtnReload.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsBtnReload.Name = "tsBtnReload";
            this.tsBtnReload.Size = new System.Drawing.Size(23, 22);
            this.tsBtnReload.Text = "<Reload>";
            this.tsBtnReload.Visible = false;
            this.tsBtnReload.Click += new System.EventHandler(this.tsBtnReload_Click);
            this.tsBtnReload.EnabledChanged += new System.EventHandler(this.tsBtnReload_EnabledChanged);
            // 
            // tsSepFilterTrigger
            // 
            this.tsSepFilterTrigger.Name = "tsSepFilterTrigger";
            this.tsSepFilterTrigger.Size = new System.Drawing.Size(6, 25);
            // 
            // tsBtnSave
            // 
            this.tsBtnSave.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsBtnSave.Image = ((System.Drawing.Image)(resources.GetObject("tsBtnSave.Image")));
            this.tsBtnSave.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsBtnSave.Name = "tsBtnSave";
            this.tsBtnSave.Size = new System.Drawing.Size(23, 22);
            this.tsBtnSave.Text = "tsBtnSave";
            this.tsBtnSave.Click += new System.EventHandler(this.tsBtnSave_Click);
            this.tsBtnSave.EnabledChanged += new System.EventHandler(this.tsBtnSave_EnabledChanged);
            // 
            // tsBtnPrint
            // 
            this.tsBtnPrint.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsBtnPrint.Image = ((System.Drawing.Image)(resources.GetObject("tsBtnPrint.Image")));
            this.tsBtnPrint.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsBtnPrint.Name = "tsBtnPrint";
            this.tsBtnPrint.Size = new System.Drawing.Size(23, 22);
            this.tsBtnPrint.Text = "tsBtnPrint";
            this.tsBtnPrint.Click += new System.EventHandler(this.tsBtnPrint_Click);
            this.tsBtnPrint.EnabledChanged += new System.EventHandler(this.tsBtnPrint_EnabledChanged);
            // 
            // tsSepSavePrint
            // 
            this.tsSepSavePrint.Name = "tsSepSavePrint";
            this.tsSepSavePrint.Size = new System.Drawing.Size(6, 25);
            // 
            // tsBtnSearch
            // 
            this.tsBtnSearch.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsBtnSearch.Image = ((System.Drawing.Image)(resources.GetObject("tsBtnSearch.Image")));
            this.tsBtnSearch.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsBtnSearch.Name = "tsBtnSearch";
            this.tsBtnSearch.Size = new System.Drawing.Size(23, 22);
            this.tsBtnSearch.Text = "tsBtnSearch";
            this.tsBtnSearch.Click += new System.EventHandler(this.tsBtnSearch_Click);
            this.tsBtnSearch.EnabledChanged += new System.EventHandler(this.tsBtnSearch_EnabledChanged);
            // 
            // tsBtnFindNext
            // 
            this.tsBtnFindNext.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsBtnFindNext.Image = ((System.Drawing.Image)(resources.GetObject("tsBtnFindNext.Image")));
            this.tsBtnFindNext.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsBtnFindNext.Name = "tsBtnFindNext";
            this.tsBtnFindNext.Size = new System.Drawing.Size(23, 22);
            this.tsBtnFindNext.Text = "<Find Next>";
            this.tsBtnFindNext.Click += new System.EventHandler(this.tsBtnSearchNext_Click);
            // 
            // tsBtnFindPrevious
            // 
            this.tsBtnFindPrevious.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsBtnFindPrevious.Image = ((System.Drawing.Image)(resources.GetObject("tsBtnFindPrevious.Image")));
            this.tsBtnFindPrevious.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsBtnFindPrevious.Name = "tsBtnFindPrevious";
            this.tsBtnFindPrevious.Size = new System.Drawing.Size(23, 22);
            this.tsBtnFindPrevious.Text = "<Find Previous>";
            this.tsBtnFindPrevious.Click += new System.EventHandler(this.tsBtnSearchPrevious_Click);
            // 
            // tsSepSearch
            // 
            this.tsSepSearch.Name = "tsSepSearch";
            this.tsSepSearch.Size = new System.Drawing.Size(6, 25);
            // 
            // tsBtnGoToFrame
            // 
            this.tsBtnGoToFrame.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsBtnGoToFrame.Image = ((System.Drawing.Image)(resources.GetObject("tsBtnGoToFrame.Image")));
            this.tsBtnGoToFrame.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsBtnGoToFrame.Name = "tsBtnGoToFrame";
            this.tsBtnGoToFrame.Size = new System.Drawing.Size(23, 22);
            this.tsBtnGoToFrame.Text = "tsBtnGoToFrame";
            this.tsBtnGoToFrame.Click += new System.EventHandler(this.tsBtnGoToFrameNumber_Click);
            this.tsBtnGoToFrame.EnabledChanged += new System.EventHandler(this.tsBtnGoToFrame_EnabledChanged);
            // 
            // tsBtnFirst
            // 
            this.tsBtnFirst.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsBtnFirst.Image = ((System.Drawing.Image)(resources.GetObject("tsBtnFirst.Image")));
            this.tsBtnFirst.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsBtnFirst.Name = "tsBtnFirst";
            this.tsBtnFirst.Size = new System.Drawing.Size(23, 22);
            this.tsBtnFirst.Text = "tsBtnFirst";
            this.tsBtnFirst.Click += new System.EventHandler(this.tsBtnFirst_Click);
            this.tsBtnFirst.EnabledChanged += new System.EventHandler(this.tsBtnFirst_EnabledChanged);
            // 
            // tsBtnPrevious
            // 
            this.tsBtnPrevious.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsBtnPrevious.Image = ((System.Drawing.Image)(resources.GetObject("tsBtnPrevious.Image")));
            this.tsBtnPrevious.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsBtnPrevious.Name = "tsBtnPrevious";
            this.tsBtnPrevious.Size = new System.Drawing.Size(23, 22);
            this.tsBtnPrevious.Text = "tsBtnPrevious";
            this.tsBtnPrevious.Click += new System.EventHandler(this.tsBtnPrevious_Click);
            this.tsBtnPrevious.EnabledChanged += new System.EventHandler(this.tsBtnPrevious_EnabledChanged);
            // 
            // tsBtnNext
            // 
            this.tsBtnNext.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsBtnNext.Image = ((System.Drawing.Image)(resources.GetObject("tsBtnNext.Image")));
            this.tsBtnNext.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsBtnNext.Name = "tsBtnNext";
            this.tsBtnNext.Size = new System.Drawing.Size(23, 22);
            this.tsBtnNext.Text = "tsBtnNext";
            this.tsBtnNext.Click += new System.EventHandler(this.tsBtnNext_Click);
            this.tsBtnNext.EnabledChanged += new System.EventHandler(this.tsBtnNext_EnabledChanged);
            // 
            // tsBtnLast
            // 
            this.tsBtnLast.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsBtnLast.Image = ((System.Drawing.Image)(resources.GetObject("tsBtnLast.Image")));
            this.tsBtnLast.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsBtnLast.Name = "tsBtnLast";
            this.tsBtnLast.Size = new System.Drawing.Size(23, 22);
            this.tsBtnLast.Text = "tsBtnLast";
            this.tsBtnLast.Click += new System.EventHandler(this.tsBtnLast_Click);
            this.tsBtnLast.EnabledChanged += new System.EventHandler(this.tsBtnLast_EnabledChanged);
            // 
            // tsSepNavigation
            // 
            this.tsSepNavigation.Name = "tsSepNavigation";
            this.tsSepNavigation.Size = new System.Drawing.Size(6, 25);
            // 
            // tsDropDownProtocolLevel
            // 
            this.tsDropDownProtocolLevel.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsDropDownProtocolLevel.DropDown = this.cmsTsProtocolLevel;
            this.tsDropDownProtocolLevel.Image = ((System.Drawing.Image)(resources.GetObject("tsDropDownProtocolLevel.Image")));
            this.tsDropDownProtocolLevel.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsDropDownProtocolLevel.Name = "tsDropDownProtocolLevel";
            this.tsDropDownProtocolLevel.Size = new System.Drawing.Size(29, 22);
            this.tsDropDownProtocolLevel.Text = "<Protocol Level>";
            this.tsDropDownProtocolLevel.EnabledChanged += new System.EventHandler(this.tsDropDownProtocolLevel_EnabledChanged);
            this.tsDropDownProtocolLevel.VisibleChanged += new System.EventHandler(this.tsDropDownProtocolLevel_VisibleChanged);
            // 
            // cmsTsProtocolLevel
            // 
            this.cmsTsProtocolLevel.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsBtnDP,
            this.tsBtnFDL});
            this.cmsTsProtocolLevel.Name = "cmsTsProtocolLevel";
            this.cmsTsProtocolLevel.OwnerItem = this.tsDropDownProtocolLevel;
            this.cmsTsProtocolLevel.Size = new System.Drawing.Size(95, 48);
            // 
            // tsBtnDP
            // 
            this.tsBtnDP.Checked = true;
            this.tsBtnDP.CheckOnClick = true;
            this.tsBtnDP.CheckState = System.Windows.Forms.CheckState.Checked;
            this.tsBtnDP.Name = "tsBtnDP";
            this.tsBtnDP.Size = new System.Drawing.Size(94, 22);
            this.tsBtnDP.Text = "DP";
            this.tsBtnDP.CheckedChanged += new System.EventHandler(this.tsBtnDP_CheckedChanged);
            // 
            // tsBtnFDL
            // 
            this.tsBtnFDL.Checked = true;
            this.tsBtnFDL.CheckOnClick = true;
            this.tsBtnFDL.CheckState = System.Windows.Forms.CheckState.Checked;
            this.tsBtnFDL.Name = "tsBtnFDL";
            this.tsBtnFDL.Size = new System.Drawing.Size(94, 22);
            this.tsBtnFDL.Text = "FDL";
            this.tsBtnFDL.CheckedChanged += new System.EventHandler(this.tsBtnFDL_CheckedChanged);
            // 
            // tsBtnColorSettings
            // 
            this.tsBtnColorSettings.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsBtnColorSettings.Image = ((System.Drawing.Image)(resources.GetObject("tsBtnColorSettings.Image")));
            this.tsBtnColorSettings.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsBtnColorSettings.Name = "tsBtnColorSettings";
            this.tsBtnColorSettings.Size = new System.Drawing.Size(23, 22);
            this.tsBtnColorSettings.Text = "tsBtnColorSettings";
            this.tsBtnColorSettings.Click += new System.EventHandler(this.tsBtnColorSettings_Click);
            this.tsBtnColorSettings.EnabledChanged += new System.EventHandler(this.tsBtnColorSettings_EnabledChanged);
            // 
            // tsBtnFdlDecoding
            // 
            this.tsBtnFdlDecoding.CheckOnClick = true;
            this.tsBtnFdlDecoding.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsBtnFdlDecoding.Image = ((System.Drawing.Image)(resources.GetObject("tsBtnFdlDecoding.Image")));
            this.tsBtnFdlDecoding.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsBtnFdlDecoding.Name = "tsBtnFdlDecoding";
            this.tsBtnFdlDecoding.Size = new System.Drawing.Size(23, 22);
            this.tsBtnFdlDecoding.Text = "tsBtnFdlDecoding";
            this.tsBtnFdlDecoding.CheckedChanged += new System.EventHandler(this.tsBtnFdlDecoding_CheckedChanged);
            this.tsBtnFdlDecoding.Click += new System.EventHandler(this.tsBtnFdlDecoding_Click);
            this.tsBtnFdlDecoding.EnabledChanged += new System.EventHandler(this.tsBtnFdlDecoding_EnabledChanged);
            this.tsBtnFdlDecoding.VisibleChanged += new System.EventHandler(this.tsBtnFdlDecoding_VisibleChanged);
            // 
            // tsDropDownTimeOptions
            // 
            this.tsDropDownTimeOptions.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsDropDownTimeOptions.DropDown = this.cmsTsTimeOptions;
            this.tsDropDownTimeOptions.Image = ((System.Drawing.Image)(resources.GetObject("tsDropDownTimeOptions.Image")));
            this.tsDropDownTimeOptions.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsDropDownTimeOptions.Name = "tsDropDownTimeOptions";
            this.tsDropDownTimeOptions.Size = new System.Drawing.Size(29, 22);
            this.tsDropDownTimeOptions.Text = "tsDropDownTimeOptions";
            this.tsDropDownTimeOptions.DropDownOpening += new System.EventHandler(this.tsDropDownTimeOptions_DropDownOpening);
            this.tsDropDownTimeOptions.EnabledChanged += new System.EventHandler(this.tsDropDownTimeOptions_EnabledChanged);
            // 
            // cmsTsTimeOptions
            // 
            this.cmsTsTimeOptions.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsBtnTimeOfDay,
            this.tsBtnTimeSinceStartOfRecording,
            this.tsBtnDeltaTimeInSeconds,
            this.tsBtnDeltaTimeInBits,
            this.tsBtnIdleTimeInSeconds,
            this.tsBtnIdleTimeInBits});
            this.cmsTsTimeOptions.Name = "cmsTsTimeOptions";
            this.cmsTsTimeOptions.OwnerItem = this.tsDropDownTimeOptions;
            this.cmsTsTimeOptions.Size = new System.Drawing.Size(248, 136);
            // 
            // tsBtnTimeOfDay
            // 
            this.tsBtnTimeOfDay.Name = "tsBtnTimeOfDay";
            this.tsBtnTimeOfDay.Size = new System.Drawing.Size(247, 22);
            this.tsBtnTimeOfDay.Text = "tsBtnTimeOfDay";
            this.tsBtnTimeOfDay.CheckedChanged += new System.EventHandler(this.tsBtnTimeOfDay_CheckedChanged);
            this.tsBtnTimeOfDay.Click += new System.EventHandler(this.tsBtnTimeOfDay_Click);
            // 
            // tsBtnTimeSinceStartOfRecording
            // 
            this.tsBtnTimeSinceStartOfRecording.Name = "tsBtnTimeSinceStartOfRecording";
            this.tsBtnTimeSinceStartOfRecording.Size = new System.Drawing.Size(247, 22);
            this.tsBtnTimeSinceStartOfRecording.Text = "tsBtnTimeSinceStartOfRecording";
            this.tsBtnTimeSinceStartOfRecording.CheckedChanged += new System.EventHandler(this.tsBtnTimeSinceStartOfRecording_CheckedChanged);
            this.tsBtnTimeSinceStartOfRecording.Click += new System.EventHandler(this.tsBtnTimeSinceStartOfRecording_Click);
            // 
            // tsBtnDeltaTimeInSeconds
            // 
            this.tsBtnDeltaTimeInSeconds.Name = "tsBtnDeltaTimeInSeconds";
            this.tsBtnDeltaTimeInSeconds.Size = new System.Drawing.Size(247, 22);
            this.tsBtnDeltaTimeInSeconds.Text = "tsBtnDeltaTimeInSeconds";
            this.tsBtnDeltaTimeInSeconds.CheckedChanged += new System.EventHandler(this.tsBtnDeltaTimeInSeconds_CheckedChanged);
            this.tsBtnDeltaTimeInSeconds.Click += new System.EventHandler(this.tsBtnDetaTimeInSeconds_Click);
            // 
            // tsBtnDeltaTimeInBits
            // 
            this.tsBtnDeltaTimeInBits.Name = "tsBtnDeltaTimeInBits";
            this.tsBtnDeltaTimeInBits.Size = new System.Drawing.Size(247, 22);
            this.tsBtnDeltaTimeInBits.Text = "tsBtnDeltaTimeInBits";
            this.tsBtnDeltaTimeInBits.CheckedChanged += new System.EventHandler(this.tsBtnDeltaTimeInBits_CheckedChanged);
            this.tsBtnDeltaTimeInBits.Click += new System.EventHandler(this.tsBtnDeltaTimeInBits_Click);
            // 
            // tsBtnIdleTimeInSeconds
            // 
            this.tsBtnIdleTimeInSeconds.Name = "tsBtnIdleTimeInSeconds";
            this.tsBtnIdleTimeInSeconds.Size = new System.Drawing.Size(247, 22);
            this.tsBtnIdleTimeInSeconds.Text = "tsBtnIdleTimeInSeconds";
            this.tsBtnIdleTimeInSeconds.CheckedChanged += new System.EventHandler(this.tsBtnIdleTimeInSeconds_CheckedChanged);
            this.tsBtnIdleTimeInSeconds.Click += new System.EventHandler(this.tsBtnIdleTimeInSeconds_Click);
            // 
            // tsBtnIdleTimeInBits
            // 
            this.tsBtnIdleTimeInBits.Name = "tsBtnIdleTimeInBits";
            this.tsBtnIdleTimeInBits.Size = new System.Drawing.Size(247, 22);
            this.tsBtnIdleTimeInBits.Text = "tsBtnIdleTimeInBits";
            this.tsBtnIdleTimeInBits.CheckedChanged += new System.EventHandler(this.tsBtnIdleTimeInBits_CheckedChanged);
            this.tsBtnIdleTimeInBits.Click += new System.EventHandler(this.tsBtnIdleTimeInBits_Click);
            // 
            // gbLongTermRecordingInfo
            // 
            this.gbLongTermRecordingInfo.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.gbLongTermRecordingInfo.AutoSize = true;
            this.gbLongTermRecordingInfo.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.gbLongTermRecordingInfo.Controls.Add(this.tableLayoutPanel1);
            this.gbLongTermRecordingInfo.Location = new System.Drawing.Point(8, 8);
            this.gbLongTermRecordingInfo.Margin = new System.Windows.Forms.Padding(8);
            this.gbLongTermRecordingInfo.Name = "gbLongTermRecordingInfo";
            this.gbLongTermRecordingInfo.Padding = new System.Windows.Forms.Padding(8, 8, 8, 3);
            this.gbLongTermRecordingInfo.Size = new System.Drawing.Size(1008, 66);
            this.gbLongTermRecordingInfo.TabIndex = 1;
            this.gbLongTermRecordingInfo.TabStop = false;
            this.gbLongTermRecordingInfo.Text = "Long-term Recording";
            this.gbLongTermRecordingInfo.Visible = false;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.AutoSize = true;
            this.tableLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel1.ColumnCount = 8;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.Controls.Add(this.lblSnapshotInfoText, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.lblFileName, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.lblFileNameText, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.lblFileSizeText, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.lblFileSize, 3, 0);
            this.tableLayoutPanel1.Controls.Add(this.lblTelegramsText, 4, 0);
            this.tableLayoutPanel1.Controls.Add(this.lblTelegrams, 5, 0);
            this.tableLayoutPanel1.Controls.Add(this.lblTimeElapsedText, 6, 0);
            this.tableLayoutPanel1.Controls.Add(this.lblTimeElapsed, 7, 0);
            this.tableLayoutPanel1.Controls.Add(this.lblSnapshotInfo, 1, 1);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(8, 21);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0, 0, 0, 2);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.Size = new System.Drawing.Size(992, 42);
            this.tableLayoutPanel1.TabIndex = 3;
            // 
            // lblSnapshotInfoText
            // 
            this.lblSnapshotInfoText.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.lblSnapshotInfoText.AutoSize = true;
            this.lblSnapshotInfoText.Location = new System.Drawing.Point(0, 21);
            this.lblSnapshotInfoText.Margin = new System.Windows.Forms.Padding(0, 0, 8, 8);
            this.lblSnapshotInfoText.Name = "lblSnapshotInfoText";
            this.lblSnapshotInfoText.Size = new System.Drawing.Size(69, 13);
            this.lblSnapshotInfoText.TabIndex = 11;
            this.lblSnapshotInfoText.Text = "Snapshot:";
            this.lblSnapshotInfoText.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblFileName
            // 
            this.lblFileName.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.lblFileName.AutoSize = true;
            this.lblFileName.Location = new System.Drawing.Point(85, 0);
            this.lblFileName.Margin = new System.Windows.Forms.Padding(8, 0, 16, 8);
            this.lblFileName.MinimumSize = new System.Drawing.Size(70, 0);
            this.lblFileName.Name = "lblFileName";
            this.lblFileName.Size = new System.Drawing.Size(70, 13);
            this.lblFileName.TabIndex = 0;
            this.lblFileName.Text = "default1.rpb";
            this.lblFileName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblFileNameText
            // 
            this.lblFileNameText.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.lblFileNameText.AutoSize = true;
            this.lblFileNameText.Location = new System.Drawing.Point(0, 0);
            this.lblFileNameText.Margin = new System.Windows.Forms.Padding(0, 0, 8, 8);
            this.lblFileNameText.Name = "lblFileNameText";
            this.lblFileNameText.Size = new System.Drawing.Size(69, 13);
            this.lblFileNameText.TabIndex = 1;
            this.lblFileNameText.Text = "<File Name:>";
            this.lblFileNameText.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblFileSizeText
            // 
            this.lblFileSizeText.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.lblFileSizeText.AutoSize = true;
            this.lblFileSizeText.Location = new System.Drawing.Point(171, 0);
            this.lblFileSizeText.Margin = new System.Windows.Forms.Padding(0, 0, 8, 8);
            this.lblFileSizeText.Name = "lblFileSizeText";
            this.lblFileSizeText.Size = new System.Drawing.Size(61, 13);
            this.lblFileSizeText.TabIndex = 6;
            this.lblFileSizeText.Text = "<File Size:>";
            this.lblFileSizeText.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblFileSize
            // 
            this.lblFileSize.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.lblFileSize.AutoSize = true;
            this.lblFileSize.Location = new System.Drawing.Point(248, 0);
            this.lblFileSize.Margin = new System.Windows.Forms.Padding(8, 0, 16, 8);
            this.lblFileSize.MinimumSize = new System.Drawing.Size(65, 0);
            this.lblFileSize.Name = "lblFileSize";
            this.lblFileSize.Size = new System.Drawing.Size(65, 13);
            this.lblFileSize.TabIndex = 8;
            this.lblFileSize.Tag = "";
            this.lblFileSize.Text = "5M";
            this.lblFileSize.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblTelegramsText
            // 
            this.lblTelegramsText.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.lblTelegramsText.AutoSize = true;
            this.lblTelegramsText.Location = new System.Drawing.Point(329, 0);
            this.lblTelegramsText.Margin = new System.Windows.Forms.Padding(0, 0, 8, 8);
            this.lblTelegramsText.Name = "lblTelegramsText";
            this.lblTelegramsText.Size = new System.Drawing.Size(56, 13);
            this.lblTelegramsText.TabIndex = 7;
            this.lblTelegramsText.Text = "<Frames:>";
            this.lblTelegramsText.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblTelegrams
            // 
            this.lblTelegrams.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.lblTelegrams.AutoSize = true;
            this.lblTelegrams.Location = new System.Drawing.Point(401, 0);
            this.lblTelegrams.Margin = new System.Windows.Forms.Padding(8, 0, 16, 8);
            this.lblTelegrams.MinimumSize = new System.Drawing.Size(65, 0);
            this.lblTelegrams.Name = "lblTelegrams";
            this.lblTelegrams.Size = new System.Drawing.Size(65, 13);
            this.lblTelegrams.TabIndex = 5;
            this.lblTelegrams.Text = "0";
            this.lblTelegrams.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblTimeElapsedText
            // 
            this.lblTimeElapsedText.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.lblTimeElapsedText.AutoSize = true;
            this.lblTimeElapsedText.Location = new System.Drawing.Point(482, 0);
            this.lblTimeElapsedText.Margin = new System.Windows.Forms.Padding(0, 0, 8, 8);
            this.lblTimeElapsedText.Name = "lblTimeElapsedText";
            this.lblTimeElapsedText.Size = new System.Drawing.Size(86, 13);
            this.lblTimeElapsedText.TabIndex = 3;
            this.lblTimeElapsedText.Text = "<Time Elapsed:>";
            this.lblTimeElapsedText.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblTimeElapsed
            // 
            this.lblTimeElapsed.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.lblTimeElapsed.AutoSize = true;
            this.lblTimeElapsed.Location = new System.Drawing.Point(584, 0);
            this.lblTimeElapsed.Margin = new System.Windows.Forms.Padding(8, 0, 16, 8);
            this.lblTimeElapsed.MinimumSize = new System.Drawing.Size(50, 0);
            this.lblTimeElapsed.Name = "lblTimeElapsed";
            this.lblTimeElapsed.Size = new System.Drawing.Size(392, 13);
            this.lblTimeElapsed.TabIndex = 4;
            this.lblTimeElapsed.Text = "00:00:00";
            this.lblTimeElapsed.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblSnapshotInfo
            // 
            this.lblSnapshotInfo.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.lblSnapshotInfo.AutoSize = true;
            this.tableLayoutPanel1.SetColumnSpan(this.lblSnapshotInfo, 7);
            this.lblSnapshotInfo.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSnapshotInfo.Location = new System.Drawing.Point(85, 21);
            this.lblSnapshotInfo.Margin = new System.Windows.Forms.Padding(8, 0, 32, 8);
            this.lblSnapshotInfo.Name = "lblSnapshotInfo";
            this.lblSnapshotInfo.Size = new System.Drawing.Size(875, 13);
            this.lblSnapshotInfo.TabIndex = 10;
            this.lblSnapshotInfo.Text = "none";
            this.lblSnapshotInfo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // ssFrameViewer
            // 
            this.ssFrameViewer.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsStatusFramePositions,
            this.tsStatusFramesDiffTime,
            this.tsStatusFramesIdleTime,
            this.tsStatusLabelTotalCount,
            this.tsStatusLabelSelectedRows,
            this.tsStatusBufferUsage,
            this.tsProgressBufferUsage});
            this.ssFrameViewer.Location = new System.Drawing.Point(0, 722);
            this.ssFrameViewer.Name = "ssFrameViewer";
            this.ssFrameViewer.Size = new System.Drawing.Size(1024, 22);
            this.ssFrameViewer.TabIndex = 4;
            this.ssFrameViewer.Text = "statusStrip1";
            this.ssFrameViewer.Visible = false;
            // 
            // tsStatusFramePositions
            // 
            this.tsStatusFramePositions.Margin = new System.Windows.Forms.Padding(0, 3, 15, 2);
            this.tsStatusFramePositions.Name = "tsStatusFramePositions";
            this.tsStatusFramePositions.Overflow = System.Windows.Forms.ToolStripItemOverflow.Always;
            this.tsStatusFramePositions.Size = new System.Drawing.Size(0, 17);
            this.tsStatusFramePositions.Visible = false;
            // 
            // tsStatusFramesDiffTime
            // 
            this.tsStatusFramesDiffTime.Margin = new System.Windows.Forms.Padding(0, 3, 15, 2);
            this.tsStatusFramesDiffTime.Name = "tsStatusFramesDiffTime";
            this.tsStatusFramesDiffTime.Size = new System.Drawing.Size(132, 17);
            this.tsStatusFramesDiffTime.Text = "tsStatusFramesDiffTime";
            this.tsStatusFramesDiffTime.Visible = false;
            // 
            // tsStatusFramesIdleTime
            // 
            this.tsStatusFramesIdleTime.Margin = new System.Windows.Forms.Padding(0, 3, 15, 2);
            this.tsStatusFramesIdleTime.Name = "tsStatusFramesIdleTime";
            this.tsStatusFramesIdleTime.Size = new System.Drawing.Size(132, 17);
            this.tsStatusFramesIdleTime.Text = "tsStatusFramesIdleTime";
            this.tsStatusFramesIdleTime.Visible = false;
            // 
            // tsStatusLabelTotalCount
            // 
            this.tsStatusLabelTotalCount.Margin = new System.Windows.Forms.Padding(0, 3, 15, 2);
            this.tsStatusLabelTotalCount.Name = "tsStatusLabelTotalCount";
            this.tsStatusLabelTotalCount.Size = new System.Drawing.Size(95, 17);
            this.tsStatusLabelTotalCount.Text = "<Frame Count:>";
            // 
            // tsStatusLabelSelectedRows
            // 
            this.tsStatusLabelSelectedRows.Margin = new System.Windows.Forms.Padding(0, 3, 15, 2);
            this.tsStatusLabelSelectedRows.Name = "tsStatusLabelSelectedRows";
            this.tsStatusLabelSelectedRows.Size = new System.Drawing.Size(70, 17);
            this.tsStatusLabelSelectedRows.Text = "<Selected:>";
            // 
            // tsStatusBufferUsage
            // 
            this.tsStatusBufferUsage.Name = "tsStatusBufferUsage";
            this.tsStatusBufferUsage.Size = new System.Drawing.Size(93, 17);
            this.tsStatusBufferUsage.Text = "<Buffer Usage:>";
            // 
            // tsProgressBufferUsage
            // 
            this.tsProgressBufferUsage.IsTextVisible = false;
            this.tsProgressBufferUsage.Name = "tsProgressBufferUsage";
            this.tsProgressBufferUsage.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.tsProgressBufferUsage.Size = new System.Drawing.Size(100, 16);
            this.tsProgressBufferUsage.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
            // 
            // splitContFrameViewer
            // 
            this.splitContFrameViewer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContFrameViewer.Location = new System.Drawing.Point(0, 74);
            this.splitContFrameViewer.Name = "splitContFrameViewer";
            this.splitContFrameViewer.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContFrameViewer.Panel1
            // 
            this.splitContFrameViewer.Panel1.Controls.Add(this.bookmarkLegend);
            this.splitContFrameViewer.Panel1.Controls.Add(this.dgvFrames);
            this.splitContFrameViewer.Panel1.Controls.Add(this.tblHeader);
            // 
            // splitContFrameViewer.Panel2
            // 
            this.splitContFrameViewer.Panel2.Controls.Add(this.splitContFrameDetails);
            this.splitContFrameViewer.Size = new System.Drawing.Size(1024, 648);
            this.splitContFrameViewer.SplitterDistance = 414;
            this.splitContFrameViewer.TabIndex = 4;
            // 
            // bookmarkLegend
            // 
            this.bookmarkLegend.AutoSize = true;
            this.bookmarkLegend.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.bookmarkLegend.Location = new System.Drawing.Point(0, 82);
            this.bookmarkLegend.Margin = new System.Windows.Forms.Padding(0);
            this.bookmarkLegend.MinimumSize = new System.Drawing.Size(120, 90);
            this.bookmarkLegend.Name = "bookmarkLegend";
            this.bookmarkLegend.Size = new System.Drawing.Size(120, 90);
            this.bookmarkLegend.TabIndex = 10;
            this.bookmarkLegend.Visible = false;
            // 
            // dgvFrames
            // 
            this.dgvFrames.AllowUserToResizeRows = false;
            this.dgvFrames.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.None;
            this.dgvFrames.BookmarksMenuStrip = null;
            this.dgvFrames.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvFrames.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvFrames.Location = new System.Drawing.Point(0, 82);
            this.dgvFrames.Margin = new System.Windows.Forms.Padding(0);
            this.dgvFrames.Name = "dgvFrames";
            this.dgvFrames.RowTemplate.Height = 16;
            this.dgvFrames.Size = new System.Drawing.Size(1024, 332);
            this.dgvFrames.TabIndex = 0;
            this.dgvFrames.CurrentRowChanged += new System.EventHandler(this.dgvFrames_CurrentRowChanged);
            this.dgvFrames.CellMouseDown += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgvFrames_CellMouseDown);
            this.dgvFrames.CellMouseEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvFrames_CellMouseEnter);
            this.dgvFrames.CellValueNeeded += new System.Windows.Forms.DataGridViewCellValueEventHandler(this.dgvFrames_CellValueNeeded);
            this.dgvFrames.Scroll += new System.Windows.Forms.ScrollEventHandler(this.dgvFrames_Scroll);
            this.dgvFrames.SelectionChanged += new System.EventHandler(this.dgvFrames_SelectionChanged);
            this.dgvFrames.MouseLeave += new System.EventHandler(this.dgvFrames_MouseLeave);
            this.dgvFrames.Resize += new System.EventHandler(this.dgvFrames_Resize);
            // 
            // tblHeader
            // 
            this.tblHeader.AutoSize = true;
            this.tblHeader.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tblHeader.ColumnCount = 1;
            this.tblHeader.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tblHeader.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tblHeader.Controls.Add(this.gbLongTermRecordingInfo, 0, 1);
            this.tblHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.tblHeader.Location = new System.Drawing.Point(0, 0);
            this.tblHeader.Margin = new System.Windows.Forms.Padding(0);
            this.tblHeader.Name = "tblHeader";
            this.tblHeader.RowCount = 2;
            this.tblHeader.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tblHeader.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tblHeader.Size = new System.Drawing.Size(1024, 82);
            this.tblHeader.TabIndex = 9;
            // 
            // splitContFrameDetails
            // 
            this.splitContFrameDetails.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContFrameDetails.Location = new System.Drawing.Point(0, 0);
            this.splitContFrameDetails.Name = "splitContFrameDetails";
            // 
            // splitContFrameDetails.Panel1
            // 
            this.splitContFrameDetails.Panel1.Controls.Add(this.tvFrameDecoded);
            // 
            // splitContFrameDetails.Panel2
            // 
            this.splitContFrameDetails.Panel2.Controls.Add(this.txtFrameData);
            this.splitContFrameDetails.Panel2.Controls.Add(this.tvFrameHexadecimal);
            this.splitContFrameDetails.Size = new System.Drawing.Size(1024, 230);
            this.splitContFrameDetails.SplitterDistance = 623;
            this.splitContFrameDetails.TabIndex = 0;
            // 
            // tvFrameDecoded
            // 
            this.tvFrameDecoded.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tvFrameDecoded.Location = new System.Drawing.Point(0, 0);
            this.tvFrameDecoded.Name = "tvFrameDecoded";
            this.tvFrameDecoded.Size = new System.Drawing.Size(623, 230);
            this.tvFrameDecoded.TabIndex = 0;
            // 
            // txtFrameData
            // 
            this.txtFrameData.BackColor = System.Drawing.SystemColors.Window;
            this.txtFrameData.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtFrameData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtFrameData.Font = new System.Drawing.Font("Courier New", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.txtFrameData.Location = new System.Drawing.Point(0, 0);
            this.txtFrameData.Multiline = true;
            this.txtFrameData.Name = "txtFrameData";
            this.txtFrameData.ReadOnly = true;
            this.txtFrameData.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.txtFrameData.Size = new System.Drawing.Size(397, 230);
            this.txtFrameData.TabIndex = 0;
            this.txtFrameData.WordWrap = false;
            // 
            // tvFrameHexadecimal
            // 
            this.tvFrameHexadecimal.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tvFrameHexadecimal.Location = new System.Drawing.Point(0, 0);
            this.tvFrameHexadecimal.Name = "tvFrameHexadecimal";
            this.tvFrameHexadecimal.Size = new System.Drawing.Size(397, 230);
            this.tvFrameHexadecimal.TabIndex = 1;
            // 
            // cmsShowHexadecimalDisplay
            // 
            this.cmsShowHexadecimalDisplay.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsMenuItemShowHexadecimal});
            this.cmsShowHexadecimalDisplay.Name = "cmsShowHexadecimalDisplay";
            this.cmsShowHexadecimalDisplay.Size = new System.Drawing.Size(218, 26);
            // 
            // tsMenuItemShowHexadecimal
            // 
            this.tsMenuItemShowHexadecimal.Name = "tsMenuItemShowHexadecimal";
            this.tsMenuItemShowHexadecimal.Size = new System.Drawing.Size(217, 22);
            this.tsMenuItemShowHexadecimal.Text = "Show Hexadecimal TFrame";
            this.tsMenuItemShowHexadecimal.Click += new System.EventHandler(this.tsMenuItemShowHexadecimal_Click);
            // 
            // cmsShowFrameData
            // 
            this.cmsShowFrameData.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsMenuItemShowFrameData});
            this.cmsShowFrameData.Name = "cmsShowFrameData";
            this.cmsShowFrameData.Size = new System.Drawing.Size(167, 26);
            // 
            // tsMenuItemShowFrameData
            // 
            this.tsMenuItemShowFrameData.Name = "tsMenuItemShowFrameData";
            this.tsMenuItemShowFrameData.Size = new System.Drawing.Size(166, 22);
            this.tsMenuItemShowFrameData.Text = "Show Frame Data";
            this.tsMenuItemShowFrameData.Click += new System.EventHandler(this.tsMenuItemShowFrameData_Click);
            // 
            // msFrameViewer
            // 
            this.msFrameViewer.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsMenuItemFrameEdit,
            this.tsMenuItemHidden,
            this.tsMenuItemSettings,
            this.tsMenuItemFrameMeasurement});
            this.msFrameViewer.Location = new System.Drawing.Point(0, 49);
            this.msFrameViewer.Name = "msFrameViewer";
            this.msFrameViewer.Size = new System.Drawing.Size(1024, 24);
            this.msFrameViewer.TabIndex = 0;
            this.msFrameViewer.Text = "menuStrip1";
            this.msFrameViewer.Visible = false;
            // 
            // tsMenuItemFrameEdit
            // 
            this.tsMenuItemFrameEdit.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsMenuItemEditSearch,
            this.tsMenuItemEditSearchNext,
            this.tsMenuItemEditSearchPrevious,
            this.tsMenuItemEditGoTo,
            this.tsMenuItemEditBookmarks});
            this.tsMenuItemFrameEdit.MergeAction = System.Windows.Forms.MergeAction.MatchOnly;
            this.tsMenuItemFrameEdit.Name = "tsMenuItemFrameEdit";
            this.tsMenuItemFrameEdit.Size = new System.Drawing.Size(55, 20);
            this.tsMenuItemFrameEdit.Text = "<&Edit>";
            // 
            // tsMenuItemEditSearch
            // 
            this.tsMenuItemEditSearch.MergeAction = System.Windows.Forms.MergeAction.Replace;
            this.tsMenuItemEditSearch.Name = "tsMenuItemEditSearch";
            this.tsMenuItemEditSearch.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.F)));
            this.tsMenuItemEditSearch.Size = new System.Drawing.Size(224, 22);
            this.tsMenuItemEditSearch.Text = "<Search>";
            this.tsMenuItemEditSearch.Click += new System.EventHandler(this.tsMenuItemFind_Click);
            // 
            // tsMenuItemEditSearchNext
            // 
            this.tsMenuItemEditSearchNext.MergeAction = System.Windows.Forms.MergeAction.Replace;
            this.tsMenuItemEditSearchNext.Name = "tsMenuItemEditSearchNext";
            this.tsMenuItemEditSearchNext.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.F3)));
            this.tsMenuItemEditSearchNext.Size = new System.Drawing.Size(224, 22);
            this.tsMenuItemEditSearchNext.Text = "<Search Next>";
            this.tsMenuItemEditSearchNext.Click += new System.EventHandler(this.tsBtnSearchNext_Click);
            // 
            // tsMenuItemEditSearchPrevious
            // 
            this.tsMenuItemEditSearchPrevious.MergeAction = System.Windows.Forms.MergeAction.Replace;
            this.tsMenuItemEditSearchPrevious.Name = "tsMenuItemEditSearchPrevious";
            this.tsMenuItemEditSearchPrevious.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.F3 | System.Windows.Forms.Keys.Shift))));
            this.tsMenuItemEditSearchPrevious.Size = new System.Drawing.Size(224, 22);
            this.tsMenuItemEditSearchPrevious.Text = "<Search Previous>";
            this.tsMenuItemEditSearchPrevious.Click += new System.EventHandler(this.tsBtnSearchPrevious_Click);
            // 
            // tsMenuItemEditGoTo
            // 
            this.tsMenuItemEditGoTo.MergeAction = System.Windows.Forms.MergeAction.Replace;
            this.tsMenuItemEditGoTo.Name = "tsMenuItemEditGoTo";
            this.tsMenuItemEditGoTo.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.G)));
            this.tsMenuItemEditGoTo.Size = new System.Drawing.Size(224, 22);
            this.tsMenuItemEditGoTo.Text = "<Go To...>";
            this.tsMenuItemEditGoTo.Click += new System.EventHandler(this.tsBtnGoToFrameNumber_Click);
            // 
            // tsMenuItemEditBookmarks
            // 
            this.tsMenuItemEditBookmarks.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsMenuItemBookmarkCreate,
            this.tsMenuItemBookmarkDelete,
            this.tsMenuItemBookmarkNext,
            this.tsMenuItemBookmarkPrevious,
            this.tsMenuItemBookmarkDisableAll,
            this.tsMenuItemBookmarkEnableAll,
            this.tsMenuItemBookmarkDeleteAll});
            this.tsMenuItemEditBookmarks.Enabled = false;
            this.tsMenuItemEditBookmarks.MergeAction = System.Windows.Forms.MergeAction.Replace;
            this.tsMenuItemEditBookmarks.Name = "tsMenuItemEditBookmarks";
            this.tsMenuItemEditBookmarks.Size = new System.Drawing.Size(224, 22);
            this.tsMenuItemEditBookmarks.Text = "<Bookmarks>";
            this.tsMenuItemEditBookmarks.DropDownOpening += new System.EventHandler(this.tsMenuItemBookmarks_DropDownOpening);
            // 
            // tsMenuItemBookmarkCreate
            // 
            this.tsMenuItemBookmarkCreate.Checked = true;
            this.tsMenuItemBookmarkCreate.CheckState = System.Windows.Forms.CheckState.Checked;
            this.tsMenuItemBookmarkCreate.Name = "tsMenuItemBookmarkCreate";
            this.tsMenuItemBookmarkCreate.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.F2)));
            this.tsMenuItemBookmarkCreate.Size = new System.Drawing.Size(280, 22);
            this.tsMenuItemBookmarkCreate.Text = "<Create Bookmark>";
            this.tsMenuItemBookmarkCreate.Click += new System.EventHandler(this.tsMenuItemBookmarkCreate_Click);
            // 
            // tsMenuItemBookmarkDelete
            // 
            this.tsMenuItemBookmarkDelete.Name = "tsMenuItemBookmarkDelete";
            this.tsMenuItemBookmarkDelete.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.F2)));
            this.tsMenuItemBookmarkDelete.Size = new System.Drawing.Size(280, 22);
            this.tsMenuItemBookmarkDelete.Text = "<Delete Bookmark>";
            this.tsMenuItemBookmarkDelete.Click += new System.EventHandler(this.tsMenuItemBookmarkDelete_Click);
            // 
            // tsMenuItemBookmarkNext
            // 
            this.tsMenuItemBookmarkNext.Name = "tsMenuItemBookmarkNext";
            this.tsMenuItemBookmarkNext.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.F2)));
            this.tsMenuItemBookmarkNext.Size = new System.Drawing.Size(280, 22);
            this.tsMenuItemBookmarkNext.Text = "<&Next Bookmark>";
            this.tsMenuItemBookmarkNext.Click += new System.EventHandler(this.tsMenuItemBookmarkNext_Click);
            // 
            // tsMenuItemBookmarkPrevious
            // 
            this.tsMenuItemBookmarkPrevious.Name = "tsMenuItemBookmarkPrevious";
            this.tsMenuItemBookmarkPrevious.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.F2 | System.Windows.Forms.Keys.Shift))));
            this.tsMenuItemBookmarkPrevious.Size = new System.Drawing.Size(280, 22);
            this.tsMenuItemBookmarkPrevious.Text = "<&Previous Bookmark>";
            this.tsMenuItemBookmarkPrevious.Click += new System.EventHandler(this.tsMenuItemBookmarkPrevious_Click);
            // 
            // tsMenuItemBookmarkDisableAll
            // 
            this.tsMenuItemBookmarkDisableAll.Name = "tsMenuItemBookmarkDisableAll";
            this.tsMenuItemBookmarkDisableAll.Size = new System.Drawing.Size(280, 22);
            this.tsMenuItemBookmarkDisableAll.Text = "<Disable &All Bookmarks>";
            this.tsMenuItemBookmarkDisableAll.Click += new System.EventHandler(this.tsMenuItemBookmarkDisableAll_Click);
            // 
            // tsMenuItemBookmarkEnableAll
            // 
            this.tsMenuItemBookmarkEnableAll.Name = "tsMenuItemBookmarkEnableAll";
            this.tsMenuItemBookmarkEnableAll.Size = new System.Drawing.Size(280, 22);
            this.tsMenuItemBookmarkEnableAll.Text = "<&Enable All Bookmarks>";
            this.tsMenuItemBookmarkEnableAll.Click += new System.EventHandler(this.tsMenuItemBookmarkEnableAll_Click);
            // 
            // tsMenuItemBookmarkDeleteAll
            // 
            this.tsMenuItemBookmarkDeleteAll.Name = "tsMenuItemBookmarkDeleteAll";
            this.tsMenuItemBookmarkDeleteAll.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Shift) 
            | System.Windows.Forms.Keys.F2)));
            this.tsMenuItemBookmarkDeleteAll.Size = new System.Drawing.Size(280, 22);
            this.tsMenuItemBookmarkDeleteAll.Text = "<&Delete All Bookmarks>";
            this.tsMenuItemBookmarkDeleteAll.Click += new System.EventHandler(this.tsMenuItemBookmarkDeleteAll_Click);
            // 
            // tsMenuItemHidden
            // 
            this.tsMenuItemHidden.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsMenuItemPrintFramesRange});
            this.tsMenuItemHidden.Name = "tsMenuItemHidden";
            this.tsMenuItemHidden.Size = new System.Drawing.Size(58, 20);
            this.tsMenuItemHidden.Text = "Hidden";
            this.tsMenuItemHidden.Visible = false;
            // 
            // tsMenuItemPrintFramesRange
            // 
            this.tsMenuItemPrintFramesRange.Name = "tsMenuItemPrintFramesRange";
            this.tsMenuItemPrintFramesRange.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.P)));
            this.tsMenuItemPrintFramesRange.Size = new System.Drawing.Size(181, 22);
            this.tsMenuItemPrintFramesRange.Text = "Print Frames";
            this.tsMenuItemPrintFramesRange.Click += new System.EventHandler(this.tsMenuItemPrintFramesRange_Click);
            // 
            // tsMenuItemSettings
            // 
            this.tsMenuItemSettings.MergeAction = System.Windows.Forms.MergeAction.MatchOnly;
            this.tsMenuItemSettings.Name = "tsMenuItemSettings";
            this.tsMenuItemSettings.Size = new System.Drawing.Size(77, 20);
            this.tsMenuItemSettings.Text = "<&Settings>";
            // 
            // tsMenuItemFrameMeasurement
            // 
            this.tsMenuItemFrameMeasurement.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsMenuItemSnapshot,
            this.tsMenuItemEditRecordingSettings,
            this.tsMenuItemRecordingType,
            this.toolStripSeparator1,
            this.tsMenuItemEditRecordingFilter,
            this.tsMenuItemEditDisplayFilter,
            this.tsMenuItemEditStartTrigger,
            this.tsMenuItemEditStopTrigger,
            this.tsMenuItemRecordingFilterOnOff,
            this.tsMenuItemDisplayFilterOnOff,
            this.tsMenuItemStartTriggerOnOff,
            this.tsMenuItemStopTriggerOnOff,
            this.tsMenuItemReload,
            this.toolStripSeparator2,
            this.tsMenuItemSave,
            this.tsMenuItemPrint,
            this.toolStripSeparator3,
            this.tsMenuItemSearch,
            this.tsMenuItemGoToFrame,
            this.tsMenuItemFirst,
            this.tsMenuItemPrevious,
            this.tsMenuItemNext,
            this.tsMenuItemLast,
            this.toolStripSeparator4,
            this.tsMenuItemProtocolLevel,
            this.tsMenuItemColorSettings,
            this.tsMenuItemFdlDecoding,
            this.tsMenuItemTimeOptions});
            this.tsMenuItemFrameMeasurement.MergeAction = System.Windows.Forms.MergeAction.MatchOnly;
            this.tsMenuItemFrameMeasurement.Name = "tsMenuItemFrameMeasurement";
            this.tsMenuItemFrameMeasurement.Size = new System.Drawing.Size(108, 20);
            this.tsMenuItemFrameMeasurement.Text = "<Measurement>";
            // 
            // tsMenuItemSnapshot
            // 
            this.tsMenuItemSnapshot.Name = "tsMenuItemSnapshot";
            this.tsMenuItemSnapshot.Size = new System.Drawing.Size(212, 22);
            this.tsMenuItemSnapshot.Text = "<Snapshot>";
            this.tsMenuItemSnapshot.Click += new System.EventHandler(this.tsMenuItemSnapshot_Click);
            // 
            // tsMenuItemEditRecordingSettings
            // 
            this.tsMenuItemEditRecordingSettings.Name = "tsMenuItemEditRecordingSettings";
            this.tsMenuItemEditRecordingSettings.Size = new System.Drawing.Size(212, 22);
            this.tsMenuItemEditRecordingSettings.Text = "<Edit Recording Settings>";
            this.tsMenuItemEditRecordingSettings.Click += new System.EventHandler(this.tsMenuItemEditRecordingSettings_Click);
            // 
            // tsMenuItemRecordingType
            // 
            this.tsMenuItemRecordingType.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsMenuItemInstantRecording,
            this.tsMenuItemLongTermTecording});
            this.tsMenuItemRecordingType.Name = "tsMenuItemRecordingType";
            this.tsMenuItemRecordingType.Size = new System.Drawing.Size(212, 22);
            this.tsMenuItemRecordingType.Text = "<Recording Type>";
            // 
            // tsMenuItemInstantRecording
            // 
            this.tsMenuItemInstantRecording.CheckOnClick = true;
            this.tsMenuItemInstantRecording.Name = "tsMenuItemInstantRecording";
            this.tsMenuItemInstantRecording.Size = new System.Drawing.Size(199, 22);
            this.tsMenuItemInstantRecording.Text = "<InstantRecording>";
            this.tsMenuItemInstantRecording.Click += new System.EventHandler(this.tsMenuItemInstantRecording_Click);
            // 
            // tsMenuItemLongTermTecording
            // 
            this.tsMenuItemLongTermTecording.CheckOnClick = true;
            this.tsMenuItemLongTermTecording.Name = "tsMenuItemLongTermTecording";
            this.tsMenuItemLongTermTecording.Size = new System.Drawing.Size(199, 22);
            this.tsMenuItemLongTermTecording.Text = "<Long term recording>";
            this.tsMenuItemLongTermTecording.Click += new System.EventHandler(this.tsMenuItemLongTermTecording_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(209, 6);
            // 
            // tsMenuItemEditRecordingFilter
            // 
            this.tsMenuItemEditRecordingFilter.Name = "tsMenuItemEditRecordingFilter";
            this.tsMenuItemEditRecordingFilter.Size = new System.Drawing.Size(212, 22);
            this.tsMenuItemEditRecordingFilter.Text = "<Edit Recording Filter>";
            this.tsMenuItemEditRecordingFilter.Click += new System.EventHandler(this.tsMenuItemEditRecordingFilter_Click);
            // 
            // tsMenuItemEditDisplayFilter
            // 
            this.tsMenuItemEditDisplayFilter.Name = "tsMenuItemEditDisplayFilter";
            this.tsMenuItemEditDisplayFilter.Size = new System.Drawing.Size(212, 22);
            this.tsMenuItemEditDisplayFilter.Text = "<Edit Display Filter>";
            this.tsMenuItemEditDisplayFilter.Click += new System.EventHandler(this.tsMenuItemEditDisplayFilter_Click);
            // 
            // tsMenuItemEditStartTrigger
            // 
            this.tsMenuItemEditStartTrigger.Name = "tsMenuItemEditStartTrigger";
            this.tsMenuItemEditStartTrigger.Size = new System.Drawing.Size(212, 22);
            this.tsMenuItemEditStartTrigger.Text = "<Edit Start Trigger>";
            this.tsMenuItemEditStartTrigger.Click += new System.EventHandler(this.tsMenuItemEditStartTrigger_Click);
            // 
            // tsMenuItemEditStopTrigger
            // 
            this.tsMenuItemEditStopTrigger.Name = "tsMenuItemEditStopTrigger";
            this.tsMenuItemEditStopTrigger.Size = new System.Drawing.Size(212, 22);
            this.tsMenuItemEditStopTrigger.Text = "<Edit Stop Trigger>";
            this.tsMenuItemEditStopTrigger.Click += new System.EventHandler(this.tsMenuItemEditStopTrigger_Click);
            // 
            // tsMenuItemRecordingFilterOnOff
            // 
            this.tsMenuItemRecordingFilterOnOff.CheckOnClick = true;
            this.tsMenuItemRecordingFilterOnOff.Name = "tsMenuItemRecordingFilterOnOff";
            this.tsMenuItemRecordingFilterOnOff.Size = new System.Drawing.Size(212, 22);
            this.tsMenuItemRecordingFilterOnOff.Text = "<Recording Filter On Off>";
            this.tsMenuItemRecordingFilterOnOff.CheckedChanged += new System.EventHandler(this.tsMenuItemRecordingFilterOnOff_CheckedChanged);
            this.tsMenuItemRecordingFilterOnOff.Click += new System.EventHandler(this.tsMenuItemRecordingFilterOnOff_Click);
            // 
            // tsMenuItemDisplayFilterOnOff
            // 
            this.tsMenuItemDisplayFilterOnOff.CheckOnClick = true;
            this.tsMenuItemDisplayFilterOnOff.Name = "tsMenuItemDisplayFilterOnOff";
            this.tsMenuItemDisplayFilterOnOff.Size = new System.Drawing.Size(212, 22);
            this.tsMenuItemDisplayFilterOnOff.Text = "<Display Filter On Off>";
            this.tsMenuItemDisplayFilterOnOff.CheckedChanged += new System.EventHandler(this.tsMenuItemDisplayFilterOnOff_CheckedChanged);
            // 
            // tsMenuItemStartTriggerOnOff
            // 
            this.tsMenuItemStartTriggerOnOff.CheckOnClick = true;
            this.tsMenuItemStartTriggerOnOff.Name = "tsMenuItemStartTriggerOnOff";
            this.tsMenuItemStartTriggerOnOff.Size = new System.Drawing.Size(212, 22);
            this.tsMenuItemStartTriggerOnOff.Text = "<Start Trigger On Off>";
            this.tsMenuItemStartTriggerOnOff.CheckedChanged += new System.EventHandler(this.tsMenuItemStartTriggerOnOff_CheckedChanged);
            this.tsMenuItemStartTriggerOnOff.Click += new System.EventHandler(this.tsMenuItemStartTriggerOnOff_Click);
            // 
            // tsMenuItemStopTriggerOnOff
            // 
            this.tsMenuItemStopTriggerOnOff.CheckOnClick = true;
            this.tsMenuItemStopTriggerOnOff.Name = "tsMenuItemStopTriggerOnOff";
            this.tsMenuItemStopTriggerOnOff.Size = new System.Drawing.Size(212, 22);
            this.tsMenuItemStopTriggerOnOff.Text = "<Stop Trigger On Off>";
            this.tsMenuItemStopTriggerOnOff.CheckedChanged += new System.EventHandler(this.tsMenuItemStopTriggerOnOff_CheckedChanged);
            this.tsMenuItemStopTriggerOnOff.Click += new System.EventHandler(this.tsMenuItemStopTriggerOnOff_Click);
            // 
            // tsMenuItemReload
            // 
            this.tsMenuItemReload.Name = "tsMenuItemReload";
            this.tsMenuItemReload.Size = new System.Drawing.Size(212, 22);
            this.tsMenuItemReload.Text = "<Reload>";
            this.tsMenuItemReload.Visible = false;
            this.tsMenuItemReload.Click += new System.EventHandler(this.tsMenuItemReload_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(209, 6);
            // 
            // tsMenuItemSave
            // 
            this.tsMenuItemSave.Name = "tsMenuItemSave";
            this.tsMenuItemSave.Size = new System.Drawing.Size(212, 22);
            this.tsMenuItemSave.Text = "<Save>";
            this.tsMenuItemSave.Click += new System.EventHandler(this.tsMenuItemSave_Click);
            // 
            // tsMenuItemPrint
            // 
            this.tsMenuItemPrint.Name = "tsMenuItemPrint";
            this.tsMenuItemPrint.Size = new System.Drawing.Size(212, 22);
            this.tsMenuItemPrint.Text = "<Print>";
            this.tsMenuItemPrint.Click += new System.EventHandler(this.tsMenuItemPrint_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(209, 6);
            this.toolStripSeparator3.Visible = false;
            // 
            // tsMenuItemSearch
            // 
            this.tsMenuItemSearch.Name = "tsMenuItemSearch";
            this.tsMenuItemSearch.Size = new System.Drawing.Size(212, 22);
            this.tsMenuItemSearch.Text = "<Search>";
            this.tsMenuItemSearch.Visible = false;
            this.tsMenuItemSearch.Click += new System.EventHandler(this.tsMenuItemSearch_Click);
            // 
            // tsMenuItemGoToFrame
            // 
            this.tsMenuItemGoToFrame.Name = "tsMenuItemGoToFrame";
            this.tsMenuItemGoToFrame.Size = new System.Drawing.Size(212, 22);
            this.tsMenuItemGoToFrame.Text = "<Go To Frame>";
            this.tsMenuItemGoToFrame.Visible = false;
            this.tsMenuItemGoToFrame.Click += new System.EventHandler(this.tsMenuItemGoToFrame_Click);
            // 
            // tsMenuItemFirst
            // 
            this.tsMenuItemFirst.Name = "tsMenuItemFirst";
            this.tsMenuItemFirst.Size = new System.Drawing.Size(212, 22);
            this.tsMenuItemFirst.Text = "<First>";
            this.tsMenuItemFirst.Visible = false;
            this.tsMenuItemFirst.Click += new System.EventHandler(this.tsMenuItemFirst_Click);
            // 
            // tsMenuItemPrevious
            // 
            this.tsMenuItemPrevious.Name = "tsMenuItemPrevious";
            this.tsMenuItemPrevious.Size = new System.Drawing.Size(212, 22);
            this.tsMenuItemPrevious.Text = "<Previous>";
            this.tsMenuItemPrevious.Visible = false;
            // 
            // tsMenuItemNext
            // 
            this.tsMenuItemNext.Name = "tsMenuItemNext";
            this.tsMenuItemNext.Size = new System.Drawing.Size(212, 22);
            this.tsMenuItemNext.Text = "<Next>";
            this.tsMenuItemNext.Visible = false;
            // 
            // tsMenuItemLast
            // 
            this.tsMenuItemLast.Name = "tsMenuItemLast";
            this.tsMenuItemLast.Size = new System.Drawing.Size(212, 22);
            this.tsMenuItemLast.Text = "<Last>";
            this.tsMenuItemLast.Visible = false;
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(209, 6);
            // 
            // tsMenuItemProtocolLevel
            // 
            this.tsMenuItemProtocolLevel.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsMenuItemDP,
            this.tsMenuItemFDL});
            this.tsMenuItemProtocolLevel.Name = "tsMenuItemProtocolLevel";
            this.tsMenuItemProtocolLevel.Size = new System.Drawing.Size(212, 22);
            this.tsMenuItemProtocolLevel.Text = "<ProtocolLevel>";
            this.tsMenuItemProtocolLevel.EnabledChanged += new System.EventHandler(this.tsMenuItemProtocolLevel_EnabledChanged);
            // 
            // tsMenuItemDP
            // 
            this.tsMenuItemDP.Checked = true;
            this.tsMenuItemDP.CheckOnClick = true;
            this.tsMenuItemDP.CheckState = System.Windows.Forms.CheckState.Checked;
            this.tsMenuItemDP.Name = "tsMenuItemDP";
            this.tsMenuItemDP.Size = new System.Drawing.Size(94, 22);
            this.tsMenuItemDP.Text = "DP";
            this.tsMenuItemDP.CheckedChanged += new System.EventHandler(this.tsMenuItemDP_CheckedChanged);
            // 
            // tsMenuItemFDL
            // 
            this.tsMenuItemFDL.Checked = true;
            this.tsMenuItemFDL.CheckOnClick = true;
            this.tsMenuItemFDL.CheckState = System.Windows.Forms.CheckState.Checked;
            this.tsMenuItemFDL.Name = "tsMenuItemFDL";
            this.tsMenuItemFDL.Size = new System.Drawing.Size(94, 22);
            this.tsMenuItemFDL.Text = "FDL";
            this.tsMenuItemFDL.Click += new System.EventHandler(this.tsMenuItemFDL_Click);
            // 
            // tsMenuItemColorSettings
            // 
            this.tsMenuItemColorSettings.Name = "tsMenuItemColorSettings";
            this.tsMenuItemColorSettings.Size = new System.Drawing.Size(212, 22);
            this.tsMenuItemColorSettings.Text = "<ColorSettings>";
            this.tsMenuItemColorSettings.Click += new System.EventHandler(this.tsMenuItemColorSettings_Click);
            // 
            // tsMenuItemFdlDecoding
            // 
            this.tsMenuItemFdlDecoding.CheckOnClick = true;
            this.tsMenuItemFdlDecoding.Name = "tsMenuItemFdlDecoding";
            this.tsMenuItemFdlDecoding.Size = new System.Drawing.Size(212, 22);
            this.tsMenuItemFdlDecoding.Text = "<Fdl Decoding>";
            this.tsMenuItemFdlDecoding.CheckedChanged += new System.EventHandler(this.tsMenuItemFdlDecoding_CheckedChanged);
            this.tsMenuItemFdlDecoding.Click += new System.EventHandler(this.tsMenuItemFdlDecoding_Click);
            // 
            // tsMenuItemTimeOptions
            // 
            this.tsMenuItemTimeOptions.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsMenuItemTimeOfDay,
            this.tsMenuItemTimeSinceStartOfRecording,
            this.tsMenuItemDeltaTimeInSeconds,
            this.tsMenuItemDeltaTimeInBits,
            this.tsMenuItemIdleTimeInSeconds,
            this.tsMenuItemIdleTimeInBits});
            this.tsMenuItemTimeOptions.Name = "tsMenuItemTimeOptions";
            this.tsMenuItemTimeOptions.Size = new System.Drawing.Size(212, 22);
            this.tsMenuItemTimeOptions.Text = "<Time Options>";
            this.tsMenuItemTimeOptions.DropDownOpening += new System.EventHandler(this.tsMenuItemTimeOptions_DropDownOpening);
            // 
            // tsMenuItemTimeOfDay
            // 
            this.tsMenuItemTimeOfDay.CheckOnClick = true;
            this.tsMenuItemTimeOfDay.Name = "tsMenuItemTimeOfDay";
            this.tsMenuItemTimeOfDay.Size = new System.Drawing.Size(248, 22);
            this.tsMenuItemTimeOfDay.Text = "<Time Of Day>";
            this.tsMenuItemTimeOfDay.CheckedChanged += new System.EventHandler(this.tsMenuItemTimeOfDay_CheckedChanged);
            this.tsMenuItemTimeOfDay.Click += new System.EventHandler(this.tsMenuItemTimeOfDay_Click);
            // 
            // tsMenuItemTimeSinceStartOfRecording
            // 
            this.tsMenuItemTimeSinceStartOfRecording.CheckOnClick = true;
            this.tsMenuItemTimeSinceStartOfRecording.Name = "tsMenuItemTimeSinceStartOfRecording";
            this.tsMenuItemTimeSinceStartOfRecording.Size = new System.Drawing.Size(248, 22);
            this.tsMenuItemTimeSinceStartOfRecording.Text = "<Time Since Start Of Recording>";
            this.tsMenuItemTimeSinceStartOfRecording.CheckedChanged += new System.EventHandler(this.tsMenuItemTimeSinceStartOfRecording_CheckedChanged);
            this.tsMenuItemTimeSinceStartOfRecording.Click += new System.EventHandler(this.tsMenuItemTimeSinceStartOfRecording_Click);
            // 
            // tsMenuItemDeltaTimeInSeconds
            // 
            this.tsMenuItemDeltaTimeInSeconds.CheckOnClick = true;
            this.tsMenuItemDeltaTimeInSeconds.Name = "tsMenuItemDeltaTimeInSeconds";
            this.tsMenuItemDeltaTimeInSeconds.Size = new System.Drawing.Size(248, 22);
            this.tsMenuItemDeltaTimeInSeconds.Text = "<Delta Time In Seconds>";
            this.tsMenuItemDeltaTimeInSeconds.CheckedChanged += new System.EventHandler(this.tsMenuItemDeltaTimeInSeconds_CheckedChanged);
            this.tsMenuItemDeltaTimeInSeconds.Click += new System.EventHandler(this.tsMenuItemDeltaTimeInSeconds_Click);
            // 
            // tsMenuItemDeltaTimeInBits
            // 
            this.tsMenuItemDeltaTimeInBits.CheckOnClick = true;
            this.tsMenuItemDeltaTimeInBits.Name = "tsMenuItemDeltaTimeInBits";
            this.tsMenuItemDeltaTimeInBits.Size = new System.Drawing.Size(248, 22);
            this.tsMenuItemDeltaTimeInBits.Text = "<Delta Time In Bits>";
            this.tsMenuItemDeltaTimeInBits.CheckedChanged += new System.EventHandler(this.tsMenuItemDeltaTimeInBits_CheckedChanged);
            this.tsMenuItemDeltaTimeInBits.Click += new System.EventHandler(this.tsMenuItemDeltaTimeInBits_Click);
            // 
            // tsMenuItemIdleTimeInSeconds
            // 
            this.tsMenuItemIdleTimeInSeconds.CheckOnClick = true;
            this.tsMenuItemIdleTimeInSeconds.Name = "tsMenuItemIdleTimeInSeconds";
            this.tsMenuItemIdleTimeInSeconds.Size = new System.Drawing.Size(248, 22);
            this.tsMenuItemIdleTimeInSeconds.Text = "<Idle Time In Seconds>";
            this.tsMenuItemIdleTimeInSeconds.CheckedChanged += new System.EventHandler(this.tsMenuItemIdleTimeInSeconds_CheckedChanged);
            this.tsMenuItemIdleTimeInSeconds.Click += new System.EventHandler(this.tsMenuItemIdleTimeInSeconds_Click);
            // 
            // tsMenuItemIdleTimeInBits
            // 
            this.tsMenuItemIdleTimeInBits.CheckOnClick = true;
            this.tsMenuItemIdleTimeInBits.Name = "tsMenuItemIdleTimeInBits";
            this.tsMenuItemIdleTimeInBits.Size = new System.Drawing.Size(248, 22);
            this.tsMenuItemIdleTimeInBits.Text = "<Idle Time In Bits>";
            this.tsMenuItemIdleTimeInBits.CheckedChanged += new System.EventHandler(this.tsMenuItemIdleTimeInBits_CheckedChanged);
            this.tsMenuItemIdleTimeInBits.Click += new System.EventHandler(this.tsMenuItemIdleTimeInBits_Click);
            // 
            // tsMenuItemBookmarkCreateDelete
            // 
            this.tsMenuItemBookmarkCreateDelete.Name = "tsMenuItemBookmarkCreateDelete";
            this.tsMenuItemBookmarkCreateDelete.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.F2)));
            this.tsMenuItemBookmarkCreateDelete.Size = new System.Drawing.Size(274, 22);
            this.tsMenuItemBookmarkCreateDelete.Text = "<Create/Delete &Bookmark>";
            this.tsMenuItemBookmarkCreateDelete.Click += new System.EventHandler(this.tsMenuItemBookmarkCreateDelete_Click);
            // 
            // cmsBookmark
            // 
            this.cmsBookmark.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsCsmMenuItemBookmarkCreate,
            this.tsCsmMenuItemBookmarkDelete,
            this.tsCsmMenuItemBookmarkNext,
            this.tsCsmMenuItemBookmarkPrevious,
            this.tsCsmMenuItemBookmarkDisableAll,
            this.tsCsmMenuItemBookmarkEnableAll,
            this.tsCsmMenuItemBookmarkDeleteAll});
            this.cmsBookmark.Name = "cmsBookmarks";
            this.cmsBookmark.Size = new System.Drawing.Size(281, 158);
            this.cmsBookmark.Opening += new System.ComponentModel.CancelEventHandler(this.cmsBookmarks_Opening);
            // 
            // tsCsmMenuItemBookmarkCreate
            // 
            this.tsCsmMenuItemBookmarkCreate.Checked = true;
            this.tsCsmMenuItemBookmarkCreate.CheckState = System.Windows.Forms.CheckState.Checked;
            this.tsCsmMenuItemBookmarkCreate.Name = "tsCsmMenuItemBookmarkCreate";
            this.tsCsmMenuItemBookmarkCreate.Size = new System.Drawing.Size(280, 22);
            this.tsCsmMenuItemBookmarkCreate.Text = "<Create Bookmark>";
            this.tsCsmMenuItemBookmarkCreate.Click += new System.EventHandler(this.tsMenuItemBookmarkCreate_Click);
            // 
            // tsCsmMenuItemBookmarkDelete
            // 
            this.tsCsmMenuItemBookmarkDelete.Name = "tsCsmMenuItemBookmarkDelete";
            this.tsCsmMenuItemBookmarkDelete.Size = new System.Drawing.Size(280, 22);
            this.tsCsmMenuItemBookmarkDelete.Text = "<Delete Bookmark>";
            this.tsCsmMenuItemBookmarkDelete.Click += new System.EventHandler(this.tsMenuItemBookmarkDelete_Click);
            // 
            // tsCsmMenuItemBookmarkNext
            // 
            this.tsCsmMenuItemBookmarkNext.Name = "tsCsmMenuItemBookmarkNext";
            this.tsCsmMenuItemBookmarkNext.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.F2)));
            this.tsCsmMenuItemBookmarkNext.Size = new System.Drawing.Size(280, 22);
            this.tsCsmMenuItemBookmarkNext.Text = "<&Next Bookmark>";
            this.tsCsmMenuItemBookmarkNext.Click += new System.EventHandler(this.tsMenuItemBookmarkNext_Click);
            // 
            // tsCsmMenuItemBookmarkPrevious
            // 
            this.tsCsmMenuItemBookmarkPrevious.Name = "tsCsmMenuItemBookmarkPrevious";
            this.tsCsmMenuItemBookmarkPrevious.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.F2 | System.Windows.Forms.Keys.Shift))));
            this.tsCsmMenuItemBookmarkPrevious.Size = new System.Drawing.Size(280, 22);
            this.tsCsmMenuItemBookmarkPrevious.Text = "<&Previous Bookmark>";
            this.tsCsmMenuItemBookmarkPrevious.Click += new System.EventHandler(this.tsMenuItemBookmarkPrevious_Click);
            // 
            // tsCsmMenuItemBookmarkDisableAll
            // 
            this.tsCsmMenuItemBookmarkDisableAll.Name = "tsCsmMenuItemBookmarkDisableAll";
            this.tsCsmMenuItemBookmarkDisableAll.Size = new System.Drawing.Size(280, 22);
            this.tsCsmMenuItemBookmarkDisableAll.Text = "<Disable &All Bookmarks>";
            this.tsCsmMenuItemBookmarkDisableAll.Click += new System.EventHandler(this.tsMenuItemBookmarkDisableAll_Click);
            // 
            // tsCsmMenuItemBookmarkEnableAll
            // 
            this.tsCsmMenuItemBookmarkEnableAll.Name = "tsCsmMenuItemBookmarkEnableAll";
            this.tsCsmMenuItemBookmarkEnableAll.Size = new System.Drawing.Size(280, 22);
            this.tsCsmMenuItemBookmarkEnableAll.Text = "<&Enable All Bookmarks>";
            this.tsCsmMenuItemBookmarkEnableAll.Click += new System.EventHandler(this.tsMenuItemBookmarkEnableAll_Click);
            // 
            // tsCsmMenuItemBookmarkDeleteAll
            // 
            this.tsCsmMenuItemBookmarkDeleteAll.Name = "tsCsmMenuItemBookmarkDeleteAll";
            this.tsCsmMenuItemBookmarkDeleteAll.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Shift) 
            | System.Windows.Forms.Keys.F2)));
            this.tsCsmMenuItemBookmarkDeleteAll.Size = new System.Drawing.Size(280, 22);
            this.tsCsmMenuItemBookmarkDeleteAll.Text = "<&Delete All Bookmarks>";
            this.tsCsmMenuItemBookmarkDeleteAll.Click += new System.EventHandler(this.tsMenuItemBookmarkDeleteAll_Click);
            // 
            // timerRefreshLongTermRecInfo
            // 
            this.timerRefreshLongTermRecInfo.Interval = 1000;
            this.timerRefreshLongTermRecInfo.Tick += new System.EventHandler(this.timerRefreshLongTermRecInfo_Tick);
            // 
            // bkgWorkerTakeSnapshot
            // 
            this.bkgWorkerTakeSnapshot.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bkgWorkerTakeSnapshot_DoWork);
            this.bkgWorkerTakeSnapshot.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bkgWorkerTakeSnapshot_RunWorkerCompleted);
            // 
            // bwGetPrintFrames
            // 
            this.bwGetPrintFrames.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bwGetPrintFrames_DoWork);
            this.bwGetPrintFrames.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bwGetPrintFrames_RunWorkerCompleted);
            // 
            // timerRefreshBaudrate
            // 
            this.timerRefreshBaudrate.Tick += new System.EventHandler(this.timerRefreshBaudrate_Tick);
            // 
            // bwDisplayFilter
            // 
            this.bwDisplayFilter.WorkerSupportsCancellation = true;
            this.bwDisplayFilter.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bwDisplayFilter_DoWork);
            this.bwDisplayFilter.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bwDisplayFilter_RunWorkerCompleted);
            // 
            // cmsEdit
            // 
            this.cmsEdit.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsMenuItemFind,
            this.tsMenuItemFindNext,
            this.tsMenuItemFindPrevious,
            this.tsMenuItemGoTo});
            this.cmsEdit.Name = "cmsSearchOptions";
            this.cmsEdit.Size = new System.Drawing.Size(213, 92);
            // 
            // tsMenuItemFind
            // 
            this.tsMenuItemFind.Name = "tsMenuItemFind";
            this.tsMenuItemFind.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.F)));
            this.tsMenuItemFind.Size = new System.Drawing.Size(212, 22);
            this.tsMenuItemFind.Text = "<Search>";
            this.tsMenuItemFind.Click += new System.EventHandler(this.tsMenuItemFind_Click);
            // 
            // tsMenuItemFindNext
            // 
            this.tsMenuItemFindNext.Name = "tsMenuItemFindNext";
            this.tsMenuItemFindNext.ShortcutKeys = System.Windows.Forms.Keys.F3;
            this.tsMenuItemFindNext.Size = new System.Drawing.Size(212, 22);
            this.tsMenuItemFindNext.Text = "<Find Next>";
            this.tsMenuItemFindNext.Click += new System.EventHandler(this.tsMenuItemFindNext_Click);
            // 
            // tsMenuItemFindPrevious
            // 
            this.tsMenuItemFindPrevious.Name = "tsMenuItemFindPrevious";
            this.tsMenuItemFindPrevious.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.F3 | System.Windows.Forms.Keys.Shift))));
            this.tsMenuItemFindPrevious.Size = new System.Drawing.Size(212, 22);
            this.tsMenuItemFindPrevious.Text = "<Find Previous>";
            this.tsMenuItemFindPrevious.Click += new System.EventHandler(this.tsMenuItemFindPrevious_Click);
            // 
            // tsMenuItemGoTo
            // 
            this.tsMenuItemGoTo.Name = "tsMenuItemGoTo";
            this.tsMenuItemGoTo.Size = new System.Drawing.Size(212, 22);
            this.tsMenuItemGoTo.Text = "<Go To...>";
            this.tsMenuItemGoTo.Click += new System.EventHandler(this.tsMenuItemGoto_Click);
            // 
            // timShowLegendToolTip
            // 
            this.timShowLegendToolTip.Tick += new System.EventHandler(this.timShowLegendToolTip_Tick);
            // 
            // FrameViewerControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.splitContFrameViewer);
            this.Controls.Add(this.tsFrameViewer);
            this.Controls.Add(this.ssFrameViewer);
            this.Controls.Add(this.msFrameViewer);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "FrameViewerControl";
            this.Padding = new System.Windows.Forms.Padding(0, 0, 0, 2);
            this.Size = new System.Drawing.Size(1024, 768);
            this.FontChanged += new System.EventHandler(this.FrameViewerControl_FontChanged);
            this.Controls.SetChildIndex(this.msFrameViewer, 0);
            this.Controls.SetChildIndex(this.ssFrameViewer, 0);
            this.Controls.SetChildIndex(this.tsFrameViewer, 0);
            this.Controls.SetChildIndex(this.splitContFrameViewer, 0);
            this.tsFrameViewer.ResumeLayout(false);
            this.tsFrameViewer.PerformLayout();
            this.cmsTsProtocolLevel.ResumeLayout(false);
            this.cmsTsTimeOptions.ResumeLayout(false);
            this.gbLongTermRecordingInfo.ResumeLayout(false);
            this.gbLongTermRecordingInfo.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ssFrameViewer.ResumeLayout(false);
            this.ssFrameViewer.PerformLayout();
            this.splitContFrameViewer.Panel1.ResumeLayout(false);
            this.splitContFrameViewer.Panel1.PerformLayout();
            this.splitContFrameViewer.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContFrameViewer)).EndInit();
            this.splitContFrameViewer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvFrames)).EndInit();
            this.tblHeader.ResumeLayout(false);
            this.tblHeader.PerformLayout();
            this.splitContFrameDetails.Panel1.ResumeLayout(false);
            this.splitContFrameDetails.Panel2.ResumeLayout(false);
            this.splitContFrameDetails.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContFrameDetails)).EndInit();
            this.splitContFrameDetails.ResumeLayout(false);
            this.cmsShowHexadecimalDisplay.ResumeLayout(false);
            this.cmsShowFrameData.ResumeLayout(false);
            this.msFrameViewer.ResumeLayout(false);
            this.msFrameViewer.PerformLayout();
            this.cmsBookmark.ResumeLayout(false);
            this.cmsEdit.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
