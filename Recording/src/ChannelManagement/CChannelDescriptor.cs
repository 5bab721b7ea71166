using System;
using Recording;

namespace ChannelManagement
{
    /// <summary>
    /// Descriptor of one open recorder channel: a device channel or a file.
    /// </summary>
    public class CChannelDescriptor
    {
        public UInt16 RecChannelId;
        public UInt16 BoardNumber;
        public PbDiagOpenMode OpenMode;
        public string FileName;
        public T_CHM_OPEN_MODE FileOpenMode;
    }
}
