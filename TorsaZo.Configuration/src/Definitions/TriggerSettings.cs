namespace TorsaZo.Configuration.Definitions
{
    using System;
    using System.IO;
    using System.Xml.Serialization;
    using TorsaZo.Configuration.UserData;

    /// <summary>
    /// A trigger (.tri file): address and service flags as for a filter, user data lines, the mode
    /// (0 one-shot, else retriggered) and the frames kept before and after it. TriggerData is the
    /// compiled table; it is not stored and is compiled again when a trigger is read.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class TriggerSettings : ICloneable
    {
        private const string DEFAULT_FILE_NAME = "default" + Constants.TRIGGER_EXT;

        /// <remarks/>
        public TriggerSettings()
        {
            UserData = new TriggerSettingsUserData();
        }

        /// <remarks/>
        [XmlAttribute]
        public string version { get; set; }

        /// <remarks/>
        public ushort TriggerMode { get; set; }

        /// <remarks/>
        public uint PreTriggerNoFrames { get; set; }

        /// <remarks/>
        public uint PostTriggerNoFrames { get; set; }

        /// <remarks/>
        public byte[] AddressAndService { get; set; }

        /// <remarks/>
        public TriggerSettingsUserData UserData { get; set; }

        /// <remarks/>
        [XmlIgnore]
        public T_SETTING_DATA TriggerData { get; set; }

        /// <summary>
        /// Deep copy, compiled table included.
        /// </summary>
        public object Clone()
        {
            TriggerSettings clone = (TriggerSettings)MemberwiseClone();
            clone.RollbackData(this);
            return clone;
        }

        /// <summary>
        /// Takes back the flags, user data and compiled table of a copy made before editing.
        /// </summary>
        public void RollbackData(TriggerSettings triggerSettings)
        {
            AddressAndService = triggerSettings.AddressAndService == null ? null : (byte[])triggerSettings.AddressAndService.Clone();
            UserData = triggerSettings.UserData == null ? new TriggerSettingsUserData() : triggerSettings.UserData.Clone();
            TriggerData = SettingData.Copy(triggerSettings.TriggerData);
        }

        /// <summary>
        /// A one-shot trigger on every address without user data, compiled.
        /// </summary>
        public static TriggerSettings GetNewInstance()
        {
            TriggerSettings triggerSettings = new TriggerSettings();
            triggerSettings.AddressAndService = FilterSettings.AllAddressesFlags();
            UserDataCompiler.Parse(triggerSettings);
            return triggerSettings;
        }

        /// <summary>
        /// Gives a trigger taken from a recording header its user data part and, when it has no
        /// table yet, compiles it; returns the same trigger.
        /// </summary>
        public static TriggerSettings UpdateTrigger(TriggerSettings triggerSettings)
        {
            if (triggerSettings != null)
            {
                if (triggerSettings.UserData == null)
                {
                    triggerSettings.UserData = new TriggerSettingsUserData();
                }
                if (triggerSettings.AddressAndService == null)
                {
                    triggerSettings.AddressAndService = new byte[FilterSettings.FLAGS_COUNT];
                }
                if (triggerSettings.TriggerData.Data == null)
                {
                    UserDataCompiler.Parse(triggerSettings);
                }
            }
            return triggerSettings;
        }

        /// <summary>
        /// Reads and compiles a trigger file; null when it is missing or cannot be read.
        /// </summary>
        public static TriggerSettings ReadData(string fileName)
        {
            return UpdateTrigger(XmlSettingsFile.Read<TriggerSettings>(fileName));
        }

        /// <summary>
        /// Writes a trigger file.
        /// </summary>
        public static void WriteData(TriggerSettings triggerSettings, string fileName)
        {
            XmlSettingsFile.Write(triggerSettings, fileName);
        }

        /// <summary>
        /// Reads the trigger of this name (or full path) in the triggers folder; failing that the
        /// folder's default.tri, failing that a new trigger.
        /// </summary>
        public static TriggerSettings GetLastUsedTrigger(string fileName)
        {
            TriggerSettings triggerSettings = string.IsNullOrEmpty(fileName) ? null : ReadData(Path.Combine(TorsaZoConfiguration.TriggersRootPath, fileName));
            if (triggerSettings == null)
            {
                triggerSettings = ReadData(Path.Combine(TorsaZoConfiguration.TriggersRootPath, DEFAULT_FILE_NAME));
            }
            return triggerSettings ?? GetNewInstance();
        }
    }
}
