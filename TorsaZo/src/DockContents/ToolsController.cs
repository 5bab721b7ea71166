/*
 * Builds and maintains the nodes of a tools tree view. There is one group node per configured tool
 * definition that has devices, a child node per device, and under a device that has a Tool, nodes
 * for its channel documents. Device and tool events (state, assigned network, mode info, newly
 * found devices) redraw or add nodes, and they move the work onto the tree view's UI thread when
 * they arrive from another thread. Static helpers connect a tool to a network through
 * MainController and open its viewer documents for double-click and start or switch measurement
 * actions. A shared static last-used network is tracked, and its Deleted event is forwarded to a
 * single registered listener.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using TorsaZo.Configuration;
using TorsaZo.Configuration.Definitions;
using TorsaZo.Core;
using TorsaZo.Core.CustomEventArgs;
using TorsaZo.Core.Forms;
using TorsaZo.Core.Recorder;
using TorsaZo.Core.Viewers;
using TorsaZo.Common.Resources;
using Calrito.Controls;

namespace TorsaZo.DockContents
{
    /// <summary>
    /// Instance state is limited to the two node lookup tables, the device context menu provider
    /// and the forwarded recorder events. Node creation subscribes to device and tool events, and
    /// Dispose unsubscribes from them.
    /// </summary>
    public class ToolsController : IDisposable
    {
        public event EventHandler<EventArgs<DeviceDescriptor>> DeviceNotification;

        public event EventHandler<EventArgs<DeviceDescriptor>> DeviceModeNotification;

        private readonly ContextMenuProviderDevice m_contextMenuProviderDevice;

        /// <summary>
        /// Lets state, network and mode changes find the node of a descriptor so they can redraw
        /// it. Only CreateTreeNode(DeviceDescriptor) fills it, and the first node created for a
        /// descriptor keeps the entry.
        /// </summary>
        private readonly Dictionary<DeviceDescriptor, ExecuteActionTreeNode> m_deviceDescriptorNodes = new Dictionary<DeviceDescriptor, ExecuteActionTreeNode>();
        /// <summary>
        /// Lets HandleNewDevice reuse an existing group instead of adding a second one. Add throws
        /// if the same definition is added twice, for example if CreateTreeNodesTools runs again on
        /// this instance.
        /// </summary>
        private readonly Dictionary<ToolDefinition, ExecuteActionTreeNode> m_toolNodes = new Dictionary<ToolDefinition, ExecuteActionTreeNode>();

        private DateTime start = DateTime.Now;
        
        public ToolsController(ContextMenuProviderDevice contextMenuProviderDevice)
        {
            // The provider supplies both the shared device context menu and the TreeView used for
            // thread checks and for adding root nodes. HandleNewDevice and HandleDeviceModeUpdate
            // return early when it or its TreeView is null.
            m_contextMenuProviderDevice = contextMenuProviderDevice;
        }
        
        #region Create nodes

        /// <summary>
        /// The Tag holds the definition, and HandleDeviceModeUpdate later matches groups by its
        /// DeviceId.
        /// </summary>
        private ExecuteActionTreeNode CreateTreeNode(ToolDefinition toolDefinition)
        {
            ExecuteActionTreeNode treeNode = new ExecuteActionTreeNode(TorsaZoConfiguration.GetDeviceIdTypeName(toolDefinition.DeviceId));
            treeNode.TextItems[0].FontStyle = FontStyle.Bold;
            treeNode.Tag = toolDefinition;
            treeNode.IsExecuteAction = true;
            treeNode.SelectedImageKey = treeNode.ImageKey = "Tool";
            return treeNode;
        }

        /// <summary>
        /// HandleNodeDoubleClick and HandleNodeClick read the DocumentInfoTool back from the Tag of
        /// this node.
        /// </summary>
        private ExecuteActionTreeNode CreateTreeNode(DocumentInfoTool docInfo)
        {
            ExecuteActionTreeNode execNode = new ExecuteActionTreeNode(docInfo.GetTreeNodeDisplayText());
            execNode.Tag = docInfo;
            execNode.SelectedImageKey = execNode.ImageKey = "Tool";
            execNode.DisplayImage = true;
            execNode.IsExecuteAction = true;

            return execNode;
        }

        /// <summary>
        /// A device node carries three text items in fixed order: index 0 is the serial number, 1
        /// is the device state, and 2 is the network name. UpdateDeviceDescriptorNode fills them by
        /// index, so the order of the AddTextItem calls must not change.
        /// </summary>
        private ExecuteActionTreeNode CreateTreeNode(DeviceDescriptor deviceDescriptor) 
        {
            // The text is left empty here and is set by UpdateDeviceDescriptorNode below.
            ExecuteActionTreeNode treeNode = new ExecuteActionTreeNode("");
            
            treeNode.SelectedImageKey = treeNode.ImageKey = "Tool";
            treeNode.DisplayImage = true;
            treeNode.TextItems[0].FontStyle = FontStyle.Bold;

            treeNode.AddTextItem(new TextItem("", FontStyle.Italic)); // DEVST
            treeNode.AddTextItem(new TextItem("", FontStyle.Bold | FontStyle.Italic)); // Network Name
            
            treeNode.IsExecuteAction = true;
            treeNode.ContextMenuStrip = m_contextMenuProviderDevice.DeviceContextMenuStrip;

            if (!m_deviceDescriptorNodes.ContainsKey(deviceDescriptor))
            {
                m_deviceDescriptorNodes.Add(deviceDescriptor, treeNode);
            }

            // Only a device that already has a Tool gets channel child nodes and a DocumentInfo
            // tag. Without a Tool the Tag stays unset, and a double-click on the node opens
            // nothing.
            Tool tool = ToolsManager.Instance.GetTool(deviceDescriptor.SerialDeviceNumber);
            
            if (tool != null)
            {
                treeNode.Nodes.AddRange(CreateTreeNodes(tool.DocumentInfo).ToArray());
                treeNode.Tag = tool.DocumentInfo;

                // Keeps the network name text of this node current when the tool is moved to
                // another network.
                tool.AssignedNetworkChanged += tool_AssignedNetworkChanged;
                treeNode.ExpandAll();
            }

            // Dispose removes the state-changed and board-number-changed handlers again for each
            // descriptor in m_deviceDescriptorNodes.
            deviceDescriptor.DeviceStateChanged += deviceDescriptor_DeviceStateChanged;
            deviceDescriptor.BoardNumberChanged += deviceDescriptor_BoardNumberChanged;
            deviceDescriptor.DeviceModeInfoChanged += deviceDescriptor_DeviceModeInfoChanged;

            // Fills the texts and image color once now, because the handlers only fire on later
            // changes. Both callers add the node to a tree only after this returns, so TreeView is
            // null here and no Invoke or BeginUpdate happens.
            UpdateDeviceDescriptorNode(deviceDescriptor);

            return treeNode;
        }

        /// <summary>
        /// Returns the group nodes for the initial tree. A tool definition with no device
        /// descriptors gets no group here; HandleNewDevice creates it later if a matching device
        /// appears. Translate runs after the children are added, so the whole subtree is
        /// translated.
        /// </summary>
        public List<ExecuteActionTreeNode> CreateTreeNodesTools()
        {
            List<ExecuteActionTreeNode> treeNodes = new List<ExecuteActionTreeNode>();

            // From here on, devices reported by the ToolsManager are added to the live tree
            // through HandleNewDevice. Each call to this method adds another subscription.
            ToolsManager.Instance.NewDevice += ToolsManagerInstance_NewDevice;
            
            foreach (ToolDefinition toolDef in TorsaZoConfiguration.Core.Tools)
            {
                List<DeviceDescriptor> deviceDescriptors = ToolsManager.Instance.GetDeviceDescriptors(toolDef.DeviceId);
                if (deviceDescriptors.Count > 0)
                {
                    ExecuteActionTreeNode treeNode = CreateTreeNode(toolDef);
                    m_toolNodes.Add(toolDef, treeNode);

                    foreach (DeviceDescriptor deviceDescriptor in deviceDescriptors)
                    {
                        treeNode.Nodes.Add(CreateTreeNode(deviceDescriptor));
                    }

                    treeNodes.Add(treeNode);

                    treeNode.ExpandAll();
                    MainController.Translate(treeNode);
                }
            }
            return treeNodes;
        }

        /// <summary>
        /// Returns true when at least one descriptor that has a node is available or connected, and
        /// false when none is or when no device nodes exist. The list only ever receives true
        /// values, so Array.Exists is true exactly when the list is non-empty.
        /// </summary>
        public bool IsAnyToolAvailable()
        {
            List<bool> toolAvailable = new List<bool>();
            foreach (DeviceDescriptor devDesc in m_deviceDescriptorNodes.Keys)
            {
                if (devDesc.DeviceState == DeviceState.ToolStateAvailable || devDesc.DeviceState == DeviceState.ToolStateConnected)
                {
                    toolAvailable.Add(true);
                }
            }
            bool bIsToolAvailable = Array.Exists(toolAvailable.ToArray(),
                delegate(bool bAvailable)
                {
                    return bAvailable;
                });
            return bIsToolAvailable;
        }

        #endregion

        /// <summary>
        /// First connects the tool to the network, then opens documents. For a multi-channel
        /// document with requested channel types, each type found among AdditionalChannelDocuments
        /// is opened; types not found are skipped. The result is that of the last open attempted.
        /// In any other case, including null channelTypes as passed by HandleNodeDoubleClick, the
        /// tool's own document is opened. Example: with {DP, PA}, if DP opens and PA fails, the
        /// result is false and the tool is disconnected.
        /// </summary>
        public static bool OpenNetworkViewers(Tool tool,Network network, DEVICE_CHANNEL_TYPE[] channelTypes)
        {
            bool openSuccesfull = ToolConnectNetwork(tool, network);

            if (openSuccesfull) 
            {
                DocumentInfoTool docInfo = tool.DocumentInfo;
                if (docInfo is DocumentInfoToolMultiChannel && channelTypes != null && channelTypes.Length > 0)
                {
                    DocumentInfoTool[] docInfos = ((DocumentInfoToolMultiChannel)docInfo).AdditionalChannelDocuments;

                    foreach (DEVICE_CHANNEL_TYPE channelType in channelTypes)
                    {
                        DocumentInfoTool searchDocInf = Array.Find(docInfos, delegate(DocumentInfoTool docInf)
                        {
                            return docInf.ChannelType == channelType;
                        });
                        if (searchDocInf != null)
                        {
                            openSuccesfull = MainController.OpenDocument(searchDocInf);
                        }
                    }
                }
                else
                {
                    openSuccesfull = MainController.OpenDocument(docInfo);
                }
            }
            if (!openSuccesfull)
            {
                tool.Disconect();
            }

            return openSuccesfull;
        }

        /// <summary>
        /// Channel types without a recorder on the tool are skipped. channelTypes must not be null,
        /// and every matching recorder must implement both interfaces, otherwise the casts throw.
        /// The tool's AssignedNetwork must be set, since its baud rate is switched to AUTO_BAUD
        /// before each start.
        /// </summary>
        public void StartQuickMeasurement(Tool tool, DEVICE_CHANNEL_TYPE[] channelTypes)
        {
            foreach (DEVICE_CHANNEL_TYPE channelType in channelTypes)
            {
                if (tool.ToolRecorderChannels.ContainsKey(channelType))
                {
                    tool.AssignedNetwork.BaudrateIndex = BaudrateIndex.AUTO_BAUD;
                    ((IRecorderChannelDiagnose)tool.ToolRecorderChannels[channelType]).DDBResetBC4xData();
                    ((IRecorderStationStatistics)tool.ToolRecorderChannels[channelType]).DDBResetPBT3Data();
                    tool.StartQuickMeasurement(tool.ToolRecorderChannels[channelType]);
                }
            }
        }

        /// <summary>
        /// A multi-channel document yields one node per additional channel document, and any other
        /// document yields a single node for itself. The result comes back in the order of the
        /// documents.
        /// </summary>
        internal List<ExecuteActionTreeNode> CreateTreeNodes(DocumentInfoTool documentInfoTool)
        {
            DocumentInfoTool[] docInfos;
            if (documentInfoTool is DocumentInfoToolMultiChannel)
            {
                docInfos = ((DocumentInfoToolMultiChannel)documentInfoTool).AdditionalChannelDocuments;
            }
            else
            {
                docInfos = new DocumentInfoTool[] { documentInfoTool };
            }

            List<ExecuteActionTreeNode> treeNodes = new List<ExecuteActionTreeNode>();

            foreach (DocumentInfoTool docInfo in docInfos)
            {
                ExecuteActionTreeNode treeNode = CreateTreeNode(docInfo);
                if (treeNode != null)
                {
                    treeNodes.Add(treeNode);
                }
            }
            
            return treeNodes;
        }

        #region Nodehandling

        /// <summary>
        /// Returns false for null or disabled nodes and for nodes whose Tag is not a
        /// DocumentInfoTool. A connected tool goes straight to OpenNetworkViewers. Otherwise,
        /// because of the short-circuit ||, ToolStartMeasurement is called only when
        /// CanStartMeasurement is true. OpenNetworkViewers then connects again to the tool's
        /// AssignedNetwork and opens the whole document.
        /// </summary>
        public static bool HandleNodeDoubleClick(ExecuteActionTreeNode treeNode)
        {
            bool documentOpen = false;
            if (treeNode != null && treeNode.IsEnabled)
            {
                DocumentInfoTool docInfoTool = treeNode.Tag as DocumentInfoTool;
                
                if (docInfoTool != null)
                {
                    if (docInfoTool.Tool.DeviceDescriptor.DeviceState == DeviceState.ToolStateConnected || (docInfoTool.Tool.CanStartMeasurement && ToolStartMeasurement(docInfoTool.Tool)))
                    {
                        documentOpen = OpenNetworkViewers(docInfoTool.Tool, docInfoTool.Tool.AssignedNetwork, null);
                    }
                }
            }
            return documentOpen;
        }

        /// <summary>
        /// Uses the last used network and falls back to Network.NetworkDefault when there is none.
        /// DoEvents lets pending UI messages run before connecting. Returns false for a null tool
        /// or when neither network exists.
        /// </summary>
        public static bool ToolStartMeasurement(Tool tool)
        {
            if (tool != null)
            {
                if (Application.MessageLoop) { Application.DoEvents(); }
                Network selectedNetwork = Network.LastUsedNetwork == null ? Network.NetworkDefault : Network.LastUsedNetwork;
                if (selectedNetwork != null)
                {
                    return ToolConnectNetwork(tool, selectedNetwork);
                }
            }
            return false;
        }

        /// <summary>
        /// A null tool, or a tool without a descriptor, is ignored without error.
        /// </summary>
        public static void ToolStopMeasurement(Tool tool)
        {
            if (tool != null && tool.DeviceDescriptor != null)
            {
                MainController.DisconnectTool(tool);
            }
        }

        /// <summary>
        /// With exactly one project network, that network is used without asking. With none or
        /// several, the user picks one in a dialog, and a cancel does nothing. After a successful
        /// connect, the document of the network's ConnectedTool is opened, not directly the tool
        /// that was passed in.
        /// </summary>
        public static void ToolSwitchMeasurement(Tool tool)
        {
            if (tool != null)
            {
                if (Application.MessageLoop) { Application.DoEvents(); }
                Network[] networks = ProjectsManager.Instance.Networks;
                Network selectedNetwork = null;
                if (networks.Length == 1)
                {
                    selectedNetwork = networks[0];
                }
                else
                {
                    selectedNetwork = ToolSelectNetwork(tool);
                }

                if (selectedNetwork != null)
                {
                    if (ToolConnectNetwork(tool, selectedNetwork))
                    {
                        if (Application.MessageLoop) { Application.DoEvents(); }
                        MainController.OpenDocument(selectedNetwork.ConnectedTool.DocumentInfo);
                    }
                }
            }
        }

        /// <summary>
        /// Shows a modal dialog listing all available networks for the tool. Returns the chosen
        /// network on OK and null on any other result.
        /// </summary>
        public static Network ToolSelectNetwork(Tool tool)
        {
            SimpleNetworkAssignmentForm assignForm = new SimpleNetworkAssignmentForm(NetworkOption.AllAvailable, false);
            assignForm.Tool = tool;
            assignForm.Initialize();
            if (assignForm.ShowDialog() == DialogResult.OK)
            {
                return assignForm.Network;
            }
            return null;
        }

        /// <summary>
        /// This is the only place that calls MainController.ConnectTool. A null tool or network
        /// returns false without calling it.
        /// </summary>
        private static bool ToolConnectNetwork(Tool tool, Network network)
        {
            if(tool != null && network != null)
            {
                return MainController.ConnectTool(tool, network);
            }
                
            return false;
        }
        
        #endregion

        /// <summary>
        /// The Tag may be a DocumentInfo or a TorsaZoFile. The document is brought forward only
        /// when it is open and hosted in a DocumentDockContent. Any non-null node returns true,
        /// even when nothing is shown.
        /// </summary>
        public bool HandleNodeClick(ExecuteActionTreeNode treeNode)
        {
            if (treeNode != null)
            {
                DocumentInfo docInfo = treeNode.Tag as DocumentInfo;
                if (docInfo == null)
                {
                    TorsaZoFile docCtrlTag = treeNode.Tag as TorsaZoFile;
                    if (docCtrlTag != null)
                    {
                        docInfo = docCtrlTag.DocumentInfo;
                    }
                }

                if (docInfo != null && docInfo.DocumentControl != null)
                {
                    // Only a document whose control sits directly in a DocumentDockContent is
                    // brought forward; any other parent is ignored.
                    DocumentDockContent docDockContent = docInfo.DocumentControl.Parent as DocumentDockContent;
                    if (docDockContent != null)
                    {
                        MainController.OnShowDocument(new EventArgs<DocumentDockContent>(docDockContent));
                    }
                }

                return true;
            }
            return false;
        }

        /// <summary>
        /// Connected gives green, available gives light green, and any value equal to neither
        /// clears the color. The comparison is exact equality, unlike the flag test in
        /// UpdateDeviceDescriptorNode.
        /// </summary>
        public static void UpdateToolNodeImageColor(ExecuteActionTreeNode node, DeviceState state)
        {
            switch (state)
            {
                case DeviceState.ToolStateConnected:
                    node.ImageBackColor = Color.Green;
                    break;
                case DeviceState.ToolStateAvailable:
                    node.ImageBackColor = Color.LightGreen;
                    break;
                default:
                    node.ImageBackColor = Color.Empty;
                    break;
            }
        }
        
        /// <summary>
        /// Only the first listener is accepted: while DeviceNotification has a handler, further
        /// calls are ignored. The event's delegate at that moment is attached to the recorder
        /// manager, so the recorder manager calls the listener directly. DetachDeviceListner
        /// removes that same delegate.
        /// </summary>
        public void AttachDeviceListner(EventHandler<EventArgs<DeviceDescriptor>> deviceNotification)
        {
            if (DeviceNotification == null)
            {
                DeviceNotification += deviceNotification;
                ToolsManager.Instance.DefaultTool.RecorderManager.DeviceNotification += DeviceNotification;
            }
        }

        /// <summary>
        /// Follows the same first-listener-only rule as AttachDeviceListner, forwarding device mode
        /// notifications from the default tool's recorder manager.
        /// </summary>
        public void AttachDeviceModeListner(EventHandler<EventArgs<DeviceDescriptor>> deviceModeNotification)
        {
            if (DeviceModeNotification == null)
            {
                DeviceModeNotification += deviceModeNotification;
                ToolsManager.Instance.DefaultTool.RecorderManager.DeviceModeNotification += DeviceModeNotification;
            }
        }

        
        private void deviceDescriptor_BoardNumberChanged(object sender, EventArgs e)
        {
            DeviceDescriptor device = sender as DeviceDescriptor;
        }

        /// <summary>
        /// A sender that is not a DeviceDescriptor becomes null, and UpdateDeviceDescriptorNode
        /// then returns early.
        /// </summary>
        private void deviceDescriptor_DeviceStateChanged(object sender, EventArgs e)
        {
            UpdateDeviceDescriptorNode(sender as DeviceDescriptor);
        }

        /// <summary>
        /// Redraws the node of the tool's descriptor so the network name text follows the new
        /// assignment.
        /// </summary>
        private void tool_AssignedNetworkChanged(object sender, EventArgs e)
        {
            Tool tool = sender as Tool;
            if (tool != null)
            {
                UpdateDeviceDescriptorNode(tool.DeviceDescriptor);
            }
        }

        private void deviceDescriptor_DeviceModeInfoChanged(object sender, EventArgs e)
        {
            HandleDeviceModeUpdate(sender as DeviceDescriptor);
        }

        /// <summary>
        /// Lets HandleDeviceModeUpdate call itself again on the UI thread through Control.Invoke.
        /// </summary>
        delegate void HandleDeviceModeUpdateCallback(DeviceDescriptor deviceDescriptor);

        /// <summary>
        /// Acts only for BC_700_PB devices that have a Tool with a definition. From another thread
        /// it re-runs itself through Invoke, which waits for the UI thread. It finds the group
        /// whose definition has the device's DeviceId. In that group it finds the device nodes
        /// tagged with this tool's multi-channel document. Each of those gets its children replaced
        /// by one node for the channel that matches the mode: DP maps to the DP channel, while PA
        /// and every other mode map to the PA channel. If no such channel document exists, the
        /// children stay as they are.
        /// </summary>
        private void HandleDeviceModeUpdate(DeviceDescriptor deviceDescriptor)
        {
            if(m_contextMenuProviderDevice == null || m_contextMenuProviderDevice.TreeView == null) return;
            
            if (m_contextMenuProviderDevice.TreeView.InvokeRequired)
            {
                HandleDeviceModeUpdateCallback hndlModeUpdateCallback = new HandleDeviceModeUpdateCallback(HandleDeviceModeUpdate);
                m_contextMenuProviderDevice.TreeView.Invoke(hndlModeUpdateCallback, new object[] { deviceDescriptor });
            }
            else
            {
                Tool tool = ToolsManager.Instance.GetTool(deviceDescriptor.SerialDeviceNumber);
                
                if (tool != null && tool.ToolDefinition != null && 
                    (deviceDescriptor.DeviceId == DEVICE_ID_TYPE.DIAGDEV_HW_TYPE_BC_700_PB))
                {
                    // Drawing is suspended while children are replaced and resumed by EndUpdate
                    // after the loop.
                    m_contextMenuProviderDevice.TreeView.BeginUpdate();

                    foreach (ExecuteActionTreeNode baseNode in m_contextMenuProviderDevice.TreeView.Nodes)
                    {
                        ToolDefinition baseTag = baseNode.Tag as ToolDefinition;
                        if (baseTag != null && baseTag.DeviceId == deviceDescriptor.DeviceId)
                        {
                            foreach (ExecuteActionTreeNode channelNode in baseNode.Nodes)
                            {
                                DocumentInfoToolMultiChannel channelTag = channelNode.Tag as DocumentInfoToolMultiChannel;
                                if (channelTag != null && channelTag.Tool == tool)
                                {
                                    DocumentInfoTool docInfoTool = Array.Find(channelTag.AdditionalChannelDocuments,
                                    delegate(DocumentInfoTool searchDocInf)
                                    {
                                        switch ((DeviceMode)deviceDescriptor.DeviceModeInfo)
                                        {
                                            case DeviceMode.DP:
                                                return searchDocInf.ChannelType == DEVICE_CHANNEL_TYPE.DP;
                                            case DeviceMode.PA:
                                            default:
                                                return searchDocInf.ChannelType == DEVICE_CHANNEL_TYPE.PA;
                                        }
                                    });

                                    if (docInfoTool != null)
                                    {
                                        channelNode.Nodes.Clear();
                                        ExecuteActionTreeNode newChannelNode = CreateTreeNode(docInfoTool);
                                        if (newChannelNode != null)
                                        {
                                            channelNode.Nodes.Add(newChannelNode);
                                        }
                                    }
                                }
                            }
                        }
                    }
                    m_contextMenuProviderDevice.TreeView.EndUpdate();
                }
            }
        }

        /// <summary>
        /// Lets UpdateDeviceDescriptorNode queue itself on the UI thread through BeginInvoke.
        /// </summary>
        delegate void UpdateDeviceDescriptorNodeCallback(DeviceDescriptor deviceDescriptor);

        /// <summary>
        /// Returns early for null or for a descriptor without a node. From another thread it queues
        /// itself with BeginInvoke and returns at once, unlike the blocking Invoke in the other
        /// handlers. Otherwise it rewrites the three text items, the enabled state and the image
        /// color, then translates the node.
        /// </summary>
        private void UpdateDeviceDescriptorNode(DeviceDescriptor deviceDescriptor)
        {
            if (deviceDescriptor == null || !m_deviceDescriptorNodes.ContainsKey(deviceDescriptor)) { return; }

            ExecuteActionTreeNode treeNode = m_deviceDescriptorNodes[deviceDescriptor];

            if (treeNode != null && treeNode.TreeView != null && treeNode.TreeView.InvokeRequired)
            {
                UpdateDeviceDescriptorNodeCallback updateNodeCallback = new UpdateDeviceDescriptorNodeCallback(UpdateDeviceDescriptorNode);
                treeNode.TreeView.BeginInvoke(updateNodeCallback, new object[] { deviceDescriptor });
            }
            else if (treeNode != null)
            {
                if (treeNode.TreeView != null)
                {
                    treeNode.TreeView.BeginUpdate();
                }

                TextItem serialNo = treeNode.TextItems[0];
                // A serial number of 0 gives an empty key, so no serial text is shown.
                if (deviceDescriptor.SerialDeviceNumber != 0)
                {
                    serialNo.TranslationKey = Translation.ToolTabSerialNoTxtFormat(deviceDescriptor.SerialDeviceNumber);
                }
                else
                {
                    serialNo.TranslationKey = "";
                }

                TextItem devSt = treeNode.TextItems[1];
                devSt.TranslationKey = deviceDescriptor.DeviceState.ToString();

                Tool tool = ToolsManager.Instance.GetTool(deviceDescriptor.SerialDeviceNumber); 
                TextItem networkName = treeNode.TextItems[2];
                // Connected is tested as a bit, so a state that combines Connected with other bits
                // still shows the network name. A network with no parent project is shown under
                // the default name key, and any other network under its own name.
                if (tool != null && (tool.DeviceDescriptor.DeviceState & DeviceState.ToolStateConnected) == DeviceState.ToolStateConnected && tool.AssignedNetwork != null)
                {
                    if (tool.AssignedNetwork.ParentProject == null)
                    {
                        networkName.TranslationKey = "NetwrkDefaultName";
                    }
                    else
                    {
                        networkName.TranslationKey = tool.AssignedNetwork.Name;
                    }
                    devSt.TranslationKey = deviceDescriptor.DeviceState.ToString();
                }
                else
                {
                    networkName.TranslationKey = "";
                }

                // The node is enabled only when the device is available and its firmware state is
                // Ok.
                treeNode.IsEnabled = deviceDescriptor.IsAvailable && deviceDescriptor.FirmwareState == FirmwareState.Ok;
                treeNode.ExpandAll();
                
                UpdateToolNodeImageColor(treeNode, deviceDescriptor.DeviceState);
                MainController.Translate(treeNode);

                if (treeNode.TreeView != null)
                {
                    treeNode.TreeView.EndUpdate();
                }
            }
        }

        /// <summary>
        /// Clears the event after removing the delegate from the recorder manager, so a later
        /// AttachDeviceListner call is accepted again.
        /// </summary>
        private void DetachDeviceListner()
        {
            if (DeviceNotification != null)
            {
                ToolsManager.Instance.DefaultTool.RecorderManager.DeviceNotification -= DeviceNotification;
                DeviceNotification = null;
            }
        }

        private void ToolsManagerInstance_NewDevice(object sender, EventArgs<DeviceDescriptor> e)
        {
            HandleNewDevice(e.Object);
        }

        /// <summary>
        /// The first tool definition with the same DeviceId handles the device. A device whose id
        /// matches no definition gets no node.
        /// </summary>
        private void HandleNewDevice(DeviceDescriptor deviceDescriptor)
        {
            foreach (ToolDefinition toolDef in TorsaZoConfiguration.Core.Tools)
            {
                if (toolDef.DeviceId == deviceDescriptor.DeviceId)
                {
                    HandleNewDevice(toolDef, deviceDescriptor);
                    return;
                }
            }
        }

        /// <summary>
        /// Lets HandleNewDevice call itself again on the UI thread through Control.Invoke.
        /// </summary>
        delegate void HandleNewDeviceCallback(ToolDefinition toolDefinition,DeviceDescriptor deviceDescriptor);

        /// <summary>
        /// From another thread it re-runs itself synchronously through Invoke. It reuses the group
        /// node of the definition, or creates, registers, adds and translates a new root group. It
        /// then appends a new device node and translates that node. Unlike CreateTreeNodesTools, a
        /// new group created here goes straight into TreeView.Nodes.
        /// </summary>
        private void HandleNewDevice(ToolDefinition toolDefinition, DeviceDescriptor deviceDescriptor)
        {
            if(m_contextMenuProviderDevice == null || m_contextMenuProviderDevice.TreeView == null) return;
            
            if (m_contextMenuProviderDevice.TreeView.InvokeRequired)
            {
                HandleNewDeviceCallback hndlNewDevCallback = new HandleNewDeviceCallback(HandleNewDevice);
                m_contextMenuProviderDevice.TreeView.Invoke(hndlNewDevCallback, new object[] { toolDefinition, deviceDescriptor });
            }
            else
            {
                m_contextMenuProviderDevice.TreeView.BeginUpdate();

                ExecuteActionTreeNode execNode = null;
                if (m_toolNodes.ContainsKey(toolDefinition))
                {
                    execNode = m_toolNodes[toolDefinition];
                }
                else
                {
                    execNode = CreateTreeNode(toolDefinition);
                    m_toolNodes.Add(toolDefinition, execNode);
                    m_contextMenuProviderDevice.TreeView.Nodes.Add(execNode);
                    MainController.Translate(execNode);
                }
                
                ExecuteActionTreeNode deviceNode = CreateTreeNode(deviceDescriptor);
                execNode.Nodes.Add(deviceNode);

                execNode.ExpandAll();
                MainController.Translate(deviceNode);

                m_contextMenuProviderDevice.TreeView.EndUpdate();
            }
        }

        /// <summary>
        /// GC.SuppressFinalize stops the finalizer from running the same cleanup a second time.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Runs the same cleanup as Dispose, since Dispose(bool) does not look at the disposing
        /// flag.
        /// </summary>
        ~ToolsController()
        {
            Dispose(false);
        }

        /// <summary>
        /// Removes the forwarded recorder listener. For each tracked descriptor it removes the
        /// state and board-number handlers, and it removes the network handler of the matching tool
        /// if GetTool still finds one.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {

            DetachDeviceListner();

            foreach (DeviceDescriptor dv in m_deviceDescriptorNodes.Keys)
            {
                dv.DeviceStateChanged -= deviceDescriptor_DeviceStateChanged;
                dv.BoardNumberChanged -= deviceDescriptor_BoardNumberChanged;

                Tool tool = ToolsManager.Instance.GetTool(dv.SerialDeviceNumber);
                if (tool != null)
                {
                    tool.AssignedNetworkChanged -= tool_AssignedNetworkChanged;
                }
            }
        }
        #region triggers new event

        /// <summary>
        /// Raises DeviceNotification with this controller as sender. Nothing is raised when no
        /// listener is attached.
        /// </summary>
        protected virtual void OnDeviceNotification(EventArgs<DeviceDescriptor> e)
        {
            if (DeviceNotification != null)
            {
                DeviceNotification(this, e);
            }
        }

        #endregion

        /// <summary>
        /// Last used network changed, or set to null (should only happen if network was deleted)
        /// store or unregister to this Network
        /// </summary>
        /// <param name="network"></param>
        public static void AssignLastUsedNetwork(Network network)
        {
            // Detaching first removes the Deleted handler from the previous network, so deleting
            // it no longer notifies. Assigning the same network again leaves exactly one
            // subscription. Passing null leaves no last used network.
            if (Network.LastUsedNetwork != null)
            {
                DettachLastUsedNetwork();
            }

            AttachLastUsedNetwork(network);
        }

        /// <summary>
        /// Unregisters the last used network and sets it to null
        /// </summary>
        public static void DettachLastUsedNetwork()
        {
            if (Network.LastUsedNetwork != null)
            {
                // The handler is removed before the field is cleared, because once the field is
                // null the old network can no longer be reached.
                Network.LastUsedNetwork.Deleted -= LastUsedNetwork_Deleted;
                Network.LastUsedNetwork = null;
            }
        }

        private static void AttachLastUsedNetwork(Network network)
        {
            // Sets the static value shared by all callers that ToolStartMeasurement reads when
            // choosing a network.
            Network.LastUsedNetwork = network;

            if (Network.LastUsedNetwork != null)
            {
                Network.LastUsedNetwork.Deleted += new EventHandler<EventArgs>(LastUsedNetwork_Deleted);
            }
        }


        /// <summary>
        /// Notify the attached network delete listener
        /// </summary>
        private static void LastUsedNetwork_Deleted(object sender, EventArgs e)
        {
            // Forwards the event with the original sender, which is the network that raised
            // Deleted.
            if (NetworkDeleted != null)
            {
                NetworkDeleted(sender, e);
            }
        }
        /// <summary>
        /// Connects delete network detection 
        /// </summary>
        public static void AttachNetworkDeleteHandle(EventHandler networkDeleted)
        {
            // Only the first handler is accepted; while one is attached, further calls are
            // ignored.
            if (NetworkDeleted == null)
            {
                NetworkDeleted += networkDeleted;
            }
        }

        /// <summary>
        /// Disconnects delete network detection 
        /// </summary>
        public static void DettachNetworkDeleteHandle(EventHandler networkDeleted)
        {
            if (NetworkDeleted != null)
            {
                // After the given handler is removed, the event is cleared completely. This drops
                // whatever handler is attached, even if a different delegate was passed.
                NetworkDeleted -= networkDeleted;
                NetworkDeleted = null;
            }
        }

        #region effective method for triggering network deleting
        /// <summary>
        /// Static, so a single listener is shared by all instances and static callers.
        /// </summary>
        private static event EventHandler NetworkDeleted;
        #endregion
    }
}
