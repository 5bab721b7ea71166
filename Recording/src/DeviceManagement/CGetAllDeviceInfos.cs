using System;

namespace DeviceManagement
{
    /// <summary>
    /// All device infos read in one inquiry.
    /// </summary>
    public class CGetAllDeviceInfos
    {
        public UInt16 NumberOfDevices;
        public DeviceInfo[] DevInfos;
    }
}
