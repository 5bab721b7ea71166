/*
 * Lets the user pick which diagnose items are visible for the segment, master and slave views, and
 * set logger options on a fourth tab. Initialize clones the three settings groups from the shared
 * DiagnoseViewerSettings instance and builds one data-bound checkbox per property, so ticking a
 * box changes only the clone. BeginEdit opens an edit session, checkbox changes set a dirty flag
 * during that session, and EndEdit copies every clone back into the shared instance. CancelEdit
 * ends the session without copying anything. The radio buttons on the segment and slave tabs show
 * one panel at a time, and SelectConfigurationSection chooses a tab and radio button from Subset
 * flags.
 */
using TorsaZo.Configuration.Definitions;
using TorsaZo.Core;
using TorsaZo.Core.Forms;
using TorsaZo.Logger;
using TorsaZo.Resources;
using TorsaZo.ToolDefault.Configuration.Definitions;
using TorsaZo.ToolDefault.Resources;
using TorsaZo.ToolDefault.Viewers;

using System;
using System.Windows.Forms;
using Calrito.Controls.PropertyPage;
using TorsaZo.Utils.Helpers;
using Translation = TorsaZo.ToolDefault.Resources.Translation;
using Images = TorsaZo.Resources.Images;

namespace TorsaZo.ToolDefault.Settings
{
    public partial class DiagnoseSettingsForm : BaseOkCancelForm, IEditableEntity
    {
        #region Construction and Destruction

        public DiagnoseSettingsForm()
        {
            InitializeComponent();

            // Points the base form's editable-entity reference at this form, so its OK/Cancel
            // handling goes through the IEditableEntity members below.
            m_editableEntity = this;

            // Turns on auto-sizing here in code rather than in the designer, so the tab control
            // and each page grow to fit the group boxes that Initialize fills later.
            tcDisplay.AutoSize = true;
            tpSegment.AutoSize = true;
            tpMaster.AutoSize = true;
            tpSlave.AutoSize = true;
            tpLogSettings.AutoSize = true;

            // Sets the starting font size from the system menu font before any checkboxes are
            // created.
            SystemFontChanged();
        }

        #endregion

        #region Overriden members

        public override string ConfirmCancelEditMsg
        {
            get { return TorsaZo.Resources.Translation.MsgDiscardChanges; }
        }
        public override string ConfirmCaption
        {
            get { return TorsaZo.Resources.Translation.MsgConfirmCaption; }
        }
        #endregion

        #region IEditableEntity Members

        bool IEditableEntity.IsChanged
        {
            // A change only counts during an open edit session: either a checkbox on these tabs
            // was toggled, or the logger control reports its own change. Outside a session this is
            // false even if m_isChanged is still set.
            get { return (m_isInEdit && (m_isChanged || loggerStatesControl.IsChanged)); }
        }

        public void BeginEdit()
        {
            // The guard makes repeated calls harmless, so the logger control's BeginEdit runs once
            // per session.
            if (!m_isInEdit)
            {
                m_isInEdit = true;
                loggerStatesControl.BeginEdit();
            }
        }

        public bool EndEdit()
        {
            // Does nothing and still returns true when no session is open. The copy steps below
            // assume Initialize has already filled m_segmentSettings, m_masterSettings and
            // m_slaveSettings.
            if (m_isInEdit)
            {
                m_isInEdit = false;
                m_isChanged = false;

                // Writes each edited clone into the matching section of the shared settings, seven
                // sections in all. The checkboxes are bound to the clones, so this is the only
                // place where their changes reach the live settings.
                DiagnoseViewerSettings.Instance.SegmentSettings.InfoSettings.Copy(m_segmentSettings.InfoSettings);
                DiagnoseViewerSettings.Instance.SegmentSettings.ErrorsSettings.Copy(m_segmentSettings.ErrorsSettings);
                DiagnoseViewerSettings.Instance.MasterSettings.InfoSettings.Copy(m_masterSettings.InfoSettings);
                DiagnoseViewerSettings.Instance.SlaveSettings.InfoSettings.Copy(m_slaveSettings.InfoSettings);
                DiagnoseViewerSettings.Instance.SlaveSettings.AcyclicIOSettings.Copy(m_slaveSettings.AcyclicIOSettings);
                DiagnoseViewerSettings.Instance.SlaveSettings.CyclicIOSettings.Copy(m_slaveSettings.CyclicIOSettings);
                DiagnoseViewerSettings.Instance.SlaveSettings.StatisticsSettings.Copy(m_slaveSettings.StatisticsSettings);

                loggerStatesControl.EndEdit();
            }

            // Always reports success. Nothing here can veto closing the form.
            return (true);
        }

