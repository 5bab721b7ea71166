/*
 * Runs a quick measurement on a recorder channel and shows its progress: station scan, protocol
 * scan (Diagnose) and signal quality or signal level each get a group box, stacked only when the
 * channel provides that measurement. OnLoad builds the layout and calls StartActions; if an
 * automatic sequence starts, the station scan runs first and the ActionStopped event later calls
 * StartActions a second time to start the remaining measurements. The m_isPendingStartMeasurement
 * flag carries that state across the two calls. Timers drive the progress bars and bus status,
 * detect completion, and close the form; OnClosing stops whatever measurements are still running.
 */
namespace TorsaZo.Core.Forms
{
    using System;
    using System.Windows.Forms;
    using TorsaZo.Configuration;
    using TorsaZo.Configuration.Definitions;
    using TorsaZo.Core.CustomEventArgs;
    using TorsaZo.Core.Recorder;
    using System.ComponentModel;
    using TorsaZo.Logger;
    using System.Drawing;

    public partial class QuickMeasurementForm : BaseOkCancelForm
    {
        /// <summary>
        /// Step added to a progress bar per timer tick; with the ProgressBar default Maximum of 100
        /// the bar cycles 0, 10, ..., 90, 0 rather than showing real progress.
        /// </summary>
        protected const int PROGRESS_INCREMENT = 10;

        private IRecorderChannel m_recorderChannel;
        /// <summary>
        /// Only reachable through the public constructor, which needs a channel; font sizing runs
        /// after InitializeComponent so it applies to the created controls.
        /// </summary>
        private QuickMeasurementForm()
        {
            this.InitializeComponent();

            this.SystemFontChanged();
        }

        public QuickMeasurementForm(IRecorderChannel recorderChannel) : this()
        {
            m_recorderChannel = recorderChannel;

            // Must be balanced by the unsubscribe in OnClosing; a new delegate to the same
            // instance method compares equal, so that removal finds this handler.
            m_recorderChannel.ActionStopped += new EventHandler<EventArgs<RunningMeasurement>>(m_recorderChannel_ActionStopped);
        }

        public override void Translate()
        {
            base.Translate();

            Text = Resources.Translation.QMFrmTxt;

            gbBusActivity.Text = Resources.Translation.QMFrmGbBusActivityTxt;
            lblBusStateText.Text = Resources.Translation.QMFrmLblBusStateTxt;
            lblMasterSimulatorText.Text = Resources.Translation.QMFrmLblMasterSimulatorTxt;
            lblStationScanProgress.Text = Resources.Translation.QMFrmLblStationScanProgressTxt;
            // Shows the number of stations currently known to the channel; OnActionStopped
            // overwrites this text once a scan finishes.
            lblStationScanCompleted.Text = Resources.Translation.QMFrmLblStationScanCompletedTxtFormat(m_recorderChannel.StationInfoList.Count);
            lblProtocolScanCompleted.Text = Resources.Translation.QMFrmLblCompletedTxt;
            lblQualityScanCompleted.Text = Resources.Translation.QMFrmLblCompletedTxt;
            lblQualityScanText.Text = Resources.Translation.QMFrmLblQualityScanTxt;
            // This only tests the channel type, while IsPAMode also checks the connected device,
            // so the label can read "signal scan" while StartActions runs signal quality.
            if (m_recorderChannel != null && m_recorderChannel.ChannelDefinition.ChannelType == DEVICE_CHANNEL_TYPE.PA) {
                lblQualityScanText.Text = Resources.Translation.QMFrmLblSignalScanTxt;
            }
            lblProtocolScanText.Text = Resources.Translation.QMFrmLblProtocolScanTxt;

            lblNoStationDetectedQuality.Text = Resources.Translation.QMFrmLblNoStationDetectedTxt;
            lblNoStationDetectedProtocol.Text = Resources.Translation.QMFrmLblNoStationDetectedTxt;
        }

        /// <summary>
        /// Delegate used to marshal OnActionStopped onto the UI thread.
        /// </summary>
        delegate void OnActionCallback(RunningMeasurement measurement);
        /// <summary>
        /// The event may be raised on a non-UI thread; Invoke runs OnActionStopped synchronously on
        /// the form's thread because it touches controls.
        /// </summary>
        void m_recorderChannel_ActionStopped(object sender, EventArgs<RunningMeasurement> e)
        {
            if (this.InvokeRequired)
            {
                OnActionCallback cb = new OnActionCallback(OnActionStopped);
                Invoke(cb, new object[] { e.Object });
            }
            else
            {
                OnActionStopped(e.Object);
            }
        }

