namespace TorsaZo.Resources
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("DMKSoftware.CodeGenerators.Tools.StronglyTypedResourceBuilderEx", "2.4.0.0")]
    [System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public class Images
    {
        #region Class "ResourceNames"
        
        public class ResourceNames
        {
            /// <summary>
            /// Resource identifier for: "App" (Icon)
            /// </summary>
            public const string App = "App";
        
            /// <summary>
            /// Resource identifier for: "ArrowDown" (Bitmap)
            /// </summary>
            public const string ArrowDown = "ArrowDown";
        
            /// <summary>
            /// Resource identifier for: "ArrowDownDisabled" (Bitmap)
            /// </summary>
            public const string ArrowDownDisabled = "ArrowDownDisabled";
        
            /// <summary>
            /// Resource identifier for: "ArrowUp" (Bitmap)
            /// </summary>
            public const string ArrowUp = "ArrowUp";
        
            /// <summary>
            /// Resource identifier for: "ArrowUpDisabled" (Bitmap)
            /// </summary>
            public const string ArrowUpDisabled = "ArrowUpDisabled";
        
            /// <summary>
            /// Resource identifier for: "BackupIcon" (Icon)
            /// </summary>
            public const string BackupIcon = "BackupIcon";
        
            /// <summary>
            /// Resource identifier for: "BC_400_PB" (Bitmap)
            /// </summary>
            public const string BC_400_PB = "BC_400_PB";
        
            /// <summary>
            /// Resource identifier for: "BC_450_PB" (Bitmap)
            /// </summary>
            public const string BC_450_PB = "BC_450_PB";
        
            /// <summary>
            /// Resource identifier for: "BC_502_PB" (Bitmap)
            /// </summary>
            public const string BC_502_PB = "BC_502_PB";
        
            /// <summary>
            /// Resource identifier for: "BC_600_PB" (Bitmap)
            /// </summary>
            public const string BC_600_PB = "BC_600_PB";
        
            /// <summary>
            /// Resource identifier for: "BC_650_PB" (Bitmap)
            /// </summary>
            public const string BC_650_PB = "BC_650_PB";
        
            /// <summary>
            /// Resource identifier for: "BC_700_PB" (Bitmap)
            /// </summary>
            public const string BC_700_PB = "BC_700_PB";
        
            /// <summary>
            /// Resource identifier for: "BC_700_PB_PAMode" (Bitmap)
            /// </summary>
            public const string BC_700_PB_PAMode = "BC_700_PB_PAMode";
        
            /// <summary>
            /// Resource identifier for: "bc_logo" (Bitmap)
            /// </summary>
            public const string bc_logo = "bc_logo";
        
            /// <summary>
            /// Resource identifier for: "BC_Logo3" (Bitmap)
            /// </summary>
            public const string BC_Logo3 = "BC_Logo3";
        
            /// <summary>
            /// Resource identifier for: "BC_PBT3_PB" (Bitmap)
            /// </summary>
            public const string BC_PBT3_PB = "BC_PBT3_PB";
        
            /// <summary>
            /// Resource identifier for: "Bridge" (Bitmap)
            /// </summary>
            public const string Bridge = "Bridge";
        
            /// <summary>
            /// Resource identifier for: "torsazo" (Icon)
            /// </summary>
            public const string torsazo = "torsazo";
        
            /// <summary>
            /// Resource identifier for: "ClearNetwork" (Bitmap)
            /// </summary>
            public const string ClearNetwork = "ClearNetwork";
        
            /// <summary>
            /// Resource identifier for: "DisplayFilter" (Bitmap)
            /// </summary>
            public const string DisplayFilter = "DisplayFilter";
        
            /// <summary>
            /// Resource identifier for: "Empty" (Icon)
            /// </summary>
            public const string Empty = "Empty";
        
            /// <summary>
            /// Resource identifier for: "Exclamation" (Bitmap)
            /// </summary>
            public const string Exclamation = "Exclamation";
        
            /// <summary>
            /// Resource identifier for: "Filter" (Bitmap)
            /// </summary>
            public const string Filter = "Filter";
        
            /// <summary>
            /// Resource identifier for: "FolderClosed" (Bitmap)
            /// </summary>
            public const string FolderClosed = "FolderClosed";
        
            /// <summary>
            /// Resource identifier for: "FolderClosedNetStatus" (Bitmap)
            /// </summary>
            public const string FolderClosedNetStatus = "FolderClosedNetStatus";
        
            /// <summary>
            /// Resource identifier for: "FolderClosedOsci" (Bitmap)
            /// </summary>
            public const string FolderClosedOsci = "FolderClosedOsci";
        
            /// <summary>
            /// Resource identifier for: "FolderClosedRecord" (Bitmap)
            /// </summary>
            public const string FolderClosedRecord = "FolderClosedRecord";
        
            /// <summary>
            /// Resource identifier for: "FolderClosedTrend" (Bitmap)
            /// </summary>
            public const string FolderClosedTrend = "FolderClosedTrend";
        
            /// <summary>
            /// Resource identifier for: "FolderOpen" (Bitmap)
            /// </summary>
            public const string FolderOpen = "FolderOpen";
        
            /// <summary>
            /// Resource identifier for: "FolderOpenNetStatus" (Bitmap)
            /// </summary>
            public const string FolderOpenNetStatus = "FolderOpenNetStatus";
        
            /// <summary>
            /// Resource identifier for: "FolderOpenOsci" (Bitmap)
            /// </summary>
            public const string FolderOpenOsci = "FolderOpenOsci";
        
            /// <summary>
            /// Resource identifier for: "FolderOpenRecord" (Bitmap)
            /// </summary>
            public const string FolderOpenRecord = "FolderOpenRecord";
        
            /// <summary>
            /// Resource identifier for: "FolderOpenTrend" (Bitmap)
            /// </summary>
            public const string FolderOpenTrend = "FolderOpenTrend";
        
            /// <summary>
            /// Resource identifier for: "frames" (Bitmap)
            /// </summary>
            public const string frames = "frames";
        
            /// <summary>
            /// Resource identifier for: "GSD" (Icon)
            /// </summary>
            public const string GSD = "GSD";
        
            /// <summary>
            /// Resource identifier for: "Hourglass" (Bitmap)
            /// </summary>
            public const string Hourglass = "Hourglass";
        
            /// <summary>
            /// Resource identifier for: "icon_net_status_32" (Bitmap)
            /// </summary>
            public const string icon_net_status_32 = "icon_net_status_32";
        
            /// <summary>
            /// Resource identifier for: "icon_new_network" (Bitmap)
            /// </summary>
            public const string icon_new_network = "icon_new_network";
        
            /// <summary>
            /// Resource identifier for: "icon_quick_m_32" (Bitmap)
            /// </summary>
            public const string icon_quick_m_32 = "icon_quick_m_32";
        
            /// <summary>
            /// Resource identifier for: "icon_resume_m_32" (Bitmap)
            /// </summary>
            public const string icon_resume_m_32 = "icon_resume_m_32";
        
            /// <summary>
            /// Resource identifier for: "icon_select_net" (Bitmap)
            /// </summary>
            public const string icon_select_net = "icon_select_net";
        
            /// <summary>
            /// Resource identifier for: "icon_show_example" (Bitmap)
            /// </summary>
            public const string icon_show_example = "icon_show_example";
        
            /// <summary>
            /// Resource identifier for: "IsRunning" (Bitmap)
            /// </summary>
            public const string IsRunning = "IsRunning";
        
            /// <summary>
            /// Resource identifier for: "MasterSimulator" (Bitmap)
            /// </summary>
            public const string MasterSimulator = "MasterSimulator";
        
            /// <summary>
            /// Resource identifier for: "MeasStatusDeleted" (Bitmap)
            /// </summary>
            public const string MeasStatusDeleted = "MeasStatusDeleted";
        
            /// <summary>
            /// Resource identifier for: "MeasStatusError" (Bitmap)
            /// </summary>
            public const string MeasStatusError = "MeasStatusError";
        
            /// <summary>
            /// Resource identifier for: "MeasStatusFinished" (Bitmap)
            /// </summary>
            public const string MeasStatusFinished = "MeasStatusFinished";
        
            /// <summary>
            /// Resource identifier for: "MeasStatusSaving" (Bitmap)
            /// </summary>
            public const string MeasStatusSaving = "MeasStatusSaving";
        
            /// <summary>
            /// Resource identifier for: "MeasStatuStopped" (Bitmap)
            /// </summary>
            public const string MeasStatuStopped = "MeasStatuStopped";
        
            /// <summary>
            /// Resource identifier for: "netstatus" (Bitmap)
            /// </summary>
            public const string netstatus = "netstatus";
        
            /// <summary>
            /// Resource identifier for: "Network" (Bitmap)
            /// </summary>
            public const string Network = "Network";
        
            /// <summary>
            /// Resource identifier for: "NetworkStateBlue" (Bitmap)
            /// </summary>
            public const string NetworkStateBlue = "NetworkStateBlue";
        
            /// <summary>
            /// Resource identifier for: "NetworkStateGray" (Bitmap)
            /// </summary>
            public const string NetworkStateGray = "NetworkStateGray";
        
            /// <summary>
            /// Resource identifier for: "NetworkStateGreen" (Bitmap)
            /// </summary>
            public const string NetworkStateGreen = "NetworkStateGreen";
        
            /// <summary>
            /// Resource identifier for: "NetworkStateOrange" (Bitmap)
            /// </summary>
            public const string NetworkStateOrange = "NetworkStateOrange";
        
            /// <summary>
            /// Resource identifier for: "NetworkStateRed" (Bitmap)
            /// </summary>
            public const string NetworkStateRed = "NetworkStateRed";
        
            /// <summary>
            /// Resource identifier for: "NetworkStateYellow" (Bitmap)
            /// </summary>
            public const string NetworkStateYellow = "NetworkStateYellow";
        
            /// <summary>
            /// Resource identifier for: "NewProject" (Bitmap)
            /// </summary>
            public const string NewProject = "NewProject";
        
            /// <summary>
            /// Resource identifier for: "NewTestLocation" (Bitmap)
            /// </summary>
            public const string NewTestLocation = "NewTestLocation";
        
            /// <summary>
            /// Resource identifier for: "Open" (Bitmap)
            /// </summary>
            public const string Open = "Open";
        
            /// <summary>
            /// Resource identifier for: "OpenProject" (Bitmap)
            /// </summary>
            public const string OpenProject = "OpenProject";
        
            /// <summary>
            /// Resource identifier for: "osci" (Bitmap)
            /// </summary>
            public const string osci = "osci";
        
            /// <summary>
            /// Resource identifier for: "Pause" (Bitmap)
            /// </summary>
            public const string Pause = "Pause";
        
            /// <summary>
            /// Resource identifier for: "PB_INSPEKTOR" (Bitmap)
            /// </summary>
            public const string PB_INSPEKTOR = "PB_INSPEKTOR";
        
            /// <summary>
            /// Resource identifier for: "Print" (Bitmap)
            /// </summary>
            public const string Print = "Print";
        
            /// <summary>
            /// Resource identifier for: "PrintIcon" (Icon)
            /// </summary>
            public const string PrintIcon = "PrintIcon";
        
            /// <summary>
            /// Resource identifier for: "ProtocolSettings" (Bitmap)
            /// </summary>
            public const string ProtocolSettings = "ProtocolSettings";
        
            /// <summary>
            /// Resource identifier for: "QuickMeasurement" (Bitmap)
            /// </summary>
            public const string QuickMeasurement = "QuickMeasurement";
        
            /// <summary>
            /// Resource identifier for: "RecordingFilter" (Bitmap)
            /// </summary>
            public const string RecordingFilter = "RecordingFilter";
        
            /// <summary>
            /// Resource identifier for: "ReloadRecordFile" (Bitmap)
            /// </summary>
            public const string ReloadRecordFile = "ReloadRecordFile";
        
            /// <summary>
            /// Resource identifier for: "ReloadSnapshot" (Bitmap)
            /// </summary>
            public const string ReloadSnapshot = "ReloadSnapshot";
        
            /// <summary>
            /// Resource identifier for: "ReportSettings" (Bitmap)
            /// </summary>
            public const string ReportSettings = "ReportSettings";
        
            /// <summary>
            /// Resource identifier for: "Repository" (Icon)
            /// </summary>
            public const string Repository = "Repository";
        
            /// <summary>
            /// Resource identifier for: "Save" (Bitmap)
            /// </summary>
            public const string Save = "Save";
        
            /// <summary>
            /// Resource identifier for: "SaveAs" (Bitmap)
            /// </summary>
            public const string SaveAs = "SaveAs";
        
            /// <summary>
            /// Resource identifier for: "ScanStation" (Bitmap)
            /// </summary>
            public const string ScanStation = "ScanStation";
        
            /// <summary>
            /// Resource identifier for: "Search" (Bitmap)
            /// </summary>
            public const string Search = "Search";
        
            /// <summary>
            /// Resource identifier for: "SearchNext" (Bitmap)
            /// </summary>
            public const string SearchNext = "SearchNext";
        
            /// <summary>
            /// Resource identifier for: "SearchPrevious" (Bitmap)
            /// </summary>
            public const string SearchPrevious = "SearchPrevious";
        
            /// <summary>
            /// Resource identifier for: "SignalSettings" (Bitmap)
            /// </summary>
            public const string SignalSettings = "SignalSettings";
        
            /// <summary>
            /// Resource identifier for: "SplashScreen" (Bitmap)
            /// </summary>
            public const string SplashScreen = "SplashScreen";
        
            /// <summary>
            /// Resource identifier for: "SplashScreenPB" (Bitmap)
            /// </summary>
            public const string SplashScreenPB = "SplashScreenPB";
        
            /// <summary>
            /// Resource identifier for: "StartPageTorsaZo" (Bitmap)
            /// </summary>
            public const string StartPageTorsaZo = "StartPageTorsaZo";
        
            /// <summary>
            /// Resource identifier for: "StartPageCorner" (Bitmap)
            /// </summary>
            public const string StartPageCorner = "StartPageCorner";
        
            /// <summary>
            /// Resource identifier for: "StartPageCalrito" (Bitmap)
            /// </summary>
            public const string StartPageCalrito = "StartPageCalrito";
        
            /// <summary>
            /// Resource identifier for: "StartRecording" (Bitmap)
            /// </summary>
            public const string StartRecording = "StartRecording";
        
            /// <summary>
            /// Resource identifier for: "StartTrigger" (Bitmap)
            /// </summary>
            public const string StartTrigger = "StartTrigger";
        
            /// <summary>
            /// Resource identifier for: "StatusError" (Bitmap)
            /// </summary>
            public const string StatusError = "StatusError";
        
            /// <summary>
            /// Resource identifier for: "StopRecording" (Bitmap)
            /// </summary>
            public const string StopRecording = "StopRecording";
        
            /// <summary>
            /// Resource identifier for: "StopTrigger" (Bitmap)
            /// </summary>
            public const string StopTrigger = "StopTrigger";
        
            /// <summary>
            /// Resource identifier for: "Tool" (Bitmap)
            /// </summary>
            public const string Tool = "Tool";
        
            /// <summary>
            /// Resource identifier for: "ToolConnected" (Icon)
            /// </summary>
            public const string ToolConnected = "ToolConnected";
        
            /// <summary>
            /// Resource identifier for: "ToolDisconnected" (Icon)
            /// </summary>
            public const string ToolDisconnected = "ToolDisconnected";
        
            /// <summary>
            /// Resource identifier for: "ToolRunning" (Icon)
            /// </summary>
            public const string ToolRunning = "ToolRunning";
        
            /// <summary>
            /// Resource identifier for: "TrafficLightGreen" (Bitmap)
            /// </summary>
            public const string TrafficLightGreen = "TrafficLightGreen";
        
            /// <summary>
            /// Resource identifier for: "TrafficLightOff" (Bitmap)
            /// </summary>
            public const string TrafficLightOff = "TrafficLightOff";
        
            /// <summary>
            /// Resource identifier for: "TrafficLightOrange" (Bitmap)
            /// </summary>
            public const string TrafficLightOrange = "TrafficLightOrange";
        
            /// <summary>
            /// Resource identifier for: "TrafficLightRed" (Bitmap)
            /// </summary>
            public const string TrafficLightRed = "TrafficLightRed";
        
            /// <summary>
            /// Resource identifier for: "TrafficLightYellow" (Bitmap)
            /// </summary>
            public const string TrafficLightYellow = "TrafficLightYellow";
        
            /// <summary>
            /// Resource identifier for: "trend" (Bitmap)
            /// </summary>
            public const string trend = "trend";
        
            /// <summary>
            /// Resource identifier for: "TriggerIcon" (Icon)
            /// </summary>
            public const string TriggerIcon = "TriggerIcon";
        
            /// <summary>
            /// Resource identifier for: "ValidationError" (Bitmap)
            /// </summary>
            public const string ValidationError = "ValidationError";
        
            /// <summary>
            /// Resource identifier for: "ValidationOK" (Bitmap)
            /// </summary>
            public const string ValidationOK = "ValidationOK";
        
            /// <summary>
            /// Resource identifier for: "ValidationWarning" (Bitmap)
            /// </summary>
            public const string ValidationWarning = "ValidationWarning";
        
            /// <summary>
            /// Resource identifier for: "YellowGradient" (Bitmap)
            /// </summary>
            public const string YellowGradient = "YellowGradient";
        
            public ResourceNames()
            {
            }
        }
        
        #endregion
        
        #region Synchronization
        
        private static object _internalSyncObject;
        public static object InternalSyncObject
        {
            get
            {
                if(object.ReferenceEquals(Images._internalSyncObject, null))
                {
                     System.Threading.Interlocked.CompareExchange(ref Images._internalSyncObject, new object(), null);
                }
                return Images._internalSyncObject;
            }
        }
        
        #endregion
        
        #region Implementation (property 'Static')

        /// <summary>
        /// Looks up a localized resource of type System.Resources.ResourceManager.
        /// </summary>
        private static global::System.Resources.ResourceManager _resourceManager;

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if(object.ReferenceEquals(Images._resourceManager, null))
                {
                    lock(InternalSyncObject)
                    {
                        if(object.ReferenceEquals(Images._resourceManager, null))
                        {
                            System.Threading.Interlocked.Exchange(ref Images._resourceManager, new global::System.Resources.ResourceManager("TorsaZo.Resources.Images", typeof(Images).Assembly));
                        }
                    }
                }
                return Images._resourceManager;
            }
        }

        /// <summary>
        /// Overrides the current thread's CurrentUICulture property for all
        /// resource lookups using this strongly typed resource class.
        /// </summary>
        private static global::System.Globalization.CultureInfo _resourceCulture;

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Globalization.CultureInfo Culture
        {
            get
            {
                return Images._resourceCulture;
            }
            set
            {
                Images._resourceCulture = value;
            }
        }

        public static global::System.Drawing.Icon App
        {
            get
            {
                 return ((global::System.Drawing.Icon)(Images.ResourceManager.GetObject("App", Images._resourceCulture)));
            }
        }

        public static global::System.Drawing.Bitmap ArrowDown
        {
            get
            {
                 return ((global::System.Drawing.Bitmap)(Images.ResourceManager.GetObject("ArrowDown", Images._resourceCulture)));
            }
        }

        public static global::System.Drawing.Bitmap ArrowDownDisabled
        {
            get
            {
                 return ((global::System.Drawing.Bitmap)(Images.ResourceManager.GetObject("ArrowDownDisabled", Images._resourceCulture)));
            }
        }

        public static global::System.Drawing.Bitmap ArrowUp
        {
            get
            {
                 return ((global::System.Drawing.Bitmap)(Images.ResourceManager.GetObject("ArrowUp", Images._resourceCulture)));
            }
        }

        public static global::System.Drawing.Bitmap ArrowUpDisabled
        {
            get
            {
                 return ((global::System.Drawing.Bitmap)(Images.ResourceManager.GetObject("ArrowUpDisabled", Images._resourceCulture)));
            }
        }

        public static global::System.Drawing.Icon BackupIcon
        {
            get
            {
                 return ((global::System.Drawing.Icon)(Images.ResourceManager.GetObject("BackupIcon", Images._resourceCulture)));
            }
        }

        public static global::System.Drawing.Bitmap BC_400_PB
        {
            get
            {
                 return ((global::System.Drawing.Bitmap)(Images.ResourceManager.GetObject("BC_400_PB", Images._resourceCulture)));
            }
        }

        public static global::System.Drawing.Bitmap BC_450_PB
        {
            get
            {
                 return ((global::System.Drawing.Bitmap)(Images.ResourceManager.GetObject("BC_450_PB", Images._resourceCulture)));
            }
        }

        public static global::System.Drawing.Bitmap BC_502_PB
        {
            get
            {
                 return ((global::System.Drawing.Bitmap)(Images.ResourceManager.GetObject("BC_502_PB", Images._resourceCulture)));
            }
        }

        public static global::System.Drawing.Bitmap BC_600_PB
        {
            get
            {
                 return ((global::System.Drawing.Bitmap)(Images.ResourceManager.GetObject("BC_600_PB", Images._resourceCulture)));
            }
        }

        public static global::System.Drawing.Bitmap BC_650_PB
        {
            get
            {
                 return ((global::System.Drawing.Bitmap)(Images.ResourceManager.GetObject("BC_650_PB", Images._resourceCulture)));
            }
        }

        public static global::System.Drawing.Bitmap BC_700_PB
        {
            get
            {
                 return ((global::System.Drawing.Bitmap)(Images.ResourceManager.GetObject("BC_700_PB", Images._resourceCulture)));
            }
        }

        public static global::System.Drawing.Bitmap BC_700_PB_PAMode
        {
            get
            {
                 return ((global::System.Drawing.Bitmap)(Images.ResourceManager.GetObject("BC_700_PB_PAMode", Images._resourceCulture)));
            }
        }

        public static global::System.Drawing.Bitmap bc_logo
        {
            get
            {
                 return ((global::System.Drawing.Bitmap)(Images.ResourceManager.GetObject("bc_logo", Images._resourceCulture)));
            }
        }

        public static global::System.Drawing.Bitmap BC_Logo3
        {
            get
            {
                 return ((global::System.Drawing.Bitmap)(Images.ResourceManager.GetObject("BC_Logo3", Images._resourceCulture)));
            }
        }

        public static global::System.Drawing.Bitmap BC_PBT3_PB
        {
            get
            {
                 return ((global::System.Drawing.Bitmap)(Images.ResourceManager.GetObject("BC_PBT3_PB", Images._resourceCulture)));
            }
        }

        public static global::System.Drawing.Bitmap Bridge
        {
            get
            {
                 return ((global::System.Drawing.Bitmap)(Images.ResourceManager.GetObject("Bridge", Images._resourceCulture)));
            }
        }

        public static global::System.Drawing.Icon torsazo
        {
            get
            {
                 return ((global::System.Drawing.Icon)(Images.ResourceManager.GetObject("torsazo", Images._resourceCulture)));
            }
        }

        public static global::System.Drawing.Bitmap ClearNetwork
        {
            get
            {
                 return ((global::System.Drawing.Bitmap)(Images.ResourceManager.GetObject("ClearNetwork", Images._resourceCulture)));
            }
        }

        public static global::System.Drawing.Bitmap DisplayFilter
        {
            get
            {
                 return ((global::System.Drawing.Bitmap)(Images.ResourceManager.GetObject("DisplayFilter", Images._resourceCulture)));
            }
        }

        public static global::System.Drawing.Icon Empty
        {
            get
            {
                 return ((global::System.Drawing.Icon)(Images.ResourceManager.GetObject("Empty", Images._resourceCulture)));
            }
        }

        public static global::System.Drawing.Bitmap Exclamation
        {
            get
            {
                 return ((global::System.Drawing.Bitmap)(Images.ResourceManager.GetObject("Exclamation", Images._resourceCulture)));
            }
        }

        public static global::System.Drawing.Bitmap Filter
        {
            get
            {
                 return ((global::System.Drawing.Bitmap)(Images.ResourceManager.GetObject("Filter", Images._resourceCulture)));
            }
        }

        public static global::System.Drawing.Bitmap FolderClosed
        {
            get
            {
                 return ((global::System.Drawing.Bitmap)(Images.ResourceManager.GetObject("FolderClosed", Images._resourceCulture)));
            }
        }

        public static global::System.Drawing.Bitmap FolderClosedNetStatus
        {
            get
            {
                 return ((global::System.Drawing.Bitmap)(Images.ResourceManager.GetObject("FolderClosedNetStatus", Images._resourceCulture)));
            }
        }

        public static global::System.Drawing.Bitmap FolderClosedOsci
        {
            get
            {
                 return ((global::System.Drawing.Bitmap)(Images.ResourceManager.GetObject("FolderClosedOsci", Images._resourceCulture)));
            }
        }

        public static global::System.Drawing.Bitmap FolderClosedRecord
        {
            get
            {
                 return ((global::System.Drawing.Bitmap)(Images.ResourceManager.GetObject("FolderClosedRecord", Images._resourceCulture)));
            }
        }

        public static global::System.Drawing.Bitmap FolderClosedTrend
        {
            get
            {
                 return ((global::System.Drawing.Bitmap)(Images.ResourceManager.GetObject("FolderClosedTrend", Images._resourceCulture)));
            }
        }

        public static global::System.Drawing.Bitmap FolderOpen
        {
            get
            {
                 return ((global::System.Drawing.Bitmap)(Images.ResourceManager.GetObject("FolderOpen", Images._resourceCulture)));
            }
        }

        public static global::System.Drawing.Bitmap FolderOpenNetStatus
        {
            get
            {
                 return ((global::System.Drawing.Bitmap)(Images.ResourceManager.GetObject("FolderOpenNetStatus", Images._resourceCulture)));
            }
        }

        public static global::System.Drawing.Bitmap FolderOpenOsci
        {
            get
            {
                 return ((global::System.Drawing.Bitmap)(Images.ResourceManager.GetObject("FolderOpenOsci", Images._resourceCulture)));
            }
        }

        public static global::System.Drawing.Bitmap FolderOpenRecord
        {
            get
            {
                 return ((global::System.Drawing.Bitmap)(Images.ResourceManager.GetObject("FolderOpenRecord", Images._resourceCulture)));
            }
        }

        public static global::System.Drawing.Bitmap FolderOpenTrend
        {
            get
            {
                 return ((global::System.Drawing.Bitmap)(Images.ResourceManager.GetObject("FolderOpenTrend", Images._resourceCulture)));
            }
        }

        public static global::System.Drawing.Bitmap frames
        {
            get
            {
                 return ((global::System.Drawing.Bitmap)(Images.ResourceManager.GetObject("frames", Images._resourceCulture)));
            }
        }

        public static global::System.Drawing.Icon GSD
        {
            get
            {
                 return ((global::System.Drawing.Icon)(Images.ResourceManager.GetObject("GSD", Images._resourceCulture)));
            }
        }

        public static global::System.Drawing.Bitmap Hourglass
        {
            get
            {
                 return ((global::System.Drawing.Bitmap)(Images.ResourceManager.GetObject("Hourglass", Images._resourceCulture)));
            }
        }

        public static global::System.Drawing.Bitmap icon_net_status_32
        {
            get
            {
                 return ((global::System.Drawing.Bitmap)(Images.ResourceManager.GetObject("icon_net_status_32", Images._resourceCulture)));
            }
        }

        public static global::System.Drawing.Bitmap icon_new_network
        {
            get
            {
                 return ((global::System.Drawing.Bitmap)(Images.ResourceManager.GetObject("icon_new_network", Images._resourceCulture)));
            }
        }

        public static global::System.Drawing.Bitmap icon_quick_m_32
        {
            get
            {
                 return ((global::System.Drawing.Bitmap)(Images.ResourceManager.GetObject("icon_quick_m_32", Images._resourceCulture)));
            }
        }

        public static global::System.Drawing.Bitmap icon_resume_m_32
        {
            get
            {
                 return ((global::System.Drawing.Bitmap)(Images.ResourceManager.GetObject("icon_resume_m_32", Images._resourceCulture)));
            }
        }

        public static global::System.Drawing.Bitmap icon_select_net
        {
            get
            {
                 return ((global::System.Drawing.Bitmap)(Images.ResourceManager.GetObject("icon_select_net", Images._resourceCulture)));
            }
        }

        public static global::System.Drawing.Bitmap icon_show_example
        {
            get
            {
                 return ((global::System.Drawing.Bitmap)(Images.ResourceManager.GetObject("icon_show_example", Images._resourceCulture)));
            }
        }

        public static global::System.Drawing.Bitmap IsRunning
        {
            get
            {
                 return ((global::System.Drawing.Bitmap)(Images.ResourceManager.GetObject("IsRunning", Images._resourceCulture)));
            }
        }

        public static global::System.Drawing.Bitmap MasterSimulator
        {
            get
            {
                 return ((global::System.Drawing.Bitmap)(Images.ResourceManager.GetObject("MasterSimulator", Images._resourceCulture)));
            }
        }

        public static global::System.Drawing.Bitmap MeasStatusDeleted
        {
            get
            {
                 return ((global::System.Drawing.Bitmap)(Images.ResourceManager.GetObject("MeasStatusDeleted", Images._resourceCulture)));
            }
        }

        public static global::System.Drawing.Bitmap MeasStatusError
        {
            get
            {
                 return ((global::System.Drawing.Bitmap)(Images.ResourceManager.GetObject("MeasStatusError", Images._resourceCulture)));
            }
        }

        public static global::System.Drawing.Bitmap MeasStatusFinished
        {
            get
            {
                 return ((global::System.Drawing.Bitmap)(Images.ResourceManager.GetObject("MeasStatusFinished", Images._resourceCulture)));
            }
        }

        public static global::System.Drawing.Bitmap MeasStatusSaving
        {
            get
            {
                 return ((global::System.Drawing.Bitmap)(Images.ResourceManager.GetObject("MeasStatusSaving", Images._resourceCulture)));
            }
        }

        public static global::System.Drawing.Bitmap MeasStatuStopped
        {
            get
            {
                 return ((global::System.Drawing.Bitmap)(Images.ResourceManager.GetObject("MeasStatuStopped", Images._resourceCulture)));
            }
        }

        public static global::System.Drawing.Bitmap netstatus
        {
            get
            {
                 return ((global::System.Drawing.Bitmap)(Images.ResourceManager.GetObject("netstatus", Images._resourceCulture)));
            }
        }

        public static global::System.Drawing.Bitmap Network
        {
            get
            {
                 return ((global::System.Drawing.Bitmap)(Images.ResourceManager.GetObject("Network", Images._resourceCulture)));
            }
        }

        public static global::System.Drawing.Bitmap NetworkStateBlue
        {
            get
            {
                 return ((global::System.Drawing.Bitmap)(Images.ResourceManager.GetObject("NetworkStateBlue", Images._resourceCulture)));
            }
        }

        public static global::System.Drawing.Bitmap NetworkStateGray
        {
            get
            {
                 return ((global::System.Drawing.Bitmap)(Images.ResourceManager.GetObject("NetworkStateGray", Images._resourceCulture)));
            }
        }

        public static global::System.Drawing.Bitmap NetworkStateGreen
        {
            get
            {
                 return ((global::System.Drawing.Bitmap)(Images.ResourceManager.GetObject("NetworkStateGreen", Images._resourceCulture)));
            }
        }

        public static global::System.Drawing.Bitmap NetworkStateOrange
        {
            get
            {
                 return ((global::System.Drawing.Bitmap)(Images.ResourceManager.GetObject("NetworkStateOrange", Images._resourceCulture)));
            }
        }

        public static global::System.Drawing.Bitmap NetworkStateRed
        {
            get
            {
                 return ((global::System.Drawing.Bitmap)(Images.ResourceManager.GetObject("NetworkStateRed", Images._resourceCulture)));
            }
        }

        public static global::System.Drawing.Bitmap NetworkStateYellow
        {
            get
            {
                 return ((global::System.Drawing.Bitmap)(Images.ResourceManager.GetObject("NetworkStateYellow", Images._resourceCulture)));
            }
        }

        public static global::System.Drawing.Bitmap NewProject
        {
            get
            {
                 return ((global::System.Drawing.Bitmap)(Images.ResourceManager.GetObject("NewProject", Images._resourceCulture)));
            }
        }

        public static global::System.Drawing.Bitmap NewTestLocation
        {
            get
            {
                 return ((global::System.Drawing.Bitmap)(Images.ResourceManager.GetObject("NewTestLocation", Images._resourceCulture)));
            }
        }

        public static global::System.Drawing.Bitmap Open
        {
            get
            {
                 return ((global::System.Drawing.Bitmap)(Images.ResourceManager.GetObject("Open", Images._resourceCulture)));
            }
        }

        public static global::System.Drawing.Bitmap OpenProject
        {
            get
            {
                 return ((global::System.Drawing.Bitmap)(Images.ResourceManager.GetObject("OpenProject", Images._resourceCulture)));
            }
        }

        public static global::System.Drawing.Bitmap osci
        {
            get
            {
                 return ((global::System.Drawing.Bitmap)(Images.ResourceManager.GetObject("osci", Images._resourceCulture)));
            }
        }

        public static global::System.Drawing.Bitmap Pause
        {
            get
            {
                 return ((global::System.Drawing.Bitmap)(Images.ResourceManager.GetObject("Pause", Images._resourceCulture)));
            }
        }

        public static global::System.Drawing.Bitmap PB_INSPEKTOR
        {
            get
            {
                 return ((global::System.Drawing.Bitmap)(Images.ResourceManager.GetObject("PB_INSPEKTOR", Images._resourceCulture)));
            }
        }

        public static global::System.Drawing.Bitmap Print
        {
            get
            {
                 return ((global::System.Drawing.Bitmap)(Images.ResourceManager.GetObject("Print", Images._resourceCulture)));
            }
        }

        public static global::System.Drawing.Icon PrintIcon
        {
            get
            {
                 return ((global::System.Drawing.Icon)(Images.ResourceManager.GetObject("PrintIcon", Images._resourceCulture)));
            }
        }

        public static global::System.Drawing.Bitmap ProtocolSettings
        {
            get
            {
                 return ((global::System.Drawing.Bitmap)(Images.ResourceManager.GetObject("ProtocolSettings", Images._resourceCulture)));
            }
        }

        public static global::System.Drawing.Bitmap QuickMeasurement
        {
            get
            {
                 return ((global::System.Drawing.Bitmap)(Images.ResourceManager.GetObject("QuickMeasurement", Images._resourceCulture)));
            }
        }

        public static global::System.Drawing.Bitmap RecordingFilter
        {
            get
            {
                 return ((global::System.Drawing.Bitmap)(Images.ResourceManager.GetObject("RecordingFilter", Images._resourceCulture)));
            }
        }

        public static global::System.Drawing.Bitmap ReloadRecordFile
        {
            get
            {
                 return ((global::System.Drawing.Bitmap)(Images.ResourceManager.GetObject("ReloadRecordFile", Images._resourceCulture)));
            }
        }

        public static global::System.Drawing.Bitmap ReloadSnapshot
        {
            get
            {
                 return ((global::System.Drawing.Bitmap)(Images.ResourceManager.GetObject("ReloadSnapshot", Images._resourceCulture)));
            }
        }

        public static global::System.Drawing.Bitmap ReportSettings
        {
            get
            {
                 return ((global::System.Drawing.Bitmap)(Images.ResourceManager.GetObject("ReportSettings", Images._resourceCulture)));
            }
        }

        public static global::System.Drawing.Icon Repository
        {
            get
            {
                 return ((global::System.Drawing.Icon)(Images.ResourceManager.GetObject("Repository", Images._resourceCulture)));
            }
        }

        public static global::System.Drawing.Bitmap Save
        {
            get
            {
                 return ((global::System.Drawing.Bitmap)(Images.ResourceManager.GetObject("Save", Images._resourceCulture)));
            }
        }

        public static global::System.Drawing.Bitmap SaveAs
        {
            get
            {
                 return ((global::System.Drawing.Bitmap)(Images.ResourceManager.GetObject("SaveAs", Images._resourceCulture)));
            }
        }

        public static global::System.Drawing.Bitmap ScanStation
        {
            get
            {
                 return ((global::System.Drawing.Bitmap)(Images.ResourceManager.GetObject("ScanStation", Images._resourceCulture)));
            }
        }

        public static global::System.Drawing.Bitmap Search
        {
            get
            {
                 return ((global::System.Drawing.Bitmap)(Images.ResourceManager.GetObject("Search", Images._resourceCulture)));
            }
        }

        public static global::System.Drawing.Bitmap SearchNext
        {
            get
            {
                 return ((global::System.Drawing.Bitmap)(Images.ResourceManager.GetObject("SearchNext", Images._resourceCulture)));
            }
        }

        public static global::System.Drawing.Bitmap SearchPrevious
        {
            get
            {
                 return ((global::System.Drawing.Bitmap)(Images.ResourceManager.GetObject("SearchPrevious", Images._resourceCulture)));
            }
        }

        public static global::System.Drawing.Bitmap SignalSettings
        {
            get
            {
                 return ((global::System.Drawing.Bitmap)(Images.ResourceManager.GetObject("SignalSettings", Images._resourceCulture)));
            }
        }

        public static global::System.Drawing.Bitmap SplashScreen
        {
            get
            {
                 return ((global::System.Drawing.Bitmap)(Images.ResourceManager.GetObject("SplashScreen", Images._resourceCulture)));
            }
        }

        public static global::System.Drawing.Bitmap SplashScreenPB
        {
            get
            {
                 return ((global::System.Drawing.Bitmap)(Images.ResourceManager.GetObject("SplashScreenPB", Images._resourceCulture)));
            }
        }

        public static global::System.Drawing.Bitmap StartPageTorsaZo
        {
            get
            {
                 return ((global::System.Drawing.Bitmap)(Images.ResourceManager.GetObject("StartPageTorsaZo", Images._resourceCulture)));
            }
        }

        public static global::System.Drawing.Bitmap StartPageCorner
        {
            get
            {
                 return ((global::System.Drawing.Bitmap)(Images.ResourceManager.GetObject("StartPageCorner", Images._resourceCulture)));
            }
        }

        public static global::System.Drawing.Bitmap StartPageCalrito
        {
            get
            {
                 return ((global::System.Drawing.Bitmap)(Images.ResourceManager.GetObject("StartPageCalrito", Images._resourceCulture)));
            }
        }

        public static global::System.Drawing.Bitmap StartRecording
        {
            get
            {
                 return ((global::System.Drawing.Bitmap)(Images.ResourceManager.GetObject("StartRecording", Images._resourceCulture)));
            }
        }

        public static global::System.Drawing.Bitmap StartTrigger
        {
            get
            {
                 return ((global::System.Drawing.Bitmap)(Images.ResourceManager.GetObject("StartTrigger", Images._resourceCulture)));
            }
        }

        public static global::System.Drawing.Bitmap StatusError
        {
            get
            {
                 return ((global::System.Drawing.Bitmap)(Images.ResourceManager.GetObject("StatusError", Images._resourceCulture)));
            }
        }

        public static global::System.Drawing.Bitmap StopRecording
        {
            get
            {
                 return ((global::System.Drawing.Bitmap)(Images.ResourceManager.GetObject("StopRecording", Images._resourceCulture)));
            }
        }

        public static global::System.Drawing.Bitmap StopTrigger
        {
            get
            {
                 return ((global::System.Drawing.Bitmap)(Images.ResourceManager.GetObject("StopTrigger", Images._resourceCulture)));
            }
        }

        public static global::System.Drawing.Bitmap Tool
        {
            get
            {
                 return ((global::System.Drawing.Bitmap)(Images.ResourceManager.GetObject("Tool", Images._resourceCulture)));
            }
        }

        public static global::System.Drawing.Icon ToolConnected
        {
            get
            {
                 return ((global::System.Drawing.Icon)(Images.ResourceManager.GetObject("ToolConnected", Images._resourceCulture)));
            }
        }

        public static global::System.Drawing.Icon ToolDisconnected
        {
            get
            {
                 return ((global::System.Drawing.Icon)(Images.ResourceManager.GetObject("ToolDisconnected", Images._resourceCulture)));
            }
        }

        public static global::System.Drawing.Icon ToolRunning
        {
            get
            {
                 return ((global::System.Drawing.Icon)(Images.ResourceManager.GetObject("ToolRunning", Images._resourceCulture)));
            }
        }

        public static global::System.Drawing.Bitmap TrafficLightGreen
        {
            get
            {
                 return ((global::System.Drawing.Bitmap)(Images.ResourceManager.GetObject("TrafficLightGreen", Images._resourceCulture)));
            }
        }

        public static global::System.Drawing.Bitmap TrafficLightOff
        {
            get
            {
                 return ((global::System.Drawing.Bitmap)(Images.ResourceManager.GetObject("TrafficLightOff", Images._resourceCulture)));
            }
        }

        public static global::System.Drawing.Bitmap TrafficLightOrange
        {
            get
            {
                 return ((global::System.Drawing.Bitmap)(Images.ResourceManager.GetObject("TrafficLightOrange", Images._resourceCulture)));
            }
        }

        public static global::System.Drawing.Bitmap TrafficLightRed
        {
            get
            {
                 return ((global::System.Drawing.Bitmap)(Images.ResourceManager.GetObject("TrafficLightRed", Images._resourceCulture)));
            }
        }

        public static global::System.Drawing.Bitmap TrafficLightYellow
        {
            get
            {
                 return ((global::System.Drawing.Bitmap)(Images.ResourceManager.GetObject("TrafficLightYellow", Images._resourceCulture)));
            }
        }

        public static global::System.Drawing.Bitmap trend
        {
            get
            {
                 return ((global::System.Drawing.Bitmap)(Images.ResourceManager.GetObject("trend", Images._resourceCulture)));
            }
        }

        public static global::System.Drawing.Icon TriggerIcon
        {
            get
            {
                 return ((global::System.Drawing.Icon)(Images.ResourceManager.GetObject("TriggerIcon", Images._resourceCulture)));
            }
        }

        public static global::System.Drawing.Bitmap ValidationError
        {
            get
            {
                 return ((global::System.Drawing.Bitmap)(Images.ResourceManager.GetObject("ValidationError", Images._resourceCulture)));
            }
        }

        public static global::System.Drawing.Bitmap ValidationOK
        {
            get
            {
                 return ((global::System.Drawing.Bitmap)(Images.ResourceManager.GetObject("ValidationOK", Images._resourceCulture)));
            }
        }

        public static global::System.Drawing.Bitmap ValidationWarning
        {
            get
            {
                 return ((global::System.Drawing.Bitmap)(Images.ResourceManager.GetObject("ValidationWarning", Images._resourceCulture)));
            }
        }

        public static global::System.Drawing.Bitmap YellowGradient
        {
            get
            {
                 return ((global::System.Drawing.Bitmap)(Images.ResourceManager.GetObject("YellowGradient", Images._resourceCulture)));
            }
        }

        #endregion
    }
}