        public void CancelEdit()
        {
            // Cancelling only closes the session and tells the logger control. The clones stay as
            // they are and nothing is copied into the shared settings, so the live values keep
            // their old state.
            if (m_isInEdit)
            {
                m_isInEdit = false;

                loggerStatesControl.CancelEdit();
            }
        }

        public bool Initialize()
        {
            // Returns false if the shared settings instance is missing or if any step throws. In
            // both cases the exception is logged and the rest of setup is skipped.
            bool retval = true;

            try
            {
                if (null != DiagnoseViewerSettings.Instance)
                {
                    // Works on clones, so the checkboxes edit copies that only EndEdit writes
                    // back. If a clone is not of the expected type, the "as" cast gives null and
                    // the matching block below is skipped.
                    m_segmentSettings = DiagnoseViewerSettings.Instance.SegmentSettings.Clone() as SegmentSettings;
                    m_masterSettings = DiagnoseViewerSettings.Instance.MasterSettings.Clone() as MasterSettings;
                    m_slaveSettings = DiagnoseViewerSettings.Instance.SlaveSettings.Clone() as SlaveSettings;

                    if (null != m_segmentSettings)
                    {
                        // Each string key picks one category from the cloned settings and fills
                        // one designer group box with its checkboxes. A null category leaves that
                        // box empty.
                        InitializeGroupBox(gbSIBusDevices, m_segmentSettings.InfoSettings["SI_BUS_DEVICES"]);
                        InitializeGroupBox(gbSIBusData, m_segmentSettings.InfoSettings["SI_BUS_DATA"]);
                        InitializeGroupBox(gbSIIdentification, m_segmentSettings.InfoSettings["SI_IDENTIFICATION"]);
                        InitializeGroupBox(gbSITotalNumberEvents, m_segmentSettings.InfoSettings["SI_TOTAL_NUMBER_EVENTS"]);
                        InitializeGroupBox(gbSEBitErrors, m_segmentSettings.ErrorsSettings["SE_BIT_ERRORS"]);
                        InitializeGroupBox(gbSEFrameErrors, m_segmentSettings.ErrorsSettings["SE_FRAME_ERRORS"]);
                    }

                    if (null != m_masterSettings)
                    {
                        InitializeGroupBox(gbMasterInfo, m_masterSettings.InfoSettings["NONE"]);
                    }

                    if (null != m_slaveSettings)
                    {
                        InitializeGroupBox(gbSLIIdentification, m_slaveSettings.InfoSettings["SLI_IDENTIFICATION"]);
                        InitializeGroupBox(gbSLIState, m_slaveSettings.InfoSettings["SLI_STATE"]);
                        InitializeGroupBox(gbSLIStationDelay, m_slaveSettings.InfoSettings["SLI_STATION_DELAY"]);

                        InitializeGroupBox(gbSLCIOInput, m_slaveSettings.CyclicIOSettings["SLCIO_INPUT"]);
                        InitializeGroupBox(gbSLCIOOutput, m_slaveSettings.CyclicIOSettings["SLCIO_OUTPUT"]);

                        InitializeGroupBox(gbSLACIOState, m_slaveSettings.AcyclicIOSettings["SLACIO_STATE"]);
                        InitializeGroupBox(gbSLACIOAlarmAckPollCounter, m_slaveSettings.AcyclicIOSettings["SLACIO_ALARM_ACK_POLL_COUNTER"]);
                        InitializeGroupBox(gbSLACIOAlarmAckRequest, m_slaveSettings.AcyclicIOSettings["SLACIO_ALARM_ACK_REQUEST"]);
                        InitializeGroupBox(gbSLACIOAlarmAckResponse, m_slaveSettings.AcyclicIOSettings["SLACIO_ALARM_ACK_RESPONSE"]);
                        InitializeGroupBox(gbSLACIOReadRequest, m_slaveSettings.AcyclicIOSettings["SLACIO_READ_REQUEST"]);
                        InitializeGroupBox(gbSLACIOReadResponse, m_slaveSettings.AcyclicIOSettings["SLACIO_READ_RESPONSE"]);
                        InitializeGroupBox(gbSLACIOWriteRequest, m_slaveSettings.AcyclicIOSettings["SLACIO_WRITE_REQUEST"]);
                        InitializeGroupBox(gbSLACIOWriteResponse, m_slaveSettings.AcyclicIOSettings["SLACIO_WRITE_RESPONSE"]);
                        InitializeGroupBox(gbSLACIOInvalidRequest, m_slaveSettings.AcyclicIOSettings["SLACIO_INVALID_REQUEST"]);
                        InitializeGroupBox(gbSLACIOInvalidResponse, m_slaveSettings.AcyclicIOSettings["SLACIO_INVALID_RESPONSE"]);
                        InitializeGroupBox(gbSLACIONegativeResponse, m_slaveSettings.AcyclicIOSettings["SLACIO_NEGATIVE_RESPONSE"]);
                        InitializeGroupBox(gbSLACIORetries, m_slaveSettings.AcyclicIOSettings["SLACIO_RETRIES"]);

                        InitializeGroupBox(gbSLSErrors, m_slaveSettings.StatisticsSettings["SLS_ERRORS"]);
                        InitializeGroupBox(gbSLSRetries, m_slaveSettings.StatisticsSettings["SLS_RETRIES"]);
                        InitializeGroupBox(gbSLSServices, m_slaveSettings.StatisticsSettings["SLS_SERVICES"]);
                    }

                    // The logger tab is set up only inside the branch where the viewer settings
                    // exist.
                    loggerStatesControl.Initialize(DiagnoseLoggerSettings.Instance);
                }
                else
                {
                    retval = false;
                }
            }
            catch (Exception ex)
            {
                retval = false;

                m_logger.Publish(ex, ExceptionTraceLevel.Error, TraceClass.BCTraceApplicationLevel);
            }

            return (retval);
        }

