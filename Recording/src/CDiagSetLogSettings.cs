using System;
using System.Runtime.InteropServices;

namespace Recording
{
    /// <summary>
    /// settings of the state logger files
    /// </summary>
    public struct CDiagSetLogSettings
    {
        public string sLogPath;
        public UInt32 ulFileSize;
        public UInt32 ulNumberOfFiles;
        public UInt32 ulNumberVisibleLogs;
        public UInt16 uiTimeInterval;
        public byte bRotationType;
    }
}
