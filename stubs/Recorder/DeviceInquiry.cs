// Stand-in for the BC-600/BC-700 testers and the native recorder libraries: what the device
// manager's inquiry of the USB bus reads. It always finds the two simulated testers.
using Recording;

namespace DeviceManagement
{
    public partial class CDeviceManager
    {
        /// <summary>
        /// The descriptors of the testers plugged in.
        /// </summary>
        private static CDeviceDescriptor[] ReadDeviceDescriptors()
        {
            return System.Array.ConvertAll(SimDevice.All, device => device.Descriptor());
        }
    }
}
