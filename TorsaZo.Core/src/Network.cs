using System;
using System.IO;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Reflection;
using TorsaZo.Configuration;
using TorsaZo.Core.CustomEventArgs;
using TorsaZo.Core.MultiLanguage;
using TorsaZo.Core.Recorder;
using TorsaZo.Configuration.Definitions;
using TorsaZo.Common.Resources;
using TorsaZo.Resources;
using Translation = TorsaZo.Resources.Translation;
using TorsaZo.Core.Forms;

/*
    * Implementation of IDispose Interface according to MSDN
    */

namespace TorsaZo.Core
{
    /// <summary>
    /// This class identifies a network inside a project. It is also the wrapper class for the really networks of the project.
    /// </summary>
    public class Network : IDisposable, IEditableEntity
    {
        #region Fields

        /// <summary>
        /// These names are also the keys the directory properties look up, and the names Clear
        /// keeps. A subfolder not listed here is deleted by Clear.
        /// </summary>
        public static readonly string[] NETWORK_DEFAULT_FOLDERS = new string[] { "records", "reports", "snapshots", "logs", "scope", "trends", "cables" };
        /// <summary>
        /// Each pattern belongs to the folder at the same index in NETWORK_DEFAULT_FOLDERS, e.g.
        /// "records" gets "\.rpb|\.rpa|\.rec". InitializeNetworkDirectory pairs them by index and
        /// stops at the shorter array, so both arrays must keep the same order and length.
        /// </summary>
        public static readonly string[] NETWORK_DEFAULT_FOLDERS_FILE_TYPES = new string[] { "\\.rpb|\\.rpa|\\.rec", "\\.xls|\\.pdf|\\.csv", "\\.npb|\\.npa|\\.qlg", "\\.log", "\\.osc", "\\.qlg", "\\.cpb" };

        public event EventHandler<EventArgs> Deleted;
        public event EventHandler<EventArgs> Changed;
        public event EventHandler<EventArgs<Tool>> AssignedToolChanged;

        private static Network m_networkDefault;
        private static Network m_lastUsedNetwork;
        /// <summary>
        /// Shared by all instances and keyed by the full network path, whatever its case. FindNetwork
        /// and LastUsedNetwork only see networks registered here.
        /// </summary>
        private static Dictionary<string, Network> m_networkCache = new Dictionary<string, Network>(StringComparer.OrdinalIgnoreCase);
        private readonly Project m_parentProject;
        
        private Tool m_connectedTool;
        private Tool m_oldConnectedTool;

        private string m_bkpName;
        private NetworkSettings m_bkpNetworkSettings;

        private bool m_isDisposed;
        private bool m_isInEdit;
        private string m_name;

        private TorsaZoDirectory m_networkDirectory;
        private NetworkSettings m_networkSettings;
        private string m_path;
        private object m_tag;

        private NetworkDefinition m_networkDefinition;

        #endregion Fields

        #region Constructors

        /// <summary>
        /// Creates an instance of Network entity. The parent project is set.
        /// </summary>
        /// <param name="parentProject"></param>
        public Network(Project parentProject)
        {
            m_parentProject = parentProject;
            this.m_networkDefinition = new NetworkDefinition();
            this.m_networkSettings = TorsaZo.Configuration.Definitions.NetworkSettings.GetNewInstance();
        }

        #endregion Constructors

        #region Methods

        /// <summary>
        /// Initializes the instance of class network.
        /// </summary>
        /// <param name="directoryInfo"></param>
        /// <returns></returns>
        public bool Initialize(DirectoryInfo directoryInfo)
        {
            // Kept in its own case: on a case-sensitive file system the path is also written to.
            m_path = directoryInfo.FullName;

            // The return value below reports whether the settings could be read. A null result
            // leaves the network loaded but without settings.
            this.m_networkSettings = NetworkSettings.Read(directoryInfo.FullName);
            m_name = directoryInfo.Name;
            this.m_networkDefinition.Name = m_name;
            
            // If another instance was already registered for the same path, it stays in the cache
            // and this one is not added.
            if (!m_networkCache.ContainsKey(m_path))
            {
                m_networkCache.Add(m_path, this);
            }

            // Name returns the translated default name while no default network exists yet, so
            // that text is what gets compared in that case.
            if (this.Name == RecentData.Instance.LastUsedNetwork)
            {
                m_lastUsedNetwork = this;
            }

            InitializeNetworkDirectory(directoryInfo);
            return (this.m_networkSettings != null);
        }

