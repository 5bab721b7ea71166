/*
 * Names the columns of a frames color grid by index.
 */
using System.ComponentModel.Design;
using System.Windows.Forms;
using Microsoft.Win32;

using TorsaZo.Common.Resources;
using TorsaZo.Core;
using TorsaZo.Core.Recorder;
using TorsaZo.Core.UseMode;
using TorsaZo.Configuration;
using TorsaZo.Core.Viewers;
using TorsaZo.Logger;
using TorsaZo.ToolDefault.Configuration.Definitions;
using TorsaZo.ToolDefault.Controls;
using TorsaZo.ToolDefault.Resources;


namespace TorsaZo.ToolDefault.Viewers
{
    /// <summary>
    /// Indexes follow declared order: ServiceTypeName 0, ForeColor 1, BackColor 2.
    /// </summary>
    public enum FramesGridColorsColumnType {ServiceTypeName = 0, ForeColor, BackColor}
}
