namespace TorsaZo.Configuration.Definitions
{
    using System.Xml.Serialization;

    /// <summary>
    /// The user data part of a trigger: whether it is used, and its lines (at most four compile).
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class TriggerSettingsUserData
    {
        /// <remarks/>
        public TriggerSettingsUserData()
        {
            UserDataArray = new TriggerUserDataDefinition[0];
        }

        /// <remarks/>
        public bool IsUserDataChecked { get; set; }

        /// <remarks/>
        [XmlArrayItem("UserData", IsNullable = false)]
        public TriggerUserDataDefinition[] UserDataArray { get; set; }

        /// <summary>
        /// Deep copy.
        /// </summary>
        public TriggerSettingsUserData Clone()
        {
            TriggerSettingsUserData clone = new TriggerSettingsUserData();
            clone.IsUserDataChecked = IsUserDataChecked;
            clone.UserDataArray = System.Array.ConvertAll(UserDataArray, line => ((TriggerUserDataDefinition)line.Clone()));
            return clone;
        }
    }
}
