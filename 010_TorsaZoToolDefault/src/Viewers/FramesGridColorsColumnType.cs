using System.ComponentModel.Design;
using System.Windows.Forms;
using Microsoft.Win32;

using TorsaZo.Common.Resources;
using TorsaZo.Core;
using TorsaZo.Core.Converters;
using TorsaZo.Core.Recorder;
using TorsaZo.Core.UseMode;
using TorsaZo.Core.UseMode.Menu;
using TorsaZo.Configuration;
using TorsaZo.Configuration.Serializers;
using TorsaZo.Core.Viewers;
using TorsaZo.Logger;
using TorsaZo.Utils.Enums;
using TorsaZo.Utils.Strings;
using TorsaZo.ToolDefault.Configuration.Definitions;
using TorsaZo.ToolDefault.Controls;
using TorsaZo.ToolDefault.Resources;
using TorsaZo.ToolDefault.Properties;

using Calrito.TorsaZo.TestFrame.Communication.Fdl;
using Calrito.TorsaZo.TestFrame.Communication.HID.Dk410;
using Calrito.TorsaZo.TestFrame.Communication.Protocols;
using Calrito.TorsaZo.TestFrame.Communication.Protocols.Fdl1;
using Calrito.TorsaZo.TestFrame.Communication.Utilities;

namespace TorsaZo.ToolDefault.Viewers
{
    /// <summary>
    /// Members count up from zero (ServiceTypeName 0, ForeColor 1, BackColor 2), so they can serve
    /// as column indexes in the colours grid; inserting a member shifts the later ones.
    /// </summary>
    public enum FramesGridColorsColumnType {ServiceTypeName = 0, ForeColor, BackColor}
}
