using TorsaZo.Configuration;
using TorsaZo.Configuration.Definitions;

namespace TorsaZo.Core
{
    /// <summary>
    /// Conversions between the configuration's enums.
    /// </summary>
    public static class EnumHelper
    {
        /// <summary>
        /// The device id of the tester a recording or snapshot was taken with; the DP and PA
        /// variants of a tester share its device id, and a combination of tools gives
        /// DIAGDEV_HW_TYPE_NOT_DETECTED.
        /// </summary>
        public static DEVICE_ID_TYPE GetDeviceIdTypeFromToolType(this RecorderToolType toolType)
        {
            switch (toolType)
            {
                case RecorderToolType.Tool_BC_PCI: return DEVICE_ID_TYPE.DIAGDEV_HW_TYPE_BC_PCI;
                case RecorderToolType.Tool_BC_400_PB: return DEVICE_ID_TYPE.DIAGDEV_HW_TYPE_BC_400_PB;
                case RecorderToolType.Tool_BC_450_PB_DP:
                case RecorderToolType.Tool_BC_450_PB_PA: return DEVICE_ID_TYPE.DIAGDEV_HW_TYPE_BC_450_PB;
                case RecorderToolType.Tool_BC_600_PB: return DEVICE_ID_TYPE.DIAGDEV_HW_TYPE_BC_600_PB;
                case RecorderToolType.Tool_BC_700_PB_DP:
                case RecorderToolType.Tool_BC_700_PB_PA: return DEVICE_ID_TYPE.DIAGDEV_HW_TYPE_BC_700_PB;
                case RecorderToolType.Tool_PBT3: return DEVICE_ID_TYPE.DIAGDEV_HW_TYPE_PBT3;
                case RecorderToolType.Tool_BC_502_PB: return DEVICE_ID_TYPE.DIAGDEV_HW_TYPE_BC_502_PB;
                case RecorderToolType.Tool_INSPEKTOR_PB: return DEVICE_ID_TYPE.DIAGDEV_HW_TYPE_INSPEKTOR_PB;
                case RecorderToolType.Tool_FILE_TYPE: return DEVICE_ID_TYPE.DIAGDEV_HW_TYPE_BC_FILE;
                default: return DEVICE_ID_TYPE.DIAGDEV_HW_TYPE_NOT_DETECTED;
            }
        }
    }
}
