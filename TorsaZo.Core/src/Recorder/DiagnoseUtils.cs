/*
 * Static formatting helpers that turn raw recorder values into translated display strings, plus a
 * few snapshot file and dialog helpers. Most formatters share one convention: a sentinel value (0,
 * 65535 or an undefined enum value) means unmeasured. Depending on the method, that gives the
 * not-detected text, an empty string or "0". Durations arrive as DiagTimeStamp and are converted
 * to milliseconds, and bit times can be converted to milliseconds with a baud rate taken from a
 * fixed index table. Slave states are 16-bit masks that CreateStateMessages decodes into messages,
 * which StateStr and LogStateMessage join into log lines.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Windows.Forms;
using TorsaZo.Resources;
using TorsaZo.Utils.Helpers;
using Calrito.Controls;

namespace TorsaZo.Core.Recorder
{
	public class DiagnoseUtils
  {
    #region small helper functions

    /// <summary>
    /// Nanoseconds divided by 1,000,000 give milliseconds; DIVIDE_UNITS_SECONDS (1000) both
    /// multiplies seconds into milliseconds and divides milliseconds back into seconds.
    /// </summary>
    private const double DIVIDE_UNITS_MILLISECONDS = 1000000.0;
    private const double DIVIDE_UNITS_SECONDS = 1000.0;

    /// <summary>
    /// Slave address 255 marks a log entry that belongs to the master; LogStateMessage then reads
    /// its state word as an OPERATION_MODE value instead of slave state bits.
    /// </summary>
    private const Byte INVALID_SLAVE_ADDRESS = 255;

    // slave state bits
    private const UInt16 STATE_DIAG = 0x0001;
    private const UInt16 STATE_DIAG1 = 0x0002;
    private const UInt16 STATE_PRM = 0x0004;
    private const UInt16 STATE_EXT_PRM = 0x0008;
    private const UInt16 STATE_CFG = 0x0010;
    private const UInt16 STATE_DIAG2 = 0x0020;
    private const UInt16 STATE_DATA_EXCHANGE = 0x0040;
    private const UInt16 STATE_ACK_OK = 0x0080;
    private const UInt16 STATE_PRM_ERROR_RECEIVED = 0x0100;
    private const UInt16 STATE_CFG_ERROR_RECEIVED = 0x0200;
    private const UInt16 STATE_NEED_NEW_PRM_DATA = 0x0400;
    private const UInt16 STATE_NO_VALID_INPUTS = 0x0800;
    private const UInt16 STATE_INVALID_REQUEST_RECEIVED = 0x1000;
    private const UInt16 STATE_NEGATIVE_RESPONSE_RECEIVED = 0x2000;
    private const UInt16 STATE_INVALID_RESPONSE_RECEIVED = 0x4000;
    private const UInt16 STATE_NA = 0x8000;
    /// <summary>
    /// Mask of the PRM, CFG and DIAG2 bits (0x0034); when all three are set, CreateStateMessages
    /// reports one startup-sequence message instead of the separate states.
    /// </summary>
    private const UInt16 STARTUP_SEQUENCE_MASK = STATE_PRM | STATE_DIAG2 | STATE_CFG;

    /// <summary>
    /// Baud rates by index, used by BaudrateData and BaudrateValue; valid indices are 0 to 14, and
    /// the table is not sorted by speed.
    /// </summary>
    private static readonly uint[] m_baudrateArray = new uint[]
      {
        9600,       // 0
        19200,      // 1
        93750,      // 2
        187500,     // 3
        500000,     // 4
        750000,     // 5
        1500000,    // 6
        3000000,    // 7
        6000000,    // 8
        12000000,   // 9
        57600,      // 10
        45450,      // 11
        375000,     // 12
        62500,      // 13
        31250       // 14
      };

    /// <summary>
    /// change the Operation Mode to string
    /// </summary>
    public static String OperationModeData(OPERATION_MODE operationMode)
    {
      // Undefined values, including casts from arbitrary state words, keep the not-detected text;
      // defined values are translated with the enum member name as resource key.
      String retVal = Translation.NotDetected;
      if (Enum.IsDefined(typeof(OPERATION_MODE), operationMode))
      {
        retVal = TranslationHelper.GetResourceString(Translation.ResourceManager, operationMode.ToString());
      }
      return (retVal);
    }

    /// <summary>
    /// change a byte to a two digit hex string
    /// </summary>
    public static String ConvertByteToString(Byte entry)
    {
      return (String.Format("{0:X2}", entry));
    }

    /// <summary>
    /// Not detected Message
    /// </summary>
    public static String NotDetected()
    {
      return (Translation.NotDetected);
    }
    public static String GetValueOrNotMeasured(UInt16 value)
    {
      return (value == UInt16.MaxValue ? Translation.NotMeasured : value.ToString());
    }
    public static String ToStringValueOrEmpty(UInt32 value)
    {
      return (value > 0 ? value.ToString() : String.Empty);
    }
    public static String ToStringValueOrNotDetected(UInt32 value)
    {
      return (value > 0 ? value.ToString("N0") : Translation.NotDetected);
    }
    public static String ToStringValueFormat4XOrNotDetected(UInt32 value)
    {
      return (value > 0 ? String.Format("{0:X4}", value) : Translation.NotDetected);
    }
    public static String ToStringValueOrZero(UInt32 value)
    {
      return (value > 0 ? value.ToString("N0") : RecorderConstants.ZERO);
    }
    
    public static String ToStringEnum(ValueType valueType)
    {
      // valueType is expected to be a boxed enum, since Enum.IsDefined throws ArgumentException
      // for other types; values without a named member give an empty string.
      if (Enum.IsDefined(valueType.GetType(), valueType))
      {
        return valueType.ToString();
      }
      return (String.Empty);
    }

    public static String ToStringMinMax(UInt16 min, UInt16 max)
    {
      // Both bounds must be set: a min of 65535 or a max of 0 marks the pair as unmeasured. For
      // example, 3 and 7 give 3...7.
      if (min != UInt16.MaxValue && max != 0)
      {
        return String.Format("{0}{1}{2}", min, RecorderConstants.UNIT_MIN_MAX, max);
      }
      return (String.Empty);
    }

    public static String ToStringMinMaxBitTimes(UInt16 min, UInt16 max)
    {
      if (min != UInt16.MaxValue && max != 0)
      {
        return String.Format("{0}{1}{2} {3}", min, RecorderConstants.UNIT_MIN_MAX, max, Translation.UNIT_BIT_TIMES);
      }
      return (Translation.NotDetected);
    }

    public static String ToStringMinMaxBitTimesAndMS(UInt16 min, UInt16 max, UInt32 baudrateValue)
    {
      if (min != UInt16.MaxValue && max != 0)
      {
        // Min 100 and max 200 at 1,500,000 baud give 100...200, the bit-times unit, then =
        // 0.0667...0.1333 ms.
        return String.Format("{0}{1}{2} {3} = {4}{5}{6}{7}", min, RecorderConstants.UNIT_MIN_MAX, max, Translation.UNIT_BIT_TIMES, ConvertBitTimesToMS(min, baudrateValue), RecorderConstants.UNIT_MIN_MAX, ConvertBitTimesToMS(max, baudrateValue), RecorderConstants.UNIT_MS);
      }
      return (Translation.NotDetected);
    }

    public static String ToStringBitTimes(UInt16 value)
    {
      if (value == UInt16.MaxValue || value == 0)
      {
        return (Translation.NotDetected);
      }
      return String.Format("{0} {1}", value, Translation.UNIT_BIT_TIMES);
    }

    public static String ToStringBitTimesAndMS(UInt16 value, UInt32 baudrateValue)
    {
      if (value == UInt16.MaxValue || value == 0)
      {
        return (Translation.NotDetected);
      }
      return String.Format("{0} {1} = {2}{3}", value, Translation.UNIT_BIT_TIMES, ConvertBitTimesToMS(value, baudrateValue), RecorderConstants.UNIT_MS);
    }

    private static String ConvertBitTimesToMS(UInt16 bitTimes, UInt32 baudrateValue)
    {
      // A bit time lasts 1/baud seconds, so ms = bitTimes / baud * 1000; 22 bit times at 9600 baud
      // give 2.2917. A baud of 0 yields "-" instead of dividing.
      if (baudrateValue != 0)
      {
        float ms = ((float)bitTimes / ((float)baudrateValue) * 1000);
        return (string.Format("{0:F4}", ms));
      }
      return ("-");
    }

    /// <summary>
    /// create a string for the duration of a timestamp,
    /// in sec above one second, otherwise in ms
    /// </summary>
    /// <param name="timeStamp">timestamp in seconds and nanoseconds</param>
    /// <returns>time stamp string</returns>
    public static String ToStringDuration(DiagTimeStamp timeStamp)
    {
      // Converts the timestamp to milliseconds: 1 s and 500,000,000 ns give 500 + 1000 = 1500 ms,
      // which is above 1000 and is printed as 1.50 in seconds. Exactly 1000 ms stays in
      // milliseconds, and a zero timestamp gives the not-detected text.
      double duration = Convert.ToDouble(timeStamp.NanoSeconds) / DIVIDE_UNITS_MILLISECONDS;
      if (timeStamp.Seconds != 0)
      {
        duration += Convert.ToDouble(timeStamp.Seconds) * DIVIDE_UNITS_SECONDS;
      }
      string strDuration = Translation.NotDetected;
      if (duration > 0)
      {
        if (duration > DIVIDE_UNITS_SECONDS)
        {
          strDuration = String.Format("{0:N2} {1}", duration / DIVIDE_UNITS_SECONDS, RecorderConstants.UNIT_SEC);
        }
        else
        {
          strDuration = String.Format("{0:N2} {1}", duration, RecorderConstants.UNIT_MS);
        }
      }
      return (strDuration);
    }

    /// <summary>
    /// creates a string with minimum, average and maximum poll cycle duration
    /// with unit ms
    /// </summary>
    /// <param name="timeStampMin">minimum poll cycle duration</param>
    /// <param name="timeStampAvg">average poll cycle duration</param>
    /// <param name="timeStampMax">maximum poll cycle duration</param>
    /// <returns>string min/avg/max</returns>
    public static String ToStringMinAvgMaxDuration(DiagTimeStamp timeStampMin, DiagTimeStamp timeStampAvg, DiagTimeStamp timeStampMax)
    {
      // min
      double minDuration = Convert.ToDouble(timeStampMin.NanoSeconds) / DIVIDE_UNITS_MILLISECONDS;
      if (timeStampMin.Seconds != 0)
      {
        minDuration += Convert.ToDouble(timeStampMin.Seconds) * DIVIDE_UNITS_SECONDS;
      }
      // avg
      double avgDuration = Convert.ToDouble(timeStampAvg.NanoSeconds) / DIVIDE_UNITS_MILLISECONDS;
      if (timeStampAvg.Seconds != 0)
      {
        avgDuration += Convert.ToDouble(timeStampAvg.Seconds) * DIVIDE_UNITS_SECONDS;
      }
      // max
      double maxDuration = Convert.ToDouble(timeStampMax.NanoSeconds) / DIVIDE_UNITS_MILLISECONDS;
      if (timeStampMax.Seconds != 0)
      {
        maxDuration += Convert.ToDouble(timeStampMax.Seconds) * DIVIDE_UNITS_SECONDS;
      }

      // The not-detected text appears only when all three are zero; otherwise each value is shown
      // with two decimals in milliseconds, even if one of them is zero.
      if ((minDuration > 0) || (avgDuration > 0) || (maxDuration > 0))
      {
        return (String.Format("{0:N2} / {1:N2} / {2:N2}{3}", minDuration, avgDuration, maxDuration, RecorderConstants.UNIT_MS));
      }
      return (Translation.NotDetected);
    }

    public static FileInfo[] GetLastSnaphotFiles(Network network, String extension)
    {
      // Without a network or snapshot directory, an empty array is returned and no search is made;
      // the search pattern is "last" followed by extension.
      if (network != null && network.SnapshotsDirectory != null)
      {
        return network.SnapshotsDirectory.DirectoryInfo.GetFiles(String.Format(RecorderConstants.LAST_FILE_NAME_FORMAT, extension));
      }
      return new FileInfo[0];
    }

    /// <summary>
    /// change the current baudrate index to a string.
    /// A value that is no valid index is taken as the baudrate itself;
    /// up to 1 kbit/s a not detected string is returned
    /// </summary>
    public static String BaudrateData(UInt32 baudrate)
    {
      String baudrateText = Translation.NotDetected;

      // Values 0 to 14 are treated as table indices and replaced by the rate, so 6 becomes
      // 1,500,000; larger values such as 45450 are taken as the baud rate itself.
      if (baudrate >= 0 && baudrate< m_baudrateArray.LongLength)
      {
        baudrate = m_baudrateArray[baudrate];
      }

      double mega;
      double kilo;
      mega = Math.Pow(10, 6);
      kilo = Math.Pow(10, 3);
      // The comparisons are strict: 1,500,000 prints as 1.5 with the Mbit/s text, exactly
      // 1,000,000 falls to the kbit/s branch as 1,000.00, and 1000 or less keeps the not-detected
      // text.
      if (baudrate > mega)
      {
        baudrateText = String.Format("{0:N1} {1}", (Convert.ToDouble(baudrate) / mega), TorsaZo.Common.Resources.Translation.BaudrateMbitPerSec);
      }
      else if (baudrate > kilo)
      {
        baudrateText = String.Format("{0:N2} {1}", (Convert.ToDouble(baudrate) / kilo), TorsaZo.Common.Resources.Translation.BaudrateKbitPerSec);
      }

      return (baudrateText);
    }

    public static UInt32 BaudrateValue(UInt32 baudrateIndex)
    {
      if (baudrateIndex >= 0 && baudrateIndex < m_baudrateArray.LongLength)
      {
        return (m_baudrateArray[baudrateIndex]);
      }
      // Indices outside 0 to 14 return 65535 (UInt16.MaxValue widened), not 0.
      return (UInt16.MaxValue);
    }

    public static String OpenSnapshot(String snapshotPath, String extension, Control parentControl)
    {
      // Returns the selected path only when the dialog ends with OK; any other result leaves the
      // empty string.
      String resultFilename = String.Empty;
      try
      {
        using (OpenFileDlg dlg = new OpenFileDlg(Translation.StgFrmMsgAttention, Translation.StgFrmMsgOpenPool))
        {
          dlg.CheckFileExists = true;
          dlg.RestoreDirectory = true;
          dlg.Filter = Translation.StgMeasurementsDefaultFilteringFormat(extension);
          dlg.InitialDirectory = snapshotPath;
          if (dlg.ShowDialog(parentControl) == DialogResult.OK)
          {
            resultFilename = dlg.FileName;
          }
        }
      }
      finally
      {
        // This runs in finally, so a full collection and a wait for finalizers follow every dialog
        // use, also when showing the dialog throws.
        GC.Collect();
        GC.WaitForPendingFinalizers();
      }
      return (resultFilename);
    }

    public static String[] CreateStateMessages(UInt16 state)
    {
      // Messages are built in priority tiers: once a tier yields any message the method returns,
      // so lower tiers are not reported. For example, 0x0044 (PRM and DATA_EXCHANGE) returns only
      // the PRM message.
      List<String> messages = new List<string>();
      #region Status Bits (12-15)
      if ((state & STATE_INVALID_REQUEST_RECEIVED) != 0)
      {
        messages.Add(Translation.SLAVE_STATE_INVALID_REQUEST);
      }
      if ((state & STATE_NEGATIVE_RESPONSE_RECEIVED) != 0)
      {
        messages.Add(Translation.SLAVE_STATE_NEGATIVE_RESPONSE);
      }
      if ((state & STATE_INVALID_RESPONSE_RECEIVED) != 0)
      {
        messages.Add(Translation.SLAVE_STATE_INVALID_RESPONSE);
      }
      if ((state & STATE_NA) != 0)
      {
        messages.Add(Translation.SLAVE_STATE_NA);
      }
      #endregion
      if (messages.Count > 0) return messages.ToArray();
      #region Status Bits (2-5, 8-11)
      #region startup sequence bits
      // With PRM, CFG and DIAG2 all set, as in 0x0034, only the startup-sequence text is added;
      // the single PRM, DIAG2 and CFG messages are suppressed in that case.
      if ((state & STARTUP_SEQUENCE_MASK) == STARTUP_SEQUENCE_MASK)
      {
        messages.Add(Translation.SLAVE_STARTUP_SEQUENCE);
      }
      #endregion
      if (((state & STATE_PRM) != 0) && ((state & STARTUP_SEQUENCE_MASK) != STARTUP_SEQUENCE_MASK))
      {
        messages.Add(Translation.SLAVE_STATE_PRM);
      }
      if ((state & STATE_EXT_PRM) != 0)
      {
        messages.Add(Translation.SLAVE_STATE_EXT_PRM);
      }
      if ((state & STATE_PRM_ERROR_RECEIVED) != 0)
      {
        messages.Add(Translation.SLAVE_STATE_PRM_ERROR);
      }
      if ((state & STATE_CFG_ERROR_RECEIVED) != 0)
      {
        messages.Add(Translation.SLAVE_STATE_CFG_ERROR);
      }
      if ((state & STATE_NEED_NEW_PRM_DATA) != 0)
      {
        messages.Add(Translation.SLAVE_STATE_NEED_NEW_PRM);
      }
      if ((state & STATE_NO_VALID_INPUTS) != 0)
      {
        messages.Add(Translation.SLAVE_STATE_NO_VALID_INPUTS);
      }
      #endregion
      if (messages.Count > 0) return messages.ToArray();
      #region Status Bits (5-7)
      if (((state & STATE_DIAG2) != 0) && ((state & STARTUP_SEQUENCE_MASK) != STARTUP_SEQUENCE_MASK))
      {
        messages.Add(Translation.SLAVE_STATE_DIAG2);
      }
      if ((state & STATE_DATA_EXCHANGE) != 0)
      {
        messages.Add(Translation.SLAVE_STATE_DATA_EXCHANGE);
      }
      if ((state & STATE_ACK_OK) != 0)
      {
        messages.Add(Translation.SLAVE_STATE_ACK_OK);
      }            
      #endregion
      if (messages.Count > 0) return messages.ToArray();
      #region Status Bits (0, 1, 4)
      if (((state & STATE_CFG) != 0) && ((state & STARTUP_SEQUENCE_MASK) != STARTUP_SEQUENCE_MASK))
      {
        messages.Add(Translation.SLAVE_STATE_CFG);
      }
      if ((state & STATE_DIAG) != 0)
      {
        messages.Add(Translation.SLAVE_STATE_DIAG);
      }
      if ((state & STATE_DIAG1) != 0)
      {
        messages.Add(Translation.SLAVE_STATE_DIAG1);
      }
      #endregion
      // State 0 reaches this point and becomes the untranslated text "State unknown: 0".
      if (messages.Count == 0)
      {
        messages.Add(String.Format("State unknown: {0}", state.ToString()));
      }
      return messages.ToArray();
    }

    public static String StateStr(String stateData)
    {
      UInt16 tempState = UInt16.MaxValue;
      // TryParse sets the out value to 0 on failure, so unparsable text is decoded as state 0;
      // only the text 65535 gives an empty result.
      UInt16.TryParse(stateData, out tempState);
      if (tempState != UInt16.MaxValue)
      {
        return StateStr(tempState);
      }
      return String.Empty;
    }

    public static String StateStr(UInt16 state)
    {
      StringBuilder stateStr = new StringBuilder();
      String[] stateMessages = CreateStateMessages(state);
      // The first message stands alone and each further one is appended in parentheses without
      // spaces, e.g. A(B)(C).
      if (stateMessages.Length > 0)
      {
        stateStr.Append(stateMessages[0]);
        for (int i = 1; i < stateMessages.Length; i++)
        {
          stateStr.Append("(");
          stateStr.Append(stateMessages[i]);
          stateStr.Append(")");
        }
      }
      return stateStr.ToString();
    }

    public static String LogStateDateTime(DateTime startDateTime, UInt32 seconds, UInt32 nanoseconds)
    {
      StringBuilder temp = new StringBuilder();
      DateTime localDateTime = startDateTime.AddSeconds(seconds);
      // One tick is 100 ns, so nanoseconds / 100 adds the sub-second part: 2,500,000 ns adds
      // 25,000 ticks, which is 2.5 ms. The integer division drops the last two nanosecond digits.
      localDateTime = localDateTime.AddTicks(nanoseconds / 100);
      String str_tmp = localDateTime.TimeOfDay.ToString();
      // The date part uses the current culture's short date; the time part is TimeSpan's constant
      // format hh:mm:ss, with seven fractional digits when a fraction exists.
      temp.Append(localDateTime.ToShortDateString());
      temp.Append(" ");
      temp.Append(str_tmp.Substring(0, str_tmp.Length));
      return temp.ToString();
    }

    public static String LogStateMessage(String deviceName, Byte masterAddress, Byte slaveAddress, UInt16 state)
    {
      // A slave address of 255 marks a master entry: the state is cast to OPERATION_MODE and shown
      // with the master address; otherwise it is decoded as slave state bits.
      if (slaveAddress == INVALID_SLAVE_ADDRESS)
      {
        return (String.Format("{0} ({1}) {2}", deviceName, masterAddress, OperationModeData((OPERATION_MODE)state)));
      }
      return (String.Format("{0} ({1}) {2}", deviceName, slaveAddress, StateStr(state)));
    }

    public static String LogStateMessage(String masterAddressStr, String slaveAddressStr, String stateStr, String deviceName)
    {
      UInt16 slaveAddressUI16 = UInt16.MaxValue;
      // A slave address that fails to parse becomes 0, not 255, so it takes the slave branch.
      UInt16.TryParse(slaveAddressStr, out slaveAddressUI16);
      if (slaveAddressUI16 == INVALID_SLAVE_ADDRESS)
      {
        UInt16 stateUI16 = UInt16.MaxValue;
        UInt16.TryParse(stateStr, out stateUI16);
        // An unparsable state becomes 0 and is still passed to OperationModeData; only the text
        // 65535 drops the mode part.
        if (stateUI16 != UInt16.MaxValue)
        {
          return String.Format("{0} ({1})  {2}", deviceName, masterAddressStr, OperationModeData((OPERATION_MODE)stateUI16));
        }
        return String.Format("{0} ({1})", deviceName, masterAddressStr);
      }
      else
      {
        return String.Format("{0} ({1})  {2}", deviceName, slaveAddressStr, StateStr(stateStr));
      }
    }
    #endregion
	}
}
