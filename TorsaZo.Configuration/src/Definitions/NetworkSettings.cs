namespace TorsaZo.Configuration.Definitions
{
    using System;
    using System.IO;
    using System.Xml.Serialization;

    /// <summary>
    /// A network's description, info, baudrate and assigned tester, stored as NetworkSettings.cfg
    /// in the network's folder. IsPropertyChanged turns true when description or info is set to
    /// another value.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class NetworkSettings : ICloneable
    {
        /// <summary>
        /// Name of the settings file in a network folder.
        /// </summary>
        public const string FILE_NAME = "NetworkSettings.cfg";

        private string descriptionField;

        private string infoField;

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
        public BaudrateIndex BaudrateIndex { get; set; }

        /// <summary>
        /// Serial number of the tester assigned to the network; 0 for none.
        /// </summary>
        public uint SerialDeviceNumber { get; set; }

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
        /// Empty settings with automatic baudrate and no tester.
        /// </summary>
        public static NetworkSettings GetNewInstance()
        {
            return new NetworkSettings() { descriptionField = string.Empty, infoField = string.Empty, BaudrateIndex = BaudrateIndex.AUTO_BAUD };
        }

        /// <summary>
        /// Reads the settings of the network folder; null when missing or unreadable.
        /// </summary>
        public static NetworkSettings Read(string networkPath)
        {
            NetworkSettings networkSettings = XmlSettingsFile.Read<NetworkSettings>(Path.Combine(networkPath, FILE_NAME));
            if (networkSettings != null)
            {
                networkSettings.IsPropertyChanged = false;
            }
            return networkSettings;
        }

        /// <summary>
        /// Writes the settings into the network folder, creating the folder when needed.
        /// </summary>
        public static void Write(string networkPath, NetworkSettings networkSettings)
        {
            Directory.CreateDirectory(networkPath);
            XmlSettingsFile.Write(networkSettings, Path.Combine(networkPath, FILE_NAME));
            networkSettings.IsPropertyChanged = false;
        }
    }
}