        public void SelectConfigurationSection(Subset value)
        {
            // Subset is tested as flags in a fixed order: Segment first, then Slave, then Master.
            // Any value without one of those bits opens the log settings tab.
            if ((value & Subset.Segment) == Subset.Segment)
            {
                tcDisplay.SelectedTab = tpSegment;

                // XOR removes the Segment bit, which is known to be set, and leaves the
                // sub-section. For example, Segment|FrameErrors becomes FrameErrors. If the result
                // matches no case, the current radio choice is kept.
                switch (value ^ Subset.Segment)
                {
                    case Subset.Info:
                        // Checking a radio button raises CheckedChanged, and that handler switches
                        // the visible panel.
                        radSegmentInfo.Checked = true;
                        break;
                    case Subset.FrameErrors:
                        radSegmentFrameErrors.Checked = true;
                        break;
                }
            }
            else if ((value & Subset.Slave) == Subset.Slave)
            {
                tcDisplay.SelectedTab = tpSlave;

                // Same removal of the section bit as for the segment tab, with four possible
                // sub-sections.
                switch (value ^ Subset.Slave)
                {
                    case Subset.Info:
                        radSlaveInfo.Checked = true;
                        break;
                    case Subset.CyclicIO:
                        radSlaveCyclicIO.Checked = true;
                        break;
                    case Subset.AcyclicIO:
                        radSlaveAcyclicIO.Checked = true;
                        break;
                    case Subset.Statistics:
                        radSlaveStatistics.Checked = true;
                        break;
                }
            }
            else if ((value & Subset.Master) == Subset.Master)
            {
                tcDisplay.SelectedTab = tpMaster;
            }
            else
            {
                tcDisplay.SelectedTab = tpLogSettings;
            }
        }

