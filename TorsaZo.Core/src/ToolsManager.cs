using System;
using System.Collections.Generic;
using System.Windows.Forms;

using TorsaZo.Configuration;
using TorsaZo.Configuration.Definitions;
using TorsaZo.Core.Exceptions;
using TorsaZo.Core.CustomEventArgs;
using TorsaZo.Logger;
using TorsaZo.Core.Viewers;


namespace TorsaZo.Core
{
    /// <summary>
    /// Manages all recorders/tools
    /// </summary>
    public class ToolsManager : IDisposable
    {
        private bool disposed = false;

        // the one and only instance
        private static ToolsManager m_instance = null;

        // the default tool is always available
        // it has no related device descriptor
        private Tool m_defaultTool;

        // the connected tool
        // a null reference shows that no tool is connected
        private Tool m_connectedTool;
        
        // device descriptors accessed by device serial number
        private Dictionary<uint, DeviceDescriptor> m_deviceDescriptors;
        
        // tool definitions accessed by device id
        private Dictionary<DEVICE_ID_TYPE, ToolDefinition> m_toolDefinitions;
        
        // instantiated tools, accessed by device serial number
        private Dictionary<uint, Tool> m_toolInstances;

        // the selected tool in the tools window
        private Tool m_selectedTool;
        
        private readonly ExceptionPublisher m_logger = new ExceptionPublisher(typeof(ToolsManager));

        // notification when new device is detected
        public event EventHandler<EventArgs<DeviceDescriptor>> NewDevice;

        // notification if measurement available counter is greater 0
        public event EventHandler<EventArgs<DeviceDescriptor>> ShowUploadMeasurementsRequired;

        // notification if device needs firmware update
        public event EventHandler<EventArgs<DeviceDescriptor>> FirmwareUpdate;

        //notification about upload measurement state
        public event EventHandler<EventArgs<bool>> UploadMeasurementsState;

        //notification about CanUploadMeasurements state
        public event EventHandler CanUploadMeasurementsChanged;

        // notification if device mode change is received
        public event EventHandler<EventArgs<DeviceDescriptor>> DeviceModeUpdate;

        /// <summary>
        /// Instances are created only through Instance.
        /// </summary>
        private ToolsManager()
        {
            // nothing to do here
        }

        public static ToolsManager Instance
        {
            get
            {
                // Initialize runs while the lock is held, so a second thread waits until the
                // instance is fully set up. The lock is re-entrant, though, and m_instance is
                // assigned before Initialize runs, so code called from Initialize that reads
                // Instance on the same thread gets this half-initialized object.
                lock (m_synkObj)
                {
                    if (m_instance == null)
                    {
                        m_instance = new ToolsManager();
                        m_instance.Initialize();
                    }

                    return m_instance;
                }
            }
        }

        /// <summary>
        /// Defines if measurement files can be uploaded
        /// </summary>
        public bool CanUploadMeasurements
        {
            get
            {
                // Upload is offered only while nothing is connected. Any nonzero MeasAvailCount on
                // the selected device qualifies here, while the prompt in
                // ShowUploadMeasurementsIfPending additionally requires MeasAvailCountReady > 0.
                return ((this.ConnectedTool == null) &&
                        (this.SelectedTool != null) &&
                        (this.SelectedTool.DeviceDescriptor != null) &&
                        (this.SelectedTool.DeviceDescriptor.MeasAvailCount != 0));
            }
        }

        /// <summary>
        /// the default tool
        /// </summary>
        public Tool DefaultTool
        {
            get
            {
                return m_defaultTool;
            }
        }

        /// <summary>
        /// the connected tool
        /// </summary>
        public Tool ConnectedTool
        {
            // Reading this property has a side effect. If the connected device's state no longer
            // carries the ToolStateConnected flag, the reference is cleared and
            // CanUploadMeasurementsChanged is raised. A handler that reads ConnectedTool again
            // sees null and raises nothing more.
            get
            {
                if (m_connectedTool != null)
                {
                    // A tool without a device descriptor, such as the default tool, is never
                    // dropped here.
                    if (m_connectedTool.DeviceDescriptor != null)
                    {
                        if ((m_connectedTool.DeviceDescriptor.DeviceState & DeviceState.ToolStateConnected) == 0)
                        {
                            // the connected tool is disconnected
                            m_connectedTool = null;
                            this.OnCanUploadMeasurementsChanged(new EventArgs());
                        }
                    }
                }

                return m_connectedTool;
            }
        }

