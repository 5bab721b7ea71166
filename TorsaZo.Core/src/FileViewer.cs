namespace TorsaZo.Core
{
    using System.ComponentModel;

    /// <summary>
    /// A viewer that shows a file: the document hands it its TorsaZoFile before Initialize.
    /// RecorderViewer builds on it for recorded files and snapshots.
    /// </summary>
    public class FileViewer : Viewer
    {
        protected TorsaZoFile m_file;

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public TorsaZoFile TorsaZoFile
        {
            get { return m_file; }
            set { m_file = value; }
        }

        /// <summary>
        /// Reloads what the viewer shows from its file (F5); the plain viewer has nothing to reload.
        /// </summary>
        public virtual void RefreshDataOnDemand()
        {
        }
    }
}
