/*
 * Extends the BC-600 tool control with BC-700 behaviour: a status bar that switches to a PA bus
 * view when the recorder exposes a PA channel, a modal upload dialog for BC700 measurements, and
 * the steps that write a project network to the device. UpdateNetworkState chooses between the PA
 * display and the base display, and Translate applies the matching PA label texts.
 * LoadNetworkToDevice builds a download view model, checks names, and asks for confirmation where
 * a device network would be replaced. It then writes the network and updates the recent-download
 * list. HasNoNamesErrors turns each error code into a warning and a pass or fail result.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using TorsaZo.Common.Resources;
using TorsaZo.Configuration;
using TorsaZo.Configuration.Definitions;
using TorsaZo.Core;
using TorsaZo.Core.DownloadMeasurements;
using TorsaZo.Core.Recorder;
using TorsaZo.Core.UploadMeasurements;
using TorsaZo.ToolBC600;
using TorsaZo.ToolBC700.Resources;
using TorsaZo.ToolBC700.UploadMeasurements;
using TorsaZo.Utils.Helpers;
using TorsaZo.Wrappers.DownloadMeasurements;
using TorsaZo.Wrappers.UploadMeasurements;
using TorsaZo.Resources;
using Translation = TorsaZo.ToolBC700.Resources.Translation;

namespace TorsaZo.ToolBC700
{
    /// <summary>
    /// Represents a BC-700 Tool.
    /// </summary>
    public class BC700Tool : BC600Tool
    {
        #region Private Constants

        private const ushort DCVoltageLower = 9000;
        private const ushort DCVoltageUpper = 32000;

        #endregion

        #region Private Members

        /// <summary>
        /// Designer container, disposed in Dispose(bool) only when disposing is true and the field
        /// is not null.
        /// </summary>
        private IContainer components = null;
        /// <summary>
        /// Holds the upload form only while it is shown. ShowUploadDialog creates it, shows it
        /// modally, then disposes it and resets it to null, so a non-null value means a dialog is
        /// open.
        /// </summary>
        private BC700UploadMeasurementsForm m_uploadDialog;

        #endregion

        #region Constructor

        /// <summary>
        /// The base constructor runs first, so the inherited status-bar controls exist before
        /// InitializeComponent sets the control name.
        /// </summary>
        public BC700Tool() : base()
        {
            InitializeComponent();
        }

        #endregion

        #region Private Methods

        protected override void UpdateNetworkState()
        {
            // The PA state display is used only when the PA channel is present.
            // Otherwise the base display is kept.
            if (m_toolRecorderChannels != null
                && m_toolRecorderChannels.ContainsKey(DEVICE_CHANNEL_TYPE.PA))
            {
                // The as cast yields null when the channel returns another type of state data.
                // UpdateNetworkStatePA then falls back to a new empty NetworkStateData.
                UpdateNetworkStatePA(m_toolRecorderChannels[DEVICE_CHANNEL_TYPE.PA].GetNetworkStateData() as NetworkStateData);
            }
            else
            {
                base.UpdateNetworkState();
            }
        }

        /// <summary>
        /// Shows the upload dialog.
        /// </summary>
        public override void ShowUploadDialog()
        {
            // Acts only when this control's device is the one selected in ToolsManager, matched by
            // both DeviceId and SerialDeviceNumber. Two devices of the same type with different
            // serial numbers therefore do not match. Any null along the chain makes the call do
            // nothing.
            if (ToolsManager.Instance != null
                && ToolsManager.Instance.SelectedTool != null
                && ToolsManager.Instance.SelectedTool.DeviceDescriptor != null
                && DeviceDescriptor != null
                && ToolsManager.Instance.SelectedTool.DeviceDescriptor.DeviceId == DeviceDescriptor.DeviceId
                && ToolsManager.Instance.SelectedTool.DeviceDescriptor.SerialDeviceNumber ==
                   DeviceDescriptor.SerialDeviceNumber)
            {
                // The upload manager is looked up by device id. If it is absent or not typed for
                // BC700Measurement, the as cast gives null and no dialog is shown.
                var uploadManager =
                    RecorderManager.GetUploadManager(DeviceDescriptor.DeviceId) as
                        IUploadManager<BC700Measurement>;

                if (uploadManager != null)
                {

                    // Prevents a second dialog while one is already showing. A repeated call in
                    // that state returns without effect.
                    if (m_uploadDialog == null)
                    {
                        var uploadMeasViewModel = new BC700UploadMeasurementViewModel(this,
                            uploadManager);
                        m_uploadDialog = new BC700UploadMeasurementsForm(uploadMeasViewModel);
                        // The static IsOpen flag is set for the time the dialog is shown and
                        // cleared after ShowDialog returns. Any code reading it sees the open
                        // state, whichever BC700 upload view model it holds.
                        UploadMeasurementViewModel<BC700Measurement>.IsOpen = true;
                        // Restores the normal cursor before the modal dialog blocks this method.
                        Cursor.Current = Cursors.Default;
                        m_uploadDialog.ShowDialog();
                        UploadMeasurementViewModel<BC700Measurement>.IsOpen = false;
                        // Disposing and clearing the field after the modal loop ends means the
                        // next call builds a fresh view model and form.
                        m_uploadDialog.Dispose();
                        m_uploadDialog = null;
                    }
                }
            }
        }

        /// <summary>
        /// Loads the network to the device.
        /// </summary>
        /// <param name="network">The network.</param>
        public override void LoadNetworkToDevice(Network network)
        {
            // Uses the same selected-tool match as ShowUploadDialog and also requires a non-null
            // network. Otherwise the call does nothing.
            if (network != null
                && ToolsManager.Instance != null
                && ToolsManager.Instance.SelectedTool != null
                && ToolsManager.Instance.SelectedTool.DeviceDescriptor != null
                && DeviceDescriptor != null
                && ToolsManager.Instance.SelectedTool.DeviceDescriptor.DeviceId == DeviceDescriptor.DeviceId
                && ToolsManager.Instance.SelectedTool.DeviceDescriptor.SerialDeviceNumber ==
                    DeviceDescriptor.SerialDeviceNumber)
            {
                // Null when the manager for this device id is missing or is not an
                // IDownloadManager<DeviceNetwork>; in that case nothing is written.
                var downloadManager = RecorderManager.GetDownloadManager(DeviceDescriptor.DeviceId)
                                      as IDownloadManager<DeviceNetwork>;

                if (downloadManager != null)
                {
                    // netErrors starts at None and is overwritten by each verification.
                    // VerifyNetworkNames fills validDownloadNetworks, and the list is then passed
                    // to HasNoNamesErrors so it can name the objects behind an error.
                    var netErrors = NetDeviceErrors.None;
                    var validDownloadNetworks = new List<DeviceNetwork>();

                    // The view model lists the networks the device already holds in
                    // DeviceNetworks. The three branches below choose which confirmation, if any,
                    // comes before the write.
                    var netsToDownload = new BC700DownloadDeviceNetworksViewModel(this,
                        downloadManager);
                    var isValidDownload = false;

                    // Names are compared case-insensitively. For example, a project network named
                    // "Line1" matches a device network "LINE1", so the user is asked whether to
                    // replace it.
                    if (netsToDownload.DeviceNetworks.Exists(net => net.Name.ToLower() == network.Name.ToLower()))
                    {
                        netErrors = netsToDownload.VerifyNetworkNames(ToolsManager.Instance.SelectedTool, network,
                                                                      validDownloadNetworks);

                        // A name error shows its warning inside HasNoNamesErrors and leaves
                        // isValidDownload false, so no prompt appears.
                        if (HasNoNamesErrors(netErrors, validDownloadNetworks))
                        {
                            var result = ExceptionMessageBox.ShowFriendlyMessage(TorsaZo.Resources.Translation.MsgWarningCaption,
                                                                                 Translation.
                                                                                     BC6x0ToolNetworkNameExistsMsgFormat(
                                                                                         network.Name),
                                                                                 MessageBoxButtons.OKCancel,
                                                                                 MessageBoxIcon.Asterisk);

                            // Cancel or closing the box leaves isValidDownload false, and nothing
                            // is written.
                            if (result == DialogResult.OK)
                            {
                                isValidDownload = true;
                            }
                        }
                    }
                    else if (netsToDownload.DeviceNetworks.Count == 3)
                    {
                        // Reached when no name matches and the device already holds three
                        // networks. Once the names pass, the user must confirm the message that
                        // all slots are filled before the write goes ahead.
                        netErrors = netsToDownload.VerifyNetworkNames(ToolsManager.Instance.SelectedTool, network,
                                                                      validDownloadNetworks);

                        if (HasNoNamesErrors(netErrors, validDownloadNetworks))
                        {
                            var result = ExceptionMessageBox.ShowFriendlyMessage(TorsaZo.Resources.Translation.MsgWarningCaption,
                                                                                 Translation.
                                                                                     BC6x0ToolAllNetworksFilledMsg,
                                                                                 MessageBoxButtons.OKCancel,
                                                                                 MessageBoxIcon.Asterisk);

                            if (result == DialogResult.OK)
                            {
                                isValidDownload = true;
                            }
                        }
                    }
                    else
                    {
                        // With a free slot and no name clash, passing the name checks is enough
                        // and no question is asked.
                        netErrors = netsToDownload.VerifyNetworkNames(ToolsManager.Instance.SelectedTool, network,
                                                                      validDownloadNetworks);

                        if (HasNoNamesErrors(netErrors, validDownloadNetworks))
                        {
                            isValidDownload = true;
                        }
                    }

                    if (isValidDownload)
                    {
                        // SetNetworkToDevice returns its own error code. It is checked without a
                        // network list, so a name error at this point shows the warning with an
                        // empty list of names.
                        netErrors = netsToDownload.SetNetworkToDevice(
                            ToolsManager.Instance.SelectedTool, network);

                        if (HasNoNamesErrors(netErrors))
                        {
                            // After a successful write the recent-download list is kept in step
                            // with the device. A replaced network's old entry is removed, or the
                            // whole list is cleared when the slots were full. In both cases the
                            // measurement status is refreshed.
                            if (netsToDownload.DeviceNetworks.Exists(net => net.Name == network.Name))
                            {
                                RecentData.Instance.RemoveDownloadNetwork(network.Name);
                                netsToDownload.UpdateMeasurementsStatus(ToolsManager.Instance.SelectedTool);
                            }
                            else if (netsToDownload.DeviceNetworks.Count == 3)
                            {
                                RecentData.Instance.ClearDownloadNetworks();
                                netsToDownload.UpdateMeasurementsStatus(ToolsManager.Instance.SelectedTool);
                            }

                            // Every successful write adds the network as a recent entry. The
                            // parent project's name is used when there is one, otherwise an empty
                            // string.
                            RecentData.Instance.AddDownloadNetwork(
                                new DownloadNetDefinition(network.Name, network.ParentProject != null
                                                                            ? network.ParentProject.Name
                                                                            : ""));
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Translates the texts of the control.
        /// </summary>
        public override void Translate()
        {
            // Base texts are applied first so the PA texts below overwrite only the labels they
            // set. With no PA channel the base texts remain.
            base.Translate();

            if (m_toolRecorderChannels != null)
            {
                // The PA label texts replace the base texts only when the PA channel
                // exists. This matches the condition in UpdateNetworkState.
                if (m_toolRecorderChannels.ContainsKey(DEVICE_CHANNEL_TYPE.PA))
                {
                    tsLblBusStateNetwork.Text = Translation.NetworkStateBusStatePANetworkTxt;
                    tsLblBusStateNetwork.ToolTipText = Translation.NetworkStateBusStatePANetworkTlt;
                    tsLblBusStateNetworkVal.ToolTipText = Translation.NetworkStateBusStatePANetworkTlt;

                    tsLblFiveVolts.Text = Translation.NetworkStateBusStatePADCVoltage;
                    tsLblFiveVolts.ToolTipText = Translation.NetworkStateBusStatePADCVoltage;
                }
            }
        }

        /// <summary>
        /// Fills the status bar from PA network state. A null argument is replaced by a default
        /// NetworkStateData so that the label updates below still run.
        /// </summary>
        protected virtual void UpdateNetworkStatePA(NetworkStateData networkStateData)
        {
            if (networkStateData == null)
            {
                networkStateData = new NetworkStateData();
            }

            //Bus info
            tsLblBusStateNetworkVal.ImageKey = networkStateData.BusStateColor.ToString();
            tsLblBusCycleTimeVal.Text = networkStateData.BusCycleTime;
            //Error frames
            if (networkStateData.ErrorFramesCount != "-")
            {
                // ErrorFramesCount is text, and "-" means no count and leaves the label unchanged.
                // Other values are parsed as integers and capped for display: 60000 shows
                // ">50000", while 50000 is shown as is.
                if (int.Parse(networkStateData.ErrorFramesCount) > 50000)
                {
                    tsLblNumberErrorFramesVal.Text = ">50000";
                }
                else
                {
                    tsLblNumberErrorFramesVal.Text = networkStateData.ErrorFramesCount;
                }
            }

            //PA info
            if (ToolsManager.Instance.ConnectedTool != null && ToolsManager.Instance.ConnectedTool.DeviceDescriptor.DeviceId == TorsaZo.Configuration.DEVICE_ID_TYPE.DIAGDEV_HW_TYPE_BC_700_PB)
            {
                // The bus state switch runs only when the connected tool reports the BC-700 PB
                // hardware type. For other devices the colour taken from BusStateColor above stays
                // in place.
                bool isBasicPA = false;
                // Each bus state sets the status colour and info text. Static idle is blue, level
                // change is green with the active text, static is yellow, and no device or any
                // unlisted value is gray with the not-connected text.
                switch (networkStateData.BusStateValue)
                {
                    case BusstatePBT3.SANA_BUSSTATE_STATIC_IDLE:
                        tsLblBusStateNetworkVal.ImageKey = NetworkStateColor.Blue.ToString();
                        tsLblBusStateInfo.Text = TorsaZo.ToolBC600.Resources.Translation.BC6x0ToolIdleTxt;
                        break;
                    case BusstatePBT3.SANA_BUSSTATE_LEVEL_CHANGE:
                        tsLblBusStateNetworkVal.ImageKey = NetworkStateColor.Green.ToString();
                        tsLblBusStateInfo.Text = TorsaZo.ToolBC600.Resources.Translation.BC6x0ToolActiveTxt;
                        break;
                    case BusstatePBT3.SANA_BUSSTATE_STATIC:
                        tsLblBusStateNetworkVal.ImageKey = NetworkStateColor.Yellow.ToString();
                        tsLblBusStateInfo.Text = TorsaZo.ToolBC600.Resources.Translation.BC6x0ToolIdleTxt;
                        tsNetworkStateLine.BackgroundImage = TorsaZo.Resources.Images.YellowGradient;
                        tsNetworkStateLine.BackgroundImageLayout = ImageLayout.Stretch;
                        break;
                    case BusstatePBT3.SANA_BUSSTATE_NO_DEVICE:
                        // No device is the only state that sets isBasicPA. This hides both voltage
                        // labels and clears the voltage text.
                        isBasicPA = true;
                        tsLblBusStateNetworkVal.ImageKey = NetworkStateColor.Gray.ToString();
                        tsLblBusStateInfo.Text = TorsaZo.ToolBC600.Resources.Translation.BC6x0ToolNotConnectedTxt;
                        tsLblBusStateInfo.Text = TorsaZo.ToolBC600.Resources.Translation.BC6x0ToolNotConnectedTxt;
                        tsNetworkStateLine.BackgroundImage = null;
                        tsNetworkStateLine.BackgroundImageLayout = ImageLayout.Tile;
                        break;
                    default:
                        tsLblBusStateNetworkVal.ImageKey = NetworkStateColor.Gray.ToString();
                        tsLblBusStateInfo.Text = TorsaZo.ToolBC600.Resources.Translation.BC6x0ToolNotConnectedTxt;
                        tsNetworkStateLine.BackgroundImage = null;
                        tsNetworkStateLine.BackgroundImageLayout = ImageLayout.Tile;
                        break;
                }

                // Both voltage labels are visible for every bus state except no device.
                tsLblFiveVoltsValue.Visible = !isBasicPA;
                tsLblFiveVolts.Visible = !isBasicPA;


                if (isBasicPA == true)
                {
                    tsLblFiveVoltsValue.Text = "";
                }
                else
                {
                    // DCVoltage_PA is divided by 1000 and shown with two decimals in the current
                    // culture, so 24500 is displayed as "24.50".
                    tsLblFiveVoltsValue.Text = string.Format("{0:F2}", networkStateData.DCVoltage_PA / 1000f, "V");
                }

              
                // After the switch the state line gets no background image and a tiled layout,
                // whatever the bus state was.
                tsNetworkStateLine.BackgroundImage = null;
                tsNetworkStateLine.BackgroundImageLayout = ImageLayout.Tile;



            }

            //Network info
            if (m_networkStateData == null)
            {
                // m_networkStateData is shared with the base class and is null only before the
                // first PA update. That first call switches the labels to PA texts, sets the
                // voltage label to a regular font, and hides the station and master simulator
                // items.
                tsLblBusStateNetwork.Text = Translation.NetworkStateBusStatePANetworkTxt;
                tsLblBusStateNetwork.ToolTipText = Translation.NetworkStateBusStatePANetworkTlt;
                tsLblBusStateNetworkVal.ToolTipText = Translation.NetworkStateBusStatePANetworkTlt;

                tsLblFiveVolts.Text = Translation.NetworkStateBusStatePADCVoltage;
                tsLblFiveVolts.ToolTipText = Translation.NetworkStateBusStatePADCVoltage;
                tsLblFiveVolts.Font = new Font(tsLblFiveVolts.Font, FontStyle.Regular);

                toolStripSeparatorRTS.Visible = false;
                tsLblPluggedToStation.Visible = false;
                tsLblPluggedToStationVal.Visible = false;

                toolStripSeparatorMaster.Visible = false;
                tsLblStateMasterSimulator.Visible = false;
                tsLblStateMasterSimulatorInfo.Visible = false;
                tsLblStateMasterSimulatorVal.Visible = false;

                m_networkStateData = new NetworkStateData();
                // The first stored voltage is ushort.MaxValue rather than the incoming value.
                // Later calls copy DCVoltage_PA from each update.
                m_networkStateData.DCVoltage_PA = ushort.MaxValue;
            }
            else
            {
                m_networkStateData.DCVoltage_PA = networkStateData.DCVoltage_PA;
            }
        }

        /// <summary>
        /// Shows the state of the DC voltage.
        /// </summary>
        /// <param name="stateTxt">The state TXT.</param>
        /// <param name="dcVoltage">The DC voltage.</param>
        /// <returns></returns>
        protected string ShowDCVoltageState(string stateTxt, ushort dcVoltage)
        {
            // dcVoltage is divided by 1000 and shown with two decimals after the state text and a
            // translated label. For example, stateTxt "Idle" with 24000 gives "Idle, <label>:
            // 24.00 V".
            return String.Format("{0}, {1}: {2:F2} {3}", stateTxt, Translation.SignalvwDCVoltage, dcVoltage / 1000f, "V");
        }

        /// <summary>
        /// Has the no names errors.
        /// </summary>
        /// <param name="netDevErrors">The net dev errors.</param>
        /// <param name="devNetworks">The dev networks.</param>
        /// <returns></returns>
        private bool HasNoNamesErrors(NetDeviceErrors netDevErrors, List<DeviceNetwork> devNetworks = null)
        {
            // A wrong name (as the download manager reports a bad spelling or size) and a wrong
            // name size share one message listing the offending objects. Each line is prefixed by
            // its type when the type is network, segment or test location.
            switch (netDevErrors)
            {
                case NetDeviceErrors.WrongName:
                case NetDeviceErrors.WrongNameSize:
                    // Names come from devNetworks only. A call without a list, as after
                    // SetNetworkToDevice, shows the message with no names.
                    var names = new StringBuilder();

                    if (devNetworks != null)
                    {
                        foreach (var net in devNetworks)
                        {
                            switch (net.DevObjType)
                            {
                                case DeviceObjType.NW:
                                    names.Append(Translation.BC6x0ToolNetworkTxt);
                                    names.Append(" ");
                                    break;
                                case DeviceObjType.SEG:
                                    names.Append(Translation.BC6x0ToolSegmentTxt);
                                    names.Append(" ");
                                    break;
                                case DeviceObjType.TL:
                                    names.Append(Translation.BC6x0ToolTestLocationTxt);
                                    names.Append(" ");
                                    break;
                            }

                            // Each object ends on its own line. An object type outside the three
                            // listed cases is written without a prefix.
                            names.AppendLine(net.Name);
                        }
                    }

                    ExceptionMessageBox.ShowFriendlyMessage(TorsaZo.Resources.Translation.MsgWarningCaption,
                                                            Translation.
                                                                BC6x0ToolWrongNameSizeMsgFormat(
                                                                    names.ToString()),
                                                            MessageBoxButtons.OK,
                                                            MessageBoxIcon.Warning);
                    break;
                case NetDeviceErrors.TooManySegments:
                    ExceptionMessageBox.ShowFriendlyMessage(TorsaZo.Resources.Translation.MsgWarningCaption,
                                                            Translation.BC6x0ToolTooManySegmentsMsg,
                                                            MessageBoxButtons.OK,
                                                            MessageBoxIcon.Warning);
                    break;
                case NetDeviceErrors.TooManyTestLocs:
                    ExceptionMessageBox.ShowFriendlyMessage(TorsaZo.Resources.Translation.MsgWarningCaption,
                                                            Translation.BC6x0ToolTooManyTestLocationsMsg,
                                                            MessageBoxButtons.OK,
                                                            MessageBoxIcon.Warning);
                    break;
                case NetDeviceErrors.DuplicatedTestLocs:
                    // Only test locations get a prefix here. Other entries in the list are still
                    // written, one per line, with the name alone.
                    var testLocNames = new StringBuilder();

                    if (devNetworks != null)
                    {
                        foreach (var net in devNetworks)
                        {
                            if (net.DevObjType == DeviceObjType.TL)
                            {
                                testLocNames.Append(Translation.BC6x0ToolTestLocationTxt);
                                testLocNames.Append(" ");
                            }

                            testLocNames.AppendLine(net.Name);
                        }
                    }

                    TorsaZo.Utils.Helpers.ExceptionMessageBox.ShowFriendlyMessage(TorsaZo.Resources.Translation.MsgWarningCaption,
                                                                      Translation.BC6x0ToolDuplicatedTestLocsMsgFormat(testLocNames.ToString()),
                                                                      MessageBoxButtons.OK,
                                                                      MessageBoxIcon.Warning);
                    break;

                // A general download failure uses the error icon, while the other cases use the
                // warning icon.
                case NetDeviceErrors.Failed:
                    TorsaZo.Utils.Helpers.ExceptionMessageBox.ShowFriendlyMessage(TorsaZo.Resources.Translation.MsgWarningCaption,
                                                                      Translation.BC6x0ToolDownloadFailedMsg,
                                                                      MessageBoxButtons.OK,
                                                                      MessageBoxIcon.Error);
                    break;
            }

            // Only None returns true. Every listed error shows a warning before returning
            // false. Any other value returns false with no message.
            return netDevErrors == NetDeviceErrors.None;
        }

        #endregion

        #region Overriden methods

        /// <summary>
        /// Disposes the designer container only on explicit disposal, then lets the base class
        /// release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Component Designer generated code

        /// <summary>
        /// Sets only the control name. No child components are created, so components stays null.
        /// </summary>
        private void InitializeComponent()
        {
            this.Name = "BC700Tool";
        }

        #endregion
    }
}