        #endregion 

        #region Properties

        /// <summary>
        /// Gets the network default.
        /// </summary>
        /// <value>The network default.</value>
        public static Network NetworkDefault
        {
            get
            {
                // Created lazily. The first access may create the default network folder and write
                // its settings to disk.
                if (m_networkDefault == null)
                {
                    m_networkDefault = CreateNetworkDefault();
                }

                return m_networkDefault;
            }
        }

        /// <summary>
        /// Gets or sets the last used network.
        /// </summary>
        /// <value>
        /// The last used network.
        /// </value>
        public static Network LastUsedNetwork
        {
            get
            {
                // A network removed from the cache, by Dispose or Delete, is no longer handed out
                // even though the field still holds it.
                if (m_lastUsedNetwork != null && m_networkCache.ContainsKey(m_lastUsedNetwork.m_path))
                {
                    return m_lastUsedNetwork;
                }
                else { return null; }
            }
            set
            {
                m_lastUsedNetwork = value;
            }
        }

        /// <summary>
        /// Gets or sets the Name of the network. Normally this is the directory name.
        /// </summary>
        /// <value>The Name of the network.</value>
        public string Name
        {
            get
            {
                // Until NetworkDefault has been created, every network reports the translated
                // default name. m_name is returned only after that.
                if (this == m_networkDefault || m_networkDefault == null)
                {
                    return Translation.NetwrkDefaultName;
                }
                else
                {
                    return m_name;
                }
            }
            set
            {
                m_name = value;
            }
        }

        /// <summary>
        ///Default empty network.
        /// </summary>
        /// <value>The Name of the default network.</value>
        public string DefaultName
        {
            get
            {
                // Returns the folder name without the translated substitution done by Name.
                return m_name;
            }
        }

        /// <summary>
        /// Gets the parent project of the network.
        /// </summary>
        /// <value>
        /// The parent project.
        /// </value>
        public Project ParentProject
        {
            get
            {
                return this.m_parentProject;
            }
        }

        /// <summary>
        /// Gets the root directory of this network as TorsaZoDirectory instance.
        /// </summary>
        /// <value>The records directory.</value>
        public TorsaZoDirectory NetworkDirectory
        {
            get
            {
                return m_networkDirectory;
            }
        }

        /// <summary>
        /// Gets the cables directory of this network as TorsaZoDirectory instance.
        /// </summary>
        /// <value>The cables directory.</value>
        public TorsaZoDirectory CablesDirectory
        {
            get
            {
                // The directory properties return null until InitializeNetworkDirectory has run
                // through Initialize or Persist.
                if (m_networkDirectory != null && m_networkDirectory.Directories.ContainsKey("cables"))
                {
                    return m_networkDirectory.Directories["cables"];
                }
                else { return null; }
            }
        }
        /// <summary>
        /// Gets the records directory of this network as TorsaZoDirectory instance.
        /// </summary>
        /// <value>The records directory.</value>
        public TorsaZoDirectory RecordsDirectory
        {
            get
            {
                if (m_networkDirectory != null && m_networkDirectory.Directories.ContainsKey("records"))
                {
                    return m_networkDirectory.Directories["records"];
                }
                else { return null; }
            }
        }

        /// <summary>
        /// Gets the reports directory of this network as TorsaZoDirectory instance.
        /// </summary>
        /// <value>The reports directory.</value>
        public TorsaZoDirectory ReportsDirectory
        {
            get
            {
                if (m_networkDirectory != null && m_networkDirectory.Directories.ContainsKey("reports"))
                {
                    return m_networkDirectory.Directories["reports"];
                }
                else { return null; }
            }
        }

        /// <summary>
        /// Gets the logs directory of this network as TorsaZoDirectory instance.
        /// </summary>
        /// <value>The logs directory.</value>
        public TorsaZoDirectory LogsDirectory
        {
            get
            {
                if (m_networkDirectory != null && m_networkDirectory.Directories.ContainsKey("logs"))
                {
                    return m_networkDirectory.Directories["logs"];
                }
                else { return null; }
            }
        }

        /// <summary>
        /// Gets the snapshots directory of this network as TorsaZoDirectory instance.
        /// </summary>
        /// <value>The snapshots directory.</value>
        public TorsaZoDirectory SnapshotsDirectory
        {
            get
            {
                if (m_networkDirectory != null && m_networkDirectory.Directories.ContainsKey("snapshots"))
                {
                    return m_networkDirectory.Directories["snapshots"];
                }
                else { return null; }
            }
        }

