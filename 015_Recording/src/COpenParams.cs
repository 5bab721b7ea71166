using System;

namespace Recording
{
    /// <summary>
    /// Parameters to open a channel of a device.
    /// </summary>
    public class COpenParams
    {
        public UInt16 uiBoardNumber;
        /// <summary>
        /// device id (DEVICE_ID_TYPE) of the device
        /// </summary>
        public UInt16 uiDeviceHWType;
        public PbDiagOpenMode uiOpenParam;
        public bool bImportMode;
    }
}
