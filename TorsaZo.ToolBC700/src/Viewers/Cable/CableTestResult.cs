using System;

namespace TorsaZo.ToolBC700.Viewers.Cable
{
    /// <summary>
    /// One cable test record of a cable file, as CableLoggerFileReader reads it: version, start
    /// time (RTC), start parameters, status, open and terminator summaries, 64 reserved bytes.
    /// </summary>
    public class CableTestResult
    {
        public byte u8VersionMajor;
        public byte u8VersionMinor;
        public DateTime StartTime;
        public CableTestStartParam InputParam;
        public CableTestStatus Status;
        public CableTestOpenSummary OpenSummary;
        public CableTestTermSummary TermSummary;
        public byte[] u8Reserved;
    }
}
