/*
 * Provides the shared behaviour of a start page viewer: it fills and selects a list of device
 * radio buttons, decides which channel types a measurement opens, guides the user through firmware
 * updates, and starts, resumes or opens measurements from link clicks. Derived viewers supply the
 * layout by overriding Clear, AddRowToTblTools, UpdateStartArea and GetProtocolSelections, which
 * are empty or return a default here. Most actions read and write ToolsManager.Instance, above all
 * its SelectedTool and DefaultTool.RecorderManager. Firmware handling runs from UpdateFirmware
 * through UpdateFirmwareOld or MaybeUpdateFirmware to DownloadFirmware, which runs
 * OnDownloadFirmwareTask inside a WaitingForm and takes the board number from m_deviceDescriptor,
 * so that field must hold the target device before a download. SetToolController must be called
 * before the measurement links are used.
 */
namespace TorsaZo.Controls
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.IO;
    using System.Windows.Forms;

    using TorsaZo.Configuration;
    using TorsaZo.Configuration.Definitions;
    using TorsaZo.Common.Resources;
    using TorsaZo.Core;
    using TorsaZo.Core.CustomEventArgs;
    using TorsaZo.Core.Exceptions;
    using TorsaZo.Core.Forms;
    using TorsaZo.Core.Recorder;
    using TorsaZo.DockContents;
    using TorsaZo.Logger;
    using TorsaZo.Resources;
    using Translation = TorsaZo.Resources.Translation;
    using TorsaZo.Utils.Helpers;

    using Calrito.Controls.CustomEventArgs;

    /// <summary>
    /// Title: StartPageViewerControl
    /// </summary>
    public class StartPageBaseViewer : Viewer
    {
        /// <summary>
        /// UpdateFirmwareCallback delegate
        /// </summary>
        /// <param name="deviceDescriptor">the device</param>
        private delegate void UpdateFirmwareCallback(DeviceDescriptor deviceDescriptor);

        /// <summary>
        /// UpdateStartAreaCallback delegate
        /// </summary>
        /// <param name="deviceDescriptor">the device</param>
        protected delegate void UpdateStartAreaCallback(DeviceDescriptor deviceDescriptor);

        /// <summary>
        /// UpdateToolsCallback delegate
        /// </summary>
        /// <param name="deviceDescriptor">the device</param>
        protected delegate void UpdateToolsCallback(DeviceDescriptor deviceDescriptor);

        /// <summary>
        /// TORSAZO ICO KEY
        /// </summary>
        protected const string TORSAZO_ICO_KEY = "torsazo.ico";

        /// <summary>
        /// row count
        /// </summary>
        protected int m_rowCount;

        /// <summary>
        /// currently selected device
        /// </summary>
        protected DeviceDescriptor m_deviceDescriptor = new DeviceDescriptor();

        /// <summary>
        /// list of radio buttons
        /// </summary>
        protected List<RadioButton> m_controlDevices = new List<RadioButton>();

        /// <summary>
        /// list of radio buttons before last run of LoadTablePanelTools()
        /// </summary>
        protected List<RadioButton> m_bkpControlDevices = new List<RadioButton>();

        /// <summary>
        /// context menu provider
        /// </summary>
        protected ContextMenuProviderDevice m_contextMenuProviderDevice;

        /// <summary>
        /// tool ctrl
        /// </summary>
        protected ToolsController m_toolsController;

        /// <summary>
        /// skip skipping double
        /// </summary>
        private static bool m_skipDoubleClick;

        /// <summary>
        /// list of devices
        /// </summary>
        protected List<DeviceDescriptor> m_devices;

        /// <summary>
        /// IContainer component
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Status strip built by InitializeComponent; the constructor merges its items into the
        /// base viewer's ssViewer, so it serves only to carry tsProgressLoading there.
        /// </summary>
        private StatusStrip ssStartPage;
        /// <summary>
        /// Loading progress bar, hidden at design time; UpdateLoading shows, fills and hides it
        /// after it has been moved into ssViewer.
        /// </summary>
        private ToolStripProgressBar tsProgressLoading;

        /// <summary>
        /// Initializes a new instance of the StartPageControl class.
        /// </summary>
        public StartPageBaseViewer()
        {
            // Creates ssStartPage and tsProgressLoading, which the merge below needs to exist.
            this.InitializeComponent();

            // Layout of the target strip is held off while items are moved, so it is laid out once
            // at the end instead of once per item.
            this.ssViewer.SuspendLayout();

            // ToolStripManager.Merge moves the items of ssStartPage, here the progress bar, into
            // ssViewer; the tsProgressLoading field still refers to that same item, so
            // UpdateLoading keeps working after the move.
            ToolStripManager.Merge(this.ssStartPage, this.ssViewer);

            // ResumeLayout(false) skips an immediate layout and PerformLayout then forces a single
            // one, placing the merged progress bar.
            this.ssViewer.ResumeLayout(false);
            this.ssViewer.PerformLayout();
        }

        /// <summary>
        /// set the tool ctrl
        /// </summary>
        /// <param name="toolsController">the tool ctrl</param>
        public void SetToolController(ToolsController toolsController)
        {
            // The stored controller is used by the measurement actions and by
            // StartPageViewerControl_VisibleChanged, which does nothing until this has been set.
            this.m_toolsController = toolsController;
        }

        /// <summary>
        /// Get the channel type of the given selected devices
        /// </summary>
        /// <returns>the selected channel types</returns>
        public DEVICE_CHANNEL_TYPE[] MultipleSelectedChannelTypes()
        {
            // Works on ToolsManager.Instance.SelectedTool; the overload taking a Tool below
            // applies the same rules to a tool passed in.
            List<DEVICE_CHANNEL_TYPE> channelTypes = new List<DEVICE_CHANNEL_TYPE>();

            // A missing tool or descriptor never reaches the protocol lookup; either one sends
            // control to the else branch, where the second test fails as well and a single DP
            // entry results.
            if (ToolsManager.Instance.SelectedTool != null
                && ToolsManager.Instance.SelectedTool.DeviceDescriptor != null
                && ToolsManager.Instance.SelectedTool.DeviceDescriptor.DeviceId == DEVICE_ID_TYPE.DIAGDEV_HW_TYPE_BC_450_PB)
            {
                // GetProtocolSelections is virtual and the base returns a new ToolDeviceArea, so
                // which flags are set here is decided by a derived viewer's override.
                ToolDeviceArea toolDeviceArea = GetProtocolSelections(ToolsManager.Instance.SelectedTool);
                if (toolDeviceArea != null)
                {
                    // DP and PA are tested independently, so the result can hold zero, one or two
                    // entries, always in DP-then-PA order.
                    if (toolDeviceArea.DP)
                    {
                        channelTypes.Add(DEVICE_CHANNEL_TYPE.DP);
                    }

                    if (toolDeviceArea.PA)
                    {
                        channelTypes.Add(DEVICE_CHANNEL_TYPE.PA);
                    }
                }
            }
            else
            {
                // USB-LIN channel depends on the device mode
                if (ToolsManager.Instance.SelectedTool != null &&
                    ToolsManager.Instance.SelectedTool.DeviceDescriptor != null &&
                    ToolsManager.Instance.SelectedTool.DeviceDescriptor.DeviceId == DEVICE_ID_TYPE.DIAGDEV_HW_TYPE_BC_700_PB)
                {
                    // DeviceModeInfo 1 is treated as MASTER and gives DP; any other value, such as
                    // 0 or 2, gives PA, so this branch always yields exactly one entry.
                    if (ToolsManager.Instance.SelectedTool.DeviceDescriptor.DeviceModeInfo == 1) // MASTER
                    {
                        channelTypes.Add(DEVICE_CHANNEL_TYPE.DP);
                    }
                    else
                    {
                        channelTypes.Add(DEVICE_CHANNEL_TYPE.PA);
                    }
                }
                else // only one channel available
                {
                    // Every other device id falls here and yields only DP.
                    channelTypes.Add(DEVICE_CHANNEL_TYPE.DP);
                }
            }

            // The array can be empty only through the protocol branch, when the area is null or
            // has neither flag set.
            return channelTypes.ToArray();
        }

        /// <summary>
        /// Get the channel type of the given selected devices
        /// </summary>
        /// <param name="tool">the tool</param>
        /// <returns>the selected channel types</returns>
        public DEVICE_CHANNEL_TYPE[] MultipleSelectedChannelTypes(Tool tool)
        {
            // Same decision tree as the parameterless overload, but for the given tool; a null
            // tool or descriptor gives a single DP entry.
            List<DEVICE_CHANNEL_TYPE> channelTypes = new List<DEVICE_CHANNEL_TYPE>();

            // Example: a tool of this id whose protocol area selects only PA returns { PA }; one
            // selecting both returns { DP, PA }.
            if (tool != null && tool.DeviceDescriptor != null && tool.DeviceDescriptor.DeviceId == DEVICE_ID_TYPE.DIAGDEV_HW_TYPE_BC_450_PB)
            {
                // A null area from the override leaves the list empty and an empty array is
                // returned.
                ToolDeviceArea toolDeviceArea = GetProtocolSelections(tool);
                if (toolDeviceArea != null)
                {
                    if (toolDeviceArea.DP == true)
                    {
                        channelTypes.Add(DEVICE_CHANNEL_TYPE.DP);
                    }

                    if (toolDeviceArea.PA == true)
                    {
                        channelTypes.Add(DEVICE_CHANNEL_TYPE.PA);
                    }
                }
            }
            else if (tool != null && tool.DeviceDescriptor != null && tool.DeviceDescriptor.DeviceId == DEVICE_ID_TYPE.DIAGDEV_HW_TYPE_BC_700_PB) // USB-LIN channel depends on the device mode
            {
                // A tool of this id with DeviceModeInfo 1 gives { DP }; any other mode value gives
                // { PA }.
                if (tool.DeviceDescriptor.DeviceModeInfo == 1) // MASTER
                {
                    channelTypes.Add(DEVICE_CHANNEL_TYPE.DP);
                }
                else
                {
                    channelTypes.Add(DEVICE_CHANNEL_TYPE.PA);
                }
            }
            else // only one channel available
            {
                // Tools of all remaining ids get the single DP entry.
                channelTypes.Add(DEVICE_CHANNEL_TYPE.DP);
            }
            
            return channelTypes.ToArray();
        }

        /// <summary>
        /// To update the loading progress
        /// </summary>
        /// <param name="progressPercentage">The progressPercentage</param>
        public void UpdateLoading(int progressPercentage)
        {
            // Example: 40 shows the bar filled to 40; 100 hides it; 0 or a negative value changes
            // nothing, so the bar keeps whatever visibility it had.
            if (progressPercentage > 0 && progressPercentage != 100)
            {
                tsProgressLoading.Visible = true;
                tsProgressLoading.Value = progressPercentage;
            }
            else if (progressPercentage == 100)
            {
                // At 100 the bar is hidden rather than filled, and its Value stays at the last
                // partial figure until the next call sets a new one.
                tsProgressLoading.Visible = false;
            }
        }

        /// <summary>
        /// Gets the Protocol Info.
        /// </summary>
        /// <param name="tool">the tool</param>
        /// <returns>Returns the ProtocolSelections.</returns>
        protected virtual ToolDeviceArea GetProtocolSelections(Tool tool)
        {
            // Default for derived viewers to replace; an override returning null makes
            // MultipleSelectedChannelTypes return an empty array for this device id.
            return new ToolDeviceArea();
        }

        /// <summary>
        /// To update Start area.
        /// </summary>
        /// <param name="deviceDescriptor">the device descriptor</param>
        protected virtual void UpdateStartArea(DeviceDescriptor deviceDescriptor)
        {
            // stub do nothing
        }

        /// <summary>
        /// Add a row to tools table.
        /// </summary>
        /// <param name="tool">the tool</param>
        /// <param name="deviceDescriptor">the device descriptor</param>
        protected virtual void AddRowToTblTools(Tool tool, DeviceDescriptor deviceDescriptor)
        {
            // stub do nothing
        }

        /// <summary>
        /// Clear
        /// </summary>
        protected virtual void Clear()
        {
            // stub do nothing
        }

        /// <summary>
        /// load tools from settings into tools-panel of startpage
        /// </summary>
        /// <param name="lblSelectTool">the label which indicates the tool to select</param>
        /// <param name="lblNoTool">the label which indicates no tool is available</param>
        protected void LoadTablePanelTools(Label lblSelectTool, Label lblNoTool)
        {
            // Records whether one of the two search passes below checked a button, so the
            // first-button fallback runs only when neither did.
            bool selected = false;

            // Clear is virtual and runs first so an override can empty its table before rows are
            // added again; this method only reads m_controlDevices and relies on the overrides of
            // Clear and AddRowToTblTools to keep it in step with the rows.
            this.Clear();
            
            // The device list is fetched anew on each call and kept in m_devices.
            m_devices = ToolsManager.Instance.GetDeviceDescriptors();

            // With no devices the selection steps are skipped, but the snapshot at the end still
            // runs, so the backup matches whatever m_controlDevices then holds.
            if (m_devices.Count > 0)
            {
                Tool t;

                foreach (DeviceDescriptor device in m_devices)
                {
                    // Ids not defined in DEVICE_ID_TYPE are skipped, as are devices without a tool
                    // registered under their serial number.
                    if (Enum.IsDefined(typeof(DEVICE_ID_TYPE), device.DeviceId))
                    {
                        t = ToolsManager.Instance.GetTool(device.SerialDeviceNumber);

                        if (t != null)
                        {
                            // The labels switch only when at least one row is added; when no
                            // device has a tool they keep their previous visibility.
                            AddRowToTblTools(t, device);
                            lblSelectTool.Visible = true;
                            lblNoTool.Visible = false;
                        }
                    }
                }

                // if no valid tool is checked, check first device
                if (this.m_controlDevices.Count > 0)
                {
                    // Selection priority: a newly arrived device first, then the tool already
                    // selected in ToolsManager, then the first button.
                    foreach (RadioButton rb in this.m_controlDevices)
                    {
                        // A button counts as new when no button in the previous call's snapshot
                        // has a tool with the same serial number. Example: the last call showed
                        // serials A and B, this one shows A, B and C, so C's button is checked. A
                        // button whose Tag or descriptor is null never matches, so it is treated
                        // as new.
                        if (!m_bkpControlDevices.Exists(rbSearch => rb.Tag != null && (rb.Tag as Tool).DeviceDescriptor != null &&
                                                                                            rbSearch.Tag != null && (rbSearch.Tag as Tool).DeviceDescriptor != null && 
                                                                                            (rb.Tag as Tool).DeviceDescriptor.SerialDeviceNumber == (rbSearch.Tag as Tool).DeviceDescriptor.SerialDeviceNumber))
                        {
                            // it is a new control
                            rb.Checked = true;
                            // Only the first new button is checked and the search stops; unlike
                            // the fallback below, this step does not assign SelectedTool.
                            selected = true;
                            break;
                        }
                    }

                    // if no new device arrived, try to reselect the SelectedTool
                    if (!selected)
                    {
                        // Re-checks the button whose tool has the serial number of ToolsManager's
                        // SelectedTool, so a refresh without new devices keeps the current choice.
                        foreach (RadioButton rb in m_controlDevices)
                        {
                            if (ToolsManager.Instance.SelectedTool != null && ToolsManager.Instance.SelectedTool.DeviceDescriptor != null)
                            {
                                if (rb.Tag != null && (rb.Tag as Tool).DeviceDescriptor != null && ToolsManager.Instance.SelectedTool.DeviceDescriptor.SerialDeviceNumber == (rb.Tag as Tool).DeviceDescriptor.SerialDeviceNumber)
                                {
                                    rb.Checked = true;
                                    selected = true;
                                    break;
                                }
                            }
                        }
                    }

                    // Fallback when there is no new device and no button matches SelectedTool, for
                    // example after the selected tool disappeared; it also makes the first
                    // button's tool the selected tool.
                    if (!selected && m_controlDevices.Count > 0)
                    {
                        // select first tool
                        RadioButton rb = m_controlDevices[0];
                        rb.Checked = true;
                        ToolsManager.Instance.SelectedTool = rb.Tag as Tool;
                    }
                }
            }

            // Snapshot of the current buttons for the next call's new-device test; it is taken
            // after selection so that devices seen now no longer count as new next time.
            m_bkpControlDevices.Clear();
            m_bkpControlDevices.AddRange(this.m_controlDevices);
        }
        
        /// <summary>
        /// Gets a value indicating whether this instance can update firmware manual.
        /// </summary>
        /// <param name="toolName">the tool name</param>
        /// <param name="deviceDescriptor">The deviceDescriptor.</param>
        /// <param name="baseVersion">The baseVersion</param>
        /// <returns><c>true</c> if this instance can update firmware; otherwise, <c>false</c>.</returns>
        private bool ManualDownloadFirmware(string toolName, DeviceDescriptor deviceDescriptor, ushort baseVersion)
        {
            // Stays false when the user answers No.
            bool firmwareStarted = false;
            const MessageBoxButtons MSG_BTNS = MessageBoxButtons.YesNo;

            // The Yes/No prompt shows the tool name, the device's full firmware version and the
            // expected base version; only Yes leads on to the file dialog.
            if (MessageBox.Show(Translation.StartPgManualFirmwareDeviceMsgFormat(toolName, FirmwareFormatter.FullVersion(deviceDescriptor.FirmwareVersion), FirmwareFormatter.BaseVersion(baseVersion)), Translation.StgFrmMsgAttention, MSG_BTNS) == DialogResult.Yes)
            {
                firmwareStarted = SelectDownloadFirmware(deviceDescriptor);
            }

            return firmwareStarted;
        }

        /// <summary>
        /// Get the tool type by tool id
        /// </summary>
        /// <param name="deviceId">the device id</param>
        /// <returns>the recorder tool type</returns>
        private TorsaZo.Configuration.RecorderToolType GetRecorderToolType(TorsaZo.Configuration.DEVICE_ID_TYPE deviceId)
        {
            // Zero is the result for any id not listed below; FindLatestFirmwareFilename's flag
            // test then matches every file, because x & 0 always equals 0.
            TorsaZo.Configuration.RecorderToolType recorderToolType = (TorsaZo.Configuration.RecorderToolType)0;

            switch (deviceId)
            {
                case TorsaZo.Configuration.DEVICE_ID_TYPE.DIAGDEV_HW_TYPE_BC_400_PB:
                    recorderToolType = RecorderToolType.Tool_BC_400_PB;
                    break;
                case TorsaZo.Configuration.DEVICE_ID_TYPE.DIAGDEV_HW_TYPE_BC_450_PB:
                    // The 450 and 700 ids map to their _DP tool type values.
                    recorderToolType = RecorderToolType.Tool_BC_450_PB_DP;
                    break;
                case TorsaZo.Configuration.DEVICE_ID_TYPE.DIAGDEV_HW_TYPE_BC_502_PB:
                    recorderToolType = RecorderToolType.Tool_BC_502_PB;
                    break;
                case TorsaZo.Configuration.DEVICE_ID_TYPE.DIAGDEV_HW_TYPE_BC_600_PB:
                    recorderToolType = RecorderToolType.Tool_BC_600_PB;
                    break;
                case TorsaZo.Configuration.DEVICE_ID_TYPE.DIAGDEV_HW_TYPE_BC_700_PB:
                    recorderToolType = RecorderToolType.Tool_BC_700_PB_DP;
                    break;
                case TorsaZo.Configuration.DEVICE_ID_TYPE.DIAGDEV_HW_TYPE_INSPEKTOR_PB:
                    recorderToolType = RecorderToolType.Tool_INSPEKTOR_PB;
                    break;
                case TorsaZo.Configuration.DEVICE_ID_TYPE.DIAGDEV_HW_TYPE_PBT3:
                    recorderToolType = RecorderToolType.Tool_PBT3;
                    break;
                case TorsaZo.Configuration.DEVICE_ID_TYPE.DIAGDEV_HW_TYPE_BC_PCI:
                    recorderToolType = RecorderToolType.Tool_BC_PCI;
                    break;
            }

            return recorderToolType;
        }

        /// <summary>
        /// Gets a value indicating whether this instance can update firmware automatically.
        /// </summary>
        /// <param name="tool">the tool</param>
        /// <param name="baseVersion">The baseVersion</param>
        /// <param name="uiFirmwareVersion">The firmware version</param>
        /// <returns>Returns the filename.</returns>
        private string FindLatestFirmwareFilename(Tool tool, ushort baseVersion, ref uint uiFirmwareVersion)
        {
            // Stays empty when no file matches; callers test the name with File.Exists, which
            // returns false for an empty path.
            string autoFirmwareFileName = string.Empty;

            // A zero tool type, kept when tool is null, lets every file pass the tool-type test
            // below.
            TorsaZo.Configuration.RecorderToolType toolType = (TorsaZo.Configuration.RecorderToolType)0;

            if (tool != null)
            {
                // Requires a tool whose DeviceDescriptor is set, since it is read here without a
                // check.
                toolType = this.GetRecorderToolType(tool.DeviceDescriptor.DeviceId);
            }

            // A missing firmware folder yields the empty name and leaves uiFirmwareVersion as the
            // caller set it.
            if (System.IO.Directory.Exists(TorsaZoConfiguration.FirmwareRootPath))
            {
                uint updateFirmwareVersion = 0x0000;
                // Only files directly in the folder are examined, not those in subfolders.
                string[] filenames = System.IO.Directory.GetFiles(TorsaZoConfiguration.FirmwareRootPath);

                foreach (string filename in filenames)
                {
                    TorsaZo.Core.Recorder.FirmwareFileInfo firmwareFileInfo = null;

                    // Without a RecorderManager no file info can be read, so no file matches and
                    // the empty name is returned.
                    if (ToolsManager.Instance.DefaultTool.RecorderManager != null)
                    {
                        firmwareFileInfo = ToolsManager.Instance.DefaultTool.RecorderManager.GetFirmwareFileInfo(filename);
                    }

                    // ToolTypes is tested as a bit set: the file must carry every bit of toolType.
                    if (firmwareFileInfo != null && (firmwareFileInfo.ToolTypes & toolType) == toolType)
                    {
                        ushort firmwareBaseVersion = FirmwareFormatter.GetBaseVersion(firmwareFileInfo.SwVersion);
                        // Only files on the device's base version are kept, so a higher version
                        // built for another base version is ignored.
                        if (firmwareBaseVersion == baseVersion)
                        {
                            // Keeps the highest SwVersion. Example: matching files with versions
                            // 5, 9 and 7 in that order end with 9, because 7 is not greater than
                            // 9. Since the test is strictly greater, of two files with equal
                            // versions the one listed first wins.
                            if (firmwareFileInfo.SwVersion > updateFirmwareVersion)
                            {
                                autoFirmwareFileName = filename;
                                // uiFirmwareVersion is a ref parameter so the caller gets the
                                // chosen version with the name; it is written only when a file is
                                // chosen.
                                uiFirmwareVersion = firmwareFileInfo.SwVersion;
                                updateFirmwareVersion = uiFirmwareVersion;
                            }
                        }
                    }
                }
            }

            return autoFirmwareFileName;
        }

        /// <summary>
        /// Updates firmware old manner
        /// </summary>
        /// <param name="deviceDescriptor">the device descriptor</param>
        /// <returns>Returns the result if a firmware update was started</returns>
        protected bool UpdateFirmwareOld(DeviceDescriptor deviceDescriptor)
        {
            // Stays false for the Manual and No behaviours and when the Auto path is cancelled or
            // throws.
            bool firmwareStarted = false;

            if (deviceDescriptor != null)
            {
                Tool t = ToolsManager.Instance.GetTool(deviceDescriptor.SerialDeviceNumber);

                // Nothing happens for an unknown serial number or a device that is not available.
                if (t != null && deviceDescriptor.IsAvailable)
                {
                    // The base version stays 0 when there is no RecorderManager and is then passed
                    // on to the file search and the prompts.
                    ushort baseVersion = 0;
                    if (ToolsManager.Instance.DefaultTool.RecorderManager != null)
                    {
                        baseVersion = ToolsManager.Instance.DefaultTool.RecorderManager.GetFirmwareBaseVersion(t.DeviceDescriptor.DeviceId);
                    }
                    
                    // The device's FirmwareUpdateBehaviour picks the path: Auto searches for a
                    // file, Manual asks Yes/No before a file dialog, No only shows a message with
                    // the tool name and version.
                    switch (deviceDescriptor.FirmwareUpdateBehaviour)
                    {
                        case FirmwareUpdateBehaviour.Auto:

                            try
                            {
                                // find the latest matching firmware file
                                uint firmwareVersion = 0x0000;
                                // Finds the newest file matching this tool's type and base
                                // version; an empty name means none was found.
                                string autoFirmwareFileName = FindLatestFirmwareFilename(t, baseVersion, ref firmwareVersion);

                                // Check if file exists
                                if (!System.IO.File.Exists(autoFirmwareFileName))
                                {
                                    // No matching file falls back to the manual Yes/No prompt and
                                    // file dialog.
                                    firmwareStarted = ManualDownloadFirmware(t.Name, deviceDescriptor, baseVersion);
                                }
                                else
                                {
                                    // auto update firmware
                                    using (AutoFirmwareUpdateForm autoFirmwareUpdateForm = new AutoFirmwareUpdateForm())
                                    {
                                        // CFV, BV and BFV are set from the device's current
                                        // version, the base version and the found file's version,
                                        // in that order.
                                        autoFirmwareUpdateForm.ToolName = t.Name;
                                        autoFirmwareUpdateForm.CFV = deviceDescriptor.FirmwareVersion;
                                        autoFirmwareUpdateForm.BV = baseVersion;
                                        FirmwareFileInfo firmwareFileInfo = null;
                                        // File info is read again for the chosen file; if it
                                        // cannot be read, BFV stays unset on the form.
                                        if (ToolsManager.Instance.DefaultTool.RecorderManager != null)
                                        {
                                            firmwareFileInfo = ToolsManager.Instance.DefaultTool.RecorderManager.GetFirmwareFileInfo(autoFirmwareFileName);
                                        }

                                        if (firmwareFileInfo != null)
                                        {
                                            autoFirmwareUpdateForm.BFV = firmwareFileInfo.SwVersion;
                                        }
                                        
                                        // OK leads to the file dialog and Yes downloads
                                        // autoFirmwareFileName; Cancel and any other result leave
                                        // firmwareStarted false.
                                        switch (autoFirmwareUpdateForm.ShowDialog())
                                        {
                                            case DialogResult.OK: // load manual
                                                firmwareStarted = this.SelectDownloadFirmware(deviceDescriptor);
                                                break;
                                            case DialogResult.Yes: // load automatic
                                                firmwareStarted = this.AutoDownloadFirmware(autoFirmwareFileName, deviceDescriptor);
                                                break;
                                            case DialogResult.Cancel: // not interested
                                                break;
                                        }
                                    }
                                }
                            }
                            catch (RecorderChannelException ex)
                            {
                                // A RecorderChannelException from the search or a download is
                                // logged and the method returns false instead of passing it on.
                                this.m_logger.Publish(ex, ExceptionTraceLevel.Error, TraceClass.BCTraceApplicationLevel, new int[0]);
                            }

                            break;

                        case FirmwareUpdateBehaviour.Manual:
                            // The prompt's result is not kept, so this branch returns false even
                            // when a download ran.
                            ManualDownloadFirmware(t.Name, deviceDescriptor, baseVersion);
                            break;

                        case FirmwareUpdateBehaviour.No:
                            // Only informs the user; no download is offered.
                            MessageBox.Show(Translation.StartPgNotAllowedFirmwareDeviceMsgFormat(t.Name, FirmwareFormatter.FullVersion(deviceDescriptor.FirmwareVersion)), Translation.StgFrmMsgAttention, MessageBoxButtons.OK);
                            break;
                    }
                }
            }

            return firmwareStarted;
        }
        
        /// <summary>
        /// Updates firmwares
        /// </summary>
        /// <param name="deviceDescriptor">the device descriptor</param>
        protected void UpdateFirmware(DeviceDescriptor deviceDescriptor)
        {
            // When called off the control's thread, BeginInvoke reposts the same call to the UI
            // thread and returns at once, so the caller never waits for the dialogs.
            if (this.InvokeRequired)
            {
                UpdateFirmwareCallback d = new UpdateFirmwareCallback(this.UpdateFirmware);
                this.BeginInvoke(d, new object[] { deviceDescriptor });
            }
            else
            {
                bool firmwareStarted = false;

                // m_deviceDescriptor is set before any download because OnDownloadFirmwareTask
                // takes the board number from it, and UpdateStartArea and clbUpdateFirmware_Click
                // are given it as the current device; a null argument replaces it with null.
                m_deviceDescriptor = deviceDescriptor;

                if (m_deviceDescriptor != null)
                {
                    // Old goes through the behaviour-driven update, New only shows a message, Ok
                    // may offer a newer compatible file; any other state does nothing in this
                    // switch.
                    switch (m_deviceDescriptor.FirmwareState)
                    {
                        case FirmwareState.Old:

                            firmwareStarted = this.UpdateFirmwareOld(m_deviceDescriptor);

                            break;
                        case FirmwareState.New:

                            // The message is skipped when no tool is registered for the serial
                            // number.
                            Tool t = ToolsManager.Instance.GetTool(m_deviceDescriptor.SerialDeviceNumber);

                            if (t != null)
                            {
                                MessageBox.Show(Translation.StartPgFirmwareDeviceNewMsgFormat(t.Name, FirmwareFormatter.FullVersion(m_deviceDescriptor.FirmwareVersion)),
                                                Translation.StgFrmMsgAttention, MessageBoxButtons.OK);
                            }

                            break;
                        case FirmwareState.Ok:

                            // offer compatibility update, if one is available and behaviour is automatic
                            firmwareStarted = this.MaybeUpdateFirmware(m_deviceDescriptor);

                            break;
                    }

                    // When nothing was reported as downloaded, a device whose state is Ok is
                    // started. The state is read again here because DownloadFirmware sets it to Ok
                    // whenever its return code is zero or more.
                    if (!firmwareStarted)
                    {
                        if (m_deviceDescriptor != null && m_deviceDescriptor.FirmwareState == FirmwareState.Ok)
                        {
                            if (ToolsManager.Instance.DefaultTool.RecorderManager != null)
                            {
                                Tool tool = null;

                                // The tool is looked up from the argument, which is the same
                                // object as m_deviceDescriptor here; starting needs a
                                // RecorderManager and an available device.
                                tool = ToolsManager.Instance.GetTool(deviceDescriptor.SerialDeviceNumber);
                                if (tool != null && tool.DeviceDescriptor != null)
                                {
                                    if (tool.DeviceDescriptor.IsAvailable)
                                    {
                                        // Firmware is started on the tool's own board number.
                                        ToolsManager.Instance.DefaultTool.RecorderManager.StartFirmware(tool.DeviceDescriptor.BoardNumber);
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Lets the user select a firmware file and downloads it to the device.
        /// </summary>
        /// <param name="deviceDescriptor">the device descriptor</param>
        /// <returns>Returns a value indicating whether firmware was downloaded</returns>
        private bool SelectDownloadFirmware(DeviceDescriptor deviceDescriptor)
        {
            // Stays false when the dialog is cancelled.
            bool firmwareStarted = false;

            using (OpenFileDialog openFileDialog = new OpenFileDialog())
            {
                // RestoreDirectory puts the process's current directory back after the dialog
                // closes; the dialog opens in the firmware root folder with the translated filter.
                openFileDialog.RestoreDirectory = true;
                openFileDialog.Filter = Translation.StartPgFirmwareDefaultFiltering;
                openFileDialog.InitialDirectory = TorsaZoConfiguration.FirmwareRootPath;

                if (openFileDialog.ShowDialog() == DialogResult.OK)
                {
                    // The chosen file is not checked against tool type or base version, unlike the
                    // automatic search.
                    firmwareStarted = DownloadFirmware(openFileDialog.FileName, deviceDescriptor);
                }
            }

            return firmwareStarted;
        }

        /// <summary>
        /// Downloads the firmware.
        /// </summary>
        /// <param name="sender">Sender of the event</param>
        /// <param name="e">Event arguments</param>
        private void OnDownloadFirmwareTask(object sender, WaitingEventArgs e)
        {
            // DownloadFirmware puts the file name into the waiting form's Param and this handler
            // reads it back from e.Param; with no parameter nothing is done.
            if (e.Param != null)
            {
                try
                {
                    if (ToolsManager.Instance.DefaultTool.RecorderManager != null)
                    {
                        // The board number comes from m_deviceDescriptor, not from a parameter, so
                        // UpdateFirmware must have set it to the target device before the
                        // download.
                        ToolsManager.Instance.DefaultTool.RecorderManager.DownloadFirmware(Convert.ToString(e.Param), m_deviceDescriptor.BoardNumber);
                    }
                }
                catch (RecorderChannelException ex)
                {
                    // The failure is logged and its return code handed back through e.RetCode, so
                    // the waiting form can report it to DownloadFirmware.
                    this.m_logger.Publish(ex, ExceptionTraceLevel.Error, TraceClass.BCTraceApplicationLevel, new int[0]);
                    e.RetCode = ex.ReturnCode;
                }
            }
        }

        /// <summary>
        /// Downloads the firmware.
        /// </summary>
        /// <param name="firmwareFileName">the firmware filename</param>
        /// <param name="deviceDescriptor">the device descriptor</param>
        /// <returns>Returns a value indicating whether firmware was downloaded</returns>
        private bool DownloadFirmware(string firmwareFileName, DeviceDescriptor deviceDescriptor)
        {
            bool downloaded = false;

            if (ToolsManager.Instance.DefaultTool.RecorderManager != null)
            {
                // Device listening is stopped for the whole download and restarted afterwards.
                ToolsManager.Instance.DefaultTool.RecorderManager.StopDeviceListening();
            }

            // The waiting form shows progress and runs OnDownloadFirmwareTask as its work; Param
            // carries the file name in and RetCode the outcome out.
            WaitingForm waitingForm = new WaitingForm(Translation.StartPgDownloadFirmwareMsg, Translation.PrnRptSavingWaitMsg, Translation.BtnAbortText, BrandingSettings.Instance.GetBrandingLanguage().Icon, Images.bc_logo, 100, WaitingControlSelected.Progress);
            waitingForm.Param = firmwareFileName;
            waitingForm.WaitingProc += new EventHandler<WaitingEventArgs>(this.OnDownloadFirmwareTask);
            // StartWithoutAbort's result is only provisional; it remains the answer only when
            // RetCode is negative or there is no RecorderManager.
            downloaded = waitingForm.StartWithoutAbort();

            // Pending window messages are processed before the device is touched again.
            Application.DoEvents();

            // A RetCode of zero or more marks the firmware state Ok, but only exactly zero counts
            // as downloaded. Example: RetCode 0 gives true, RetCode 3 gives state Ok and false,
            // RetCode -1 shows the error message.
            if (waitingForm.RetCode >= 0)
            {
                deviceDescriptor.FirmwareState = FirmwareState.Ok;
                if (ToolsManager.Instance.DefaultTool.RecorderManager != null)
                {
                    // Listening is restarted on both paths to balance the stop before the
                    // download.
                    ToolsManager.Instance.DefaultTool.RecorderManager.StartDeviceListening();
                    downloaded = (waitingForm.RetCode == 0);
                }
            }
            else
            {
                if (ToolsManager.Instance.DefaultTool.RecorderManager != null)
                {
                    ToolsManager.Instance.DefaultTool.RecorderManager.StartDeviceListening();
                }

                // The error box appears after listening has been restarted, so devices are watched
                // again while the user reads it.
                MessageBox.Show(Translation.StartPgDownloadFailedMsg, Translation.MsgErrorCaption);
            }

            return downloaded;
        }

        /// <summary>
        /// Downloads the firmware automatically.
        /// </summary>
        /// <param name="autoFirmwareFileName">the firmware filename</param>
        /// <param name="deviceDescriptor">the device descriptor</param>
        /// <returns>Returns a value indicating whether firmware was downloaded</returns>
        protected bool AutoDownloadFirmware(string autoFirmwareFileName, DeviceDescriptor deviceDescriptor)
        {
            // Runs the same steps as for a hand-picked file; the name is not checked again here.
            return this.DownloadFirmware(autoFirmwareFileName, deviceDescriptor);
        }

        /// <summary>
        /// Gets a value indicating whether the firmware is updated
        /// </summary>
        /// <param name="deviceDescriptor">The deviceDescriptor</param>
        /// <returns>Returns a value indicating whether firmware is updated</returns>
        protected bool MaybeUpdateFirmware(DeviceDescriptor deviceDescriptor)
        {
            bool firmwareStarted = false;

            // Acts only for devices set to Auto; Manual and No devices get no offer on this path.
            if (deviceDescriptor != null && deviceDescriptor.FirmwareUpdateBehaviour == FirmwareUpdateBehaviour.Auto)
            {
                Tool t = ToolsManager.Instance.GetTool(deviceDescriptor.SerialDeviceNumber);

                if (t != null && deviceDescriptor.IsAvailable)
                {
                    try
                    {
                        ushort baseVersion = 0;
                        if (ToolsManager.Instance.DefaultTool.RecorderManager != null)
                        {
                            baseVersion = ToolsManager.Instance.DefaultTool.RecorderManager.GetFirmwareBaseVersion(t.DeviceDescriptor.DeviceId);
                        }

                        // firmwareVersion stays 0 when no file matches, so the comparison below is
                        // false and no prompt appears.
                        uint firmwareVersion = 0x0000;
                        string autoFirmwareFileName = this.FindLatestFirmwareFilename(t, baseVersion, ref firmwareVersion);
                        // Offered only when the file is strictly newer. Example: a device on
                        // 0x0103 and a newest matching file of 0x0105 gives a prompt; equal
                        // versions do not.
                        if (firmwareVersion > deviceDescriptor.FirmwareVersion)
                        {
                            DialogResult dialogResult = MessageBox.Show(Translation.StartPgFirmwareUpdateCompatMsgFormat(t.Name, FirmwareFormatter.FullVersion(deviceDescriptor.FirmwareVersion),
                                                                                                                         FirmwareFormatter.FullVersion(firmwareVersion)), Translation.AutoFwTitle, MessageBoxButtons.OKCancel);

                            // Only OK starts the download; Cancel returns false.
                            if (dialogResult == DialogResult.OK)
                            {
                                firmwareStarted = this.AutoDownloadFirmware(autoFirmwareFileName, deviceDescriptor);
                            }
                        }
                    }
                    catch (RecorderChannelException ex)
                    {
                        // Recorder exceptions are logged and reported as no update started.
                        this.m_logger.Publish(ex, ExceptionTraceLevel.Error, TraceClass.BCTraceApplicationLevel, new int[0]);
                    }
                }
            }

            return firmwareStarted;
        }
        
        /// <summary>
        /// Die Demos sind vorhanden: ja/nein.
        /// </summary>
        /// <returns>Return ture -> yes, false -> no</returns>
        protected bool HasDemoFiles()
        {
            // Only the top level of the demo folder counts; an existing but empty folder means no
            // demos.
            if (System.IO.Directory.Exists(TorsaZoConfiguration.DemoRootPath) &&
                System.IO.Directory.GetFiles(TorsaZoConfiguration.DemoRootPath).Length > 0)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Starts a new quick measurement.
        /// </summary>
        private void NewQuickMeasurement()
        {
            // The guard is static and so shared by every instance of this class; while one action
            // runs, a second click that reaches this or ResumeLastMesurement returns at once.
            if (!m_skipDoubleClick)
            {
                m_skipDoubleClick = true;

                if (ToolsManager.Instance.SelectedTool != null)
                {
                    // The previous cursor is saved here and restored after the work.
                    Cursor cursor = Cursor.Current;
                    Cursor.Current = Cursors.WaitCursor;

                    // Refresh repaints the page right away, before the blocking work below.
                    this.Refresh();

                    // Channel types follow the selected tool's device id and mode, as
                    // MultipleSelectedChannelTypes decides.
                    DEVICE_CHANNEL_TYPE[] channelTypes = MultipleSelectedChannelTypes();

                    // Viewers are opened on the default network; only on success is that network
                    // stored as last used and the quick measurement started, which needs
                    // SetToolController to have been called.
                    if (ToolsController.OpenNetworkViewers(ToolsManager.Instance.SelectedTool, Network.NetworkDefault, channelTypes))
                    {
                        ToolsController.AssignLastUsedNetwork(Network.NetworkDefault);
                        m_toolsController.StartQuickMeasurement(ToolsManager.Instance.SelectedTool, channelTypes);                        
                    }
                    else
                    {
                        ExceptionMessageBox.ShowFriendlyErrorMessage(Translation.MsgErrorCaption, Translation.ToolNotOpen);
                    }

                    Cursor.Current = cursor;
                }
                
                // The guard is cleared even when no tool is selected, so the next click is
                // handled.
                m_skipDoubleClick = false;
            }
        }

        /// <summary>
        /// Resume the measurement.
        /// </summary>
        private void ResumeLastMesurement()
        {
            if (!m_skipDoubleClick)
            {
                Cursor cursor = Cursor.Current;
                Cursor.Current = Cursors.WaitCursor;

                m_skipDoubleClick = true;

                // Nothing is opened unless a last used network exists, some tool is available and
                // one is selected; the guard and cursor are restored on every path.
                if (Network.LastUsedNetwork != null)
                {
                    if (m_toolsController.IsAnyToolAvailable())
                    {
                        if (ToolsManager.Instance.SelectedTool != null)
                        {
                            this.Refresh();

                            if (!ToolsController.OpenNetworkViewers(ToolsManager.Instance.SelectedTool, Network.LastUsedNetwork, MultipleSelectedChannelTypes()))
                            {
                            }
                        }
                    }
                }

                m_skipDoubleClick = false;
                
                Cursor.Current = cursor;
            }
        }

        /// <summary>
        /// Resume an existing measurement
        /// </summary>
        private void ResumeExistingMeasurement()
        {
            Network assignedNetwork = null;

            // The picker lists all available networks for the selected tool; Cancel leaves
            // assignedNetwork null and the action ends after the repaint.
            using (SimpleNetworkAssignmentForm snaf = new SimpleNetworkAssignmentForm(NetworkOption.AllAvailable, false))
            {
                snaf.Tool = ToolsManager.Instance.SelectedTool;
                snaf.Initialize();
                if (snaf.ShowDialog() == DialogResult.OK)
                {
                    assignedNetwork = snaf.Network;
                }

                // The page is repainted after the dialog closes, whatever the result.
                this.Refresh();
            }

            if (assignedNetwork != null)
            {
                Cursor cursor = Cursor.Current;
                Cursor.Current = Cursors.WaitCursor;

                if (m_toolsController.IsAnyToolAvailable())
                {
                    if (ToolsManager.Instance.SelectedTool != null)
                    {
                        // On success the chosen network is handed to AssignLastUsedNetwork; on
                        // failure an error message is shown.
                        if (ToolsController.OpenNetworkViewers(ToolsManager.Instance.SelectedTool, assignedNetwork, MultipleSelectedChannelTypes()))
                        {
                            ToolsController.AssignLastUsedNetwork(assignedNetwork);
                        }
                        else
                        {
                            ExceptionMessageBox.ShowFriendlyErrorMessage(Translation.MsgErrorCaption, Translation.ToolNotOpen);
                        }
                    }
                }

                Cursor.Current = cursor;
            }
        }

        /// <summary>
        /// Create a new project and a network
        /// </summary>
        private void NewProjectAndNetwork()
        {
            Network assignedNetwork = null;
            // get project and network name
            using (NewProjectAndNetworkForm newForm = new NewProjectAndNetworkForm())
            {
                // The dialog is shown only when Initialize succeeds; otherwise assignedNetwork
                // stays null.
                if (newForm.Initialize())
                {
                    if (newForm.ShowDialog() == DialogResult.OK)
                    {
                        assignedNetwork = newForm.Network;
                    }
                }

                this.Refresh();
            }

            if (assignedNetwork != null)
            {
                if (m_toolsController.IsAnyToolAvailable())
                {
                    if (ToolsManager.Instance.SelectedTool != null)
                    {
                        // The application-wide wait cursor covers the open; it is reset after the
                        // if blocks on every path.
                        Application.UseWaitCursor = true;
                        if (ToolsController.OpenNetworkViewers(ToolsManager.Instance.SelectedTool, assignedNetwork, MultipleSelectedChannelTypes()))
                        {
                            ToolsController.AssignLastUsedNetwork(assignedNetwork);
                        }
                    }
                }
            }

            Application.UseWaitCursor = false;
        }

        /// <summary>
        /// Open an existing measurement
        /// </summary>
        private void OpenExistingMeasurement()
        {
            Network assignedNetwork = null;
            // get project and network name
            using (SimpleNetworkAssignmentForm snaf = new SimpleNetworkAssignmentForm(NetworkOption.WithStateFile, false))
            {
                // No tool is given, and the option asks for networks that have a state file.
                snaf.Tool = null;

                snaf.Initialize();
                if (snaf.ShowDialog() == DialogResult.OK)
                {
                    assignedNetwork = snaf.Network;
                }
            }

            if (assignedNetwork != null)
            {
                // find snapshot of network based on database info / file name pattern /
                FileInfo[] files = DiagnoseUtils.GetLastSnaphotFiles(assignedNetwork, ".*");

                // Every snapshot file whose document info allows opening is opened; other files
                // are passed over without a message.
                foreach (FileInfo fileInfo in files)
                {
                    TorsaZoFile torsaZoFile = new TorsaZoFile(fileInfo.FullName);

                    if (torsaZoFile != null && torsaZoFile.DocumentInfo != null && torsaZoFile.DocumentInfo.CanOpenDocument)
                    {
                        MainController.OpenDocument(torsaZoFile.DocumentInfo);
                    }
                }
            }
        }

        /// <summary>
        /// Open an example measurement
        /// </summary>
        private void OpenExampleMeasurement()
        {
            if (HasDemoFiles())
            {
                // do not close startpage for demo documents
                this.Refresh();
                // Every file at the top level of the demo folder is tried; the start page stays
                // open.
                string[] filenames = System.IO.Directory.GetFiles(TorsaZoConfiguration.DemoRootPath);

                foreach (string filename in filenames)
                {
                    TorsaZoFile torsaZoFile = new TorsaZoFile(filename); // does not throw exception

                    if (torsaZoFile != null && torsaZoFile.DocumentInfo != null && torsaZoFile.DocumentInfo.CanOpenDocument)
                    {
                        MainController.OpenDocument(torsaZoFile.DocumentInfo);
                    }
                }
            }
            else
            {
                // Missing demos are reported and the start area is redrawn for the current device.
                MessageBox.Show(Translation.StartDemoFilesMissing);
                UpdateStartArea(m_deviceDescriptor);
            }
        }
        
        /// <summary>
        /// startpage template visible changed handler
        /// </summary>
        /// <param name="sender">sender object</param>
        /// <param name="e">event args</param>
        protected void StartPageViewerControl_VisibleChanged(object sender, EventArgs e)
        {
            // The redraw is skipped until SetToolController has run.
            if (this.m_toolsController != null)
            {
                this.UpdateStartArea(m_deviceDescriptor);
            }
        }

        /// <summary>
        /// NewQuickMeasurement LinkLabel Click handler.
        /// </summary>
        /// <param name="sender">Event sender.</param>
        /// <param name="e">Empty event.</param>
        protected void NewQuickMeasurement_Click(object sender, EventArgs e)
        {
            // Each link handler only forwards to its private action; the re-entry guard lives in
            // NewQuickMeasurement and ResumeLastMesurement, not in the handlers.
            this.NewQuickMeasurement();
        }

        /// <summary>
        /// ResumeLastMesurement LinkLabel Click handler.
        /// </summary>
        /// <param name="sender">Event sender.</param>
        /// <param name="e">Empty event.</param>
        protected void ResumeLastMesurement_Click(object sender, EventArgs e)
        {
            this.ResumeLastMesurement();
        }

        /// <summary>
        /// ResumeExistingMeasurement LinkLabel Click handler.
        /// </summary>
        /// <param name="sender">Event sender.</param>
        /// <param name="e">Empty event.</param>
        protected void ResumeExistingMeasurement_Click(object sender, EventArgs e)
        {
            this.ResumeExistingMeasurement();
        }

        /// <summary>
        /// NewProjectAndNetwork LinkLabel Click handler.
        /// </summary>
        /// <param name="sender">Event sender.</param>
        /// <param name="e">Empty event.</param>
        protected void NewProjectAndNetwork_Click(object sender, EventArgs e)
        {
            this.NewProjectAndNetwork();
        }

        /// <summary>
        /// OpenExistingMeasurement LinkLabel Click handler.
        /// </summary>
        /// <param name="sender">Event sender.</param>
        /// <param name="e">Empty event.</param>
        protected void OpenExistingMeasurement_Click(object sender, EventArgs e)
        {
            this.OpenExistingMeasurement();
        }

        /// <summary>
        /// OpenExampleMeasurement LinkLabel Click handler.
        /// </summary>
        /// <param name="sender">Event sender.</param>
        /// <param name="e">Empty event.</param>
        protected void OpenExampleMeasurement_Click(object sender, EventArgs e)
        {
            this.OpenExampleMeasurement();
        }

        /// <summary>
        /// Raised when a tool fw update.
        /// </summary>
        /// <param name="sender">The event sender</param>
        /// <param name="e">Empty event</param>
        protected void ToolsManagerInstance_FirmwareUpdate(object sender, EventArgs<DeviceDescriptor> e)
        {
            // e.Object is passed on to UpdateFirmware, which moves the work to the UI thread when
            // needed.
            this.UpdateFirmware(e.Object);
        }

        /// <summary>
        /// Raised when the last used network is deleted.
        /// </summary>
        /// <param name="sender">The event sender</param>
        /// <param name="e">Empty event</param>
        protected void LastUsedNetwork_Deleted(object sender, EventArgs e)
        {
            // The last used network is detached before the redraw, so UpdateStartArea runs after
            // the change.
            ToolsController.DettachLastUsedNetwork();
            this.UpdateStartArea(m_deviceDescriptor);
        }

        /// <summary>
        /// Raised when a tool fw update.
        /// </summary>
        /// <param name="sender">The event sender</param>
        /// <param name="e">Empty event</param>
        protected void clbUpdateFirmware_Click(object sender, EventArgs e)
        {
            // Runs the behaviour-driven update for the device last passed to UpdateFirmware,
            // whatever its firmware state; the result is not used.
            this.UpdateFirmwareOld(m_deviceDescriptor);
        }

        /// <summary>
        /// Upload measurements menu Tools --> Upload Measurements was hit.
        /// </summary>
        /// <param name="sender">The event sender</param>
        /// <param name="e">Empty event</param>
        protected void tsMenuItemMeasurementUploadMeasurements_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;

            // The upload dialog opens only when ToolsManager allows it; afterwards the cursor is
            // set to Default rather than back to the earlier cursor.
            if (ToolsManager.Instance.CanUploadMeasurements)
            {
                ToolsManager.Instance.SelectedTool.ShowUploadDialog();
            }

            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Releases the unmanaged resources used by the ControlBase and optionally
        /// releases the managed resources.
        /// </summary>
        /// <param name="disposing">
        /// true to release both managed and unmanaged resources; false to release
        /// only unmanaged resources.
        /// </param>
        protected override void Dispose(bool disposing)
        {
            // Designer components are disposed only on the managed path; base.Dispose always runs.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// INITIALIZE GUI-COMPONENTS.
        /// </summary>
        private void InitializeComponent()
        {
            this.ssStartPage = new System.Windows.Forms.StatusStrip();
            this.tsProgressLoading = new System.Windows.Forms.ToolStripProgressBar();
            this.ssStartPage.SuspendLayout();
            this.SuspendLayout();
            // 
            // ssStartPage
            // 
            this.ssStartPage.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsProgressLoading});
            this.ssStartPage.Location = new System.Drawing.Point(0, 106);
            this.ssStartPage.Name = "ssStartPage";
            this.ssStartPage.Size = new System.Drawing.Size(389, 22);
            this.ssStartPage.TabIndex = 1;
            this.ssStartPage.Text = "statusStrip1";
            // 
            // tsProgressLoading
            // 
            this.tsProgressLoading.Name = "tsProgressLoading";
            this.tsProgressLoading.Size = new System.Drawing.Size(100, 16);
            this.tsProgressLoading.Visible = false;
            // 
            // StartPageBaseViewer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.ssStartPage);
            this.Name = "StartPageBaseViewer";
            this.Controls.SetChildIndex(this.ssStartPage, 0);
            this.ssStartPage.ResumeLayout(false);
            this.ssStartPage.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
