namespace TorsaZo.Configuration.Definitions
{
    using System;
    using System.IO;
    using System.Xml.Serialization;
    using TorsaZo.Configuration.UserData;

    /// <summary>
    /// A filter (.fil file): one flag byte per address, service, header and data choice, see
    /// UserDataCompiler. FilterData is the table compiled from the flags; it is not stored and is
    /// compiled again when a filter is read.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class FilterSettings : ICloneable
    {
        /// <summary>
        /// Number of flags: addresses 0-127, then services, headers and data (up to index 180).
        /// </summary>
        public const int FLAGS_COUNT = 181;

        /// <summary>
        /// Flags with every address (0-127) set and no service, header or data flag.
        /// </summary>
        internal static byte[] AllAddressesFlags()
        {
            byte[] flags = new byte[FLAGS_COUNT];
            for (int address = 0; address < 128; address++)
            {
                flags[address] = 1;
            }
            return flags;
        }

        private const string DEFAULT_FILE_NAME = "default" + Constants.FILTER_EXT;

        /// <remarks/>
        [XmlAttribute]
        public string version { get; set; }

        /// <remarks/>
        public byte[] AddressAndService { get; set; }

        /// <remarks/>
        [XmlIgnore]
        public T_FILTER_SETTINGS_DATA FilterData { get; set; }

        /// <summary>
        /// Deep copy, compiled table included.
        /// </summary>
        public object Clone()
        {
            FilterSettings clone = new FilterSettings();
            clone.version = version;
            clone.AddressAndService = AddressAndService == null ? null : (byte[])AddressAndService.Clone();
            T_FILTER_SETTINGS_DATA data = new T_FILTER_SETTINGS_DATA();
            data.Data = FilterData.Data == null ? null : (ushort[,])FilterData.Data.Clone();
            clone.FilterData = data;
            return clone;
        }

        /// <summary>
        /// A filter that lets every address through, compiled.
        /// </summary>
        public static FilterSettings GetNewInstance()
        {
            FilterSettings filterSettings = new FilterSettings();
            filterSettings.AddressAndService = AllAddressesFlags();
            return UpdateFilter(filterSettings);
        }

        /// <summary>
        /// Compiles FilterData from AddressAndService and returns the same filter.
        /// </summary>
        public static FilterSettings UpdateFilter(FilterSettings filterSettings)
        {
            if (filterSettings != null)
            {
                UserDataCompiler.Parse(filterSettings);
            }
            return filterSettings;
        }

        /// <summary>
        /// Reads and compiles a filter file; null when it is missing or cannot be read.
        /// </summary>
        public static FilterSettings ReadData(string fileName)
        {
            FilterSettings filterSettings = XmlSettingsFile.Read<FilterSettings>(fileName);
            if (filterSettings != null && filterSettings.AddressAndService == null)
            {
                filterSettings.AddressAndService = new byte[FLAGS_COUNT];
            }
            return UpdateFilter(filterSettings);
        }

        /// <summary>
        /// Writes a filter file.
        /// </summary>
        public static void WriteData(FilterSettings filterSettings, string fileName)
        {
            XmlSettingsFile.Write(filterSettings, fileName);
        }

        /// <summary>
        /// Reads the filter of this name (or full path) in the filters folder; failing that the
        /// folder's default.fil, failing that a new filter.
        /// </summary>
        public static FilterSettings GetLastUsedFilter(string fileName)
        {
            FilterSettings filterSettings = string.IsNullOrEmpty(fileName) ? null : ReadData(Path.Combine(TorsaZoConfiguration.FiltersRootPath, fileName));
            if (filterSettings == null)
            {
                filterSettings = ReadData(Path.Combine(TorsaZoConfiguration.FiltersRootPath, DEFAULT_FILE_NAME));
            }
            return filterSettings ?? GetNewInstance();
        }
    }
}
