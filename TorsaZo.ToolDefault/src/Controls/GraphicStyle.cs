/*
 * Declares bit flags for a graphic style; values are powers of two, so Bookmark | Error combines
 * to 0x05.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Windows.Forms;

using TorsaZo.Core.Recorder;
using TorsaZo.ToolDefault.Resources;
using TorsaZo.Configuration;

namespace TorsaZo.ToolDefault.Controls
{
    [Flags]
    public enum GraphicStyle {None = 0x00, Bookmark = 0x01, BookmarkDisabled = 0x02, Error = 0x04, StartTrigger = 0x08, StopTrigger = 0x10, Repetition = 0x20};
}