        /// <summary>
        /// True while an automatic sequence started by StartActions is running its station scan;
        /// StartActions reads it to avoid starting the sequence again.
        /// </summary>
        private bool m_isPendingStartMeasurement = false;
        /// <summary>
        /// Reacts only to the end of a station scan that this form started; any other stopped
        /// measurement is ignored.
        /// </summary>
        void OnActionStopped(RunningMeasurement measurement)
        {
            if (measurement == RunningMeasurement.StationScan)
            {
                if (m_isPendingStartMeasurement)
                {
                    // With zero stations the other measurements are not started: both scan rows
                    // show the no-station label, Cancel is disabled and OK is the only way out.
                    // The pending flag stays true.
                    if (m_recorderChannel.StationInfoList.Count == 0)
                    {
                        ShowNoStationFoundLabel();
                        ShowStationScanCompletedLabel(Resources.Translation.QMFrmLblStationScanCompletedTxtFormat(m_recorderChannel.StationInfoList.Count));

                        btnCancel.Enabled = false;
                        btnOk.Enabled = true;
                    }
                    else
                    {
                        ShowStationScanCompletedLabel(Resources.Translation.QMFrmLblStationScanCompletedTxtFormat(m_recorderChannel.StationInfoList.Count));
                        // The flag is still true here, so StartActions skips the automatic
                        // sequence and goes straight to Diagnose and signal measurements; clearing
                        // it must come after this call.
                        StartActions();
                        m_isPendingStartMeasurement = false;
                    }
                }
            }
        }

        /// <summary>
        /// Adds each provided group box to the next free row of tblContent, so with only Diagnose
        /// provided the protocol box lands in row 0 and no empty rows appear.
        /// </summary>
        private void Initialize()
        {
            // OK stays disabled until OnActionStopped finds no stations.
            this.btnOk.Enabled = false;
            this.Icon = Icon.FromHandle(Resources.Images.QuickMeasurement.GetHicon());

            this.tblContent.SuspendLayout();

            int row = 0;
            if (m_recorderChannel.ProvidesMeasurement(RunningMeasurement.StationScan))
            {
                // Fills the bus and master simulator labels at once instead of waiting for the
                // first 1000 ms tick.
                timUpdateBusStatus_Tick(null, null);

                this.gbBusActivity.SuspendLayout();

                this.tblContent.Controls.Add(this.gbBusActivity, 0, row++);

                this.gbBusActivity.Visible = true;
                this.gbBusActivity.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;

                this.gbBusActivity.ResumeLayout(false);
                this.gbBusActivity.PerformLayout();

                timUpdateBusStatus.Start();
            }


            if (m_recorderChannel.ProvidesMeasurement(RunningMeasurement.Diagnose))
            {
                this.gbProtocolScan.SuspendLayout();

                this.tblContent.Controls.Add(this.gbProtocolScan, 0, row++);
                this.gbProtocolScan.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;

                this.gbProtocolScan.Visible = true;
                this.gbProtocolScan.ResumeLayout(false);
                this.gbProtocolScan.PerformLayout();
            }

            if (m_recorderChannel.ProvidesMeasurement(RunningMeasurement.SignalQuality)
                || m_recorderChannel.ProvidesMeasurement(RunningMeasurement.SignalLevel))
            {
                this.gbQualityScan.SuspendLayout();

                this.tblContent.Controls.Add(this.gbQualityScan, 0, row++);
                this.gbQualityScan.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;

                this.gbQualityScan.Visible = true;
                this.gbQualityScan.ResumeLayout(false);
                this.gbQualityScan.PerformLayout();

            }

            this.tblContent.ResumeLayout(false);
            this.tblContent.PerformLayout();
        }

