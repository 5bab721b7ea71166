using System;

namespace DeviceManagement
{
    /// <summary>
    /// Descriptor of one tester known to the device manager.
    /// </summary>
    public class CDeviceDescriptor
    {
        public UInt16 BoardNumber;
        public DeviceInfo DevInfo;
        public CLicenseKey LicenseKey;
        public bool Available;
        public DateTime TimeStampDetected;
        public DateTime TimeStampMissed;
    }
}
