/*
 * A settings dialog for signal level evaluation: DC voltage and DC unbalance thresholds, lower and
 * upper AC limits, a jitter threshold and a station list tab. Initialize clamps a
 * CriticalThresholdsPA into spinner ranges taken from SignalViewerSettings, and
 * SetStationInformationList hands cloned stations to the station editor. EndEdit commits the
 * spinner values back into that same thresholds object and some flags into the settings singleton,
 * but only while an edit opened by BeginEdit is still open. Each spinner sits under a read-only
 * text box whose text the ValueChanged handlers keep in sync, and whose colors the Enter and Leave
 * handlers switch. The lower AC limit switches its step size around 250.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using TorsaZo.Configuration.Definitions;
using TorsaZo.Core;
using TorsaZo.Core.Forms;
using TorsaZo.Core.Recorder;
using TorsaZo.Core.Recorder.SignalLevelData;
using TorsaZo.Logger;
using TorsaZo.ToolBC700.Configuration.Definitions;
using TorsaZo.ToolBC700.Resources;
using Calrito.Controls;


namespace TorsaZo.ToolBC700.Settings
{
    /// <summary>
    /// Edit state follows IEditableEntity: BeginEdit opens an edit, EndEdit commits the control
    /// values, and CancelEdit closes the edit without writing anything.
    /// </summary>
    public class SignalLevelSettingsForm : BaseOkCancelForm, IEditableEntity
    {
        #region Definitions

        /// <summary>
        /// The lower AC limit changes step at 250: it moves in steps of 10 below 250 and in steps
        /// of 50 from 250 up.
        /// </summary>
        private const ushort StepChangeLowerLimit = 250;
        /// <summary>
        /// Below 250 the lower limit moves by 10, so 240 is the last small-step value before the
        /// boundary.
        /// </summary>
        private const ushort SmallStepLowerLimit = 10;
        /// <summary>
        /// From 250 up the lower limit moves by 50, so leaving 250 upward lands on 250 + 50 = 300.
        /// </summary>
        private const ushort BigStepLowerLimit = 50;

        #endregion
        #region Fields

        /// <summary>
        /// Background of the focused spinner's overlay text box, applied by every *_Enter handler
        /// on a spinner.
        /// </summary>
        private Color SELECTED_CONTROL_BACK_COLOR = SystemColors.Highlight;
        /// <summary>
        /// Text color paired with SELECTED_CONTROL_BACK_COLOR while a spinner has focus.
        /// </summary>
        private Color SELECTED_CONTROL_FORE_COLOR = SystemColors.HighlightText;
        /// <summary>
        /// Used only by Initialize's catch block to log the exception before it returns false.
        /// </summary>
        private ExceptionPublisher m_logger = new ExceptionPublisher( typeof( SignalLevelSettingsForm ) );
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        //------------------------
        private bool m_isInEdit;
        /// <summary>
        /// Read only through IEditableEntity.IsChanged, which also requires an open edit. EndEdit
        /// resets it to false.
        /// </summary>
        private bool m_isChanged;
        /// <summary>
        /// Null until SetStationInformationList runs. It holds the clones given to the station
        /// editor, and StationInfoListCopy returns this same list object.
        /// </summary>
        private List<StationInformation> m_stationInformationListCopy;
        /// <summary>
        /// Backing field for CanEditRecorderData. The setter also pushes the value into the station
        /// editor.
        /// </summary>
        private bool m_canEditRecorderData;
        /// <summary>
        /// Set by a successful Initialize and written to by EndEdit. It is null until then.
        /// </summary>
        private CriticalThresholdsPA m_critThresholdsPA;

        #endregion
        #region Controls

        private System.Windows.Forms.TabControl tcSettings;
        private System.Windows.Forms.TabPage tpSettings;
        private System.Windows.Forms.GroupBox gbCritSignalLevel;
        private System.Windows.Forms.Label lblCritJitter;
        /// <summary>
        /// Hidden in the designer. Its checked state still decides whether gbCriticalValues is
        /// enabled, and EndEdit saves it.
        /// </summary>
        private System.Windows.Forms.CheckBox chkAutoEvaluation;
        /// <summary>
        /// Its SizeChanged event widens tcSettings, and its Enabled state follows
        /// chkAutoEvaluation.
        /// </summary>
        private System.Windows.Forms.GroupBox gbCriticalValues;
        private System.Windows.Forms.TableLayoutPanel tblCriticalValues;
        /// <summary>
        /// Hidden in the designer, together with its label. Initialize still loads the DC unbalance
        /// value, and EndEdit still saves it.
        /// </summary>
        private System.Windows.Forms.Panel pnlCritDCUnbalance;
        private System.Windows.Forms.TextBox txtCritDCUnbalance;
        /// <summary>
        /// Also read by QualityThreshold, which returns its current value without waiting for
        /// EndEdit.
        /// </summary>
        private System.Windows.Forms.NumericUpDown numCritDCUnbalance;
        private System.Windows.Forms.Label lblLowerLimit;
        private System.Windows.Forms.Panel pnlCritDCVoltage;
        private System.Windows.Forms.TextBox txtCritDCVoltage;
        private System.Windows.Forms.NumericUpDown numCritDCVoltage;
        private System.Windows.Forms.Label lblCritDCVoltage;
        private System.Windows.Forms.Label lblCritDCUnbalance;
        private System.Windows.Forms.TabPage tpStations;
        /// <summary>
        /// Edits the cloned station list and owns the UseStations and AutoSortingDistance flags
        /// that EndEdit copies into the settings.
        /// </summary>
        private StationListEditorControl stationListEditor;
        private TableLayoutPanel tblEvaluationInfo;
        private Panel pnlEvaluation;
        /// <summary>
        /// Holds the lower and upper AC limit rows inside gbCritSignalLevel.
        /// </summary>
        private TableLayoutPanel tblCycleTimeOut;
        private Label lblUpperLimit;
        private Panel pnlUpperLimit;
        private TextBox txtUpperLimit;
        private NumericUpDown numUpperLimit;
        private Panel pnlLowerLimit;
        private TextBox txtLowerLimit;
        private NumericUpDown numLowerLimit;
        private Panel pnlCritJitter;
        private TextBox txtCritJitter;
        private NumericUpDown numCritJitter;
        /// <summary>
        /// Holds only spaces and is docked at the top, so it adds a gap between the stacked group
        /// boxes.
        /// </summary>
        private Label lblSpace1;
        /// <summary>
        /// Hidden in the designer, so the jitter spinner is not shown. Initialize still loads the
        /// jitter and EndEdit still saves it.
        /// </summary>
        private GroupBox gpCritNoiseLevel;
        private TableLayoutPanel tblCritNoiseLevel;
        private Label lblSpace2;

        #endregion
        #region CTor/DTor (Windows.Forms Designer supported CTor's)

        /// <summary>
        /// CTor
        /// </summary>
        public SignalLevelSettingsForm()
        {
            // Must run first, because every following line uses controls that InitializeComponent
            // creates.
            InitializeComponent();

            // The base field m_editableEntity receives this form itself, since the form implements
            // IEditableEntity.
            m_editableEntity = this;

            // The window icon is built from a handle obtained from the bitmap resource by
            // GetHicon.
            this.Icon = System.Drawing.Icon.FromHandle( TorsaZo.Resources.Images.SignalSettings.GetHicon() );

            // Auto-sizing lets the tab control and settings page grow with the stacked group
            // boxes.
            tcSettings.AutoSize = true;
            tpSettings.AutoSize = true;

            // This applies the system font size from the start instead of waiting for a font
            // change.
            SystemFontChanged();
        }

        #endregion
        #region Properties

        public override string ConfirmCancelEditMsg
        {
            get
            {
                // Taken from the shared TorsaZo.Resources.Translation, not from the tool's own
                // Translation class that Translate uses.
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

        public bool CanEditRecorderData
        {
            get
            {
                return m_canEditRecorderData;
            }
            set
            {
                m_canEditRecorderData = value;
                // This is forwarded at once, so the station tab becomes read-only or editable as
                // soon as the value is set.
                stationListEditor.IsEditable = m_canEditRecorderData;
            }
        }

        public bool IsStationsListChanged
        {
            get
            {
                // This comes from the station editor's own flag and is separate from
                // IEditableEntity.IsChanged.
                return stationListEditor.IsChanged;
            }
        }

        /// <summary>
        /// Null before SetStationInformationList has been called.
        /// </summary>
        public List<StationInformation> StationInfoListCopy
        {
            get
            {
                return m_stationInformationListCopy;
            }
        }

        public ushort QualityThreshold
        {
            get
            {
                // This reads the spinner directly, so it includes edits that EndEdit has not
                // committed yet.
                return (ushort) numCritDCVoltage.Value;
            }
        }

        // IEditableEntity

        bool IEditableEntity.IsChanged
        {
            get
            {
                // This reports a change only while an edit is open. After EndEdit or CancelEdit it
                // is false.
                return m_isInEdit && m_isChanged;
            }
        }

        #endregion
        #region Methods

        #region IEditableEntity Methods

        /// <summary>
        /// A second call while an edit is open changes nothing, and m_isChanged is not reset here.
        /// </summary>
        public void BeginEdit()
        {
            if (!m_isInEdit)
            {
                m_isInEdit = true;
            }
        }

        public bool EndEdit()
        {
            if (m_isInEdit)
            {
                // EndEdit writes into the same CriticalThresholdsPA object that was passed to
                // Initialize, so the caller sees the new values without a copy. Initialize must
                // have succeeded first, otherwise m_critThresholdsPA is null here. Values are
                // committed only while an edit is open, and the method returns true in every case.
                m_isInEdit = false;
                // The edit is closed before the values are copied. If a cast below throws, the
                // edit stays closed and only the fields already assigned keep their new values.
                m_isChanged = false;

                // These casts throw OverflowException for values above 255 (or above 65535 for the
                // ushort fields). The configured MaxValue ranges must stay within the field types.
                m_critThresholdsPA.CritDCVoltageThreshold = (byte) numCritDCVoltage.Value;
                m_critThresholdsPA.CritDCUnbalanceThreshold = (byte) numCritDCUnbalance.Value;
                // This holds whatever value the step-switching handler left, so a value that was
                // snapped to 300 or 240 is saved as that value.
                m_critThresholdsPA.LowerACThreshold = (ushort)numLowerLimit.Value;
                m_critThresholdsPA.UpperACThreshold = (ushort)numUpperLimit.Value;
                // The jitter is stored in tenths: 2.5 is saved as 25. Multiplying by 10 and
                // casting truncates any finer fraction, so 2.57 becomes 25. Decimal-to-byte casts
                // are always checked, so a configured maximum above 25.5 makes this line throw
                // OverflowException.
                m_critThresholdsPA.CritJitterThreshold = (byte) (numCritJitter.Value * 10);

                // Initialize always checks this box, so a fresh Initialize followed by EndEdit
                // stores true.
                SignalViewerSettings.Instance.AutoEvaluation = chkAutoEvaluation.Checked;
                // Only the station flags go to the settings singleton. The station list itself
                // reaches the caller through StationInfoListCopy.
                SignalViewerSettings.Instance.UseStations = stationListEditor.UseStations;
                SignalViewerSettings.Instance.AutoSortDistance = stationListEditor.AutoSortingDistance;
            }

            return true;
        }

        /// <summary>
        /// Cancelling only closes the edit. The thresholds object is untouched because the values
        /// lived only in the controls.
        /// </summary>
        public void CancelEdit()
        {
            // The controls keep the values the user edited. A later BeginEdit and EndEdit without
            // a new Initialize would commit those values.
            if (m_isInEdit)
            {
                m_isInEdit = false;
            }
        }

        #endregion

        public bool Initialize(CriticalThresholdsPA critThresholdsPA)
        {
            // Starts true and is set to false on either failure path below.
            bool result = true;

            try
            {
                // If the settings singleton or the thresholds are null, the method returns false
                // and leaves the controls unchanged. An exception part-way through is logged and
                // also returns false, and the controls set before it keep their new values.
                if ((SignalViewerSettings.Instance != null)
                    && (critThresholdsPA != null))
                {
                    m_critThresholdsPA = critThresholdsPA;

                    // Minimum and Maximum are set before Value because NumericUpDown throws
                    // ArgumentOutOfRangeException for a value outside its current range. Changing
                    // the range can already move Value and raise ValueChanged.
                    numCritDCVoltage.Minimum = SignalViewerSettings.Instance.CritDCVoltage.MinValue;
                    // Minimum is set before Maximum. A new Minimum above the old Maximum would
                    // raise the Maximum automatically rather than fail.
                    numCritDCVoltage.Maximum = SignalViewerSettings.Instance.CritDCVoltage.MaxValue;
                    numCritDCVoltage.Increment = SignalViewerSettings.Instance.CritDCVoltage.Increment;
                    // The stored threshold is clamped into the configured range instead of being
                    // rejected, so an out-of-range saved value shows up as MinValue or MaxValue.
                    // Once the dialog is confirmed, that clamped value is written back.
                    if ((m_critThresholdsPA.CritDCVoltageThreshold) < SignalViewerSettings.Instance.CritDCVoltage.MinValue)
                    {
                        numCritDCVoltage.Value = SignalViewerSettings.Instance.CritDCVoltage.MinValue;
                    }
                    else if ((m_critThresholdsPA.CritDCVoltageThreshold) > SignalViewerSettings.Instance.CritDCVoltage.MaxValue)
                    {
                        numCritDCVoltage.Value = SignalViewerSettings.Instance.CritDCVoltage.MaxValue;
                    }
                    else
                    {
                        numCritDCVoltage.Value = m_critThresholdsPA.CritDCVoltageThreshold;
                    }
                    // The read-only text box lies over the left part of the spinner, so the arrows
                    // stay visible. Every ValueChanged handler copies the value into it. F0 shows
                    // whole numbers only.
                    txtCritDCVoltage.Text = (numCritDCVoltage.Value).ToString( "F0" );

                    numCritDCUnbalance.Minimum = SignalViewerSettings.Instance.CritDCUnbalance.MinValue;
                    numCritDCUnbalance.Maximum = SignalViewerSettings.Instance.CritDCUnbalance.MaxValue;
                    numCritDCUnbalance.Increment = SignalViewerSettings.Instance.CritDCUnbalance.Increment;
                    // Same clamp-to-range rule as for DC voltage. A stored value below MinValue is
                    // shown as MinValue.
                    if ((m_critThresholdsPA.CritDCUnbalanceThreshold) < SignalViewerSettings.Instance.CritDCUnbalance.MinValue)
                    {
                        numCritDCUnbalance.Value = SignalViewerSettings.Instance.CritDCUnbalance.MinValue;
                    }
                    else if ((m_critThresholdsPA.CritDCUnbalanceThreshold) > SignalViewerSettings.Instance.CritDCUnbalance.MaxValue)
                    {
                        numCritDCUnbalance.Value = SignalViewerSettings.Instance.CritDCUnbalance.MaxValue;
                    }
                    else
                    {
                        numCritDCUnbalance.Value = m_critThresholdsPA.CritDCUnbalanceThreshold;
                    }
                    txtCritDCUnbalance.Text = "" + (numCritDCUnbalance.Value).ToString( "F0" );



                    //----------------
                    // Lower limit
                    //----------------

                    numLowerLimit.Minimum = SignalViewerSettings.Instance.LowerLimit.MinValue;
                    // Unlike the other spinners, the lower limit takes no Increment from the
                    // settings, because its step comes from the 250 boundary below.
                    numLowerLimit.Maximum = SignalViewerSettings.Instance.LowerLimit.MaxValue;
                    // Each assignment to Value here raises numLowerLimit_ValueChanged. On the
                    // first call the overlay text is still empty, so that handler's parse fails
                    // and it only refreshes the text.
                    if (m_critThresholdsPA.LowerACThreshold < SignalViewerSettings.Instance.LowerLimit.MinValue)
                    {
                        numLowerLimit.Value = SignalViewerSettings.Instance.LowerLimit.MinValue;
                    }
                    else if (m_critThresholdsPA.LowerACThreshold > SignalViewerSettings.Instance.LowerLimit.MaxValue)
                    {
                        numLowerLimit.Value = SignalViewerSettings.Instance.LowerLimit.MaxValue;
                    }
                    else
                    {
                        numLowerLimit.Value = m_critThresholdsPA.LowerACThreshold;
                    }
                    // Writing the text now gives the handler's next run the correct previous value
                    // to compare against.
                    txtLowerLimit.Text = "" + (numLowerLimit.Value).ToString( "F0" );

                    // set step
                    if (numLowerLimit.Value < StepChangeLowerLimit)
                    {
                        numLowerLimit.Increment = SmallStepLowerLimit;
                    }
                    else
                    {
                        numLowerLimit.Increment = BigStepLowerLimit;
                    }

                    //----------------

                    numUpperLimit.Minimum = SignalViewerSettings.Instance.UpperLimit.MinValue;
                    numUpperLimit.Maximum = SignalViewerSettings.Instance.UpperLimit.MaxValue;
                    // The upper limit uses a fixed step from the settings and has no boundary
                    // logic.
                    numUpperLimit.Increment = SignalViewerSettings.Instance.UpperLimit.Increment;
                    if (m_critThresholdsPA.UpperACThreshold < SignalViewerSettings.Instance.UpperLimit.MinValue)
                    {
                        numUpperLimit.Value = SignalViewerSettings.Instance.UpperLimit.MinValue;
                    }
                    else if (m_critThresholdsPA.UpperACThreshold > SignalViewerSettings.Instance.UpperLimit.MaxValue)
                    {
                        numUpperLimit.Value = SignalViewerSettings.Instance.UpperLimit.MaxValue;
                    }
                    else
                    {
                        numUpperLimit.Value = m_critThresholdsPA.UpperACThreshold;
                    }
                    txtUpperLimit.Text = "" + (numUpperLimit.Value).ToString( "F0" );

                    // The jitter range values are cast to decimal for the spinner, while the
                    // comparisons below are done in float.
                    numCritJitter.Minimum = (decimal) SignalViewerSettings.Instance.CritJitter.MinValue;
                    numCritJitter.Maximum = (decimal) SignalViewerSettings.Instance.CritJitter.MaxValue;
                    numCritJitter.Increment = (decimal) SignalViewerSettings.Instance.CritJitter.Increment;
                    // This reverses the tenths encoding used in EndEdit, so a stored 25 is shown
                    // as 2.5.
                    float jitter = (((float) m_critThresholdsPA.CritJitterThreshold) / 10.0f);
                    // The clamp is done in tenths-of-a-unit space. With MinValue 0.5, a stored 3
                    // becomes 0.3, which is below 0.5, so the spinner shows 0.5.
                    if (jitter < SignalViewerSettings.Instance.CritJitter.MinValue)
                    {
                        numCritJitter.Value = (decimal) SignalViewerSettings.Instance.CritJitter.MinValue;
                    }
                    else if (jitter > SignalViewerSettings.Instance.CritJitter.MaxValue)
                    {
                        numCritJitter.Value = (decimal) SignalViewerSettings.Instance.CritJitter.MaxValue;
                    }
                    else
                    {
                        // Converting a float to decimal keeps at most seven significant digits, so
                        // 23 / 10f arrives as 2.3 rather than a long binary fraction.
                        numCritJitter.Value = (decimal) jitter;
                    }
                    // One decimal place matches the tenth resolution of the stored jitter.
                    txtCritJitter.Text = "" + (numCritJitter.Value).ToString( "F1" );

                    // auto evaluation (bus load)
                    chkAutoEvaluation.Checked = true;

                    // The station flags are loaded from the settings singleton into the editor.
                    // EndEdit reads them back the other way.
                    stationListEditor.UseStations = SignalViewerSettings.Instance.UseStations;
                    stationListEditor.AutoSortingDistance = SignalViewerSettings.Instance.AutoSortDistance;
                }
                else
                {
                    // This is reached when either the settings singleton or the thresholds
                    // argument is null. m_critThresholdsPA keeps any earlier value.
                    result = false;
                }
            }
            catch( Exception ex )
            {
                result = false;
                // The exception is published at fatal level but not rethrown, so the caller sees
                // only the false result.
                m_logger.Publish( ex, ExceptionTraceLevel.Fatal, TraceClass.BCTraceApplicationLevel );
            }

            return result;
        }

        public void SetStationInformationList(List<StationInformation> stationInformationList, CustomBindingList<MeasuringPointInformation> measuringPointList)
        {
            // Each station is cloned, so edits in the station editor do not touch the caller's
            // list. The caller reads the result through StationInfoListCopy. Each call replaces
            // the previous copy, and a null list throws in the foreach.
            m_stationInformationListCopy = new List<StationInformation>();
            foreach( StationInformation stationInfo in stationInformationList )
            {
                m_stationInformationListCopy.Add( stationInfo.Clone() );
            }

            // The editor receives a CustomBindingList built over the copy, not over the caller's
            // stationInformationList.
            stationListEditor.Initialize( new CustomBindingList<StationInformation>( m_stationInformationListCopy ) );
        }

        public override void Translate()
        {
            // The base form translates its own parts first. Then the title, tab, group and label
            // texts are replaced from the tool's Translation resources.
            base.Translate();

            this.Text = Translation.SignalvwStgTxt;

            tpSettings.Text = Translation.SignalvwStgEvaluationTxt;
            chkAutoEvaluation.Text = Translation.SignalvwStgAutoEvaluation;
            lblCritDCVoltage.Text = Translation.SignalvwStgCritDCVoltageTxt;
            lblCritDCUnbalance.Text = Translation.SignalvwStgCritDCUnbalanceTxt;
            gbCritSignalLevel.Text = Translation.SignalvwStgCritSignalLevelTxt;
            lblLowerLimit.Text = Translation.SignalvwStgLowerLimitTxt;
            lblUpperLimit.Text = Translation.SignalvwStgUpperLimitTxt;
            lblCritJitter.Text = Translation.SignalvwStgCritJitterTxt;
            tpStations.Text = Translation.SignalvwStgStationsTabTxt;

            // The station editor translates its own controls.
            stationListEditor.Translate();
        }

        protected override void SystemFontChanged()
        {
            // Only the size follows the system menu font. Name and style are kept, and
            // AutoScaleMode.Font scales the layout to the new size.
            this.Font = new System.Drawing.Font( this.Font.Name, System.Drawing.SystemFonts.MenuFont.Size, this.Font.Style );

            // Because the constructor calls this method, the title is translated before Translate
            // is ever called.
            this.Text = Translation.SignalvwStgTxt;
        }

        #endregion
        #region EventHandling

        private void numCritDCVoltage_ValueChanged(object sender, EventArgs e)
        {
            // Keeps the overlay text box in step with every value change, whether it comes from
            // arrows, keys or code.
            txtCritDCVoltage.Text = (numCritDCVoltage.Value).ToString( "F0" );
        }

        private void numCritDCUnbalance_ValueChanged(object sender, EventArgs e)
        {
            txtCritDCUnbalance.Text = "" + (numCritDCUnbalance.Value).ToString( "F0" );
        }

        private void numLowerLimit_ValueChanged(object sender, EventArgs e)
        {
            // The handler works out the previous value from the overlay text, because ValueChanged
            // does not pass the old value.
            ushort currentValue = 0;

            // If parsing fails, for example on empty text, no snapping happens and the text is
            // simply refreshed.
            if (ushort.TryParse( txtLowerLimit.Text, out currentValue ))
            {
                // The text box is only refreshed at the end of this handler, so here it still
                // shows the previous value. Leaving 250 by one step snaps the value to 300 or 240
                // and switches the step size. For example, from 250 with step 10, "up" gives 260,
                // which becomes 300 with step 50. From 250 with step 50, "down" gives 200, which
                // becomes 240 with step 10.
                if ((currentValue == StepChangeLowerLimit) && (numLowerLimit.Value > StepChangeLowerLimit))
                {
                    // Setting Value here raises ValueChanged again. The nested call sees the same
                    // old text and assigns the same value, and an unchanged Value raises no
                    // further event, so the recursion stops after one level.
                    numLowerLimit.Value = StepChangeLowerLimit + BigStepLowerLimit;
                    numLowerLimit.Increment = BigStepLowerLimit;
                }
                else if ((currentValue == StepChangeLowerLimit) && (numLowerLimit.Value < StepChangeLowerLimit))
                {
                    numLowerLimit.Value = StepChangeLowerLimit - SmallStepLowerLimit;
                    numLowerLimit.Increment = SmallStepLowerLimit;
                }
            }

            // The text is refreshed last, so the next call parses this value as its previous
            // value.
            txtLowerLimit.Text = "" + (numLowerLimit.Value).ToString( "F0" );
        }

        private void numUpperLimit_ValueChanged(object sender, EventArgs e)
        {
            txtUpperLimit.Text = "" + (numUpperLimit.Value).ToString( "F0" );
        }

        private void numCritJitter_ValueChanged(object sender, EventArgs e)
        {
            // F1 shows one decimal place: a value of 2.5 is shown as "2.5", and 3 is shown as
            // "3.0".
            txtCritJitter.Text = "" + (numCritJitter.Value).ToString( "F1" );
        }

        private void chkAutoEvaluation_CheckedChanged(object sender, EventArgs e)
        {
            if (chkAutoEvaluation.Checked)
            {
                // Unchecking disables the whole DC threshold group. The AC limits and jitter stay
                // editable.
                gbCriticalValues.Enabled = true;
            }
            else
            {
                gbCriticalValues.Enabled = false;
            }
        }

        private void gbCriticalValues_SizeChanged(object sender, EventArgs e)
        {
            if (tcSettings != null)
            {
                // The tab control is kept 20 pixels wider than the critical values group.
                tcSettings.Width = gbCriticalValues.Width + 20;
            }
        }

        /// <summary>
        /// While the spinner has focus, the overlay text box shows the highlight colors. Leave
        /// restores the white and control-text colors set in the designer.
        /// </summary>
        private void numCritDCVoltage_Enter(object sender, EventArgs e)
        {
            txtCritDCVoltage.BackColor = SELECTED_CONTROL_BACK_COLOR;
            txtCritDCVoltage.ForeColor = SELECTED_CONTROL_FORE_COLOR;
        }

        private void numCritDCVoltage_Leave(object sender, EventArgs e)
        {
            txtCritDCVoltage.BackColor = Color.White;
            txtCritDCVoltage.ForeColor = SystemColors.ControlText;
        }

        private void numCritDCUnbalance_Enter(object sender, EventArgs e)
        {
            txtCritDCUnbalance.BackColor = SELECTED_CONTROL_BACK_COLOR;
            txtCritDCUnbalance.ForeColor = SELECTED_CONTROL_FORE_COLOR;
        }

        private void numCritDCUnbalance_Leave(object sender, EventArgs e)
        {
            txtCritDCUnbalance.BackColor = Color.White;
            txtCritDCUnbalance.ForeColor = SystemColors.ControlText;
        }

        private void numLowerLimit_Enter(object sender, EventArgs e)
        {
            txtLowerLimit.BackColor = SELECTED_CONTROL_BACK_COLOR;
            txtLowerLimit.ForeColor = SELECTED_CONTROL_FORE_COLOR;
        }

        private void numLowerLimit_Leave(object sender, EventArgs e)
        {
            txtLowerLimit.BackColor = Color.White;
            txtLowerLimit.ForeColor = SystemColors.ControlText;
        }

        private void numUpperLimit_Enter(object sender, EventArgs e)
        {
            txtUpperLimit.BackColor = SELECTED_CONTROL_BACK_COLOR;
            txtUpperLimit.ForeColor = SELECTED_CONTROL_FORE_COLOR;
        }

        private void numUpperLimit_Leave(object sender, EventArgs e)
        {
            txtUpperLimit.BackColor = Color.White;
            txtUpperLimit.ForeColor = SystemColors.ControlText;
        }

        private void numCritJitter_Enter(object sender, EventArgs e)
        {
            txtCritJitter.BackColor = SELECTED_CONTROL_BACK_COLOR;
            txtCritJitter.ForeColor = SELECTED_CONTROL_FORE_COLOR;
        }

        private void numCritJitter_Leave(object sender, EventArgs e)
        {
            txtCritJitter.BackColor = Color.White;
            txtCritJitter.ForeColor = SystemColors.ControlText;
        }

        /// <summary>
        /// Focus on the overlay text box is passed on to the spinner underneath, so arrow keys and
        /// the highlight act on the value itself.
        /// </summary>
        private void txtCritDCVoltage_Enter(object sender, EventArgs e)
        {
            numCritDCVoltage.Focus();
        }

        private void txtCritDCUnbalance_Enter(object sender, EventArgs e)
        {
            numCritDCUnbalance.Focus();
        }

        private void txtLowerLimit_Enter(object sender, EventArgs e)
        {
            numLowerLimit.Focus();
        }

        private void txtUpperLimit_Enter(object sender, EventArgs e)
        {
            numUpperLimit.Focus();
        }

        private void txtCritJitter_Enter(object sender, EventArgs e)
        {
            numCritJitter.Focus();
        }

        private void tpSettings_Enter(object sender, EventArgs e)
        {

        }

        private void stationListEditor_Enter(object sender, EventArgs e)
        {

        }

        #endregion

        #region Windows.Forms Designer supported code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Only managed components are released here. The base Dispose then disposes the child
            // controls.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }

            base.Dispose( disposing );
        }

        #region Windows.Forms Designer supported code

        /// <summary>
        /// Required method for Windows.Forms Designer support - do not modify
        /// the contents of this method with the code editor
        /// </summary>
        private void InitializeComponent()
        {
            this.tpStations = new System.Windows.Forms.TabPage();
            this.stationListEditor = new TorsaZo.Core.Forms.StationListEditorControl();
            this.tpSettings = new System.Windows.Forms.TabPage();
            this.pnlEvaluation = new System.Windows.Forms.Panel();
            this.gpCritNoiseLevel = new System.Windows.Forms.GroupBox();
            this.tblCritNoiseLevel = new System.Windows.Forms.TableLayoutPanel();
            this.pnlCritJitter = new System.Windows.Forms.Panel();
            this.txtCritJitter = new System.Windows.Forms.TextBox();
            this.numCritJitter = new System.Windows.Forms.NumericUpDown();
            this.lblCritJitter = new System.Windows.Forms.Label();
            this.lblSpace2 = new System.Windows.Forms.Label();
            this.gbCritSignalLevel = new System.Windows.Forms.GroupBox();
            this.tblCycleTimeOut = new System.Windows.Forms.TableLayoutPanel();
            this.pnlLowerLimit = new System.Windows.Forms.Panel();
            this.txtLowerLimit = new System.Windows.Forms.TextBox();
            this.numLowerLimit = new System.Windows.Forms.NumericUpDown();
            this.lblUpperLimit = new System.Windows.Forms.Label();
            this.lblLowerLimit = new System.Windows.Forms.Label();
            this.pnlUpperLimit = new System.Windows.Forms.Panel();
            this.txtUpperLimit = new System.Windows.Forms.TextBox();
            this.numUpperLimit = new System.Windows.Forms.NumericUpDown();
            this.lblSpace1 = new System.Windows.Forms.Label();
            this.gbCriticalValues = new System.Windows.Forms.GroupBox();
            this.tblCriticalValues = new System.Windows.Forms.TableLayoutPanel();
            this.pnlCritDCUnbalance = new System.Windows.Forms.Panel();
            this.txtCritDCUnbalance = new System.Windows.Forms.TextBox();
            this.numCritDCUnbalance = new System.Windows.Forms.NumericUpDown();
            this.pnlCritDCVoltage = new System.Windows.Forms.Panel();
            this.txtCritDCVoltage = new System.Windows.Forms.TextBox();
            this.numCritDCVoltage = new System.Windows.Forms.NumericUpDown();
            this.lblCritDCVoltage = new System.Windows.Forms.Label();
            this.lblCritDCUnbalance = new System.Windows.Forms.Label();
            this.tblEvaluationInfo = new System.Windows.Forms.TableLayoutPanel();
            this.chkAutoEvaluation = new System.Windows.Forms.CheckBox();
            this.tcSettings = new System.Windows.Forms.TabControl();
            this.pnlContent.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.tpStations.SuspendLayout();
            this.tpSettings.SuspendLayout();
            this.pnlEvaluation.SuspendLayout();
            this.gpCritNoiseLevel.SuspendLayout();
            this.tblCritNoiseLevel.SuspendLayout();
            this.pnlCritJitter.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numCritJitter)).BeginInit();
            this.gbCritSignalLevel.SuspendLayout();
            this.tblCycleTimeOut.SuspendLayout();
            this.pnlLowerLimit.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numLowerLimit)).BeginInit();
            this.pnlUpperLimit.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numUpperLimit)).BeginInit();
            this.gbCriticalValues.SuspendLayout();
            this.tblCriticalValues.SuspendLayout();
            this.pnlCritDCUnbalance.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numCritDCUnbalance)).BeginInit();
            this.pnlCritDCVoltage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numCritDCVoltage)).BeginInit();
            this.tblEvaluationInfo.SuspendLayout();
            this.tcSettings.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlContent
            // 
            this.pnlContent.AutoSize = true;
            this.pnlContent.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.pnlContent.Controls.Add( this.tcSettings );
            this.pnlContent.MinimumSize = new System.Drawing.Size( 510, 212 );
            this.pnlContent.Padding = new System.Windows.Forms.Padding( 8, 8, 6, 0 );
            this.pnlContent.Size = new System.Drawing.Size( 541, 238 );
            // 
            // pnlButtons
            // 
            this.pnlButtons.Location = new System.Drawing.Point( 0, 238 );
            this.pnlButtons.Size = new System.Drawing.Size( 541, 39 );
            // 
            // tpStations
            // 
            this.tpStations.Controls.Add( this.stationListEditor );
            this.tpStations.Location = new System.Drawing.Point( 4, 22 );
            this.tpStations.Margin = new System.Windows.Forms.Padding( 0 );
            this.tpStations.Name = "tpStations";
            this.tpStations.Size = new System.Drawing.Size( 519, 338 );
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
            this.stationListEditor.Location = new System.Drawing.Point( 0, 0 );
            this.stationListEditor.Margin = new System.Windows.Forms.Padding( 0 );
            this.stationListEditor.Name = "stationListEditor";
            this.stationListEditor.Size = new System.Drawing.Size( 519, 338 );
            this.stationListEditor.TabIndex = 0;
            this.stationListEditor.UseStations = false;
            this.stationListEditor.Enter += new System.EventHandler( this.stationListEditor_Enter );
            // 
            // tpSettings
            // 
            this.tpSettings.Controls.Add( this.pnlEvaluation );
            this.tpSettings.Location = new System.Drawing.Point( 4, 22 );
            this.tpSettings.Margin = new System.Windows.Forms.Padding( 0 );
            this.tpSettings.Name = "tpSettings";
            this.tpSettings.Padding = new System.Windows.Forms.Padding( 8 );
            this.tpSettings.Size = new System.Drawing.Size( 519, 204 );
            this.tpSettings.TabIndex = 0;
            this.tpSettings.Text = "<Evaluation>";
            this.tpSettings.UseVisualStyleBackColor = true;
            this.tpSettings.Enter += new System.EventHandler( this.tpSettings_Enter );
            // 
            // pnlEvaluation
            // 
            this.pnlEvaluation.AutoSize = true;
            this.pnlEvaluation.Controls.Add( this.gpCritNoiseLevel );
            this.pnlEvaluation.Controls.Add( this.lblSpace2 );
            this.pnlEvaluation.Controls.Add( this.gbCritSignalLevel );
            this.pnlEvaluation.Controls.Add( this.lblSpace1 );
            this.pnlEvaluation.Controls.Add( this.gbCriticalValues );
            this.pnlEvaluation.Controls.Add( this.tblEvaluationInfo );
            this.pnlEvaluation.Location = new System.Drawing.Point( 8, 8 );
            this.pnlEvaluation.Margin = new System.Windows.Forms.Padding( 0 );
            this.pnlEvaluation.Name = "pnlEvaluation";
            this.pnlEvaluation.Size = new System.Drawing.Size( 502, 292 );
            this.pnlEvaluation.TabIndex = 8;
            // 
            // gpCritNoiseLevel
            // 
            this.gpCritNoiseLevel.AutoSize = true;
            this.gpCritNoiseLevel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.gpCritNoiseLevel.Controls.Add( this.tblCritNoiseLevel );
            this.gpCritNoiseLevel.Dock = System.Windows.Forms.DockStyle.Top;
            this.gpCritNoiseLevel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.gpCritNoiseLevel.Location = new System.Drawing.Point( 0, 188 );
            this.gpCritNoiseLevel.Margin = new System.Windows.Forms.Padding( 8, 0, 0, 8 );
            this.gpCritNoiseLevel.Name = "gpCritNoiseLevel";
            this.gpCritNoiseLevel.Padding = new System.Windows.Forms.Padding( 8, 0, 8, 8 );
            this.gpCritNoiseLevel.Size = new System.Drawing.Size( 502, 41 );
            this.gpCritNoiseLevel.TabIndex = 7;
            this.gpCritNoiseLevel.TabStop = false;
            this.gpCritNoiseLevel.Visible = false;
            // 
            // tblCritNoiseLevel
            // 
            this.tblCritNoiseLevel.AutoSize = true;
            this.tblCritNoiseLevel.ColumnCount = 2;
            this.tblCritNoiseLevel.ColumnStyles.Add( new System.Windows.Forms.ColumnStyle( System.Windows.Forms.SizeType.Absolute, 250F ) );
            this.tblCritNoiseLevel.ColumnStyles.Add( new System.Windows.Forms.ColumnStyle() );
            this.tblCritNoiseLevel.Controls.Add( this.pnlCritJitter, 1, 0 );
            this.tblCritNoiseLevel.Controls.Add( this.lblCritJitter, 0, 0 );
            this.tblCritNoiseLevel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblCritNoiseLevel.Location = new System.Drawing.Point( 8, 13 );
            this.tblCritNoiseLevel.Margin = new System.Windows.Forms.Padding( 0 );
            this.tblCritNoiseLevel.Name = "tblCritNoiseLevel";
            this.tblCritNoiseLevel.RowCount = 1;
            this.tblCritNoiseLevel.RowStyles.Add( new System.Windows.Forms.RowStyle() );
            this.tblCritNoiseLevel.Size = new System.Drawing.Size( 486, 20 );
            this.tblCritNoiseLevel.TabIndex = 0;
            // 
            // pnlCritJitter
            // 
            this.pnlCritJitter.AutoSize = true;
            this.pnlCritJitter.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.pnlCritJitter.Controls.Add( this.txtCritJitter );
            this.pnlCritJitter.Controls.Add( this.numCritJitter );
            this.pnlCritJitter.Location = new System.Drawing.Point( 258, 0 );
            this.pnlCritJitter.Margin = new System.Windows.Forms.Padding( 8, 0, 8, 0 );
            this.pnlCritJitter.Name = "pnlCritJitter";
            this.pnlCritJitter.Size = new System.Drawing.Size( 55, 20 );
            this.pnlCritJitter.TabIndex = 9;
            // 
            // txtCritJitter
            // 
            this.txtCritJitter.Anchor = ((System.Windows.Forms.AnchorStyles) (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtCritJitter.BackColor = System.Drawing.Color.White;
            this.txtCritJitter.Location = new System.Drawing.Point( 0, 0 );
            this.txtCritJitter.Margin = new System.Windows.Forms.Padding( 0 );
            this.txtCritJitter.Name = "txtCritJitter";
            this.txtCritJitter.ReadOnly = true;
            this.txtCritJitter.Size = new System.Drawing.Size( 38, 20 );
            this.txtCritJitter.TabIndex = 0;
            this.txtCritJitter.TabStop = false;
            this.txtCritJitter.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // numCritJitter
            // 
            this.numCritJitter.BackColor = System.Drawing.Color.White;
            this.numCritJitter.Location = new System.Drawing.Point( 0, 0 );
            this.numCritJitter.Margin = new System.Windows.Forms.Padding( 0 );
            this.numCritJitter.Name = "numCritJitter";
            this.numCritJitter.ReadOnly = true;
            this.numCritJitter.Size = new System.Drawing.Size( 55, 20 );
            this.numCritJitter.TabIndex = 0;
            this.numCritJitter.ValueChanged += new System.EventHandler( this.numCritJitter_ValueChanged );
            this.numCritJitter.Enter += new System.EventHandler( this.numCritJitter_Enter );
            this.numCritJitter.Leave += new System.EventHandler( this.numCritJitter_Leave );
            // 
            // lblCritJitter
            // 
            this.lblCritJitter.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblCritJitter.AutoSize = true;
            this.lblCritJitter.Location = new System.Drawing.Point( 8, 3 );
            this.lblCritJitter.Margin = new System.Windows.Forms.Padding( 8, 0, 8, 0 );
            this.lblCritJitter.Name = "lblCritJitter";
            this.lblCritJitter.Size = new System.Drawing.Size( 234, 13 );
            this.lblCritJitter.TabIndex = 2;
            this.lblCritJitter.Text = "<Critical Jitter (%) :>";
            // 
            // lblSpace2
            // 
            this.lblSpace2.AutoSize = true;
            this.lblSpace2.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblSpace2.Location = new System.Drawing.Point( 0, 175 );
            this.lblSpace2.Margin = new System.Windows.Forms.Padding( 8, 0, 8, 0 );
            this.lblSpace2.Name = "lblSpace2";
            this.lblSpace2.Size = new System.Drawing.Size( 19, 13 );
            this.lblSpace2.TabIndex = 8;
            this.lblSpace2.Text = "    ";
            // 
            // gbCritSignalLevel
            // 
            this.gbCritSignalLevel.AutoSize = true;
            this.gbCritSignalLevel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.gbCritSignalLevel.Controls.Add( this.tblCycleTimeOut );
            this.gbCritSignalLevel.Dock = System.Windows.Forms.DockStyle.Top;
            this.gbCritSignalLevel.Location = new System.Drawing.Point( 0, 105 );
            this.gbCritSignalLevel.Margin = new System.Windows.Forms.Padding( 8, 0, 8, 8 );
            this.gbCritSignalLevel.Name = "gbCritSignalLevel";
            this.gbCritSignalLevel.Padding = new System.Windows.Forms.Padding( 8, 0, 8, 8 );
            this.gbCritSignalLevel.Size = new System.Drawing.Size( 502, 70 );
            this.gbCritSignalLevel.TabIndex = 2;
            this.gbCritSignalLevel.TabStop = false;
            this.gbCritSignalLevel.Text = "<Critical Signal Level>";
            // 
            // tblCycleTimeOut
            // 
            this.tblCycleTimeOut.AutoSize = true;
            this.tblCycleTimeOut.ColumnCount = 2;
            this.tblCycleTimeOut.ColumnStyles.Add( new System.Windows.Forms.ColumnStyle( System.Windows.Forms.SizeType.Absolute, 250F ) );
            this.tblCycleTimeOut.ColumnStyles.Add( new System.Windows.Forms.ColumnStyle() );
            this.tblCycleTimeOut.Controls.Add( this.pnlLowerLimit, 1, 0 );
            this.tblCycleTimeOut.Controls.Add( this.lblUpperLimit, 0, 1 );
            this.tblCycleTimeOut.Controls.Add( this.lblLowerLimit, 0, 0 );
            this.tblCycleTimeOut.Controls.Add( this.pnlUpperLimit, 1, 1 );
            this.tblCycleTimeOut.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblCycleTimeOut.Location = new System.Drawing.Point( 8, 13 );
            this.tblCycleTimeOut.Margin = new System.Windows.Forms.Padding( 0 );
            this.tblCycleTimeOut.Name = "tblCycleTimeOut";
            this.tblCycleTimeOut.RowCount = 2;
            this.tblCycleTimeOut.RowStyles.Add( new System.Windows.Forms.RowStyle() );
            this.tblCycleTimeOut.RowStyles.Add( new System.Windows.Forms.RowStyle() );
            this.tblCycleTimeOut.RowStyles.Add( new System.Windows.Forms.RowStyle( System.Windows.Forms.SizeType.Absolute, 20F ) );
            this.tblCycleTimeOut.Size = new System.Drawing.Size( 486, 49 );
            this.tblCycleTimeOut.TabIndex = 0;
            // 
            // pnlLowerLimit
            // 
            this.pnlLowerLimit.AutoSize = true;
            this.pnlLowerLimit.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.pnlLowerLimit.Controls.Add( this.txtLowerLimit );
            this.pnlLowerLimit.Controls.Add( this.numLowerLimit );
            this.pnlLowerLimit.Location = new System.Drawing.Point( 258, 0 );
            this.pnlLowerLimit.Margin = new System.Windows.Forms.Padding( 8, 0, 8, 0 );
            this.pnlLowerLimit.Name = "pnlLowerLimit";
            this.pnlLowerLimit.Size = new System.Drawing.Size( 55, 20 );
            this.pnlLowerLimit.TabIndex = 8;
            // 
            // txtLowerLimit
            // 
            this.txtLowerLimit.Anchor = ((System.Windows.Forms.AnchorStyles) (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtLowerLimit.BackColor = System.Drawing.Color.White;
            this.txtLowerLimit.Location = new System.Drawing.Point( 0, 0 );
            this.txtLowerLimit.Margin = new System.Windows.Forms.Padding( 0 );
            this.txtLowerLimit.Name = "txtLowerLimit";
            this.txtLowerLimit.ReadOnly = true;
            this.txtLowerLimit.Size = new System.Drawing.Size( 38, 20 );
            this.txtLowerLimit.TabIndex = 0;
            this.txtLowerLimit.TabStop = false;
            this.txtLowerLimit.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // numLowerLimit
            // 
            this.numLowerLimit.BackColor = System.Drawing.Color.White;
            this.numLowerLimit.Location = new System.Drawing.Point( 0, 0 );
            this.numLowerLimit.Margin = new System.Windows.Forms.Padding( 0 );
            this.numLowerLimit.Name = "numLowerLimit";
            this.numLowerLimit.ReadOnly = true;
            this.numLowerLimit.Size = new System.Drawing.Size( 55, 20 );
            this.numLowerLimit.TabIndex = 0;
            this.numLowerLimit.ValueChanged += new System.EventHandler( this.numLowerLimit_ValueChanged );
            this.numLowerLimit.Enter += new System.EventHandler( this.numLowerLimit_Enter );
            this.numLowerLimit.Leave += new System.EventHandler( this.numLowerLimit_Leave );
            // 
            // lblUpperLimit
            // 
            this.lblUpperLimit.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblUpperLimit.AutoSize = true;
            this.lblUpperLimit.Location = new System.Drawing.Point( 8, 32 );
            this.lblUpperLimit.Margin = new System.Windows.Forms.Padding( 8, 8, 8, 0 );
            this.lblUpperLimit.Name = "lblUpperLimit";
            this.lblUpperLimit.Size = new System.Drawing.Size( 234, 13 );
            this.lblUpperLimit.TabIndex = 1;
            this.lblUpperLimit.Text = "<Upper limit (mV):>";
            // 
            // lblLowerLimit
            // 
            this.lblLowerLimit.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblLowerLimit.AutoSize = true;
            this.lblLowerLimit.Location = new System.Drawing.Point( 8, 8 );
            this.lblLowerLimit.Margin = new System.Windows.Forms.Padding( 8, 8, 8, 0 );
            this.lblLowerLimit.Name = "lblLowerLimit";
            this.lblLowerLimit.Size = new System.Drawing.Size( 234, 13 );
            this.lblLowerLimit.TabIndex = 0;
            this.lblLowerLimit.Text = "<Lower limit (mV):>";
            // 
            // pnlUpperLimit
            // 
            this.pnlUpperLimit.AutoSize = true;
            this.pnlUpperLimit.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.pnlUpperLimit.Controls.Add( this.txtUpperLimit );
            this.pnlUpperLimit.Controls.Add( this.numUpperLimit );
            this.pnlUpperLimit.Location = new System.Drawing.Point( 258, 29 );
            this.pnlUpperLimit.Margin = new System.Windows.Forms.Padding( 8, 8, 8, 0 );
            this.pnlUpperLimit.Name = "pnlUpperLimit";
            this.pnlUpperLimit.Size = new System.Drawing.Size( 55, 20 );
            this.pnlUpperLimit.TabIndex = 7;
            // 
            // txtUpperLimit
            // 
            this.txtUpperLimit.Anchor = ((System.Windows.Forms.AnchorStyles) (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtUpperLimit.BackColor = System.Drawing.Color.White;
            this.txtUpperLimit.Location = new System.Drawing.Point( 0, 0 );
            this.txtUpperLimit.Margin = new System.Windows.Forms.Padding( 0 );
            this.txtUpperLimit.Name = "txtUpperLimit";
            this.txtUpperLimit.ReadOnly = true;
            this.txtUpperLimit.Size = new System.Drawing.Size( 38, 20 );
            this.txtUpperLimit.TabIndex = 0;
            this.txtUpperLimit.TabStop = false;
            this.txtUpperLimit.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // numUpperLimit
            // 
            this.numUpperLimit.BackColor = System.Drawing.Color.White;
            this.numUpperLimit.Location = new System.Drawing.Point( 0, 0 );
            this.numUpperLimit.Margin = new System.Windows.Forms.Padding( 0 );
            this.numUpperLimit.Name = "numUpperLimit";
            this.numUpperLimit.ReadOnly = true;
            this.numUpperLimit.Size = new System.Drawing.Size( 55, 20 );
            this.numUpperLimit.TabIndex = 0;
            this.numUpperLimit.ValueChanged += new System.EventHandler( this.numUpperLimit_ValueChanged );
            this.numUpperLimit.Enter += new System.EventHandler( this.numUpperLimit_Enter );
            this.numUpperLimit.Leave += new System.EventHandler( this.numUpperLimit_Leave );
            // 
            // lblSpace1
            // 
            this.lblSpace1.AutoSize = true;
            this.lblSpace1.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblSpace1.Location = new System.Drawing.Point( 0, 92 );
            this.lblSpace1.Margin = new System.Windows.Forms.Padding( 8, 0, 8, 0 );
            this.lblSpace1.Name = "lblSpace1";
            this.lblSpace1.Size = new System.Drawing.Size( 19, 13 );
            this.lblSpace1.TabIndex = 6;
            this.lblSpace1.Text = "    ";
            // 
            // gbCriticalValues
            // 
            this.gbCriticalValues.AutoSize = true;
            this.gbCriticalValues.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.gbCriticalValues.Controls.Add( this.tblCriticalValues );
            this.gbCriticalValues.Dock = System.Windows.Forms.DockStyle.Top;
            this.gbCriticalValues.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.gbCriticalValues.Location = new System.Drawing.Point( 0, 23 );
            this.gbCriticalValues.Margin = new System.Windows.Forms.Padding( 8, 0, 0, 8 );
            this.gbCriticalValues.Name = "gbCriticalValues";
            this.gbCriticalValues.Padding = new System.Windows.Forms.Padding( 8, 0, 8, 8 );
            this.gbCriticalValues.Size = new System.Drawing.Size( 502, 69 );
            this.gbCriticalValues.TabIndex = 0;
            this.gbCriticalValues.TabStop = false;
            this.gbCriticalValues.SizeChanged += new System.EventHandler( this.gbCriticalValues_SizeChanged );
            // 
            // tblCriticalValues
            // 
            this.tblCriticalValues.AutoSize = true;
            this.tblCriticalValues.ColumnCount = 2;
            this.tblCriticalValues.ColumnStyles.Add( new System.Windows.Forms.ColumnStyle( System.Windows.Forms.SizeType.Absolute, 250F ) );
            this.tblCriticalValues.ColumnStyles.Add( new System.Windows.Forms.ColumnStyle() );
            this.tblCriticalValues.Controls.Add( this.pnlCritDCUnbalance, 1, 1 );
            this.tblCriticalValues.Controls.Add( this.pnlCritDCVoltage, 1, 0 );
            this.tblCriticalValues.Controls.Add( this.lblCritDCVoltage, 0, 0 );
            this.tblCriticalValues.Controls.Add( this.lblCritDCUnbalance, 0, 1 );
            this.tblCriticalValues.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblCriticalValues.Location = new System.Drawing.Point( 8, 13 );
            this.tblCriticalValues.Margin = new System.Windows.Forms.Padding( 0 );
            this.tblCriticalValues.Name = "tblCriticalValues";
            this.tblCriticalValues.RowCount = 2;
            this.tblCriticalValues.RowStyles.Add( new System.Windows.Forms.RowStyle() );
            this.tblCriticalValues.RowStyles.Add( new System.Windows.Forms.RowStyle() );
            this.tblCriticalValues.RowStyles.Add( new System.Windows.Forms.RowStyle( System.Windows.Forms.SizeType.Absolute, 20F ) );
            this.tblCriticalValues.RowStyles.Add( new System.Windows.Forms.RowStyle( System.Windows.Forms.SizeType.Absolute, 20F ) );
            this.tblCriticalValues.RowStyles.Add( new System.Windows.Forms.RowStyle( System.Windows.Forms.SizeType.Absolute, 20F ) );
            this.tblCriticalValues.Size = new System.Drawing.Size( 486, 48 );
            this.tblCriticalValues.TabIndex = 0;
            // 
            // pnlCritDCUnbalance
            // 
            this.pnlCritDCUnbalance.AutoSize = true;
            this.pnlCritDCUnbalance.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.pnlCritDCUnbalance.Controls.Add( this.txtCritDCUnbalance );
            this.pnlCritDCUnbalance.Controls.Add( this.numCritDCUnbalance );
            this.pnlCritDCUnbalance.Location = new System.Drawing.Point( 258, 28 );
            this.pnlCritDCUnbalance.Margin = new System.Windows.Forms.Padding( 8, 8, 8, 0 );
            this.pnlCritDCUnbalance.Name = "pnlCritDCUnbalance";
            this.pnlCritDCUnbalance.Size = new System.Drawing.Size( 55, 20 );
            this.pnlCritDCUnbalance.TabIndex = 2;
            this.pnlCritDCUnbalance.Visible = false;
            // 
            // txtCritDCUnbalance
            // 
            this.txtCritDCUnbalance.Anchor = ((System.Windows.Forms.AnchorStyles) (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtCritDCUnbalance.BackColor = System.Drawing.Color.White;
            this.txtCritDCUnbalance.Location = new System.Drawing.Point( 0, 0 );
            this.txtCritDCUnbalance.Margin = new System.Windows.Forms.Padding( 0 );
            this.txtCritDCUnbalance.Name = "txtCritDCUnbalance";
            this.txtCritDCUnbalance.ReadOnly = true;
            this.txtCritDCUnbalance.Size = new System.Drawing.Size( 38, 20 );
            this.txtCritDCUnbalance.TabIndex = 0;
            this.txtCritDCUnbalance.TabStop = false;
            this.txtCritDCUnbalance.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtCritDCUnbalance.Enter += new System.EventHandler( this.txtCritDCUnbalance_Enter );
            // 
            // numCritDCUnbalance
            // 
            this.numCritDCUnbalance.BackColor = System.Drawing.Color.White;
            this.numCritDCUnbalance.Location = new System.Drawing.Point( 0, 0 );
            this.numCritDCUnbalance.Margin = new System.Windows.Forms.Padding( 0 );
            this.numCritDCUnbalance.Name = "numCritDCUnbalance";
            this.numCritDCUnbalance.ReadOnly = true;
            this.numCritDCUnbalance.Size = new System.Drawing.Size( 55, 20 );
            this.numCritDCUnbalance.TabIndex = 0;
            this.numCritDCUnbalance.ValueChanged += new System.EventHandler( this.numCritDCUnbalance_ValueChanged );
            this.numCritDCUnbalance.Enter += new System.EventHandler( this.numCritDCUnbalance_Enter );
            this.numCritDCUnbalance.Leave += new System.EventHandler( this.numCritDCUnbalance_Leave );
            // 
            // pnlCritDCVoltage
            // 
            this.pnlCritDCVoltage.AutoSize = true;
            this.pnlCritDCVoltage.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.pnlCritDCVoltage.Controls.Add( this.txtCritDCVoltage );
            this.pnlCritDCVoltage.Controls.Add( this.numCritDCVoltage );
            this.pnlCritDCVoltage.Location = new System.Drawing.Point( 258, 0 );
            this.pnlCritDCVoltage.Margin = new System.Windows.Forms.Padding( 8, 0, 8, 0 );
            this.pnlCritDCVoltage.Name = "pnlCritDCVoltage";
            this.pnlCritDCVoltage.Size = new System.Drawing.Size( 55, 20 );
            this.pnlCritDCVoltage.TabIndex = 1;
            // 
            // txtCritDCVoltage
            // 
            this.txtCritDCVoltage.Anchor = ((System.Windows.Forms.AnchorStyles) (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtCritDCVoltage.BackColor = System.Drawing.Color.White;
            this.txtCritDCVoltage.Location = new System.Drawing.Point( 0, 0 );
            this.txtCritDCVoltage.Margin = new System.Windows.Forms.Padding( 0 );
            this.txtCritDCVoltage.Name = "txtCritDCVoltage";
            this.txtCritDCVoltage.ReadOnly = true;
            this.txtCritDCVoltage.Size = new System.Drawing.Size( 38, 20 );
            this.txtCritDCVoltage.TabIndex = 0;
            this.txtCritDCVoltage.TabStop = false;
            this.txtCritDCVoltage.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtCritDCVoltage.Enter += new System.EventHandler( this.txtCritDCVoltage_Enter );
            // 
            // numCritDCVoltage
            // 
            this.numCritDCVoltage.BackColor = System.Drawing.Color.White;
            this.numCritDCVoltage.Location = new System.Drawing.Point( 0, 0 );
            this.numCritDCVoltage.Margin = new System.Windows.Forms.Padding( 0 );
            this.numCritDCVoltage.Name = "numCritDCVoltage";
            this.numCritDCVoltage.ReadOnly = true;
            this.numCritDCVoltage.Size = new System.Drawing.Size( 55, 20 );
            this.numCritDCVoltage.TabIndex = 0;
            this.numCritDCVoltage.ValueChanged += new System.EventHandler( this.numCritDCVoltage_ValueChanged );
            this.numCritDCVoltage.Enter += new System.EventHandler( this.numCritDCVoltage_Enter );
            this.numCritDCVoltage.Leave += new System.EventHandler( this.numCritDCVoltage_Leave );
            // 
            // lblCritDCVoltage
            // 
            this.lblCritDCVoltage.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblCritDCVoltage.AutoSize = true;
            this.lblCritDCVoltage.Location = new System.Drawing.Point( 8, 3 );
            this.lblCritDCVoltage.Margin = new System.Windows.Forms.Padding( 8, 0, 8, 0 );
            this.lblCritDCVoltage.Name = "lblCritDCVoltage";
            this.lblCritDCVoltage.Size = new System.Drawing.Size( 234, 13 );
            this.lblCritDCVoltage.TabIndex = 0;
            this.lblCritDCVoltage.Text = "<Critical DC Voltage (V):>";
            // 
            // lblCritDCUnbalance
            // 
            this.lblCritDCUnbalance.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblCritDCUnbalance.AutoSize = true;
            this.lblCritDCUnbalance.Location = new System.Drawing.Point( 8, 31 );
            this.lblCritDCUnbalance.Margin = new System.Windows.Forms.Padding( 8, 8, 8, 0 );
            this.lblCritDCUnbalance.Name = "lblCritDCUnbalance";
            this.lblCritDCUnbalance.Size = new System.Drawing.Size( 234, 13 );
            this.lblCritDCUnbalance.TabIndex = 1;
            this.lblCritDCUnbalance.Text = "<Critical DC unbalance (%):>";
            this.lblCritDCUnbalance.Visible = false;
            // 
            // tblEvaluationInfo
            // 
            this.tblEvaluationInfo.AutoSize = true;
            this.tblEvaluationInfo.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tblEvaluationInfo.ColumnCount = 2;
            this.tblEvaluationInfo.ColumnStyles.Add( new System.Windows.Forms.ColumnStyle( System.Windows.Forms.SizeType.Percent, 52.39044F ) );
            this.tblEvaluationInfo.ColumnStyles.Add( new System.Windows.Forms.ColumnStyle( System.Windows.Forms.SizeType.Percent, 47.60956F ) );
            this.tblEvaluationInfo.Controls.Add( this.chkAutoEvaluation, 0, 0 );
            this.tblEvaluationInfo.Dock = System.Windows.Forms.DockStyle.Top;
            this.tblEvaluationInfo.Location = new System.Drawing.Point( 0, 0 );
            this.tblEvaluationInfo.Name = "tblEvaluationInfo";
            this.tblEvaluationInfo.RowCount = 1;
            this.tblEvaluationInfo.RowStyles.Add( new System.Windows.Forms.RowStyle() );
            this.tblEvaluationInfo.RowStyles.Add( new System.Windows.Forms.RowStyle( System.Windows.Forms.SizeType.Absolute, 23F ) );
            this.tblEvaluationInfo.Size = new System.Drawing.Size( 502, 23 );
            this.tblEvaluationInfo.TabIndex = 5;
            // 
            // chkAutoEvaluation
            // 
            this.chkAutoEvaluation.AutoSize = true;
            this.chkAutoEvaluation.Checked = true;
            this.chkAutoEvaluation.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkAutoEvaluation.Location = new System.Drawing.Point( 3, 3 );
            this.chkAutoEvaluation.Name = "chkAutoEvaluation";
            this.chkAutoEvaluation.Size = new System.Drawing.Size( 137, 17 );
            this.chkAutoEvaluation.TabIndex = 0;
            this.chkAutoEvaluation.Text = "<Automatic evaluation>";
            this.chkAutoEvaluation.UseVisualStyleBackColor = true;
            this.chkAutoEvaluation.Visible = false;
            this.chkAutoEvaluation.CheckedChanged += new System.EventHandler( this.chkAutoEvaluation_CheckedChanged );
            // 
            // tcSettings
            // 
            this.tcSettings.Controls.Add( this.tpSettings );
            this.tcSettings.Controls.Add( this.tpStations );
            this.tcSettings.Dock = System.Windows.Forms.DockStyle.Fill;
            this.errorProvider.SetIconAlignment( this.tcSettings, System.Windows.Forms.ErrorIconAlignment.TopRight );
            this.tcSettings.Location = new System.Drawing.Point( 8, 8 );
            this.tcSettings.Margin = new System.Windows.Forms.Padding( 0 );
            this.tcSettings.Name = "tcSettings";
            this.tcSettings.SelectedIndex = 0;
            this.tcSettings.Size = new System.Drawing.Size( 527, 230 );
            this.tcSettings.TabIndex = 0;
            // 
            // SignalLevelSettingsForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF( 6F, 13F );
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size( 541, 277 );
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Sizable;
            this.MinimumSize = new System.Drawing.Size( 224, 38 );
            this.Name = "SignalLevelSettingsForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "<SignalLevelSettingsForm>";
            this.pnlContent.ResumeLayout( false );
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.tpStations.ResumeLayout( false );
            this.tpSettings.ResumeLayout( false );
            this.tpSettings.PerformLayout();
            this.pnlEvaluation.ResumeLayout( false );
            this.pnlEvaluation.PerformLayout();
            this.gpCritNoiseLevel.ResumeLayout( false );
            this.gpCritNoiseLevel.PerformLayout();
            this.tblCritNoiseLevel.ResumeLayout( false );
            this.tblCritNoiseLevel.PerformLayout();
            this.pnlCritJitter.ResumeLayout( false );
            this.pnlCritJitter.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numCritJitter)).EndInit();
            this.gbCritSignalLevel.ResumeLayout( false );
            this.gbCritSignalLevel.PerformLayout();
            this.tblCycleTimeOut.ResumeLayout( false );
            this.tblCycleTimeOut.PerformLayout();
            this.pnlLowerLimit.ResumeLayout( false );
            this.pnlLowerLimit.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numLowerLimit)).EndInit();
            this.pnlUpperLimit.ResumeLayout( false );
            this.pnlUpperLimit.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numUpperLimit)).EndInit();
            this.gbCriticalValues.ResumeLayout( false );
            this.gbCriticalValues.PerformLayout();
            this.tblCriticalValues.ResumeLayout( false );
            this.tblCriticalValues.PerformLayout();
            this.pnlCritDCUnbalance.ResumeLayout( false );
            this.pnlCritDCUnbalance.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numCritDCUnbalance)).EndInit();
            this.pnlCritDCVoltage.ResumeLayout( false );
            this.pnlCritDCVoltage.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numCritDCVoltage)).EndInit();
            this.tblEvaluationInfo.ResumeLayout( false );
            this.tblEvaluationInfo.PerformLayout();
            this.tcSettings.ResumeLayout( false );
            this.ResumeLayout( false );
            this.PerformLayout();

        }
        #endregion

        #endregion
    }
}