        /// <summary>
        /// First call (from OnLoad, flag false) tries to start the automatic sequence; a true
        /// result means the station scan is running, so the progress timer starts and the rest
        /// waits for OnActionStopped. A false result falls through and starts the remaining
        /// measurements directly.
        /// </summary>
        private void StartActions()
        {
            if (!m_isPendingStartMeasurement)
            {
                m_recorderChannel.CanScanStations = true;
                m_isPendingStartMeasurement = m_recorderChannel.StartAutomaticSequence();
                if (m_isPendingStartMeasurement)
                {
                    this.timRefreshStations.Start();
                    return;
                }
                else
                {
                    if (m_recorderChannel.ProvidesMeasurement(RunningMeasurement.StationScan))
                    {
                        // The station scan did not start, so its progress bar is replaced with a
                        // label that reports the current station count.
                        ShowStationScanCompletedLabel(Resources.Translation.QMFrmLblNoStationScanTxtFormat(m_recorderChannel.StationInfoList.Count));
                    }
                }
            }
			if (m_recorderChannel.ProvidesMeasurement(RunningMeasurement.Diagnose))
			{
				m_recorderChannel.StartDiagnose();
				// timRefresh may be started again below for the signal measurement; restarting a
				// running Timer has no further effect.
				timRefresh.Start();
			}

			// PA mode measures signal level, otherwise signal quality; either starts on the
			// channel's current measurement point, or the first in the list if none is current,
			// and is skipped when the list is empty.
			if (IsPAMode()) {
				if (m_recorderChannel.ProvidesMeasurement (RunningMeasurement.SignalLevel) && m_recorderChannel.MeasPointList.Count > 0) {
					if (m_recorderChannel.CurrentMeasPoint != null) {
						m_recorderChannel.StartSignalLevel (m_recorderChannel.CurrentMeasPoint.Id);
					} else {
						m_recorderChannel.StartSignalLevel (m_recorderChannel.MeasPointList [0].Id);
					}
					timRefresh.Start ();
				}
			} else {
				if (m_recorderChannel.ProvidesMeasurement (RunningMeasurement.SignalQuality) && m_recorderChannel.MeasPointList.Count > 0) {
					if (m_recorderChannel.CurrentMeasPoint != null) {
						m_recorderChannel.StartSignalQuality (m_recorderChannel.CurrentMeasPoint.Id);
					} else {
						m_recorderChannel.StartSignalQuality (m_recorderChannel.MeasPointList [0].Id);
					}
					timRefresh.Start ();
				}
			}
        }

        /// <summary>
        /// Swaps the quality progress bar for the completed label in the same cell (column 1, row
        /// 0) and disposes the bar, so this swap can happen once per form.
        /// </summary>
        private void ShowQualityCompletedLabel()
        {
            this.tblQualityScan.SuspendLayout();

            this.tblQualityScan.Controls.Remove(this.prgQualityScan);
            this.tblQualityScan.Controls.Add(this.lblQualityScanCompleted, 1, 0);

            this.lblQualityScanCompleted.Visible = true;

            this.prgQualityScan.Dispose();

            this.tblQualityScan.ResumeLayout(false);
            this.tblQualityScan.PerformLayout();
        }
        /// <summary>
        /// Replaces both the quality and protocol progress bars with the red no-station labels in
        /// their cells and disposes the bars.
        /// </summary>
        private void ShowNoStationFoundLabel()
        {
            this.tblQualityScan.SuspendLayout();

            this.tblQualityScan.Controls.Remove(this.prgQualityScan);
            this.tblQualityScan.Controls.Add(this.lblNoStationDetectedQuality, 1, 0);

            this.lblNoStationDetectedQuality.Visible = true;

            this.prgQualityScan.Dispose();

            this.tblQualityScan.ResumeLayout(false);
            this.tblQualityScan.PerformLayout();

            //protocol scan
            this.tblProtocolScan.SuspendLayout();

            this.tblProtocolScan.Controls.Remove(this.prgProtocolScan);
            this.tblProtocolScan.Controls.Add(this.lblNoStationDetectedProtocol, 1, 0);

            this.lblNoStationDetectedProtocol.Visible = true;

            this.prgProtocolScan.Dispose();

            this.tblProtocolScan.ResumeLayout(false);
            this.tblProtocolScan.PerformLayout();
        }
        /// <summary>
        /// Puts the completed label in the station progress bar's cell (column 1, row 2) with the
        /// given text and disposes the bar.
        /// </summary>
        private void ShowStationScanCompletedLabel(String text)
        {
            this.tblBusActivity.SuspendLayout();

            this.tblBusActivity.Controls.Remove(this.prgStationScan);
            this.tblBusActivity.Controls.Add(this.lblStationScanCompleted, 1, 2);

            this.lblStationScanCompleted.Text = text;
            this.lblStationScanCompleted.Visible = true;

            this.prgStationScan.Dispose();

            this.tblBusActivity.ResumeLayout(false);
            this.tblBusActivity.PerformLayout();
        }

        /// <summary>
        /// Same swap as ShowQualityCompletedLabel, for the protocol scan row.
        /// </summary>
        private void ShowProtocolCompletedLabel()
        {
            this.tblProtocolScan.SuspendLayout();

            this.tblProtocolScan.Controls.Remove(this.prgProtocolScan);
            this.tblProtocolScan.Controls.Add(this.lblProtocolScanCompleted, 1, 0);

            this.lblProtocolScanCompleted.Visible = true;

            this.prgProtocolScan.Dispose();

            this.tblProtocolScan.ResumeLayout(false);
            this.tblProtocolScan.PerformLayout();
        }

