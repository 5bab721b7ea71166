namespace TorsaZo.Configuration.Definitions
{
    using System.Xml.Serialization;

    /// <summary>
    /// The user data part of a search: whether it is used, and its lines (at most four compile).
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class SearchSettingsUserData
    {
        /// <remarks/>
        public SearchSettingsUserData()
        {
            UserDataArray = new SearchUserDataDefinition[0];
        }

        /// <remarks/>
        public bool IsUserDataChecked { get; set; }

        /// <remarks/>
        [XmlArrayItem("UserData", IsNullable = false)]
        public SearchUserDataDefinition[] UserDataArray { get; set; }

        /// <summary>
        /// Deep copy.
        /// </summary>
        public SearchSettingsUserData Clone()
        {
            SearchSettingsUserData clone = new SearchSettingsUserData();
            clone.IsUserDataChecked = IsUserDataChecked;
            clone.UserDataArray = System.Array.ConvertAll(UserDataArray, line => ((SearchUserDataDefinition)line.Clone()));
            return clone;
        }
    }
}
