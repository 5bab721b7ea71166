/*
 * Enums for the decoding level, the frame grid column order and combinable data subsets.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Timers;
using System.Windows.Forms;

using TorsaZo.Common.Resources;
using TorsaZo.Core;
using TorsaZo.Core.UseMode;
using TorsaZo.Core.Viewers;
using TorsaZo.Configuration;
using TorsaZo.Logger;
using TorsaZo.ToolDefault.Controls;
using TorsaZo.ToolDefault.Resources;


namespace TorsaZo.ToolDefault.Viewers
{
    public enum DecodingLevel { DP = 0, FDL }
    /// <summary>
    /// Values run from 0 to 7 in declared order, so Data is 7.
    /// </summary>
    public enum FrameColumnType { GraphicStyle = 0, FrameNumber, TimeStamp, Address, Protocol, Primitive, Service, Data }

    /// <summary>
    /// Powers of two combine by OR, for example Master | Slave is 6.
    /// </summary>
    [Flags]
    public enum Subset { Segment = 1, Master = 2, Slave = 4, Info = 8, FrameErrors = 16, Statistics = 32, CyclicIO = 64, AcyclicIO = 128, Parameters = 256, Configuration = 512, Diagnosis = 1024 }
}