        /// <summary>
        /// the currently selected tool
        /// </summary>
        public Tool SelectedTool
        {
            get
            {
                return m_selectedTool;
            }
            set
            {
                // The event fires only when the reference actually changes.
                if (m_selectedTool != value)
                {
                    m_selectedTool = value;
                    this.OnCanUploadMeasurementsChanged(new EventArgs());
                }
            }
        }

        /// <summary>
        /// the number of available devices
        /// </summary>
        public int AvailableDevicesCount
        {
            get 
            {
                int ret = 0;

                // Counts by the ToolStateNotAvailable flag in DeviceState, whereas the other
                // queries use IsAvailable.
                foreach (DeviceDescriptor dd in m_deviceDescriptors.Values)
                {
                    if ((dd.DeviceState & DeviceState.ToolStateNotAvailable) == 0)
                    {
                        ret++;
                    }
                }

                return ret;
            }
        }

        // Dispose() calls Dispose(true)  
        public void Dispose()
        {
            Dispose(true);
            // tell the GC that the Finalize process no longer needs to be run for this object.
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// clean up resources and object references
        /// </summary>
        /// <param name="disposing">true if called from Dispose()</param>
        protected virtual void Dispose(bool disposing)
        {
            // A repeated Dispose call does nothing.
            if (!this.disposed)
            {
                // On the finalizer path no other managed objects are touched, since they may
                // already have been finalized.
                if (disposing)
                {
                    // close all communication threads etc. of the tools
                    foreach (Tool tool in m_toolInstances.Values)
                    {
                        // Devices without their own definition share the m_defaultTool reference,
                        // so the default tool can get Dispose here as well as below.
                        tool.Dispose();
                    }

                    // Listening is stopped and the handlers are detached before the default tool
                    // is disposed, so no further device notification reaches this manager.
                    m_defaultTool.RecorderManager.StopDeviceListening();
                    m_defaultTool.RecorderManager.DeviceNotification -= RecorderManager_DeviceNotification;
                    m_defaultTool.RecorderManager.DeviceModeNotification -= RecorderManager_DeviceModeNotification;
                    m_defaultTool.Dispose();
                }
            }

            this.disposed = true;
        }

        ~ToolsManager()
        {
            // call dispose even if it is not called from a using statement
            this.Dispose(false);
        }

        /// <summary>
        /// query a tool instance with a specified device serial number
        /// </summary>
        /// <param name="serialDeviceNumber">the device serial number</param>
        /// <returns>
        /// instance of the tool with specified serial number
        /// null if no such tool is present
        /// </returns>
        public Tool GetTool(uint serialDeviceNumber)
        {
            // A tool is created only for serial numbers already known as descriptors. It is
            // created on first query and cached, so later calls return the same instance. The
            // cached value can be the shared default tool (no definition for the device id) or
            // null (creation failed), and either is stored and returned as is.
            if (m_deviceDescriptors.ContainsKey(serialDeviceNumber))
            {
                if (!m_toolInstances.ContainsKey(serialDeviceNumber))
                {
                    // instantiate the tool
                    Tool tool = CreateTool(m_deviceDescriptors[serialDeviceNumber]);
                    this.m_toolInstances.Add(serialDeviceNumber, tool);
                }

                return m_toolInstances[serialDeviceNumber];
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// query a list of all known device descriptors with the specified device type
        /// </summary>
        /// <param name="type">the device type</param>
        /// <returns>the matching device descriptors</returns>
        public List<DeviceDescriptor> GetDeviceDescriptors(DEVICE_ID_TYPE type)
        {
            // Unlike the parameterless overload, this includes devices that are currently
            // unavailable. The result is a new list, empty if nothing matches.
            List<DeviceDescriptor> ret = new List<DeviceDescriptor>();

            foreach (DeviceDescriptor dd in m_deviceDescriptors.Values)
            {
                if (dd.DeviceId == type)
                {
                    ret.Add(dd);
                }
            }

            return ret;
        }

        /// <summary>
        /// query a list of all available device descriptors
        /// </summary>
        /// <returns>the available device descriptors</returns>
        public List<DeviceDescriptor> GetDeviceDescriptors()
        {
            List<DeviceDescriptor> ret = new List<DeviceDescriptor>();

            foreach (DeviceDescriptor value in m_deviceDescriptors.Values)
            {
                if (value.IsAvailable)
                {
                    ret.Add(value);
                }
            }

            return ret;
        }

        /// <summary>
        /// notifies listeners if an available recorder has measurements ready for upload
        /// </summary>
        public void ShowUploadMeasurementsIfPending()
        {
            DeviceDescriptor recorderWithMeasurements = null;

            // If several available devices have measurements, only the last one met in dictionary
            // enumeration order is reported, and that order is not defined.
            foreach (DeviceDescriptor dd in m_deviceDescriptors.Values)
            {
                if ((dd.IsAvailable) && (dd.MeasAvailCount != 0))
                {
                    recorderWithMeasurements = dd;
                }
            }

            if (recorderWithMeasurements != null)
            {
                // The prompt is raised only for a device with firmware in the Ok state and both
                // counters positive.
                if (recorderWithMeasurements.FirmwareState == FirmwareState.Ok)
                {
                    if ((recorderWithMeasurements.MeasAvailCount > 0) && (recorderWithMeasurements.MeasAvailCountReady > 0))
                    {
                        this.OnShowUploadMeasurementsRequired(new EventArgs<DeviceDescriptor>(recorderWithMeasurements));
                    }
                }
            }
        }

        /// <summary>
        /// set the tool connected state
        /// </summary>
        /// <param name="tool"></param>
        public void ConnectTool(Tool tool)
        {
            // The previous tool's active document is closed even when the same tool is connected
            // again.
            if (m_connectedTool != null)
            {
                if (m_connectedTool.DocumentInfo != null)
                {
                    // close the active document
                    m_connectedTool.DocumentInfo.CloseDocument();
                }
            }

            m_connectedTool = tool;
            // The tool must be non-null and have an assigned network, because both are
            // dereferenced here to remember the last connection.
            RecentData.Instance.LastConnectedTool = m_connectedTool.Name;
            RecentData.Instance.LastUsedNetwork = m_connectedTool.AssignedNetwork.Name;

            // update the tool state
            if (m_defaultTool != null)
            {
                if ((m_connectedTool != null) && (m_connectedTool.DeviceDescriptor != null))
                {
                    // This assigns the whole flag set rather than OR-ing in a flag, so any other
                    // state flags are dropped. The ConnectedTool getter later tests exactly this
                    // flag to decide whether the tool is still connected.
                    m_connectedTool.DeviceDescriptor.DeviceState = DeviceState.ToolStateConnected;
                }
            }

            this.OnCanUploadMeasurementsChanged(new EventArgs());
        }

        /// <summary>
        /// releases the connected tool
        /// </summary>
        /// <param name="tool">the tool to be diconnected. Use ConnectedTool to disconnect the current tool.</param>
        public void DisconnectTool(Tool tool)
        {
            // A null tool is allowed. The connection is cleared either way, even when the passed
            // tool is not the connected one.
            if (tool != null)
            {
                tool.Disconect();
            }

            // no tool is connected
            m_connectedTool = null;
            this.OnCanUploadMeasurementsChanged(new EventArgs());
        }

        /// <summary>
        /// Return an instance of a DocumentInfoTool or a DocumentInfoToolMultiChannel according to the given tool definition
        /// </summary>
        /// <param name="toolDefiniton">Defines how many channels exists in tool</param>
        /// <param name="tool">the tool reference</param>
        /// <returns>the new document info</returns>
        public static DocumentInfoTool GetDocumentInfo(ToolDefinition toolDefiniton, Tool tool)
        {
            // Returns null when the tool is null or the definition has no channel array or an
            // empty one. For example, 3 channel definitions give a multi-channel document info,
            // and 1 gives a single-channel one bound to channel 0.
            if ((tool != null) && (toolDefiniton.RecChannelDefinition != null))
            {
                if (toolDefiniton.RecChannelDefinition.Length > 1)
                {
                    return new DocumentInfoToolMultiChannel(tool);
                }
                else if (toolDefiniton.RecChannelDefinition.Length == 1)
                {
                    return new DocumentInfoTool(tool, toolDefiniton.RecChannelDefinition[0], toolDefiniton.Document);
                }

            }

            return null;
        }

        /// <summary>
        /// Lets outside code ask listeners to re-read CanUploadMeasurements.
        /// </summary>
        public void UploadMeasurementChanged()
        {
            OnCanUploadMeasurementsChanged(new EventArgs());
        }

        #region private utilities

        /// <summary>
        /// initialize the tools instance, set up the default tool only
        /// </summary>
        private void Initialize()
        {
            // create the default tool
            m_defaultTool = CreateTool(TorsaZoConfiguration.Core.DefaultToolDefinition);

            // create list of available device descriptors
            m_deviceDescriptors = new Dictionary<uint, DeviceDescriptor>();

            // subscribe to DeviceNotification and DeviceModeNotification
            m_defaultTool.RecorderManager.DeviceNotification += new EventHandler<EventArgs<DeviceDescriptor>>(RecorderManager_DeviceNotification);
            m_defaultTool.RecorderManager.DeviceModeNotification += new EventHandler<EventArgs<DeviceDescriptor>>(RecorderManager_DeviceModeNotification);

            // initialize tool defintions
            m_toolDefinitions = new Dictionary<DEVICE_ID_TYPE, ToolDefinition>();
            foreach (ToolDefinition toolDefinition in TorsaZoConfiguration.Core.Tools)
            {
                // Each device id may have only one tool definition; a duplicate aborts
                // initialization with a FatalException.
                if (m_toolDefinitions.ContainsKey(toolDefinition.DeviceId))
                {
                    throw new FatalException("Duplicate definiton of tool for Device Id: " + toolDefinition.DeviceId);
                }

                m_toolDefinitions.Add(toolDefinition.DeviceId, toolDefinition);
            }

            // initialize tool instances
            m_toolInstances = new Dictionary<uint, Tool>();
        }

        /// <summary>
        /// This only adds serial numbers not yet known. Existing descriptors are kept and none are
        /// removed. It does nothing while the default tool or its RecorderManager is missing.
        /// </summary>
        public void CreateDeviceDescriptorsList()
        {
            if (m_defaultTool != null && m_defaultTool.RecorderManager != null )
            {
                List<DeviceDescriptor> availableDeviceDescriptors = m_defaultTool.RecorderManager.GetDevicesList();

                foreach (DeviceDescriptor dd in availableDeviceDescriptors)
                {
                    if (!m_deviceDescriptors.ContainsKey(dd.SerialDeviceNumber))
                    {
                        m_deviceDescriptors.Add(dd.SerialDeviceNumber, dd);
                    }
                }
            }
        }

        private void RecorderManager_DeviceNotification(object sender, EventArgs<DeviceDescriptor> e)
        {
            try
            {
                DeviceDescriptor dd = null;
                bool notifyUpdate = false;

                // For a known serial number, the stored descriptor object is updated field by
                // field rather than replaced, so references to it held elsewhere keep seeing
                // current values.
                if (m_deviceDescriptors.ContainsKey(e.Object.SerialDeviceNumber))
                {
                    dd = m_deviceDescriptors[e.Object.SerialDeviceNumber];

                    // tool was unavailable but is now available
                    if (!dd.IsAvailable && e.Object.IsAvailable)
                    {
                        notifyUpdate = true;
                    }

                    dd.IsAvailable = e.Object.IsAvailable;
                    dd.TimeStampDetected = e.Object.TimeStampDetected;
                    dd.TimeStampMissed = e.Object.TimeStampMissed;
                    dd.MeasAvailCount = e.Object.MeasAvailCount;
                    dd.MeasAvailCountReady = e.Object.MeasAvailCountReady;
                    dd.HardwareVersion = e.Object.HardwareVersion;
                    dd.HardwareRevision = e.Object.HardwareRevision;
                    dd.BootblockVersion = e.Object.BootblockVersion;
                    dd.BootblockVersionString = e.Object.BootblockVersionString;
                    dd.FirmwareId = e.Object.FirmwareId;
                    dd.FirmwareVersion = e.Object.FirmwareVersion;
                    dd.FirmwareVersionString = e.Object.FirmwareVersionString;
                    dd.FirmwareState = e.Object.FirmwareState;
                    dd.FirmwareUpdateBehaviour = e.Object.FirmwareUpdateBehaviour;

                    // take over the device mode if the device is available, otherwise reset it
                    if (dd.IsAvailable)
                    {
                        dd.DeviceModeInfo  = e.Object.DeviceModeInfo;
                    }
                    else
                    {
                        dd.DeviceModeInfo = 32768;
                    }

                    if (m_toolInstances.ContainsKey(dd.SerialDeviceNumber))
                    {
                        Tool tool = m_toolInstances[dd.SerialDeviceNumber];
                        // update tools device descriptor
                        if (tool != null)
                        {
                            m_toolInstances[dd.SerialDeviceNumber].DeviceDescriptor = dd;

                            // Update of SelectedTool needed because this property has no reference to DeviceDescriptor!
                            if ((m_selectedTool != null) && (m_selectedTool.DeviceDescriptor != null))
                            {
                                if (m_selectedTool.DeviceDescriptor.SerialDeviceNumber == dd.SerialDeviceNumber)
                                {
                                    m_selectedTool.DeviceDescriptor = dd;
                                }
                            }
                        }
                    }

                    // set the current available state of all tools
                    dd.SetAvailableState(e.Object.IsAvailable);
                }
                else
                {
                    // add device descriptor to list
                    m_deviceDescriptors.Add(e.Object.SerialDeviceNumber, e.Object);

                    // notification for new device!
                    this.OnNewDevice(new EventArgs<DeviceDescriptor>(e.Object));

                    // update tools device descriptor if it has been added by the above OnNewDevice
                    if (m_deviceDescriptors.ContainsKey(e.Object.SerialDeviceNumber))
                    {
                        dd = m_deviceDescriptors[e.Object.SerialDeviceNumber];
                        
                        //set the current available state of all tools
                        dd.SetAvailableState(e.Object.IsAvailable);

                        if (m_toolInstances.ContainsKey(dd.SerialDeviceNumber))
                        {
                            Tool tool = m_toolInstances[dd.SerialDeviceNumber];
                            // update tools device descriptor
                            if (tool != null)
                            {
                                m_toolInstances[dd.SerialDeviceNumber].DeviceDescriptor = dd;
                            }
                        }
                    }

                    // this is a new device, so we need to update
                    notifyUpdate = true;
                }

                // The firmware path returns early. For this notification, no upload prompt is
                // shown and UploadMeasurementsState is not raised.
                if (notifyUpdate)
                {
                    // show firmware update
                    // even if upload measurement notification was called before, the notification is called here to ensure that the firmware state is updated
                    this.OnFirmwareUpdate(new EventArgs<DeviceDescriptor>(e.Object));
                    return;
                }
                else if ((e.Object.IsAvailable) && (e.Object.FirmwareState == FirmwareState.Ok))
                {
                    if ((e.Object.MeasAvailCount > 0) && (e.Object.MeasAvailCountReady > 0))
                    {
                        this.OnShowUploadMeasurementsRequired(new EventArgs<DeviceDescriptor>(e.Object));
                    }
                }

                //update of Upload measurement state
                OnUploadMeasurementsState();
            }
            catch (Exception ex)
            {
                // Exceptions are logged as warnings and swallowed, so a failing handler never
                // propagates back into the RecorderManager that raised the notification.
                m_logger.Publish(ex, ExceptionTraceLevel.Warning, TraceClass.BCTraceApplicationLevel);
            }
        }

        void RecorderManager_DeviceModeNotification(object sender, EventArgs<DeviceDescriptor> e)
        {
            try
            {
                if (m_deviceDescriptors.ContainsKey(e.Object.SerialDeviceNumber))
                {
                    // Listeners are notified before the stored descriptor takes the new mode, so a
                    // handler reading m_deviceDescriptors still sees the previous mode.
                    // Notifications for unknown serial numbers are ignored.
                    OnDeviceModeUpdate(new EventArgs<DeviceDescriptor>(e.Object));
                    m_deviceDescriptors[e.Object.SerialDeviceNumber].SetAvailableDeviceMode(e.Object.DeviceModeInfo);
                }
            }
            catch (Exception ex)
            {
                this.m_logger.Publish(ex, ExceptionTraceLevel.Warning, TraceClass.BCTraceApplicationLevel);
            }
        }

        /// <summary>
        /// Only the first network whose settings carry this serial number gets the tool.
        /// </summary>
        private void UpdateNetworks(uint serialDeviceNo, Tool tool)
        {
            foreach (Network network in ProjectsManager.Instance.Networks)
            {
                if ((network != null) && (network.NetworkSettings != null) && (network.NetworkSettings.SerialDeviceNumber == serialDeviceNo))
                {
                    network.AssignTool(tool);
                    break;
                }
            }
        }
        
        /// <summary>
        /// creates a new instance of the tool with the specified device type
        /// </summary>
        /// <param name="toolDefinition">the tools definition</param>
        /// <returns>the new tool</returns>
        private Tool CreateTool(ToolDefinition toolDefinition)
        {
            // Returns null when the definition or its type is missing, or when the created object
            // is not a Tool. Activator.CreateInstance needs a public parameterless constructor.
            if ((toolDefinition != null) && (toolDefinition.Type != null))
            {
                // instantiate a new tool
                Tool ret = System.Activator.CreateInstance(toolDefinition.Type) as Tool;

                if (ret != null)
                {
                    // The definition and name are set before Initialize and Translate, which run
                    // on a fully configured tool.
                    ret.ToolDefinition = toolDefinition;
                    ret.Name = toolDefinition.name;
                    ret.Initialize();
                    ret.Translate();

                    return ret;
                }
            }

            return null;
        }

        /// <summary>
        /// creates a new instance of the tool with the specified device type or the default tool if no device type is available
        /// this function may return null, because a valid type could not be found!
        /// </summary>
        /// <param name="deviceDescriptor">the descriptor of the device</param>
        /// <returns>new instance of tool</returns>
        private Tool CreateTool(DeviceDescriptor deviceDescriptor)
        {
            // Without a definition for the device id, the shared default tool is returned. It is
            // not a new instance and gets no device descriptor.
            if (m_toolDefinitions.ContainsKey(deviceDescriptor.DeviceId))
            {
                ToolDefinition toolDefinition = m_toolDefinitions[deviceDescriptor.DeviceId];
                
                Tool ret = CreateTool(toolDefinition);
                if (ret != null)
                {
                    ret.DeviceDescriptor = deviceDescriptor;
                }

                return ret;
            }
            else
            {
                return m_defaultTool;
            }
        }

        #endregion

        #region event functions

        /// <summary>
        /// notify listeners that a new device is detected and available.
        /// </summary>
        protected virtual void OnNewDevice(EventArgs<DeviceDescriptor> e)
        {
            if (NewDevice != null)
            {
                NewDevice(this, e);
            }
        }

        /// <summary>
        /// notify listeners that a measurement upload is available
        /// </summary>
        /// <param name="e">the device descriptor</param>
        protected virtual void OnShowUploadMeasurementsRequired(EventArgs<DeviceDescriptor> e)
        {
            if (ShowUploadMeasurementsRequired != null)
            {
                ShowUploadMeasurementsRequired(this, e);
            }
        }

        /// <summary>
        /// notify listeners that a firmware update is required
        /// </summary>
        /// <param name="e">the device descriptor</param>
        protected virtual void OnFirmwareUpdate(EventArgs<DeviceDescriptor> e)
        {
            if (FirmwareUpdate != null)
            {
                FirmwareUpdate(this, e);
            }
        }

        protected virtual void OnDeviceModeUpdate(EventArgs<DeviceDescriptor> e)
        {
            if (DeviceModeUpdate != null)
            {
                DeviceModeUpdate(this, e);
            }
        }

        /// <summary>
        /// notify listeners that CanUploadMeasurements changed
        /// </summary>
        protected virtual void OnCanUploadMeasurementsChanged(EventArgs e)
        {
            if (CanUploadMeasurementsChanged != null)
            {
                CanUploadMeasurementsChanged(this, e);
            }
        }

        /// <summary>
        /// notify listeners about upload measurements state
        /// </summary>
        protected virtual void OnUploadMeasurementsState()
        {
            if (UploadMeasurementsState != null)
            {
                // Works on a snapshot of the descriptors. It reports true if any available device
                // has a nonzero measurement count, and is evaluated only when someone subscribed.
                List<DeviceDescriptor> list = new List<DeviceDescriptor>(m_deviceDescriptors.Values);
                bool b_state = list.Exists(delegate(DeviceDescriptor dd)
                {
                    return ((dd.IsAvailable) && (dd.MeasAvailCount != 0));
                });

                UploadMeasurementsState(this, new EventArgs<bool>(b_state));
            }
        }

        #endregion

        #region private attributes

        // object for synchronization
        private static readonly object m_synkObj = new object();

        #endregion
    }
}
