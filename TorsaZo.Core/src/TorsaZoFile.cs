/*
 * Pairs a file on disk with its parent directory, a set of allowed actions and a document info
 * created on demand. DocumentInfo is built through DocumentInfoFileFactory only when FileActions
 * includes OpenByViewers. The built instance is cached until FileInfo is replaced by one with a
 * different extension, which also removes the factory's cache entry. RecorderChannel reads through
 * DocumentInfo, so it is null whenever viewers may not open the file.
 */
namespace TorsaZo.Core
{
    using System.IO;
    using System.Windows.Forms;
    using TorsaZo.Configuration;
    using TorsaZo.Core.CustomEventArgs;
    using TorsaZo.Core.Viewers;
    using TorsaZo.Logger;

    public class TorsaZoFile
    {
        private readonly TorsaZoDirectory m_parentDirectory;

        protected FileActions m_fileActions;

        private FileInfo m_fileInfo;

        protected object m_tag;

        private DocumentInfoFile m_documentInfo;

        public TorsaZoFile(string filePath)
        {
            m_fileInfo = new FileInfo(filePath);
            // The parent directory is looked up through TorsaZoDirectory.GetInstance, while the
            // other constructor takes the parent as given.
            m_parentDirectory = TorsaZoDirectory.GetInstance(m_fileInfo.Directory);
            // Both constructors start with every action allowed, so DocumentInfo is available
            // until a caller narrows FileActions.
            m_fileActions = FileActions.All;
        }

        public TorsaZoFile(FileInfo fileInfo, TorsaZoDirectory parentDirectory)
        {
            m_fileInfo = fileInfo;
            m_parentDirectory = parentDirectory;
            m_fileActions = FileActions.All;
        }

        public FileInfo FileInfo
        {
            get { return m_fileInfo; }
            set
            {
                // The comparison is case-sensitive and skipped when either side is null. For
                // example, a.txt to b.txt keeps the cached info, but a.txt to a.csv or a.TXT drops
                // it.
                if ((m_fileInfo != null) && (value != null) && (m_fileInfo.Extension != value.Extension)
                    )
                {
                    // remove fileInfo from Cache, when extension change and the fileInfo was in the Cache
                    DocumentInfoFileFactory.RemoveInfoFromCache(this);

                    m_documentInfo = null;
                }
                m_fileInfo = value;
            }
        }

        public TorsaZoDirectory ParentDirectory
        {
            get { return m_parentDirectory; }
        }

        public Recorder.IRecorderChannel RecorderChannel
        {
            get
            {
                // A disposed channel is reported as null, so callers only need a null check.
                if ((DocumentInfo != null) && (DocumentInfo.RecorderChannel != null) &&
                    (!DocumentInfo.RecorderChannel.IsDisposed))
                {
                    return DocumentInfo.RecorderChannel;
                }
                return null;
            }
        }

        public DocumentInfoFile DocumentInfo
        {
            get
            {
                // Clearing OpenByViewers later hides the cached info without discarding it, so
                // restoring the flag returns the same instance.
                if ((m_fileActions & FileActions.OpenByViewers) == FileActions.OpenByViewers)
                {
                    if (m_documentInfo == null)
                    {
                        m_documentInfo = DocumentInfoFileFactory.CreateDocumentInfoFile(this);
                    }
                    return m_documentInfo;
                }
                return null;
            }
        }

        public object Tag
        {
            get { return m_tag; }
            set { m_tag = value; }
        }

        public FileActions FileActions
        {
            get { return m_fileActions; }
            set { m_fileActions = value; }
        }

        public void Delete()
        {
            m_fileInfo.Delete();
        }

        /// <param name="newParentPath"></param>
        public void ChangeParentPath(string newParentPath)
        {
            // Only the folder changes and the file name is kept. The field is assigned directly,
            // bypassing the FileInfo setter and its cache handling.
            string filePath = Path.Combine(newParentPath, m_fileInfo.Name);
            m_fileInfo = new FileInfo(filePath);
        }
    }
}
