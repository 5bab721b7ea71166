/*
 * Wraps one TorsaZoFile as a document that can be opened and shown in viewers. The constructor
 * marks xls and pdf extensions as openable and picks an icon by extension. OpenDocument starts
 * those two types as external processes and reports failures in a message box; every other type
 * goes to the base class. InitializeRecorderChannel first checks that the file can be opened. For
 * records and snapshot files it then binds a recorder channel, network and channel definition, and
 * loads snapshots at once. CreateViewer hands that channel or the file to the new viewer, and
 * CloseRecorderChannel saves snapshots back to their path before disposing the channel.
 */
using System;
using System.Diagnostics;
using System.IO;
using TorsaZo.Configuration;
using TorsaZo.Configuration.Definitions;
using TorsaZo.Core.Recorder;
using TorsaZo.Resources;
using TorsaZo.Utils.Helpers;

namespace TorsaZo.Core.Viewers
{
    public class DocumentInfoFile : DocumentInfo
    {
        #region used constants
        /// <summary>
        /// Native Win32 error code checked in OpenDocument's catch; when it matches, the
        /// extension-specific "missing" message replaces the raw system message.
        /// </summary>
        private const int RELATED_TOOL_NOT_INSTALLED = 1155;
        #endregion

        private TorsaZoFile m_file;
        private bool m_isSiblingLink = false;
        /// <summary>
        /// Set only by InitializeRecorderChannel for records and snapshot files. CreateViewer and
        /// CloseRecorderChannel check it, so a channel is handed to a RecorderViewer or disposed
        /// only when this instance obtained it.
        /// </summary>
        private bool m_usesRecorderChannel = false;

        #region c'tor

        public DocumentInfoFile(TorsaZoFile file, Document document)
            : base(document)
        {
            m_file = file;

            // A null file skips the extension lookup and the icon, so m_canOpenDocument and m_icon
            // keep the values the base class left.
            if (m_file != null)
            {

                Extension ext = TorsaZoConfiguration.Core.GetFileExtension(m_file.FileInfo.Extension);
                if (ext != null && (ext.FileType == FileType.XlsFile || ext.FileType == FileType.PdfFile))
                {
                    m_canOpenDocument = true;
                }

                // The key is FileInfo.Extension, which includes the leading dot, e.g. ".pdf".
                m_icon = FileIconsHolder.Instance[m_file.FileInfo.Extension];
            }
        }

        #endregion c'tor

        #region Properties

        public TorsaZoFile File
        {
            get { return m_file; }
        }

        public Boolean IsSiblingLink
        {
            set { m_isSiblingLink = value; }
            get { return m_isSiblingLink; }
        }

        #endregion Properties

        #region Methods

        /// <summary>
        /// Checks the extension again instead of reading m_canOpenDocument. Xls and pdf files are
        /// started by their full path, and all other types use the base behavior.
        /// </summary>
        public override void OpenDocument()
        {
            Extension ext = TorsaZoConfiguration.Core.GetFileExtension(m_file.FileInfo.Extension);
            if (ext != null && (ext.FileType == FileType.XlsFile || ext.FileType == FileType.PdfFile))
            {
                try
                {
                    Process.Start(m_file.FileInfo.FullName);
                }
#pragma warning disable HAA302
                catch (System.ComponentModel.Win32Exception ex)
#pragma warning restore HAA302
                {
                    // Only this error code gets the per-type message. Any other Win32 failure
                    // shows the exception's own text, and other exception types are not caught
                    // here.
                    if (ex.NativeErrorCode == RELATED_TOOL_NOT_INSTALLED)
                    {
                        switch (ext.FileType)
                        {
                            case FileType.XlsFile:
                                ExceptionMessageBox.ShowFriendlyErrorMessage(Translation.MsgErrorCaption, Translation.ExcelMissingMsg);
                                break;
                            case FileType.PdfFile:
                                ExceptionMessageBox.ShowFriendlyErrorMessage(Translation.MsgErrorCaption, Translation.AdobeMissingMsg);
                                break;
                        }
                    }
                    else
                    {
                        ExceptionMessageBox.ShowFriendlyErrorMessage(Translation.MsgErrorCaption, ex.Message);
                    }
                }
            }
            else
            {
                base.OpenDocument();
            }
        }

        #region DocumentInfo

