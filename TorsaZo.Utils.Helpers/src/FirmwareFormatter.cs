/*
 * Renders packed version numbers as dotted hex text, dropping the highest hex digit, and takes the
 * base version from the top 16 bits of a hardware version.
 */
namespace TorsaZo.Utils.Helpers
{
    public class FirmwareFormatter
    {
        public static string FullVersion(uint firmwareVersion)
        {
            string firmwareString = string.Format("{0:X8}", firmwareVersion);
            char[] chrFirmware = firmwareString.ToCharArray();

            if (chrFirmware.Length == 8)
            {
                string strVersionNo1 = string.Format("{0}", chrFirmware[1]);
                string strVersionNo2 = string.Format("{0}{1}", chrFirmware[2], chrFirmware[3]);
                string strVersionNo3 = string.Format("{0}{1}", chrFirmware[4], chrFirmware[5]);
                string strVersionNo4 = string.Format("{0}{1}", chrFirmware[6], chrFirmware[7]);

                return string.Format("{0}.{1}.{2}.{3}", strVersionNo1, strVersionNo2, strVersionNo3, strVersionNo4);
            }
            else
                return firmwareString;
        }

        public static string BaseVersion(ushort baseVersion)
        {
            string firmwareString = string.Format("{0:X4}", baseVersion);
            char[] chrFirmware = firmwareString.ToCharArray();

            if (chrFirmware.Length == 4)
            {
                // For example, 0x0123 becomes "0123" and then "1.23".
                string strVersionNo1 = string.Format("{0}", chrFirmware[1]);
                string strVersionNo2 = string.Format("{0}{1}", chrFirmware[2], chrFirmware[3]);

                return string.Format("{0}.{1}", strVersionNo1, strVersionNo2);
            }
            else
                return firmwareString.Substring(0, 4);
        }

        public static ushort GetBaseVersion(uint hardwareVersion)
        {
            // Takes the upper half of the value: 0x01230000 gives 0x0123, which BaseVersion turns
            // into "1.23".
            return (ushort)(hardwareVersion >> 16);
        }
    }
}
