/*
 * Drives a recorder channel from a Windows Forms viewer: it starts and stops live measurements,
 * saves, loads and resets network snapshots, and keeps a toolbar and a Measurement menu in step
 * with the channel's state. Toolbar buttons own their enabled state, and each EnabledChanged
 * handler copies that state to the matching menu item, while SetButtonState recomputes the button
 * states from the running measurement, the open file and the device id. Channel and device events
 * can arrive off the UI thread and are marshalled through Invoke before any control is touched. A
 * one-second timer calls RefreshDataFromRecorder while a measurement runs. The flag
 * m_isPendingStartMeasurement links a started automatic sequence to the normal start that follows
 * later in OnActionStopped.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using TorsaZo.Configuration;
using TorsaZo.Configuration.Definitions;
using TorsaZo.Core.Recorder;
using TorsaZo.Core.CustomEventArgs;
using TorsaZo.Core.Viewers;
using TorsaZo.Core.Exceptions;
using TorsaZo.Utils.Helpers;
using TorsaZo.Core.Reports;
using Microsoft.Win32;

namespace TorsaZo.Core
{
    /// <summary>
    /// The viewer talks to one IRecorderChannel at a time. When the tool reports a new channel
    /// object of the same channel type, UpdateDeviceStateInternal swaps the reference in place
    /// through RefreshRecorderChannelEventHahdlers, so code that caches the channel elsewhere can
    /// end up holding the old instance.
    /// </summary>
    public class RecorderViewer: FileViewer
    {
        #region Members

        /// <summary>
        /// This is the channel that all measurement, snapshot and plug voltage commands go to. It
        /// may be null, and it can be replaced after a device reconnect, so read the field each
        /// time you need it rather than keeping a copy.
        /// </summary>
        protected IRecorderChannel m_recorderChannel;

        /// <summary>
        /// OnVisibleChanged checks and clears this flag. When it is true, one
        /// RefreshDataFromRecorder call runs the next time the viewer becomes visible.
        /// </summary>
        private bool m_needsRefresh;

        protected DateTime m_measurementStartDate;
        protected DateTime m_measurementStopDate;

        /// <summary>
        /// This is true from a StartAutomaticSequence call that returned true until the StationScan
        /// stop that carries out the deferred StartOnlineMeasurement in OnActionStopped.
        /// </summary>
        private bool m_isPendingStartMeasurement;

        /// <summary>
        /// Every SetButtonState call recomputes this flag. It is true for both the BC_600_PB and
        /// the BC_700_PB device ids, and it controls whether the plug voltage submenu is shown.
        /// </summary>
        private bool m_isBC600Type;
        /// <summary>
        /// This flag is also recomputed only in SetButtonState. GetCurrentFrameDelayStatusInfo
        /// reads it, so a device change is reflected there only after SetButtonState has run.
        /// </summary>
        private bool m_isPBT3Type;

        /// <summary>
        /// The default is true, so StartOnlineMeasurementInternal tries the automatic sequence
        /// first. A derived viewer that sets this to false goes straight to StartOnlineMeasurement.
        /// </summary>
        protected bool m_providesAutoMeasSequence = true;
        #endregion Members

        #region ToolStrip- and MenuStrip-Definitions

        /// <summary>
        /// InitializeComponent creates this toolbar hidden. Dispose disposes it explicitly before
        /// the component container.
        /// </summary>
        protected ToolStrip tsMainToolbar;
        protected ToolStripButton tsBtnMainStartInstMes;
        protected ToolStripButton tsBtnMainStart;
        protected ToolStripButton tsBtnMainStop;
        /// <summary>
        /// InitializeComponent creates this timer inside components with a 1000 ms interval, and
        /// each tick calls RefreshDataFromRecorder. Start and Stop are called from many places, so
        /// its Enabled state also shows whether live refreshing is active.
        /// </summary>
        protected Timer timRefreshData;
        protected ToolStripButton tsBtnMainSaveNetworkState;
        protected ToolStripButton tsBtnMainResetNetworkState;
        /// <summary>
        /// This menu strip is created hidden, and Initialize hands it to m_menuStrip. Most of its
        /// items use MergeAction.Replace.
        /// </summary>
        protected MenuStrip msRecorderViewer;
        protected ToolStripButton tsBtnMainLoadNetworkState;
        private ToolStripSeparator tsMainSep1;
        protected ToolStripSeparator tsMainSep2;
        protected ToolStripButton tsBtnScanStations;
        protected ToolStripButton tsBtnMasterSimulator;
        protected ToolStripMenuItem tsMenuItemMeasurement;
        protected ToolStripMenuItem tsMenuItemMeasurementStartInstMes;
        protected ToolStripMenuItem tsMenuItemMeasurementStart;
        protected ToolStripMenuItem tsMenuItemMeasurementStop;
        protected ToolStripSeparator tsMenuItemMeasurementSeparator1;
        protected ToolStripMenuItem tsMenuItemMeasurementSaveNetworkState;
        protected ToolStripMenuItem tsMenuItemMeasurementLoadNetworkState;
        protected ToolStripMenuItem tsMenuItemMeasurementResetNetworkState;
        protected ToolStripSeparator tsMenuItemMeasurementSeparator2;
        protected ToolStripMenuItem tsMenuItemMeasurementSetBaudrate;
        protected ToolStripSeparator tsMenuItemMeasurementSeparator3;
        protected ToolStripMenuItem tsMenuItemMeasurementScanStation;
        protected ToolStripMenuItem tsMenuItemMeasurementMastersimulator;
        private ToolStripSeparator tsMenuItemMeasurementSeparator4;
        private ToolStripMenuItem tsMenuItemMeasurementUploadMeasurements;
        protected ToolStripButton tsBtnSignalSettings;
        protected ToolStripButton tsBtnProtocolSettings;
        protected ToolStripMenuItem tsMenuItemMeasurementSignalSettings;
        protected ToolStripMenuItem tsMenuItemMeasurementProtocolSettings;
        protected ToolStripButton tsBtnMainSaveAsNetworkState;
        protected ToolStripMenuItem tsMenuItemMeasurementSaveAsNetworkState;
        protected ToolStripMenuItem tsMenuItemEdit;
        private ToolStripMenuItem tsMenuItemEditSearch;
        private ToolStripMenuItem tsMenuItemEditSearchNext;
        private ToolStripMenuItem tsMenuItemEditSearchPrevious;
        private ToolStripMenuItem tsMenuItemEditGoTo;
        private ToolStripMenuItem tsMenuItemEditBookmarks;
        protected ToolStripMenuItem tsMenuItemMeasurementSetPlugVoltage;
        private ToolStripMenuItem tsMenuItemMeasurementFiveVoltsApplied;
        private ToolStripMenuItem tsMenuItemMeasurementFiveVoltsNotApplied;
        private ToolStripMenuItem tsMenuItemMeasurementFiveVoltsAutomaticMode;

        #endregion ToolStrip- and MenuStrip-Definitions
        /// <summary>
        /// InitializeComponent fills this container. Dispose unsubscribes the events only inside
        /// its non-null branch.
        /// </summary>
        private IContainer components = null;

        public RecorderViewer()
        {
            // The controls and the timer are created before the power handler is attached, because
            // that handler calls StopOnlineMeasurement, which uses timRefreshData.
            this.InitializeComponent();
            // SystemEvents is static and keeps this form reachable until the handler is removed in
            // Dispose.
            SystemEvents.PowerModeChanged += new PowerModeChangedEventHandler(this.SystemEvents_PowerModeChanged);
        }

        #region Properties
        /// <summary>
        /// Gets the recorder channel.
        /// </summary>
        public IRecorderChannel RecorderChannel
        {
            get { return m_recorderChannel; }
        	internal set
            {
                // The setter only stores the reference and wires no events. OnDocumentInfoChanged
                // subscribes to the channel later, if the channel is already set when it runs.
                m_recorderChannel = value;
            }
        }
        #endregion Properties
        #region FileViewer

        protected override void OnDocumentInfoChanged(EventArgs e)
        {
            //subscribe to device state changes
            if (DocumentInfo is IToolInfo)
            {
                IToolInfo toolInfo = (IToolInfo)DocumentInfo;

                if (toolInfo.Tool != null)
                {
                    // The handler is removed before it is added so that repeated document info
                    // changes never leave two subscriptions. Two subscriptions would process each
                    // device state change twice.
                    toolInfo.Tool.DeviceDescriptor.DeviceStateChanged -=
                        new EventHandler(DeviceDescriptor_DeviceStateChanged);

                    toolInfo.Tool.DeviceDescriptor.DeviceStateChanged +=
                        new EventHandler(DeviceDescriptor_DeviceStateChanged);
                }
            }

            // These subscriptions are not removed first. Each call with a channel present adds one
            // more handler per event.
            if(m_recorderChannel != null)
            {
                m_recorderChannel.ActionStarted +=
                    new EventHandler<EventArgs<RunningMeasurement>>(m_recorderChannel_ActionStarted);
                m_recorderChannel.ActionStopped +=
                    new EventHandler<EventArgs<RunningMeasurement>>(m_recorderChannel_ActionStopped);
                m_recorderChannel.BusStateChanged +=
                    new EventHandler(m_recorderChannel_BusStateChanged);
                m_recorderChannel.BaudrateChanged +=
                    new EventHandler(m_recorderChannel_BaudrateChanged);
            }

             // The button states are recomputed after the wiring, so they already reflect the new
             // document and channel when the base processes the change.
             SetButtonState();

            base.OnDocumentInfoChanged(e);
        }

        private void m_recorderChannel_BaudrateChanged(object sender, System.EventArgs e)
        {
            // BaudrateChanged can be raised off the UI thread. Invoke blocks until the refresh has
            // run on the UI thread.
            if (this.InvokeRequired)
            {
                // The delegate takes no parameters, like RefreshRecorderDataOnDemand, so Invoke is
                // called without an argument array.
                RefreshRecorderDataOnDemandCallback d = RefreshRecorderDataOnDemand;
                this.Invoke(d);
            }
            else
            {
                RefreshRecorderDataOnDemand();
            }
        }

        /// <summary>
        /// Called if window will be close
        /// </summary>
        /// <param name="e">EventArgs</param>
        protected override void OnClosed(EventArgs e)
        {
            // Only the device state handler is removed on close. The channel handlers and the
            // power handler are removed later in Dispose.
            if (DocumentInfo is IToolInfo)
            {
                IToolInfo toolInfo = (IToolInfo)DocumentInfo;

                if (toolInfo.Tool != null)
                {
                    toolInfo.Tool.DeviceDescriptor.DeviceStateChanged -=
                        new EventHandler(DeviceDescriptor_DeviceStateChanged);
                }
            }

            base.OnClosed(e);
        }
        protected override void OnVisibleChanged(EventArgs e)
        {
            // The base runs first, so Visible already holds the new value when the refresh flag is
            // tested.
            base.OnVisibleChanged(e);

            // A refresh requested while hidden is run once when the viewer becomes visible, and
            // the flag is cleared first.
            if (Visible && m_needsRefresh)
            {
                m_needsRefresh = false;
                RefreshDataFromRecorder();
            }
        }

        #endregion FileViewer

        #region IViewer

        public override bool Initialize()
        {
            // m_menuStrip is set before base.Initialize is called, so it is already in place while
            // the base initialises.
            m_menuStrip = msRecorderViewer;

            // set button images
            tsBtnMainStart.Image = Resources.Images.StartRecording;
            tsBtnMainStop.Image = Resources.Images.StopRecording;
            tsBtnMainStartInstMes.Image = Resources.Images.QuickMeasurement;
            tsBtnMainSaveNetworkState.Image = Resources.Images.Save;
            tsBtnMainSaveAsNetworkState.Image = Resources.Images.SaveAs;
            tsBtnMainLoadNetworkState.Image = Resources.Images.ReloadRecordFile;
            // InitializeComponent gives the reset button no image, so this assignment is its only
            // image.
            tsBtnMainResetNetworkState.Image = Resources.Images.ClearNetwork;
            tsBtnScanStations.Image = Resources.Images.ScanStation;
            tsBtnMasterSimulator.Image = Resources.Images.MasterSimulator;
            tsBtnSignalSettings.Image = Resources.Images.SignalSettings;
            tsBtnProtocolSettings.Image = Resources.Images.ProtocolSettings;

            // The result of the base initialisation is returned unchanged. Callers see false only
            // if the base reports failure.
            return base.Initialize();
        }

        #endregion IViewer

        #region toolStripButton-eventhandler

        /// <summary>
        /// keeps all actions of the online measurement button
        /// </summary>
        private void tsBtnMainStartInstMes_Click(object sender, EventArgs e)
        {
            // A quick measurement needs a network and a connected tool. Otherwise the click does
            // nothing.
            if(m_recorderChannel != null && m_recorderChannel.Network != null && m_recorderChannel.Network.ConnectedTool != null)
            {
                m_recorderChannel.Network.ConnectedTool.StartQuickMeasurement(m_recorderChannel);
            }
		}

        /// <summary>
        /// keeps all actions of the start button
        /// </summary>
        private void tsBtnMainStart_Click(object sender, EventArgs e)
        {
            // A start from the toolbar allows station scanning. The start through the menu item
            // does not set this.
            m_recorderChannel.CanScanStations = true;
            // This takes the same path as the menu start, including the firmware check and the
            // attempt to start the automatic sequence.
            StartOnlineMeasurementInternal();
        }

        /// <summary>
        /// keeps all actions of the stop measurement button
        /// </summary>
        private void tsBtnMainStop_Click(object sender, EventArgs e)
        {
            // StopOnlineMeasurement is virtual. In this class it only stops the refresh timer.
            StopOnlineMeasurement();
        }

        /// <summary>
        /// InitializeComponent also wires the Save menu item's Click event to this handler, so the
        /// toolbar and the menu run the same quick save.
        /// </summary>
        private void tsBtnMainSaveNetworkState_Click(object sender, EventArgs e)
        {
            SaveNetworkState();
        }

        private void tsBtnMainSaveNetworkState_EnabledChanged(object sender, EventArgs e)
        {
            // Each toolbar button owns its enabled state, and the matching menu item copies it.
            // The comparison avoids needless property writes.
            if (tsMenuItemMeasurementSaveNetworkState.Enabled != tsBtnMainSaveNetworkState.Enabled)
            {
                tsMenuItemMeasurementSaveNetworkState.Enabled = tsBtnMainSaveNetworkState.Enabled;
            }
        }

        private void tsMenuItemMeasurementSaveNetworkState_Click(object sender, EventArgs e)
        {
            SaveNetworkState();
        }

        private void tsBtnMainSaveAsNetworkState_Click(object sender, EventArgs e)
        {
            SaveNetworkStateAs();
        }

        private void tsBtnMainSaveAsNetworkState_EnabledChanged(object sender, EventArgs e)
        {
            if (tsMenuItemMeasurementSaveAsNetworkState.Enabled != tsBtnMainSaveAsNetworkState.Enabled)
            {
                tsMenuItemMeasurementSaveAsNetworkState.Enabled = tsBtnMainSaveAsNetworkState.Enabled;
            }
        }

        private void tsMenuItemMeasurementSaveAsNetworkState_Click(object sender, EventArgs e)
        {
            SaveNetworkStateAs();
        }

        /// <summary>
        /// StartInstantMeasurement tests the menu item's Enabled value, so the public method works
        /// only after this handler has copied an enabled state from the button.
        /// </summary>
        private void tsBtnMainStartInstMes_EnabledChanged(object sender, EventArgs e)
        {
            if (tsMenuItemMeasurementStartInstMes.Enabled != tsBtnMainStartInstMes.Enabled)
            {
                tsMenuItemMeasurementStartInstMes.Enabled = tsBtnMainStartInstMes.Enabled;
            }
        }

        /// <summary>
        /// StartMeasurement tests tsMenuItemMeasurementStart.Enabled, and this handler is the only
        /// place in this class that changes that value.
        /// </summary>
        protected void tsBtnMainStart_EnabledChanged(object sender, EventArgs e)
        {
            if (tsMenuItemMeasurementStart.Enabled != tsBtnMainStart.Enabled)
            {
                tsMenuItemMeasurementStart.Enabled = tsBtnMainStart.Enabled;
            }
        }

        /// <summary>
        /// StopMeasurement depends on the menu item state that this handler mirrors from the stop
        /// button.
        /// </summary>
        protected void tsBtnMainStop_EnabledChanged(object sender, EventArgs e)
        {
            if (tsMenuItemMeasurementStop.Enabled != tsBtnMainStop.Enabled)
            {
                tsMenuItemMeasurementStop.Enabled = tsBtnMainStop.Enabled;
            }
        }

        private void tsBtnMainLoadNetworkState_Click(object sender, EventArgs e)
        {
            LoadNetworkState();
        }

        private void tsMenuItemMeasurementLoadNetworkState_Click(object sender, EventArgs e)
        {
            LoadNetworkState();
        }

        /// <summary>
        /// Disabled menu items do not react to their shortcut keys, so mirroring the state here
        /// also turns Ctrl+L on or off together with the button.
        /// </summary>
        private void tsBtnMainLoadNetworkState_EnabledChanged(object sender, EventArgs e)
        {
            if (tsMenuItemMeasurementLoadNetworkState.Enabled != tsBtnMainLoadNetworkState.Enabled)
            {
                tsMenuItemMeasurementLoadNetworkState.Enabled = tsBtnMainLoadNetworkState.Enabled;
            }
        }

        /// <summary>
        /// Mirroring this state also controls whether the Ctrl+R shortcut of the menu item fires.
        /// </summary>
        private void tsBtnMainResetNetwork_EnabledChanged(object sender, EventArgs e)
        {
            if (tsMenuItemMeasurementResetNetworkState.Enabled != tsBtnMainResetNetworkState.Enabled)
            {
                tsMenuItemMeasurementResetNetworkState.Enabled = tsBtnMainResetNetworkState.Enabled;
            }
        }

        /// <summary>
        /// InitializeComponent wires the Reset menu item's Click event here too, so both entry
        /// points show the same confirmation.
        /// </summary>
        private void tsBtnMainResetNetwork_Click(object sender, EventArgs e)
        {
            ResetNetworkState();
        }

        /// <summary>
        /// This uses the same guard as the toolbar handler. StartInstantMeasurement calls this
        /// method directly once its checks pass.
        /// </summary>
        private void tsMenuItemMeasurementStartInstMes_Click(object sender, EventArgs e)
        {
            if (m_recorderChannel != null && m_recorderChannel.Network != null && m_recorderChannel.Network.ConnectedTool != null)
            {
                m_recorderChannel.Network.ConnectedTool.StartQuickMeasurement(m_recorderChannel);
            }
        }

        /// <summary>
        /// Current enable state has changed, enable or disable the linked menu item.
        /// </summary>
        private void tsBtnMasterSimulator_EnabledChanged(object sender, EventArgs e)
        {
            if (tsMenuItemMeasurementMastersimulator.Enabled != tsBtnMasterSimulator.Enabled)
            {
                tsMenuItemMeasurementMastersimulator.Enabled = tsBtnMasterSimulator.Enabled;
            }
        }

        /// <summary>
        /// Current check state has changed, check or uncheck the linked menu item.
        /// </summary>
        private void tsBtnMasterSimulator_CheckedChanged(object sender, EventArgs e)
        {
            // The check state is mirrored the same way as the enabled state.
            if (tsMenuItemMeasurementMastersimulator.Checked != tsBtnMasterSimulator.Checked)
            {
                tsMenuItemMeasurementMastersimulator.Checked = tsBtnMasterSimulator.Checked;
            }
        }
        #endregion toolStripButton-eventhandler

        #region menuItem-eventhandler
        /// <summary>
        /// StartMeasurement calls this handler directly when the menu item is enabled.
        /// </summary>
        protected void tsMenuItemMeasurementStart_Click(object sender, EventArgs e)
        {
            this.StartOnlineMeasurementInternal();
        }

        /// <summary>
        /// StopMeasurement also reaches this handler, only while the stop menu item is enabled.
        /// </summary>
        private void tsMenuItemMeasurementStop_Click(object sender, EventArgs e)
        {
            StopOnlineMeasurement();
        }

        /// <summary>
        /// SetBaudrate does nothing unless the document's tool has an assigned network.
        /// </summary>
        private void tsMenuItemMeasurementSetBaudrate_Click(object sender, EventArgs e)
        {
            SetBaudrate();
        }

        /// <summary>
        /// The device's current plug voltage is read just before the submenu opens, so the check
        /// marks show the device state rather than the last click.
        /// </summary>
        private void tsMenuItemMeasurementSetPlugVoltage_DropDownOpening(object sender, EventArgs e)
        {
            // Without a channel, the checks keep whatever the last click set.
            if (RecorderChannel != null)
            {
                PlugVoltageInfo pvInfo = RecorderChannel.GetPlugVoltageInfo();

                switch (pvInfo.Mode)
                {
                    // An unknown mode is treated like normal mode, so the checks follow the on and
                    // off state. Auto mode clears both state checks.
                    case PlugVoltageMode.Unknown:
                    case PlugVoltageMode.Normal:
                        // For example, mode Normal with state On checks only the applied item. A
                        // state that is neither On nor Off leaves all three items unchecked.
                        this.tsMenuItemMeasurementFiveVoltsApplied.Checked = pvInfo.State == PlugVoltageState.On;
                        this.tsMenuItemMeasurementFiveVoltsNotApplied.Checked = pvInfo.State == PlugVoltageState.Off;
                        this.tsMenuItemMeasurementFiveVoltsAutomaticMode.Checked = false;
                        break;

                    case PlugVoltageMode.Auto:
                        this.tsMenuItemMeasurementFiveVoltsAutomaticMode.Checked = true;
                        this.tsMenuItemMeasurementFiveVoltsApplied.Checked = false;
                        this.tsMenuItemMeasurementFiveVoltsNotApplied.Checked = false;
                        break;
                    // Any other mode leaves the current checks unchanged.
                    default:
                        break;
                }
            }
        }

        private void tsMenuItemMeasurementFiveVoltsApplied_Click(object sender, EventArgs e)
        {
            ToolStripMenuItem menuItem = sender as ToolStripMenuItem;
            if (menuItem != null)
            {
                // The three plug voltage items act as a radio group. Exactly one is checked before
                // the command is sent.
                menuItem.Checked = true;
                tsMenuItemMeasurementFiveVoltsNotApplied.Checked = false;
                tsMenuItemMeasurementFiveVoltsAutomaticMode.Checked = false;
                
                // The checks change before the command is sent. If the channel is null or the
                // command fails, the menu still shows the new choice until the submenu is opened
                // again.
                SetPlugVoltageCommand(PlugVoltageCommand.SwitchOn);
            }
        }

        private void tsMenuItemMeasurementFiveVoltsNotApplied_Click(object sender, EventArgs e)
        {
            ToolStripMenuItem menuItem = sender as ToolStripMenuItem;
            if (menuItem != null)
            {
                menuItem.Checked = true;
                tsMenuItemMeasurementFiveVoltsApplied.Checked = false;
                tsMenuItemMeasurementFiveVoltsAutomaticMode.Checked = false;

                // Each radio item sends its own command. SetPlugVoltageCommand logs channel errors
                // without telling the user.
                SetPlugVoltageCommand(PlugVoltageCommand.SwitchOff);
            }
        }

        private void tsMenuItemMeasurementFiveVoltsAutomaticMode_Click(object sender, EventArgs e)
        {
            ToolStripMenuItem menuItem = sender as ToolStripMenuItem;
            if (menuItem != null)
            {
                menuItem.Checked = true;
                tsMenuItemMeasurementFiveVoltsApplied.Checked = false;
                tsMenuItemMeasurementFiveVoltsNotApplied.Checked = false;

                SetPlugVoltageCommand(PlugVoltageCommand.SwitchAuto);
            }
        }

        private void tsBtnScanStations_EnabledChanged(object sender, EventArgs e)
        {
            if (tsMenuItemMeasurementScanStation.Enabled != tsBtnScanStations.Enabled)
            {
                tsMenuItemMeasurementScanStation.Enabled = tsBtnScanStations.Enabled;
            }
        }

        /// <summary>
        /// OpenSignalSettings is empty in this class, so this button does nothing unless a derived
        /// viewer overrides it.
        /// </summary>
        private void tsBtnSignalSettings_Click(object sender, EventArgs e)
        {
            OpenSignalSettings();
        }

        private void tsBtnSignalSettings_EnabledChanged(object sender, EventArgs e)
        {
            if (tsMenuItemMeasurementSignalSettings.Enabled != tsBtnSignalSettings.Enabled)
            {
                tsMenuItemMeasurementSignalSettings.Enabled = tsBtnSignalSettings.Enabled;
            }
        }

        /// <summary>
        /// OpenProtocolSettings is public and virtual, and its body in this class is empty.
        /// </summary>
        private void tsBtnProtocolSettings_Click(object sender, EventArgs e)
        {
            OpenProtocolSettings();
        }

        private void tsBtnProtocolSettings_EnabledChanged(object sender, EventArgs e)
        {
            if (tsMenuItemMeasurementProtocolSettings.Enabled != tsBtnProtocolSettings.Enabled)
            {
                tsMenuItemMeasurementProtocolSettings.Enabled = tsBtnProtocolSettings.Enabled;
            }
        }

        private void tsMenuItemMeasurementSignalSettings_Click(object sender, EventArgs e)
        {
            OpenSignalSettings();
        }

        private void tsMenuItemMeasurementProtocolSettings_Click(object sender, EventArgs e)
        {
            OpenProtocolSettings();
        }
        private void tsMenuItemMeasurementUploadMeasurements_Click(object sender, EventArgs e)
        {
            // The wait cursor covers the modal upload dialog. The cursor is not restored if the
            // dialog throws.
            Cursor.Current = Cursors.WaitCursor;
            // The upload dialog is shown only when the document is bound to a tool. Otherwise the
            // cursor only switches to waiting and back.
            IToolInfo info = DocumentInfo as IToolInfo;
            if (info != null && info.Tool != null)
                info.Tool.ShowUploadDialog();
            Cursor.Current = Cursors.Default;

        }
        #endregion menuItem-eventhandler

        #region viewer members

        public override void StartMeasurement()
        {
            // The start goes through the menu item's click path and respects its enabled state, so
            // a disabled menu item makes this a no-op. The firmware check is repeated inside
            // StartOnlineMeasurementInternal.
            if (!IsDeviceFirmwareOld())
            {
                if (tsMenuItemMeasurementStart.Enabled)
                {
                    tsMenuItemMeasurementStart_Click(tsMenuItemMeasurementStart, new EventArgs());
                }
	        }
        }
        /// <summary>
        /// As with StartMeasurement, the firmware check runs before the enabled test, so the
        /// old-firmware message can appear even when the quick-measurement item is disabled.
        /// </summary>
        public override void StartInstantMeasurement()
        {
            if (!IsDeviceFirmwareOld())
            {
                if (tsMenuItemMeasurementStartInstMes.Enabled)
                {
                    tsMenuItemMeasurementStartInstMes_Click(tsMenuItemMeasurementStartInstMes, new EventArgs());
                }
            }
        }
        /// <summary>
        /// Stopping has no firmware check, so an old device can still be stopped.
        /// </summary>
        public override void StopMeasurement()
        {
            if (tsMenuItemMeasurementStop.Enabled)
            {
                tsMenuItemMeasurementStop_Click(tsMenuItemMeasurementStop, new EventArgs());
            }
        }

        /// <summary>
        ///     This method starts a measurement. It decides by its own which kind of measurement 
        ///     will be started. This depends on the current configuration...
        /// </summary>
        protected virtual void StartOnlineMeasurementInternal()
        {
            // With old firmware the user sees the message here, and neither the automatic sequence
            // nor the normal start runs.
            if (!IsDeviceFirmwareOld())
            {
                if (m_providesAutoMeasSequence)
                {
                    // StartAutomaticSequence returns whether a sequence was actually started. If
                    // it was, the normal start is deferred until OnActionStopped sees
                    // DiagAutoSequence finish.
                    m_isPendingStartMeasurement = m_recorderChannel.StartAutomaticSequence();
                }
                // This is also false when the auto sequence is not offered. The flag keeps its
                // earlier value in that case, so it must already be false from a previous
                // completion.
                if (!m_isPendingStartMeasurement)
                {
                    StartOnlineMeasurement();
                }
            }
        }

        /// <summary>
        /// Starts diagnosis and, when stations are visible, a signal quality measurement on the
        /// current measuring point. The refresh timer starts only together with signal quality. For
        /// example, with Diagnose and SignalQuality both offered and no visible station, the user
        /// is asked. On Yes only StartDiagnose runs and the timer stays off.
        /// </summary>
        protected void StartOnlineProtocolSignalMeasurement()
        {
            try
            {
                // Only visible stations count. Hidden entries in StationInfoList do not satisfy
                // the start requirement.
                int visibleStationsCount =
                    m_recorderChannel.StationInfoList.FindAll(si => si.IsVisible).Count;

                // With no visible stations and signal quality offered, the user confirms only when
                // BC600 diagnosis can run instead. Without BC600 the method returns at once,
                // because signal quality alone needs a station.
                if (visibleStationsCount == 0 &&
                    m_recorderChannel.
                        ProvidesMeasurement(RunningMeasurement.SignalQuality))
                {
                    if (m_recorderChannel.
                        ProvidesMeasurement(RunningMeasurement.Diagnose))
                    {
                        // if station list is empty ask user for confirmation to enter
                        // the measurement module
                        if (DialogResult.No == MessageBox.Show(
                                                    Resources.Translation.MsgStationListEmptyConfirmStartProtocolTxt,
                                                    Resources.Translation.MsgConfirmCaption,
                                                    MessageBoxButtons.YesNo,
                                                    MessageBoxIcon.Question))
                        {
                            // Both early returns recompute the button states from the channel
                            // before leaving.
                            SetButtonState();
                            return;
                        }
                    }
                    else
                    {
                        SetButtonState();
                        return;
                    }
                }

                // Diagnosis starts whenever it is offered, even when signal quality is skipped
                // later.
                if (m_recorderChannel.
                        ProvidesMeasurement(RunningMeasurement.Diagnose))
                {
                    m_recorderChannel.StartDiagnose();
                }

                // visibleStationsCount was computed once at the start, so stations that become
                // visible during the confirmation dialog are not counted.
                if (m_recorderChannel.
                        ProvidesMeasurement(RunningMeasurement.SignalQuality) &&
                    visibleStationsCount > 0)
                {
                    // Signal quality and the refresh timer need a current measuring point. Without
                    // one, only diagnosis runs.
                    if (m_recorderChannel.CurrentMeasPoint != null)
                    {
                        m_recorderChannel.StartSignalQuality(
                        m_recorderChannel.CurrentMeasPoint.Id);

                        // The timer starts only after StartSignalQuality has returned. If the call
                        // throws, the catch below reports the error and no refresh timer runs.
                        timRefreshData.Start();
                    }
                }
            }
            catch (RecorderChannelException ex)
            {
                // A channel error shows its own message text, while any other exception below
                // shows a generic text. Both are logged at Error level and not rethrown, so the
                // caller continues normally.
                m_logger.Publish(
                        ex,
                        ExceptionTraceLevel.Error,
                        TraceClass.BCTraceApplicationLevel);

                ExceptionMessageBox.ShowFriendlyErrorMessage(
                    Resources.Translation.MsgErrorCaption,
                    Resources.Translation.MsgRecorderChannelExFormat(ex.Message));
            }
            catch (Exception ex)
            {
                m_logger.Publish(
                        ex,
                        ExceptionTraceLevel.Error,
                        TraceClass.BCTraceApplicationLevel);

                ExceptionMessageBox.ShowFriendlyErrorMessage(
                    Resources.Translation.MsgErrorCaption,
                    Resources.Translation.MsgEx);
            }
        }

        /// <summary>
        /// For example, with SignalLevel offered, one visible station and no current measuring
        /// point, only StartDiagnose runs (if Diagnose is offered), and the timer stays off.
        /// </summary>
        protected void StartOnlineProtocolSignalLevelMeasurement()
        {
            try
            {
                int visibleStationsCount =
                    m_recorderChannel.StationInfoList.FindAll(si => si.IsVisible).Count;

                // The flow mirrors StartOnlineProtocolSignalMeasurement, with LevelCheck and
                // StartSignalLevel in place of the PBT3 signal quality measurement.
                if (visibleStationsCount == 0 &&
                    m_recorderChannel.
                        ProvidesMeasurement(RunningMeasurement.SignalLevel))
                {
                    if (m_recorderChannel.
                        ProvidesMeasurement(RunningMeasurement.Diagnose))
                    {
                        // if station list is empty ask user for confirmation to enter
                        // the measurement module
                        if (DialogResult.No == MessageBox.Show(
                                                    Resources.Translation.MsgStationListEmptyConfirmStartProtocolTxt,
                                                    Resources.Translation.MsgConfirmCaption,
                                                    MessageBoxButtons.YesNo,
                                                    MessageBoxIcon.Question))
                        {
                            SetButtonState();
                            return;
                        }
                    }
                    else
                    {
                        SetButtonState();
                        return;
                    }
                }

                if (m_recorderChannel.
                        ProvidesMeasurement(RunningMeasurement.Diagnose))
                {
                    m_recorderChannel.StartDiagnose();
                }

                if (m_recorderChannel.
                        ProvidesMeasurement(RunningMeasurement.SignalLevel) &&
                    visibleStationsCount > 0)
                {
                    if (m_recorderChannel.CurrentMeasPoint != null)
                    {
                        m_recorderChannel.StartSignalLevel(
                        m_recorderChannel.CurrentMeasPoint.Id);

                        timRefreshData.Start();
                    }
                }
            }
            catch (RecorderChannelException ex)
            {
                m_logger.Publish(
                        ex,
                        ExceptionTraceLevel.Error,
                        TraceClass.BCTraceApplicationLevel);

                ExceptionMessageBox.ShowFriendlyErrorMessage(
                    Resources.Translation.MsgErrorCaption,
                    Resources.Translation.MsgRecorderChannelExFormat(ex.Message));
            }
            catch (Exception ex)
            {
                m_logger.Publish(
                        ex,
                        ExceptionTraceLevel.Error,
                        TraceClass.BCTraceApplicationLevel);

                ExceptionMessageBox.ShowFriendlyErrorMessage(
                    Resources.Translation.MsgErrorCaption,
                    Resources.Translation.MsgEx);
            }

        }

        public virtual void StartOnlineMeasurement()
        {
            // The firmware check is repeated here, so a direct call to this public method also
            // shows the old-firmware message and then does nothing.
            if (!IsDeviceFirmwareOld())
            {
                // The refresh timer interval is 1000 ms, so data refreshes about once per second
                // once started.
                this.timRefreshData.Start();
            }
        }

        public virtual void StopOnlineMeasurement()
        {
            // In this class stopping only halts the refresh timer. No command is sent to the
            // channel.
            timRefreshData.Stop();
        }

        public virtual void StartOfflineMeasurement()
        {
            // An offline start has no firmware check and only starts the refresh timer.
            this.timRefreshData.Start();
        }

        public virtual void StopOfflineMeasurement()
        {
            this.timRefreshData.Stop();
        }

        /// <summary>
        /// The base class never reports a running measurement. Derived viewers override this.
        /// </summary>
        public virtual bool IsMeasurementStarted()
        {
            return false;
        }

        public bool IsDeviceFirmwareOld()
        {
            IToolInfo toolInfo = DocumentInfo as IToolInfo;
            if (toolInfo != null && toolInfo.Tool != null && toolInfo.Tool.DeviceDescriptor != null)
            {
                DeviceDescriptor deviceDescriptor = toolInfo.Tool.DeviceDescriptor;
                // Only the Old state blocks. A missing tool or descriptor lets the caller proceed.
                // The message box is shown every time this check fails, so callers should not call
                // it twice for one user action.
                if (deviceDescriptor.FirmwareState == FirmwareState.Old)
                {
                    // The firmware version is shown as eight uppercase hex digits with a 0x
                    // prefix, so 0x1A2B is shown as "0x00001A2B".
                    string messageBoxText = Resources.Translation.OldFirmwareDeviceMsgFormat(toolInfo.Tool.Name, string.Format("0x{0:X8}", deviceDescriptor.FirmwareVersion));
                    // The message box is modal, so the caller receives true only after the user
                    // has confirmed it.
                    MessageBox.Show(messageBoxText, Resources.Translation.StgFrmMsgAttention, MessageBoxButtons.OK);
                    return true;
                }
            }
            return false;
        }

        protected virtual void SaveNetworkState()
        {
            // Without a channel, a network or a channel definition, the save does nothing and
            // shows no message.
            if (m_recorderChannel != null && m_recorderChannel.Network != null && m_recorderChannel.ChannelDefinition != null)
            {
                IToolInfo info = DocumentInfo as IToolInfo;
                // A document bound to a tool saves to the quick-save file with the tool attached.
                // Any other document is treated as a DocumentInfoFile and saved back to the path
                // of its open file.
                if (info != null && info.Tool != null)
                {
                    // The quick save always overwrites one fixed file in the snapshots directory.
                    // With an extension of ".ext" the file is named "last.ext".
                    string defaultFileName = Path.Combine(m_recorderChannel.SnapshotsDirectoryPath, "last" + m_recorderChannel.ChannelDefinition.NetworkStateFileExtension);
                    ((IRecorderChannelDiagnose)m_recorderChannel).SaveSnapshotAs(defaultFileName, info.Tool, true);
                }
                else
                {
                    ((IRecorderChannelDiagnose)m_recorderChannel).SaveSnapshotAs(((DocumentInfoFile)DocumentInfo).File.FileInfo.FullName, true);
                }
            }
        }

        protected virtual void SaveNetworkStateAs()
        {
            if (m_recorderChannel != null && m_recorderChannel.Network != null && m_recorderChannel.ChannelDefinition != null)
            {
                string networkStateFileName = null;
                // The dialog is created before the try block so that the finally block can dispose
                // it. The chosen name is copied into networkStateFileName before that happens.
                SaveFileDialog dlgSaveNetworkState = new SaveFileDialog();
                try
                {
                    dlgSaveNetworkState.AddExtension = true;
                    dlgSaveNetworkState.CheckFileExists = false;
                    // The extension is appended directly after the time stamp, so it must carry
                    // its own leading dot. For example, "Net1" gives "Net1.<timestamp>.ext".
                    dlgSaveNetworkState.FileName = string.Format("{0}.{1}{2}",
                        m_recorderChannel.Network.Name, TorsaZoConfiguration.TimeStampForFileName, m_recorderChannel.ChannelDefinition.NetworkStateFileExtension);
                    // DefaultExt uses the same extension string. With AddExtension set, the dialog
                    // appends it to a name the user types without an extension.
                    dlgSaveNetworkState.DefaultExt = m_recorderChannel.ChannelDefinition.NetworkStateFileExtension;
                    dlgSaveNetworkState.RestoreDirectory = true;
                    dlgSaveNetworkState.ValidateNames = true;
                    dlgSaveNetworkState.Filter
                        = Resources.Translation.StgMeasurementsDefaultFilteringFormat(m_recorderChannel.ChannelDefinition.NetworkStateFileExtension);
                    // The dialog opens in the snapshots directory that the quick save also uses.
                    // RestoreDirectory puts the working directory back after the dialog closes.
                    dlgSaveNetworkState.InitialDirectory = m_recorderChannel.SnapshotsDirectoryPath;

                    if (dlgSaveNetworkState.ShowDialog() == DialogResult.OK)
                    {
                        networkStateFileName = dlgSaveNetworkState.FileName;
                    }
                }
                finally
                {
                    // The dialog is released before saving so that its native resources are freed
                    // while the snapshot is being written.
                    if (dlgSaveNetworkState != null)
                    {
                        dlgSaveNetworkState.Dispose();
                    }
                    dlgSaveNetworkState = null;
                    // Collecting and then waiting for finalizers makes finalizable objects
                    // released with the dialog finish before the method continues.
                    GC.Collect();
                    GC.WaitForPendingFinalizers();
                }
                
                // set the focus back to this window
                this.Focus();

                // A cancelled dialog leaves the name null, so nothing is saved.
                if (!(string.IsNullOrEmpty(networkStateFileName)))
                {
                    // A tool-bound document saves with the tool, as the quick save does, but to
                    // the name the user chose.
                    IToolInfo info = DocumentInfo as IToolInfo;
                    if (info != null && info.Tool != null)
                    {
                        ((IRecorderChannelDiagnose)m_recorderChannel).SaveSnapshotAs(networkStateFileName, info.Tool, true);
                    }
                    else
                    {
                        ((IRecorderChannelDiagnose)m_recorderChannel).SaveSnapshotAs(networkStateFileName, true);
                    }
                }
            }
        }

        protected virtual void LoadNetworkState()
        {
            try
            {
                // This dereferences the channel and its definition without a null check. Any
                // failure, including a cancelled or failed open, is caught below and reported as
                // an open error.
                string snapshotFileName =
                    DiagnoseUtils.OpenSnapshot(m_recorderChannel.SnapshotsDirectoryPath, m_recorderChannel.ChannelDefinition.NetworkStateFileExtension, this);

                // set the focus back to this window
                this.Focus();

                // An empty name means no file was chosen. A null result would throw here and end
                // in the catch block.
                if (!(snapshotFileName.Equals(string.Empty)))
                {
                    // load snapshot
                    ((IRecorderChannelDiagnose)m_recorderChannel).LoadSnapshot(snapshotFileName);

                    // The view is refreshed at once after loading, so the loaded state appears
                    // without waiting for the timer.
                    RefreshDataFromRecorder();
                }


            }
            catch (System.Exception ex)
            {
                // The full exception is logged, while the user sees only a generic open-error
                // message.
                m_logger.Publish(
                       ex,
                       ExceptionTraceLevel.Error,
                       TraceClass.BCTraceApplicationLevel);

                ExceptionMessageBox.ShowFriendlyErrorMessage(
                    Resources.Translation.MsgErrorCaption,
                    Resources.Translation.StgFilterMsgOpenEx);
            }
        }

        protected virtual void ResetNetworkState()
        {
            string resetNetworkStateConfirmMsg = "";

            // The confirmation text depends on which data kinds the channel offers. When neither
            // is offered the text stays empty, but the dialog is still shown.
            if (m_recorderChannel.ProvidesMeasurement(RunningMeasurement.Diagnose) &&
                m_recorderChannel.ProvidesMeasurement(RunningMeasurement.SignalQuality))
            {
                resetNetworkStateConfirmMsg = Resources.Translation.MsgResetBC4x0Pbt3NetworkStateConfirm;
            }
            else if (m_recorderChannel.ProvidesMeasurement(RunningMeasurement.Diagnose))
            {
                resetNetworkStateConfirmMsg = Resources.Translation.MsgResetBC4x0NetworkStateConfirm;
            }
            else if (m_recorderChannel.ProvidesMeasurement(RunningMeasurement.SignalQuality))
            {
                resetNetworkStateConfirmMsg = Resources.Translation.MsgResetPbt3NetworkStateConfirm;
            }

            // Only an explicit Yes resets the data. No, or closing the box, leaves everything as
            // it is.
            if (DialogResult.Yes ==
                MessageBox.Show(
                    resetNetworkStateConfirmMsg,
                    Resources.Translation.MsgConfirmCaption,
                    MessageBoxButtons.YesNo,
                    MessageBoxIcon.Question))
            {
                // For example, a channel that offers only Diagnose shows the BC4x0 text, calls
                // DDBResetBC4xData, skips the PBT3 branch and its refresh, and then updates the
                // buttons.
                if (m_recorderChannel.
                    ProvidesMeasurement(RunningMeasurement.Diagnose))
                {
                    m_recorderChannel.DDBResetBC4xData();
                }

                if (m_recorderChannel.
                    ProvidesMeasurement(RunningMeasurement.SignalQuality))
                {
                    m_recorderChannel.DDBResetPBT3Data();
                    // Only the PBT3 reset triggers an on-demand refresh. The BC reset relies on
                    // the following timer ticks or events.
                    RefreshRecorderDataOnDemand();
                }

                // The buttons are recomputed after a confirmed reset because the reset data can
                // change what the channel reports.
                SetButtonState();
            }
        }

        protected virtual void SetBaudrate()
        {
            IToolInfo toolInfo = DocumentInfo as IToolInfo;

            if (toolInfo != null && toolInfo.Tool != null &&
                toolInfo.Tool.AssignedNetwork != null)
            {
                // The network carries out the baud rate change. This method only finds that
                // network through the document's tool.
                toolInfo.Tool.AssignedNetwork.ChangeBaudrate();
            }
        }

        /// <summary>
        /// The base does nothing. Derived viewers override this to reload their data on request.
        /// </summary>
        public virtual void RefreshRecorderDataOnDemand()
        {

        }

        /// <summary>
        /// This parameterless delegate is used to marshal RefreshRecorderDataOnDemand through
        /// Invoke.
        /// </summary>
        private delegate void RefreshRecorderDataOnDemandCallback();

        #endregion viewer members

        #region diff. help methods
        /// <summary>
        /// This is called on every timer tick, after a snapshot load, when the viewer becomes
        /// visible with a pending refresh, and after a device loss. In this class it only updates
        /// the frame delay label.
        /// </summary>
        protected virtual void RefreshDataFromRecorder()
        {
            GetCurrentFrameDelayStatusInfo();
        }

        /// <summary>
        /// m_recorderChannel_ActionStarted calls this on the UI thread. It updates the
        /// running-measurement status text and then the buttons.
        /// </summary>
        protected virtual void OnActionStarted(RunningMeasurement measurement)
        {
            TranslateRunningMeasurementStatusInfo();

            SetButtonState();
        }

        /// <summary>
        /// The status and the frame delay are refreshed first. The method then either carries out
        /// the deferred start or only updates the buttons.
        /// </summary>
        protected virtual void OnActionStopped(RunningMeasurement measurement)
        {
            TranslateRunningMeasurementStatusInfo();

            GetCurrentFrameDelayStatusInfo();

            // The deferred start from StartOnlineMeasurementInternal happens here. The flag is
            // cleared first so that a later DiagAutoSequence stop does not start a second
            // measurement.
            if (measurement == RunningMeasurement.StationScan && m_isPendingStartMeasurement)
            {
                m_isPendingStartMeasurement = false;

                // Only a StationScan stop while a start is pending reaches this branch. Unlike the
                // else branch, it does not call SetButtonState itself.
                StartOnlineMeasurement();
                // Overrides of StartOnlineMeasurement may not start the timer, so it is started
                // here explicitly. Timer.Start on a running timer has no further effect.
                timRefreshData.Start();
            }
            else
                SetButtonState();
        }

        /// <summary>
        /// state of the running action has changed
        /// </summary>
        private void m_recorderChannel_ActionStopped(object sender, EventArgs<RunningMeasurement> e)
        {
            // e.Object carries the measurement that stopped. It is passed through Invoke as the
            // single argument that OnActionCallback expects.
            if (this.InvokeRequired)
            {
                OnActionCallback d = OnActionStopped;
                this.Invoke(d, new object[] { e.Object });
            }
            else
            {
                OnActionStopped(e.Object);
            }
        }

        /// <summary>
        /// state of the running action has changed
        /// </summary>
        private void m_recorderChannel_ActionStarted(object sender, EventArgs<RunningMeasurement> e)
        {
            if (this.InvokeRequired)
            {
                OnActionCallback d = OnActionStarted;
                this.Invoke(d, new object[] { e.Object });
            }
            else
            {
                OnActionStarted(e.Object);
            }
        }

        /// <summary>
        /// state of the bus line has changed
        /// </summary>
        private void m_recorderChannel_BusStateChanged(object sender, EventArgs e)
        {
            // A bus state change affects only the button states, so this handler just recomputes
            // them on the UI thread.
            if (this.InvokeRequired)
            {
                SetButtonStateCallback d = SetButtonState;
                this.Invoke(d);
            }
            else
            {
                SetButtonState();
            }
        }

        /// <summary>
        /// Windows Forms timer ticks run on the UI thread, so no Invoke is needed here.
        /// </summary>
        private void timRefreshData_Tick(object sender, EventArgs e)
        {
            RefreshDataFromRecorder();
        }

        /// <summary>
        /// The signatures of these delegates must match the methods they wrap when those methods
        /// are passed to Invoke.
        /// </summary>
        protected delegate void OnActionCallback(RunningMeasurement measurement);
        protected delegate void SetButtonStateCallback();

        private void SystemEvents_PowerModeChanged(object sender, PowerModeChangedEventArgs e)
        {
            // Live measurement stops on suspend. Resume does not restart it here.
            if (e.Mode == PowerModes.Suspend)
            {
                StopOnlineMeasurement();
            }
        }

        #endregion diff. help methods

        #region language

        public override void Translate()
        {
            // The base texts are set first, then the running status and every toolbar and menu
            // text. Call this again after a language change so that all captions are replaced.
            base.Translate();
            
            // sets the running measurement to translation
            TranslateRunningMeasurementStatusInfo();
            // This caption is set even on PBT3 devices, where SetButtonState keeps the label
            // hidden.
            tsLblCurFrameDelay.Text = Resources.Translation.CurrentFrameDelayTxt;

            tsBtnMainStartInstMes.ToolTipText = Resources.Translation.MainToolbarStartInstantMeasurement;
            tsBtnMainStart.ToolTipText = Resources.Translation.MainToolbarStart;
            tsBtnMainStop.ToolTipText = Resources.Translation.MainToolbarStop;
            tsBtnMainSaveNetworkState.ToolTipText = Resources.Translation.MainToolbarSaveNetworkState;
            tsBtnMainSaveAsNetworkState.ToolTipText = Resources.Translation.MainToolbarSaveAsNetworkState;
            tsBtnMainLoadNetworkState.ToolTipText = Resources.Translation.MainToolbarLoadNetworkState;
            tsBtnMainResetNetworkState.ToolTipText = Resources.Translation.MainToolbarResetNetwork;
            tsBtnScanStations.ToolTipText = Resources.Translation.MainTbScanbStationsTlt;
            tsBtnMasterSimulator.ToolTipText = Resources.Translation.MainTbMastersimulator;
            tsBtnSignalSettings.ToolTipText = Resources.Translation.MainToolbarSignalAnalysisSettingsTlt;
            tsBtnProtocolSettings.ToolTipText = Resources.Translation.MainToolbarProtocolSettingsTlt;

            tsMenuItemEdit.Text = Resources.Translation.MainMnuEditTxt;
            tsMenuItemEditSearch.Text = Resources.Translation.MainMnuEditSearchTxt;
            tsMenuItemEditSearchNext.Text = Resources.Translation.MainMnuEditSearchNextTxt;
            tsMenuItemEditSearchPrevious.Text = Resources.Translation.MainMnuEditSearchPreviousTxt;
            tsMenuItemEditGoTo.Text = Resources.Translation.MainMnuEditGoToTxt;
            tsMenuItemEditBookmarks.Text = Resources.Translation.MainMnuEditBookmarksTxt;
            tsMenuItemEdit.ToolTipText = Resources.Translation.MainMnuEditTlt;
            tsMenuItemEditSearch.ToolTipText = Resources.Translation.MainMnuEditSearchTlt;
            tsMenuItemEditSearchNext.ToolTipText = Resources.Translation.MainMnuEditSearchNextTlt;
            tsMenuItemEditSearchPrevious.ToolTipText = Resources.Translation.MainMnuEditSearchPreviousTlt;
            tsMenuItemEditGoTo.ToolTipText = Resources.Translation.MainMnuEditGoToTlt;
            tsMenuItemEditBookmarks.ToolTipText = Resources.Translation.MainMnuEditBookmarksTlt;

            tsMenuItemMeasurement.Text= Resources.Translation.MainMnuMeasurementTxt;
            tsMenuItemMeasurementStartInstMes.Text= Resources.Translation.MainMnuMeasurementShorttimeTxt;
            tsMenuItemMeasurementStart.Text= Resources.Translation.MainMnuMeasurementStartTxt;
            tsMenuItemMeasurementStop.Text= Resources.Translation.MainMnuMeasurementStopTxt;
            tsMenuItemMeasurementSaveNetworkState.Text
                = Resources.Translation.MainMnuMeasurementSaveNetwrkStateTxt;
            tsMenuItemMeasurementSaveAsNetworkState.Text
                = Resources.Translation.MainMnuMeasurementSaveAsNetwrkStateTxt;
            tsMenuItemMeasurementResetNetworkState.Text
                = Resources.Translation.MainMnuMeasurementResetNetworkTxt;
            tsMenuItemMeasurementLoadNetworkState.Text
                = Resources.Translation.MainMnuMeasurementLoadNetworkTxt;
            tsMenuItemMeasurementSetBaudrate.Text= Resources.Translation.MainMnuMeasurementBaudrateTxt;
            tsMenuItemMeasurementSetPlugVoltage.Text = Resources.Translation.MainMnuMeasurementSetPlugVoltageTxt;
            tsMenuItemMeasurementFiveVoltsApplied.Text = Resources.Translation.MainMnuMeasurementFiveVoltsAppliedTxt;
            tsMenuItemMeasurementFiveVoltsNotApplied.Text = Resources.Translation.MainMnuMeasurementFiveVoltsNotAppliedTxt;
            tsMenuItemMeasurementFiveVoltsAutomaticMode.Text = Resources.Translation.MainMnuMeasurementFiveVoltsAutomaticModeTxt;
            tsMenuItemMeasurementScanStation.Text
                = Resources.Translation.MainMnuMeasurementScanStationsTxt;
            tsMenuItemMeasurementMastersimulator.Text = Resources.Translation.MainMnuMeasurementMastersimulatorTxt;
            tsMenuItemMeasurementSignalSettings.Text
                = Resources.Translation.MainToolbarSignalAnalysisSettingsTxt;
            tsMenuItemMeasurementProtocolSettings.Text
                = Resources.Translation.MainToolbarProtocolSettingsTxt;
            tsMenuItemMeasurement.ToolTipText = Resources.Translation.MainMnuMeasurementTlt;
            tsMenuItemMeasurementStartInstMes.ToolTipText = Resources.Translation.MainMnuMeasurementShorttimeTlt;
            tsMenuItemMeasurementStart.ToolTipText = Resources.Translation.MainMnuMeasurementStartTlt;
            tsMenuItemMeasurementStop.ToolTipText = Resources.Translation.MainMnuMeasurementStopTlt;
            tsMenuItemMeasurementSaveNetworkState.ToolTipText
                = Resources.Translation.MainMnuMeasurementSaveNetwrkStateTlt;
            tsMenuItemMeasurementResetNetworkState.ToolTipText
                = Resources.Translation.MainMnuMeasurementResetNetworkTlt;
            tsMenuItemMeasurementLoadNetworkState.ToolTipText
                = Resources.Translation.MainMnuMeasurementLoadNetworkTlt;
            tsMenuItemMeasurementSetBaudrate.ToolTipText= Resources.Translation.MainMnuMeasurementBaudrateTlt;
            tsMenuItemMeasurementSetPlugVoltage.ToolTipText = Resources.Translation.MainMnuMeasurementSetPlugVoltageTlt;
            tsMenuItemMeasurementFiveVoltsApplied.ToolTipText = Resources.Translation.MainMnuMeasurementFiveVoltsAppliedTlt;
            tsMenuItemMeasurementFiveVoltsNotApplied.ToolTipText = Resources.Translation.MainMnuMeasurementFiveVoltsNotAppliedTlt;
            tsMenuItemMeasurementFiveVoltsAutomaticMode.ToolTipText = Resources.Translation.MainMnuMeasurementFiveVoltsAutomaticModeTlt;
            tsMenuItemMeasurementScanStation.ToolTipText
                = Resources.Translation.MainMnuMeasurementScanStationsTlt;
            tsMenuItemMeasurementMastersimulator.ToolTipText = Resources.Translation.MainMnuMeasurementMastersimulatorTlt;
            tsMenuItemMeasurementSignalSettings.ToolTipText
                = Resources.Translation.MainToolbarSignalAnalysisSettingsTlt;
            tsMenuItemMeasurementProtocolSettings.ToolTipText
                = Resources.Translation.MainToolbarProtocolSettingsTlt;
        }

        #endregion language

        #region components

        /// <summary>
        /// release components
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    // Removing the static power event handler lets the viewer be collected. All
                    // unsubscribing here depends on components being non-null.
                    SystemEvents.PowerModeChanged -= this.SystemEvents_PowerModeChanged;

                    if (m_recorderChannel != null)
                    {
                        m_recorderChannel.ActionStarted -=
                            new EventHandler<EventArgs<RunningMeasurement>>(m_recorderChannel_ActionStarted);
                        m_recorderChannel.ActionStopped -=
                            new EventHandler<EventArgs<RunningMeasurement>>(m_recorderChannel_ActionStopped);
                        m_recorderChannel.BusStateChanged -=
                            new EventHandler(m_recorderChannel_BusStateChanged);
                        // BaudrateChanged is not removed when handlers move to a new channel in
                        // RefreshRecorderChannelEventHahdlers. It is removed here only from the
                        // channel held at disposal.
                        m_recorderChannel.BaudrateChanged -= m_recorderChannel_BaudrateChanged;
                    }

                    // Disposal of the toolbar is made explicit here, before the container is
                    // disposed.
                    tsMainToolbar.Dispose();

                    // Disposing the container also disposes the refresh timer, which was created
                    // with it.
                    components.Dispose();
                }
            }
            // The base is called whatever the value of disposing is, so its cleanup also runs on
            // the finalizer path.
            base.Dispose(disposing);
        }

        /// <summary>
        /// This delegate lets UpdateDeviceStateInternal re-enter itself on the UI thread with the
        /// same descriptor.
        /// </summary>
        private delegate void UpdateDeviceStateCallback(DeviceDescriptor deviceDescriptor);
        
        /// <summary>
        /// Builds the toolbar, the menu and the timer. Every command control starts disabled, and
        /// the toolbar and the menu strip start hidden, so SetButtonState and the host decide what
        /// becomes usable. The Save and Reset menu items are wired to the toolbar click handlers,
        /// and each toolbar button's EnabledChanged handler drives the matching menu item.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RecorderViewer));
            this.tsMainToolbar = new System.Windows.Forms.ToolStrip();
            this.tsBtnMainStartInstMes = new System.Windows.Forms.ToolStripButton();
            this.tsBtnMainStart = new System.Windows.Forms.ToolStripButton();
            this.tsBtnMainStop = new System.Windows.Forms.ToolStripButton();
            this.tsMainSep1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsBtnMainSaveNetworkState = new System.Windows.Forms.ToolStripButton();
            this.tsBtnMainSaveAsNetworkState = new System.Windows.Forms.ToolStripButton();
            this.tsBtnMainLoadNetworkState = new System.Windows.Forms.ToolStripButton();
            this.tsBtnMainResetNetworkState = new System.Windows.Forms.ToolStripButton();
            this.tsMainSep2 = new System.Windows.Forms.ToolStripSeparator();
            this.tsBtnScanStations = new System.Windows.Forms.ToolStripButton();
            this.tsBtnMasterSimulator = new System.Windows.Forms.ToolStripButton();
            this.tsBtnSignalSettings = new System.Windows.Forms.ToolStripButton();
            this.tsBtnProtocolSettings = new System.Windows.Forms.ToolStripButton();
            this.timRefreshData = new System.Windows.Forms.Timer(this.components);
            this.msRecorderViewer = new System.Windows.Forms.MenuStrip();
            this.tsMenuItemEdit = new System.Windows.Forms.ToolStripMenuItem();
            this.tsMenuItemEditSearch = new System.Windows.Forms.ToolStripMenuItem();
            this.tsMenuItemEditSearchNext = new System.Windows.Forms.ToolStripMenuItem();
            this.tsMenuItemEditSearchPrevious = new System.Windows.Forms.ToolStripMenuItem();
            this.tsMenuItemEditGoTo = new System.Windows.Forms.ToolStripMenuItem();
            this.tsMenuItemEditBookmarks = new System.Windows.Forms.ToolStripMenuItem();
            this.tsMenuItemMeasurement = new System.Windows.Forms.ToolStripMenuItem();
            this.tsMenuItemMeasurementStartInstMes = new System.Windows.Forms.ToolStripMenuItem();
            this.tsMenuItemMeasurementStart = new System.Windows.Forms.ToolStripMenuItem();
            this.tsMenuItemMeasurementStop = new System.Windows.Forms.ToolStripMenuItem();
            this.tsMenuItemMeasurementSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsMenuItemMeasurementSaveNetworkState = new System.Windows.Forms.ToolStripMenuItem();
            this.tsMenuItemMeasurementSaveAsNetworkState = new System.Windows.Forms.ToolStripMenuItem();
            this.tsMenuItemMeasurementLoadNetworkState = new System.Windows.Forms.ToolStripMenuItem();
            this.tsMenuItemMeasurementResetNetworkState = new System.Windows.Forms.ToolStripMenuItem();
            this.tsMenuItemMeasurementSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.tsMenuItemMeasurementSetBaudrate = new System.Windows.Forms.ToolStripMenuItem();
            this.tsMenuItemMeasurementSetPlugVoltage = new System.Windows.Forms.ToolStripMenuItem();
            this.tsMenuItemMeasurementFiveVoltsApplied = new System.Windows.Forms.ToolStripMenuItem();
            this.tsMenuItemMeasurementFiveVoltsNotApplied = new System.Windows.Forms.ToolStripMenuItem();
            this.tsMenuItemMeasurementFiveVoltsAutomaticMode = new System.Windows.Forms.ToolStripMenuItem();
            this.tsMenuItemMeasurementSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.tsMenuItemMeasurementScanStation = new System.Windows.Forms.ToolStripMenuItem();
            this.tsMenuItemMeasurementMastersimulator = new System.Windows.Forms.ToolStripMenuItem();
            this.tsMenuItemMeasurementSignalSettings = new System.Windows.Forms.ToolStripMenuItem();
            this.tsMenuItemMeasurementProtocolSettings = new System.Windows.Forms.ToolStripMenuItem();
            this.tsMenuItemMeasurementSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.tsMenuItemMeasurementUploadMeasurements = new System.Windows.Forms.ToolStripMenuItem();
            this.tsMainToolbar.SuspendLayout();
            this.msRecorderViewer.SuspendLayout();
            this.SuspendLayout();
            // 
            // tsMainToolbar
            // 
            this.tsMainToolbar.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsBtnMainStartInstMes,
            this.tsBtnMainStart,
            this.tsBtnMainStop,
            this.tsMainSep1,
            this.tsBtnMainSaveNetworkState,
            this.tsBtnMainSaveAsNetworkState,
            this.tsBtnMainLoadNetworkState,
            this.tsBtnMainResetNetworkState,
            this.tsMainSep2,
            this.tsBtnScanStations,
            this.tsBtnMasterSimulator,
            this.tsBtnProtocolSettings,
            this.tsBtnSignalSettings});
            this.tsMainToolbar.Location = new System.Drawing.Point(0, 0);
            this.tsMainToolbar.Name = "tsMainToolbar";
            this.tsMainToolbar.Size = new System.Drawing.Size(353, 25);
            this.tsMainToolbar.TabIndex = 19;
            this.tsMainToolbar.Text = "toolStrip1";
            this.tsMainToolbar.Visible = false;
            // 
            // tsBtnMainStartInstMes
            // 
            this.tsBtnMainStartInstMes.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsBtnMainStartInstMes.Enabled = false;
            this.tsBtnMainStartInstMes.Image = ((System.Drawing.Image)(resources.GetObject("tsBtnMainStartInstMes.Image")));
            this.tsBtnMainStartInstMes.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsBtnMainStartInstMes.Name = "tsBtnMainStartInstMes";
            this.tsBtnMainStartInstMes.Size = new System.Drawing.Size(23, 22);
            this.tsBtnMainStartInstMes.Text = "<StartInstantMeasurement>";
            this.tsBtnMainStartInstMes.EnabledChanged += new System.EventHandler(this.tsBtnMainStartInstMes_EnabledChanged);
            this.tsBtnMainStartInstMes.Click += new System.EventHandler(this.tsBtnMainStartInstMes_Click);
            // 
            // tsBtnMainStart
            // 
            this.tsBtnMainStart.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsBtnMainStart.Enabled = false;
            this.tsBtnMainStart.Image = ((System.Drawing.Image)(resources.GetObject("tsBtnMainStart.Image")));
            this.tsBtnMainStart.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsBtnMainStart.Name = "tsBtnMainStart";
            this.tsBtnMainStart.Size = new System.Drawing.Size(23, 22);
            this.tsBtnMainStart.Text = "<Start>";
            this.tsBtnMainStart.EnabledChanged += new System.EventHandler(this.tsBtnMainStart_EnabledChanged);
            this.tsBtnMainStart.Click += new System.EventHandler(this.tsBtnMainStart_Click);
            // 
            // tsBtnMainStop
            // 
            this.tsBtnMainStop.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsBtnMainStop.Enabled = false;
            this.tsBtnMainStop.Image = ((System.Drawing.Image)(resources.GetObject("tsBtnMainStop.Image")));
            this.tsBtnMainStop.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsBtnMainStop.Name = "tsBtnMainStop";
            this.tsBtnMainStop.Size = new System.Drawing.Size(23, 22);
            this.tsBtnMainStop.Text = "<Stop>";
            this.tsBtnMainStop.EnabledChanged += new System.EventHandler(this.tsBtnMainStop_EnabledChanged);
            this.tsBtnMainStop.Click += new System.EventHandler(this.tsBtnMainStop_Click);
            // 
            // tsMainSep1
            // 
            this.tsMainSep1.Name = "tsMainSep1";
            this.tsMainSep1.Size = new System.Drawing.Size(6, 25);
            // 
            // tsBtnMainSaveNetworkState
            // 
            this.tsBtnMainSaveNetworkState.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsBtnMainSaveNetworkState.Enabled = false;
            this.tsBtnMainSaveNetworkState.Image = ((System.Drawing.Image)(resources.GetObject("tsBtnMainSaveNetworkState.Image")));
            this.tsBtnMainSaveNetworkState.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsBtnMainSaveNetworkState.Name = "tsBtnMainSaveNetworkState";
            this.tsBtnMainSaveNetworkState.Size = new System.Drawing.Size(23, 22);
            this.tsBtnMainSaveNetworkState.Text = "<SaveNetworkState>";
            this.tsBtnMainSaveNetworkState.EnabledChanged += new System.EventHandler(this.tsBtnMainSaveNetworkState_EnabledChanged);
            this.tsBtnMainSaveNetworkState.Click += new System.EventHandler(this.tsBtnMainSaveNetworkState_Click);
            // 
            // tsBtnMainSaveAsNetworkState
            // 
            this.tsBtnMainSaveAsNetworkState.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsBtnMainSaveAsNetworkState.Enabled = false;
            this.tsBtnMainSaveAsNetworkState.Image = ((System.Drawing.Image)(resources.GetObject("tsBtnMainSaveAsNetworkState.Image")));
            this.tsBtnMainSaveAsNetworkState.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsBtnMainSaveAsNetworkState.Name = "tsBtnMainSaveAsNetworkState";
            this.tsBtnMainSaveAsNetworkState.Size = new System.Drawing.Size(23, 22);
            this.tsBtnMainSaveAsNetworkState.Text = "<SaveAsNetworkState>";
            this.tsBtnMainSaveAsNetworkState.ToolTipText = "<SaveAsNetworkState>";
            this.tsBtnMainSaveAsNetworkState.EnabledChanged += new System.EventHandler(this.tsBtnMainSaveAsNetworkState_EnabledChanged);
            this.tsBtnMainSaveAsNetworkState.Click += new System.EventHandler(this.tsBtnMainSaveAsNetworkState_Click);
            // 
            // tsBtnMainLoadNetworkState
            // 
            this.tsBtnMainLoadNetworkState.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsBtnMainLoadNetworkState.Enabled = false;
            this.tsBtnMainLoadNetworkState.Image = ((System.Drawing.Image)(resources.GetObject("tsBtnMainLoadNetworkState.Image")));
            this.tsBtnMainLoadNetworkState.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsBtnMainLoadNetworkState.Name = "tsBtnMainLoadNetworkState";
            this.tsBtnMainLoadNetworkState.Size = new System.Drawing.Size(23, 22);
            this.tsBtnMainLoadNetworkState.Text = "<LoadNetworkState>";
            this.tsBtnMainLoadNetworkState.EnabledChanged += new System.EventHandler(this.tsBtnMainLoadNetworkState_EnabledChanged);
            this.tsBtnMainLoadNetworkState.Click += new System.EventHandler(this.tsBtnMainLoadNetworkState_Click);
            // 
            // tsBtnMainResetNetworkState
            // 
            this.tsBtnMainResetNetworkState.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsBtnMainResetNetworkState.Enabled = false;
            this.tsBtnMainResetNetworkState.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsBtnMainResetNetworkState.Name = "tsBtnMainResetNetworkState";
            this.tsBtnMainResetNetworkState.Size = new System.Drawing.Size(23, 22);
            this.tsBtnMainResetNetworkState.Text = "<Reset Network>";
            this.tsBtnMainResetNetworkState.EnabledChanged += new System.EventHandler(this.tsBtnMainResetNetwork_EnabledChanged);
            this.tsBtnMainResetNetworkState.Click += new System.EventHandler(this.tsBtnMainResetNetwork_Click);
            // 
            // tsMainSep2
            // 
            this.tsMainSep2.MergeAction = System.Windows.Forms.MergeAction.MatchOnly;
            this.tsMainSep2.Name = "tsMainSep2";
            this.tsMainSep2.Size = new System.Drawing.Size(6, 25);
            // 
            // tsBtnScanStations
            // 
            this.tsBtnScanStations.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsBtnScanStations.Enabled = false;
            this.tsBtnScanStations.Image = ((System.Drawing.Image)(resources.GetObject("tsBtnScanStations.Image")));
            this.tsBtnScanStations.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsBtnScanStations.Name = "tsBtnScanStations";
            this.tsBtnScanStations.Size = new System.Drawing.Size(23, 22);
            this.tsBtnScanStations.Text = "<Scan Stations>";
            this.tsBtnScanStations.EnabledChanged += new System.EventHandler(this.tsBtnScanStations_EnabledChanged);
            this.tsBtnScanStations.Click += new System.EventHandler(this.tsBtnScanStations_Click);
            // 
            // tsBtnMasterSimulator
            // 
            this.tsBtnMasterSimulator.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsBtnMasterSimulator.Enabled = false;
            this.tsBtnMasterSimulator.Image = ((System.Drawing.Image)(resources.GetObject("tsBtnMasterSimulator.Image")));
            this.tsBtnMasterSimulator.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsBtnMasterSimulator.Name = "tsBtnMasterSimulator";
            this.tsBtnMasterSimulator.Size = new System.Drawing.Size(23, 22);
            this.tsBtnMasterSimulator.Text = "<Master Simulator>";
            this.tsBtnMasterSimulator.EnabledChanged += new System.EventHandler(this.tsBtnMasterSimulator_EnabledChanged);
            this.tsBtnMasterSimulator.CheckedChanged += new System.EventHandler(this.tsBtnMasterSimulator_CheckedChanged);
            this.tsBtnMasterSimulator.Click += new System.EventHandler(this.tsBtnMasterSimulator_Click);
            // 
            // tsBtnSignalSettings
            // 
            this.tsBtnSignalSettings.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsBtnSignalSettings.Enabled = false;
            this.tsBtnSignalSettings.Image = ((System.Drawing.Image)(resources.GetObject("tsBtnSignalSettings.Image")));
            this.tsBtnSignalSettings.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsBtnSignalSettings.Name = "tsBtnSignalSettings";
            this.tsBtnSignalSettings.Size = new System.Drawing.Size(23, 22);
            this.tsBtnSignalSettings.Text = "<Signal Settings>";
            this.tsBtnSignalSettings.ToolTipText = "<Signal Settings>";
            this.tsBtnSignalSettings.EnabledChanged += new System.EventHandler(this.tsBtnSignalSettings_EnabledChanged);
            this.tsBtnSignalSettings.Click += new System.EventHandler(this.tsBtnSignalSettings_Click);
            // 
            // tsBtnProtocolSettings
            // 
            this.tsBtnProtocolSettings.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsBtnProtocolSettings.Enabled = false;
            this.tsBtnProtocolSettings.Image = ((System.Drawing.Image)(resources.GetObject("tsBtnProtocolSettings.Image")));
            this.tsBtnProtocolSettings.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsBtnProtocolSettings.Name = "tsBtnProtocolSettings";
            this.tsBtnProtocolSettings.Size = new System.Drawing.Size(23, 22);
            this.tsBtnProtocolSettings.Text = "<Protocol Settings>";
            this.tsBtnProtocolSettings.ToolTipText = "<Protocol Settings>";
            this.tsBtnProtocolSettings.EnabledChanged += new System.EventHandler(this.tsBtnProtocolSettings_EnabledChanged);
            this.tsBtnProtocolSettings.Click += new System.EventHandler(this.tsBtnProtocolSettings_Click);
            // 
            // timRefreshData
            // 
            this.timRefreshData.Interval = 1000;
            this.timRefreshData.Tick += new System.EventHandler(this.timRefreshData_Tick);
            // 
            // msRecorderViewer
            // 
            this.msRecorderViewer.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsMenuItemEdit,
            this.tsMenuItemMeasurement});
            this.msRecorderViewer.Location = new System.Drawing.Point(0, 0);
            this.msRecorderViewer.Name = "msRecorderViewer";
            this.msRecorderViewer.Size = new System.Drawing.Size(353, 24);
            this.msRecorderViewer.TabIndex = 20;
            this.msRecorderViewer.Text = "menuStrip1";
            this.msRecorderViewer.Visible = false;
            // 
            // tsMenuItemEdit
            // 
            this.tsMenuItemEdit.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsMenuItemEditSearch,
            this.tsMenuItemEditSearchNext,
            this.tsMenuItemEditSearchPrevious,
            this.tsMenuItemEditGoTo,
            this.tsMenuItemEditBookmarks});
            this.tsMenuItemEdit.MergeAction = System.Windows.Forms.MergeAction.Replace;
            this.tsMenuItemEdit.Name = "tsMenuItemEdit";
            this.tsMenuItemEdit.Size = new System.Drawing.Size(53, 20);
            this.tsMenuItemEdit.Text = "<&Edit>";
            // 
            // tsMenuItemEditSearch
            // 
            this.tsMenuItemEditSearch.Enabled = false;
            this.tsMenuItemEditSearch.MergeAction = System.Windows.Forms.MergeAction.Replace;
            this.tsMenuItemEditSearch.Name = "tsMenuItemEditSearch";
            this.tsMenuItemEditSearch.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.F | System.Windows.Forms.Keys.Control)));
            this.tsMenuItemEditSearch.Size = new System.Drawing.Size(227, 22);
            this.tsMenuItemEditSearch.Text = "<Search>";
            // 
            // tsMenuItemEditSearchNext
            // 
            this.tsMenuItemEditSearchNext.Enabled = false;
            this.tsMenuItemEditSearchNext.MergeAction = System.Windows.Forms.MergeAction.Replace;
            this.tsMenuItemEditSearchNext.Name = "tsMenuItemEditSearchNext";
            this.tsMenuItemEditSearchNext.ShortcutKeys = System.Windows.Forms.Keys.F3;
            this.tsMenuItemEditSearchNext.Size = new System.Drawing.Size(227, 22);
            this.tsMenuItemEditSearchNext.Text = "<Search Next>";
            // 
            // tsMenuItemEditSearchPrevious
            // 
            this.tsMenuItemEditSearchPrevious.Enabled = false;
            this.tsMenuItemEditSearchPrevious.MergeAction = System.Windows.Forms.MergeAction.Replace;
            this.tsMenuItemEditSearchPrevious.Name = "tsMenuItemEditSearchPrevious";
            this.tsMenuItemEditSearchPrevious.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.F3 | System.Windows.Forms.Keys.Shift)));
            this.tsMenuItemEditSearchPrevious.Size = new System.Drawing.Size(227, 22);
            this.tsMenuItemEditSearchPrevious.Text = "<Search Previous>";
            // 
            // tsMenuItemEditGoTo
            // 
            this.tsMenuItemEditGoTo.Enabled = false;
            this.tsMenuItemEditGoTo.MergeAction = System.Windows.Forms.MergeAction.Replace;
            this.tsMenuItemEditGoTo.Name = "tsMenuItemEditGoTo";
            this.tsMenuItemEditGoTo.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.G | System.Windows.Forms.Keys.Control)));
            this.tsMenuItemEditGoTo.Size = new System.Drawing.Size(227, 22);
            this.tsMenuItemEditGoTo.Text = "<Go To...>";
            // 
            // tsMenuItemEditBookmarks
            // 
            this.tsMenuItemEditBookmarks.Enabled = false;
            this.tsMenuItemEditBookmarks.MergeAction = System.Windows.Forms.MergeAction.Replace;
            this.tsMenuItemEditBookmarks.Name = "tsMenuItemEditBookmarks";
            this.tsMenuItemEditBookmarks.Size = new System.Drawing.Size(227, 22);
            this.tsMenuItemEditBookmarks.Text = "<Bookmarks>";
            // 
            // tsMenuItemMeasurement
            // 
            this.tsMenuItemMeasurement.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsMenuItemMeasurementStartInstMes,
            this.tsMenuItemMeasurementStart,
            this.tsMenuItemMeasurementStop,
            this.tsMenuItemMeasurementSeparator1,
            this.tsMenuItemMeasurementSaveNetworkState,
            this.tsMenuItemMeasurementSaveAsNetworkState,
            this.tsMenuItemMeasurementLoadNetworkState,
            this.tsMenuItemMeasurementResetNetworkState,
            this.tsMenuItemMeasurementSeparator2,
            this.tsMenuItemMeasurementSetBaudrate,
            this.tsMenuItemMeasurementSetPlugVoltage,
            this.tsMenuItemMeasurementSeparator3,
            this.tsMenuItemMeasurementScanStation,
            this.tsMenuItemMeasurementMastersimulator,
            this.tsMenuItemMeasurementSignalSettings,
            this.tsMenuItemMeasurementProtocolSettings,
            this.tsMenuItemMeasurementSeparator4,
            this.tsMenuItemMeasurementUploadMeasurements});
            this.tsMenuItemMeasurement.MergeAction = System.Windows.Forms.MergeAction.Replace;
            this.tsMenuItemMeasurement.Name = "tsMenuItemMeasurement";
            this.tsMenuItemMeasurement.Size = new System.Drawing.Size(100, 20);
            this.tsMenuItemMeasurement.Text = "<Measurement>";
            // 
            // tsMenuItemMeasurementStartInstMes
            // 
            this.tsMenuItemMeasurementStartInstMes.Enabled = false;
            this.tsMenuItemMeasurementStartInstMes.MergeAction = System.Windows.Forms.MergeAction.Replace;
            this.tsMenuItemMeasurementStartInstMes.Name = "tsMenuItemMeasurementStartInstMes";
            this.tsMenuItemMeasurementStartInstMes.ShortcutKeys = System.Windows.Forms.Keys.F6;
            this.tsMenuItemMeasurementStartInstMes.Size = new System.Drawing.Size(240, 22);
            this.tsMenuItemMeasurementStartInstMes.Text = "<Start Shorttime>";
            this.tsMenuItemMeasurementStartInstMes.Click += new System.EventHandler(this.tsMenuItemMeasurementStartInstMes_Click);
            // 
            // tsMenuItemMeasurementStart
            // 
            this.tsMenuItemMeasurementStart.Enabled = false;
            this.tsMenuItemMeasurementStart.MergeAction = System.Windows.Forms.MergeAction.Replace;
            this.tsMenuItemMeasurementStart.Name = "tsMenuItemMeasurementStart";
            this.tsMenuItemMeasurementStart.ShortcutKeys = System.Windows.Forms.Keys.F7;
            this.tsMenuItemMeasurementStart.Size = new System.Drawing.Size(240, 22);
            this.tsMenuItemMeasurementStart.Text = "<Start>";
            this.tsMenuItemMeasurementStart.Click += new System.EventHandler(this.tsMenuItemMeasurementStart_Click);
            // 
            // tsMenuItemMeasurementStop
            // 
            this.tsMenuItemMeasurementStop.Enabled = false;
            this.tsMenuItemMeasurementStop.MergeAction = System.Windows.Forms.MergeAction.Replace;
            this.tsMenuItemMeasurementStop.Name = "tsMenuItemMeasurementStop";
            this.tsMenuItemMeasurementStop.ShortcutKeys = System.Windows.Forms.Keys.F8;
            this.tsMenuItemMeasurementStop.Size = new System.Drawing.Size(240, 22);
            this.tsMenuItemMeasurementStop.Text = "<Stop>";
            this.tsMenuItemMeasurementStop.Click += new System.EventHandler(this.tsMenuItemMeasurementStop_Click);
            // 
            // tsMenuItemMeasurementSeparator1
            // 
            this.tsMenuItemMeasurementSeparator1.MergeAction = System.Windows.Forms.MergeAction.Replace;
            this.tsMenuItemMeasurementSeparator1.Name = "tsMenuItemMeasurementSeparator1";
            this.tsMenuItemMeasurementSeparator1.Size = new System.Drawing.Size(237, 6);
            // 
            // tsMenuItemMeasurementSaveNetworkState
            // 
            this.tsMenuItemMeasurementSaveNetworkState.Enabled = false;
            this.tsMenuItemMeasurementSaveNetworkState.MergeAction = System.Windows.Forms.MergeAction.Replace;
            this.tsMenuItemMeasurementSaveNetworkState.Name = "tsMenuItemMeasurementSaveNetworkState";
            this.tsMenuItemMeasurementSaveNetworkState.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.S | System.Windows.Forms.Keys.Control)));
            this.tsMenuItemMeasurementSaveNetworkState.Size = new System.Drawing.Size(240, 22);
            this.tsMenuItemMeasurementSaveNetworkState.Text = "<Save Network State>";
            this.tsMenuItemMeasurementSaveNetworkState.ToolTipText = "<Save Network State>";
            this.tsMenuItemMeasurementSaveNetworkState.Click += new System.EventHandler(this.tsBtnMainSaveNetworkState_Click);
            // 
            // tsMenuItemMeasurementSaveAsNetworkState
            // 
            this.tsMenuItemMeasurementSaveAsNetworkState.Enabled = false;
            this.tsMenuItemMeasurementSaveAsNetworkState.Name = "tsMenuItemMeasurementSaveAsNetworkState";
            this.tsMenuItemMeasurementSaveAsNetworkState.Size = new System.Drawing.Size(240, 22);
            this.tsMenuItemMeasurementSaveAsNetworkState.Text = "<Save As Network State>";
            this.tsMenuItemMeasurementSaveAsNetworkState.ToolTipText = "<Save As Network State>";
            this.tsMenuItemMeasurementSaveAsNetworkState.Click += new System.EventHandler(this.tsMenuItemMeasurementSaveAsNetworkState_Click);
            // 
            // tsMenuItemMeasurementLoadNetworkState
            // 
            this.tsMenuItemMeasurementLoadNetworkState.Enabled = false;
            this.tsMenuItemMeasurementLoadNetworkState.MergeAction = System.Windows.Forms.MergeAction.Replace;
            this.tsMenuItemMeasurementLoadNetworkState.Name = "tsMenuItemMeasurementLoadNetworkState";
            this.tsMenuItemMeasurementLoadNetworkState.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.L | System.Windows.Forms.Keys.Control)));
            this.tsMenuItemMeasurementLoadNetworkState.Size = new System.Drawing.Size(240, 22);
            this.tsMenuItemMeasurementLoadNetworkState.Text = "<Load Network State>";
            this.tsMenuItemMeasurementLoadNetworkState.Click += new System.EventHandler(this.tsMenuItemMeasurementLoadNetworkState_Click);
            // 
            // tsMenuItemMeasurementResetNetworkState
            // 
            this.tsMenuItemMeasurementResetNetworkState.Enabled = false;
            this.tsMenuItemMeasurementResetNetworkState.MergeAction = System.Windows.Forms.MergeAction.Replace;
            this.tsMenuItemMeasurementResetNetworkState.Name = "tsMenuItemMeasurementResetNetworkState";
            this.tsMenuItemMeasurementResetNetworkState.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.R | System.Windows.Forms.Keys.Control)));
            this.tsMenuItemMeasurementResetNetworkState.Size = new System.Drawing.Size(240, 22);
            this.tsMenuItemMeasurementResetNetworkState.Text = "<Reset Network State>";
            this.tsMenuItemMeasurementResetNetworkState.Click += new System.EventHandler(this.tsBtnMainResetNetwork_Click);
            // 
            // tsMenuItemMeasurementSeparator2
            // 
            this.tsMenuItemMeasurementSeparator2.MergeAction = System.Windows.Forms.MergeAction.Replace;
            this.tsMenuItemMeasurementSeparator2.Name = "tsMenuItemMeasurementSeparator2";
            this.tsMenuItemMeasurementSeparator2.Size = new System.Drawing.Size(237, 6);
            // 
            // tsMenuItemMeasurementSetBaudrate
            // 
            this.tsMenuItemMeasurementSetBaudrate.Enabled = false;
            this.tsMenuItemMeasurementSetBaudrate.MergeAction = System.Windows.Forms.MergeAction.Replace;
            this.tsMenuItemMeasurementSetBaudrate.Name = "tsMenuItemMeasurementSetBaudrate";
            this.tsMenuItemMeasurementSetBaudrate.Size = new System.Drawing.Size(240, 22);
            this.tsMenuItemMeasurementSetBaudrate.Text = "<Set Baudrate …>";
            this.tsMenuItemMeasurementSetBaudrate.Click += new System.EventHandler(this.tsMenuItemMeasurementSetBaudrate_Click);
            // 
            // tsMenuItemMeasurementSetPlugVoltage
            // 
            this.tsMenuItemMeasurementSetPlugVoltage.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsMenuItemMeasurementFiveVoltsApplied,
            this.tsMenuItemMeasurementFiveVoltsNotApplied,
            this.tsMenuItemMeasurementFiveVoltsAutomaticMode});
            this.tsMenuItemMeasurementSetPlugVoltage.Enabled = false;
            this.tsMenuItemMeasurementSetPlugVoltage.Name = "tsMenuItemMeasurementSetPlugVoltage";
            this.tsMenuItemMeasurementSetPlugVoltage.Size = new System.Drawing.Size(240, 22);
            this.tsMenuItemMeasurementSetPlugVoltage.Text = "<Set Plug Voltage>";
            this.tsMenuItemMeasurementSetPlugVoltage.DropDownOpening += new System.EventHandler(this.tsMenuItemMeasurementSetPlugVoltage_DropDownOpening);
            // 
            // tsMenuItemMeasurementFiveVoltsApplied
            // 
            this.tsMenuItemMeasurementFiveVoltsApplied.Name = "tsMenuItemMeasurementFiveVoltsApplied";
            this.tsMenuItemMeasurementFiveVoltsApplied.Size = new System.Drawing.Size(189, 22);
            this.tsMenuItemMeasurementFiveVoltsApplied.Text = "<5 Volts applied>";
            this.tsMenuItemMeasurementFiveVoltsApplied.Click += new System.EventHandler(this.tsMenuItemMeasurementFiveVoltsApplied_Click);
            // 
            // tsMenuItemMeasurementFiveVoltsNotApplied
            // 
            this.tsMenuItemMeasurementFiveVoltsNotApplied.Name = "tsMenuItemMeasurementFiveVoltsNotApplied";
            this.tsMenuItemMeasurementFiveVoltsNotApplied.Size = new System.Drawing.Size(189, 22);
            this.tsMenuItemMeasurementFiveVoltsNotApplied.Text = "<5 Volts not applied>";
            this.tsMenuItemMeasurementFiveVoltsNotApplied.Click += new System.EventHandler(this.tsMenuItemMeasurementFiveVoltsNotApplied_Click);
            // 
            // tsMenuItemMeasurementFiveVoltsAutomaticMode
            // 
            this.tsMenuItemMeasurementFiveVoltsAutomaticMode.Name = "tsMenuItemMeasurementFiveVoltsAutomaticMode";
            this.tsMenuItemMeasurementFiveVoltsAutomaticMode.Size = new System.Drawing.Size(189, 22);
            this.tsMenuItemMeasurementFiveVoltsAutomaticMode.Text = "<Automatic Mode>";
            this.tsMenuItemMeasurementFiveVoltsAutomaticMode.Click += new System.EventHandler(this.tsMenuItemMeasurementFiveVoltsAutomaticMode_Click);
            // 
            // tsMenuItemMeasurementSeparator3
            // 
            this.tsMenuItemMeasurementSeparator3.MergeAction = System.Windows.Forms.MergeAction.Replace;
            this.tsMenuItemMeasurementSeparator3.Name = "tsMenuItemMeasurementSeparator3";
            this.tsMenuItemMeasurementSeparator3.Size = new System.Drawing.Size(237, 6);
            // 
            // tsMenuItemMeasurementScanStation
            // 
            this.tsMenuItemMeasurementScanStation.Enabled = false;
            this.tsMenuItemMeasurementScanStation.MergeAction = System.Windows.Forms.MergeAction.Replace;
            this.tsMenuItemMeasurementScanStation.Name = "tsMenuItemMeasurementScanStation";
            this.tsMenuItemMeasurementScanStation.Size = new System.Drawing.Size(240, 22);
            this.tsMenuItemMeasurementScanStation.Text = "<Scan Station>";
            this.tsMenuItemMeasurementScanStation.Click += new System.EventHandler(this.tsMenuItemMeasurementScanStation_Click);
            // 
            // tsMenuItemMeasurementMastersimulator
            // 
            this.tsMenuItemMeasurementMastersimulator.Enabled = false;
            this.tsMenuItemMeasurementMastersimulator.MergeAction = System.Windows.Forms.MergeAction.Replace;
            this.tsMenuItemMeasurementMastersimulator.Name = "tsMenuItemMeasurementMastersimulator";
            this.tsMenuItemMeasurementMastersimulator.Size = new System.Drawing.Size(240, 22);
            this.tsMenuItemMeasurementMastersimulator.Text = "<Mastersimulator …>";
            this.tsMenuItemMeasurementMastersimulator.Click += new System.EventHandler(this.tsMenuItemMeasurementMastersimulator_Click);
            // 
            // tsMenuItemMeasurementSignalSettings
            // 
            this.tsMenuItemMeasurementSignalSettings.Enabled = false;
            this.tsMenuItemMeasurementSignalSettings.Name = "tsMenuItemMeasurementSignalSettings";
            this.tsMenuItemMeasurementSignalSettings.Size = new System.Drawing.Size(240, 22);
            this.tsMenuItemMeasurementSignalSettings.Text = "<Signal Analysis Settings>";
            this.tsMenuItemMeasurementSignalSettings.ToolTipText = "<Signal Analysis Settings>";
            this.tsMenuItemMeasurementSignalSettings.Click += new System.EventHandler(this.tsMenuItemMeasurementSignalSettings_Click);
            // 
            // tsMenuItemMeasurementProtocolSettings
            // 
            this.tsMenuItemMeasurementProtocolSettings.Enabled = false;
            this.tsMenuItemMeasurementProtocolSettings.Name = "tsMenuItemMeasurementProtocolSettings";
            this.tsMenuItemMeasurementProtocolSettings.Size = new System.Drawing.Size(240, 22);
            this.tsMenuItemMeasurementProtocolSettings.Text = "<Protocol Settings>";
            this.tsMenuItemMeasurementProtocolSettings.ToolTipText = "<Protocol Settings>";
            this.tsMenuItemMeasurementProtocolSettings.Click += new System.EventHandler(this.tsMenuItemMeasurementProtocolSettings_Click);
            // 
            // tsMenuItemMeasurementSeparator4
            // 
            this.tsMenuItemMeasurementSeparator4.Name = "tsMenuItemMeasurementSeparator4";
            this.tsMenuItemMeasurementSeparator4.Size = new System.Drawing.Size(237, 6);
            this.tsMenuItemMeasurementSeparator4.Visible = false;
            // 
            // tsMenuItemMeasurementUploadMeasurements
            // 
            this.tsMenuItemMeasurementUploadMeasurements.Enabled = false;
            this.tsMenuItemMeasurementUploadMeasurements.Name = "tsMenuItemMeasurementUploadMeasurements";
            this.tsMenuItemMeasurementUploadMeasurements.Size = new System.Drawing.Size(240, 22);
            this.tsMenuItemMeasurementUploadMeasurements.Text = "<Upload Measurement>";
            this.tsMenuItemMeasurementUploadMeasurements.Visible = false;
            this.tsMenuItemMeasurementUploadMeasurements.Click += new System.EventHandler(this.tsMenuItemMeasurementUploadMeasurements_Click);
            // 
            // RecorderViewer
            // 
            this.Controls.Add(this.msRecorderViewer);
            this.Controls.Add(this.tsMainToolbar);
            this.Name = "RecorderViewer";
            this.Controls.SetChildIndex(this.tsMainToolbar, 0);
            this.Controls.SetChildIndex(this.msRecorderViewer, 0);
            this.tsMainToolbar.ResumeLayout(false);
            this.tsMainToolbar.PerformLayout();
            this.msRecorderViewer.ResumeLayout(false);
            this.msRecorderViewer.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion components

        #region Custom methodes

        /// <summary>
        /// The menu item and the toolbar button both end in HandleMasterSimulatorClick, which reads
        /// the toolbar button's Checked state for either source.
        /// </summary>
        private void tsMenuItemMeasurementMastersimulator_Click(object sender, EventArgs e)
        {
            // Start master simulator
            HandleMasterSimulatorClick();
        }

        /// <summary>
        /// Station scans started from the toolbar or the menu run no firmware check, unlike the
        /// measurement starts.
        /// </summary>
        private void tsBtnScanStations_Click(object sender, EventArgs e)
        {
            StartStationScan();
        }

        private void tsBtnMasterSimulator_Click(object sender, EventArgs e)
        {
            // Start master simulator
            HandleMasterSimulatorClick();
        }

        private void tsMenuItemMeasurementScanStation_Click(object sender, EventArgs e)
        {
            // Start station scan
            StartStationScan();
        }

        private void tsMenuItemMeasurementLogFiles_Click(object sender, EventArgs e)
        {
            SlaveStateLogFiles();
        }

        protected virtual void SlaveStateLogFiles()
        {
        }

        /// <summary>
        /// Errors are logged and shown but not rethrown. This method changes no viewer state
        /// itself.
        /// </summary>
        private void StartStationScan()
        {
            try
            {
                m_recorderChannel.StartStationScan();
            }
            catch (RecorderChannelException ex)
            {
                m_logger.Publish(
                        ex,
                        ExceptionTraceLevel.Error,
                        TraceClass.BCTraceApplicationLevel);

                ExceptionMessageBox.ShowFriendlyErrorMessage(
                    Resources.Translation.MsgErrorCaption,
                    Resources.Translation.MsgRecorderChannelExFormat(ex.Message));
            }
            catch (Exception ex)
            {
                m_logger.Publish(
                        ex,
                        ExceptionTraceLevel.Error,
                        TraceClass.BCTraceApplicationLevel);

                ExceptionMessageBox.ShowFriendlyErrorMessage(
                    Resources.Translation.MsgErrorCaption,
                    Resources.Translation.MsgEx);
            }
        }

        private void HandleMasterSimulatorClick()
        {
            try
            {
                // This uses ToolsManager.Instance.ConnectedTool, not the tool of this document.
                // With no connected tool the click does nothing.
                if (ToolsManager.Instance.ConnectedTool != null)
                {
                    // The checked state of the toolbar button stands for a running simulator, so a
                    // click toggles it. Only starting asks for confirmation.
                    if (tsBtnMasterSimulator.Checked)
                    {
                        ToolsManager.Instance.ConnectedTool.StopMasterSimulator();
                    }
                    else
                    {
                        if (System.Windows.Forms.DialogResult.Yes ==
                            System.Windows.Forms.MessageBox.Show(
                                Resources.Translation.MsgStartMasterSimulatorConfirm,
                                Resources.Translation.MsgConfirmCaption,
                                System.Windows.Forms.MessageBoxButtons.YesNo,
                                System.Windows.Forms.MessageBoxIcon.Question))
                        {
                            ToolsManager.Instance.ConnectedTool.StartMasterSimulator();
                        }
                    }
                }
            }
            catch (PBT3StartMasterSimulatorException ex)
            {
                // A PBT3 start refusal is logged as a warning and shown with the info caption and
                // a fixed text instead of the exception message.
                m_logger.Publish(
                        ex,
                        ExceptionTraceLevel.Warning,
                        TraceClass.BCTraceApplicationLevel);

                ExceptionMessageBox.ShowFriendlyErrorMessage(
                    Resources.Translation.MsgInfoCaption,
                    Resources.Translation.PBT3StartMasterSimulator);

            }
            catch (RecorderChannelException ex)
            {
                m_logger.Publish(
                        ex,
                        ExceptionTraceLevel.Error,
                        TraceClass.BCTraceApplicationLevel);

                ExceptionMessageBox.ShowFriendlyErrorMessage(
                    Resources.Translation.MsgErrorCaption,
                    Resources.Translation.MsgRecorderChannelExFormat(ex.Message));
            }
            catch (Exception ex)
            {
                m_logger.Publish(
                        ex,
                        ExceptionTraceLevel.Error,
                        TraceClass.BCTraceApplicationLevel);

                ExceptionMessageBox.ShowFriendlyErrorMessage(
                    Resources.Translation.MsgErrorCaption,
                    Resources.Translation.MsgEx);
            }
        }

        private void SetPlugVoltageCommand(PlugVoltageCommand plugVoltageCommand)
        {
            if (m_recorderChannel != null)
            {
                try
                {
                    m_recorderChannel.SetPlugVoltageCommand(plugVoltageCommand);
                }
                catch (RecorderChannelException ex)
                {
                    // Only channel errors are caught here, and they are only logged, so the user
                    // gets no message. Other exception types propagate to the click handler that
                    // called this method.
                    m_logger.Publish(
                            ex,
                            ExceptionTraceLevel.Error,
                            TraceClass.BCTraceApplicationLevel);
                }
            }
        }

        /// <summary>
        /// For example, with online functionality, a tool that has an assigned network and a
        /// channel running SignalQuality, the item is disabled even when CanChangeBaudrate is true.
        /// </summary>
        protected void EnableSetBaudrateMenuItem(bool hasOnlineFunctionality)
        {
            IToolInfo toolInfo = DocumentInfo as IToolInfo;

            if (hasOnlineFunctionality && toolInfo != null &&
                toolInfo.Tool != null && toolInfo.Tool.AssignedNetwork != null)
            {
                // The baud rate can change only while no measurement runs and the network allows
                // it. Online functionality is a precondition supplied by the caller.
                tsMenuItemMeasurementSetBaudrate.Enabled =
                    m_recorderChannel.RunningMeasurement == RunningMeasurement.None
                    && toolInfo.Tool.AssignedNetwork.CanChangeBaudrate;
            }
            else
            {
                tsMenuItemMeasurementSetBaudrate.Enabled = false;
            }
        }

        protected void HideBaudrateMenuItem()
        {
            // Nothing in this class makes the baud rate item visible again.
            tsMenuItemMeasurementSetBaudrate.Visible = false;
        }

        protected void HidePlugVoltageMenuItem()
        {
            // SetButtonState later sets this item's Visible value from the device type, so its
            // next run can show the item again.
            tsMenuItemMeasurementSetPlugVoltage.Visible = false;
        }

        /// <summary>
        /// For example, an offline report whose channel last saw Tool_PBT3 gives true, while the
        /// online branch accepts only the BC_600_PB and BC_700_PB device ids. A report that is
        /// neither online nor offline gives false.
        /// </summary>
        protected bool IsBC6x0Report(ReportInfo reportInfo)
        {
            if (reportInfo is ReportInfoOnline)
            {
                Tool tool = ((ReportInfoOnline)reportInfo).Tool;

                // Online reports decide by the connected device id. Offline reports decide by the
                // last tool type recorded in the channel.
                if (tool.DeviceDescriptor.DeviceId == DEVICE_ID_TYPE.DIAGDEV_HW_TYPE_BC_600_PB ||
                    tool.DeviceDescriptor.DeviceId == DEVICE_ID_TYPE.DIAGDEV_HW_TYPE_BC_700_PB)
                {
                    return true;
                }
            }
            else if (reportInfo is ReportInfoOffline)
            {
                // Offline reports dereference the channel without a null check.
                RecorderToolType tool = m_recorderChannel.GetLastConnectedTool();

                if (tool == RecorderToolType.Tool_PBT3 ||
                    tool == RecorderToolType.Tool_BC_600_PB ||
                    tool == RecorderToolType.Tool_BC_700_PB_PA)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// For example, an online report with channel type DP and device BC_700_PB gives true. The
        /// same device on another channel type gives false.
        /// </summary>
        protected bool IsBC7x0PAReport(ReportInfo reportInfo)
        {
            if (reportInfo is ReportInfoOnline)
            {
                Tool tool = ((ReportInfoOnline)reportInfo).Tool;

                // Online reports also require the protocol analyser channel. Offline reports only
                // check the recorded tool type.
                if ((m_recorderChannel != null) &&
                    (m_recorderChannel.ChannelDefinition.ChannelType == DEVICE_CHANNEL_TYPE.DP) &&
                    (tool.DeviceDescriptor.DeviceId == DEVICE_ID_TYPE.DIAGDEV_HW_TYPE_BC_700_PB))
                {
                    return true;
                }
            }
            else if (reportInfo is ReportInfoOffline)
            {
                RecorderToolType tool = m_recorderChannel.GetLastConnectedTool();

                if (tool == RecorderToolType.Tool_BC_700_PB_PA)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// This is called after document changes, action starts and stops, bus changes, device
        /// state changes, resets and the early returns of the start methods, and it must run on the
        /// UI thread. For example, while SignalQuality runs, the value is neither None, Diagnose
        /// nor StationScan, so Save, Save As, Load and Reset are all disabled.
        /// </summary>
        public virtual void SetButtonState()
        {
            // Save is enabled only while nothing runs, while only Diagnose runs, or during a
            // station scan. Any other running measurement disables it. With a null channel it is
            // always disabled.
            tsBtnMainSaveNetworkState.Enabled = m_recorderChannel != null && (!(m_recorderChannel.RunningMeasurement != RunningMeasurement.None
                && m_recorderChannel.RunningMeasurement != RunningMeasurement.Diagnose) || m_recorderChannel.RunningMeasurement == RunningMeasurement.StationScan);
            // Save As follows Save exactly. Its EnabledChanged handler then passes the state on to
            // the matching menu item.
            tsBtnMainSaveAsNetworkState.Enabled = tsBtnMainSaveNetworkState.Enabled;

            // A viewer opened on a file never loads or resets a live network state, whatever the
            // channel reports.
            if(m_file != null)
            {
                // A file-backed viewer disables Load and Reset before the channel state is looked
                // at.
                tsBtnMainLoadNetworkState.Enabled = false;
                tsBtnMainResetNetworkState.Enabled = false;
            }
            else
            {
                // Load needs an idle channel or a station scan. It is stricter than Save because
                // loading replaces the data shown while a measurement runs.
                tsBtnMainLoadNetworkState.Enabled = m_recorderChannel != null && (m_recorderChannel.RunningMeasurement == RunningMeasurement.None
                    || m_recorderChannel.RunningMeasurement == RunningMeasurement.StationScan);
                // Reset uses the same rule as Save: enabled when nothing runs, when Diagnose runs,
                // or during a station scan.
                tsBtnMainResetNetworkState.Enabled = m_recorderChannel != null && (!(m_recorderChannel.RunningMeasurement != RunningMeasurement.None
                    && m_recorderChannel.RunningMeasurement != RunningMeasurement.Diagnose) || m_recorderChannel.RunningMeasurement == RunningMeasurement.StationScan);
            }

            IToolInfo toolInfo = DocumentInfo as IToolInfo;
            // Both device ids count as the BC600 type here. They decide whether the plug voltage
            // submenu is shown at all.
            m_isBC600Type = m_recorderChannel != null && toolInfo != null && toolInfo.Tool != null
                && toolInfo.Tool.DeviceDescriptor != null && (toolInfo.Tool.DeviceDescriptor.DeviceId == DEVICE_ID_TYPE.DIAGDEV_HW_TYPE_BC_600_PB ||
                toolInfo.Tool.DeviceDescriptor.DeviceId == DEVICE_ID_TYPE.DIAGDEV_HW_TYPE_BC_700_PB);
            // Plug voltage can be changed only while the channel is not running. The visibility on
            // the next line ignores the running state, so the item can be visible but disabled.
            tsMenuItemMeasurementSetPlugVoltage.Enabled = m_recorderChannel != null && !m_recorderChannel.IsRunning && m_isBC600Type;
            tsMenuItemMeasurementSetPlugVoltage.Visible = m_isBC600Type;

            // PBT3 devices have no frame delay readout. This flag hides the labels and also
            // suppresses the frame delay query in GetCurrentFrameDelayStatusInfo.
            m_isPBT3Type = m_recorderChannel != null && toolInfo != null && toolInfo.Tool != null
                && toolInfo.Tool.DeviceDescriptor != null && toolInfo.Tool.DeviceDescriptor.DeviceId == DEVICE_ID_TYPE.DIAGDEV_HW_TYPE_PBT3;

            // The frame delay caption and its value label are always shown or hidden together.
            tsLblCurFrameDelay.Visible = !m_isPBT3Type;
            tsLblCurFrameDelayVal.Visible = !m_isPBT3Type;
        }

        protected void TranslateRunningMeasurementStatusInfo()
        {
            // With a file open and the channel idle, the status text is cleared so the file view
            // shows no live status.
            if (m_recorderChannel != null && (m_file == null || m_recorderChannel.RunningMeasurement != RunningMeasurement.None))
            {
                // Ampersands are doubled so that the label shows them literally instead of
                // treating them as mnemonic markers. For example, a formatted text "A&B" displays
                // as "A&B".
                tsStatusRunningMeasurements.Text =
                    Resources.Translation.MainStatusStripRunningMeasTxtFormat(
                        m_recorderChannel.FormattedRunningMeasurement.Replace("&", "&&"));
            }
            else
            {
                tsStatusRunningMeasurements.Text = "";
            }
        }

        protected void GetCurrentFrameDelayStatusInfo()
        {
            // This uses the same file and idle rule as the status text and also skips PBT3
            // devices. When the rule fails, the previous value stays in the label.
            if (m_recorderChannel != null
                && (m_file == null || m_recorderChannel.RunningMeasurement != RunningMeasurement.None)
                && !m_isPBT3Type)
            {
                tsLblCurFrameDelayVal.Text = m_recorderChannel.GetCurrentFrameDelay();
            }
        }

        /// <summary>
        /// Events from senders other than a DeviceDescriptor are ignored.
        /// </summary>
        private void DeviceDescriptor_DeviceStateChanged(object sender, EventArgs e)
        {
            DeviceDescriptor deviceDescriptor = sender as DeviceDescriptor;

            if (deviceDescriptor != null)
            {
                UpdateDeviceStateInternal(deviceDescriptor);
            }
        }

        private void UpdateDeviceStateInternal(DeviceDescriptor deviceDescriptor)
        {
            // Device state events can come from a worker thread. The call is re-posted to the UI
            // thread before any control is touched.
            if (this.InvokeRequired)
            {
                UpdateDeviceStateCallback updateDeviceStateDel =
                    new UpdateDeviceStateCallback(UpdateDeviceStateInternal);

                // Invoke blocks the raising thread until the UI thread has finished the whole
                // update, including any channel rebind.
                this.Invoke(updateDeviceStateDel, new object[] { deviceDescriptor });
            }
            else
            {
                // Any state other than connected stops all running measurements so the channel
                // does not keep reporting from a lost device.
                if (deviceDescriptor.DeviceState != DeviceState.ToolStateConnected
                    && m_recorderChannel != null)
                {
                    m_recorderChannel.StopRunningMeasurements();

                    // When the refresh timer was active, one last refresh runs after stopping it.
                    // The display then shows the final values rather than those from up to one
                    // interval earlier.
                    if (timRefreshData.Enabled)
                    {
                        timRefreshData.Stop();
                        RefreshDataFromRecorder();
                    }
                }

                IToolInfo toolInfo = DocumentInfo as IToolInfo;

                // A rebind happens only when the tool holds a channel of this type and it is a
                // different instance from the current one. A reconnect can create a new channel
                // object. Without a channel there is nothing to rebind, so this step is skipped.
                if (toolInfo != null && toolInfo.Tool != null && m_recorderChannel != null &&
                    toolInfo.Tool.ToolRecorderChannels.
                        ContainsKey(m_recorderChannel.ChannelDefinition.ChannelType) &&
                    m_recorderChannel !=
                        toolInfo.Tool.ToolRecorderChannels[m_recorderChannel.ChannelDefinition.ChannelType])
                {
                    // The handlers move to the new channel before the data refresh, so the events
                    // of the new channel reach this viewer from then on.
                    RefreshRecorderChannelEventHahdlers(toolInfo);

                    // The on-demand refresh already reads from the newly bound channel.
                    RefreshRecorderDataOnDemand();
                }

                // Derived viewers get the device state after any channel rebind, so they see the
                // current channel.
                UpdateDeviceState(deviceDescriptor);

                SetButtonState();
            }
        }

        protected virtual void UpdateDeviceState(DeviceDescriptor deviceDescriptor)
        {
            //virtual function
        }

        /// <summary>
        /// The lookup key comes from the old channel's definition, so the new channel always has
        /// the same channel type. The caller has already checked that the key exists in
        /// ToolRecorderChannels.
        /// </summary>
        protected virtual void RefreshRecorderChannelEventHahdlers(IToolInfo toolInfo)
        {
            m_recorderChannel.ActionStarted -=
                new EventHandler<EventArgs<RunningMeasurement>>(m_recorderChannel_ActionStarted);
            m_recorderChannel.ActionStopped -=
                new EventHandler<EventArgs<RunningMeasurement>>(m_recorderChannel_ActionStopped);
            m_recorderChannel.BusStateChanged -=
                new EventHandler(m_recorderChannel_BusStateChanged);

            // The channel is exchanged for the one the tool now owns for the same channel type.
            // Handlers are moved in this order so the old instance stops calling back into this
            // viewer before the new one is wired up.
            m_recorderChannel = toolInfo.Tool.ToolRecorderChannels[m_recorderChannel.ChannelDefinition.ChannelType];

            m_recorderChannel.ActionStarted +=
                new EventHandler<EventArgs<RunningMeasurement>>(m_recorderChannel_ActionStarted);
            m_recorderChannel.ActionStopped +=
                new EventHandler<EventArgs<RunningMeasurement>>(m_recorderChannel_ActionStopped);
            m_recorderChannel.BusStateChanged +=
                new EventHandler(m_recorderChannel_BusStateChanged);
        }

        protected virtual void OpenSignalSettings()
        {
            // has to be overriden in derived classes
        }

        public virtual void OpenProtocolSettings()
        {
            // has to be overriden in derived classes
        }

        #endregion Custom methodes

    }
}