        /// <summary>
        /// Returns false only when a snapshot fails to load. A file that cannot be opened throws
        /// from the probe below before any channel is requested. Files that are neither records nor
        /// snapshots return true after the probe.
        /// </summary>
        protected internal override bool InitializeRecorderChannel()
        {
            // Accessing of the file, to check if file is still existing. During the last step 
            // in the snapshot writer the complete file will be deleted and exchanged by the 
            // snapshot writer. After exchanging a new file with same file path ist created. 
            // This happens in development tool. Disadvantage is that FileInfo template lists the files, 
            // does not check in depth, if the files are still existing, and can be accessed. So the first 
            // attempt to access these file will lead to an exception, because file was accessed during snapshot write operation.

            string filePath = m_file.FileInfo.FullName;
#pragma warning disable HAA501
            // The empty using block opens the handle and closes it at once. FileShare.ReadWrite
            // lets the probe succeed while another handle has the file open for writing.
            using (System.IO.File.Open(filePath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            {
            }
#pragma warning restore HAA501
            Extension ext = TorsaZoConfiguration.Core.GetFileExtension(m_file.FileInfo.Extension);
            if (ext != null && (ext.FileType == FileType.RecordsFile || ext.FileType == FileType.SnapshotFile))
            {
                m_usesRecorderChannel = true;
                m_recorderChannel = ToolsManager.Instance.DefaultTool.RecorderManager.GetRecorderChannel(m_file.FileInfo.FullName);

                // the file path could be adjusted while reading other file and headers. Take actual file!
                if (m_file.FileInfo.FullName != filePath)
                {
                    // Rebuilds m_file from the path captured before the channel was fetched. The
                    // network lookup, channel definition and snapshot load below then all use that
                    // path.
                    m_file = new TorsaZoFile(filePath);
                }

                m_recorderChannel.Network = Core.Network.FindNetwork(m_file);

                ChannelDefinition channelDefinition = TorsaZoConfiguration.Core.GetChannelDefinitionByExtension(m_file.FileInfo.Extension);
                if (channelDefinition == null)
                {
                    // without header info we check against CAN
                    channelDefinition = TorsaZoConfiguration.Core.GetChannelDefinition(DEVICE_CHANNEL_TYPE.PA);
                }

                m_recorderChannel.ChannelDefinition = channelDefinition;

                // Records files fall through and return true; snapshot files return whether
                // LoadSnapshot gave a non-null result.
                if (ext.FileType == FileType.SnapshotFile)
                {
                    //snapshots must be loaded now
                    return !(((IRecorderChannelDiagnose)m_recorderChannel).LoadSnapshot(m_file.FileInfo.FullName) == null);
                }
            }

            return true;
        }

        protected override void CloseRecorderChannel()
        {
            // Acts only on a channel this instance obtained that is not yet disposed. Snapshot
            // files are written back to their own path before the channel is disposed.
            if (m_usesRecorderChannel && m_recorderChannel != null && !m_recorderChannel.IsDisposed)
            {
                Extension ext = TorsaZoConfiguration.Core.GetFileExtension(m_file.FileInfo.Extension);
                if (ext != null && ext.FileType == FileType.SnapshotFile)
                {
                    ((IRecorderChannelDiagnose)m_recorderChannel).SaveSnapshotAs(m_file.FileInfo.FullName, true);
                }

                m_recorderChannel.Dispose();
            }
        }

        //return value reveals if the viewer can be opened!
        internal override Viewer CreateViewer(ViewerControlDefinition vDef)
        {
            // When the definition names a detected recorder tool type and a channel exists, the
            // viewer is refused unless the channel reports measurements of that type.
            // Tool_NOT_DETECTED and a null vDef skip this check.
            if (vDef != null && vDef.RecorderToolType != RecorderToolType.Tool_NOT_DETECTED && m_recorderChannel != null)
            {
                var allowedViewers = m_recorderChannel.GetExistingMeasurements();
                if (!allowedViewers.Contains(vDef.RecorderToolType))
                {
                    return null;
                }
            }

            Viewer viewer = ViewersManager.CreateViewer(vDef);
            if (viewer == null)
            {
                return null;
            }

            viewer.ViewerControlDefinition = vDef;

            // assign bis file to respective viewers
            if (viewer is RecorderViewer && m_usesRecorderChannel)
            {
                ((RecorderViewer)viewer).RecorderChannel = m_recorderChannel;
            }

            if (viewer is FileViewer)
            {
                ((FileViewer)viewer).TorsaZoFile = m_file;
            }

            // Null can come from the measurement filter, from viewer creation or from a failed
            // Initialize, and in each case it tells the caller the viewer cannot be opened.
            if (viewer.Initialize())
            {
                return viewer;
            }

            return null;
        }

        public override string GetTabDisplayText()
        {
            // The tab shows the file name with its extension only, e.g. "report.pdf" for
            // C:\data\report.pdf.
            return m_file.FileInfo.Name;
        }

        #endregion DocumentInfo
        #endregion Methods
    }
}
