namespace TorsaZo.Configuration.Definitions
{
    using System;
    using System.Xml.Serialization;

    /// <summary>
    /// A project's description, info and location, stored in the project's .bc6 file.
    /// IsPropertyChanged turns true when one of them is set to another value.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class ProjectSettings : ICloneable
    {
        private string descriptionField;

        private string infoField;

        private string locationField;

        /// <remarks/>
        public string Description
        {
            get { return this.descriptionField; }
            set { this.IsPropertyChanged |= this.descriptionField != value; this.descriptionField = value; }
        }

        /// <remarks/>
        public string Info
        {
            get { return this.infoField; }
            set { this.IsPropertyChanged |= this.infoField != value; this.infoField = value; }
        }

        /// <remarks/>
        public string Location
        {
            get { return this.locationField; }
            set { this.IsPropertyChanged |= this.locationField != value; this.locationField = value; }
        }

        /// <remarks/>
        [XmlAttribute]
        public string version { get; set; }

        /// <remarks/>
        [XmlIgnore]
        public bool IsPropertyChanged { get; set; }

        /// <remarks/>
        public object Clone()
        {
            return MemberwiseClone();
        }

        /// <summary>
        /// Empty settings.
        /// </summary>
        public static ProjectSettings GetNewInstance()
        {
            return new ProjectSettings() { descriptionField = string.Empty, infoField = string.Empty, locationField = string.Empty };
        }

        /// <summary>
        /// Reads a project's .bc6 file; null when it is missing or cannot be read.
        /// </summary>
        public static ProjectSettings Read(string fileName)
        {
            ProjectSettings projectSettings = XmlSettingsFile.Read<ProjectSettings>(fileName);
            if (projectSettings != null)
            {
                projectSettings.IsPropertyChanged = false;
            }
            return projectSettings;
        }

        /// <summary>
        /// Writes a project's .bc6 file.
        /// </summary>
        public static void Write(string fileName, ProjectSettings projectSettings)
        {
            XmlSettingsFile.Write(projectSettings, fileName);
            projectSettings.IsPropertyChanged = false;
        }
    }
}
