using System;

namespace TorsaZo.Core.Recorder
{
    /// <summary>
    /// Header of a diagnose snapshot file: who saved it, for which project and network, the
    /// snapshot format version and the selections to restore when it is reopened.
    /// </summary>
    public class DiagnoseSnapshotHeader
    {
        private string m_author = CoreConstants.Author;
        private string m_copyright = CoreConstants.Copyright;
        private string m_networkName = "";
        private string m_projectFileName = "";
        private string m_version;
        private ushort m_lastSelectedMesPointId;
        private ushort m_lastTopoSelectedMesPointId;
        private string m_lastConnectedToolSerialDeviceNumber = null;

        /// <summary>
        /// A header for the given snapshot format version.
        /// </summary>
        public DiagnoseSnapshotHeader(string version)
        {
            m_version = version;
        }

        /// <summary>
        /// A header for a snapshot taken with the tool; the version is left null for the
        /// recorder to fill in.
        /// </summary>
        public DiagnoseSnapshotHeader(Tool tool)
        {
            Update(tool);
        }

        /// <summary>
        /// Takes the network, project and serial number of the tool, as PBT3LoggerParameters does.
        /// A missing tool, definition or network leaves them as they are.
        /// </summary>
        public void Update(Tool tool)
        {
            if (tool == null)
                return;

            if (tool.DeviceDescriptor != null)
            {
                m_lastConnectedToolSerialDeviceNumber = tool.DeviceDescriptor.SerialDeviceNumber.ToString();
            }
            if ((tool.ToolDefinition != null) && (tool.AssignedNetwork != null))
            {
                m_networkName = tool.AssignedNetwork.Name;
                if (tool.AssignedNetwork.ParentProject != null)
                {
                    m_projectFileName = tool.AssignedNetwork.ParentProject.ProjectSettingsFileName;
                }
            }
        }

        public string Author
        {
            get { return m_author; }
            set { m_author = value; }
        }

        public string Copyright
        {
            get { return m_copyright; }
            set { m_copyright = value; }
        }

        public string NetworkName
        {
            get { return m_networkName; }
            set { m_networkName = value; }
        }

        public string ProjectFileName
        {
            get { return m_projectFileName; }
            set { m_projectFileName = value; }
        }

        public string Version
        {
            get { return m_version; }
            set { m_version = value; }
        }

        public ushort LastSelectedMesPointId
        {
            get { return m_lastSelectedMesPointId; }
            set { m_lastSelectedMesPointId = value; }
        }

        public ushort LastTopoSelectedMesPointId
        {
            get { return m_lastTopoSelectedMesPointId; }
            set { m_lastTopoSelectedMesPointId = value; }
        }

        public string LastConnectedToolSerialDeviceNumber
        {
            get { return m_lastConnectedToolSerialDeviceNumber; }
            set { m_lastConnectedToolSerialDeviceNumber = value; }
        }
    }
}
