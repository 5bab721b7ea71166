/*
 * Shows a modal OK/Cancel dialog with three rows: the recording filter, the start trigger and the
 * stop trigger. Each row has a read-only name box, an open button, an edit button and a check box.
 * The caller passes the three "contained" flags and three settings objects, calls Initialize
 * before showing the dialog, and reads the Is… and settings properties after it closes. The open
 * buttons replace a held settings object with one read from a chosen file. The edit buttons pass
 * the held object to FilterSettingsForm or TriggerSettingsForm. Check boxes and settings fields
 * are kept independently, and neither one constrains the other.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using TorsaZo.Configuration;
using TorsaZo.Configuration.Definitions;
using TorsaZo.Core.Forms;
using TorsaZo.Core.Settings;
using TorsaZo.ToolDefault.Configuration.Definitions;
using TorsaZo.Logger;
using TorsaZo.Resources;
using TorsaZo.Utils.Helpers;

namespace TorsaZo.ToolDefault.Viewers
{
    /// <summary>
    /// pnlContent and errorProvider are used in InitializeComponent but not declared here, so they
    /// come from BaseOkCancelForm.
    /// </summary>
    public class FrameViewerReloadForm : BaseOkCancelForm
    {
        /// <summary>
        /// True when the recording filter is stored in the capture. The two trigger flags below
        /// follow the same rule.
        /// </summary>
        private readonly bool m_bRecordingFilter;
        private readonly bool m_bstartTrigger;
        private readonly bool m_bstopTrigger;
        /// <summary>
        /// The publisher is built with FilterSettingsForm's type, and all three open handlers log
        /// through this one instance.
        /// </summary>
        private readonly ExceptionPublisher m_logger = new ExceptionPublisher(typeof(FilterSettingsForm));
        /// <summary>
        /// Not readonly, because the open handlers swap in a freshly read object. The properties
        /// return whatever is held at the time they are read.
        /// </summary>
        private FilterSettings m_recordingFilter;
        private TriggerSettings m_startTrigger;
        private TriggerSettings m_stopTrigger;
        /// <summary>
        /// Nothing here assigns this, so it stays null unless set elsewhere. Dispose checks for
        /// null before using it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Being private, it is reached only through the public constructor's this() chain.
        /// </summary>
        private FrameViewerReloadForm()
        {
            // This creates every control, so it must run before Initialize, Translate or any
            // handler touches them.
            InitializeComponent();
        }

        /// <summary>
        /// Chains to this() so the controls exist before the fields are set. The text boxes and
        /// check boxes stay at designer defaults until Initialize runs.
        /// </summary>
        public FrameViewerReloadForm(bool bRecordingFilter, FilterSettings recordingFilter, bool bstartTrigger, TriggerSettings startTrigger, bool bstopTrigger, TriggerSettings stopTrigger) : this()
        {
            // The flags are readonly and fixed here, so Initialize always sees the caller's
            // values. The settings fields can still be replaced by the open handlers.
            m_bRecordingFilter = bRecordingFilter;
            m_recordingFilter = recordingFilter;
            m_bstartTrigger = bstartTrigger;
            m_startTrigger = startTrigger;
            m_bstopTrigger = bstopTrigger;
            m_stopTrigger = stopTrigger;
        }

        public bool IsRecordingFilter
        {
            // Reads the check box at call time, so it reflects any change the user made, not the
            // constructor flag. Read it after the dialog closes.
            get { return cbRecordingFilter.Checked; }
        }

        public bool IsStartTrigger
        {
            get { return cbStartTrigger.Checked; }
        }

        public bool IsStopTrigger
        {
            get { return cbStopTrigger.Checked; }
        }

        public FilterSettings RecordingFilter
        {
            // This is the object passed to the constructor unless a file was opened since. The
            // edit dialogs receive this same instance.
            get { return m_recordingFilter; }
        }

        /// <summary>
        /// Like RecordingFilter, this returns the constructor's object until btnOpenStartTrigger
        /// reads a file successfully.
        /// </summary>
        public TriggerSettings StartTrigger
        {
            get { return m_startTrigger; }
        }

        public TriggerSettings StopTrigger
        {
            get { return m_stopTrigger; }
        }

        /// <summary>
        /// Lets the user pick a filter file and load it as the held recording filter. If
        /// ProtocolHelper.Open returned null, Equals would throw and control would land in the
        /// catch block below.
        /// </summary>
        private void btnOpenRecordingFilter_Click(object sender, EventArgs e)
        {
            try
            {
                string filename = ProtocolHelper.Open(SettingsType.Filter, this);
                // An empty name leaves both the text box and the settings as they were.
                if (!filename.Equals(string.Empty))
                {
                    // The text box is updated before the file is read. If ReadData returns null or
                    // throws, the box shows the new name while m_recordingFilter keeps the
                    // previous settings.
                    txtRecordingFilter.Text = System.IO.Path.GetFileName(filename);
                    FilterSettings filterSettings = FilterSettings.ReadData(filename);
                    // A null result keeps the earlier settings and only shows an error. The field
                    // is replaced only by a successfully read object.
                    if (filterSettings != null)
                        m_recordingFilter = filterSettings;
                    else
                        ExceptionMessageBox.ShowFriendlyErrorMessage(Translation.MsgErrorCaption,
                                                                     Translation.StgFilterMsgOpenEx);
                }
            }
            catch (Exception ex)
            {
                // Any exception is logged at Error level, whether it comes from the file dialog,
                // GetFileName or ReadData. The user then sees the same message as for a null read,
                // so the two cases look alike.
                m_logger.Publish(ex, ExceptionTraceLevel.Error, TraceClass.BCTraceApplicationLevel);
                ExceptionMessageBox.ShowFriendlyErrorMessage(Translation.MsgErrorCaption,
                                                             Translation.StgFilterMsgOpenEx);
            }
        }

        /// <summary>
        /// Follows the filter handler step by step, but uses the trigger file type, the trigger
        /// error message and m_startTrigger.
        /// </summary>
        private void btnOpenStartTrigger_Click(object sender, EventArgs e)
        {
            try
            {
                string filename = ProtocolHelper.Open(SettingsType.Trigger, this);
                if (!filename.Equals(string.Empty))
                {
                    // The same order applies here: the name shows even when reading fails and
                    // m_startTrigger stays unchanged.
                    txtStartTrigger.Text = System.IO.Path.GetFileName(filename);
                    TriggerSettings triggerSettings = TriggerSettings.ReadData(filename);
                    if (triggerSettings != null)
                        m_startTrigger = triggerSettings;
                    else
                        ExceptionMessageBox.ShowFriendlyErrorMessage(Translation.MsgErrorCaption,
                                                                     Translation.StgTriggerMsgOpenEx);
                }
            }
            catch (Exception ex)
            {
                // A failed trigger read is logged through the publisher built with
                // FilterSettingsForm's type.
                m_logger.Publish(ex, ExceptionTraceLevel.Error, TraceClass.BCTraceApplicationLevel);
                ExceptionMessageBox.ShowFriendlyErrorMessage(Translation.MsgErrorCaption,
                                                             Translation.StgTriggerMsgOpenEx);
            }
        }

        /// <summary>
        /// Differs from btnOpenStartTrigger_Click only in the text box and field it writes.
        /// </summary>
        private void btnOpenStopTrigger_Click(object sender, EventArgs e)
        {
            try
            {
                // Stop triggers use the same TriggerSettings file type as start triggers. Only the
                // field assigned below differs.
                string filename = ProtocolHelper.Open(SettingsType.Trigger, this);
                if (!filename.Equals(string.Empty))
                {
                    // The same order applies here: the name shows even when reading fails and
                    // m_stopTrigger stays unchanged.
                    txtStopTrigger.Text = System.IO.Path.GetFileName(filename);
                    TriggerSettings triggerSettings = TriggerSettings.ReadData(filename);
                    if (triggerSettings != null)
                        m_stopTrigger = triggerSettings;
                    else
                        ExceptionMessageBox.ShowFriendlyErrorMessage(Translation.MsgErrorCaption,
                                                                     Translation.StgTriggerMsgOpenEx);
                }
            }
            catch (Exception ex)
            {
                m_logger.Publish(ex, ExceptionTraceLevel.Error, TraceClass.BCTraceApplicationLevel);
                ExceptionMessageBox.ShowFriendlyErrorMessage(Translation.MsgErrorCaption,
                                                             Translation.StgTriggerMsgOpenEx);
            }
        }

        private void btnEditRecordingFilter_Click(object sender, EventArgs e)
        {
            // The edit dialog is shown only if its Initialize returns true. Its dialog result is
            // ignored and nothing is assigned back here.
            using (FilterSettingsForm frm = new FilterSettingsForm(m_recordingFilter, FilterMode.Recording))
            {
                // A false return skips the dialog silently, with no message shown.
                if (frm.Initialize())
                {
                    frm.ShowDialog();
                }
            }
        }

        private void btnEditStartTrigger_Click(object sender, EventArgs e)
        {
            // If a start trigger file was opened successfully, the edit dialog gets that file's
            // object rather than the constructor's.
            using (TriggerSettingsForm frm = new TriggerSettingsForm(m_startTrigger, TriggerMode.Start))
            {
                if (frm.Initialize())
                {
                    frm.ShowDialog();
                }
            }
        }

        private void btnEditStopTrigger_Click(object sender, EventArgs e)
        {
            // Uses TriggerMode.Stop with the same form type, so the mode argument is what
            // separates this dialog from the start edit.
            using (TriggerSettingsForm frm = new TriggerSettingsForm(m_stopTrigger, TriggerMode.Stop))
            {
                if (frm.Initialize())
                {
                    frm.ShowDialog();
                }
            }
        }

        /// <summary>
        /// Calls the base first, then sets this form's own texts. Until this runs, the controls
        /// show the designer's angle-bracket placeholder texts.
        /// </summary>
        public override void Translate()
        {
            base.Translate();
            Text = Resources.Translation.StgReloadTitle;
            // The icon is built from the image's handle each time the texts are translated.
            Icon = Icon.FromHandle(Images.ReloadSnapshot.GetHicon());

            // The label texts come from the recording resources, while the title and button
            // captions come from the reload resources.
            lblRecordingFilter.Text = Resources.Translation.StgRecRecordingFilterTxt;
            lblStartTrigger.Text = Resources.Translation.StgRecStartTriggerTxt;
            lblStopTrigger.Text = Resources.Translation.StgRecStopTriggerTxt;
            // All three edit buttons share one caption. The open buttons keep the designer's "..."
            // text.
            btnEditRecordingFilter.Text = Resources.Translation.StgReloadBtnEdit;
            btnEditStartTrigger.Text = Resources.Translation.StgReloadBtnEdit;
            btnEditStopTrigger.Text = Resources.Translation.StgReloadBtnEdit;
        }

        /// <summary>
        /// Call before showing the dialog. For each item stored in the capture, its box shows the
        /// "contained" text and is checked. Otherwise it shows the last used file name and is
        /// unchecked. This overrides the designer's checked defaults. The method always returns
        /// true.
        /// </summary>
        public bool Initialize()
        {
            //Filter
            if (!m_bRecordingFilter)
            {
                // When the item is not contained, the box shows the last used name from the shared
                // FrameViewerSettings instance. It does not come from the settings object passed
                // in.
                txtRecordingFilter.Text =
                    FrameViewerSettings.Instance.RecordingSettings.LastUsedFiles.RecordingFilter;
                cbRecordingFilter.Checked = false;
            }
            else
            {
                txtRecordingFilter.Text = Resources.Translation.StgReloadContained;
                cbRecordingFilter.Checked = true;
            }

            //StartTrigger
            if (!m_bstartTrigger)
            {
                // Same lookup as for the filter, taking the StartTrigger entry of the same
                // LastUsedFiles.
                txtStartTrigger.Text = FrameViewerSettings.Instance.RecordingSettings.LastUsedFiles.StartTrigger;
                cbStartTrigger.Checked = false;
            }
            else
            {
                txtStartTrigger.Text = Resources.Translation.StgReloadContained;
                cbStartTrigger.Checked = true;
            }

            //StopTrigger
            if (!m_bstopTrigger)
            {
                txtStopTrigger.Text = FrameViewerSettings.Instance.RecordingSettings.LastUsedFiles.StopTrigger;
                cbStopTrigger.Checked = false;
            }
            else
            {
                txtStopTrigger.Text = Resources.Translation.StgReloadContained;
                cbStopTrigger.Checked = true;
            }
            // The result is constant, so callers that test it always go on to show the dialog.
            return true;
        }

        /// <summary>
        /// Disposes the components container only when called from Dispose() and the container
        /// exists, then lets the base release the rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// The grid has five columns: label, name box, open button, edit button and check box. Rows
        /// 0 to 2 hold the filter, the start trigger and the stop trigger.
        /// </summary>
        private TableLayoutPanel tblDefaultFiles;
        private Button btnOpenStopTrigger;
        private Button btnOpenStartTrigger;
        private Label lblRecordingFilter;
        private Label lblStartTrigger;
        private Label lblStopTrigger;
        private TextBox txtRecordingFilter;
        private TextBox txtStartTrigger;
        private TextBox txtStopTrigger;
        private Button btnOpenRecordingFilter;
        /// <summary>
        /// No handler is attached to the check boxes, so toggling one changes only what the Is…
        /// properties report.
        /// </summary>
        private CheckBox cbRecordingFilter;
        private CheckBox cbStartTrigger;
        private CheckBox cbStopTrigger;
        private Button btnEditStopTrigger;
        private Button btnEditStartTrigger;
        private Button btnEditRecordingFilter;

        /// <summary>
        /// Column 1 is the only percent column, so the name boxes absorb any width change. Columns
        /// 3 and 4 stay fixed at 84 and 23. The x positions chain as follows: label at 8, width 96,
        /// margin 1, gives 105. The box starts at 105 plus 8 for its left margin, which is 113, and
        /// 113 plus 167 plus 8 gives 288 for the open button. The open button's 288 plus 30 plus 8
        /// gives 326 for the edit button, and 326 plus 76 plus 8 gives 410 for the check box. The
        /// check box's 410 plus 15 plus 8 reaches the panel's 433.
        /// </summary>
        private void InitializeComponent()
        {
            tblDefaultFiles = new TableLayoutPanel();
            btnEditStopTrigger = new Button();
            btnEditStartTrigger = new Button();
            btnEditRecordingFilter = new Button();
            btnOpenStopTrigger = new Button();
            btnOpenStartTrigger = new Button();
            lblRecordingFilter = new Label();
            lblStartTrigger = new Label();
            lblStopTrigger = new Label();
            txtRecordingFilter = new TextBox();
            txtStartTrigger = new TextBox();
            txtStopTrigger = new TextBox();
            btnOpenRecordingFilter = new Button();
            cbRecordingFilter = new CheckBox();
            cbStartTrigger = new CheckBox();
            cbStopTrigger = new CheckBox();
            pnlContent.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(errorProvider)).BeginInit();
            tblDefaultFiles.SuspendLayout();
            SuspendLayout();
            // 
            // pnlContent
            // 
            pnlContent.Controls.Add(tblDefaultFiles);
            pnlContent.Size = new Size(433, 91);
            // 
            // tblDefaultFiles
            // 
            tblDefaultFiles.ColumnCount = 5;
            tblDefaultFiles.ColumnStyles.Add(new ColumnStyle());
            tblDefaultFiles.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tblDefaultFiles.ColumnStyles.Add(new ColumnStyle());
            tblDefaultFiles.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 84F));
            tblDefaultFiles.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 23F));
            tblDefaultFiles.Controls.Add(btnEditStopTrigger, 3, 2);
            tblDefaultFiles.Controls.Add(btnEditStartTrigger, 3, 1);
            tblDefaultFiles.Controls.Add(btnEditRecordingFilter, 3, 0);
            tblDefaultFiles.Controls.Add(btnOpenStopTrigger, 2, 2);
            tblDefaultFiles.Controls.Add(btnOpenStartTrigger, 2, 1);
            tblDefaultFiles.Controls.Add(lblRecordingFilter, 0, 0);
            tblDefaultFiles.Controls.Add(lblStartTrigger, 0, 1);
            tblDefaultFiles.Controls.Add(lblStopTrigger, 0, 2);
            tblDefaultFiles.Controls.Add(txtRecordingFilter, 1, 0);
            tblDefaultFiles.Controls.Add(txtStartTrigger, 1, 1);
            tblDefaultFiles.Controls.Add(txtStopTrigger, 1, 2);
            tblDefaultFiles.Controls.Add(btnOpenRecordingFilter, 2, 0);
            tblDefaultFiles.Controls.Add(cbRecordingFilter, 4, 0);
            tblDefaultFiles.Controls.Add(cbStartTrigger, 4, 1);
            tblDefaultFiles.Controls.Add(cbStopTrigger, 4, 2);
            tblDefaultFiles.Dock = DockStyle.Fill;
            tblDefaultFiles.Location = new Point(0, 0);
            tblDefaultFiles.Margin = new Padding(0);
            tblDefaultFiles.Name = "tblDefaultFiles";
            tblDefaultFiles.RowCount = 6;
            tblDefaultFiles.RowStyles.Add(new RowStyle());
            tblDefaultFiles.RowStyles.Add(new RowStyle());
            tblDefaultFiles.RowStyles.Add(new RowStyle());
            tblDefaultFiles.RowStyles.Add(new RowStyle());
            tblDefaultFiles.RowStyles.Add(new RowStyle());
            tblDefaultFiles.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            tblDefaultFiles.Size = new Size(433, 91);
            tblDefaultFiles.TabIndex = 1;
            // 
            // btnEditStopTrigger
            // 
            btnEditStopTrigger.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            btnEditStopTrigger.Location = new Point(326, 66);
            btnEditStopTrigger.Margin = new Padding(0, 8, 8, 0);
            btnEditStopTrigger.Name = "btnEditStopTrigger";
            btnEditStopTrigger.Size = new Size(76, 21);
            btnEditStopTrigger.TabIndex = 21;
            btnEditStopTrigger.Text = "<Edit>";
            btnEditStopTrigger.UseVisualStyleBackColor = true;
            btnEditStopTrigger.Click += new EventHandler(btnEditStopTrigger_Click);
            // 
            // btnEditStartTrigger
            // 
            btnEditStartTrigger.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            btnEditStartTrigger.Location = new Point(326, 37);
            btnEditStartTrigger.Margin = new Padding(0, 8, 8, 0);
            btnEditStartTrigger.Name = "btnEditStartTrigger";
            btnEditStartTrigger.Size = new Size(76, 21);
            btnEditStartTrigger.TabIndex = 20;
            btnEditStartTrigger.Text = "<Edit>";
            btnEditStartTrigger.UseVisualStyleBackColor = true;
            btnEditStartTrigger.Click += new EventHandler(btnEditStartTrigger_Click);
            // 
            // btnEditRecordingFilter
            // 
            btnEditRecordingFilter.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            btnEditRecordingFilter.Location = new Point(326, 8);
            btnEditRecordingFilter.Margin = new Padding(0, 8, 8, 0);
            btnEditRecordingFilter.Name = "btnEditRecordingFilter";
            btnEditRecordingFilter.Size = new Size(76, 21);
            btnEditRecordingFilter.TabIndex = 19;
            btnEditRecordingFilter.Text = "<Edit>";
            btnEditRecordingFilter.UseVisualStyleBackColor = true;
            btnEditRecordingFilter.Click += new EventHandler(btnEditRecordingFilter_Click);
            // 
            // btnOpenStopTrigger
            // 
            btnOpenStopTrigger.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            btnOpenStopTrigger.Location = new Point(288, 66);
            btnOpenStopTrigger.Margin = new Padding(0, 8, 8, 0);
            btnOpenStopTrigger.Name = "btnOpenStopTrigger";
            btnOpenStopTrigger.Size = new Size(30, 21);
            btnOpenStopTrigger.TabIndex = 15;
            btnOpenStopTrigger.Text = "...";
            btnOpenStopTrigger.UseVisualStyleBackColor = true;
            btnOpenStopTrigger.Click += new EventHandler(btnOpenStopTrigger_Click);
            // 
            // btnOpenStartTrigger
            // 
            btnOpenStartTrigger.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            btnOpenStartTrigger.Location = new Point(288, 37);
            btnOpenStartTrigger.Margin = new Padding(0, 8, 8, 0);
            btnOpenStartTrigger.Name = "btnOpenStartTrigger";
            btnOpenStartTrigger.Size = new Size(30, 21);
            btnOpenStartTrigger.TabIndex = 14;
            btnOpenStartTrigger.Text = "...";
            btnOpenStartTrigger.UseVisualStyleBackColor = true;
            btnOpenStartTrigger.Click += new EventHandler(btnOpenStartTrigger_Click);
            // 
            // lblRecordingFilter
            // 
            lblRecordingFilter.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            lblRecordingFilter.AutoSize = true;
            lblRecordingFilter.Location = new Point(8, 12);
            lblRecordingFilter.Margin = new Padding(8, 8, 1, 0);
            lblRecordingFilter.Name = "lblRecordingFilter";
            lblRecordingFilter.Size = new Size(96, 13);
            lblRecordingFilter.TabIndex = 0;
            lblRecordingFilter.Text = "<Recording Filter:>";
            // 
            // lblStartTrigger
            // 
            lblStartTrigger.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            lblStartTrigger.AutoSize = true;
            lblStartTrigger.Location = new Point(8, 41);
            lblStartTrigger.Margin = new Padding(8, 8, 1, 0);
            lblStartTrigger.Name = "lblStartTrigger";
            lblStartTrigger.Size = new Size(96, 13);
            lblStartTrigger.TabIndex = 1;
            lblStartTrigger.Text = "<Start Trigger:>";
            // 
            // lblStopTrigger
            // 
            lblStopTrigger.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            lblStopTrigger.AutoSize = true;
            lblStopTrigger.Location = new Point(8, 70);
            lblStopTrigger.Margin = new Padding(8, 8, 1, 0);
            lblStopTrigger.Name = "lblStopTrigger";
            lblStopTrigger.Size = new Size(96, 13);
            lblStopTrigger.TabIndex = 2;
            lblStopTrigger.Text = "<Stop Trigger:>";
            // 
            // txtRecordingFilter
            // 
            txtRecordingFilter.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            txtRecordingFilter.Location = new Point(113, 8);
            txtRecordingFilter.Margin = new Padding(8, 8, 8, 0);
            txtRecordingFilter.Name = "txtRecordingFilter";
            txtRecordingFilter.ReadOnly = true;
            txtRecordingFilter.Size = new Size(167, 20);
            txtRecordingFilter.TabIndex = 4;
            // 
            // txtStartTrigger
            // 
            txtStartTrigger.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            txtStartTrigger.Location = new Point(113, 37);
            txtStartTrigger.Margin = new Padding(8, 8, 8, 0);
            txtStartTrigger.Name = "txtStartTrigger";
            txtStartTrigger.ReadOnly = true;
            txtStartTrigger.Size = new Size(167, 20);
            txtStartTrigger.TabIndex = 5;
            txtStartTrigger.Tag = "";
            // 
            // txtStopTrigger
            // 
            txtStopTrigger.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            txtStopTrigger.Location = new Point(113, 66);
            txtStopTrigger.Margin = new Padding(8, 8, 8, 0);
            txtStopTrigger.Name = "txtStopTrigger";
            txtStopTrigger.ReadOnly = true;
            txtStopTrigger.Size = new Size(167, 20);
            txtStopTrigger.TabIndex = 6;
            // 
            // btnOpenRecordingFilter
            // 
            btnOpenRecordingFilter.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            btnOpenRecordingFilter.Location = new Point(288, 8);
            btnOpenRecordingFilter.Margin = new Padding(0, 8, 8, 0);
            btnOpenRecordingFilter.Name = "btnOpenRecordingFilter";
            btnOpenRecordingFilter.Size = new Size(30, 21);
            btnOpenRecordingFilter.TabIndex = 8;
            btnOpenRecordingFilter.Text = "...";
            btnOpenRecordingFilter.UseVisualStyleBackColor = true;
            btnOpenRecordingFilter.Click += new EventHandler(btnOpenRecordingFilter_Click);
            // 
            // cbRecordingFilter
            // 
            cbRecordingFilter.AutoSize = true;
            cbRecordingFilter.Checked = true;
            cbRecordingFilter.CheckState = CheckState.Checked;
            cbRecordingFilter.Location = new Point(410, 12);
            cbRecordingFilter.Margin = new Padding(0, 12, 8, 0);
            cbRecordingFilter.Name = "cbRecordingFilter";
            cbRecordingFilter.Size = new Size(15, 14);
            cbRecordingFilter.TabIndex = 16;
            cbRecordingFilter.UseVisualStyleBackColor = true;
            // 
            // cbStartTrigger
            // 
            cbStartTrigger.AutoSize = true;
            cbStartTrigger.Checked = true;
            cbStartTrigger.CheckState = CheckState.Checked;
            cbStartTrigger.Location = new Point(410, 41);
            cbStartTrigger.Margin = new Padding(0, 12, 8, 0);
            cbStartTrigger.Name = "cbStartTrigger";
            cbStartTrigger.Size = new Size(15, 14);
            cbStartTrigger.TabIndex = 17;
            cbStartTrigger.UseVisualStyleBackColor = true;
            // 
            // cbStopTrigger
            // 
            cbStopTrigger.AutoSize = true;
            cbStopTrigger.Checked = true;
            cbStopTrigger.CheckState = CheckState.Checked;
            cbStopTrigger.Location = new Point(410, 70);
            cbStopTrigger.Margin = new Padding(0, 12, 8, 0);
            cbStopTrigger.Name = "cbStopTrigger";
            cbStopTrigger.Size = new Size(15, 14);
            cbStopTrigger.TabIndex = 18;
            cbStopTrigger.UseVisualStyleBackColor = true;
            // 
            // FrameViewerReloadForm
            // 
            ClientSize = new Size(433, 130);
            Name = "FrameViewerReloadForm";
            Text = "<Reload>";
            pnlContent.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(errorProvider)).EndInit();
            tblDefaultFiles.ResumeLayout(false);
            tblDefaultFiles.PerformLayout();
            ResumeLayout(false);
        }

        #endregion
    }
}