		/// <summary>
		/// PA mode needs a PA channel whose connected tool reports this one device type; each link
		/// of the chain is null-checked, so a missing network, tool or descriptor yields false.
		/// </summary>
		private bool IsPAMode()
		{
			return m_recorderChannel != null && m_recorderChannel.ChannelDefinition.ChannelType == DEVICE_CHANNEL_TYPE.PA
				&& m_recorderChannel.Network != null
				&& m_recorderChannel.Network.ConnectedTool != null
				&& m_recorderChannel.Network.ConnectedTool.DeviceDescriptor != null
				&& m_recorderChannel.Network.ConnectedTool.DeviceDescriptor.DeviceId == DEVICE_ID_TYPE.DIAGDEV_HW_TYPE_BC_700_PB;
		}

        #region Actions (override)
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            // Initialize must run first so the group boxes and labels exist before StartActions
            // may replace their progress bars.
            Initialize();
            StartActions();
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
        }

        /// <summary>
        /// Unsubscribes first so a late ActionStopped does not touch a closing form, then stops
        /// timers and every measurement whose bit is still set in RunningMeasurement.
        /// </summary>
        protected override void OnClosing(CancelEventArgs e)
        {
			m_recorderChannel.ActionStopped -= new EventHandler<EventArgs<RunningMeasurement>>(m_recorderChannel_ActionStopped);

            timRefresh.Stop();
            timCloseForm.Stop();
            timUpdateBusStatus.Stop();
            // Called before reading RunningMeasurement, so the flag tests below use the channel's
            // refreshed state.
            m_recorderChannel.CheckAutomaticMeasurementState();
            if (((m_recorderChannel.RunningMeasurement & RunningMeasurement.StationScan)) == RunningMeasurement.StationScan)
            {
                m_recorderChannel.StopStationScan();
            }
            if (((m_recorderChannel.RunningMeasurement & RunningMeasurement.Diagnose)) == RunningMeasurement.Diagnose)
            {
                m_recorderChannel.StopDiagnose();
            }
			// Mirrors StartActions: stop signal level in PA mode, otherwise signal quality.
			if (IsPAMode ()) {
				if (((m_recorderChannel.RunningMeasurement & RunningMeasurement.SignalLevel)) == RunningMeasurement.SignalLevel)
				{
					m_recorderChannel.StopSignalLevel();
				}
			} else {
				if (((m_recorderChannel.RunningMeasurement & RunningMeasurement.SignalQuality)) == RunningMeasurement.SignalQuality)
				{
					m_recorderChannel.StopSignalQuality();
				}
			}

            base.OnClosing(e);
        }

        /// <summary>
        /// Keeps the current font name and style but takes its size from the system menu font.
        /// </summary>
        protected override void SystemFontChanged()
        {
            this.Font = new System.Drawing.Font(this.Font.Name, System.Drawing.SystemFonts.MenuFont.Size, this.Font.Style);
        }

        private void timUpdateBusStatus_Tick(object sender, EventArgs e)
        {
			var busState = m_recorderChannel.GetNetworkStateData ().BusStateValue;
			// For PA channels the two static bus states use PA-specific resource keys; every other
			// state uses the enum member name itself as the resource key.
			if (m_recorderChannel.ChannelDefinition.ChannelType == DEVICE_CHANNEL_TYPE.PA && (busState == BusstatePBT3.SANA_BUSSTATE_STATIC_IDLE || busState == BusstatePBT3.SANA_BUSSTATE_STATIC))
			{
				switch (busState)
				{
				case BusstatePBT3.SANA_BUSSTATE_STATIC:
					lblBusState.Text = Utils.Helpers.TranslationHelper.GetResourceString(Resources.Translation.ResourceManager, "SANA_BUSSTATE_STATIC_PA");
					break;
				case BusstatePBT3.SANA_BUSSTATE_STATIC_IDLE:
					lblBusState.Text = Utils.Helpers.TranslationHelper.GetResourceString(Resources.Translation.ResourceManager, "SANA_BUSSTATE_STATIC_IDLE_PA");
					break;
				}
			}
			else
			{
				this.lblBusState.Text = Utils.Helpers.TranslationHelper.GetResourceString(Resources.Translation.ResourceManager, busState.ToString());
			}


            // The master simulator counts as running only while its bit is set in
            // RunningMeasurement.
            this.lblMasterSimulatorState.Text = (m_recorderChannel.RunningMeasurement & RunningMeasurement.MasterSimulator) == RunningMeasurement.MasterSimulator ?
                    Resources.Translation.QMFrmMasterSimulatorRunningTxt : Resources.Translation.QMFrmMasterSimulatorNotRunningTxt;
        }

