/*
 * Coordinates the main window's documents and tool connections through static state and events.
 * OpenDocument first prunes a shared list of open documents and settles conflicts between tool
 * views and snapshot file views. It then builds or reuses dock content and raises ShowDocument so
 * a host can dock it. Multi-channel documents are routed to an overload that feeds one or all
 * channel documents back through the same path. ConnectTool asks CheckCanConnectTool for
 * confirmation, then detaches earlier tools before assigning and connecting the new one. Failures
 * are logged and shown to the user as messages, and the method returns false instead of
 * rethrowing.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using System.IO;
using TorsaZo.Configuration;
using TorsaZo.Configuration.Definitions;
using TorsaZo.Core;
using TorsaZo.Core.CustomEventArgs;
using TorsaZo.Core.Exceptions;
using TorsaZo.Core.Viewers;
using TorsaZo.Core.Recorder;
using TorsaZo.DockContents;
using TorsaZo.Logger;
using TorsaZo.Resources;
using TorsaZo.Utils.Helpers;
using Calrito.Controls;
using WeifenLuo.WinFormsUI.Docking;

namespace TorsaZo
{
    /// <summary>
    /// Handles the main interaction with the different application controls 
    /// </summary>
    public class MainController
    {
        #region Constants and Fields

        /// <summary>
        /// Shared by every method. Each catch block publishes its exception here before showing a
        /// message.
        /// </summary>
        private static readonly ExceptionPublisher m_logger = new ExceptionPublisher(typeof(MainController));

        /// <summary>
        /// Within this class, ConnectTool sets this to true at its start and back to false only
        /// when it reaches its end. OpenDocument resets it only when no document control was
        /// produced.
        /// </summary>
        public static bool IsOpenDocument = false;
        
        /// <summary>
        /// Holds documents added by OpenDocument after they produced a control. Entries whose
        /// IsOpen is false are dropped only on a later OpenDocument call.
        /// </summary>
        private static List<DocumentInfo> OpenDocuments = new List<DocumentInfo>();

        #endregion

        #region Delegates and Events

        /// <summary>
        /// Raised with a null sender, carrying the dock content a subscriber should display.
        /// </summary>
        public static event EventHandler<EventArgs<DocumentDockContent>> ShowDocument;
        public static event EventHandler TitleBarChanged;

        #endregion

        #region Methods

        /// <summary>
        /// Returns true only when a document control exists and ShowDocument was raised. Every
        /// failure path ends in the final return false.
        /// </summary>
        public static bool OpenDocument(DocumentInfo documentInfo)
        {
            try
            {
                // The index is advanced by hand because RemoveAt shifts later entries down. For
                // example, with [A closed, B open], removing A moves B to index 0, and B is
                // checked next.
                for (int i = 0; i < OpenDocuments.Count;)
                {
                    if (!OpenDocuments[i].IsOpen)
                    {
                        OpenDocuments.RemoveAt(i);
                    }
                    else
                    {
                        // Case one: the new document is a file view and the listed entry is a tool
                        // view with an assigned network.
                        DocumentInfoFile tempDocInfoFile = documentInfo as DocumentInfoFile;
                        IToolInfo tempToolInfo = OpenDocuments[i] as IToolInfo;

                        if ((tempDocInfoFile != null) && (tempDocInfoFile.File != null) && (tempDocInfoFile.File.FileInfo != null) &&
                           (tempToolInfo != null) && (tempToolInfo.Tool != null) && (tempToolInfo.Tool.AssignedNetwork != null))
                        {
                            FileInfo[] fileInfos = DiagnoseUtils.GetLastSnaphotFiles(tempToolInfo.Tool.AssignedNetwork, tempDocInfoFile.File.FileInfo.Extension);
                            // If the file is the first entry returned as that network's latest
                            // snapshot for the file's extension, the open is refused with a
                            // message.
                            if ((fileInfos.Length > 0) && (fileInfos[0].FullName == tempDocInfoFile.File.FileInfo.FullName))
                            {
                                ExceptionMessageBox.ShowFriendlyErrorMessage(Translation.MsgInfoCaption, Translation.MsgToolLocksSnapshotFile);
                                return false;
                            }
                        }

                        // Case two: the new document is a tool view and the listed entry is a file
                        // view.
                        IToolInfo tempToolInfo2 = documentInfo as IToolInfo;
                        DocumentInfoFile tempDocInfoFile2 = OpenDocuments[i] as DocumentInfoFile;

                        if ((tempDocInfoFile2 != null) && (tempDocInfoFile2.File != null) && (tempDocInfoFile2.File.FileInfo != null)
                            && (tempToolInfo2 != null) && (tempToolInfo2.Tool != null) && (tempToolInfo2.Tool.AssignedNetwork != null))
                        {
                            FileInfo[] fileInfos = DiagnoseUtils.GetLastSnaphotFiles(tempToolInfo2.Tool.AssignedNetwork, tempDocInfoFile2.File.FileInfo.Extension);
                            // Only an exact single match closes the file view and removes it from
                            // the list. The continue skips i++ because removal already brought the
                            // next entry to index i.
                            if ((fileInfos.Length == 1) && (fileInfos[0].FullName == tempDocInfoFile2.File.FileInfo.FullName))
                            {
                                tempDocInfoFile2.CloseDocument();
                                OpenDocuments.RemoveAt(i);
                                continue;
                            }
                        }

                        i++;
                    }
                }

                // This check runs after pruning, so multi-channel requests also clean the list.
                // The cast selects the more specific overload, so the call does not re-enter this
                // method.
                if (documentInfo is DocumentInfoToolMultiChannel)
                {
                    return OpenDocument(documentInfo as DocumentInfoToolMultiChannel);
                }

                Application.UseWaitCursor = true;

                // A control is created only when none exists, so reopening reuses the existing
                // control.
                if (documentInfo.DocumentControl == null)
                {
                    documentInfo.OpenDocument();
                }

                DocumentControl visualizer = documentInfo.DocumentControl;

                // The document is tracked only once a control exists.
                if (visualizer != null)
                {
                    OpenDocuments.Add(documentInfo);

                    // If the control is already hosted in dock content, that content is shown
                    // again. Otherwise the control is wrapped in a new one.
                    DocumentDockContent docContent = visualizer.Parent as DocumentDockContent;
                    if (docContent == null)
                    {
                        docContent = new DocumentDockContent();
                        docContent.DocumentControlContent = visualizer;
                        docContent.ShowIcon = true;
                    }

                    OnShowDocument(new EventArgs<DocumentDockContent>(docContent));
                    return true;
                }
                // Reached only when OpenDocument produced no control. Control falls through to
                // return false.
                IsOpenDocument = false;
                Application.UseWaitCursor = false;
            }
            catch (MaxNoOfChannelsReachedException e)
            {
                // Each handler disposes any control that was partly created, clears the wait
                // cursor, logs, and shows a message. This handler logs at Error level with an info
                // caption, while the others use Fatal with an error caption.
                if (documentInfo.DocumentControl != null)
                {
                    documentInfo.DocumentControl.Dispose();
                }
                Application.UseWaitCursor = false;

                m_logger.Publish(e, ExceptionTraceLevel.Error, TraceClass.BCTraceApplicationLevel);
                ExceptionMessageBox.ShowFriendlyErrorMessage(Translation.MsgInfoCaption, Translation.MsgMaxNoViewersReached);
            }
            catch (RecorderChannelException e)
            {
                if (documentInfo.DocumentControl != null)
                {
                    documentInfo.DocumentControl.Dispose();
                }
                Application.UseWaitCursor = false;

                m_logger.Publish(e, ExceptionTraceLevel.Fatal, TraceClass.BCTraceApplicationLevel);
                ExceptionMessageBox.ShowFriendlyErrorMessage(Translation.MsgErrorCaption, Translation.MsgCreateVwrRecorderChannelExFormat(e.Message));
            }
            catch (IOException e)
            {
                if (documentInfo.DocumentControl != null)
                {
                    documentInfo.DocumentControl.Dispose();
                }
                Application.UseWaitCursor = false;

                m_logger.Publish(e, ExceptionTraceLevel.Fatal, TraceClass.BCTraceApplicationLevel);
                ExceptionMessageBox.ShowFriendlyErrorMessage(Translation.MsgErrorCaption, Translation.MsgCannotOpenFileEx);
            }
            catch (Exception e)
            {
                if (documentInfo.DocumentControl != null)
                {
                    documentInfo.DocumentControl.Dispose();
                }
                Application.UseWaitCursor = false;

                m_logger.Publish(e, ExceptionTraceLevel.Fatal, TraceClass.BCTraceApplicationLevel);
                ExceptionMessageBox.ShowFriendlyErrorMessage(Translation.MsgErrorCaption, Translation.MsgCreateVwrEx);
            }

            return false;
        }

        /// <summary>
        /// The result is the AND of each channel's open result. Because &amp;= does not
        /// short-circuit, every channel is still attempted after a failure. With no matching or no
        /// additional channel documents, the result stays true.
        /// </summary>
        public static bool OpenDocument(DocumentInfoToolMultiChannel documentInfoMultiChannel)
        {
            bool result = true;
            // For this one device type, only the channel document matching the device's current
            // mode is opened.
            if (documentInfoMultiChannel.Tool != null && documentInfoMultiChannel.Tool.DeviceDescriptor != null && documentInfoMultiChannel.Tool.DeviceDescriptor.DeviceId == DEVICE_ID_TYPE.DIAGDEV_HW_TYPE_BC_700_PB)
            {
                DocumentInfoTool docInfoToolMultiChannel = null;
                switch ((DeviceMode)documentInfoMultiChannel.Tool.DeviceDescriptor.DeviceModeInfo)
                {
                    // DP mode picks the DP channel document. PA and every other mode value pick
                    // the PA channel document.
                    case DeviceMode.DP:
                        docInfoToolMultiChannel = Array.Find<DocumentInfoTool>(documentInfoMultiChannel.AdditionalChannelDocuments, lookupDocInfoTool => lookupDocInfoTool.ChannelType == DEVICE_CHANNEL_TYPE.DP);
                        break;

                    case DeviceMode.PA:
                    default:
                        docInfoToolMultiChannel = Array.Find<DocumentInfoTool>(documentInfoMultiChannel.AdditionalChannelDocuments, lookupDocInfoTool => lookupDocInfoTool.ChannelType == DEVICE_CHANNEL_TYPE.PA);
                        break;
                }

                if (docInfoToolMultiChannel != null)
                {
                    result &= OpenDocument(docInfoToolMultiChannel);
                }
            }
            else
            {
                // For any other device, or when the tool or descriptor is null, every additional
                // channel document is opened in array order.
                foreach (DocumentInfoTool docInfoToolMultiChannel in documentInfoMultiChannel.AdditionalChannelDocuments)
                {
                    result &= OpenDocument(docInfoToolMultiChannel);
                }
            }

            return result;
        }

        /// <summary>
        /// Closes every closable document except the active one.
        /// </summary>
        public static void WindowCloseAllButThis(DockPanel dockPanel)
        {
            for (int index = 0; index < dockPanel.DocumentsCount;)
            {
                // The array is rebuilt each pass because closing a document changes the panel's
                // list. After a close the index is not advanced, since the next document now sits
                // at the same position.
                IDockContent[] documents = dockPanel.DocumentsToArray();
                // The active document and documents without a close button are stepped over, so
                // the loop ends when index reaches the count.
                if (documents[index] == dockPanel.ActiveDocument)
                {
                    index++;
                }
                else if (documents[index].DockHandler.CloseButton)
                {
                    documents[index].DockHandler.Close();
                }
                else
                {
                    index++;
                }
            }
        }

        /// <summary>
        /// Closes every document that shows a close button, including the active one.
        /// </summary>
        public static void WindowCloseAll(DockPanel dockPanel)
        {
            // The loop walks a copied array, so closing documents does not disturb the iteration.
            IDockContent[] documents = dockPanel.DocumentsToArray();

            foreach (IDockContent document in documents)
            {
                if (document.DockHandler.CloseButton)
                {
                    document.DockHandler.Close();
                }
            }
        }

        /// <summary>
        /// Returns false for a null tool or descriptor, when the user declines, or when connecting
        /// throws. Returns true after the tool is assigned and connected.
        /// </summary>
        public static bool ConnectTool(Tool tool, Network network)
        {
            if (tool != null && tool.DeviceDescriptor != null)
            {
                IsOpenDocument = true;

                if (!CheckCanConnectTool(tool, network))
                {
                    return false;
                }

                #region Disconnect
                try
                {
                    // Whatever tool the target network currently holds is detached first. It is
                    // detached through its document when it has one, otherwise it is disconnected
                    // directly.
                    if (network.ConnectedTool != null)
                    {
                        if (network.ConnectedTool.DocumentInfo != null)
                        {
                            network.ConnectedTool.DocumentInfo.CloseDocument();
                        }
                        else
                        {
                            network.ConnectedTool.Disconect();
                        }
                    }

                    // A tool moving from another network is detached from its current one in the
                    // same way before being assigned.
                    if (tool.AssignedNetwork != network)
                    {
                        if (tool.DocumentInfo != null)
                        {
                            tool.DocumentInfo.CloseDocument();
                        }
                        else
                        {
                            tool.Disconect();
                        }
                    }

                    // The tool is assigned to the network before ToolsManager connects it.
                    network.AssignTool(tool);
                    ToolsManager.Instance.ConnectTool(tool);
                }
                catch (MaxNoOfChannelsReachedException e)
                {
                    m_logger.Publish(e, ExceptionTraceLevel.Error, TraceClass.BCTraceApplicationLevel);
                    ExceptionMessageBox.ShowFriendlyErrorMessage(Translation.MsgInfoCaption, Translation.MsgMaxNoChannelsReached); 
                    return false;
                }
                catch (RecorderChannelException e)
                {
                    m_logger.Publish(e, ExceptionTraceLevel.Fatal, TraceClass.BCTraceApplicationLevel);
                    ExceptionMessageBox.ShowFriendlyErrorMessage(Translation.MsgErrorCaption, Translation.MsgCreateVwrRecorderChannelExFormat(e.Message));
                    return false;
                }
                catch (Exception e)
                {
                    m_logger.Publish(e, ExceptionTraceLevel.Fatal, TraceClass.BCTraceApplicationLevel);
                    ExceptionMessageBox.ShowFriendlyErrorMessage(Translation.MsgErrorCaption, Translation.MsgCreateVwrEx);
                    return false;
                }
                #endregion

                IsOpenDocument = false;

                return true;
            }

            return false;
        }

        /// <summary>
        /// Acts only on a tool whose descriptor reports the connected state. Any other tool returns
        /// false without a call to ToolsManager.
        /// </summary>
        public static bool DisconnectTool(Tool tool)
        {
            if (tool != null && tool.DeviceDescriptor != null && tool.DeviceDescriptor.DeviceState == DeviceState.ToolStateConnected)
            {
                #region Disconnect
                try
                {
                    // Exceptions from the manager are caught below and turned into a false result
                    // with a message.
                    ToolsManager.Instance.DisconnectTool(tool);
                }
                catch (MaxNoOfChannelsReachedException e)
                {
                    m_logger.Publish(e, ExceptionTraceLevel.Error, TraceClass.BCTraceApplicationLevel);
                    ExceptionMessageBox.ShowFriendlyErrorMessage(Translation.MsgInfoCaption, Translation.MsgMaxNoChannelsReached); 
                    return false;
                }
                catch (RecorderChannelException e)
                {
                    m_logger.Publish(e, ExceptionTraceLevel.Fatal, TraceClass.BCTraceApplicationLevel);
                    ExceptionMessageBox.ShowFriendlyErrorMessage(Translation.MsgErrorCaption, Translation.MsgCreateVwrRecorderChannelExFormat(e.Message));
                    return false;
                }
                catch (Exception e)
                {
                    m_logger.Publish(e, ExceptionTraceLevel.Fatal, TraceClass.BCTraceApplicationLevel);
                    ExceptionMessageBox.ShowFriendlyErrorMessage(Translation.MsgErrorCaption, Translation.MsgCreateVwrEx);
                    return false;
                }
                #endregion

                return true;
            }

            return false;
        }

        /// <summary>
        /// Returns false for a null tool or descriptor. Returns true when there is no conflict, or
        /// when the user answers Yes to the single confirmation dialog the conflict raises.
        /// </summary>
        public static bool CheckCanConnectTool(Tool tool, Network network)
        {
            if (tool != null && tool.DeviceDescriptor != null)
            {
                #region Is Connected Tool
                // Conflict one: a different tool is already connected. The user is asked whether
                // to disconnect it, identified by device type name and serial number.
                if (ToolsManager.Instance.ConnectedTool != null && ToolsManager.Instance.ConnectedTool != tool)
                {
                    string deviceName = TorsaZoConfiguration.GetDeviceIdTypeName(ToolsManager.Instance.ConnectedTool.DeviceDescriptor.DeviceId);

                    if (System.Windows.Forms.DialogResult.Yes == System.Windows.Forms.MessageBox.Show(
                        Translation.MsgDisconnectConnectedDeviceTxtFormat(deviceName, ToolsManager.Instance.ConnectedTool.DeviceDescriptor.SerialDeviceNumber), 
                        Translation.MsgDefaultCaption, System.Windows.Forms.MessageBoxButtons.YesNo))
                    {
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
                #endregion

                #region Change Network
                else if (ToolsManager.Instance.ConnectedTool == tool &&
                    tool.AssignedNetwork != network)
                {
                    // Conflict two: this same tool is connected but assigned to a different
                    // network. The dialog shows both network names translated through resource
                    // keys.
                    string deviceName = TorsaZoConfiguration.GetDeviceIdTypeName(ToolsManager.Instance.ConnectedTool.DeviceDescriptor.DeviceId);

                    if (System.Windows.Forms.DialogResult.Yes == System.Windows.Forms.MessageBox.Show(
                        Translation.MsgDisconnectConnectedNetworkTxtFormat(deviceName, ToolsManager.Instance.ConnectedTool.DeviceDescriptor.SerialDeviceNumber,
                        TranslationHelper.GetResourceString(Translation.ResourceManager, tool.AssignedNetwork.Name),
                        TranslationHelper.GetResourceString(Translation.ResourceManager, network.Name)),
                        Translation.MsgDefaultCaption, System.Windows.Forms.MessageBoxButtons.YesNo))
                    {
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
                #endregion
                else
                {
                    // Covers no connected tool at all, or this tool already on the requested
                    // network.
                    return true;
                }                
            }

            return false;
        }

        internal static void OnShowDocument(EventArgs<DocumentDockContent> e)
        {
            // The null check skips raising the event when no handler is subscribed.
            if (ShowDocument != null)
            {
                ShowDocument(null, e);
            }
        }

        internal static void OnTitleBarChanged(System.EventArgs e)
        {
            // Raised with a null sender, like ShowDocument.
            if (TitleBarChanged != null)
            {
                TitleBarChanged(null, e);
            }
        }

        /// <summary>
        /// Recursively translates node texts through resource keys. Nodes tagged with a
        /// TorsaZoFile, and their whole subtrees, are skipped, so file entries keep their own
        /// names.
        /// </summary>
        public static void Translate(ExecuteActionTreeNode treeNode)
        {
            foreach (TextItem text in treeNode.TextItems)
            {
                // Each text item is replaced by the resource string looked up under its
                // translation key.
                text.Text = TranslationHelper.GetResourceString(TorsaZo.Resources.Translation.ResourceManager, text.TranslationKey);
            }
            // The node's visible text is refreshed once, after all of its items have been
            // replaced.
            treeNode.UpdateText();

            foreach (ExecuteActionTreeNode child in treeNode.Nodes)
            {
                // The tag test applies only to children, so the node passed in at the top is
                // always translated whatever its tag.
                if (!(child.Tag is TorsaZoFile))
                {
                    Translate(child);
                }
            }
        }

        #endregion
    }
}
