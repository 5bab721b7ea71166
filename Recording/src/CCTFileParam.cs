using System;
using System.Runtime.InteropServices;

namespace Recording
{
    /// <summary>
    /// file parameters of an uploaded cable test
    /// </summary>
    public struct CCTFileParam
    {
        public string sFilePath;
        public string sAuthor;
        public string sCopyright;
        public string sNetworkName;
        public string sProjectName;
        public string sSegmentName;
        public string sStartTime;
        public string sVersion;
    }
}
