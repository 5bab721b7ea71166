using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Globalization;
using System.Resources;

namespace TorsaZo.ToolBC600.Resources
{
    [GeneratedCode("DMKSoftware.CodeGenerators.Tools.StronglyTypedResourceBuilderEx", "2.7.0.0")]
    [DebuggerNonUserCode()]
    [System.Reflection.Obfuscation(Exclude = true, ApplyToMembers = true)]
    public class Images
    {
        #region Class Level Private Variables

        private static System.Resources.ResourceManager _resourceManager;
        private static object _internalSyncObject;
        private static System.Globalization.CultureInfo _resourceCulture;

        #endregion

        #region Public Class Constructors

        public Images()
        {
        }

        #endregion

        #region Public Class Property Accessors

        public static object InternalSyncObject
        {
            get
            {
                if (object.ReferenceEquals(_internalSyncObject, null))
                {
                    object NewValue = new object();
                    object OldValue = System.Threading.Interlocked.CompareExchange(ref _internalSyncObject, NewValue, null);
                }

                return _internalSyncObject;
            }
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public static System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(_resourceManager, null))
                {
                    System.Threading.Monitor.Enter(Images.InternalSyncObject);
                    try
                    {
                        if (object.ReferenceEquals(_resourceManager, null))
                        {
                            System.Resources.ResourceManager tmpResourceManager = new System.Resources.ResourceManager("TorsaZo.ToolBC600.Resources.Images", typeof(Images).Assembly);
                            System.Threading.Interlocked.Exchange(ref _resourceManager, tmpResourceManager);
                        }
                    }
                    finally
                    {
                        System.Threading.Monitor.Exit(Images.InternalSyncObject);
                    }
                }

                return _resourceManager;
            }
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public static CultureInfo Culture
        {
            get
            {
                return _resourceCulture;
            }
            set
            {
                _resourceCulture = value;
            }
        }


        public static System.Drawing.Bitmap ArrowDown
        {
            get
            {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("ArrowDown", _resourceCulture)));
            }
        }
        
        public static System.Drawing.Bitmap ArrowDownDisabled
        {
            get
            {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("ArrowDownDisabled", _resourceCulture)));
            }
        }
        
        public static System.Drawing.Bitmap ArrowUp
        {
            get
            {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("ArrowUp", _resourceCulture)));
            }
        }
        
        public static System.Drawing.Bitmap ArrowUpDisabled
        {
            get
            {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("ArrowUpDisabled", _resourceCulture)));
            }
        }
        
        public static System.Drawing.Bitmap CornerBottomLeft
        {
            get
            {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("CornerBottomLeft", _resourceCulture)));
            }
        }
        
        public static System.Drawing.Bitmap CornerBottomLeftSelected
        {
            get
            {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("CornerBottomLeftSelected", _resourceCulture)));
            }
        }
        
        public static System.Drawing.Bitmap CornerBottomRight
        {
            get
            {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("CornerBottomRight", _resourceCulture)));
            }
        }
        
        public static System.Drawing.Bitmap CornerBottomRightSelected
        {
            get
            {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("CornerBottomRightSelected", _resourceCulture)));
            }
        }
        
        public static System.Drawing.Bitmap CornerTopLeft
        {
            get
            {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("CornerTopLeft", _resourceCulture)));
            }
        }
        
        public static System.Drawing.Bitmap CornerTopLeftSelected
        {
            get
            {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("CornerTopLeftSelected", _resourceCulture)));
            }
        }
        
        public static System.Drawing.Bitmap CornerTopRight
        {
            get
            {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("CornerTopRight", _resourceCulture)));
            }
        }
        
        public static System.Drawing.Bitmap CornerTopRightSelected
        {
            get
            {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("CornerTopRightSelected", _resourceCulture)));
            }
        }
        
        public static System.Drawing.Bitmap LineHorizontal
        {
            get
            {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("LineHorizontal", _resourceCulture)));
            }
        }
        
        public static System.Drawing.Bitmap LineHorizontalSelected
        {
            get
            {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("LineHorizontalSelected", _resourceCulture)));
            }
        }
        
        public static System.Drawing.Bitmap LineVertical
        {
            get
            {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("LineVertical", _resourceCulture)));
            }
        }
        
        public static System.Drawing.Bitmap LineVerticalSelected
        {
            get
            {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("LineVerticalSelected", _resourceCulture)));
            }
        }
        
        public static System.Drawing.Bitmap Station
        {
            get
            {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("Station", _resourceCulture)));
            }
        }
        
        public static System.Drawing.Bitmap TesteBC600
        {
            get
            {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("TesteBC600", _resourceCulture)));
            }
        }
        
        public static System.Drawing.Bitmap TesteBC700
        {
            get
            {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("TesteBC700", _resourceCulture)));
            }
        }
        
        public static System.Drawing.Bitmap Tester
        {
            get
            {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("Tester", _resourceCulture)));
            }
        }
        
        public static System.Drawing.Bitmap TesterCable
        {
            get
            {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("TesterCable", _resourceCulture)));
            }
        }
        
        public static System.Drawing.Bitmap TesterCableBlack
        {
            get
            {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("TesterCableBlack", _resourceCulture)));
            }
        }
        
        public static System.Drawing.Bitmap WireConnector
        {
            get
            {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("WireConnector", _resourceCulture)));
            }
        }

        #endregion

        public class ResourceNames
        {
            public const string ArrowDown = "ArrowDown";
            public const string ArrowDownDisabled = "ArrowDownDisabled";
            public const string ArrowUp = "ArrowUp";
            public const string ArrowUpDisabled = "ArrowUpDisabled";
            public const string CornerBottomLeft = "CornerBottomLeft";
            public const string CornerBottomLeftSelected = "CornerBottomLeftSelected";
            public const string CornerBottomRight = "CornerBottomRight";
            public const string CornerBottomRightSelected = "CornerBottomRightSelected";
            public const string CornerTopLeft = "CornerTopLeft";
            public const string CornerTopLeftSelected = "CornerTopLeftSelected";
            public const string CornerTopRight = "CornerTopRight";
            public const string CornerTopRightSelected = "CornerTopRightSelected";
            public const string LineHorizontal = "LineHorizontal";
            public const string LineHorizontalSelected = "LineHorizontalSelected";
            public const string LineVertical = "LineVertical";
            public const string LineVerticalSelected = "LineVerticalSelected";
            public const string Station = "Station";
            public const string TesteBC600 = "TesteBC600";
            public const string TesteBC700 = "TesteBC700";
            public const string Tester = "Tester";
            public const string TesterCable = "TesterCable";
            public const string TesterCableBlack = "TesterCableBlack";
            public const string WireConnector = "WireConnector";
        }
    }
}
