using System;
using TorsaZo.Configuration;

namespace Recording
{
    /// <summary>
    /// Parameters to open a channel of a device.
    /// </summary>
    public class COpenParams
    {
        public UInt16 uiBoardNumber;
        public DEVICE_ID_TYPE uiDeviceHWType;
        public PbDiagOpenMode uiOpenParam;
        public bool bImportMode;
    }
}
