/*
 * Edits the station viewer evaluation settings and a station list in a two-tab dialog. The caller
 * calls Initialize with a quality threshold, which fills the spinners, check boxes and station
 * editor options from StationViewerSettings.Instance. It then calls SetStationInformationList,
 * which hands cloned stations to the station editor. The constructor registers the form itself as
 * the base dialog's editable entity: BeginEdit opens an edit, EndEdit writes the controls back to
 * the singleton and records whether the cycle timeout changed, and CancelEdit only closes the
 * edit. The quality threshold and station list are not saved here; callers read them afterwards
 * through the public properties. Each read-only spinner is paired with a text box that shows its
 * value formatted, kept in step by the ValueChanged handlers.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using TorsaZo.Core.Forms;
using TorsaZo.Core.Recorder;
using TorsaZo.Logger;
using TorsaZo.ToolBC600.Configuration.Definitions;
using Calrito.Controls;
using TorsaZo.Configuration.Definitions;
using TorsaZo.ToolBC600.Resources;

namespace TorsaZo.ToolBC600.Settings
{
    /// <summary>
    /// Dialog for the station viewer settings. Controls are filled from
    /// StationViewerSettings.Instance by Initialize, and values are written back only by EndEdit.
    /// Cancelling leaves the settings untouched.
    /// </summary>
    public class StationsSettingsForm : Core.Forms.BaseOkCancelForm, Core.IEditableEntity
    {
        #region member variables

        /// <summary>
        /// Used by the spinners' Enter handlers to paint the paired text box. The Leave handlers
        /// restore White and ControlText instead of reading these back.
        /// </summary>
        private Color SELECTED_CONTROL_BACK_COLOR = SystemColors.Highlight;
        private Color SELECTED_CONTROL_FORE_COLOR = SystemColors.HighlightText;

        /// <summary>
        /// True between BeginEdit and EndEdit or CancelEdit. It gates both the interface IsChanged
        /// result and the write-back in EndEdit.
        /// </summary>
        private bool m_isInEdit = false;
        private bool m_isChanged = false;
        /// <summary>
        /// Set only inside EndEdit, so it keeps the result of the last completed edit until the
        /// next one.
        /// </summary>
        private bool m_isChangedMeasCycleTimeout = false;

        /// <summary>
        /// Null until SetStationInformationList runs. It holds the clones given to the station
        /// editor, and StationInfoListCopy returns this same list.
        /// </summary>
        private List<StationInformation> m_stationInformationListCopy;

        /// <summary>
        /// Defaults to false, matching the designer's IsEditable = false on the station editor.
        /// </summary>
        private bool m_canEditRecorderData = false;

        /// <summary>
        /// Receives only exceptions caught in Initialize.
        /// </summary>
        ExceptionPublisher m_logger = new ExceptionPublisher(typeof(StationsSettingsForm));
        #endregion

        #region generated member variables

        private System.ComponentModel.IContainer components = null;
        private TabControl tcSettings;
        private TabPage tpSettings;
        private GroupBox gbOther;
        private NumericUpDown numCycleTimeOut;
        private Label lblCycleTimeOut;
        private CheckBox chkDisplayDisturbance;
        private CheckBox chkAutoEvaluation;
        /// <summary>
        /// Its Enabled state follows chkAutoEvaluation, and its SizeChanged event sets the tab
        /// control width.
        /// </summary>
        private GroupBox gbCriticalValues;
        private TableLayoutPanel tblCriticalValues;
        private Panel pnlCritEdge;
        /// <summary>
        /// Sits at the same point as numCritEdge and is added to the panel first, so it lies in
        /// front. At 38 px wide it covers the left part of the 55 px spinner and leaves the arrows
        /// usable. The other two critical-value pairs are built the same way.
        /// </summary>
        private TextBox txtCritEdge;
        private NumericUpDown numCritEdge;
        private Panel pnlCritDisturbanceFreeVoltage;
        private TextBox txtCritDisturbance;
        private NumericUpDown numCritDisturbance;
        private Label lblCritEdge;
        private Panel pnlCritQualityLevel;
        private TextBox txtCritQuality;
        private NumericUpDown numCritQuality;
        private Label lblCritQuality;
        private Label lblCritDisturbance;
        private TabPage tpStations;
        /// <summary>
        /// Fills the Stations tab. Initialize and EndEdit exchange UseStations and
        /// AutoSortingDistance with it, and SetStationInformationList supplies its list.
        /// </summary>
        private StationListEditorControl stationListEditor;
        private TableLayoutPanel tblEvaluationInfo;
        private Panel pnlEvaluation;
        private TableLayoutPanel tblCycleTimeOut;
        #endregion

        #region constructor/destructor
        /// <summary>
        /// InitializeComponent must run first, because the AutoSize settings and SystemFontChanged
        /// touch controls that it creates.
        /// </summary>
        public StationsSettingsForm()
            : base()
        {
            InitializeComponent();

            // Set entity to be edited.
            m_editableEntity = this;

            // Load window icon
            this.Icon = Icon.FromHandle(TorsaZo.Resources.Images.SignalSettings.GetHicon());

            tcSettings.AutoSize = true;
            tpSettings.AutoSize = true;

            // This applies the menu font size before the first layout.
            SystemFontChanged();
        }
        #endregion

        #region public properties
        /// <summary>
        /// False until an EndEdit with an open edit compares the values. For example, a stored 30
        /// and a spinner showing 45 give true.
        /// </summary>
        public bool IsChangedMeasCycleTimeout
        {
            get
            {
                return m_isChangedMeasCycleTimeout;
            }
        }

        /// <summary>
        /// Both confirmation texts come from the shared TorsaZo.Resources translations, not from
        /// this tool's Translation class.
        /// </summary>
        public override string ConfirmCancelEditMsg
        {
            get
            {
                return TorsaZo.Resources.Translation.MsgDiscardChanges;
            }
        }

        public override string ConfirmCaption
        {
            get
            {
                return TorsaZo.Resources.Translation.MsgConfirmCaption;
            }
        }

        /// <summary>
        /// The getter returns the field rather than asking the editor, so both stay equal only
        /// while this setter is the only one writing IsEditable.
        /// </summary>
        public bool CanEditRecorderData
        {
            get
            {
                return m_canEditRecorderData;
            }
            set
            {
                m_canEditRecorderData = value;
                // This forwards to the editor, which starts read-only from the designer.
                stationListEditor.IsEditable = m_canEditRecorderData;
            }
        }

        /// <summary>
        /// Reads the editor's flag live instead of taking a snapshot. The designer starts it at
        /// false.
        /// </summary>
        public bool IsStationsListChanged
        {
            get
            {
                return stationListEditor.IsChanged;
            }
        }

        public List<StationInformation> StationInfoListCopy
        {
            get
            {
                return m_stationInformationListCopy;
            }
        }

        /// <summary>
        /// EndEdit does not write this value to the settings, so callers read it here. It reflects
        /// whatever the spinner shows at the moment, also after a cancel.
        /// </summary>
        public ushort QualityThreshold
        {
            get
            {
                // The cast to ushort drops any fraction and throws OverflowException outside
                // 0..65535.
                return (ushort)numCritQuality.Value;
            }
        }

        #endregion

        #region interface TorsaZo.Core.IEditableEntity
        /// <summary>
        /// Explicit implementation, so it is reachable only through an IEditableEntity reference.
        /// The public API has no IsChanged of its own.
        /// </summary>
        bool TorsaZo.Core.IEditableEntity.IsChanged
        {
            get
            {
                // A change is only reported while an edit is open.
                return m_isInEdit && m_isChanged;
            }
        }

        /// <summary>
        /// Nothing is snapshotted here, because the controls already hold the values loaded by
        /// Initialize.
        /// </summary>
        public void BeginEdit()
        {
            // Calling this again while already editing has no effect.
            if (m_isInEdit == false)
            {
                m_isInEdit = true;
            }
        }

        /// <summary>
        /// The write-back only happens while an edit is open, so EndEdit must follow BeginEdit.
        /// </summary>
        public bool EndEdit()
        {
            if (m_isInEdit == true)
            {
                m_isInEdit = false;
                // Leaving edit mode here makes a second EndEdit a no-op. It still returns true.
                m_isChanged = false;

                // save station viewer settings
                StationViewerSettings.Instance.CritDisturbance.Value = (float)numCritDisturbance.Value;

                // This must run before the next line overwrites CycleTimeOut, or the comparison
                // would always be false. Both sides are floats, so a timeout that only differs in
                // the fraction still counts as changed.
                m_isChangedMeasCycleTimeout = (StationViewerSettings.Instance.CycleTimeOut.Value != (float)numCycleTimeOut.Value);

                // For example, with 30 stored and 45 on the spinner, the flag above becomes true
                // and then 45 is stored.
                StationViewerSettings.Instance.CycleTimeOut.Value = (float)numCycleTimeOut.Value;
                // The decimal-to-sbyte cast throws OverflowException outside -128..127. It holds
                // as long as CritEdge's MinValue/MaxValue, which bound the control, fit in sbyte.
                StationViewerSettings.Instance.CritEdge.Value = (sbyte)numCritEdge.Value;

                // The check boxes and station editor options are copied as they are. Nothing here
                // validates them against each other.
                StationViewerSettings.Instance.AutoEvaluation = chkAutoEvaluation.Checked;
                StationViewerSettings.Instance.DisplayDisturbance = chkDisplayDisturbance.Checked;
                StationViewerSettings.Instance.UseStations = stationListEditor.UseStations;
                StationViewerSettings.Instance.AutoSortDistance = stationListEditor.AutoSortingDistance;

            }

            // This always returns true, whether or not an edit was open.
            return true;
        }

        /// <summary>
        /// After this, the interface IsChanged reports false, and a later EndEdit writes nothing
        /// until BeginEdit runs again.
        /// </summary>
        public void CancelEdit()
        {
            if (m_isInEdit == true)
            {
                // Only the edit flag is reset. Control values and settings stay as they are.
                m_isInEdit = false;
            }
        }

        // Called for first time initialization
        public bool Initialize(ushort qualityThreshold)
        {
            // Starts true, and only the null-settings branch and the catch turn it false.
            bool result = true;

            // The controls are filled in a fixed order: quality, disturbance, edge, cycle timeout,
            // check boxes, station options. A throw stops the sequence at that point.
            try
            {
                // Get critical values
                if (StationViewerSettings.Instance != null)
                {
                    // Critical quality level controls settings

                    numCritQuality.Minimum = (decimal)StationViewerSettings.Instance.CritQualityLevel.MinValue;
                    numCritQuality.Maximum = (decimal)StationViewerSettings.Instance.CritQualityLevel.MaxValue;
                    // Increment sets only the step of the arrow keys and buttons. The value
                    // assigned below is not rounded to it.
                    numCritQuality.Increment = (decimal)StationViewerSettings.Instance.CritQualityLevel.Increment;
                    // Value must be set after Minimum/Maximum. A value outside the range throws
                    // ArgumentOutOfRangeException, which lands in the catch below with earlier
                    // controls already filled. The quality value comes from the argument, not from
                    // the settings.
                    numCritQuality.Value = (decimal)qualityThreshold;
                    // The text boxes are filled here because ValueChanged does not fire when the
                    // value is already equal. For example, 75 shows as "75".
                    txtCritQuality.Text = numCritQuality.Value.ToString("F0");

                    // Critical disturbance-free voltage controls settings

                    numCritDisturbance.Minimum = (decimal)StationViewerSettings.Instance.CritDisturbance.MinValue;
                    numCritDisturbance.Maximum = (decimal)StationViewerSettings.Instance.CritDisturbance.MaxValue;
                    numCritDisturbance.Increment = (decimal)StationViewerSettings.Instance.CritDisturbance.Increment;
                    // The stored float is converted to decimal, so for example 2.5f becomes 2.5.
                    numCritDisturbance.Value = (decimal)StationViewerSettings.Instance.CritDisturbance.Value;
                    // For example, 2.5 shows as "2.5" plus " V". The separator follows the current
                    // culture. This must stay in step with numCritDisturbance_ValueChanged.
                    txtCritDisturbance.Text = string.Format("{0} V", numCritDisturbance.Value.ToString("F1"));

                    // Critical edge controls settings

                    numCritEdge.Minimum = (decimal)StationViewerSettings.Instance.CritEdge.MinValue;
                    numCritEdge.Maximum = (decimal)StationViewerSettings.Instance.CritEdge.MaxValue;
                    numCritEdge.Increment = (decimal)StationViewerSettings.Instance.CritEdge.Increment;
                    numCritEdge.Value = (decimal)StationViewerSettings.Instance.CritEdge.Value;
                    // For example, 5 shows as "5/16". This must stay in step with
                    // numCritEdge_ValueChanged.
                    txtCritEdge.Text = string.Format("{0}/16", numCritEdge.Value.ToString("F0"));

                    // Cycle time out controls settings

                    numCycleTimeOut.Minimum = (decimal)StationViewerSettings.Instance.CycleTimeOut.MinValue;
                    numCycleTimeOut.Maximum = (decimal)StationViewerSettings.Instance.CycleTimeOut.MaxValue;
                    numCycleTimeOut.Increment = (decimal)StationViewerSettings.Instance.CycleTimeOut.Increment;
                    // This range replaces the designer's 0..3600 bounds.
                    numCycleTimeOut.Value = (decimal)StationViewerSettings.Instance.CycleTimeOut.Value;

                    // Auto evaluation controls settings

                    chkAutoEvaluation.Checked = StationViewerSettings.Instance.AutoEvaluation;
                    // Assigning AutoEvaluation on the line above raises CheckedChanged only when
                    // it differs from the designer's checked state. So a stored false disables the
                    // critical values group, and a stored true leaves it enabled.
                    chkDisplayDisturbance.Checked = StationViewerSettings.Instance.DisplayDisturbance;

                    // stations related stuff
                    stationListEditor.UseStations = StationViewerSettings.Instance.UseStations;
                    // These two values go back into the settings only through EndEdit.
                    stationListEditor.AutoSortingDistance = StationViewerSettings.Instance.AutoSortDistance;
                }
                else
                {
                    // Without settings the controls keep their designer defaults and the caller
                    // gets false.
                    result = false;
                }
            }
            catch (System.Exception ex)
            {
                // The controls filled before the exception keep their new values, so the form can
                // show partly loaded settings.
                result = false;

                // Logged at Error level in the application trace class. The exception is not
                // passed on to the caller.
                m_logger.Publish(ex, TorsaZo.Configuration.Definitions.ExceptionTraceLevel.Error, TorsaZo.Configuration.Definitions.TraceClass.BCTraceApplicationLevel);
            }

            return result;
        }

        // called for initialization and after CancelEdit was executed.
        public void SetStationInformationList(List<StationInformation> stationInformationList, CustomBindingList<MeasuringPointInformation> measuringPointList)
        {
            // We must work with a local copy of stations information.
            m_stationInformationListCopy = new List<StationInformation>();
            // Each station is cloned so that edits in the list editor do not touch the caller's
            // list until it reads StationInfoListCopy. A null list throws here.
            foreach (StationInformation stationInformation in stationInformationList)
            {
                m_stationInformationListCopy.Add(stationInformation.Clone());
            }

            // A second call replaces the copy and initializes the editor again with the new
            // clones.
            stationListEditor.Initialize(new CustomBindingList<StationInformation>(m_stationInformationListCopy));
        }
        
        #endregion

        #region overrides
        /// <summary>
        /// The base captions are translated first. The designer placeholders in angle brackets are
        /// then replaced, and the station editor translates its own texts last.
        /// </summary>
        public override void Translate()
        {
            base.Translate();

            Text = Translation.StavwStgTxt;
            tpSettings.Text = Translation.StavwStgEvaluationTxt;
            chkAutoEvaluation.Text = Translation.StavwStgAutoEvaluation;
            chkDisplayDisturbance.Text = Translation.StavwStgDisplayDisturbance;
            lblCritQuality.Text = Translation.StavwStgCritQualityTxt;
            lblCritDisturbance.Text = Translation.StavwStgCritDisturbanceTxt;
            lblCritEdge.Text = Translation.StavwStgCritEdgeTxt;
            lblCycleTimeOut.Text = Translation.StavwStgCycleTimeTxt;
            tpStations.Text = Translation.StavwStgStationsTabTxt;

            stationListEditor.Translate();

        }

        /// <summary>
        /// Called from the constructor, so the font size is applied before the form first lays out.
        /// </summary>
        protected override void SystemFontChanged()
        {
            // Only the size follows SystemFonts.MenuFont. The name and style of the current font
            // are kept.
            this.Font = new Font(this.Font.Name, SystemFonts.MenuFont.Size, this.Font.Style);
            // Setting the caption here means the window shows the translated title even before
            // Translate runs.
            Text = Translation.StavwStgTxt;
        }
        #endregion

        #region event handlers

        /// <summary>
        /// Only the text changes. EndEdit and QualityThreshold read the spinner's Value, not this
        /// text. For example, 75.4 displays as "75".
        /// </summary>
        private void numCritQuality_ValueChanged(object sender, EventArgs e)
        {
            txtCritQuality.Text = numCritQuality.Value.ToString("F0");
        }

        private void numCritDisturbance_ValueChanged(object sender, EventArgs e)
        {
            // For example, a value of 3 displays as "3.0 V".
            txtCritDisturbance.Text = string.Format("{0} V", numCritDisturbance.Value.ToString("F1"));
        }

        private void numCritEdge_ValueChanged(object sender, EventArgs e)
        {
            txtCritEdge.Text = string.Format("{0}/16", numCritEdge.Value.ToString("F0"));
        }

        /// <summary>
        /// Disabling the group also disables its spinners, so they cannot be changed while
        /// automatic evaluation is off. EndEdit still saves their current values.
        /// </summary>
        private void chkAutoEvaluation_CheckedChanged(object sender, EventArgs e)
        {
            // Always evaluate evaluation information when it's possible.

            if (chkAutoEvaluation.Checked == true)
            {
                gbCriticalValues.Enabled = true;
            }
            else
            {
                gbCriticalValues.Enabled = false;
            }
        }

        /// <summary>
        /// For example, a 502 px wide group box sets the tab control to 522 px.
        /// </summary>
        private void gbCriticalValues_SizeChanged(object sender, EventArgs e)
        {
            // The null check makes a resize raised before tcSettings exists do nothing.
            if (tcSettings != null)
            {
                // The tab control width follows the group box with a 20 px margin.
                tcSettings.Width = gbCriticalValues.Width + 20;
            }
        }

        #endregion

        #region events for controls

        /// <summary>
        /// Together with numCritQuality_Leave, the text box is highlighted only while the spinner
        /// has focus.
        /// </summary>
        private void numCritQuality_Enter(object sender, EventArgs e)
        {
            // The read-only text box mirrors the spinner's focus so the shown value looks
            // selected.
            txtCritQuality.BackColor = SELECTED_CONTROL_BACK_COLOR;
            txtCritQuality.ForeColor = SELECTED_CONTROL_FORE_COLOR;
        }

        /// <summary>
        /// Leave always restores these fixed colors, whatever the text box looked like before
        /// Enter.
        /// </summary>
        private void numCritQuality_Leave(object sender, EventArgs e)
        {
            // This restores White, matching the designer back color.
            txtCritQuality.BackColor = Color.White;
            txtCritQuality.ForeColor = SystemColors.ControlText;
        }

        /// <summary>
        /// The disturbance pair follows the same highlight pattern as the quality pair.
        /// </summary>
        private void numCritDisturbance_Enter(object sender, EventArgs e)
        {
            txtCritDisturbance.BackColor = SELECTED_CONTROL_BACK_COLOR;
            txtCritDisturbance.ForeColor = SELECTED_CONTROL_FORE_COLOR;
        }

        /// <summary>
        /// This restores the designer colors of the disturbance text box.
        /// </summary>
        private void numCritDisturbance_Leave(object sender, EventArgs e)
        {
            txtCritDisturbance.BackColor = Color.White;
            txtCritDisturbance.ForeColor = SystemColors.ControlText;
        }

        /// <summary>
        /// The edge pair follows the same highlight pattern as the quality pair.
        /// </summary>
        private void numCritEdge_Enter(object sender, EventArgs e)
        {
            txtCritEdge.BackColor = SELECTED_CONTROL_BACK_COLOR;
            txtCritEdge.ForeColor = SELECTED_CONTROL_FORE_COLOR;
        }

        /// <summary>
        /// This restores the designer colors of the edge text box.
        /// </summary>
        private void numCritEdge_Leave(object sender, EventArgs e)
        {
            txtCritEdge.BackColor = Color.White;
            txtCritEdge.ForeColor = SystemColors.ControlText;
        }

        private void txtCritQuality_Enter(object sender, EventArgs e)
        {
            // The text box is read-only and has no tab stop. A click on it hands focus to the
            // spinner, which raises the spinner's Enter highlighting.
            this.numCritQuality.Focus();
        }

        /// <summary>
        /// Focus moves to the spinner, which raises numCritDisturbance_Enter and its highlighting.
        /// </summary>
        private void txtCritDisturbance_Enter(object sender, EventArgs e)
        {
            this.numCritDisturbance.Focus();
        }

        /// <summary>
        /// Focus moves to the spinner, which raises numCritEdge_Enter and its highlighting.
        /// </summary>
        private void txtCritEdge_Enter(object sender, EventArgs e)
        {
            this.numCritEdge.Focus();
        }




        #endregion




        private void tpSettings_Enter(object sender, EventArgs e)
        {

        }

        private void stationListEditor_Enter(object sender, EventArgs e)
        {

        }

        #region generated code
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Only components held in the designer container are disposed here. base.Dispose runs
            // in both cases.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.tpStations = new System.Windows.Forms.TabPage();
            this.stationListEditor = new TorsaZo.Core.Forms.StationListEditorControl();
            this.tpSettings = new System.Windows.Forms.TabPage();
            this.pnlEvaluation = new System.Windows.Forms.Panel();
            this.gbOther = new System.Windows.Forms.GroupBox();
            this.tblCycleTimeOut = new System.Windows.Forms.TableLayoutPanel();
            this.numCycleTimeOut = new System.Windows.Forms.NumericUpDown();
            this.lblCycleTimeOut = new System.Windows.Forms.Label();
            this.gbCriticalValues = new System.Windows.Forms.GroupBox();
            this.tblCriticalValues = new System.Windows.Forms.TableLayoutPanel();
            this.pnlCritEdge = new System.Windows.Forms.Panel();
            this.txtCritEdge = new System.Windows.Forms.TextBox();
            this.numCritEdge = new System.Windows.Forms.NumericUpDown();
            this.pnlCritDisturbanceFreeVoltage = new System.Windows.Forms.Panel();
            this.txtCritDisturbance = new System.Windows.Forms.TextBox();
            this.numCritDisturbance = new System.Windows.Forms.NumericUpDown();
            this.lblCritEdge = new System.Windows.Forms.Label();
            this.pnlCritQualityLevel = new System.Windows.Forms.Panel();
            this.txtCritQuality = new System.Windows.Forms.TextBox();
            this.numCritQuality = new System.Windows.Forms.NumericUpDown();
            this.lblCritQuality = new System.Windows.Forms.Label();
            this.lblCritDisturbance = new System.Windows.Forms.Label();
            this.tblEvaluationInfo = new System.Windows.Forms.TableLayoutPanel();
            this.chkDisplayDisturbance = new System.Windows.Forms.CheckBox();
            this.chkAutoEvaluation = new System.Windows.Forms.CheckBox();
            this.tcSettings = new System.Windows.Forms.TabControl();
            this.pnlContent.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.tpStations.SuspendLayout();
            this.tpSettings.SuspendLayout();
            this.pnlEvaluation.SuspendLayout();
            this.gbOther.SuspendLayout();
            this.tblCycleTimeOut.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numCycleTimeOut)).BeginInit();
            this.gbCriticalValues.SuspendLayout();
            this.tblCriticalValues.SuspendLayout();
            this.pnlCritEdge.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numCritEdge)).BeginInit();
            this.pnlCritDisturbanceFreeVoltage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numCritDisturbance)).BeginInit();
            this.pnlCritQualityLevel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numCritQuality)).BeginInit();
            this.tblEvaluationInfo.SuspendLayout();
            this.tcSettings.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlContent
            // 
            this.pnlContent.AutoSize = true;
            this.pnlContent.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.pnlContent.Controls.Add(this.tcSettings);
            this.pnlContent.MinimumSize = new System.Drawing.Size(510, 212);
            this.pnlContent.Padding = new System.Windows.Forms.Padding(8, 8, 6, 0);
            this.pnlContent.Size = new System.Drawing.Size(541, 212);
            // 
            // pnlButtons
            // 
            this.pnlButtons.Location = new System.Drawing.Point(0, 212);
            this.pnlButtons.Size = new System.Drawing.Size(541, 39);
            // 
            // tpStations
            // 
            this.tpStations.Controls.Add(this.stationListEditor);
            this.tpStations.Location = new System.Drawing.Point(4, 22);
            this.tpStations.Margin = new System.Windows.Forms.Padding(0);
            this.tpStations.Name = "tpStations";
            this.tpStations.Size = new System.Drawing.Size(527, 178);
            this.tpStations.TabIndex = 1;
            this.tpStations.Text = "<Stations>";
            this.tpStations.UseVisualStyleBackColor = true;
            // 
            // stationListEditor
            // 
            this.stationListEditor.AutoSortingDistance = false;
            this.stationListEditor.Dock = System.Windows.Forms.DockStyle.Fill;
            this.stationListEditor.IsChanged = false;
            this.stationListEditor.IsEditable = false;
            this.stationListEditor.Location = new System.Drawing.Point(0, 0);
            this.stationListEditor.Margin = new System.Windows.Forms.Padding(0);
            this.stationListEditor.Name = "stationListEditor";
            this.stationListEditor.Size = new System.Drawing.Size(527, 178);
            this.stationListEditor.TabIndex = 0;
            this.stationListEditor.UseStations = false;
            this.stationListEditor.Enter += new System.EventHandler(this.stationListEditor_Enter);
            // 
            // tpSettings
            // 
            this.tpSettings.Controls.Add(this.pnlEvaluation);
            this.tpSettings.Location = new System.Drawing.Point(4, 22);
            this.tpSettings.Margin = new System.Windows.Forms.Padding(0);
            this.tpSettings.Name = "tpSettings";
            this.tpSettings.Padding = new System.Windows.Forms.Padding(8);
            this.tpSettings.Size = new System.Drawing.Size(519, 178);
            this.tpSettings.TabIndex = 0;
            this.tpSettings.Text = "<Evaluation>";
            this.tpSettings.UseVisualStyleBackColor = true;
            this.tpSettings.Enter += new System.EventHandler(this.tpSettings_Enter);
            // 
            // pnlEvaluation
            // 
            this.pnlEvaluation.AutoSize = true;
            this.pnlEvaluation.Controls.Add(this.gbOther);
            this.pnlEvaluation.Controls.Add(this.gbCriticalValues);
            this.pnlEvaluation.Controls.Add(this.tblEvaluationInfo);
            this.pnlEvaluation.Location = new System.Drawing.Point(8, 8);
            this.pnlEvaluation.Margin = new System.Windows.Forms.Padding(0);
            this.pnlEvaluation.Name = "pnlEvaluation";
            this.pnlEvaluation.Size = new System.Drawing.Size(502, 162);
            this.pnlEvaluation.TabIndex = 8;
            // 
            // gbOther
            // 
            this.gbOther.AutoSize = true;
            this.gbOther.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.gbOther.Controls.Add(this.tblCycleTimeOut);
            this.gbOther.Dock = System.Windows.Forms.DockStyle.Top;
            this.gbOther.Location = new System.Drawing.Point(0, 120);
            this.gbOther.Margin = new System.Windows.Forms.Padding(8);
            this.gbOther.Name = "gbOther";
            this.gbOther.Padding = new System.Windows.Forms.Padding(8, 0, 8, 8);
            this.gbOther.Size = new System.Drawing.Size(502, 41);
            this.gbOther.TabIndex = 6;
            this.gbOther.TabStop = false;
            // 
            // tblCycleTimeOut
            // 
            this.tblCycleTimeOut.AutoSize = true;
            this.tblCycleTimeOut.ColumnCount = 2;
            this.tblCycleTimeOut.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 250F));
            this.tblCycleTimeOut.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tblCycleTimeOut.Controls.Add(this.numCycleTimeOut, 1, 0);
            this.tblCycleTimeOut.Controls.Add(this.lblCycleTimeOut, 0, 0);
            this.tblCycleTimeOut.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblCycleTimeOut.Location = new System.Drawing.Point(8, 13);
            this.tblCycleTimeOut.Margin = new System.Windows.Forms.Padding(0);
            this.tblCycleTimeOut.Name = "tblCycleTimeOut";
            this.tblCycleTimeOut.RowCount = 1;
            this.tblCycleTimeOut.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tblCycleTimeOut.Size = new System.Drawing.Size(486, 20);
            this.tblCycleTimeOut.TabIndex = 9;
            // 
            // numCycleTimeOut
            // 
            this.numCycleTimeOut.BackColor = System.Drawing.Color.White;
            this.numCycleTimeOut.Location = new System.Drawing.Point(258, 0);
            this.numCycleTimeOut.Margin = new System.Windows.Forms.Padding(8, 0, 0, 0);
            this.numCycleTimeOut.Maximum = new decimal(new int[] {
            3600,
            0,
            0,
            0});
            this.numCycleTimeOut.Name = "numCycleTimeOut";
            this.numCycleTimeOut.Size = new System.Drawing.Size(55, 20);
            this.numCycleTimeOut.TabIndex = 0;
            this.numCycleTimeOut.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lblCycleTimeOut
            // 
            this.lblCycleTimeOut.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblCycleTimeOut.AutoSize = true;
            this.lblCycleTimeOut.Location = new System.Drawing.Point(8, 3);
            this.lblCycleTimeOut.Margin = new System.Windows.Forms.Padding(8, 0, 8, 0);
            this.lblCycleTimeOut.Name = "lblCycleTimeOut";
            this.lblCycleTimeOut.Size = new System.Drawing.Size(234, 13);
            this.lblCycleTimeOut.TabIndex = 5;
            this.lblCycleTimeOut.Text = "<Measurement cycle time out :>";
            // 
            // gbCriticalValues
            // 
            this.gbCriticalValues.AutoSize = true;
            this.gbCriticalValues.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.gbCriticalValues.Controls.Add(this.tblCriticalValues);
            this.gbCriticalValues.Dock = System.Windows.Forms.DockStyle.Top;
            this.gbCriticalValues.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.gbCriticalValues.Location = new System.Drawing.Point(0, 23);
            this.gbCriticalValues.Margin = new System.Windows.Forms.Padding(8, 0, 0, 8);
            this.gbCriticalValues.Name = "gbCriticalValues";
            this.gbCriticalValues.Padding = new System.Windows.Forms.Padding(8, 0, 8, 8);
            this.gbCriticalValues.Size = new System.Drawing.Size(502, 97);
            this.gbCriticalValues.TabIndex = 7;
            this.gbCriticalValues.TabStop = false;
            this.gbCriticalValues.SizeChanged += new System.EventHandler(this.gbCriticalValues_SizeChanged);
            // 
            // tblCriticalValues
            // 
            this.tblCriticalValues.AutoSize = true;
            this.tblCriticalValues.ColumnCount = 2;
            this.tblCriticalValues.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 250F));
            this.tblCriticalValues.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tblCriticalValues.Controls.Add(this.pnlCritEdge, 1, 2);
            this.tblCriticalValues.Controls.Add(this.pnlCritDisturbanceFreeVoltage, 1, 1);
            this.tblCriticalValues.Controls.Add(this.lblCritEdge, 0, 2);
            this.tblCriticalValues.Controls.Add(this.pnlCritQualityLevel, 1, 0);
            this.tblCriticalValues.Controls.Add(this.lblCritQuality, 0, 0);
            this.tblCriticalValues.Controls.Add(this.lblCritDisturbance, 0, 1);
            this.tblCriticalValues.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblCriticalValues.Location = new System.Drawing.Point(8, 13);
            this.tblCriticalValues.Margin = new System.Windows.Forms.Padding(0);
            this.tblCriticalValues.Name = "tblCriticalValues";
            this.tblCriticalValues.RowCount = 3;
            this.tblCriticalValues.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tblCriticalValues.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tblCriticalValues.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tblCriticalValues.Size = new System.Drawing.Size(486, 76);
            this.tblCriticalValues.TabIndex = 0;
            // 
            // pnlCritEdge
            // 
            this.pnlCritEdge.AutoSize = true;
            this.pnlCritEdge.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.pnlCritEdge.Controls.Add(this.txtCritEdge);
            this.pnlCritEdge.Controls.Add(this.numCritEdge);
            this.pnlCritEdge.Location = new System.Drawing.Point(258, 56);
            this.pnlCritEdge.Margin = new System.Windows.Forms.Padding(8, 8, 8, 0);
            this.pnlCritEdge.Name = "pnlCritEdge";
            this.pnlCritEdge.Size = new System.Drawing.Size(55, 20);
            this.pnlCritEdge.TabIndex = 4;
            // 
            // txtCritEdge
            // 
            this.txtCritEdge.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtCritEdge.BackColor = System.Drawing.Color.White;
            this.txtCritEdge.Location = new System.Drawing.Point(0, 0);
            this.txtCritEdge.Margin = new System.Windows.Forms.Padding(0);
            this.txtCritEdge.Name = "txtCritEdge";
            this.txtCritEdge.ReadOnly = true;
            this.txtCritEdge.Size = new System.Drawing.Size(38, 20);
            this.txtCritEdge.TabIndex = 1;
            this.txtCritEdge.TabStop = false;
            this.txtCritEdge.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtCritEdge.Enter += new System.EventHandler(this.txtCritEdge_Enter);
            // 
            // numCritEdge
            // 
            this.numCritEdge.BackColor = System.Drawing.Color.White;
            this.numCritEdge.Location = new System.Drawing.Point(0, 0);
            this.numCritEdge.Margin = new System.Windows.Forms.Padding(0);
            this.numCritEdge.Name = "numCritEdge";
            this.numCritEdge.ReadOnly = true;
            this.numCritEdge.Size = new System.Drawing.Size(55, 20);
            this.numCritEdge.TabIndex = 0;
            this.numCritEdge.ValueChanged += new System.EventHandler(this.numCritEdge_ValueChanged);
            this.numCritEdge.Leave += new System.EventHandler(this.numCritEdge_Leave);
            this.numCritEdge.Enter += new System.EventHandler(this.numCritEdge_Enter);
            // 
            // pnlCritDisturbanceFreeVoltage
            // 
            this.pnlCritDisturbanceFreeVoltage.AutoSize = true;
            this.pnlCritDisturbanceFreeVoltage.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.pnlCritDisturbanceFreeVoltage.Controls.Add(this.txtCritDisturbance);
            this.pnlCritDisturbanceFreeVoltage.Controls.Add(this.numCritDisturbance);
            this.pnlCritDisturbanceFreeVoltage.Location = new System.Drawing.Point(258, 28);
            this.pnlCritDisturbanceFreeVoltage.Margin = new System.Windows.Forms.Padding(8, 8, 8, 0);
            this.pnlCritDisturbanceFreeVoltage.Name = "pnlCritDisturbanceFreeVoltage";
            this.pnlCritDisturbanceFreeVoltage.Size = new System.Drawing.Size(55, 20);
            this.pnlCritDisturbanceFreeVoltage.TabIndex = 2;
            // 
            // txtCritDisturbance
            // 
            this.txtCritDisturbance.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtCritDisturbance.BackColor = System.Drawing.Color.White;
            this.txtCritDisturbance.Location = new System.Drawing.Point(0, 0);
            this.txtCritDisturbance.Margin = new System.Windows.Forms.Padding(0);
            this.txtCritDisturbance.Name = "txtCritDisturbance";
            this.txtCritDisturbance.ReadOnly = true;
            this.txtCritDisturbance.Size = new System.Drawing.Size(38, 20);
            this.txtCritDisturbance.TabIndex = 0;
            this.txtCritDisturbance.TabStop = false;
            this.txtCritDisturbance.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtCritDisturbance.Enter += new System.EventHandler(this.txtCritDisturbance_Enter);
            // 
            // numCritDisturbance
            // 
            this.numCritDisturbance.BackColor = System.Drawing.Color.White;
            this.numCritDisturbance.Location = new System.Drawing.Point(0, 0);
            this.numCritDisturbance.Margin = new System.Windows.Forms.Padding(0);
            this.numCritDisturbance.Name = "numCritDisturbance";
            this.numCritDisturbance.ReadOnly = true;
            this.numCritDisturbance.Size = new System.Drawing.Size(55, 20);
            this.numCritDisturbance.TabIndex = 0;
            this.numCritDisturbance.ValueChanged += new System.EventHandler(this.numCritDisturbance_ValueChanged);
            this.numCritDisturbance.Leave += new System.EventHandler(this.numCritDisturbance_Leave);
            this.numCritDisturbance.Enter += new System.EventHandler(this.numCritDisturbance_Enter);
            // 
            // lblCritEdge
            // 
            this.lblCritEdge.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblCritEdge.AutoSize = true;
            this.lblCritEdge.Location = new System.Drawing.Point(8, 59);
            this.lblCritEdge.Margin = new System.Windows.Forms.Padding(8, 8, 8, 0);
            this.lblCritEdge.Name = "lblCritEdge";
            this.lblCritEdge.Size = new System.Drawing.Size(234, 13);
            this.lblCritEdge.TabIndex = 3;
            this.lblCritEdge.Text = "<Crit. edge (rising and falling):>";
            // 
            // pnlCritQualityLevel
            // 
            this.pnlCritQualityLevel.AutoSize = true;
            this.pnlCritQualityLevel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.pnlCritQualityLevel.Controls.Add(this.txtCritQuality);
            this.pnlCritQualityLevel.Controls.Add(this.numCritQuality);
            this.pnlCritQualityLevel.Location = new System.Drawing.Point(258, 0);
            this.pnlCritQualityLevel.Margin = new System.Windows.Forms.Padding(8, 0, 8, 0);
            this.pnlCritQualityLevel.Name = "pnlCritQualityLevel";
            this.pnlCritQualityLevel.Size = new System.Drawing.Size(55, 20);
            this.pnlCritQualityLevel.TabIndex = 1;
            // 
            // txtCritQuality
            // 
            this.txtCritQuality.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtCritQuality.BackColor = System.Drawing.Color.White;
            this.txtCritQuality.Location = new System.Drawing.Point(0, 0);
            this.txtCritQuality.Margin = new System.Windows.Forms.Padding(0);
            this.txtCritQuality.Name = "txtCritQuality";
            this.txtCritQuality.ReadOnly = true;
            this.txtCritQuality.Size = new System.Drawing.Size(38, 20);
            this.txtCritQuality.TabIndex = 0;
            this.txtCritQuality.TabStop = false;
            this.txtCritQuality.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtCritQuality.Enter += new System.EventHandler(this.txtCritQuality_Enter);
            // 
            // numCritQuality
            // 
            this.numCritQuality.BackColor = System.Drawing.Color.White;
            this.numCritQuality.Location = new System.Drawing.Point(0, 0);
            this.numCritQuality.Margin = new System.Windows.Forms.Padding(0);
            this.numCritQuality.Name = "numCritQuality";
            this.numCritQuality.ReadOnly = true;
            this.numCritQuality.Size = new System.Drawing.Size(55, 20);
            this.numCritQuality.TabIndex = 0;
            this.numCritQuality.ValueChanged += new System.EventHandler(this.numCritQuality_ValueChanged);
            this.numCritQuality.Leave += new System.EventHandler(this.numCritQuality_Leave);
            this.numCritQuality.Enter += new System.EventHandler(this.numCritQuality_Enter);
            // 
            // lblCritQuality
            // 
            this.lblCritQuality.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblCritQuality.AutoSize = true;
            this.lblCritQuality.Location = new System.Drawing.Point(8, 3);
            this.lblCritQuality.Margin = new System.Windows.Forms.Padding(8, 0, 8, 0);
            this.lblCritQuality.Name = "lblCritQuality";
            this.lblCritQuality.Size = new System.Drawing.Size(234, 13);
            this.lblCritQuality.TabIndex = 0;
            this.lblCritQuality.Text = "<Crit. quality level:>";
            // 
            // lblCritDisturbance
            // 
            this.lblCritDisturbance.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblCritDisturbance.AutoSize = true;
            this.lblCritDisturbance.Location = new System.Drawing.Point(8, 31);
            this.lblCritDisturbance.Margin = new System.Windows.Forms.Padding(8, 8, 8, 0);
            this.lblCritDisturbance.Name = "lblCritDisturbance";
            this.lblCritDisturbance.Size = new System.Drawing.Size(234, 13);
            this.lblCritDisturbance.TabIndex = 1;
            this.lblCritDisturbance.Text = "<Crit. disturbance-free voltage range:>";
            // 
            // tblEvaluationInfo
            // 
            this.tblEvaluationInfo.AutoSize = true;
            this.tblEvaluationInfo.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tblEvaluationInfo.ColumnCount = 2;
            this.tblEvaluationInfo.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 52.39044F));
            this.tblEvaluationInfo.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 47.60956F));
            this.tblEvaluationInfo.Controls.Add(this.chkDisplayDisturbance, 1, 0);
            this.tblEvaluationInfo.Controls.Add(this.chkAutoEvaluation, 0, 0);
            this.tblEvaluationInfo.Dock = System.Windows.Forms.DockStyle.Top;
            this.tblEvaluationInfo.Location = new System.Drawing.Point(0, 0);
            this.tblEvaluationInfo.Name = "tblEvaluationInfo";
            this.tblEvaluationInfo.RowCount = 1;
            this.tblEvaluationInfo.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tblEvaluationInfo.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 23F));
            this.tblEvaluationInfo.Size = new System.Drawing.Size(502, 23);
            this.tblEvaluationInfo.TabIndex = 5;
            // 
            // chkDisplayDisturbance
            // 
            this.chkDisplayDisturbance.AutoSize = true;
            this.chkDisplayDisturbance.Location = new System.Drawing.Point(265, 3);
            this.chkDisplayDisturbance.Name = "chkDisplayDisturbance";
            this.chkDisplayDisturbance.Size = new System.Drawing.Size(182, 17);
            this.chkDisplayDisturbance.TabIndex = 1;
            this.chkDisplayDisturbance.Text = "<Display disturbace on Network>";
            this.chkDisplayDisturbance.UseVisualStyleBackColor = true;
            // 
            // chkAutoEvaluation
            // 
            this.chkAutoEvaluation.AutoSize = true;
            this.chkAutoEvaluation.Checked = true;
            this.chkAutoEvaluation.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkAutoEvaluation.Location = new System.Drawing.Point(3, 3);
            this.chkAutoEvaluation.Name = "chkAutoEvaluation";
            this.chkAutoEvaluation.Size = new System.Drawing.Size(137, 17);
            this.chkAutoEvaluation.TabIndex = 0;
            this.chkAutoEvaluation.Text = "<Automatic evaluation>";
            this.chkAutoEvaluation.UseVisualStyleBackColor = true;
            this.chkAutoEvaluation.CheckedChanged += new System.EventHandler(this.chkAutoEvaluation_CheckedChanged);
            // 
            // tcSettings
            // 
            this.tcSettings.Controls.Add(this.tpSettings);
            this.tcSettings.Controls.Add(this.tpStations);
            this.tcSettings.Dock = System.Windows.Forms.DockStyle.Fill;
            this.errorProvider.SetIconAlignment(this.tcSettings, System.Windows.Forms.ErrorIconAlignment.TopRight);
            this.tcSettings.Location = new System.Drawing.Point(8, 8);
            this.tcSettings.Margin = new System.Windows.Forms.Padding(0);
            this.tcSettings.Name = "tcSettings";
            this.tcSettings.SelectedIndex = 0;
            this.tcSettings.Size = new System.Drawing.Size(527, 204);
            this.tcSettings.TabIndex = 0;
            // 
            // StationsSettingsForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(541, 251);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Sizable;
            this.Name = "StationsSettingsForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "<StationsSettingsForm>";
            this.pnlContent.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.tpStations.ResumeLayout(false);
            this.tpSettings.ResumeLayout(false);
            this.tpSettings.PerformLayout();
            this.pnlEvaluation.ResumeLayout(false);
            this.pnlEvaluation.PerformLayout();
            this.gbOther.ResumeLayout(false);
            this.gbOther.PerformLayout();
            this.tblCycleTimeOut.ResumeLayout(false);
            this.tblCycleTimeOut.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numCycleTimeOut)).EndInit();
            this.gbCriticalValues.ResumeLayout(false);
            this.gbCriticalValues.PerformLayout();
            this.tblCriticalValues.ResumeLayout(false);
            this.tblCriticalValues.PerformLayout();
            this.pnlCritEdge.ResumeLayout(false);
            this.pnlCritEdge.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numCritEdge)).EndInit();
            this.pnlCritDisturbanceFreeVoltage.ResumeLayout(false);
            this.pnlCritDisturbanceFreeVoltage.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numCritDisturbance)).EndInit();
            this.pnlCritQualityLevel.ResumeLayout(false);
            this.pnlCritQualityLevel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numCritQuality)).EndInit();
            this.tblEvaluationInfo.ResumeLayout(false);
            this.tblEvaluationInfo.PerformLayout();
            this.tcSettings.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
        #endregion

    }
}