		/// <summary>
		/// Polls both measurements on each tick; each counts as complete when not provided, when
		/// running with its completion flag set, or when no longer running.
		/// </summary>
		private void timRefresh_Tick(object sender, EventArgs e)
		{
			bool isMeasurementComplete = !m_recorderChannel.ProvidesMeasurement(RunningMeasurement.Diagnose)
				|| ((m_recorderChannel.RunningMeasurement & RunningMeasurement.Diagnose) == RunningMeasurement.Diagnose
					&& m_recorderChannel.IsDiagShortMeasurementComplete)
				|| (m_recorderChannel.RunningMeasurement & RunningMeasurement.Diagnose) == 0;

			bool isPA = IsPAMode ();

			bool isQualityMeasurementComplete = false;
			if (isPA) {
				isQualityMeasurementComplete = !m_recorderChannel.ProvidesMeasurement (RunningMeasurement.SignalLevel)
					|| ((m_recorderChannel.RunningMeasurement & RunningMeasurement.SignalLevel) == RunningMeasurement.SignalLevel
						&& m_recorderChannel.IsLastActionScanStatusComplete)
					|| (m_recorderChannel.RunningMeasurement & RunningMeasurement.SignalLevel) == 0;
			} else {
				isQualityMeasurementComplete = !m_recorderChannel.ProvidesMeasurement (RunningMeasurement.SignalQuality)
					|| ((m_recorderChannel.RunningMeasurement & RunningMeasurement.SignalQuality) == RunningMeasurement.SignalQuality
						&& m_recorderChannel.IsLastActionScanStatusComplete)
					|| (m_recorderChannel.RunningMeasurement & RunningMeasurement.SignalQuality) == 0;
			}

			// Completion labels are shown and stop calls made only for measurements still running,
			// so one that stopped on its own keeps its progress bar. Cancel is then disabled and
			// the close timer started.
			if (isMeasurementComplete && isQualityMeasurementComplete)
			{
				this.timRefresh.Stop();
				if ((m_recorderChannel.RunningMeasurement & RunningMeasurement.Diagnose) == RunningMeasurement.Diagnose)
				{
					ShowProtocolCompletedLabel();
					m_recorderChannel.StopDiagnose();
				}

				if (isPA) {
					if ((m_recorderChannel.RunningMeasurement & RunningMeasurement.SignalLevel) == RunningMeasurement.SignalLevel)
					{
						ShowQualityCompletedLabel();
						m_recorderChannel.StopSignalLevel();
					}
				} else {
					if ((m_recorderChannel.RunningMeasurement & RunningMeasurement.SignalQuality) == RunningMeasurement.SignalQuality)
					{
						ShowQualityCompletedLabel();
						m_recorderChannel.StopSignalQuality();
					}
				}

				this.btnCancel.Enabled = false;
				this.timCloseForm.Start();
			}
			else
			{
				// Not complete yet: advance both bars by PROGRESS_INCREMENT, wrapping with the
				// modulo, e.g. 90 + 10 = 100 % 100 = 0.
				prgProtocolScan.Value = (prgProtocolScan.Value + QuickMeasurementForm.PROGRESS_INCREMENT) % prgProtocolScan.Maximum;
				prgQualityScan.Value = (prgQualityScan.Value + QuickMeasurementForm.PROGRESS_INCREMENT) % prgQualityScan.Maximum;
			}
		}

        /// <summary>
        /// Stopped before Close so the tick cannot fire again and call Close twice.
        /// </summary>
        private void timCloseForm_Tick(object sender, EventArgs e)
        {
            this.timCloseForm.Stop();
            this.Close();
        }

        /// <summary>
        /// Animates the station bar once per second while the station scan bit is set, and stops
        /// itself as soon as the bit clears.
        /// </summary>
        private void timRefreshStations_Tick(object sender, EventArgs e)
        {
            if ((m_recorderChannel.RunningMeasurement & RunningMeasurement.StationScan) == RunningMeasurement.StationScan)
            {
                prgStationScan.Value = (prgStationScan.Value + PROGRESS_INCREMENT) % prgStationScan.Maximum;
            }
            else
                this.timRefreshStations.Stop();
        }

        #endregion
    }
}
