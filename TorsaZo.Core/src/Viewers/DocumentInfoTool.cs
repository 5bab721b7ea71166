/*
 * Presents one recorder channel of a connected tool as a document. InitializeRecorderChannel asks
 * the tool for the channel of its configured type and binds the network and channel definition. It
 * subscribes to start and stop events, which switch the icon between connected and running, and
 * hooks the device state event once. DeviceStateChanged moves onto the document control's thread,
 * shows a disconnected icon when the device leaves the connected state, and otherwise reopens the
 * channel. CloseRecorderChannel unhooks events, stops measurements, saves a snapshot, then removes
 * and disposes the channel, and disconnects the tool once it has no channels left.
 */
using System;
using System.Windows.Forms;
using TorsaZo.Configuration;
using TorsaZo.Configuration.Definitions;
using TorsaZo.Core.CustomEventArgs;
using TorsaZo.Core.Recorder;
using TorsaZo.Resources;

namespace TorsaZo.Core.Viewers
{
    public class DocumentInfoTool : DocumentInfo, IToolInfo
    {
        private readonly RecChannelDefinition m_recChannelDefinition;
        /// <summary>
        /// Makes the DeviceStateChanged subscription happen only once, even though
        /// ReopenRecorderChannel calls InitializeRecorderChannel again. CloseRecorderChannel clears
        /// it when it unsubscribes.
        /// </summary>
        private bool m_isToolInitialized = false;

        protected Tool m_tool;

        #region c'tor

        public DocumentInfoTool(Tool tool, RecChannelDefinition recChannelDefinition, Document document)
            : base(document)
        {
            m_tool = tool;
            m_recChannelDefinition = recChannelDefinition;
        }

        private void DeviceDescriptor_DeviceStateChanged(object sender, EventArgs e)
        {
            DeviceStateChanged();
        }

        #endregion

        #region IToolInfo Members

        public Tool Tool
        {
            get
            {
                return m_tool;
            }
        }

        public DEVICE_CHANNEL_TYPE ChannelType
        {
            get
            {
                return m_recChannelDefinition.ChannelType;
            }
        }
        #endregion IToolInfo Members


        #region abstract members implementation

        /// <summary>
        /// Returns false with no events hooked when the tool gives no channel or the channel type
        /// has no configured definition. In the second case the channel stays assigned to
        /// m_recorderChannel.
        /// </summary>
        protected internal override bool InitializeRecorderChannel()
        {
            m_recorderChannel = m_tool.GetRecorderChannel(ToolsManager.Instance.DefaultTool.RecorderManager, m_recChannelDefinition.ChannelType);
            if (m_recorderChannel != null)
            {
                m_recorderChannel.Network = m_tool.AssignedNetwork != null ? m_tool.AssignedNetwork : Network.NetworkDefault;
                m_recorderChannel.ChannelDefinition = TorsaZoConfiguration.Core.GetChannelDefinition(m_recChannelDefinition.ChannelType);

                if (m_recorderChannel.ChannelDefinition != null)
                {
                    m_recorderChannel.ActionStarted += m_recorderChannel_ActionStarted;
                    m_recorderChannel.ActionStopped += m_recorderChannel_ActionStopped;

                    if (m_tool.DeviceDescriptor != null && !m_isToolInitialized)
                    {
                        m_isToolInitialized = true;
                        m_tool.DeviceDescriptor.DeviceStateChanged += DeviceDescriptor_DeviceStateChanged;
                    }

                    Icon = Resources.Images.ToolConnected;
                    return true;
                }
            }
            return false;
        }

        private void m_recorderChannel_ActionStopped(object sender, CustomEventArgs.EventArgs<RunningMeasurement> e)
        {
            // Another measurement may still be running on the channel, so the icon goes back to
            // connected only once RunningMeasurement is None.
            if (m_recorderChannel.RunningMeasurement == Configuration.RunningMeasurement.None)
            {
                Icon = Resources.Images.ToolConnected;
            }
        }

        private void m_recorderChannel_ActionStarted(object sender, CustomEventArgs.EventArgs<RunningMeasurement> e)
        {
            Icon = Resources.Images.ToolRunning;
        }

