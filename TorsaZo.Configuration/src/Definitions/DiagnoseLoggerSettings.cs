#pragma warning disable 1591

namespace TorsaZo.Configuration.Definitions {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.312")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class DiagnoseLoggerSettings : System.ComponentModel.INotifyPropertyChanged, System.ICloneable {
        #region Load/Save methods
        // DiagnoseLoggerSettings

        private uint fileSizeField;

        private string fileSizeUnitField;

        private uint numberFilesRotatedField;

        private uint numberVisibleLogsField;

        private uint errorFramesThresholdField;

        private uint repetitionThresholdField;

        private string versionField;

        private DIAG_LOG_ROTATION_TYPE m_rotationType;

        private ROTATION_BY_DATETIME m_fileRotationPeriod;

        /// <remarks/>
        public uint FileSize {
            get {
                return this.fileSizeField;
            }
            set {
                this.fileSizeField = value;
                this.RaisePropertyChanged("FileSize");
            }
        }

        /// <remarks/>
        public string FileSizeUnit {
            get {
                return this.fileSizeUnitField;
            }
            set {
                this.fileSizeUnitField = value;
                this.RaisePropertyChanged("FileSizeUnit");
            }
        }

        /// <remarks/>
        public uint NumberFilesRotated {
            get {
                return this.numberFilesRotatedField;
            }
            set {
                this.numberFilesRotatedField = value;
                this.RaisePropertyChanged("NumberFilesRotated");
            }
        }

        /// <remarks/>
        public uint NumberVisibleLogs {
            get {
                return this.numberVisibleLogsField;
            }
            set {
                this.numberVisibleLogsField = value;
                this.RaisePropertyChanged("NumberVisibleLogs");
            }
        }

        /// <remarks/>
        public uint ErrorFramesThreshold {
            get {
                return this.errorFramesThresholdField;
            }
            set {
                this.errorFramesThresholdField = value;
                this.RaisePropertyChanged("ErrorFramesThreshold");
            }
        }

        /// <remarks/>
        public uint RepetitionThreshold {
            get {
                return this.repetitionThresholdField;
            }
            set {
                this.repetitionThresholdField = value;
                this.RaisePropertyChanged("RepetitionThreshold");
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

        /// <remarks/>
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        /// <remarks/>
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }

        private static readonly string FILE_NAME_DEFAULT = System.IO.Path.Combine(
            TorsaZo.Configuration.TorsaZoConfiguration.ConfigRootPath, "DiagnoseLoggerSettings.cfg");

        private static readonly string FILE_NAME = System.IO.Path.Combine(
            TorsaZo.Configuration.TorsaZoConfiguration.ConfigRootPath, "CustomDiagnoseLoggerSettings.cfg");
        #endregion

        #region Constructors
        private DiagnoseLoggerSettings() {
        }
        #endregion

        #region Methods

        #region Public Methods

        /// <summary>
        /// Return DiagnoseLoggerSettings object
        /// </summary>
        /// <returns>DiagnoseLoggerSettings object</returns>
        public object Clone() {
            return this.MemberwiseClone();
        }

        #endregion

        #endregion

        #region Custom Properties

        public DIAG_LOG_ROTATION_TYPE RotationType {
            get { return m_rotationType; }
            set { m_rotationType = value; }
        }

        public ROTATION_BY_DATETIME FileRotationPeriod {
            get { return m_fileRotationPeriod; }
            set { m_fileRotationPeriod = value; }
        }

        #endregion

        #region Singleton
        private static DiagnoseLoggerSettings m_instance;

        public static DiagnoseLoggerSettings Instance {

            get {
                if (m_instance == null) {
                    Load();
                }

                return m_instance;
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Returns the file size in Bytes.
        /// </summary>
        /// <returns>File size in Bytes.</returns>
        public uint FileFullSize() {
            if (fileSizeUnitField == "KB") {
                return (this.fileSizeField) * Constants.KB_SIZE;
            } else if (fileSizeUnitField == "MB") {
                return (this.fileSizeField) * Constants.MB_SIZE;
            } else
                return (this.fileSizeField);
        }

        public static void Save() {
            System.Xml.Serialization.XmlSerializer s = new System.Xml.Serialization.XmlSerializer(typeof(DiagnoseLoggerSettings));

            System.Xml.XmlWriterSettings settings = new System.Xml.XmlWriterSettings();
            settings.Indent = true;

            using (System.Xml.XmlWriter writer = System.Xml.XmlWriter.Create(FILE_NAME, settings)) {
                s.Serialize(writer, m_instance);
            }
        }

        private static void Load() {
            if (System.IO.File.Exists(FILE_NAME)) {
                m_instance = LoadFromFile(FILE_NAME);
            } else {
                LoadDefault();
            }
        }

        private static void LoadDefault() {
            m_instance = LoadFromFile(FILE_NAME_DEFAULT);
        }

        private static DiagnoseLoggerSettings LoadFromFile(string fileName) {
            System.Xml.Serialization.XmlSerializer s = new System.Xml.Serialization.XmlSerializer(typeof(DiagnoseLoggerSettings));

            using (System.IO.StreamReader sr = new System.IO.StreamReader(fileName)) {
                using (System.Xml.XmlTextReader reader = new System.Xml.XmlTextReader(sr)) {
                    reader.XmlResolver = null;
                    return (DiagnoseLoggerSettings)s.Deserialize(reader);
                }
            }
        }

        #endregion
    }
}
