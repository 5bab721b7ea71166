namespace TorsaZo.ToolBC700.Configuration.Definitions {
    using System;
    using System.Xml;
    using System.Xml.Serialization;
    using TorsaZo.ToolBC600.Settings;
    using TorsaZo.Logger;
    using TorsaZo.Configuration.Definitions;
    using System.IO;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    public class SignalViewerSettings {
        private CritDCVoltage critDCVoltageField;
        private CritDCUnbalance critDCUnbalanceField;
        private LowerLimit lowerLimitField;
        private UpperLimit upperLimitField;
        private CritJitter critJitterField;
        private bool autoEvaluationField;
        private bool displayDisturbanceField;
        private bool useStationsField;
        private bool autoSortDistanceField;

        // This field contains a reference to the singleton-instance
        private static SignalViewerSettings m_instance;        

        public CritDCVoltage CritDCVoltage {
            get {
                return this.critDCVoltageField;
            }
            set {
                this.critDCVoltageField = value;
            }
        }
        
        public CritDCUnbalance CritDCUnbalance {
            get {
                return this.critDCUnbalanceField;
            }
            set {
                this.critDCUnbalanceField = value;
            }
        }
        
        public LowerLimit LowerLimit {
            get {
                return this.lowerLimitField;
            }
            set {
                this.lowerLimitField = value;
            }
        }
        
        public UpperLimit UpperLimit {
            get {
                return this.upperLimitField;
            }
            set {
                this.upperLimitField = value;
            }
        }
        
        public CritJitter CritJitter {
            get {
                return this.critJitterField;
            }
            set {
                this.critJitterField = value;
            }
        }
        
        public bool AutoEvaluation {
            get {
                return this.autoEvaluationField;
            }
            set {
                this.autoEvaluationField = value;
            }
        }
        
        public bool DisplayDisturbance {
            get {
                return this.displayDisturbanceField;
            }
            set {
                this.displayDisturbanceField = value;
            }
        }

        public bool UseStations {
            get {
                return this.useStationsField;
            }
            set {
                this.useStationsField = value;
            }
        }

        public bool AutoSortDistance {
            get {
                return this.autoSortDistanceField;
            }
            set {
                this.autoSortDistanceField = value;
            }
        }

        /// <summary>
        /// Constructor
        /// </summary>
        private SignalViewerSettings() {
        }

        /// <summary>
        /// Singleton
        /// </summary>
        public static SignalViewerSettings Instance {
            get {
                if (m_instance == null) {
                    Load();
                }
                return m_instance;
            }
        }

        private void Initialize() {
        }

        public static void Save() {
            XmlSerializer serializer = new XmlSerializer(typeof(SignalViewerSettings));
            XmlWriterSettings settings = new XmlWriterSettings();
            settings.Indent = true;
            using (XmlWriter writer = XmlWriter.Create(SettingsConfiguration.CustomSignalViewerSettingsFile, settings)) {
                serializer.Serialize(writer, m_instance);
            }
        }

        /// <summary>
        /// Loads Settings
        /// </summary>
        public static void Load() {
            if (File.Exists(SettingsConfiguration.CustomSignalViewerSettingsFile)) {
                m_instance = LoadFromFile(SettingsConfiguration.CustomSignalViewerSettingsFile);
            }
            else {
                LoadDefault();
            }
        }
        
        /// <summary>
        /// Load Default Settings
        /// </summary>
        public static void LoadDefault() {
            m_instance = new SignalViewerSettings();
            m_instance.CritDCVoltage = new TorsaZo.ToolBC700.Configuration.Definitions.CritDCVoltage();
            m_instance.CritDCVoltage.MinValue = 9;
            m_instance.CritDCVoltage.MaxValue = 32;
            m_instance.CritDCVoltage.Increment = 1;
            m_instance.CritDCVoltage.Value = 15;
            m_instance.CritDCUnbalance = new TorsaZo.ToolBC700.Configuration.Definitions.CritDCUnbalance();
            m_instance.CritDCUnbalance.MinValue = 5;
            m_instance.CritDCUnbalance.MaxValue = 100;
            m_instance.CritDCUnbalance.Increment = 5;
            m_instance.CritDCUnbalance.Value = 5;
            m_instance.LowerLimit = new TorsaZo.ToolBC700.Configuration.Definitions.LowerLimit();
            m_instance.LowerLimit.MinValue = 150;
            m_instance.LowerLimit.MaxValue = 750;
            m_instance.LowerLimit.Increment = 50;
            m_instance.LowerLimit.Value = 200;
            m_instance.UpperLimit = new TorsaZo.ToolBC700.Configuration.Definitions.UpperLimit();
            m_instance.UpperLimit.MinValue = 850;
            m_instance.UpperLimit.MaxValue = 1500;
            m_instance.UpperLimit.Increment = 50;
            m_instance.UpperLimit.Value = 1000;
            m_instance.CritJitter = new TorsaZo.ToolBC700.Configuration.Definitions.CritJitter();
            m_instance.CritJitter.MinValue = 1.0F;
            m_instance.CritJitter.MaxValue = 10.0F;
            m_instance.CritJitter.Increment = 1.0F;
            m_instance.CritJitter.Value = 10.0F;
        }

        private static SignalViewerSettings LoadFromFile(string fileName) {
            try {
                XmlSerializer serializer = new XmlSerializer(typeof(SignalViewerSettings));
                using(StreamReader reader = new StreamReader(fileName)) {
                    using (XmlTextReader xmlReader = new XmlTextReader(reader)) {
                        xmlReader.XmlResolver = null;
                        SignalViewerSettings settings = (SignalViewerSettings)serializer.Deserialize(xmlReader);
                        settings.Initialize();
                        settings.UseStations = false;
                        return settings;
                    }
                }
            }
            catch (Exception exc) {
                m_logger.Publish(exc, ExceptionTraceLevel.Error, TraceClass.BCTraceApplicationLevel);
            }

            LoadDefault();
            return m_instance;
        }

        private static ExceptionPublisher m_logger = new ExceptionPublisher(typeof(SignalViewerSettings));
    }
}
