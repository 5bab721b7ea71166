#region Using Directives
using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Configuration;
using System.Diagnostics;
using System.IO;
using System.Xml;
using System.Xml.Serialization;
using System.Xml.Schema;
#endregion

namespace TorsaZo.Configuration.Definitions
{
    /// <summary>
    /// Represents all the configuration parameters related to Report TorsaZo BC4x0 Settings of the system.
    /// </summary>
    /// <remarks>
    /// This is the default file. The file loaded will be the custom in ConfigRootPath, but if that file doesn't exist
    /// the default file will be copied.
    /// </remarks>
    [Serializable]
    [XmlRoot(Namespace = "", IsNullable = false)]
    [DesignerCategory("code")]
    [XmlType(AnonymousType = true)]
    [GeneratedCode("xsd", "2.0.50727.312")]
    [DebuggerStepThrough]
    public class ReportBC4x0Settings
    {
        private ReportBC4x0SettingsScreenOptions screenOptionsField;
        private string versionField;

        /// <summary>
        /// Gets or sets the version of properties stored.
        /// </summary>
        [XmlAttribute]
        public string Version
        {
            get
            {
                return this.versionField;
            }
            set
            {
                this.versionField = value;
            }
        }

        /// <summary>
        /// Gets or sets the screen options.
        /// </summary>
        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        public ReportBC4x0SettingsScreenOptions ScreenOptions
        {
            get
            {
                return this.screenOptionsField;
            }
            set
            {
                this.screenOptionsField = value;
            }
        }

        private static readonly string FILE_NAME_DEFAULT = Path.Combine(TorsaZoConfiguration.ConfigRootPath, "ReportBC4x0Settings.cfg");
        private static readonly string FILE_NAME = 
            Path.Combine(TorsaZoConfiguration.ConfigRootPath, "CustomReportBC4x0Settings.cfg");

        /// <summary>
        /// Gets the instance.
        /// </summary>
        [XmlIgnore]
        public static ReportBC4x0Settings Instance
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

        private static ReportBC4x0Settings m_instance;

        /// <summary>
        /// Save ReportBC4x0Settings.
        /// </summary>
        public void Save()
        {
            this.SaveAs(FILE_NAME);
        }

        private static void Load()
        {
            if (File.Exists(FILE_NAME))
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

        private static ReportBC4x0Settings LoadFromFile(string fileName)
        {
            XmlSerializer s = new XmlSerializer(typeof(ReportBC4x0Settings));
            using (XmlTextReader r = new XmlTextReader(fileName))
            {
                r.XmlResolver = null;
                return s.Deserialize(r) as ReportBC4x0Settings;
            }
        }
        
        private void SaveAs(string fileName)
        {
            XmlSerializer s = new XmlSerializer(typeof(ReportBC4x0Settings));
            XmlWriterSettings ws = new XmlWriterSettings();
            ws.Indent = true;
            using (XmlWriter w = XmlWriter.Create(fileName, ws))
            {
                s.Serialize(w, this);
            }
        }
    }
}
