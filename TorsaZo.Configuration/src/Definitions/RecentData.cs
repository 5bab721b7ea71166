namespace TorsaZo.Configuration.Definitions
{
    using System;
    using System.Xml.Serialization;
    using System.ComponentModel;
    using System.Windows.Forms;
    using System.Collections.Generic;
    using System.Drawing;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class RecentData : INotifyPropertyChanged {
        
        private string languageField;

        private UseMode useModeField;

        private bool mainFormMaximizedField;

        private NetworkDefinition networkField;

        private ProjectDefinition[] projectsField;

        private DownloadNetDefinition[] downloadNetworksField;

        private bool isToolExplorerHiddenField;

        private bool chechedPopUpTopologyField;

        private string lastConnectedToolField;

        private string lastUsedNetworkField;

        private string lastUsedProjectPathField;

        private string lastProjectTabSelectedNodeField;

        private int lastProjectTabScrollPositionField;

        private string versionField;

        /// <remarks/>
        public string Language {
            get {
                return this.languageField;
            }
            set {
                this.languageField = value;
                this.RaisePropertyChanged("Language");
            }
        }

        /// <remarks/>
        public UseMode UseMode {
            get {
                return this.useModeField;
            }
            set {
                this.useModeField = value;
                this.RaisePropertyChanged("UseMode");
            }
        }

        /// <remarks/>
        public bool MainFormMaximized {
            get {
                return this.mainFormMaximizedField;
            }
            set {
                this.mainFormMaximizedField = value;
                this.RaisePropertyChanged("MainFormMaximized");
            }
        }
        
        /// <remarks/>
        public NetworkDefinition Network {
            get {
                return this.networkField;
            }
            set {
                this.networkField = value;
                this.RaisePropertyChanged("Network");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)]
        public ProjectDefinition[] Projects {
            get {
                return this.projectsField;
            }
            set {
                this.projectsField = value;
                this.RaisePropertyChanged("Projects");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)]
        public DownloadNetDefinition[] DownloadNetworks {
            get {
                return this.downloadNetworksField;
            }
            set {
                this.downloadNetworksField = value;
                this.RaisePropertyChanged("DownloadNetworks");
            }
        }
        
        /// <remarks/>
        public bool IsToolExplorerHidden {
            get {
                return this.isToolExplorerHiddenField;
            }
            set {
                this.isToolExplorerHiddenField = value;
                this.RaisePropertyChanged("IsToolExplorerHidden");
            }
        }
        
        /// <remarks/>
        public bool ChechedPopUpTopology {
            get {
                return this.chechedPopUpTopologyField;
            }
            set {
                this.chechedPopUpTopologyField = value;
                this.RaisePropertyChanged("ChechedPopUpTopology");
            }
        }

        /// <remarks/>
        public string LastConnectedTool {
            get {
                return this.lastConnectedToolField;
            }
            set {
                this.lastConnectedToolField = value;
                this.RaisePropertyChanged("LastConnectedTool");
            }
        }

        /// <remarks/>
        public string LastUsedNetwork {
            get {
                return this.lastUsedNetworkField;
            }
            set {
                this.lastUsedNetworkField = value;
                this.RaisePropertyChanged("LastUsedNetwork");
            }
        }

        /// <remarks/>
        public string LastUsedProjectPath {
            get {
                return this.lastUsedProjectPathField;
            }
            set {
                this.lastUsedProjectPathField = value;
                this.RaisePropertyChanged("LastUsedProjectPath");
            }
        }
        

        /// <remarks/>
        public string LastProjectTabSelectedNode {
            get {
                return this.lastProjectTabSelectedNodeField;
            }
            set {
                this.lastProjectTabSelectedNodeField = value;
                this.RaisePropertyChanged("LastProjectTabSelectedNode");
            }
        }

        /// <remarks/>
        public int LastProjectTabScrollPosition {
            get {
                return this.lastProjectTabScrollPositionField;
            }
            set {
                this.lastProjectTabScrollPositionField = value;
                this.RaisePropertyChanged("LastProjectTabScrollPosition");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string version {
            get {
                return this.versionField;
            }
            set {
                this.versionField = value;
                this.RaisePropertyChanged("version");
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(String propertyName)
        {
            PropertyChangedEventHandler handler = PropertyChanged;
            if(handler != null)
            {
                handler(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        #region Attributes not obtained from file system directly
        public Point MainFormLocation 
        {
            get { return m_mainFormLocation; }
            set
            {
                if (value.X < 0)
                    value.X = 0;
                if (value.Y < 0)
                    value.Y = 0;
                if (m_mainFormLocation != value)
                {
                    m_mainFormLocation = value;
                    RaisePropertyChanged("MainFormLocation");
                }
            }
        }

        public Size MainFormSize
        {
            get { return m_mainFormSize; }
            set 
            {
                if (m_mainFormSize != value)
                {
                    m_mainFormSize = value;
                    RaisePropertyChanged("MainFormSize");
                }
            }
        }

        public static RecentData Instance
        {
            get
            {
                if (m_instance == null)
                {
                    m_instance = Read();
                    m_instance.UseModeTemp = m_instance.UseMode;
                    m_instance.m_projectsCopy = new List<ProjectDefinition>();
                    m_instance.m_projectsCopy.AddRange(m_instance.Projects);

                    m_instance.m_netDownloads = new List<DownloadNetDefinition>();
                    m_instance.m_netDownloads.AddRange(m_instance.DownloadNetworks);

                    Application.ApplicationExit += Application_ApplicationExit;
                    m_instance.PropertyChanged += m_instance_PropertyChanged;
                }
                return m_instance;
            }
        }

        [XmlIgnore]
        public UseMode UseModeTemp
        {
            get
            {
                return m_useModeTemp;
            }
            set
            {
                m_useModeTemp = value;
                RaisePropertyChanged("UseMode");
            }
        }
        #endregion

        #region Public Methods
        public void AddProject(ProjectDefinition project)
        {
            if (!Find(project))
            {
                m_projectsCopy.Add(project);
                Projects = m_projectsCopy.ToArray();
            }
        }

        public void DeleteProject(ProjectDefinition project)
        {
             m_projectsCopy.Remove(project);
             Projects = m_projectsCopy.ToArray();
        }

        public Boolean Find(ProjectDefinition project)
        {
            if (null == m_projectsCopy.Find(projectDef => projectDef.Name == project.Name && projectDef.Path == project.Path))
            {
                return false;
            }
            return true;
        }

        public void AddDownloadNetwork(DownloadNetDefinition downloadNet)
        {
            if (!Find(downloadNet))
            {
                m_netDownloads.Add(downloadNet);
                DownloadNetworks = m_netDownloads.ToArray();
            }
        }

        public void RemoveDownloadNetwork(string networkName)
        {
            DownloadNetDefinition downloadNetFound = m_netDownloads.Find(downloadNetSearch => downloadNetSearch.Name == networkName);
            if (downloadNetFound != null)
            {
                m_netDownloads.Remove(downloadNetFound);
                DownloadNetworks = m_netDownloads.ToArray();
            }
        }

        public void ClearDownloadNetworks()
        {
            m_netDownloads.Clear();
            DownloadNetworks = m_netDownloads.ToArray();
        }

        Boolean Find(DownloadNetDefinition downloadNet)
        {
            return m_netDownloads.Exists(downloadNetSearch => downloadNetSearch.Name == downloadNet.Name);
        }

        #endregion

        void Initialize()
        {
            if (networkField == null)
            {
                networkField = new NetworkDefinition();
                networkField.Expanded = true;
            }
            else
            { 
                if(!networkField.ExistsFolderDefinition("cables"))
                {
                    List<FolderDefinition> folderDefinitionList = new List<FolderDefinition>(networkField.FolderDefinition);
                    folderDefinitionList.Add(new FolderDefinition("cables"));
                    networkField.FolderDefinition = folderDefinitionList.ToArray();
                }
            }

            foreach (ProjectDefinition projectDefinition in projectsField)
            {
                projectDefinition.PropertyChanged += projectDefinition_PropertyChanged;
                if (projectDefinition.NetworkDefinition == null)
                {
                    projectDefinition.NetworkDefinition = new NetworkDefinition[0];
                }
                else
                {
                    foreach (NetworkDefinition netDef in projectDefinition.NetworkDefinition)
                    {
                        if (!netDef.ExistsFolderDefinition("cables"))
                        {
                            List<FolderDefinition> folderDefinitionList = new List<FolderDefinition>(netDef.FolderDefinition);
                            folderDefinitionList.Add(new FolderDefinition("cables"));
                            netDef.FolderDefinition = folderDefinitionList.ToArray();
                        }
                    }
                }
            }

            if (downloadNetworksField == null)
            {
                downloadNetworksField = new DownloadNetDefinition[0];
            }

        }

        private static RecentData Read()
        {
            RecentData rD = null;
            if (System.IO.File.Exists(TorsaZoConfiguration.RecentDataFile))
            {
                XmlSerializer serializer = new XmlSerializer(typeof(RecentData));
                using (System.Xml.XmlTextReader reader = new System.Xml.XmlTextReader(TorsaZoConfiguration.RecentDataFile))
                {
                    rD = serializer.Deserialize(reader) as RecentData;
                    if (rD != null)
                    {
                        rD.Initialize();
                    }
                }
            }
            if (rD == null)
            {
                rD = new RecentData();
                rD.Network = new NetworkDefinition();
                rD.Network.Expanded = true;
                rD.Projects = new ProjectDefinition[0];
                rD.DownloadNetworks = new DownloadNetDefinition[0];
                rD.MainFormMaximized = true;
            }
            if(string.IsNullOrEmpty(rD.Language))
            {
                rD.Language = "en";
            }
            rD.ChechedPopUpTopology = false;
            return rD;
        }

        public static void SaveChanges()
        {
            if (m_propertyChanged)
            {
                m_instance.UseMode = m_instance.UseModeTemp;
                XmlSerializer serializer = new XmlSerializer(typeof(RecentData)); 
                using (System.Xml.XmlTextWriter writer = new System.Xml.XmlTextWriter(TorsaZoConfiguration.RecentDataFile, System.Text.Encoding.UTF8))
                {
                    writer.Formatting = System.Xml.Formatting.Indented;
                    serializer.Serialize(writer, m_instance);
                }
                m_propertyChanged = false;
            }
        }

        void projectDefinition_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            m_propertyChanged = true;
        }

        static void Application_ApplicationExit(object sender, EventArgs e)
        {
            Application.ApplicationExit -= Application_ApplicationExit;
            m_instance.PropertyChanged -= m_instance_PropertyChanged;
            SaveChanges();
        }


        static void m_instance_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            m_propertyChanged = true;
        }

        static RecentData m_instance ;
        static Boolean m_propertyChanged = false;
        UseMode m_useModeTemp;
        Point m_mainFormLocation;
        Size m_mainFormSize;
        List<ProjectDefinition> m_projectsCopy;
        List<DownloadNetDefinition> m_netDownloads;
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class NetworkDefinition : INotifyPropertyChanged {
        
        private string nameField;

        private bool expandedField;

        private FolderDefinition[] folderDefinitionField;
        
        /// <remarks/>
        public string Name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
                this.RaisePropertyChanged("Name");
            }
        }
        
        /// <remarks/>
        public bool Expanded {
            get {
                return this.expandedField;
            }
            set {
                this.expandedField = value;
                this.RaisePropertyChanged("Expanded");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("FolderDefinition")]
        public FolderDefinition[] FolderDefinition {
            get {
                return this.folderDefinitionField;
            }
            set {
                this.folderDefinitionField = value;
                this.RaisePropertyChanged("FolderDefinition");
            }
        }
        
        public event PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(String propertyName)
        {
            PropertyChangedEventHandler handler = PropertyChanged;
            if(handler != null)
            {
                handler(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        public NetworkDefinition()
        {
            List<FolderDefinition> foldersList = new List<FolderDefinition>();
            foldersList.Add(new FolderDefinition("logs"));
            foldersList.Add(new FolderDefinition("records"));
            foldersList.Add(new FolderDefinition("reports"));
            foldersList.Add(new FolderDefinition("scope"));
            foldersList.Add(new FolderDefinition("snapshots"));
            foldersList.Add(new FolderDefinition("trends"));
            foldersList.Add(new FolderDefinition("cables"));
            folderDefinitionField = foldersList.ToArray();
        }

        public NetworkDefinition(string networkName):this()
        {
            this.Name = networkName;
        }

        public FolderDefinition FindFolderDefinition(string folderName)
        {
            return Array.Find<FolderDefinition>(folderDefinitionField, folderDef => folderDef.Name == folderName);
        }

        public Boolean ExistsFolderDefinition(string folderName)
        {
            return Array.Exists<FolderDefinition>(folderDefinitionField, folderDef => folderDef.Name == folderName);
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class FolderDefinition : INotifyPropertyChanged {
        
        private string nameField;

        private bool expandedField;
        
        /// <remarks/>
        public string Name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
                this.RaisePropertyChanged("Name");
            }
        }
        
        /// <remarks/>
        public bool Expanded {
            get {
                return this.expandedField;
            }
            set {
                this.expandedField = value;
                this.RaisePropertyChanged("Expanded");
            }
        }
        
        public event PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(String propertyName)
        {
            PropertyChangedEventHandler handler = PropertyChanged;
            if(handler != null)
            {
                handler(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        public FolderDefinition()
        {
        }

        public FolderDefinition(string folderName)
        {
            this.Name = folderName;
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class DownloadNetDefinition : INotifyPropertyChanged {
        
        private string nameField;

        private string projectNameField;
        
        /// <remarks/>
        public string Name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
                this.RaisePropertyChanged("Name");
            }
        }
        
        /// <remarks/>
        public string ProjectName {
            get {
                return this.projectNameField;
            }
            set {
                this.projectNameField = value;
                this.RaisePropertyChanged("ProjectName");
            }
        }
        
        public event PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(String propertyName)
        {
            PropertyChangedEventHandler handler = PropertyChanged;
            if(handler != null)
            {
                handler(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        public DownloadNetDefinition()
        {
        }
        public DownloadNetDefinition(string netName, string projName)
        {
            Name = netName;
            ProjectName = projName;
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class ProjectDefinition : INotifyPropertyChanged {
        
        private string pathField;

        private string nameField;

        private bool expandedField;

        private NetworkDefinition[] networkDefinitionField;
        
        /// <remarks/>
        public string Path {
            get {
                return this.pathField;
            }
            set {
                this.pathField = value;
                this.RaisePropertyChanged("Path");
            }
        }
        
        /// <remarks/>
        public string Name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
                this.RaisePropertyChanged("Name");
            }
        }
        
        /// <remarks/>
        public bool Expanded {
            get {
                return this.expandedField;
            }
            set {
                this.expandedField = value;
                this.RaisePropertyChanged("Expanded");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("NetworkDefinition")]
        public NetworkDefinition[] NetworkDefinition {
            get {
                return this.networkDefinitionField;
            }
            set {
                this.networkDefinitionField = value;
                this.RaisePropertyChanged("NetworkDefinition");
            }
        }
        
        public event PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(String propertyName)
        {
            PropertyChangedEventHandler handler = PropertyChanged;
            if(handler != null)
            {
                handler(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        public ProjectDefinition()
        {
            this.networkDefinitionField = new NetworkDefinition[0];
        }

        public ProjectDefinition(string name, string path):this()
        {
            if (path.StartsWith("\\"))
                path = path.Remove(0, 1);
            this.pathField = path;
            this.nameField = name;
            m_projectFileName = name + ".bc6";
        }

        public NetworkDefinition this[string networkName]
        {
            get 
            { 
                return Array.Find<NetworkDefinition>(this.networkDefinitionField, networkDef => networkDef.Name == networkName);
            }
        }

        public string ProjectFileName
        {
            get { return m_projectFileName; }
            set { m_projectFileName = value; }
        }

        public NetworkDefinition AddUpdateNetworkDefinition(string networkName)
        {
            NetworkDefinition netDef = Array.Find<NetworkDefinition>(networkDefinitionField, networkDef => networkDef.Name == networkName);
            if (netDef == null)
            {
                // add network definition
                int newNetCount = networkDefinitionField.Length;
                Array.Resize<NetworkDefinition>(ref networkDefinitionField, newNetCount + 1);
                netDef = new NetworkDefinition(networkName);
                networkDefinitionField[newNetCount] =  netDef; 
                this.RaisePropertyChanged("NetworkDefinition");
            }
            return netDef;
        }

        public void DeleteNetworkDefinition(string networkName)
        {
            int index = Array.FindIndex<NetworkDefinition>(networkDefinitionField, networkDef => networkDef.Name == networkName);
            if (index > -1)
            {
                // delete network definition
                networkDefinitionField[index] = null;
                List<NetworkDefinition> netList = new List<NetworkDefinition>();
                foreach (NetworkDefinition networkDef in networkDefinitionField)
                {
                    if (networkDef != null)
                    {
                        netList.Add(networkDef);
                    }
                }
                networkDefinitionField = netList.ToArray();
                this.RaisePropertyChanged("NetworkDefinition");
            }
        }

        private string m_projectFileName;
    }
}