        public string UploadFilePath
        {
            get
            {
                // Gives <snapshots folder>\last.npb. It requires the snapshots directory to be
                // initialized; while SnapshotsDirectory is null this getter throws.
                return Path.Combine(this.SnapshotsDirectory.DirectoryInfo.FullName, string.Format("last{0}", ".npb"));
            }
        }

        /// <summary>
        /// Gets the trends directory of this network as TorsaZoDirectory instance.
        /// </summary>
        /// <value>The trends directory.</value>
        public TorsaZoDirectory TrendsDirectory
        {
            get
            {
                if (m_networkDirectory != null && m_networkDirectory.Directories.ContainsKey("trends"))
                {
                    return m_networkDirectory.Directories["trends"];
                }
                else { return null; }
            }
        }

        /// <summary>
        /// Gets the scopes directory of this network as TorsaZoDirectory instance.
        /// </summary>
        /// <value>The scopes directory.</value>
        public TorsaZoDirectory ScopesDirectory
        {
            get
            {
                if (m_networkDirectory != null && m_networkDirectory.Directories.ContainsKey("scope"))
                {
                    return m_networkDirectory.Directories["scope"];
                }
                else { return null; }
            }
        }

        /// <summary>
        /// Gets or sets the network definition with the definitions of BusLogger, BusPal, BusSniffer, BusScope.
        /// </summary>
        /// <value>The network definition models.</value>
        public NetworkDefinition NetworkDefinition
        {
            get { return this.m_networkDefinition; }
            set { this.m_networkDefinition = value; }
        }

        /// <summary>
        /// Gets or sets the path of the directory of network.
        /// </summary>
        /// <value>The path.</value>
        public string NetworkPath
        {
            get
            {
                return m_path;
            }
        }

        /// <summary>
        /// Gets the connected tool.
        /// </summary>
        /// <value>The connected tool.</value>
        public Tool ConnectedTool
        {
            get
            {
                return m_connectedTool;
            }
        }

        public Tool OldConnectedTool
        {
            get
            {
                return m_oldConnectedTool;
            }
        }

        public NetworkSettings NetworkSettings
        {
            get { return m_networkSettings; }
        }

        /// <summary>
        /// Gets or sets the tag.
        /// </summary>
        /// <value>The tag.</value>
        public object Tag
        {
            get
            {
                return m_tag;
            }
            set
            {
                m_tag = value;
            }
        }

        /// <summary>
        /// Gets or sets the baudrate index.
        /// </summary>
        /// <value>The index of the baudrate.</value>
        public BaudrateIndex BaudrateIndex
        {
            get
            {
                // Without a connected tool that has a baudrate provider, AUTO_BAUD is reported
                // whatever value is stored.
                if (m_connectedTool != null && m_connectedTool.ToolDefinition != null && m_connectedTool.ToolDefinition.BaudrateProvider != null)
                {
                    return this.m_networkSettings.BaudrateIndex;
                }
                else { return BaudrateIndex.AUTO_BAUD; }
            }
            set
            {
                // Only a real change is written. The settings file is rewritten at once, outside
                // BeginEdit/EndEdit, and the value is pushed to the connected tool. With null
                // settings the value is ignored.
                if (this.m_networkSettings != null && this.m_networkSettings.BaudrateIndex != value)
                {
                    this.m_networkSettings.BaudrateIndex = value;
                    NetworkSettings.Write(m_path, this.m_networkSettings);

                    if (m_connectedTool != null)
                    {
                        m_connectedTool.SetBaudrate(value);
                    }
                }
            }
        }


        /// <summary>
        /// Gets a value indicating whether this instance has valid Name.
        /// </summary>
        /// <value> When this instance is in Edit state and Name has been changed, the validity of this  Name is checked.
        /// Valid Name means that project is not yet in the chache (it avoids dublicated networks).
        ///  Attention, this means the name of a project directory. A project is always inside a Company. </value>
        public bool HasValidName
        {
            get
            {
                if (m_isInEdit)
                {
                    // Check only of new Name of the network is set (= project is in Edit state and Name has been changed by user)
                    if (m_path != null && m_name == m_bkpName)
                    {
                        return true;
                    }
                    else
                    {
                        // A changed name is valid only if <PathProject>\<project name>\<new name>
                        // does not exist yet. This needs a parent project.
                        string DirectoryName = System.IO.Path.Combine(System.IO.Path.Combine(m_parentProject.PathProject, m_parentProject.Name), m_name);
                        return !Directory.Exists(DirectoryName);
                    }
                }
                else
                {
                    return true;
                }
            }
        }