        public override void Translate()
        {
            base.Translate();

            // Builds the window icon from a bitmap's icon handle.
            this.Icon = System.Drawing.Icon.FromHandle(Images.ProtocolSettings.GetHicon());

            Text = Translation.DiagStg;

            #region Segment
            tpSegment.Text = Translation.DiagvwStgSegment;

            radSegmentInfo.Text = Translation.DiagvwStgSegInfo;
            // The frame-errors radio button uses the same text as the segment errors panel it
            // shows.
            radSegmentFrameErrors.Text = Translation.DiagvwStgSegErrors;

            gbSegmentInfo.Text = Translation.DiagvwStgSegInfo;
            gbSIBusDevices.Text = Translation.SI_BUS_DEVICES;
            gbSIBusData.Text = Translation.SI_BUS_DATA;
            gbSIIdentification.Text = Translation.SI_IDENTIFICATION;
            gbSITotalNumberEvents.Text = Translation.SI_TOTAL_NUMBER_EVENTS;

            gbSegmentErrors.Text = Translation.DiagvwStgSegErrors;
            gbSEBitErrors.Text = Translation.SE_BIT_ERRORS;
            gbSEFrameErrors.Text = Translation.SE_FRAME_ERRORS;

            tpMaster.Text = Translation.DiagvwStgMaster;

            gbMasterInfo.Text = Translation.DiagvwStgMasterInfo;
            #endregion

            #region Slave
            tpSlave.Text = Translation.DiagvwStgSlave;

            radSlaveInfo.Text = Translation.DiagvwStgSlaveInfo;
            radSlaveCyclicIO.Text = Translation.DiagvwStgSlaveCyclicIO;
            radSlaveAcyclicIO.Text = Translation.DiagvwStgSlaveAcyclicIO;
            radSlaveStatistics.Text = Translation.DiagvwStgSlaveStatistics;

            gbSlaveInfo.Text = Translation.DiagvwStgSlaveInfo;
            gbSLIIdentification.Text = Translation.SLI_IDENTIFICATION;
            gbSLIState.Text = Translation.SLI_STATE;
            gbSLIStationDelay.Text = Translation.SLI_STATION_DELAY;

            gbSlaveCyclicIO.Text = Translation.DiagvwStgSlaveCyclicIO;
            gbSLCIOInput.Text = Translation.SLCIO_INPUT;
            gbSLCIOOutput.Text = Translation.SLCIO_OUTPUT;

            gbSlaveAcyclicIO.Text = Translation.DiagvwStgSlaveAcyclicIO;
            gbSLACIOState.Text = Translation.SLACIO_STATE;
            gbSLACIOAlarmAckPollCounter.Text = Translation.SLACIO_ALARM_ACK_POLL_COUNTER;
            gbSLACIOAlarmAckRequest.Text = Translation.SLACIO_ALARM_ACK_REQUEST;
            gbSLACIOAlarmAckResponse.Text = Translation.SLACIO_ALARM_ACK_RESPONSE;
            gbSLACIOReadRequest.Text = Translation.SLACIO_READ_REQUEST;
            gbSLACIOReadResponse.Text = Translation.SLACIO_READ_RESPONSE;
            gbSLACIOWriteRequest.Text = Translation.SLACIO_WRITE_REQUEST;
            gbSLACIOWriteResponse.Text = Translation.SLACIO_WRITE_RESPONSE;
            gbSLACIOInvalidRequest.Text = Translation.SLACIO_INVALID_REQUEST;
            gbSLACIOInvalidResponse.Text = Translation.SLACIO_INVALID_RESPONSE;
            gbSLACIONegativeResponse.Text = Translation.SLACIO_NEGATIVE_RESPONSE;
            gbSLACIORetries.Text = Translation.SLACIO_RETRIES;

            gbSlaveStatistics.Text = Translation.DiagvwStgSlaveStatistics;
            gbSLSErrors.Text = Translation.SLS_ERRORS;
            gbSLSRetries.Text = Translation.SLS_RETRIES;
            gbSLSServices.Text = Translation.SLS_SERVICES;
            #endregion

            // Log Settings
            {
                tpLogSettings.Text = Translation.DiagvwStgLoggerSlaveStates;
                // The logger control translates its own captions.
                loggerStatesControl.Translate();
            }
        }
        #endregion

		#region Private methods

        protected override void SystemFontChanged()
        {
            // Keeps the form's font family and style and takes only the size from the system menu
            // font.
            this.Font = new System.Drawing.Font(this.Font.Name, System.Drawing.SystemFonts.MenuFont.Size, this.Font.Style);
        }

