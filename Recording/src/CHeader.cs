using System;

namespace Recording
{
    /// <summary>
    /// Header of a diagnosis snapshot.
    /// </summary>
    [Serializable]
    public class CHeader
    {
        public string Author;
        public string Copyright;
        public string NetworkName;
        public string ProjectFileName;
        public string Version;
        public UInt16 LastSelectedMesPointId;
        public UInt16 LastTopoSelectedMesPointId;
        public UInt32 LastConnectedToolSerialDeviceNumber;
        /// <summary>
        /// set when an existing snapshot is saved again
        /// </summary>
        public bool Update;
    }
}