        /// <summary>
        /// Events are unhooked first, so stopping measurements below does not call back into this
        /// document. Stop, snapshot and dispose happen only while the tool still lists a channel
        /// under this type. The entry is removed before Dispose so the tool's map never holds a
        /// disposed channel, and an empty map disconnects the whole tool.
        /// </summary>
        protected override void CloseRecorderChannel()
        {
            if (m_tool != null)
            {
                if (m_tool.DeviceDescriptor != null && m_isToolInitialized)
                {
                    m_tool.DeviceDescriptor.DeviceStateChanged -= DeviceDescriptor_DeviceStateChanged;
                    m_isToolInitialized = false;
                }

                if (m_recorderChannel != null)
                {
                    m_recorderChannel.ActionStarted -= m_recorderChannel_ActionStarted;
                    m_recorderChannel.ActionStopped -= m_recorderChannel_ActionStopped;
                }

                if (m_tool.ToolRecorderChannels.ContainsKey(m_recChannelDefinition.ChannelType))
                {
                    m_recorderChannel.StopRunningMeasurements();
                    ((IRecorderChannelDiagnose)m_recorderChannel).SaveSnapshot(m_tool, true);

                    m_tool.ToolRecorderChannels.Remove(m_recChannelDefinition.ChannelType);
                    m_recorderChannel.Dispose();

                    if (m_tool.ToolRecorderChannels.Count == 0)
                    {
                        ToolsManager.Instance.DisconnectTool(m_tool);
                    }
                }
            }

        }

        /// <summary>
        /// doReopen becomes true for a PA channel when DeviceModeInfo is 2 and for a DP channel
        /// when it is 1, and in those cases nothing is done. Otherwise, including when there is no
        /// current channel, any channel still registered for this type is stopped, snapshotted,
        /// removed and disposed. InitializeRecorderChannel then fetches a new one.
        /// </summary>
        private void ReopenRecorderChannel()
        {
            if (m_tool != null)
            {
                bool doReopen = false;
                if (m_recorderChannel != null)
                {
                    switch (m_recorderChannel.ChannelDefinition.ChannelType)
                    {
                        case DEVICE_CHANNEL_TYPE.PA:

                            if (m_tool.DeviceDescriptor.DeviceModeInfo == 2)
                            {
                                doReopen = true;
                            }
                            break;

                        case DEVICE_CHANNEL_TYPE.DP:

                            if (m_tool.DeviceDescriptor.DeviceModeInfo == 1)
                            {
                                doReopen = true;
                            }
                            break;
                    }
                }

                if (!doReopen)
                {
                    if (m_tool.ToolRecorderChannels.ContainsKey(m_recChannelDefinition.ChannelType))
                    {
                        m_recorderChannel.StopRunningMeasurements();
                        ((IRecorderChannelDiagnose)m_recorderChannel).SaveSnapshot(m_tool, true);
                        m_tool.ToolRecorderChannels.Remove(m_recChannelDefinition.ChannelType);
                        m_recorderChannel.Dispose();
                    }
                    InitializeRecorderChannel();
                }
            }
        }

        //return value reveals if the viewer can be opened!
        internal override Viewer CreateViewer(ViewerControlDefinition vDef)
        {
            // A viewer is built only after three checks. Every ViewerLicenseAttribute on the
            // viewer type, inherited ones included, must accept the device's license key. The
            // current use mode must be allowed, and the created object must be a RecorderViewer
            // with a channel present.
            ViewerDefinition viewerDefinition = TorsaZoConfiguration.Core.GetViewerDefinition(vDef.viewerName);

            foreach (object attributeObject in viewerDefinition.Type.GetCustomAttributes(typeof(ViewerLicenseAttribute), true))
            {
                ViewerLicenseAttribute licenseAttribute = attributeObject as ViewerLicenseAttribute;
                if (licenseAttribute != null && !licenseAttribute.IsLicenseFull(m_tool.DeviceDescriptor.LicenseInformation.Key))
                {
                    return null;
                }
            }


            // A null or empty list allows every use mode; a list holding only mode X rejects the
            // viewer while the current mode is Y.
            if (viewerDefinition.UseModeOnlineAvailability != null
                && viewerDefinition.UseModeOnlineAvailability.Count > 0
                && (!viewerDefinition.UseModeOnlineAvailability.Contains(RecentData.Instance.UseMode)))
            {
                return null;
            }

            //create viewer
            RecorderViewer viewer = ViewersManager.CreateViewer(vDef) as RecorderViewer;
            if (viewer != null && m_recorderChannel != null)
            {
                viewer.ViewerControlDefinition = vDef;

                // assign recorderChannel to viewer
                viewer.RecorderChannel = m_recorderChannel;
                if (viewer.Initialize())
                {
                    return viewer;
                }
            }
            return null;
        }

