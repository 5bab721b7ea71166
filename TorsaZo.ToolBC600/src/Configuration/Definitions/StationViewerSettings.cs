namespace TorsaZo.ToolBC600.Configuration.Definitions {
    using System;
    using System.Diagnostics;
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    public class CritEdge {
        
        private sbyte minValueField;

        private sbyte maxValueField;

        private sbyte incrementField;

        private sbyte valueField;
        
        /// <remarks/>
        public sbyte MinValue {
            get {
                return this.minValueField;
            }
            set {
                this.minValueField = value;
            }
        }
        
        /// <remarks/>
        public sbyte MaxValue {
            get {
                return this.maxValueField;
            }
            set {
                this.maxValueField = value;
            }
        }
        
        /// <remarks/>
        public sbyte Increment {
            get {
                return this.incrementField;
            }
            set {
                this.incrementField = value;
            }
        }
        
        /// <remarks/>
        public sbyte Value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    public class CritQualityLevel {
        
        private float minValueField;

        private float maxValueField;

        private float incrementField;
        
        /// <remarks/>
        public float MinValue {
            get {
                return this.minValueField;
            }
            set {
                this.minValueField = value;
            }
        }
        
        /// <remarks/>
        public float MaxValue {
            get {
                return this.maxValueField;
            }
            set {
                this.maxValueField = value;
            }
        }
        
        /// <remarks/>
        public float Increment {
            get {
                return this.incrementField;
            }
            set {
                this.incrementField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    public class CritDisturbance {
        
        private float minValueField;

        private float maxValueField;

        private float incrementField;

        private float valueField;
        
        /// <remarks/>
        public float MinValue {
            get {
                return this.minValueField;
            }
            set {
                this.minValueField = value;
            }
        }
        
        /// <remarks/>
        public float MaxValue {
            get {
                return this.maxValueField;
            }
            set {
                this.maxValueField = value;
            }
        }
        
        /// <remarks/>
        public float Increment {
            get {
                return this.incrementField;
            }
            set {
                this.incrementField = value;
            }
        }
        
        /// <remarks/>
        public float Value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    public class CycleTimeOut {
        
        private float minValueField;

        private float maxValueField;

        private float incrementField;

        private float valueField;
        
        /// <remarks/>
        public float MinValue {
            get {
                return this.minValueField;
            }
            set {
                this.minValueField = value;
            }
        }
        
        /// <remarks/>
        public float MaxValue {
            get {
                return this.maxValueField;
            }
            set {
                this.maxValueField = value;
            }
        }
        
        /// <remarks/>
        public float Increment {
            get {
                return this.incrementField;
            }
            set {
                this.incrementField = value;
            }
        }
        
        /// <remarks/>
        public float Value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    public class StationViewerSettings {
        private CritEdge critEdgeField;

        private CritQualityLevel critQualityLevelField;

        private CritDisturbance critDisturbanceField;

        private bool autoEvaluationField;

        private bool displayDisturbanceField;

        private CycleTimeOut cycleTimeOutField;

        private bool useStationsField;

        private bool autoSortDistanceField;

        private static StationViewerSettings m_instance;

        /// <remarks/>
        public CritEdge CritEdge {
            get {
                return this.critEdgeField;
            }
            set {
                this.critEdgeField = value;
            }
        }

        /// <remarks/>
        public CritQualityLevel CritQualityLevel {
            get {
                return this.critQualityLevelField;
            }
            set {
                this.critQualityLevelField = value;
            }
        }

        /// <remarks/>
        public CritDisturbance CritDisturbance {
            get {
                return this.critDisturbanceField;
            }
            set {
                this.critDisturbanceField = value;
            }
        }

        /// <remarks/>
        public bool AutoEvaluation {
            get {
                return this.autoEvaluationField;
            }
            set {
                this.autoEvaluationField = value;
            }
        }

        /// <remarks/>
        public bool DisplayDisturbance {
            get {
                return this.displayDisturbanceField;
            }
            set {
                this.displayDisturbanceField = value;
            }
        }

        /// <remarks/>
        public CycleTimeOut CycleTimeOut {
            get {
                return this.cycleTimeOutField;
            }
            set {
                this.cycleTimeOutField = value;
            }
        }

        /// <remarks/>
        public bool UseStations {
            get {
                return this.useStationsField;
            }
            set {
                this.useStationsField = value;
            }
        }

        private StationViewerSettings()
        {
        }

        /// <remarks/>
        public bool AutoSortDistance {
            get {
                return this.autoSortDistanceField;
            }
            set {
                this.autoSortDistanceField = value;
            }
        }

        public static StationViewerSettings Instance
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

        private void Initialize()
        {
        }

        private static TorsaZo.Logger.ExceptionPublisher m_logger = new TorsaZo.Logger.ExceptionPublisher(typeof(StationViewerSettings));

        public static void Save()
        {
            System.Xml.Serialization.XmlSerializer xmlSer = new System.Xml.Serialization.XmlSerializer(typeof(StationViewerSettings));
            System.Xml.XmlWriterSettings xmlWriterSettings = new System.Xml.XmlWriterSettings();
            xmlWriterSettings.Indent = true;
            using (System.Xml.XmlWriter writer = System.Xml.XmlWriter.Create(ToolBC600.Settings.SettingsConfiguration.CustomStationViewerFile, xmlWriterSettings))
            {
                xmlSer.Serialize(writer, m_instance);
            }
        }

        public static void Load()
        {
            if (System.IO.File.Exists(ToolBC600.Settings.SettingsConfiguration.CustomStationViewerFile))
            {
                m_instance = LoadFromFile(TorsaZo.ToolBC600.Settings.SettingsConfiguration.CustomStationViewerFile);
            }
            else
            {
                LoadDefault();
            }
        }

        public static void LoadDefault()
        {
            m_instance = LoadFromFile(TorsaZo.ToolBC600.Settings.SettingsConfiguration.DefaultStationViewerFile);
        }

        private static StationViewerSettings LoadFromFile(string fileName)
        {
            try
            {
                System.Xml.Serialization.XmlSerializer serializer = new System.Xml.Serialization.XmlSerializer(typeof(StationViewerSettings));
                using (System.IO.StreamReader streamReader = new System.IO.StreamReader(fileName))
                {
                    using (System.Xml.XmlTextReader reader = new System.Xml.XmlTextReader(streamReader))
                    {
                        reader.XmlResolver = null;
                        StationViewerSettings loaded = (StationViewerSettings)serializer.Deserialize(reader);
                        loaded.Initialize();
                        loaded.UseStations = false;
                        return loaded;
                    }
                }
            }
            catch (Exception ex)
            {
                m_logger.Publish(ex, TorsaZo.Configuration.Definitions.ExceptionTraceLevel.Fatal, TorsaZo.Configuration.Definitions.TraceClass.BCTraceApplicationLevel);
            }

            // A corrupt custom file falls back to the default file.
            if (fileName != TorsaZo.ToolBC600.Settings.SettingsConfiguration.DefaultStationViewerFile)
                return LoadFromFile(TorsaZo.ToolBC600.Settings.SettingsConfiguration.DefaultStationViewerFile);
            return new StationViewerSettings();
        }

    }
}