        /// <summary>
        /// Gets a value indicating whether this instance can start measurement.
        /// </summary>
        /// <value> Determines whether is only allowed to start measurement, if a measurement tool is available.</value>
        public bool CanStartMeasurement
        {
            // Needs no tool assigned to this network, at least one device, and a selected tool
            // whose state is not ToolStateNotAvailableConnected and whose firmware is Ok.
            get { return (m_connectedTool == null && ToolsManager.Instance.AvailableDevicesCount > 0 && (ToolsManager.Instance.SelectedTool != null && ToolsManager.Instance.SelectedTool.DeviceDescriptor != null && ToolsManager.Instance.SelectedTool.DeviceDescriptor.DeviceState != DeviceState.ToolStateNotAvailableConnected && ToolsManager.Instance.SelectedTool.DeviceDescriptor.FirmwareState == FirmwareState.Ok)); }

        }
        /// <summary>
        /// True only for a selected BusScope2 device that is available or connected.
        /// </summary>
        public bool CanStartDownload
        {
            get
            {
                // Check whether only is allowed to start download, if a BusScope measurement tool is selected.
                return ToolsManager.Instance.SelectedTool != null && ToolsManager.Instance.SelectedTool.DeviceDescriptor != null && (ToolsManager.Instance.SelectedTool.DeviceDescriptor.DeviceState == DeviceState.ToolStateAvailable || ToolsManager.Instance.SelectedTool.DeviceDescriptor.DeviceState == DeviceState.ToolStateConnected) && ToolsManager.Instance.SelectedTool.DeviceDescriptor.DeviceId == DEVICE_ID_TYPE.DIAGDEV_HW_TYPE_BC_700_PB;
            }
        }
        public bool CanSwitchMeasurement
        {
            get { return ToolsManager.Instance.AvailableDevicesCount > 1; }
        }

        /// <summary>
        /// Gets a value indicating whether this instance can change baudrate.
        /// </summary>
        /// <value><c>true</c> if this instance can change baudrate; otherwise, <c>false</c>.</value>
        public bool CanChangeBaudrate
        {
            get
            {
                return m_connectedTool != null && m_connectedTool.ToolDefinition != null && m_connectedTool.ToolDefinition.BaudrateProvider != null;
            }
        }

        public bool CanDelete
        {
            // The default network can never be deleted, nor can a network while its assigned tool
            // is connected.
            get { return this != NetworkDefault && !(ConnectedTool != null && ConnectedTool.DeviceDescriptor != null && ConnectedTool.DeviceDescriptor.DeviceState == DeviceState.ToolStateConnected); }
        }

        public List<TorsaZoFile> OpenedFiles
        {
            get
            {
                List<TorsaZoFile> result = new List<TorsaZoFile>();

                // Every get scans all files in all subfolders and builds a TorsaZoFile for each,
                // so the cost grows with the folder contents. It needs an initialized network
                // directory.
                FileInfo[] list = m_networkDirectory.DirectoryInfo.GetFiles("*.*", SearchOption.AllDirectories);

                TorsaZoFile file;
                foreach (FileInfo fileInfo in list)
                {

                    file = new TorsaZoFile(fileInfo.FullName);
                    if (file.DocumentInfo != null && file.DocumentInfo.DocumentControl != null)
                    {
                        result.Add(file);
                    }
                }

                return result;
            }
        }
        #endregion

        #region IDispose