        public override string GetTabDisplayText()
        {
            String tabText = "";

            // A tool with one channel definition gets the plain online text. With several, the
            // channel type name is added so that tabs of the same device differ. The network name
            // then follows in brackets, e.g. "<online text> [Net1]".
            if (m_tool.ToolDefinition.RecChannelDefinition.Length == 1)
            {
                tabText = Common.Resources.Translation.VwTabOnlineTxtFormat(TorsaZoConfiguration.GetDeviceIdTypeName(m_tool.DeviceDescriptor.DeviceId));
            }
            else
            {
                tabText = Resources.Translation.VwTabMultiChannelOnlineTxtFormat(m_recChannelDefinition.ChannelType.ToString(), TorsaZoConfiguration.GetDeviceIdTypeName(m_tool.DeviceDescriptor.DeviceId));
            }

            // Falls back to the default network when AssignedNetwork is not set, as
            // InitializeRecorderChannel does.
            return String.Format("{0} [{1}]", tabText, (m_tool.AssignedNetwork != null ? m_tool.AssignedNetwork : Network.NetworkDefault).Name);
        }

        /// <summary>
        /// Same text as the tab, without the network suffix.
        /// </summary>
        public override string GetTreeNodeDisplayText()
        {
            if (m_tool.ToolDefinition.RecChannelDefinition.Length == 1)
            {
                return Common.Resources.Translation.VwTabOnlineTxtFormat(TorsaZoConfiguration.GetDeviceIdTypeName(m_tool.DeviceDescriptor.DeviceId));
            }
            else
            {
                return Resources.Translation.VwTabMultiChannelOnlineTxtFormat(m_recChannelDefinition.ChannelType.ToString(), TorsaZoConfiguration.GetDeviceIdTypeName(m_tool.DeviceDescriptor.DeviceId));
            }
        }

        private delegate void DeviceStateChangedCallback();

        /// <summary>
        /// Invoke blocks until the UI thread has run this method again, where InvokeRequired is
        /// false. Without a DocumentControl the method runs directly on the thread that raised the
        /// event.
        /// </summary>
        private void DeviceStateChanged()
        {
            //If this control is on a different thread, re-invoke
            if (DocumentControl != null && DocumentControl.InvokeRequired)
            {
                DeviceStateChangedCallback invokedMethod = DeviceStateChanged;
                DocumentControl.Invoke(invokedMethod);
            }

            //Tool state changed
            else
            {
                // Disconnection only unhooks the channel events and changes the icon. The channel
                // is kept, and ReopenRecorderChannel handles it once the device reports connected
                // again.
                if (m_tool.DeviceDescriptor.DeviceState != DeviceState.ToolStateConnected)
                {
                    if (m_recorderChannel != null)
                    {
                        m_recorderChannel.ActionStarted -= m_recorderChannel_ActionStarted;
                        m_recorderChannel.ActionStopped -= m_recorderChannel_ActionStopped;
                    }
                    Icon = Resources.Images.ToolDisconnected;
                }

                else
                {
                    ReopenRecorderChannel();
                    // After the reopen, the icon shows whether the current, possibly new, channel
                    // already has a measurement running.
                    if (m_recorderChannel != null && m_recorderChannel.RunningMeasurement != Configuration.RunningMeasurement.None)
                    {
                        Icon = Resources.Images.ToolRunning;
                    }
                    else
                    {
                        Icon = Resources.Images.ToolConnected;
                    }
                }
            }
        }
        #endregion abstract members implementation
    }
}
