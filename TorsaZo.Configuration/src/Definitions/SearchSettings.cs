namespace TorsaZo.Configuration.Definitions
{
    using System;
    using System.IO;
    using System.Xml.Serialization;
    using TorsaZo.Configuration.UserData;

    /// <summary>
    /// A search (.srch file): address and service flags as for a filter and user data lines.
    /// SearchData is the compiled table; it is not stored and is compiled again when a search is
    /// read.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class SearchSettings : ICloneable
    {
        private const string DEFAULT_FILE_NAME = "default" + Constants.SEARCHES_EXT;

        /// <remarks/>
        public SearchSettings()
        {
            UserData = new SearchSettingsUserData();
        }

        /// <remarks/>
        [XmlAttribute]
        public string version { get; set; }

        /// <remarks/>
        public byte[] AddressAndService { get; set; }

        /// <remarks/>
        public SearchSettingsUserData UserData { get; set; }

        /// <remarks/>
        [XmlIgnore]
        public T_SETTING_DATA SearchData { get; set; }

        /// <summary>
        /// Deep copy, compiled table included.
        /// </summary>
        public object Clone()
        {
            SearchSettings clone = (SearchSettings)MemberwiseClone();
            clone.RollbackData(this);
            return clone;
        }

        /// <summary>
        /// Takes back the flags, user data and compiled table of a copy made before editing.
        /// </summary>
        public void RollbackData(SearchSettings searchSettings)
        {
            AddressAndService = searchSettings.AddressAndService == null ? null : (byte[])searchSettings.AddressAndService.Clone();
            UserData = searchSettings.UserData == null ? new SearchSettingsUserData() : searchSettings.UserData.Clone();
            SearchData = SettingData.Copy(searchSettings.SearchData);
        }

        /// <summary>
        /// A search for every address without user data, compiled.
        /// </summary>
        public static SearchSettings GetNewInstance()
        {
            SearchSettings searchSettings = new SearchSettings();
            searchSettings.AddressAndService = FilterSettings.AllAddressesFlags();
            UserDataCompiler.Parse(searchSettings);
            return searchSettings;
        }

        /// <summary>
        /// Reads and compiles a search file; null when it is missing or cannot be read.
        /// </summary>
        public static SearchSettings ReadData(string fileName)
        {
            SearchSettings searchSettings = XmlSettingsFile.Read<SearchSettings>(fileName);
            if (searchSettings != null)
            {
                if (searchSettings.UserData == null)
                {
                    searchSettings.UserData = new SearchSettingsUserData();
                }
                if (searchSettings.AddressAndService == null)
                {
                    searchSettings.AddressAndService = new byte[FilterSettings.FLAGS_COUNT];
                }
                UserDataCompiler.Parse(searchSettings);
            }
            return searchSettings;
        }

        /// <summary>
        /// Writes a search file.
        /// </summary>
        public static void WriteData(SearchSettings searchSettings, string fileName)
        {
            XmlSettingsFile.Write(searchSettings, fileName);
        }

        /// <summary>
        /// Reads the search of this name (or full path) in the searches folder; failing that the
        /// folder's default.srch, failing that a new search.
        /// </summary>
        public static SearchSettings GetLastUsedSearch(string fileName)
        {
            SearchSettings searchSettings = string.IsNullOrEmpty(fileName) ? null : ReadData(Path.Combine(TorsaZoConfiguration.SearchesRootPath, fileName));
            if (searchSettings == null)
            {
                searchSettings = ReadData(Path.Combine(TorsaZoConfiguration.SearchesRootPath, DEFAULT_FILE_NAME));
            }
            return searchSettings ?? GetNewInstance();
        }
    }
}
