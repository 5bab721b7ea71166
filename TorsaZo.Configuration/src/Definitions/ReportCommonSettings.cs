#pragma warning disable 1591

namespace TorsaZo.Configuration.Definitions {
    using System.Xml.Serialization;


    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.312")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class ReportCommonSettings: System.ComponentModel.INotifyPropertyChanged, System.ICloneable {

        #region Load/Save methods
        // ReportCommonSettings

        
        private CustomerData customerDataField;

        private TesterData testerDataField;

        private CommonScreenOptions screenOptionsField;

        private string[] remarksField;

        private string versionField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public CustomerData CustomerData {
            get {
                return this.customerDataField;
            }
            set {
                this.customerDataField = value;
                this.RaisePropertyChanged("CustomerData");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public TesterData TesterData {
            get {
                return this.testerDataField;
            }
            set {
                this.testerDataField = value;
                this.RaisePropertyChanged("TesterData");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public CommonScreenOptions ScreenOptions {
            get {
                return this.screenOptionsField;
            }
            set {
                this.screenOptionsField = value;
                this.RaisePropertyChanged("ScreenOptions");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("Remark", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=false)]
        [System.Xml.Serialization.XmlArrayAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string[] Remarks {
            get {
                return this.remarksField;
            }
            set {
                this.remarksField = value;
                this.RaisePropertyChanged("Remarks");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Version {
            get {
                return this.versionField;
            }
            set {
                this.versionField = value;
                this.RaisePropertyChanged("Version");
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
            TorsaZo.Configuration.TorsaZoConfiguration.ConfigRootPath, "ReportCommonSettings.cfg");

        private static readonly string FILE_NAME = System.IO.Path.Combine(
            TorsaZo.Configuration.TorsaZoConfiguration.ConfigRootPath, "CustomReportCommonSettings.cfg");
        #endregion

        #region Constructors
        public ReportCommonSettings() {
        }
        #endregion

        #region Singleton
        private static ReportCommonSettings m_instance;

        [System.Xml.Serialization.XmlIgnore]
        public static ReportCommonSettings Instance {

            get {
                if (m_instance == null) {
                    Load();
                }

                return m_instance;
            }
        }
        #endregion

        #region Methods

        #region Public Methods

        /// <summary>
        /// Return ReportCommonSettings object
        /// </summary>
        /// <returns>ReportCommonSettings object</returns>
        public object Clone() {
            return new ReportCommonSettings() {
                customerDataField = (CustomerData)this.customerDataField.Clone(),
                testerDataField = (TesterData)this.testerDataField.Clone(),
                remarksField = (string[])this.remarksField.Clone(),
                screenOptionsField = (CommonScreenOptions)this.screenOptionsField.Clone(),
                versionField = this.versionField,
            };
        }

        public void Save() {
            SaveAs(FILE_NAME);
        }

        #endregion

        #region Static Methods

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

        private static ReportCommonSettings LoadFromFile(string fileName) {
            XmlSerializer s = new XmlSerializer(typeof(ReportCommonSettings));

            using (System.Xml.XmlTextReader reader = new System.Xml.XmlTextReader(fileName)) {
                reader.XmlResolver = null;
                ReportCommonSettings rcs = s.Deserialize(reader) as ReportCommonSettings;

                if (rcs.remarksField == null) { rcs.remarksField = new string[0]; }

                return rcs;
            }
        }

        #endregion

        #endregion

        private void SaveAs(string fileName) {
            using (System.IO.FileStream fileStream = new System.IO.FileStream(fileName, System.IO.FileMode.Create, System.IO.FileAccess.ReadWrite, System.IO.FileShare.ReadWrite)) {
                if (fileStream.CanWrite) {
                    XmlSerializer serializerBody = new XmlSerializer(typeof(ReportCommonSettings));
                    if (serializerBody != null) {
                        serializerBody.Serialize(fileStream, this);
                    }

                    fileStream.Close();
                }
            }
        }
    }
}
