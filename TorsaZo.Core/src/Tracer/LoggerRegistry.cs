/*
 * Holds one module's logger settings as strings and moves them to and from HKEY_CURRENT_USER. It
 * also keeps a list of Option objects, one per OptionCategory value, in step with the hex
 * OptionsMask. The mask and the options feed each other: ticking an option rebuilds the mask
 * through OptionChangedEventHandler, and setting the mask re-ticks every option with that handler
 * detached. Read fills all three values, falling back to defaults when the key is absent; Write
 * and Add store them as DWORDs, converting the strings back to numbers.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using Microsoft.Win32;

namespace TorsaZo.Core.Tracer
{
    /// <summary>
    /// The logger settings of one recorder module in the registry, next to its trace settings
    /// (TraceRegistry): Enabled, the OptionsMask of the logged OptionCategory bits and the
    /// MaxFileSize. Ticking an Option sets its bit in OptionsMask, and setting OptionsMask ticks
    /// the options.
    /// </summary>
    public class LoggerRegistry : RegistryBase, ICloneable
    {
        /// <summary>
        /// These serve as registry value names and, for the mask, as the property name raised in
        /// PropertyChanged.
        /// </summary>
        public const string EnabledKey = "Enabled";
        public const string OptionsMaskKey = "OptionsMask";
        public const string MaxFileSizeKey = "MaxFileSize";

        private const string ProductRegPath = @"Software\Calrito\Profibus\TorsaZo";

        private readonly string m_name;
        private readonly List<Option> m_options = new List<Option>();
        private string m_enabled;
        private string m_optionsMask;
        private string m_maxFileSize;

        public LoggerRegistry(string name)
        {
            m_name = name;
            // Creates one Option per enum member; each option's Name is cast to uint later and
            // used as its bit.
            foreach (OptionCategory category in Enum.GetValues(typeof(OptionCategory)))
            {
                Option option = new Option(category, category.ToString());
                option.PropertyChanged += OptionChangedEventHandler;
                m_options.Add(option);
            }
        }

        public string Name
        {
            get { return m_name; }
        }

        public List<Option> Options
        {
            get { return m_options; }
        }

        public string Enabled
        {
            get { return m_enabled; }
            set { m_enabled = value; }
        }

        public string MaxFileSize
        {
            get { return m_maxFileSize; }
            set { m_maxFileSize = value; }
        }

        /// <summary>
        /// Eight hex digits, e.g. "00000003" for ERROR and INFO.
        /// </summary>
        public string OptionsMask
        {
            get { return m_optionsMask; }
            set
            {
                // Unchanged values return early, which also ends any round trip between the mask
                // and the options.
                if (m_optionsMask != value)
                {
                    m_optionsMask = value;
                    uint mask;
                    // A value that does not parse as hex is still stored and announced, but the
                    // options keep their current ticks.
                    if (UInt32.TryParse(value, NumberStyles.AllowHexSpecifier, null, out mask))
                    {
                        foreach (Option option in m_options)
                        {
                            // The handler is detached while ticking, so each change does not
                            // rebuild the mask from a half-updated state. For example, mask
                            // 00000003 ticks an option whose bit is 2, since 3 AND 2 is 2.
                            option.PropertyChanged -= OptionChangedEventHandler;
                            option.Checked = (mask & (uint)option.Name) == (uint)option.Name;
                            option.PropertyChanged += OptionChangedEventHandler;
                        }
                    }
                    OnPropertyChanged(OptionsMaskKey);
                }
            }
        }

        public object Clone()
        {
            LoggerRegistry reg = new LoggerRegistry(m_name);
            // Setting the mask also ticks the clone's options, so they match this instance.
            reg.OptionsMask = OptionsMask;
            reg.Enabled = Enabled;
            reg.MaxFileSize = MaxFileSize;
            return reg;
        }

        private string RegPath
        {
            get { return string.Format(@"{0}\{1}", ProductRegPath, m_name); }
        }

        /// <summary>
        /// Reads from HKEY_CURRENT_USER; without the key the logger is off, logs every option and
        /// keeps files up to 1000 KB.
        /// </summary>
        public override void Read()
        {
            RegistryKey regKey = Registry.CurrentUser.OpenSubKey(RegPath);
            if (regKey != null)
            {
                using (regKey)
                {
                    Enabled = GetKeyValue<int>(regKey, EnabledKey).ToString();
                    // The int is cast to uint before formatting, so a DWORD read as -1 becomes
                    // FFFFFFFF rather than signed text.
                    OptionsMask = string.Format("{0:X8}", (uint)GetKeyValue<int>(regKey, OptionsMaskKey));
                    MaxFileSize = GetKeyValue<int>(regKey, MaxFileSizeKey).ToString();
                }
            }
            else
            {
                Enabled = "0";
                OptionsMask = string.Format("{0:X8}", AllOptions);
                MaxFileSize = "1000";
            }
        }

        public override void Write()
        {
            Add();
        }

        /// <summary>
        /// Creates the key when it is missing and writes all values as DWORDs.
        /// </summary>
        public override void Add()
        {
            using (RegistryKey regKey = Registry.CurrentUser.CreateSubKey(RegPath))
            {
                uint mask;
                // A mask that does not parse is written as 0.
                UInt32.TryParse(OptionsMask, NumberStyles.AllowHexSpecifier, null, out mask);
                SetKeyValue(regKey, EnabledKey, Convert.ToInt32(Enabled), RegistryValueKind.DWord);
                // The unchecked cast keeps all 32 bits, so masks above 7FFFFFFF are stored as
                // negative ints with the same bit pattern. Enabled and MaxFileSize must hold
                // integer text, or Convert.ToInt32 throws.
                SetKeyValue(regKey, OptionsMaskKey, unchecked((int)mask), RegistryValueKind.DWord);
                SetKeyValue(regKey, MaxFileSizeKey, Convert.ToInt32(MaxFileSize), RegistryValueKind.DWord);
            }
        }

        private static uint AllOptions
        {
            get
            {
                uint mask = 0;
                // ORs every member together, so when the key is missing all options end up ticked.
                foreach (OptionCategory category in Enum.GetValues(typeof(OptionCategory)))
                    mask |= (uint)category;
                return mask;
            }
        }

        private void OptionChangedEventHandler(object sender, PropertyChangedEventArgs e)
        {
            Option option = sender as Option;
            if (option != null && e.PropertyName == "Checked")
            {
                uint mask;
                UInt32.TryParse(m_optionsMask, NumberStyles.AllowHexSpecifier, null, out mask);
                // For example, mask 00000003 with the option of bit 1 unticked gives 00000002.
                // That value is set through the property, which announces it and re-ticks the
                // options from it.
                mask = option.Checked ? mask | (uint)option.Name : mask & ~(uint)option.Name;
                OptionsMask = string.Format("{0:X8}", mask);
            }
        }
    }
}
