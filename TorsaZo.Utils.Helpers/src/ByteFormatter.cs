/*
 * Turns byte arrays into hex text, writing each byte as a space followed by two uppercase hex
 * digits; the shorter Format overloads pass their arguments on to the three-argument one, and
 * FormatReverse writes the bytes last to first.
 */
using System;
using System.Text;

namespace TorsaZo.Utils.Helpers
{
    public class ByteFormatter
    {
        public static string Format(byte[] data, int startDataIndex, int dataLength)
        {
            if (startDataIndex < data.Length)
            {
                StringBuilder paramData = new StringBuilder();

                // The loop stops at dataLength or at the array end, whichever comes first: data
                // {0x0A, 0xFF, 0x10} with start 1 and length 5 gives " FF 10".
                for (int ct = 0; ct < dataLength && startDataIndex + ct < data.Length; ++ct)
                {
                    paramData.Append(String.Format(" {0:X2}", data[startDataIndex + ct]));
                }
                return paramData.ToString();
            }
            else
                return "";
        }

        public static string FormatReverse(byte[] data)
        {
            StringBuilder paramData = new StringBuilder();

            for (int ct = data.Length - 1; ct >= 0; ct--)
            {
                paramData.Append(" ");
                paramData.Append(string.Format("{0:X2}", data[ct]));
            }
            return paramData.ToString();
        }

        public static string Format(byte[] data, int startDataIndex)
        {
            return Format(data, startDataIndex, (data.Length - startDataIndex));
        }

        public static string Format(byte[] data)
        {
            return Format(data, 0, data.Length);
        }
    }
}
