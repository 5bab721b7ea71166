namespace TorsaZo.ToolBC600.Configuration.Definitions {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.312")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    public class ReportPBT3Settings {
        
        private ReportPBT3SettingsScreenOptions screenOptionsField;

        private static readonly string FILE_NAME_DEFAULT = System.IO.Path.Combine(TorsaZo.Configuration.TorsaZoConfiguration.ConfigRootPath, "ReportPBT3Settings.cfg");
        private static readonly string FILE_NAME = System.IO.Path.Combine(TorsaZo.Configuration.TorsaZoConfiguration.ConfigRootPath, "CustomReportPBT3Settings.cfg");

        private static ReportPBT3Settings m_instance = null;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public ReportPBT3SettingsScreenOptions ScreenOptions {
            get {
                return this.screenOptionsField;
            }
            set {
                this.screenOptionsField = value;
            }
        }

        [XmlIgnoreAttribute()]
        public static ReportPBT3Settings Instance
        {
            get
            {
                if (m_instance == null)
                {
                    Load();
                }
                return m_instance;
            }
        }

        public void Save()
        {
            SaveAs(FILE_NAME);
        }

        private static void Load()
        {
            if (System.IO.File.Exists(FILE_NAME))
            {
                m_instance = LoadFromFile(FILE_NAME);
            }
            else
            {
                LoadDefault();
            }
        }

        private static void LoadDefault()
        {
            m_instance = LoadFromFile(FILE_NAME_DEFAULT);
        }

        private static ReportPBT3Settings LoadFromFile(string fileName)
        {
            XmlSerializer s = new XmlSerializer(typeof(ReportPBT3Settings));
            using (System.Xml.XmlTextReader r = new System.Xml.XmlTextReader(fileName))
            {
                r.XmlResolver = null;
                return (s.Deserialize(r) as ReportPBT3Settings);
            }
        }

        private void SaveAs(string fileName)
        {
            using (System.IO.FileStream fs = new System.IO.FileStream(fileName, System.IO.FileMode.Create, System.IO.FileAccess.ReadWrite, System.IO.FileShare.ReadWrite))
            {
                if (fs.CanWrite)
                {
                    XmlSerializer s = new XmlSerializer(typeof(ReportPBT3Settings));
                    if (s != null)
                    {
                        s.Serialize(fs, this);
                    }
                    fs.Close();
                }
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.312")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class ReportPBT3SettingsScreenOptions : System.ICloneable {
        
        private bool segmentOverviewField;

        private bool stationsField;

        private bool measuringPointsField;

        private bool qualityLevelAndErrorsField;

        private bool disturbanceEdgesField;

        private bool qualityLevelLoggerField;

        private bool graphicsTopologyField;

        private bool graphicsQualityLevelField;

        private bool graphicsQualityLevelLoggerField;

        private bool graphicsOsziField;

        private bool graphicsStatsQualityLevelField;

        private bool graphicsStatsDisturbanceField;

        private bool graphicsStatsEdgesField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool SegmentOverview {
            get {
                return this.segmentOverviewField;
            }
            set {
                this.segmentOverviewField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool Stations {
            get {
                return this.stationsField;
            }
            set {
                this.stationsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool MeasuringPoints {
            get {
                return this.measuringPointsField;
            }
            set {
                this.measuringPointsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool QualityLevelAndErrors {
            get {
                return this.qualityLevelAndErrorsField;
            }
            set {
                this.qualityLevelAndErrorsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool DisturbanceEdges {
            get {
                return this.disturbanceEdgesField;
            }
            set {
                this.disturbanceEdgesField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool QualityLevelLogger {
            get {
                return this.qualityLevelLoggerField;
            }
            set {
                this.qualityLevelLoggerField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool GraphicsTopology {
            get {
                return this.graphicsTopologyField;
            }
            set {
                this.graphicsTopologyField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool GraphicsQualityLevel {
            get {
                return this.graphicsQualityLevelField;
            }
            set {
                this.graphicsQualityLevelField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool GraphicsQualityLevelLogger {
            get {
                return this.graphicsQualityLevelLoggerField;
            }
            set {
                this.graphicsQualityLevelLoggerField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool GraphicsOszi {
            get {
                return this.graphicsOsziField;
            }
            set {
                this.graphicsOsziField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool GraphicsStatsQualityLevel {
            get {
                return this.graphicsStatsQualityLevelField;
            }
            set {
                this.graphicsStatsQualityLevelField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool GraphicsStatsDisturbance {
            get {
                return this.graphicsStatsDisturbanceField;
            }
            set {
                this.graphicsStatsDisturbanceField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool GraphicsStatsEdges {
            get {
                return this.graphicsStatsEdgesField;
            }
            set {
                this.graphicsStatsEdgesField = value;
            }
        }


        #region ICloneable Members

        public object Clone()
        {
            ReportPBT3SettingsScreenOptions o = new ReportPBT3SettingsScreenOptions();
            Copy(o);
            return o;
        }

        #endregion


        public void Copy(ReportPBT3SettingsScreenOptions screenOptions)
        {
            screenOptions.segmentOverviewField = segmentOverviewField;
            screenOptions.stationsField = stationsField;
            screenOptions.measuringPointsField = measuringPointsField;
            screenOptions.qualityLevelAndErrorsField = qualityLevelAndErrorsField;
            screenOptions.disturbanceEdgesField = disturbanceEdgesField;
            screenOptions.qualityLevelLoggerField = qualityLevelLoggerField;
            screenOptions.graphicsTopologyField = graphicsTopologyField;
            screenOptions.graphicsQualityLevelField = graphicsQualityLevelField;
            screenOptions.graphicsQualityLevelLoggerField = graphicsQualityLevelLoggerField;
            screenOptions.graphicsOsziField = graphicsOsziField;
            screenOptions.graphicsStatsQualityLevelField = graphicsStatsQualityLevelField;
            screenOptions.graphicsStatsDisturbanceField = graphicsStatsDisturbanceField;
            screenOptions.graphicsStatsEdgesField = graphicsStatsEdgesField;
        }
    }
}
