/*
 * Bus state codes from 0 to 3, and device modes in which DP and PA are single bits, PA_NO_LIC is
 * zero and Invalid is 0x8000.
 */
using System.Xml.Serialization;

using TorsaZo.Configuration.Definitions;
using TorsaZo.Logger;

namespace TorsaZo.Core
{
    public enum BusstatePBT3
    {
        SANA_BUSSTATE_NO_DEVICE = 0x00,
        SANA_BUSSTATE_LEVEL_CHANGE = 0x01,
        SANA_BUSSTATE_STATIC = 0x02,
        SANA_BUSSTATE_STATIC_IDLE = 0x03
    };

    public enum DeviceMode
    {
        PA_NO_LIC = 0x00000000,
        DP = 0x00000001,
        PA = 0x00000002,
        Invalid = 0x00008000
    };
}
