namespace TorsaZo.ToolDefault.Resources {
    /// <summary>
    ///  A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("DMKSoftware.CodeGenerators.Tools.StronglyTypedResourceBuilderEx", "2.6.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Reflection.ObfuscationAttribute(Exclude=true, ApplyToMembers=true)]
    public class Images {
        private static global::System.Resources.ResourceManager _resourceManager;
        
        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                // This check runs without the lock, so after the first call reads cost no
                // synchronisation. A thread may still see null here while another thread is
                // creating the instance, which is why the check is repeated inside the lock.
                if (object.ReferenceEquals(_resourceManager, null)) {
                    lock (InternalSyncObject) {
                        // This second check is needed because another thread may have created and
                        // stored the instance while this thread waited for the lock. Without it,
                        // two ResourceManager instances could be created, and callers could end up
                        // holding different ones.
                        if (object.ReferenceEquals(_resourceManager, null)) {
                            // The base name must match the manifest name of the embedded Images
                            // resources in this assembly. If the namespace or file is renamed
                            // without updating this string, construction still succeeds, but the
                            // first GetObject call throws MissingManifestResourceException.
                            global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("TorsaZo.ToolDefault.Resources.Images", typeof(Images).Assembly);
                            // The store goes through Interlocked.Exchange rather than a plain
                            // assignment. This acts as a full fence, so a thread that reads the
                            // field outside the lock sees a fully constructed ResourceManager, not
                            // just a non-null reference.
                            global::System.Threading.Interlocked.Exchange(ref _resourceManager, temp);
                        }
                    }
                }
                // Once set, the field is never reset, so every caller gets the same instance for
                // the life of the process.
                return _resourceManager;
            }
        }

        
        private static object _internalSyncObject;
        /// <summary>
        /// This property is public, so outside code that locks on it shares the lock with
        /// ResourceManager creation. Holding it for a long time elsewhere delays the first resource
        /// lookup.
        /// </summary>
        public static object InternalSyncObject {
            get {
                if (object.ReferenceEquals(_internalSyncObject, null)) {
                    object newObject = new object();
                    // CompareExchange stores the new object only if the field is still null. When
                    // two threads race, one object wins and the other is dropped. Because of this,
                    // every caller ends up locking on the same object.
                    global::System.Threading.Interlocked.CompareExchange(ref _internalSyncObject, newObject, null);
                }
                // This returns the field rather than newObject, so a thread that lost the race
                // still gets the winning object.
                return _internalSyncObject;
            }
        }
        
        /// <summary>
        /// While this is null, GetObject falls back to the current thread's CurrentUICulture for
        /// each lookup. If no culture-specific resource exists, lookup falls through to the neutral
        /// resources.
        /// </summary>
        private static global::System.Globalization.CultureInfo _resourceCulture;

        /// <summary>
        ///   Overrides the current thread's CurrentUICulture property for all
        ///   resource lookups using this strongly typed resource class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Globalization.CultureInfo Culture {
            get {
                return _resourceCulture;
            }
            set {
                // The value is static and unsynchronised, so setting it affects lookups on all
                // threads from then on. Images returned before the change are not affected.
                _resourceCulture = value;
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static global::System.Drawing.Bitmap Acyclic {
            get {
                // This cast assumes the resource was stored as a Bitmap. If the stored type
                // differs, the getter throws InvalidCastException. If the name is missing from
                // every culture, GetObject returns null, and the cast passes that null through to
                // the caller.
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("Acyclic", _resourceCulture)));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static global::System.Drawing.Bitmap AvailableLogFiles {
            get {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("AvailableLogFiles", _resourceCulture)));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Icon.
        /// </summary>
        public static global::System.Drawing.Icon Camera {
            get {
                // This resource is read as an Icon, not a Bitmap. Changing the stored type to a
                // bitmap would make this cast throw InvalidCastException.
                return ((global::System.Drawing.Icon)(ResourceManager.GetObject("Camera", _resourceCulture)));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static global::System.Drawing.Bitmap ColorSettings {
            get {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("ColorSettings", _resourceCulture)));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static global::System.Drawing.Bitmap Configuration {
            get {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("Configuration", _resourceCulture)));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static global::System.Drawing.Bitmap Cyclic {
            get {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("Cyclic", _resourceCulture)));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static global::System.Drawing.Bitmap DecodingLevel {
            get {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("DecodingLevel", _resourceCulture)));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static global::System.Drawing.Bitmap Diagnosis {
            get {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("Diagnosis", _resourceCulture)));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static global::System.Drawing.Bitmap EnableDisplayFilter {
            get {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("EnableDisplayFilter", _resourceCulture)));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static global::System.Drawing.Bitmap EnableDisplayFilterRed {
            get {
                // EnableDisplayFilterRed is a separate resource from EnableDisplayFilter. Nothing
                // here derives one image from the other.
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("EnableDisplayFilterRed", _resourceCulture)));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static global::System.Drawing.Bitmap EnableRecordingFilter {
            get {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("EnableRecordingFilter", _resourceCulture)));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static global::System.Drawing.Bitmap EnableStartTrigger {
            get {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("EnableStartTrigger", _resourceCulture)));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static global::System.Drawing.Bitmap EnableStopTrigger {
            get {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("EnableStopTrigger", _resourceCulture)));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static global::System.Drawing.Bitmap Error {
            get {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("Error", _resourceCulture)));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Icon.
        /// </summary>
        public static global::System.Drawing.Icon ErrorIcon {
            get {
                // ErrorIcon is stored as an Icon, and ErrorIcon1 is a separate entry stored as a
                // Bitmap. The two names are distinct keys and are not interchangeable.
                return ((global::System.Drawing.Icon)(ResourceManager.GetObject("ErrorIcon", _resourceCulture)));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static global::System.Drawing.Bitmap ErrorIcon1 {
            get {
                // This is read as a Bitmap, unlike ErrorIcon above, which is read as an Icon.
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("ErrorIcon1", _resourceCulture)));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Icon.
        /// </summary>
        public static global::System.Drawing.Icon FDL {
            get {
                // The lookup key is the literal "FDL". It must match the resource name exactly,
                // including case.
                return ((global::System.Drawing.Icon)(ResourceManager.GetObject("FDL", _resourceCulture)));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static global::System.Drawing.Bitmap GoToFirst {
            get {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("GoToFirst", _resourceCulture)));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static global::System.Drawing.Bitmap GoToFrame {
            get {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("GoToFrame", _resourceCulture)));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static global::System.Drawing.Bitmap GoToLast {
            get {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("GoToLast", _resourceCulture)));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static global::System.Drawing.Bitmap GoToNext {
            get {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("GoToNext", _resourceCulture)));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static global::System.Drawing.Bitmap GoToPrevious {
            get {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("GoToPrevious", _resourceCulture)));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static global::System.Drawing.Bitmap Info {
            get {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("Info", _resourceCulture)));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static global::System.Drawing.Bitmap Parameters {
            get {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("Parameters", _resourceCulture)));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static global::System.Drawing.Bitmap RecordingSettings {
            get {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("RecordingSettings", _resourceCulture)));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Icon.
        /// </summary>
        public static global::System.Drawing.Icon RepetitionIcon {
            get {
                // RepetitionIcon is read as an Icon, while RepetitionIcon1 is read as a Bitmap.
                return ((global::System.Drawing.Icon)(ResourceManager.GetObject("RepetitionIcon", _resourceCulture)));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static global::System.Drawing.Bitmap RepetitionIcon1 {
            get {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("RepetitionIcon1", _resourceCulture)));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static global::System.Drawing.Bitmap Reset {
            get {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("Reset", _resourceCulture)));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Icon.
        /// </summary>
        public static global::System.Drawing.Icon StartTriggerIcon {
            get {
                // StartTriggerIcon is read as an Icon, while StartTriggerIcon1 is read as a
                // Bitmap.
                return ((global::System.Drawing.Icon)(ResourceManager.GetObject("StartTriggerIcon", _resourceCulture)));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static global::System.Drawing.Bitmap StartTriggerIcon1 {
            get {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("StartTriggerIcon1", _resourceCulture)));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static global::System.Drawing.Bitmap StationBlue {
            get {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("StationBlue", _resourceCulture)));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static global::System.Drawing.Bitmap StationGreen {
            get {
                // The station colour images are separate keys: StationBlue, StationGreen,
                // StationOrange, StationRed and StationYellow. A missing one returns null rather
                // than falling back to another colour.
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("StationGreen", _resourceCulture)));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static global::System.Drawing.Bitmap StationOrange {
            get {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("StationOrange", _resourceCulture)));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static global::System.Drawing.Bitmap StationRed {
            get {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("StationRed", _resourceCulture)));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static global::System.Drawing.Bitmap StationYellow {
            get {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("StationYellow", _resourceCulture)));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static global::System.Drawing.Bitmap Statistics {
            get {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("Statistics", _resourceCulture)));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Icon.
        /// </summary>
        public static global::System.Drawing.Icon StopTriggerIcon {
            get {
                // StopTriggerIcon is read as an Icon, while StopTriggerIcon1 is read as a Bitmap.
                return ((global::System.Drawing.Icon)(ResourceManager.GetObject("StopTriggerIcon", _resourceCulture)));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static global::System.Drawing.Bitmap StopTriggerIcon1 {
            get {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("StopTriggerIcon1", _resourceCulture)));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static global::System.Drawing.Bitmap TimeOptions {
            get {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("TimeOptions", _resourceCulture)));
            }
        }
        
        /// <summary>Resource name constants</summary>
        public class ResourceNames {
            
            /// <summary>
            /// Each constant must equal the key passed to GetObject in the matching property above.
            /// Const values are copied into calling assemblies at compile time, so changing one
            /// requires those callers to be recompiled.
            /// </summary>
            public const string Acyclic = "Acyclic";
            public const string AvailableLogFiles = "AvailableLogFiles";
            public const string Camera = "Camera";
            public const string ColorSettings = "ColorSettings";
            public const string Configuration = "Configuration";
            public const string Cyclic = "Cyclic";
            public const string DecodingLevel = "DecodingLevel";
            public const string Diagnosis = "Diagnosis";
            public const string EnableDisplayFilter = "EnableDisplayFilter";
            public const string EnableDisplayFilterRed = "EnableDisplayFilterRed";
            public const string EnableRecordingFilter = "EnableRecordingFilter";
            public const string EnableStartTrigger = "EnableStartTrigger";
            public const string EnableStopTrigger = "EnableStopTrigger";
            public const string Error = "Error";
            public const string ErrorIcon = "ErrorIcon";
            /// <summary>
            /// This is the key for the Bitmap entry, while ErrorIcon is the key for the Icon entry.
            /// </summary>
            public const string ErrorIcon1 = "ErrorIcon1";
            public const string FDL = "FDL";
            public const string GoToFirst = "GoToFirst";
            public const string GoToFrame = "GoToFrame";
            public const string GoToLast = "GoToLast";
            public const string GoToNext = "GoToNext";
            public const string GoToPrevious = "GoToPrevious";
            public const string Info = "Info";
            public const string Parameters = "Parameters";
            public const string RecordingSettings = "RecordingSettings";
            public const string RepetitionIcon = "RepetitionIcon";
            /// <summary>
            /// This is the key for the Bitmap entry, while RepetitionIcon is the key for the Icon
            /// entry.
            /// </summary>
            public const string RepetitionIcon1 = "RepetitionIcon1";
            public const string Reset = "Reset";
            public const string StartTriggerIcon = "StartTriggerIcon";
            /// <summary>
            /// This is the key for the Bitmap entry, while StartTriggerIcon is the key for the Icon
            /// entry.
            /// </summary>
            public const string StartTriggerIcon1 = "StartTriggerIcon1";
            public const string StationBlue = "StationBlue";
            public const string StationGreen = "StationGreen";
            public const string StationOrange = "StationOrange";
            public const string StationRed = "StationRed";
            public const string StationYellow = "StationYellow";
            public const string Statistics = "Statistics";
            public const string StopTriggerIcon = "StopTriggerIcon";
            /// <summary>
            /// This is the key for the Bitmap entry, while StopTriggerIcon is the key for the Icon
            /// entry.
            /// </summary>
            public const string StopTriggerIcon1 = "StopTriggerIcon1";
            public const string TimeOptions = "TimeOptions";
        }
    }
}
