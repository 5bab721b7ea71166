/*
 * Shows a device's network state on a status toolstrip and keeps it current. The designer sets a
 * Windows Forms timer to 2000 ms, and each tick reads NetworkStateData from the DP recorder
 * channel. UpdateNetworkStateData turns that data into image keys, texts and a background for the
 * labels. Device state changes, possibly raised on another thread, are marshalled to the UI
 * thread, where they start or stop the timer and reset the labels. The class also opens the
 * measurement upload dialog modally, and double-clicking the error-frame labels resets the
 * channel's error counter.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using TorsaZo.Configuration;
using TorsaZo.Configuration.Definitions;
using TorsaZo.Core;
using TorsaZo.Core.Recorder;
using TorsaZo.ToolBC600.Configuration.Definitions;
using TorsaZo.ToolBC600.Resources;
using TorsaZo.ToolBC600.UploadMeasurements;
using TorsaZo.Wrappers.Recorder;
using TorsaZo.Wrappers.UploadMeasurements;
using TorsaZo.Resources;

namespace TorsaZo.ToolBC600
{
	/// <summary>
	/// m_toolRecorderChannels, m_deviceDescriptor, m_toolStrip, m_recorderManager and
	/// RecorderManager are not declared in this class and come from the base tool.
	/// </summary>
	public class BC600Tool : Core.Tool
	{
		/// <summary>
		/// Counts above this cap are shown as MAX_VALUE_ERROR_FRAMES_TEXT: "50001" displays
		/// "&gt;50000", while "50000" displays as itself.
		/// </summary>
		protected const int MAX_VALUE_ERROR_FRAMES = 50000;
		protected const string MAX_VALUE_ERROR_FRAMES_TEXT = ">50000";
		/// <summary>
		/// ShowVoltageState treats a reading equal to either short limit as unavailable, so these
		/// two values are never rendered as volts.
		/// </summary>
		protected const short SHRT_MAX = 32767;
		protected const short SHRT_MIN = -32768;

		protected NetworkStateData m_networkStateData;

		/// <summary>
		/// Non-null only while the modal upload dialog is showing, which stops a second dialog from
		/// being created; it is disposed and cleared once ShowDialog returns.
		/// </summary>
		private BC600UploadMeasurementsForm m_uploadDialog;

		#region Control members

		protected ToolStrip tsNetworkStateLine;
		protected ToolStripLabel tsLblBusStateNetwork;
		protected ToolStripLabel tsLblBusStateNetworkVal;
		protected ToolStripLabel tsLblBusStateInfo;
		private ToolStripLabel tsLblBusCycleTime;
		protected ToolStripLabel tsLblBusCycleTimeVal;
		private ToolStripSeparator toolStripSeparator2;
		private ToolStripLabel tsLblNumberErrorFrames;
		protected ToolStripLabel tsLblNumberErrorFramesVal;
		protected ToolStripSeparator toolStripSeparatorMaster;
		protected ToolStripLabel tsLblStateMasterSimulator;
		protected ToolStripLabel tsLblStateMasterSimulatorVal;
		private ImageList ilNetworkStateImages;
		/// <summary>
		/// The designer sets the interval to 2000 ms. UpdateNetworkStateLine starts and stops this
		/// timer, and every Tick polls UpdateNetworkState on the UI thread.
		/// </summary>
		private Timer timNetworkStateUpdater;
		private System.ComponentModel.IContainer components;
		protected ToolStripLabel tsLblStateMasterSimulatorInfo;
		private ToolStripSeparator toolStripSeparatorBusCycle;
		protected ToolStripLabel tsLblFiveVolts;
		protected ToolStripLabel tsLblFiveVoltsValue;
		protected ToolStripSeparator toolStripSeparatorRTS;
		protected ToolStripLabel tsLblPluggedToStation;
		protected ToolStripLabel tsLblPluggedToStationVal;

		#endregion

		public BC600Tool()
		{
			// Creates the strip, labels, image list and timer that Initialize and every update
			// method assume already exist.
			InitializeComponent();
		}

		#region Startup method

		/// <summary>
		/// Startup : initialise tool, like ResourceManager
		/// </summary>
		public override void Initialize()
		{
			base.Initialize();

			// The images must be registered before any label's ImageKey is set, and this call also
			// performs the first placeholder render.
			InitializeNetworkStateImages();

			m_recorderManager = TorsaZo.Wrappers.Recorder.RecorderManager.Instance;

			// Pointing the base toolstrip at the status line lets Translate resize its icons;
			// before this runs, m_toolStrip is null and that resize is skipped.
			m_toolStrip = tsNetworkStateLine;
		}

		private void InitializeNetworkStateImages()
		{
			// Each key is the enum name, so every ImageKey assigned from
			// NetworkStateColor.ToString() elsewhere resolves to one of these five images.
			ilNetworkStateImages.Images.Add(NetworkStateColor.Green.ToString(), TorsaZo.Resources.Images.NetworkStateGreen);
			ilNetworkStateImages.Images.Add(NetworkStateColor.Yellow.ToString(), TorsaZo.Resources.Images.NetworkStateYellow);
			ilNetworkStateImages.Images.Add(NetworkStateColor.Red.ToString(), TorsaZo.Resources.Images.NetworkStateRed);
			ilNetworkStateImages.Images.Add(NetworkStateColor.Gray.ToString(), TorsaZo.Resources.Images.NetworkStateGray);
			ilNetworkStateImages.Images.Add(NetworkStateColor.Blue.ToString(), TorsaZo.Resources.Images.NetworkStateBlue);

			tsNetworkStateLine.ImageList = ilNetworkStateImages;
			// Renders default data so the labels show a neutral state before the timer's first
			// tick.
			UpdateNetworkStateData(new NetworkStateData());
		}

		protected override void InitializeResourceManager()
		{
			m_resourceManager = Resources.Translation.ResourceManager;
		}

		#endregion

		#region Public methods

		/// <summary>
		/// Translation methods.
		/// </summary>
		public override void Translate()
		{
			// The base translation runs first, and the label texts below overwrite anything it set
			// on the same controls.
			base.Translate();

			// Button Resize
			if (m_toolStrip != null)
			{
				BrandingSettings.Instance.SetIconSize(m_toolStrip);
			}

			// Translate control using resources ...
			tsLblBusStateNetwork.Text = TorsaZo.Resources.Translation.NetworkStateBusStateNetworkTxt;
			tsLblBusCycleTime.Text = TorsaZo.Resources.Translation.NetworkStateBusCycleTimeTxt;
			tsLblNumberErrorFrames.Text = TorsaZo.Resources.Translation.NetworkStateNumberErrorFramesTxt;
			tsLblStateMasterSimulator.Text = TorsaZo.Resources.Translation.NetworkStateStateMasterSimulatorTxt;
			tsLblPluggedToStation.Text = Resources.Translation.NetworkStatePluggedToStationTxt;

			tsLblBusStateNetwork.ToolTipText = TorsaZo.Resources.Translation.NetworkStateBusStateNetworkTlt;
			tsLblBusStateNetworkVal.ToolTipText = TorsaZo.Resources.Translation.NetworkStateBusStateNetworkTlt;
			tsLblBusCycleTime.ToolTipText = TorsaZo.Resources.Translation.NetworkStateBusCycleTimeTlt;
			tsLblNumberErrorFrames.ToolTipText = TorsaZo.Resources.Translation.NetworkStateNumberErrorFramesTlt;
			tsLblStateMasterSimulator.ToolTipText = TorsaZo.Resources.Translation.NetworkStateStateMasterSimulatorTlt;
			tsLblPluggedToStation.ToolTipText = Resources.Translation.NetworkStatePluggedToStationTlt;
		}

		/// <summary>
		/// Opens the dialog only when this tool's device id equals the selected tool's, and only if
		/// the recorder returns an upload manager for that id. ShowDialog blocks until the dialog
		/// closes. The static IsOpen flag is true for exactly that span, so other code can tell
		/// whether an upload dialog is up.
		/// </summary>
		public override void ShowUploadDialog()
		{
			// we only want 1 window open at a time;
			// Only upload measurements of current tool
			if (ToolsManager.Instance != null && ToolsManager.Instance.SelectedTool != null && ToolsManager.Instance.SelectedTool.DeviceDescriptor != null
				&& DeviceDescriptor != null && ToolsManager.Instance.SelectedTool.DeviceDescriptor.DeviceId == DeviceDescriptor.DeviceId)
			{
				var manager =
					(IUploadManager<Measurement>)RecorderManager.GetUploadManager(DeviceDescriptor.DeviceId);

				if (manager != null)
				{
					if (m_uploadDialog == null)
					{
						var viewModel =
							new BC600UploadMeasurementViewModel(this,manager);
						m_uploadDialog =
							new BC600UploadMeasurementsForm(viewModel);
						// Set upload control visible on tool
						Wrappers.UploadMeasurements.UploadMeasurementViewModel<Measurement>.IsOpen = true;
						// Resets the cursor before the blocking call, so the dialog does not open
						// under a busy cursor.
						Cursor.Current = Cursors.Default;
						m_uploadDialog.ShowDialog();
						// Set upload control hidden on tool
						Wrappers.UploadMeasurements.UploadMeasurementViewModel<Measurement>.IsOpen = false;
						m_uploadDialog.Dispose();
						m_uploadDialog = null;
					}
				}
			}
		}

		/// <summary>
		/// Update Network State
		/// </summary>
		protected virtual void UpdateNetworkState()
		{
			// Polling is skipped entirely while the status strip is not placed in any container.
			if (tsNetworkStateLine.Parent == null)
				return;
			// Only the DP channel supplies state here; if it is absent, default data renders the
			// neutral look.
			if (m_toolRecorderChannels != null && m_toolRecorderChannels.ContainsKey(DEVICE_CHANNEL_TYPE.DP))
			{
				UpdateNetworkStateData(m_toolRecorderChannels[DEVICE_CHANNEL_TYPE.DP].GetNetworkStateData());
			}
			else
			{
				UpdateNetworkStateData(new NetworkStateData());
			}
		}

		/// <summary>
		/// Called when the device connects. It makes the RTS and master-simulator groups visible
		/// again, restores the bold 5V caption, then calls Translate so the localized texts are
		/// applied again.
		/// </summary>
		protected virtual void ResetNetworkState()
		{
			m_networkStateData = null;
			toolStripSeparatorRTS.Visible = true;
			tsLblPluggedToStation.Visible = true;
			tsLblPluggedToStationVal.Visible = true;

			toolStripSeparatorMaster.Visible = true;
			tsLblStateMasterSimulator.Visible = true;
			tsLblStateMasterSimulatorInfo.Visible = true;
			tsLblStateMasterSimulatorVal.Visible = true;
			tsLblFiveVolts.Text = "5V :";
			tsLblFiveVolts.ToolTipText = "5V :";
			tsLblFiveVolts.Font = new Font(tsLblFiveVolts.Font, FontStyle.Bold);
			Translate();
		}

		/// <summary>
		/// Update Network State
		/// </summary>
		/// <param name="networkStateData"></param>
		private void UpdateNetworkStateData(NetworkStateData networkStateData)
		{
			// A null from the channel is rendered as default data instead of failing.
			if (networkStateData == null)
			{
				networkStateData = new NetworkStateData();
			}
			tsLblBusStateNetworkVal.ImageKey = networkStateData.BusStateColor.ToString();

			tsLblBusCycleTimeVal.Text = networkStateData.BusCycleTime;
			// "-" means no count, and the label then keeps its previous text. Any other value must
			// be integer text, because int.Parse throws FormatException otherwise.
			if (networkStateData.ErrorFramesCount != "-")
			{
				if (int.Parse(networkStateData.ErrorFramesCount) <= MAX_VALUE_ERROR_FRAMES)
				{
					tsLblNumberErrorFramesVal.Text = networkStateData.ErrorFramesCount;
				}
				else
				{
					tsLblNumberErrorFramesVal.Text = MAX_VALUE_ERROR_FRAMES_TEXT;
				}
			}

			// This default comes from the data, but in the BC 600 PB branch below the switch and
			// the simulator check override it.
			tsLblStateMasterSimulatorVal.ImageKey = networkStateData.MasterSimulatorStateColor.ToString();

			// The detailed rendering depends on the currently connected tool being a BC 600 PB,
			// not on this instance's own descriptor.
			if (ToolsManager.Instance.ConnectedTool != null && (ToolsManager.Instance.ConnectedTool.DeviceDescriptor.DeviceId == DEVICE_ID_TYPE.DIAGDEV_HW_TYPE_BC_600_PB))
			{
				// The colours set per state replace those taken from the data. For example,
				// SANA_BUSSTATE_STATIC gives a red bus, a yellow simulator and the idle voltage as
				// info text.
				switch (networkStateData.BusStateValue)
				{
					case BusstatePBT3.SANA_BUSSTATE_STATIC: // Red (Dark Red)
						tsLblBusStateNetworkVal.ImageKey = NetworkStateColor.Red.ToString();
						tsLblStateMasterSimulatorVal.ImageKey = NetworkStateColor.Yellow.ToString();
						tsLblBusStateInfo.Text = ShowVoltageState((networkStateData.BusStateVoltage));
						break;

					case BusstatePBT3.SANA_BUSSTATE_LEVEL_CHANGE: // Green (Dark Green)
						tsLblBusStateNetworkVal.ImageKey = NetworkStateColor.Green.ToString();
						tsLblStateMasterSimulatorVal.ImageKey = NetworkStateColor.Red.ToString();
						tsLblBusStateInfo.Text = ShowBaudrateState(networkStateData.Baudrate);
						break;

					case BusstatePBT3.SANA_BUSSTATE_STATIC_IDLE: // Yellow (Dark Yellow)
						tsLblBusStateNetworkVal.ImageKey = NetworkStateColor.Yellow.ToString();
						tsLblStateMasterSimulatorVal.ImageKey = NetworkStateColor.Yellow.ToString();
						tsLblBusStateInfo.Text = ShowVoltageState((networkStateData.BusStateVoltage));
						break;

					// Unlike the default case, this state also clears the background gradient left
					// from a running master simulator.
					case BusstatePBT3.SANA_BUSSTATE_NO_DEVICE: // Gray
						tsLblBusStateNetworkVal.ImageKey = NetworkStateColor.Gray.ToString();
						tsLblStateMasterSimulatorVal.ImageKey = NetworkStateColor.Gray.ToString();
						tsLblBusStateInfo.Text = Resources.Translation.BC6x0ToolNotConnectedTxt;
						tsNetworkStateLine.BackgroundImage = null;
						tsNetworkStateLine.BackgroundImageLayout = ImageLayout.Tile;
						break;

					default: // Out Of Range
						tsLblBusStateNetworkVal.ImageKey = NetworkStateColor.Gray.ToString();
						tsLblStateMasterSimulatorVal.ImageKey = NetworkStateColor.Gray.ToString();
						tsLblBusStateInfo.Text = Resources.Translation.BC6x0ToolNotConnectedTxt;
						break;
				}

				// MasterSimulator
				if (networkStateData.IsMasterSimulatorRunning == 1)
				{
					tsLblStateMasterSimulatorVal.ImageKey = NetworkStateColor.Green.ToString();
					tsNetworkStateLine.BackgroundImage = TorsaZo.Resources.Images.YellowGradient;
					tsNetworkStateLine.BackgroundImageLayout = ImageLayout.Stretch;
					tsLblStateMasterSimulatorInfo.Text = Resources.Translation.BC6x0ToolMasterSimulatorONTxt;
				}
				else
				{
					// The DP channel is preferred over PA. Because && binds tighter than ||, the
					// simulator counts as available when neither running-measurement test is true,
					// or when the bus state is neither STATIC_IDLE nor STATIC.
					var availableMasterSimulator = false;
					// With no channels the simulator stays reported as not available.
					if (m_toolRecorderChannels.Count > 0)
					{
						IRecorderChannel channel = null;
						if (m_toolRecorderChannels.ContainsKey(DEVICE_CHANNEL_TYPE.DP))
						{
							channel = m_toolRecorderChannels[DEVICE_CHANNEL_TYPE.DP];
						}
						else if (m_toolRecorderChannels.ContainsKey(DEVICE_CHANNEL_TYPE.PA))
						{
							channel = m_toolRecorderChannels[DEVICE_CHANNEL_TYPE.PA];
						}
						if (channel != null)
						{
							if (!((channel.IsRunningMeasurements(TorsaZo.Configuration.RunningMeasurement.MasterSimulator) || ((channel.RunningMeasurement &
																						TorsaZo.Configuration.RunningMeasurement.None) !=
								TorsaZo.Configuration.RunningMeasurement.None)) ||
								(networkStateData.BusStateValue != BusstatePBT3.SANA_BUSSTATE_STATIC_IDLE) &&
								(networkStateData.BusStateValue != BusstatePBT3.SANA_BUSSTATE_STATIC)))
							{
								availableMasterSimulator = true;
							}
						}
					}
					tsLblStateMasterSimulatorInfo.Text = availableMasterSimulator
															? Resources.Translation.BC6x0ToolAvailableTxt
															: Resources.Translation.BC6x0ToolNotAvailableTxt;
					tsNetworkStateLine.BackgroundImage = null;
					tsNetworkStateLine.BackgroundImageLayout = ImageLayout.Tile;
				}

				// Without plug voltage info, the 5V value keeps its previous text.
				if (networkStateData.PlugVoltageInfo != null)
					tsLblFiveVoltsValue.Text = networkStateData.PlugVoltageInfo.ToString();
				// -1 is rendered as "-"; any other station number is shown as is.
				tsLblPluggedToStationVal.Text = networkStateData.PluggedToStation == -1 ? "-" : networkStateData.PluggedToStation.ToString();
				// Gray shows that the RTS status was not measured; any other status draws the
				// station text in black.
				tsLblPluggedToStationVal.ForeColor = networkStateData.RtsData.RTSStatus == RTSStatus.RTSS_NotMeasured ? Color.Gray : Color.Black;
			}
			else //In not connected situation...
			{
				// Only the bus, cycle-time and simulator fields are reset here; the error-frame,
				// 5V and station labels keep their last values.
				tsLblBusStateInfo.Text = Resources.Translation.BC6x0ToolNotConnectedTxt;
				tsLblBusCycleTimeVal.Text = "-";
				tsLblBusStateNetworkVal.ImageKey = NetworkStateColor.Gray.ToString();
				tsLblStateMasterSimulatorVal.ImageKey = NetworkStateColor.Gray.ToString();
				tsLblStateMasterSimulatorInfo.Text = Resources.Translation.BC6x0ToolNotAvailableTxt;
				tsNetworkStateLine.BackgroundImage = null;
				tsNetworkStateLine.BackgroundImageLayout = ImageLayout.Tile;
			}
		}

		private void tsLblFiveVoltsValue_DoubleClick(object sender, EventArgs e)
		{
		}

		#endregion

		#region Private methods

		private void timNetworkStateUpdater_Tick(object sender, System.EventArgs e)
		{
			UpdateNetworkState();
		}

		/// <summary>
		/// Update device descriptor
		/// </summary>
		protected override void OnDeviceDescriptorChanged()
		{
			// Dispose later unsubscribes only from the descriptor held at that time.
			if (m_deviceDescriptor != null)
			{
				m_deviceDescriptor.DeviceStateChanged += m_deviceDescriptor_DeviceStateChanged;
			}
		}

		/// <summary>
		/// Start Master Simulator
		/// </summary>
		public override void StartMasterSimulator()
		{
			// Blocks the calling thread for 900 ms and then reads the state once, so the strip
			// reflects the change without waiting for the next 2000 ms tick.
			base.StartMasterSimulator();
			//refresh network state
			System.Threading.Thread.Sleep(900);
			UpdateNetworkState();
		}

		/// <summary>
		/// Stop Master Simulator
		/// </summary>
		public override void StopMasterSimulator()
		{
			base.StopMasterSimulator();
			//refresh network state
			System.Threading.Thread.Sleep(900);
			UpdateNetworkState();
		}

		/// <summary>
		/// The event may arrive on a non-UI thread, which UpdateNetworkStateLine handles by
		/// marshalling.
		/// </summary>
		private void m_deviceDescriptor_DeviceStateChanged(object sender, EventArgs e)
		{
			UpdateNetworkStateLine();
		}

		private delegate void UpdateNetworkStateLineCallback();

		/// <summary>
		/// Update network state line
		/// </summary>
		private void UpdateNetworkStateLine()
		{
			// InvokeRequired required compares the thread ID of the
			// calling thread to the thread ID of the creating thread.
			// If these threads are different, it returns true.
			if (tsNetworkStateLine.InvokeRequired)
			{
				// BeginInvoke queues the call without waiting, and the method runs again on the UI
				// thread, where InvokeRequired is false.
				UpdateNetworkStateLineCallback d = UpdateNetworkStateLine;
				tsNetworkStateLine.BeginInvoke(d);
			}
			else
			{
				// For the PB device the bus cycle time group is hidden, and nothing in this class
				// shows it again.
				if (m_deviceDescriptor.DeviceId == DEVICE_ID_TYPE.DIAGDEV_HW_TYPE_BC_600_PB)
				{
					tsLblBusCycleTime.Visible = false;
					tsLblBusCycleTimeVal.Visible = false;
					toolStripSeparator2.Visible = false;
				}
				// When connected, the labels are reset before polling starts, so the first tick
				// updates restored controls. In any other state polling stops and the strip is
				// disabled.
				if (m_deviceDescriptor.DeviceState == DeviceState.ToolStateConnected)
				{
					ResetNetworkState();
					timNetworkStateUpdater.Start();
					tsNetworkStateLine.Enabled = true;
				}
				else
				{
					timNetworkStateUpdater.Stop();
					tsLblBusStateInfo.Text = Resources.Translation.BC6x0ToolNotConnectedTxt;
					tsLblStateMasterSimulatorInfo.Text = Resources.Translation.BC6x0ToolNotAvailableTxt;
					tsNetworkStateLine.Enabled = false;
				}
			}
		}

		#endregion
		/// <summary>
		/// For a BC 600 PB, the configured cycle timeout is pushed into each newly obtained
		/// channel. The cast to ushort keeps only the low 16 bits of the value.
		/// </summary>
		protected override IRecorderChannel GetRecorderChannel(IRecorderManager recorderManager, DEVICE_CHANNEL_TYPE channelType)
		{
			var recorderChannel = base.GetRecorderChannel(recorderManager, channelType);
			if (recorderChannel != null && (m_deviceDescriptor.DeviceId == DEVICE_ID_TYPE.DIAGDEV_HW_TYPE_BC_600_PB))
			{
				recorderChannel.DiagSetPBT3MeasTimeout((ushort)(StationViewerSettings.Instance.CycleTimeOut.Value));
			}
			return recorderChannel;
		}
		/// <summary>
		/// The caption and the value label both reset the DP channel's counter, and the next tick
		/// shows the new count.
		/// </summary>
		private void tsLblNumberErrorFramesVal_DoubleClick(object sender, EventArgs e)
		{
			if (m_toolRecorderChannels != null && m_toolRecorderChannels.ContainsKey(DEVICE_CHANNEL_TYPE.DP))
				((IRecorderChannelDiagnose)m_toolRecorderChannels[DEVICE_CHANNEL_TYPE.DP]).ResetErrorCounter();
		}

		private void tsLblNumberErrorFrames_DoubleClick(object sender, EventArgs e)
		{
			if (m_toolRecorderChannels != null && m_toolRecorderChannels.ContainsKey(DEVICE_CHANNEL_TYPE.DP))
				((IRecorderChannelDiagnose)m_toolRecorderChannels[DEVICE_CHANNEL_TYPE.DP]).ResetErrorCounter();
		}

		/// <summary>
		/// Builds "active text, baudrate, mode". A baudrate equal to the NotDetected text is
		/// replaced by its own translation, and the mode text depends on whether the assigned
		/// network uses AUTO_BAUD.
		/// </summary>
		protected string ShowBaudrateState(string baudrate)
		{
			return string.Format("{0}, {1} {2}", Resources.Translation.BC6x0ToolActiveTxt,
												 baudrate.Equals(TorsaZo.Resources.Translation.NotDetected)
													? Resources.Translation.BC6x0ToolBaudrateNotDetectedTxt
													: baudrate, AssignedNetwork.BaudrateIndex ==
																TorsaZo.Configuration.BaudrateIndex.AUTO_BAUD
																? TorsaZo.Resources.Translation.
																	BC6x0ToolSelectedBaudrateAuto
																: TorsaZo.Resources.Translation.
																	BC6x0ToolSelectedBaudrateFixed);
		}

		/// <summary>
		/// The reading is in thousandths of a volt, so 4987 becomes the idle text followed by
		/// "4.987 V".
		/// </summary>
		protected string ShowVoltageState(short voltage)
		{
			return voltage == SHRT_MAX || voltage == SHRT_MIN
					   ? Resources.Translation.BC6x0ToolNotAvailableTxt
					   : string.Format("{0} {1:F3} {2}", Resources.Translation.BC6x0ToolIdleTxt, (voltage / 1000f), "V");
		}

		#region Dispose methods

		/// <summary>
		/// The state-changed handler is removed before the components are disposed, so the
		/// descriptor no longer calls into a disposed strip. Both steps happen only when disposing
		/// and components exists.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				if (m_deviceDescriptor != null)
				{
					m_deviceDescriptor.DeviceStateChanged -= m_deviceDescriptor_DeviceStateChanged;
				}
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#endregion

		#region Component Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.tsNetworkStateLine = new System.Windows.Forms.ToolStrip();
			this.tsLblBusStateNetwork = new System.Windows.Forms.ToolStripLabel();
			this.tsLblBusStateInfo = new System.Windows.Forms.ToolStripLabel();
			this.tsLblFiveVolts = new System.Windows.Forms.ToolStripLabel();
			this.tsLblFiveVoltsValue = new System.Windows.Forms.ToolStripLabel();
			this.tsLblBusStateNetworkVal = new System.Windows.Forms.ToolStripLabel();
			this.toolStripSeparatorRTS = new System.Windows.Forms.ToolStripSeparator();
			this.tsLblPluggedToStation = new System.Windows.Forms.ToolStripLabel();
			this.tsLblPluggedToStationVal = new System.Windows.Forms.ToolStripLabel();
			this.toolStripSeparatorBusCycle = new System.Windows.Forms.ToolStripSeparator();
			this.tsLblBusCycleTime = new System.Windows.Forms.ToolStripLabel();
			this.tsLblBusCycleTimeVal = new System.Windows.Forms.ToolStripLabel();
			this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
			this.tsLblNumberErrorFrames = new System.Windows.Forms.ToolStripLabel();
			this.tsLblNumberErrorFramesVal = new System.Windows.Forms.ToolStripLabel();
			this.toolStripSeparatorMaster = new System.Windows.Forms.ToolStripSeparator();
			this.tsLblStateMasterSimulator = new System.Windows.Forms.ToolStripLabel();
			this.tsLblStateMasterSimulatorInfo = new System.Windows.Forms.ToolStripLabel();
			this.tsLblStateMasterSimulatorVal = new System.Windows.Forms.ToolStripLabel();
			this.ilNetworkStateImages = new System.Windows.Forms.ImageList(this.components);
			this.timNetworkStateUpdater = new System.Windows.Forms.Timer(this.components);
			this.tsNetworkStateLine.SuspendLayout();
			this.tsNetworkStateLine.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsLblBusStateNetwork,
            this.tsLblBusStateInfo,
            this.tsLblFiveVolts,
            this.tsLblFiveVoltsValue,
            this.tsLblBusStateNetworkVal,
            this.toolStripSeparatorRTS,
            this.tsLblPluggedToStation,
            this.tsLblPluggedToStationVal,
            this.toolStripSeparatorBusCycle,
            this.tsLblBusCycleTime,
            this.tsLblBusCycleTimeVal,
            this.toolStripSeparator2,
            this.tsLblNumberErrorFrames,
            this.tsLblNumberErrorFramesVal,
            this.toolStripSeparatorMaster,
            this.tsLblStateMasterSimulator,
            this.tsLblStateMasterSimulatorInfo,
            this.tsLblStateMasterSimulatorVal});
			this.tsNetworkStateLine.Location = new System.Drawing.Point(0, 0);
			this.tsNetworkStateLine.Name = "tsNetworkStateLine";
			this.tsNetworkStateLine.Size = new System.Drawing.Size(924, 25);
			this.tsNetworkStateLine.TabIndex = 14;
			this.tsNetworkStateLine.Text = "NetworkStaleLine";
			// 
			// tsLblBusStateNetwork
			// 
			this.tsLblBusStateNetwork.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.tsLblBusStateNetwork.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.tsLblBusStateNetwork.Name = "tsLblBusStateNetwork";
			this.tsLblBusStateNetwork.Size = new System.Drawing.Size(119, 22);
			this.tsLblBusStateNetwork.Text = "<BusState Network:>";
			this.tsLblBusStateNetwork.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
			// 
			// tsLblBusStateInfo
			// 
			this.tsLblBusStateInfo.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.tsLblBusStateInfo.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.tsLblBusStateInfo.MergeAction = System.Windows.Forms.MergeAction.Insert;
			this.tsLblBusStateInfo.MergeIndex = 4;
			this.tsLblBusStateInfo.Name = "tsLblBusStateInfo";
			this.tsLblBusStateInfo.Size = new System.Drawing.Size(22, 22);
			this.tsLblBusStateInfo.Text = "---";
			// 
			// tsLblFiveVolts
			// 
			this.tsLblFiveVolts.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
			this.tsLblFiveVolts.Name = "tsLblFiveVolts";
			this.tsLblFiveVolts.Size = new System.Drawing.Size(27, 22);
			this.tsLblFiveVolts.Text = "5V :";
			// 
			// tsLblFiveVoltsValue
			// 
			this.tsLblFiveVoltsValue.DoubleClickEnabled = true;
			this.tsLblFiveVoltsValue.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
			this.tsLblFiveVoltsValue.Name = "tsLblFiveVoltsValue";
			this.tsLblFiveVoltsValue.Size = new System.Drawing.Size(0, 22);
			this.tsLblFiveVoltsValue.DoubleClick += new System.EventHandler(this.tsLblFiveVoltsValue_DoubleClick);
			// 
			// tsLblBusStateNetworkVal
			// 
			this.tsLblBusStateNetworkVal.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tsLblBusStateNetworkVal.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.tsLblBusStateNetworkVal.Name = "tsLblBusStateNetworkVal";
			this.tsLblBusStateNetworkVal.Size = new System.Drawing.Size(0, 22);
			this.tsLblBusStateNetworkVal.Text = "tsLblStateMasterSimulatorVal";
			// 
			// toolStripSeparatorRTS
			// 
			this.toolStripSeparatorRTS.Name = "toolStripSeparatorRTS";
			this.toolStripSeparatorRTS.Size = new System.Drawing.Size(6, 25);
			// 
			// tsLblPluggedToStation
			// 
			this.tsLblPluggedToStation.Name = "tsLblPluggedToStation";
			this.tsLblPluggedToStation.Size = new System.Drawing.Size(87, 22);
			this.tsLblPluggedToStation.Text = "<Plugged To:>";
			// 
			// tsLblPluggedToStationVal
			// 
			this.tsLblPluggedToStationVal.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.tsLblPluggedToStationVal.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.tsLblPluggedToStationVal.Name = "tsLblPluggedToStationVal";
			this.tsLblPluggedToStationVal.Size = new System.Drawing.Size(12, 22);
			this.tsLblPluggedToStationVal.Text = "-";
			// 
			// toolStripSeparatorBusCycle
			// 
			this.toolStripSeparatorBusCycle.Name = "toolStripSeparatorBusCycle";
			this.toolStripSeparatorBusCycle.Size = new System.Drawing.Size(6, 25);
			// 
			// tsLblBusCycleTime
			// 
			this.tsLblBusCycleTime.Name = "tsLblBusCycleTime";
			this.tsLblBusCycleTime.Size = new System.Drawing.Size(101, 22);
			this.tsLblBusCycleTime.Text = "<BusCycleTime:>";
			this.tsLblBusCycleTime.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
			// 
			// tsLblBusCycleTimeVal
			// 
			this.tsLblBusCycleTimeVal.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.tsLblBusCycleTimeVal.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.tsLblBusCycleTimeVal.MergeAction = System.Windows.Forms.MergeAction.Insert;
			this.tsLblBusCycleTimeVal.MergeIndex = 7;
			this.tsLblBusCycleTimeVal.Name = "tsLblBusCycleTimeVal";
			this.tsLblBusCycleTimeVal.Size = new System.Drawing.Size(22, 22);
			this.tsLblBusCycleTimeVal.Text = "---";
			// 
			// toolStripSeparator2
			// 
			this.toolStripSeparator2.Name = "toolStripSeparator2";
			this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
			// 
			// tsLblNumberErrorFrames
			// 
			this.tsLblNumberErrorFrames.DoubleClickEnabled = true;
			this.tsLblNumberErrorFrames.Name = "tsLblNumberErrorFrames";
			this.tsLblNumberErrorFrames.Size = new System.Drawing.Size(137, 22);
			this.tsLblNumberErrorFrames.Text = "<Number error frames:>";
			this.tsLblNumberErrorFrames.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
			this.tsLblNumberErrorFrames.DoubleClick += new System.EventHandler(this.tsLblNumberErrorFrames_DoubleClick);
			// 
			// tsLblNumberErrorFramesVal
			// 
			this.tsLblNumberErrorFramesVal.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.tsLblNumberErrorFramesVal.DoubleClickEnabled = true;
			this.tsLblNumberErrorFramesVal.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.tsLblNumberErrorFramesVal.MergeAction = System.Windows.Forms.MergeAction.Insert;
			this.tsLblNumberErrorFramesVal.MergeIndex = 13;
			this.tsLblNumberErrorFramesVal.Name = "tsLblNumberErrorFramesVal";
			this.tsLblNumberErrorFramesVal.Size = new System.Drawing.Size(22, 22);
			this.tsLblNumberErrorFramesVal.Text = "---";
			this.tsLblNumberErrorFramesVal.DoubleClick += new System.EventHandler(this.tsLblNumberErrorFramesVal_DoubleClick);
			// 
			// toolStripSeparatorMaster
			// 
			this.toolStripSeparatorMaster.Name = "toolStripSeparatorMaster";
			this.toolStripSeparatorMaster.Size = new System.Drawing.Size(6, 25);
			// 
			// tsLblStateMasterSimulator
			// 
			this.tsLblStateMasterSimulator.Name = "tsLblStateMasterSimulator";
			this.tsLblStateMasterSimulator.Size = new System.Drawing.Size(142, 22);
			this.tsLblStateMasterSimulator.Text = "<State MasterSimulator:>";
			this.tsLblStateMasterSimulator.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
			// 
			// tsLblStateMasterSimulatorInfo
			// 
			this.tsLblStateMasterSimulatorInfo.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.tsLblStateMasterSimulatorInfo.Name = "tsLblStateMasterSimulatorInfo";
			this.tsLblStateMasterSimulatorInfo.Size = new System.Drawing.Size(126, 22);
			this.tsLblStateMasterSimulatorInfo.Text = "<ON|Available|n/a>";
			// 
			// tsLblStateMasterSimulatorVal
			// 
			this.tsLblStateMasterSimulatorVal.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tsLblStateMasterSimulatorVal.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.tsLblStateMasterSimulatorVal.Name = "tsLblStateMasterSimulatorVal";
			this.tsLblStateMasterSimulatorVal.Size = new System.Drawing.Size(0, 22);
			this.tsLblStateMasterSimulatorVal.Text = "tsLblStateMasterSimulatorVal";
			// 
			// ilNetworkStateImages
			// 
			this.ilNetworkStateImages.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
			this.ilNetworkStateImages.ImageSize = new System.Drawing.Size(16, 16);
			this.ilNetworkStateImages.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// timNetworkStateUpdater
			// 
			this.timNetworkStateUpdater.Interval = 2000;
			this.timNetworkStateUpdater.Tick += new System.EventHandler(this.timNetworkStateUpdater_Tick);
			this.tsNetworkStateLine.ResumeLayout(false);
			this.tsNetworkStateLine.PerformLayout();

		}
        
        #endregion

    }
}