        /// <summary>
        /// Releases all resources.
        /// </summary>
        public void Dispose()
        {

            // It's unsafe to call virtual method in destructor. Call dispose of instances of object and remove it from chache
            Dispose(true);
            // no longer needed by the destructor.
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Releases unmanaged and - optionally - managed resources.
        /// </summary>
        /// <param name="disposing">true to release both managed and unmanaged resources; false to release only unmanaged resources.</param>
        private void Dispose(bool disposing)
        {
            // A second call does nothing. The finalizer path only marks the instance disposed; the
            // cache entry is removed only by an explicit Dispose, and only when the directory was
            // initialized.
            if (!m_isDisposed)
            {
                if (disposing)
                {
                    // Dispose TorsaZoDirectory instance, so this instance is disposed too.
                    if (m_networkDirectory != null)
                    {
                        m_networkDirectory.Dispose();

                        // Remove this network from cache
                        if (m_networkCache.ContainsKey(m_path))
                        {
                            m_networkCache.Remove(m_path);
                        }
                    }
                }
            }
            m_isDisposed = true;
        }

        /// <summary>
        /// Finalizes an instance of the <see cref="Network"/> class.
        /// </summary>
        ~Network()
        {
            Dispose(false);
        }

        #endregion IDispose

        #region IEditableEntity Members

        #region Properties

        /// <summary>
        /// Gets a value indicating whether network is changed.
        /// </summary>
        /// <value> Determines whether one of description fields are changed.</value>
        public bool IsChanged
        {
            // False outside an edit. Compares the backed-up name and the settings' own change
            // flag.
            get { return (m_isInEdit && ((m_bkpName != m_name) || (m_networkSettings.IsPropertyChanged))); }
        }


        #endregion Properties

        #region Methods

        /// <summary>
        /// Starts the edit.
        /// </summary>
        public void BeginEdit()
        {
            if (!m_isInEdit)
            {
                m_isInEdit = true;

                // Store actual Name and network description fields
                m_bkpName = m_name;
                // The backup comes from Clone so that CancelEdit restores the values as they were
                // at BeginEdit.
                this.m_bkpNetworkSettings = (NetworkSettings)m_networkSettings.Clone();
            }
        }

        /// <summary>
        /// Ends the edit with commit.
        /// When Name of network is changed, the directory of the network is renamed. So the origin directory of a network have MUST BE NOT deleted by an external procedure.
        /// The Network is informed about changing by an emit of the Changed event.
        /// The rename of open file(s) of the network doesn't happen, because this would lead to corruption of the network.
        /// </summary>
        /// <returns></returns>
        public bool EndEdit()
        {
            if (m_isInEdit)
            {
                // Check, whether an update of recent data or network description is necessary.
                bool changed = false;

                // A rename applies only to a network already on disk whose name differs from the
                // one at BeginEdit.
                if (m_path != null && this.m_bkpName != null && m_name != m_bkpName)
                {
                    // Update directory name
                    string[] ReportsPathSegments = m_path.Split(Path.DirectorySeparatorChar);
                    
                    m_name = m_name.Trim();
                    ReportsPathSegments[ReportsPathSegments.Length - 1] = m_name;

                    // Construct new path
                    // If the last char of the path is not '\' a directory with the Name of the network is created in the given path
                    // If the last char of the path is '\' a directory with the Name of the network is created after the given path in the current directory
                    string NewNamePath = string.Join(Path.DirectorySeparatorChar.ToString(), ReportsPathSegments).Trim();

                    // Test Network directory instance
                    if (m_networkDirectory!= null)
                    {
                        // Rename Network directory name.
                        // The rename of open file(s) doesn't happen, because this would lead to corruption of the network.
                        // A dir rename is possible, because open files are not in use of Explorer (no assignment to source property of an application).
                        m_networkDirectory.MoveTo(NewNamePath);

                        // Re-keyed after the move so lookups use the new path. If MoveTo throws,
                        // the old key stays and the edit remains open.
                        if (m_networkCache.ContainsKey(m_path))
                        {
                            m_networkCache.Remove(m_path);
                        }

                        m_path = NewNamePath;
                        if (!m_networkCache.ContainsKey(m_path))
                        {
                            m_networkCache.Add(m_path, this);
                        }
                        changed = true;
                    }
                }
                // test above (directory set to new name) allready checked!
                // test below checked whether network description props changed
                if (m_path != null && m_networkSettings.IsPropertyChanged)
                {
                    // Runs after the rename so the settings are written into the moved folder.
                    NetworkSettings.Write(m_path, m_networkSettings);
                    changed = true;
                }

                if (changed)
                {
                    // One Changed event covers both the rename and a settings change.
                    OnChanged(new EventArgs<Network>(this));
                }

                // State handling
                m_isInEdit = false;
            }

            // Always true, also when nothing was changed or no edit was open.
            return true;
        }

        /// <summary>
        /// Cancels the edit.
        /// No change is processed if someone change the Name of the network or set new description fields.
        /// </summary>
        public void CancelEdit()
        {
            if (m_isInEdit)
            {
                this.m_name = this.m_bkpName;
                // Only name, Info, Description and version are restored. Baudrate and serial
                // number changes were already written by their own code paths and stay.
                this.m_networkSettings.Info = this.m_bkpNetworkSettings.Info;
                this.m_networkSettings.Description = this.m_bkpNetworkSettings.Description;
                this.m_networkSettings.version = this.m_bkpNetworkSettings.version;
                m_networkSettings.IsPropertyChanged = false;

                // State handling
                m_isInEdit = false;
            }
        }

        #endregion Methods

        #endregion IEditableEntity Members

        #region Persistence

        /// <summary>
        /// Persists file.
        /// </summary>
        /// <returns></returns>
        public bool Persist()
        {
            // Create complete path to put the network
            if (this.m_parentProject != null)
            {
                // The path is rebuilt as <PathProject>\<project name>\<name>. With no parent
                // project, m_path must already be set, as CreateNetworkDefault does.
                m_path = Path.Combine(Path.Combine(this.m_parentProject.PathProject, this.m_parentProject.Name), m_name);
            }

            // Persist changes to file: only name is of interest here
            DirectoryInfo directoryInfo = new DirectoryInfo(m_path);
            // For an existing folder nothing is created or registered, and false is returned.
            if (!directoryInfo.Exists)
            {
                // Create directory of the network
                directoryInfo.Create();

                // Create child directories with defined file type
                DirectoryInfo directoryInfo2 = new DirectoryInfo(m_path);

                // The settings file is written into the new folder before the subfolders are
                // created.
                NetworkSettings.Write(m_path, this.m_networkSettings);

                foreach (string child in NETWORK_DEFAULT_FOLDERS)
                {
                    directoryInfo2.CreateSubdirectory(child);

                }

                // Initialize after that were the correct NetworkPath are build.
                this.InitializeNetworkDirectory(directoryInfo2);

                // Add for cache if not exist
                if (!m_networkCache.ContainsKey(m_path))
                {
                    m_networkCache.Add(m_path, this);
                }

                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Deletes the Network.
        /// </summary>
        public void Delete()
        {
            if (m_networkDirectory != null)
            {
                // Order matters. ClearAssignment still writes settings into the folder, and
                // Deleted is raised while the files exist. The folder is deleted next, and Dispose
                // removes the cache entry last.
                ClearAssignment();
                OnDeleted(new EventArgs());
                m_networkDirectory.Delete();
                Dispose();
            }
            else { throw new NullReferenceException("m_networkDirectory is null"); }
        }

        /// <summary>
        /// Changes the parent path.
        /// </summary>
        /// <param name="newParentPath">The new parent path.</param>
        public void ChangeParentPath(string newParentPath)
        {
            // The new key is added before the old one is removed. If the new key already exists,
            // Add throws and the old key stays.
            if (m_networkCache.ContainsKey(m_path))
            {
                string OldKey = m_path;
                Network networkTmp = m_networkCache[m_path];
                networkTmp.m_path = System.IO.Path.Combine(newParentPath, m_name);
                m_networkCache.Add(networkTmp.m_path, networkTmp);
                m_networkCache.Remove(OldKey);
            }
            else
            {
                m_path = System.IO.Path.Combine(newParentPath, m_name);
            }
            // Needs an initialized network directory.
            m_networkDirectory.ChangeParentPath(newParentPath);
        }

        public void Clear()
        {
            // Runs before any subfolder is emptied or deleted.
            m_networkDirectory.CheckLockedFiles();

            if (ConnectedTool != null)
            {
                ClearAssignment();
            }

            foreach(TorsaZoDirectory directory in m_networkDirectory.Directories.Values)
            {
                // Default subfolders are emptied but kept; any other subfolder is deleted with its
                // contents. The name comparison is case-sensitive.
                if (Array.Find(NETWORK_DEFAULT_FOLDERS, defaultDirName => defaultDirName == directory.DirectoryInfo.Name) != null)
                {
                    directory.Clear();
                }
                else
                {
                    directory.Delete();
                }
            }
        }

        /// <summary>
        /// Initializes the network directory.
        /// </summary>
        /// <param name="directoryInfo">The directory info.</param>
        private void InitializeNetworkDirectory(DirectoryInfo directoryInfo)
        {
            // Create Directory instances for subdirectories
            for (int i = 0; i < NETWORK_DEFAULT_FOLDERS.Length && i < NETWORK_DEFAULT_FOLDERS_FILE_TYPES.Length; i++)
            {
                // Missing default subfolders are created, so an existing network folder gains them
                // when loaded.
                string dir = Path.Combine(directoryInfo.FullName, NETWORK_DEFAULT_FOLDERS[i]);

                if (!Directory.Exists(dir))
                {
                    Directory.CreateDirectory(dir);
                }

                TorsaZoDirectory torsaZoDirectory = TorsaZoDirectory.GetInstance(new DirectoryInfo(dir), NETWORK_DEFAULT_FOLDERS_FILE_TYPES[i]);
                torsaZoDirectory.Initialize();

                // Each subfolder gets its definition from the network definition under the folder
                // name.
                torsaZoDirectory.FolderDefinition = this.m_networkDefinition.FindFolderDefinition(NETWORK_DEFAULT_FOLDERS[i]);
            }

            // Create Directory instance for Network (this)
            m_networkDirectory = TorsaZoDirectory.GetInstance(directoryInfo, null);
            // The root is built after the subfolders exist on disk.
            m_networkDirectory.Initialize();

            // Set root Directory instance to AddSubDirectory
            foreach (string dirName in NETWORK_DEFAULT_FOLDERS)
            {
                // Only the default subfolders allow adding subdirectories.
                if (m_networkDirectory.Directories.ContainsKey(dirName))
                {
                    m_networkDirectory.Directories[dirName].DirectoryActions = DirectoryActions.AddSubDirectory;
                }
            }
        }
        #endregion Persistence

        #region Static methods

        /// <summary>
        /// Creates the network default.
        /// Creates a unmodifiable network, which are all fields specified by localisation instead
        /// of info and description given by user.
        /// </summary>
        /// <returns></returns>
        private static Network CreateNetworkDefault()
        {
            // A null parent project marks the default network; ToString depends on it.
            Network result = new Network(null);
            result.NetworkDefinition = RecentData.Instance.Network;

            // A missing folder is created through Persist with translated info and description. An
            // existing one is loaded, and its settings are recreated if they could not be read.
            if (!Directory.Exists(TorsaZoConfiguration.NetworkDefaultPath))
            {
                result.Name = new DirectoryInfo(TorsaZoConfiguration.NetworkDefaultPath).Name;
                result.m_path = TorsaZoConfiguration.NetworkDefaultPath;
                result.m_networkSettings.Info = Translation.NetwrkDefaultInfo;
                result.m_networkSettings.Description = Translation.NetwrkDefaultDescription;

                result.Persist();
            }
            else
            {
                result.Initialize(new DirectoryInfo(TorsaZoConfiguration.NetworkDefaultPath));

                if (result.NetworkSettings == null)
                {
                    result.m_networkSettings = NetworkSettings.GetNewInstance();

                    result.m_networkSettings.Info = Translation.NetwrkDefaultInfo;
                    result.m_networkSettings.Description = Translation.NetwrkDefaultDescription;
                    NetworkSettings.Write(result.NetworkPath, result.m_networkSettings);
                }
            }
            // The default network is always set to AUTO_BAUD. The setter writes the settings only
            // if the stored value differs.
            result.BaudrateIndex = BaudrateIndex.AUTO_BAUD;
            return result;
        }
        #endregion Static methods 

        /// <summary>
        /// Raises the <see cref="E:Deleted" /> event.
        /// </summary>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        protected virtual void OnDeleted(EventArgs e)
        {
            if (Deleted != null)
            {
                Deleted(this, e);
            }
        }

        protected virtual void OnChanged(EventArgs e)
        {
            if (Changed != null)
            {
                Changed(this, e);
            }
        }

        /// <summary>
        /// Raises the <see cref="E:AssignedToolChanged" /> event.
        /// </summary>
        /// <param name="e">The <see cref="TorsaZo.Core.CustomEventArgs.EventArgs&lt;Tool&gt;"/> instance containing the event data.</param>
        protected virtual void OnAssignedToolChanged(EventArgs<Tool> e)
        {
            if (AssignedToolChanged != null)
            {
                AssignedToolChanged(this, e);
            }
        }

        /// <summary>
        /// Assigns the tool.
        /// </summary>
        /// <param name="tool">The tool.</param>
        public void AssignTool(Tool tool)
        {
            // Assigning the same tool again raises no event.
            if (tool == m_connectedTool) { return; }

            if (tool == null)
            {
                ClearAssignment();
                return;
            }
            else
            {
                // A tool belongs to one network at a time, so its previous network releases it
                // first and raises its own AssignedToolChanged.
                if (tool.AssignedNetwork != null && tool.AssignedNetwork != this)
                {
                    tool.AssignedNetwork.ClearAssignment();
                }

                // When the replaced tool points back at this network, ClearAssignment nulls
                // m_connectedTool, so OldConnectedTool becomes null below.
                if (m_connectedTool != null && m_connectedTool != tool && m_connectedTool.AssignedNetwork != null)
                {
                    m_connectedTool.AssignedNetwork.ClearAssignment();
                }
            }

            m_oldConnectedTool = m_connectedTool;

            m_connectedTool = tool;
            // Both directions are linked before AssignedToolChanged is raised.
            m_connectedTool.AssignedNetwork = this;

            OnAssignedToolChanged(new EventArgs<Tool>(tool));
        }

        public void ClearAssignment()
        {
            // Without an assigned tool, nothing is written and no event is raised.
            if (m_connectedTool != null)
            {
                m_connectedTool.AssignedNetwork = null;
                m_connectedTool = null;

                // Reset serial number in network settings.
                this.m_networkSettings.SerialDeviceNumber = 0;
                // The reset serial number is written to disk at once.
                NetworkSettings.Write(m_path, this.m_networkSettings);

                OnAssignedToolChanged(new EventArgs<Tool>(null));
            }
        }

        /// <summary>
        /// Changes the baudrate.
        /// </summary>
        public bool ChangeBaudrate()
        {
            if (!CanChangeBaudrate)
            {
                return false;
            }

            // The provider is loaded by reflection from the assembly and class names in the tool
            // definition. A missing assembly or type makes this throw instead of returning false.
            Assembly assemblyInterfaces = Assembly.Load(m_connectedTool.ToolDefinition.BaudrateProvider.Assembly);
            Type typeInterfaceProvider = assemblyInterfaces.GetType(m_connectedTool.ToolDefinition.BaudrateProvider.Class);
            // A type that is not an IBaudrateProvider shows no dialog and returns false.
            IBaudrateProvider baudrateProvider = Activator.CreateInstance(typeInterfaceProvider) as IBaudrateProvider;

            if (baudrateProvider != null)
            {
                if (baudrateProvider is IMultiLanguage)
                {
                    ((IMultiLanguage)baudrateProvider).Translate();
                }

                bool isEnabled = true;

                // Don't change baudrate, if measurement is running
                foreach (IRecorderChannel channel in m_connectedTool.ToolRecorderChannels.Values)
                {
                    // Any channel with a running measurement disables the selection. The dialog is
                    // still shown, but an OK result is then ignored.
                    if (channel != null && channel.RunningMeasurement != RunningMeasurement.None)
                    {
                        isEnabled = false;
                        break;
                    }
                }

                baudrateProvider.Initialize((int)BaudrateIndex, isEnabled);

                var baseOkCancelForm = new BaseOkCancelForm();
                baseOkCancelForm.HostControl(baudrateProvider as Control);
                baseOkCancelForm.Text = Translation.BaudrateSelection;

                if (baseOkCancelForm.ShowDialog() == DialogResult.OK && isEnabled)
                {
                    // The setter persists the index and pushes it to the connected tool.
                    BaudrateIndex = (BaudrateIndex)baudrateProvider.BaudrateIntIndex;
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Finds the network of a file.
        /// </summary>
        /// <param name="file">The file.</param>
        /// <returns></returns>
        public static Network FindNetwork(TorsaZoFile file)
        {
            if (file != null)
            {
                // Compared whatever the case, as the cache keys are. A network matches when its path
                // occurs anywhere in the file path, and the first such key in enumeration order wins.
                string fileName = file.FileInfo.FullName;

                foreach (string networkPath in m_networkCache.Keys)
                {
                    if (fileName.IndexOf(networkPath, StringComparison.OrdinalIgnoreCase) >= 0)
                    {
                        return m_networkCache[networkPath];
                    }
                }
            }

            // Uses the field, not NetworkDefault, so this returns null if the default network was
            // never created.
            return m_networkDefault;
        }

        /// <summary>
        /// Returns a string that represents the current object.
        /// </summary>
        /// <returns>
        /// A string that represents the current object.
        /// </returns>
        public override string ToString()
        {
            // Only the default network has no parent project.
            if (this.ParentProject == null)
            {
                return Translation.NetwrkDefaultName;
            }
            else { return this.Name; }
        }
    }
}
