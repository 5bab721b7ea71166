/*
 * Holds one module's trace settings, copies them to and from a per-name subkey of
 * HKEY_CURRENT_USER, and keeps a 32-bit category bitmask in step with a list of checkable
 * categories. The mask is stored twice: as the number m_category and as the eight-digit hex text
 * CategoryMask. The CategoryMask setter pushes the number out to the checkboxes, and
 * CategoryChangedEventHandler pushes a checkbox change back into the number and then into the
 * text. The constructor builds the ten categories, Read loads or defaults the values and then
 * calls ResetCategories to sync the boxes, and Write updates an existing subkey or falls back to
 * Add to create it. Handlers are detached around each Checked assignment made by this class, so
 * the two directions do not feed each other.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Diagnostics;
using System.Globalization;
using Microsoft.Win32;
using System.Reflection;
using System.Text;

namespace TorsaZo.Core.Tracer
{
    /// <summary>
    /// The Read, Write, Add and Delete overrides all build the same subkey path from the name, and
    /// Clone gives a separate copy through the public setters.
    /// </summary>
    public class TraceRegistry : RegistryBase, ICloneable
    {
        #region Public Members
        /// <summary>
        /// Key name for the Tracing CategoryMask Value.
        /// </summary>
        public const string CategoryMaskKey = "CategoryMask";
        /// <summary>
        /// Key name for the Tracing CategoryMask comment.
        /// </summary>
        public const string CategoryMaskCommentKey = "CategoryMaskComment";
        /// <summary>
        /// Value for the Tracing CategoryMask comment.
        /// </summary>
        public const string CategoryMaskCommentValue = "Module specific category bitmask.";

        /// <summary>
        /// Key name for the Tracing Enabled Value.
        /// </summary>
        public const string EnabledKey = "Enabled";
        /// <summary>
        /// Key name for the Tracing Enabled Value.
        /// </summary>
        public const string EnabledCommentKey = "EnabledComment";
        /// <summary>
        /// Value for the Tracing Enabled Value.
        /// </summary>
        public const string EnabledCommentValue = "0: tracing disabled\r\n1: tracing enabled";

        /// <summary>
        /// Key name for the Tracing KeepFileOpen Value.
        /// </summary>
        public const string KeepFileOpenKey = "KeepFileOpen";
        /// <summary>
        /// Key name for the Tracing KeepFileOpen Value.
        /// </summary>
        public const string KeepFileOpenCommentKey = "KeepFileOpenComment";
        /// <summary>
        /// Value for the Tracing KeepFileOpen Value.
        /// </summary>
        public const string KeepFileOpenCommentValue = "0: close file after write\r\n1: keep file open after write";

        /// <summary>
        /// Key name for the Tracing MaxFileSize Value.
        /// </summary>
        public const string MaxFileSizeKey = "MaxFileSize";
        /// <summary>
        /// Key name for the Tracing MaxFileSize Value.
        /// </summary>
        public const string MaxFileSizeCommentKey = "MaxFileSizeComment";
        /// <summary>
        /// Value for the Tracing MaxFileSize Value.
        /// </summary>
        public const string MaxFileSizeCommentValue = "Maximum trace file size in KB.";

        /// <summary>
        /// Key name for the Tracing TargetPath Value.
        /// </summary>
        public const string TargetPathKey = "TargetPath";
        /// <summary>
        /// Key name for the Tracing TargetPath Value.
        /// </summary>
        public const string TargetPathCommentKey = "TargetPathComment";
        /// <summary>
        /// Value for the Tracing TargetPath Value.
        /// </summary>
        public const string TargetPathCommentValue = "The path to the folder where the trace files are located";

        /// <summary>
        /// Key name for the Tracing Tracking Value.
        /// </summary>
        public const string TrackingKey = "Tracking";
        /// <summary>
        /// Key name for the Tracing Tracking Value.
        /// </summary>
        public const string TrackingCommentKey = "TargetPathComment";
        /// <summary>
        /// Value for the Tracing Tracking Value.
        /// </summary>
        public const string TrackingCommentValue = "0: tracking disabled\r\n1: tracking enabled";
        #endregion

        #region Private Members
        /// <summary>
        /// Path to the Tracing in the registry.
        /// </summary>
        private const string TraceRegPath = @"Trace\";

        /// <summary>
        /// Member variable for Name property.
        /// </summary>
        private string m_name;
        /// <summary>
        /// Member variable for CategoryMask property
        /// </summary>
        public string m_categoryMask;
        /// <summary>
        /// Member variable for Category property
        /// </summary>
        public uint m_category = 0x0000;
        /// <summary>
        /// Member variable for Categories property.
        /// </summary>
        private List<Category> _categories;
        /// <summary>
        /// Member variable for Enabled property.
        /// </summary>
        private string _enabled;
        /// <summary>
        /// Member variable for KeepFileOpen property.
        /// </summary>
        private string _keepFileOpen;
        /// <summary>
        /// Member variable for MaxFileSize property.
        /// </summary>
        private string _maxFileSize;
        /// <summary>
        /// Member variable for TargetPath property.
        /// </summary>
        private string _targetPath;
        /// <summary>
        /// Member variable for Tracking property.
        /// </summary>
        private string _tracking;
        /// <summary>
        /// Stringbuilder used for category mask.
        /// </summary>
        private StringBuilder _sbCategory = new StringBuilder();
        #endregion

        #region Contructors
        /// <summary>
        /// The name becomes a path segment of the registry subkey, so it should be a valid key
        /// name. Categories are created here, so Categories is not null after construction, while
        /// m_category starts at zero and CategoryMask stays null until Read or a setter assigns it.
        /// </summary>
        public TraceRegistry(string name)
        {
            m_name = name;
            LoadCategories();
        }
        #endregion

        #region Public Properties
        /// <summary>
        /// Gets a name for the object.
        /// </summary>
        public string Name
        {
            get { return m_name; }
        }

        /// <summary>
        /// Gets or sets the Tracing Category Mask.
        /// </summary>
        public string CategoryMask
        {
            get { return m_categoryMask; }
            set
            {
                // Assigning the same text again does nothing, so there is no checkbox sync and no
                // change notification.
                if (m_categoryMask != value)
                {
                    m_categoryMask = value;

                    // A non-null value is expected here, since its length is read next.
                    string val = m_categoryMask;
                    // Short masks are padded with zeros on the right, not the left, so the digits
                    // given become the high-order ones: "FF" becomes "FF000000", which parses to
                    // 0xFF000000 rather than 0xFF.
                    if (val.Length < 8)
                    {
                        // The shared builder keeps its contents between calls, so it is emptied
                        // before reuse.
                        _sbCategory.Remove(0, _sbCategory.Length);
                        foreach (var chr in val)
                            _sbCategory.Append(chr);
                        var times = 8 - val.Length;
                        for (int i = 0; i < times; i++)
                        {
                            _sbCategory.Append("0");
                        }
                        val = _sbCategory.ToString();
                    }

                    uint category = 0;
                    // AllowHexSpecifier parses bare hex digits with no 0x prefix. Text that is not
                    // hex, or whose value exceeds 32 bits, fails to parse, which leaves m_category
                    // and the boxes unchanged while the new text is still stored and announced.
                    if (UInt32.TryParse(val, NumberStyles.AllowHexSpecifier, null, out category))
                    {
                        // When the parsed value already equals m_category, the boxes are left
                        // alone. CategoryChangedEventHandler updates m_category before it sets
                        // this property, so its call never re-syncs every box.
                        if (category != m_category)
                        {
                            m_category = category;

                            // Every TraceCategory value is visited, and values with no matching
                            // entry in Categories give null from Find and are skipped.
                            foreach (TraceCategory traceCat in Enum.GetValues(typeof(TraceCategory)))
                            {
                                Category cat = Categories.Find(delegate(Category _cat)
                                    {
                                        return _cat.Name == traceCat;
                                    });
                                if (cat != null)
                                {
                                    // deactivate event handler
                                    cat.PropertyChanged -= CategoryChangedEventHandler;
                                    // A box is ticked only when all bits of its enum value are set
                                    // in the mask, so a value spanning several bits stays unticked
                                    // if any one of them is clear.
                                    cat.Checked = (m_category & (uint)traceCat) == (uint)traceCat;
                                    // Reattached right away, so later user changes to the box
                                    // still reach CategoryChangedEventHandler.
                                    cat.PropertyChanged += CategoryChangedEventHandler;
                                }
                            }
                        }
                    }
                    // Raised for every accepted text change, whether or not the text parsed.
                    OnPropertyChanged(CategoryMaskKey);
                }
            }
        }

        /// <summary>
        /// Gets or sets the Tracing Categories.
        /// </summary>
        public List<Category> Categories
        {
            get { return _categories; }
            // Replacing the list bypasses LoadCategories, so entries in a new list get no
            // CategoryChangedEventHandler subscription from this class.
            set { _categories = value; }
        }

        /// <summary>
        /// Gets or sets the Tracing Enabled value.
        /// </summary>
        public string Enabled
        {
            // These settings are kept as text; Read fills Enabled, KeepFileOpen, MaxFileSize and
            // Tracking through int.ToString, so after a read they hold decimal digits.
            get { return _enabled; }
            set { _enabled = value; }
        }

        /// <summary>
        /// Gets or sets the Tracing KeepFileOpen value.
        /// </summary>
        public string KeepFileOpen
        {
            get { return _keepFileOpen; }
            set { _keepFileOpen = value; }
        }

        /// <summary>
        /// Gets or sets the Tracing MaxFileSize value.
        /// </summary>
        public string MaxFileSize
        {
            // Read sets this to "1000" when the subkey is missing, and the stored comment gives
            // the unit as kilobytes.
            get { return _maxFileSize; }
            set { _maxFileSize = value; }
        }

        /// <summary>
        /// Gets or sets the Tracing TargetPath value.
        /// </summary>
        public string TargetPath
        {
            get { return _targetPath; }
            // Read sets this to an empty string when the subkey is missing.
            set { _targetPath = value; }
        }

        /// <summary>
        /// Gets or sets the Tracing Tracking value.
        /// </summary>
        public string Tracking
        {
            get { return _tracking; }
            set { _tracking = value; }
        }
        #endregion

        #region ICloneable Members
        public object Clone()
        {
            // The new instance reuses the name, so Read or Write on the clone targets the same
            // subkey as the source.
            TraceRegistry reg = new TraceRegistry(m_name);
            // The mask is copied through the setter rather than the field, so the clone parses it
            // and derives its own m_category; a null source mask leaves the clone's mask null and
            // its m_category zero.
            reg.CategoryMask = CategoryMask;
            reg.Enabled = Enabled;
            reg.KeepFileOpen = KeepFileOpen;
            reg.MaxFileSize = MaxFileSize;
            reg.TargetPath = TargetPath;
            reg.Tracking = Tracking;
            // The constructor has already filled the clone's own ten categories, and setting
            // CategoryMask above has ticked them, so the clone shares no Category instances.
            return (object)reg;
        }
        #endregion

        #region RegistryBase Overrides
        /// <summary>
        /// Values found in the subkey are loaded straight into fields, and when the subkey is
        /// missing fixed defaults are used instead; either way, ResetCategories then ticks the
        /// boxes from m_category. Nothing is written here, so a missing subkey stays missing until
        /// Write or Add.
        /// </summary>
        public override void Read()
        {
            RegistryKey key = Registry.CurrentUser;
            if (key != null)
            {
                // For a name such as "Module1" this gives "Module1\Trace\", which is appended
                // under the product key below HKEY_CURRENT_USER.
                string s = string.Format(@"{0}\{1}", m_name, TraceRegPath);
                // Opened read-only; a null result means the subkey does not exist.
                RegistryKey regKey = key.OpenSubKey(string.Format(@"{0}\{1}", @"Software\Calrito\Profibus\TorsaZo", s));
                if (regKey != null)
                {
                    // The DWORD arrives as a signed int and is cast to uint, so a stored -1
                    // becomes 0xFFFFFFFF. It goes into the field rather than CategoryMask, so no
                    // boxes change until ResetCategories runs.
                    m_category = (uint)GetKeyValue<int>(regKey, CategoryMaskKey);
                    Enabled = GetKeyValue<int>(regKey, EnabledKey).ToString();
                    KeepFileOpen = GetKeyValue<int>(regKey, KeepFileOpenKey).ToString();
                    MaxFileSize = GetKeyValue<int>(regKey, MaxFileSizeKey).ToString();
                    TargetPath = GetKeyValue<string>(regKey, TargetPathKey);
                    Tracking = GetKeyValue<int>(regKey, TrackingKey).ToString();
                }
                else
                {
                    // Zeroing first makes the value parsed by the next assignment differ from
                    // m_category, so the setter takes 0xFFFFFFFF and applies it to the boxes.
                    m_category = 0x00000000;
                    CategoryMask = @"FFFFFFFF";
                    Enabled = @"0";
                    KeepFileOpen = @"0";
                    MaxFileSize = @"1000";
                    TargetPath = @"";
                    Tracking = @"0";
                }
                // Runs on both paths, so after a read the boxes, their BkpChecked copies and the
                // mask text all match m_category.
                ResetCategories();
            }
        }

        /// <summary>
        /// Opens the subkey writable and overwrites the six setting values, leaving the comment
        /// values as they are. If the subkey is missing, Add creates it and writes both the values
        /// and their comments instead.
        /// </summary>
        public override void Write()
        {
            RegistryKey key = Registry.CurrentUser;
            if (key != null)
            {
                string s = string.Format(@"{0}\{1}", m_name, TraceRegPath);
                RegistryKey regKey = key.OpenSubKey(string.Format(@"{0}\{1}", @"Software\Calrito\Profibus\TorsaZo", s), true);
                if (regKey != null)
                {
                    // The mask is written from m_category, cast back to int for the DWORD, so
                    // 0xFFFFFFFF is stored as -1; the CategoryMask text itself is never written.
                    SetKeyValue(regKey, CategoryMaskKey, (int)m_category, RegistryValueKind.DWord);

                    SetKeyValue(regKey, EnabledKey, Enabled, RegistryValueKind.DWord);

                    SetKeyValue(regKey, KeepFileOpenKey, KeepFileOpen, RegistryValueKind.DWord);

                    SetKeyValue(regKey, MaxFileSizeKey, MaxFileSize, RegistryValueKind.DWord);

                    SetKeyValue(regKey, TargetPathKey, TargetPath, RegistryValueKind.String);

                    SetKeyValue(regKey, TrackingKey, Tracking, RegistryValueKind.DWord);
                }
                else
                {
                    Add();
                }
            }
        }

        /// <summary>
        /// CreateSubKey opens the subkey if it exists or creates it, in both cases with write
        /// access. Each setting is then written together with a companion string value that holds
        /// its description.
        /// </summary>
        public override void Add()
        {
            RegistryKey key = Registry.CurrentUser;
            if (key != null)
            {
                string s = string.Format(@"{0}\{1}", m_name, TraceRegPath);
                RegistryKey regKey = key.CreateSubKey(string.Format(@"{0}\{1}", @"Software\Calrito\Profibus\TorsaZo", s));
                if (regKey != null)
                {
                    CreateKeyValue(regKey, CategoryMaskKey, (int)m_category, RegistryValueKind.DWord);
                    CreateKeyValue(regKey, CategoryMaskCommentKey, CategoryMaskCommentValue, RegistryValueKind.String);

                    CreateKeyValue(regKey, EnabledKey, Enabled, RegistryValueKind.DWord);
                    CreateKeyValue(regKey, EnabledCommentKey, EnabledCommentValue, RegistryValueKind.String);

                    CreateKeyValue(regKey, KeepFileOpenKey, KeepFileOpen, RegistryValueKind.DWord);
                    CreateKeyValue(regKey, KeepFileOpenCommentKey, KeepFileOpenCommentValue, RegistryValueKind.String);

                    CreateKeyValue(regKey, MaxFileSizeKey, MaxFileSize, RegistryValueKind.DWord);
                    CreateKeyValue(regKey, MaxFileSizeCommentKey, MaxFileSizeCommentValue, RegistryValueKind.String);

                    CreateKeyValue(regKey, TargetPathKey, TargetPath, RegistryValueKind.String);
                    CreateKeyValue(regKey, TargetPathCommentKey, TargetPathCommentValue, RegistryValueKind.String);

                    CreateKeyValue(regKey, TrackingKey, Tracking, RegistryValueKind.DWord);
                    CreateKeyValue(regKey, TargetPathCommentKey, TrackingCommentValue, RegistryValueKind.String);
                }
            }
        }

        /// <summary>
        /// DeleteKey is called for the six setting names only, so the comment entries and the
        /// subkey itself remain; nothing happens when the subkey is absent.
        /// </summary>
        public override void Delete()
        {
            string s = string.Format(@"{0}\{1}", m_name, TraceRegPath);
            RegistryKey key = Registry.CurrentUser.OpenSubKey(string.Format(@"{0}\{1}", @"Software\Calrito\Profibus\TorsaZo", s), true);
            if (key != null)
            {
                DeleteKey(key, CategoryMaskKey);

                DeleteKey(key, EnabledKey);

                DeleteKey(key, KeepFileOpenKey);

                DeleteKey(key, MaxFileSizeKey);

                DeleteKey(key, TargetPathKey);

                DeleteKey(key, TrackingKey);
            }
        }
        #endregion

        #region Private Members
        /// <summary>
        /// Builds the ten categories in a fixed order, each with a display label and the shared
        /// change handler, and that order is the order in which callers see the list. Their ticked
        /// state is set later by Read through the CategoryMask setter and ResetCategories.
        /// </summary>
        private void LoadCategories()
        {
            // Called only from the constructor, so each instance gets exactly one list of its own.
            Categories = new List<Category>();
            string catName = @"Trace errors";
            TraceCategory traceCat = TraceCategory.ERROR;
            Category cat = new Category(traceCat, catName);
            cat.PropertyChanged += new PropertyChangedEventHandler(CategoryChangedEventHandler);
            Categories.Add(cat);

            catName = @"Trace information";
            traceCat = TraceCategory.INFO;
            cat = new Category(traceCat, catName);
            cat.PropertyChanged += new PropertyChangedEventHandler(CategoryChangedEventHandler);
            Categories.Add(cat);

            catName = @"Trace unexpected errors";
            traceCat = TraceCategory.UNEX;
            cat = new Category(traceCat, catName);
            cat.PropertyChanged += new PropertyChangedEventHandler(CategoryChangedEventHandler);
            Categories.Add(cat);

            catName = @"Trace warnings";
            traceCat = TraceCategory.WARN;
            cat = new Category(traceCat, catName);
            cat.PropertyChanged += new PropertyChangedEventHandler(CategoryChangedEventHandler);
            Categories.Add(cat);

            catName = @"Trace common methods";
            traceCat = TraceCategory.COMM;
            cat = new Category(traceCat, catName);
            cat.PropertyChanged += new PropertyChangedEventHandler(CategoryChangedEventHandler);
            Categories.Add(cat);

            catName = @"Trace public methods";
            traceCat = TraceCategory.PUBL;
            cat = new Category(traceCat, catName);
            cat.PropertyChanged += new PropertyChangedEventHandler(CategoryChangedEventHandler);
            Categories.Add(cat);

            catName = @"Trace private methods";
            traceCat = TraceCategory.PRIV;
            cat = new Category(traceCat, catName);
            cat.PropertyChanged += new PropertyChangedEventHandler(CategoryChangedEventHandler);
            Categories.Add(cat);

            catName = @"Trace global methods";
            traceCat = TraceCategory.GLOB;
            cat = new Category(traceCat, catName);
            cat.PropertyChanged += new PropertyChangedEventHandler(CategoryChangedEventHandler);
            Categories.Add(cat);

            catName = @"Trace local methods";
            traceCat = TraceCategory.LOCAL;
            cat = new Category(traceCat, catName);
            cat.PropertyChanged += new PropertyChangedEventHandler(CategoryChangedEventHandler);
            Categories.Add(cat);

            catName = @"Trace time critical errors";
            traceCat = TraceCategory.TCRIT;
            cat = new Category(traceCat, catName);
            cat.PropertyChanged += new PropertyChangedEventHandler(CategoryChangedEventHandler);
            Categories.Add(cat);
        }

        /// <summary>
        /// Makes every box and its BkpChecked copy agree with m_category without triggering the
        /// change handler, then rewrites the mask text from the number. With m_category 0x0000000F
        /// the text becomes "0000000F", and because the setter then parses an equal value, it does
        /// not touch the boxes a second time.
        /// </summary>
        private void ResetCategories()
        {
            if (Categories != null)
            {
                foreach (TraceCategory traceCat in Enum.GetValues(typeof(TraceCategory)))
                {
                    Category cat = Categories.Find(delegate(Category _cat)
                        {
                            return _cat.Name == traceCat;
                        });
                    if (cat != null)
                    {
                        // deactivate event handler
                        cat.PropertyChanged -= CategoryChangedEventHandler;
                        // BkpChecked gets the same all-bits test as the CategoryMask setter, and
                        // Checked is copied from it, so both are equal after a read.
                        cat.BkpChecked = (m_category & (uint)traceCat) == (uint)traceCat;
                        cat.Checked = cat.BkpChecked;
                        // activate event handler
                        cat.PropertyChanged += CategoryChangedEventHandler;
                    }
                }

                // X8 gives exactly eight upper-case hex digits with leading zeros, so the
                // right-padding in the setter never applies to this text.
                CategoryMask = string.Format("{0:X8}", m_category);
            }
        }

        /// <summary>
        /// Turns a ticked or unticked box into bit changes on m_category and then republishes the
        /// mask text; only Checked changes from Category senders are handled.
        /// </summary>
        private void CategoryChangedEventHandler(object sender, PropertyChangedEventArgs e)
        {
            Category cat = sender as Category;
            if (cat != null)
            {
                if (e.PropertyName == @"Checked")
                {
                    switch (cat.Name)
                    {
                        case TraceCategory.ERROR:
                        case TraceCategory.INFO:
                        case TraceCategory.UNEX:
                        case TraceCategory.WARN:
                            // For these four categories the enum value itself is the bit pattern:
                            // OR sets its bits, and XOR flips them, which clears bits that were
                            // set. For a value of 0x2 unticked with m_category 0x00000003, the
                            // result is 0x00000001.
                            m_category = cat.Checked ? m_category | (uint)cat.Name : m_category ^ (uint)cat.Name;
                            break;
                        // The remaining six categories each own three fixed adjacent bits instead
                        // of their enum value: COMM covers 0x10 to 0x40, and each later one takes
                        // the next three, up to TCRIT at 0x80000 to 0x200000. Ticking COMM with
                        // m_category 0x0000000F gives 0x0000007F.
                        case TraceCategory.COMM:
                            m_category = cat.Checked ? m_category | 0x00000010u : m_category ^ 0x00000010u;
                            m_category = cat.Checked ? m_category | 0x00000020u : m_category ^ 0x00000020u;
                            m_category = cat.Checked ? m_category | 0x00000040u : m_category ^ 0x00000040u;
                            break;
                        case TraceCategory.PUBL:
                            m_category = cat.Checked ? m_category | 0x00000080u : m_category ^ 0x00000080u;
                            m_category = cat.Checked ? m_category | 0x00000100u : m_category ^ 0x00000100u;
                            m_category = cat.Checked ? m_category | 0x00000200u : m_category ^ 0x00000200u;
                            break;
                        case TraceCategory.PRIV:
                            m_category = cat.Checked ? m_category | 0x00000400u : m_category ^ 0x00000400u;
                            m_category = cat.Checked ? m_category | 0x00000800u : m_category ^ 0x00000800u;
                            m_category = cat.Checked ? m_category | 0x00001000u : m_category ^ 0x00001000u;
                            break;
                        case TraceCategory.GLOB:
                            m_category = cat.Checked ? m_category | 0x00002000u : m_category ^ 0x00002000u;
                            m_category = cat.Checked ? m_category | 0x00004000u : m_category ^ 0x00004000u;
                            m_category = cat.Checked ? m_category | 0x00008000u : m_category ^ 0x00008000u;
                            break;
                        case TraceCategory.LOCAL:
                            m_category = cat.Checked ? m_category | 0x00010000u : m_category ^ 0x00010000u;
                            m_category = cat.Checked ? m_category | 0x00020000u : m_category ^ 0x00020000u;
                            m_category = cat.Checked ? m_category | 0x00040000u : m_category ^ 0x00040000u;
                            break;
                        case TraceCategory.TCRIT:
                            m_category = cat.Checked ? m_category | 0x00080000u : m_category ^ 0x00080000u;
                            m_category = cat.Checked ? m_category | 0x00100000u : m_category ^ 0x00100000u;
                            m_category = cat.Checked ? m_category | 0x00200000u : m_category ^ 0x00200000u;
                            break;

                        // Names outside the ten listed leave m_category unchanged, though the text
                        // is still rewritten below.
                        default:
                            break;
                    }
                    // m_category is already updated, so the setter finds the parsed value equal
                    // and skips re-syncing the boxes. It still stores the new text and raises the
                    // CategoryMask change notification when the text differs.
                    CategoryMask = string.Format(@"{0:X8}", m_category);
                }
            }
        }
        #endregion
    }
}