		private void InitializeGroupBox(GroupBox groupBox, Category category)
		{
			// Overrides the designer padding. The bottom padding of 6 is also added to the final
			// height below.
			groupBox.Padding = new Padding(8, 6, 2, 6);
			groupBox.Margin = new Padding(1);

            int height = 0;

			if (category != null)
			{
				// Builds one checkbox per PropertyVisibility, in the category's order. Tag keeps
				// the item on the checkbox for later use.
				foreach (PropertyVisibility item in category.PropertyVisibilities)
				{
					CheckBox check = new CheckBox();
					check.Tag = item;
                    check.Padding = new Padding(6, 2, 0, 0);
					check.Margin = new Padding(1);
					// The caption comes from the resource manager, looked up by the item's name
					// key.
					check.Text = TranslationHelper.GetResourceString(Resources.Translation.ResourceManager, item.NameKey);
                    check.Dock = DockStyle.Top;
					check.UseVisualStyleBackColor = true;
					check.Checked = item.IsVisible;

					// DataBind
					BindingSource bindingSource = new BindingSource(item, null);
					// Two-way binding between Checked and the item's IsVisible, so toggling the
					// box changes the cloned settings directly.
					check.DataBindings.Add("Checked", bindingSource, "IsVisible");

                    check.AutoSize = true;

					groupBox.Controls.Add(check);
                    // Docked controls are laid out from the back of the z-order to the front.
                    // Bringing each new checkbox to the front docks it below the ones added
                    // before, so the list reads top to bottom in category order.
                    check.BringToFront();

					// The handler is attached after the initial value and binding are set, so
					// building the list does not mark the form as changed.
					check.CheckedChanged += this.checkBox_CheckedChanged;

                    // After the loop, this holds the bottom edge of the last checkbox added, which
                    // is the lowest one.
                    height = check.Bottom;
				}
			}

            // Sizes the box to the last checkbox plus bottom padding. For example, a last bottom
            // of 60 gives 60 + 6 = 66. An empty or null category gives 0 + 6 = 6.
            groupBox.Height = (height + groupBox.Padding.Bottom);
		}

		private void checkBox_CheckedChanged(object sender, EventArgs e)
		{
			// Toggles outside an edit session are ignored, so IsChanged only reflects edits made
			// after BeginEdit.
			if (m_isInEdit)
			{
				m_isChanged = true;
			}
		}

        private void radSegment_CheckedChanged(object sender, System.EventArgs e)
        {
            int offset = this.Height - this.ClientSize.Height;
            int anyGPlusConf = this.tcDisplay.Height - this.tpSegment.Height;

            // Runs for both radio buttons, the one being unchecked and the one being checked. Each
            // run decides only from the current Checked states, so the outcome is the same.
            if (radSegmentInfo.Checked)
            {
                // Hides the other panel first, so only one of the two top-docked panels takes
                // space.
                gbSegmentErrors.Hide();

                gbSegmentInfo.Show();
                // Bringing the shown panel to the front sets its place in the docking order within
                // the split container's lower pane.
                gbSegmentInfo.BringToFront();
            }
            else if (radSegmentFrameErrors.Checked)
            {
                gbSegmentInfo.Hide();

                gbSegmentErrors.Show();
                gbSegmentErrors.BringToFront();
            }
        }

        private void radSlave_CheckedChanged(object sender, System.EventArgs e)
        {
            // Same pattern as the segment handler with four panels: the three that are not
            // selected are hidden, then the selected one is shown and brought to the front.
            if (radSlaveInfo.Checked)
            {
                gbSlaveCyclicIO.Hide();
                gbSlaveAcyclicIO.Hide();
                gbSlaveStatistics.Hide();

                gbSlaveInfo.Show();
                gbSlaveInfo.BringToFront();
            }
            else if (radSlaveCyclicIO.Checked)
            {
                gbSlaveInfo.Hide();
                gbSlaveAcyclicIO.Hide();
                gbSlaveStatistics.Hide();

                gbSlaveCyclicIO.Show();
                gbSlaveCyclicIO.BringToFront();
            }
            else if (radSlaveAcyclicIO.Checked)
            {
                gbSlaveInfo.Hide();
                gbSlaveCyclicIO.Hide();
                gbSlaveStatistics.Hide();

                gbSlaveAcyclicIO.Show();
                gbSlaveAcyclicIO.BringToFront();
            }
            else if (radSlaveStatistics.Checked)
            {
                gbSlaveInfo.Hide();
                gbSlaveCyclicIO.Hide();
                gbSlaveAcyclicIO.Hide();

                gbSlaveStatistics.Show();
                gbSlaveStatistics.BringToFront();
            }
        }
		#endregion
	}
}
