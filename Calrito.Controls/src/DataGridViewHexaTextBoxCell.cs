/*
 * Shows integer cell values as hexadecimal text with a "0x" prefix and reads typed hexadecimal
 * back into an Int32, so 26 displays as "0x001A" and typing "1a" or "0x1A" stores 26.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Threading;
using System.Globalization;

namespace Calrito.Controls
{
    public class DataGridViewHexaTextBoxCell : DataGridViewTextBoxCell
    {
        public override object ParseFormattedValue(object formattedValue, DataGridViewCellStyle cellStyle, TypeConverter formattedValueTypeConverter, TypeConverter valueTypeConverter)
        {
            string value = formattedValue.ToString();
            int intValue = 0;
            // The prefix check is lower-cased, so "0X" is stripped too; the digits left are parsed
            // as hex.
            if (value.ToLower().StartsWith("0x"))
            {
                value = value.Substring(2);
            }
            // Text that is not valid hex, or too long for an Int32, makes this return null instead
            // of an int.
            if (Int32.TryParse(value, NumberStyles.HexNumber, Thread.CurrentThread.CurrentCulture, out intValue))
                return intValue;
            return null;
        }

        protected override object GetFormattedValue(object value, int rowIndex, ref DataGridViewCellStyle cellStyle, TypeConverter valueTypeConverter, TypeConverter formattedValueTypeConverter, DataGridViewDataErrorContexts context)
        {
            if (value == null)
                return "";
            // X4 pads to at least four upper-case digits, so 255 becomes "0x00FF".
            return String.Format("0x{0:X4}", value);
        }
    }
}
