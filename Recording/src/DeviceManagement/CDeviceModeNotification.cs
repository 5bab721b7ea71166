using System;

namespace DeviceManagement
{
    /// <summary>
    /// Notification of a tester whose mode changed.
    /// </summary>
    public struct CDeviceModeNotification
    {
        public CDeviceDescriptor devDescr;
    }
}
