using System;

namespace DeviceManagement
{
    /// <summary>
    /// Called when the mode of a tester changed.
    /// </summary>
    public delegate void DeviceModeNotificationCallback(CDeviceModeNotification deviceModeNotification);
}
