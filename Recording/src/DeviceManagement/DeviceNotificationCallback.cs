using System;

namespace DeviceManagement
{
    /// <summary>
    /// Called when a tester was plugged in or out.
    /// </summary>
    public delegate void DeviceNotificationCallback(CDeviceNotification deviceNotification);
}
