using System;

namespace DeviceManagement
{
    /// <summary>
    /// Notification of a tester that was plugged in or out.
    /// </summary>
    public struct CDeviceNotification
    {
        public CDeviceDescriptor devDescr;
    }
}
