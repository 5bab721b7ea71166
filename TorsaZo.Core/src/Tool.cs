/*
 * Base component for a device tool: it holds the assigned network, the device descriptor, the tool
 * definition and a cache of recorder channels keyed by channel type. The first successful opening
 * of a channel through the recorder manager stores it in the cache and marks the device connected,
 * and later requests for that type return the cached channel. Disconect takes the connected flag
 * off the device, then stops measurements and saves snapshots on the cached channels, and Dispose
 * calls it. Initialize has to run before TranslateKey can translate anything; until then keys come
 * back unchanged.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Resources;

using TorsaZo.Resources;


using TorsaZo.Logger;

using TorsaZo.Configuration;
using TorsaZo.Configuration.Definitions;

using TorsaZo.Utils.Helpers;

using TorsaZo.Core.Forms;
using TorsaZo.Core.MultiLanguage;
using TorsaZo.Core.Recorder;
using TorsaZo.Core.Viewers;

namespace TorsaZo.Core
{
    public class Tool : Component, IMultiLanguage
    {
        protected const int REFRESH_STATIONS_MAX_TICKS = 20;
        protected ExceptionPublisher m_logger = new ExceptionPublisher(typeof(Tool));

        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Static, so every Tool instance shares it and the last Initialize call sets it.
        /// </summary>
        protected static ResourceManager m_resourceManager;
        protected Network m_assignedNetwork = null;
        protected DeviceDescriptor m_deviceDescriptor = null;
        protected MenuStrip m_menuStrip;
        protected string m_name;
        protected string m_path;
        protected IRecorderManager m_recorderManager;
        protected StatusStrip m_statusStrip;
        protected ToolDefinition m_toolDefinition = null;
        protected ToolStrip m_toolStrip;
        private DocumentInfoTool m_documentInfo = null;
        /// <summary>
        /// Holds at most one channel per channel type; only the two GetRecorderChannel methods add
        /// to it, and SetBaudrate and Disconect work on what it holds.
        /// </summary>
        protected System.Collections.Generic.Dictionary<DEVICE_CHANNEL_TYPE, IRecorderChannel> m_toolRecorderChannels;

        public event EventHandler AssignedNetworkChanged;
        
        
        /// <summary>
        /// Creates the channel cache too, so both constructors leave it non-null.
        /// </summary>
        public Tool()
        {
            InitializeComponent();
            m_toolRecorderChannels = new System.Collections.Generic.Dictionary<DEVICE_CHANNEL_TYPE, IRecorderChannel>();
        }

        /// <summary>
        /// This constructor also creates m_toolRecorderChannels, so the channel methods here can
        /// be used at once.
        /// </summary>
        public Tool(System.ComponentModel.IContainer container)
        {
            // Registering with the container lets that container's disposal dispose this tool as
            // well.
            container.Add(this);

            InitializeComponent();
            m_toolRecorderChannels = new System.Collections.Generic.Dictionary<DEVICE_CHANNEL_TYPE, IRecorderChannel>();
        }

        public string Name
        {
            get { return m_name; }
            set { m_name = value; }
        }

        public Network AssignedNetwork
        {
            get { return m_assignedNetwork; }
            set
            {
                // The event is raised only when the new value differs under !=, so assigning the
                // same network again is silent.
                if (m_assignedNetwork != value)
                {
                    m_assignedNetwork = value;
                    OnAssignedNetworkChanged(new System.EventArgs());
                }
            }
        }

        public DeviceDescriptor DeviceDescriptor
        {
            get { return m_deviceDescriptor; }
            internal set
            {
                if (m_deviceDescriptor != value)
                {
                    m_deviceDescriptor = value;
                    OnDeviceDescriptorChanged();
                }
            }
        }

        public IRecorderManager RecorderManager
        {
            get { return m_recorderManager; }
        }

        public ToolDefinition ToolDefinition
        {
            get { return m_toolDefinition; }
            internal set
            {
                // Null is ignored, so once a definition is set it cannot be cleared; each new
                // definition fetches fresh document info for this tool.
                if ((value != null) && (m_toolDefinition != value))
                {
                    m_toolDefinition = value;
                    m_documentInfo = ToolsManager.GetDocumentInfo(m_toolDefinition, this);
                }
            }
        }

        public DocumentInfoTool DocumentInfo
        {
            get { return m_documentInfo; }
        }

        public ToolStrip ToolStrip
        {
            get { return m_toolStrip; }
        }

        public MenuStrip MenuStrip
        {
            get { return m_menuStrip; }
        }

        public StatusStrip StatusStrip
        {
            get { return m_statusStrip; }
        }

        public bool CanStartMeasurement
        {
            // Starting needs a descriptor whose state is not exactly ToolStateConnected, whose
            // NotAvailable bit is clear, and either a last-used network or exactly one network in
            // the project.
            get { return (m_deviceDescriptor != null) && (m_deviceDescriptor.DeviceState != DeviceState.ToolStateConnected) && ((m_deviceDescriptor.DeviceState & DeviceState.ToolStateNotAvailable) == 0) && ((Network.LastUsedNetwork != null) || (ProjectsManager.Instance.Networks.Length == 1)); }
        }

        public bool CanStopMeasurement
        {
            get { return false; }
        }

        public bool CanSwitchMeasurement
        {
            // Unlike CanStartMeasurement this ignores LastUsedNetwork and needs more than one
            // project network to choose from.
            get { return (m_deviceDescriptor != null) && (m_deviceDescriptor.DeviceState != DeviceState.ToolStateConnected) && ((m_deviceDescriptor.DeviceState & DeviceState.ToolStateNotAvailable) == 0) && (ProjectsManager.Instance.Networks.Length > 1); }
        }

        public System.Collections.Generic.Dictionary<DEVICE_CHANNEL_TYPE, IRecorderChannel> ToolRecorderChannels
        {
            get { return m_toolRecorderChannels; }
        }

        public virtual void ShowUploadDialog()
        {
            Cursor.Current = Cursors.Default;
        }

        public virtual void LoadNetworkToDevice(Network network)
        {
            Cursor.Current = Cursors.Default;
        }

        public virtual void Initialize()
        {
            // The shared manager is set before the hook runs, so overrides of
            // InitializeResourceManager can already use it.
            m_resourceManager = Translation.ResourceManager;

            InitializeResourceManager();
        }

        /// <summary>
        /// Falls back to the key itself when no manager is set or the lookup yields null or empty
        /// text; a missing key "Foo" returns "Foo".
        /// </summary>
        public string TranslateKey(string key)
        {
            if (m_resourceManager != null)
            {
                string translation = m_resourceManager.GetString(key);
                if (!string.IsNullOrEmpty(translation))
                {
                    return translation;
                }
            }

            return key;
        }

        protected virtual void InitializeResourceManager()
        {
        }

        protected virtual void OnAssignedNetworkChanged(System.EventArgs e)
        {
            if (AssignedNetworkChanged != null)
            {
                AssignedNetworkChanged(this, e);
            }
        }

        protected virtual void OnDeviceDescriptorChanged()
        {
        }

        /// <summary>
        /// Opens in a single attempt and passes false as the last argument, where the public
        /// overload passes true. It expects a tool definition, a device descriptor and an assigned
        /// network. Each call, on a new channel or a cached one, binds the assigned network to the
        /// channel, records it as the last used network and applies its baud rate.
        /// </summary>
        protected internal virtual IRecorderChannel GetRecorderChannel(IRecorderManager recorderManager, DEVICE_CHANNEL_TYPE channelType)
        {
            IRecorderChannel channel = null;
            if (!m_toolRecorderChannels.ContainsKey(channelType))
            {
                Exception threownException = null;
                try
                {
                    channel = recorderManager.GetRecorderChannel(this, m_toolDefinition.DeviceId, m_deviceDescriptor.BoardNumber, (ushort)channelType, false);
                    if (channel != null)
                    {
                        m_deviceDescriptor.DeviceState = DeviceState.ToolStateConnected;
                    }
                }
                catch (Exception exception)
                {
                    threownException = exception;
                }

                // When opening failed with an exception, that exception is logged and thrown on to
                // the caller.
                if (channel == null)
                {
                    if (threownException != null)
                    {
                        m_logger.Publish(threownException, "Error when reopen just after close", ExceptionTraceLevel.Fatal, TraceClass.BCTraceApplicationLevel);
                    }
                    throw threownException;
                }
                else
                {
                    // The channel definition is taken from configuration before the channel enters
                    // the cache.
                    channel.ChannelDefinition = TorsaZoConfiguration.Core.GetChannelDefinition(channelType);       
                    m_toolRecorderChannels.Add(channelType, channel);
                }
            }
            else
            {
                channel = m_toolRecorderChannels[channelType];
            }

            if (channel != null)
            {
                channel.Network = m_assignedNetwork;
                Network.LastUsedNetwork = m_assignedNetwork;
                channel.SetBaudRate(m_assignedNetwork.BaudrateIndex);

                if (channel is IRecorderChannelDiagnose)
                {
                    // For diagnose channels the channel data is refreshed only after a snapshot
                    // header has been loaded.
                    DiagnoseSnapshotHeader header = ((IRecorderChannelDiagnose)channel).LoadSnapshot();
                    if (header != null)
                    {
                        channel.RefreshChannelData();
                    }
                    else
                    {
                        // The channel stays cached although null is returned, so a later call
                        // reuses it and tries loading the snapshot again.
                        return null;
                    }
                }
            }

            return channel;
        }

        /// <summary>
        /// Acts only while the Connected bit is set. That bit is cleared, and an empty result
        /// becomes Available: a state of Connected alone goes to None, then to Available. Cached
        /// channels stay in the cache afterwards.
        /// </summary>
        public void Disconect()
        {
            if ((m_deviceDescriptor != null) && (m_deviceDescriptor.DeviceState & DeviceState.ToolStateConnected) == DeviceState.ToolStateConnected)
            {
                DeviceState newState = m_deviceDescriptor.DeviceState & (~DeviceState.ToolStateConnected);

                if(newState == DeviceState.ToolStateNone)
                {
                    newState = DeviceState.ToolStateAvailable;
                }

                m_deviceDescriptor.DeviceState = newState;

                // With cached channels, each one stops its measurements before its snapshot is
                // saved; with none, only the network assignment is cleared.
                if (m_toolRecorderChannels != null && m_toolRecorderChannels.Values.Count > 0)
                {
                    foreach (IRecorderChannel channel in m_toolRecorderChannels.Values)
                    {
                        channel.StopRunningMeasurements();
                        ((IRecorderChannelDiagnose)channel).SaveSnapshot(this, true);
                    }
                }
                else if (AssignedNetwork != null)
                {
                    AssignedNetwork.ClearAssignment();
                }
            }
        }

        /// <summary>
        /// Reaches only channels already cached; channels opened later by the protected overload
        /// take the network's baud rate there.
        /// </summary>
        public void SetBaudrate(BaudrateIndex baudrateIndex)
        {
            foreach (IRecorderChannel channel in m_toolRecorderChannels.Values)
            {
                channel.SetBaudRate(baudrateIndex);
            }
        }

        /// <summary>
        /// Makes up to two attempts to open the channel and sleeps 500 ms after each failed one, so
        /// two failures cost about one second. It returns null instead of throwing and logs only
        /// the last exception. For example, if the first attempt throws and the second returns a
        /// channel, the loop breaks and the channel is cached. This overload neither binds the
        /// network nor loads a snapshot.
        /// </summary>
        public virtual IRecorderChannel GetRecorderChannel(DEVICE_CHANNEL_TYPE channelType)
        {
            IRecorderChannel channel = null;
            if (!m_toolRecorderChannels.ContainsKey(channelType))
            {
                int retries = 0;
                Exception threownException = null;
                while (channel == null && retries < 2)
                {
                    try
                    {
                        channel = RecorderManager.GetRecorderChannel(this, m_toolDefinition.DeviceId, m_deviceDescriptor.BoardNumber, (ushort)channelType, true);
                        if (channel != null)
                        {
                            m_deviceDescriptor.DeviceState = DeviceState.ToolStateConnected;
                            break;
                        }
                    }
                    catch (Exception exception)
                    {
                        threownException = exception;
                    }

                    retries++;
                    System.Threading.Thread.Sleep(500);
                }

                if (channel == null)
                {
                    if (threownException != null)
                    {
                        m_logger.Publish(threownException, "Error when reopen just after close", ExceptionTraceLevel.Fatal, TraceClass.BCTraceApplicationLevel);
                    }
                    return null;
                }
                else
                {
                    channel.ChannelDefinition = TorsaZoConfiguration.Core.GetChannelDefinition(channelType);                    
                    m_toolRecorderChannels.Add(channelType, channel);
                }
            }
            else
            {
                channel = m_toolRecorderChannels[channelType];
            }

            return channel;
        }


        /// <summary>
        /// Does nothing unless a DP channel is cached and a network is assigned. While the network
        /// is at 9.6 kbaud the user is prompted: OK calls ChangeBaudrate and checks again, Cancel
        /// returns without starting the simulator.
        /// </summary>
        public virtual void StartMasterSimulator()
        {
            if (m_toolRecorderChannels.ContainsKey(DEVICE_CHANNEL_TYPE.DP))
            {
                IRecorderChannel channel = m_toolRecorderChannels[DEVICE_CHANNEL_TYPE.DP];
                if (m_assignedNetwork != null)
                {
                    while (m_assignedNetwork.BaudrateIndex == BaudrateIndex.KBAUD_9_6)
                    {
                        if (DialogResult.Cancel == ExceptionMessageBox.ShowFriendlyMessage(Translation.MsgInfoCaption,
                                                      Translation.ToolSelectMasterSimulatorBaudrateTxt,
                                                      MessageBoxButtons.OKCancel,
                                                      MessageBoxIcon.Information))
                        {
                            return;
                        }

                        m_assignedNetwork.ChangeBaudrate();
                    }

                    m_toolRecorderChannels[DEVICE_CHANNEL_TYPE.DP].StartMasterSimulator();
                }
            }
        }

        public virtual void StartQuickMeasurement(IRecorderChannel channel)
        {
            QuickMeasurementForm frmTemp = new QuickMeasurementForm(channel);
            frmTemp.ShowDialog();
        }

        

        /// <summary>
        /// Reaches only an already cached DP channel; without one, nothing happens.
        /// </summary>
        public virtual void StopMasterSimulator()
        {
            if (m_toolRecorderChannels.ContainsKey(DEVICE_CHANNEL_TYPE.DP))
            {
                m_toolRecorderChannels[DEVICE_CHANNEL_TYPE.DP].StopMasterSimulator();
            }
        }

        public virtual void Translate()
        {
            
        }

        protected override void Dispose(bool disposing)
        {
            // Both constructors create components, so disposing normally disconnects the device
            // before the container is disposed.
            if (disposing && (components != null))
            {
                Disconect();
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
        }
    }
}
