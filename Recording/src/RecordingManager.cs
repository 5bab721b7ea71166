using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Runtime.InteropServices;

namespace Recording
{
    /// <summary>
    /// Callback type function
    /// called during error signalling.
    /// </summary>
    /// <param name="errSource">The error source according to REC_ErrNotificationType.</param>
    /// <param name="errCode">Code of occured error</param>
    public delegate void ErrorNotificationCallback(int errSource, ushort errCode);

    /// <summary>
    /// This wraps the native recorder functions and keeps per-channel request info for up to 10
    /// channels, indexed by channel number.
    /// </summary>
    public class RecordingManager
    {
        #region Data
        /// <summary>
        /// Channel information of channels of requested device.
        /// </summary>
        private REC_REQ_Chan_Info_t[] _requestedChannelsInfo = new REC_REQ_Chan_Info_t[10];
        #endregion Data

        /// <summary>
        /// Notification function for error signalling
        /// </summary>
        /// <param name="errSource">Error source according to REC_ErrNotificationType</param>
        /// <param name="errCode">Number identifying the problem</param>
        public void NotificationFunction(Int32 errSource, UInt16 errCode)
        {
            // errMultiplier is 65536, used to fold an unsigned 16-bit code into a signed value.
            Int32 errMultiplier;
            unchecked
            {
                errMultiplier = (Int32)0xffff + 1;
            }

            // Convert the error code so that it has the same signed value as the native error code
            Int32 incomingValue = ((Int32)errCode);
            // Codes above 32767 are mapped to negatives: 65535 becomes -1 and 32768 becomes
            // -32768.
            if (incomingValue > Int16.MaxValue)
            {
                incomingValue = (-1 * (((errMultiplier) - incomingValue)));
            }

            // Convert error to hex format
            string hexString = ErrorMapping.MapError(incomingValue);

            // The mapped code is compared as a hex string. On a match the method returns early,
            // and otherwise it falls through to the end.
            if ( hexString.Equals("0x80040000") )
                return;
        }

        #region internal functions

        /// <summary>
        /// The channel is sent as a one-byte payload, and up to 256 bytes may come back.
        /// </summary>
        public void SetChannelSelect(E_ChanSelect channel)
        {
            byte[] bChannel = { (byte)channel };

            byte[] bOutValue = new byte[256];
            UInt32 uiDataLength;

            _sendRecorderCmd((int)DIAG_REC_Command.Cmd_DIAG_SET_MES_POINTS, 
                             bChannel, 
                             (UInt32)bChannel.Length, 
                             bOutValue, 
                             bOutValue.Length, 
                             out uiDataLength);
        }

        #endregion

        #region public functions

        #region Polarity Analyzer functions

        /// <summary>
        /// The command goes out only when channel 0 is online, and false is returned without
        /// sending when it is not. A native result of 0 means success.
        /// </summary>
        public bool PatForceOsciMeasurement()
        {
            if ( RecorderFunctions.REC_IsChannelOnline(0) != REC_CHANNEL_RUN_MODE.RunModeOnline )
                return false;
            // Payload byte 3 selects the osci measurement, and no output is requested.
            return RecorderFunctions.REC_SendRecorderCmd((int)DIAG_REC_Command.Cmd_BC700_SET_DEVICE_OBJECTS, new byte[]{3}, 1, new byte[]{}, 0) == 0;
        }

        public bool PatForceSpeedMeasurement()
        {
            if (RecorderFunctions.REC_IsChannelOnline(0) != REC_CHANNEL_RUN_MODE.RunModeOnline)
                return false;
            // Payload byte 2 selects the speed measurement.
            return RecorderFunctions.REC_SendRecorderCmd((int)DIAG_REC_Command.Cmd_BC700_SET_DEVICE_OBJECTS, new byte[] { 2 }, 1, new byte[] { }, 0) == 0;
        }

        public bool PatForceOsciMeasurementLive(byte id)
        {
            if (RecorderFunctions.REC_IsChannelOnline(0) != REC_CHANNEL_RUN_MODE.RunModeOnline)
                return false;
            // Two bytes are sent: sub-command 6 followed by the station id.
            return RecorderFunctions.REC_SendRecorderCmd((int)DIAG_REC_Command.Cmd_BC700_SET_DEVICE_OBJECTS, new byte[] { 6, id}, 2, new byte[] { }, 0) == 0;
        }

        #endregion

        /// <summary>
        /// This nested type repeats the namespace-level CpbDiagTimeStamp with the same 8-byte
        /// layout, but the two are separate types.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack=2)]
        public struct CpbDiagTimeStamp
        {
            public UInt32 Seconds;
            public UInt32 NanoSeconds;
        }

        ///<summary>
        /// Dummy structure for PB master diagnosis
        ///</summary>
        [StructLayout(LayoutKind.Sequential, Pack = 2)]
        public struct CMasterDiagData
        {
            public byte StationStatus;
            public byte WdFact1;
            public byte WdFact2;
            public byte MinTsdr;
            public byte IdentNumberHighByte;
            public byte IdentNumberLowByte;
            public byte GroupIdent;
        }

        /// <summary>
        ///  Enum specifying the operation mode. 
        /// </summary>
        public enum PbDiag_OperationMode
        {
            /// <summary>
            /// device operates normal
            /// </summary>
            PbDiag_OPERATION_MODE_OPERATE = 0,
            /// <summary>
            /// device clears outputs
            /// </summary>
            PbDiag_OPERATION_MODE_STOP = 1,
            /// <summary>
            /// device clears inputs
            /// </summary>
            PbDiag_OPERATION_MODE_CLEAR = 2,
            /// <summary>
            /// device stops his reaction to master set values and uses last value before unfreeze
            /// </summary>
            PbDiag_OPERATION_MODE_UNFREEZE = 4,
            /// <summary>
            /// device stops his reaction to master set values and uses last value before freeze
            /// </summary>
            PbDiag_OPERATION_MODE_FREEZE = 8,
            /// <summary>
            /// device reacts on master set values done by sync
            /// </summary>
            PbDiag_OPERATION_MODE_UNSYNC = 16,
            /// <summary>
            /// device ignores master set values done by sync
            /// </summary>
            PbDiag_OPERATION_MODE_SYNC = 32,
            /// <summary>
            /// if station is down, operationmode should be this
            /// </summary>
            PbDiag_OPERATION_MODE_NOT_DETECTED = 255
        }

        #region recorder data

        /// <summary>
        /// This is a nested copy of the namespace-level struct and is not interchangeable with it.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct CPbDPPrmData
        {
            /// <summary>
            /// StationStatus:
            ///	Bit 1: Reserved
	        ///	Bit 2: WD_On
	        ///	Bit 3: FreezeReq. 
	        ///	Bit 4: SyncReq. 
	        ///	Bit 5: UnlockReq
	        ///	Bit 6: LockReq
	        ///	Bit 7: Reserved
	        ///	Bit 8: ExtDiagPresent
            ///	Reserved: always 0x00
            /// </summary>
            public byte StationStatus;

            /// <summary>
            /// WdFact1:
            ///1...255. Watchdog time basis for the DP-master
            ///FDL watchdog
            /// </summary>
            public byte WdFact1;

            /// <summary>
            /// WdFact2:
            ///1...255. Watchdog time basis for the DP-master
            ///data exchange watchdog
            /// </summary>
            public byte WdFact2;

            /// <summary>
            /// Minimum station delay responder time.
            /// </summary>
            public byte MinTsdr;

            /// <summary>
            /// Ident number from GSD file (to be ignored by the master
            ///when the flag "Ignore_Id_Number" is set).
            ///Slave uses this number as Profibus-DP identnumber.
            ///Highbyte
            /// </summary>
            public byte IdentNumberHighByte;

            /// <summary>
            /// Ident number from GSD file (to be ignored by the master
            ///when the flag "Ignore_Id_Number" is set).
            ///Slave uses this number as Profibus-DP identnumber.
            ///Lowbyte
            /// </summary>
            public byte IdentNumberLowByte;

            /// <summary>
            /// Group identification of the DP-slave.
            /// </summary>
            public byte GroupIdent;

            /// <summary>
            /// Slave user parameter message.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 237)]
            public byte[] UsrPrmData;
        }

        /// <summary>
        /// This holds a managed List and cannot be marshalled.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct CPBT3TopoParam
        {
            public System.Collections.Generic.List<byte> Stations;
        }

        #endregion recorder data

        ///<summary>
        ///Some constants for diagnostic recording
        ///</summary>
        public static class cPB_DIAG_transfer_modes
        {
            /// <summary>
            /// Data for diagnostic recording is read directly from communication channel.
            /// </summary>
            public const UInt32 BC5_DIAG_NW_DB_INFO_AUTO_1S = 0x00000001;
            /// <summary>
            /// Data for diagnostic recording is read directly from communication channel.
            /// </summary>
            public const UInt32 BC5_DIAG_NW_DB_INFO_DIRECT_1S = 0x00000002;
            /// <summary>
            /// Data for diagnostic recording is read directly from communication channel.
            /// </summary>
            public const UInt32 BC5_DIAG_NW_DB_INFO_DIRECT_2S = 0x00000004;
            /// <summary>
            /// Data for diagnostic recording is read directly from communication channel.
            /// </summary>
            public const UInt32 BC5_DIAG_NW_DB_INFO_DIRECT_4S = 0x00000008;
            /// <summary>
            /// Data for diagnostic recording is read auto from communication channel in cycle.
            /// </summary>
            public const UInt32 BC5_DIAG_NW_DB_INFO_CYCLE_AUTO_LOW_1S = 0x00000010;
            /// <summary>
            /// Data for diagnostic recording is read auto from communication channel in cycle.
            /// </summary>
            public const UInt32 BC5_DIAG_NW_DB_INFO_CYCLE_AUTO_LOW_2S = 0x00000020;
            /// <summary>
            /// Data for diagnostic recording is read directly from communication channel in cycle.
            /// </summary>
            public const UInt32 BC5_DIAG_NW_DB_INFO_CYCLE_DIRECT_LOW_1S = 0x00000040;
            /// <summary>
            /// Data for diagnostic recording is read directly from communication channel in cycle.
            /// </summary>
            public const UInt32 BC5_DIAG_NW_DB_INFO_CYCLE_DIRECT_LOW_2S = 0x00000080;
        }

        #region error notification

        /// <summary>
        /// errFunction is not used, and the result is always true.
        /// </summary>
        public static bool HandleErrorNotification ( ErrorNotificationCallback errFunction )
        {
            _sendRecorderErrorCmd();
            return true;
        }

        #endregion error notification

        #region channel
        /// <summary>
        /// Open channel of device
        /// </summary>
        /// <param name="usChannel"></param>
        /// <param name="uiDeviceId"></param>
        /// <param name="ulConfigMode"></param>
        /// <param name="_License"></param>
        /// <returns>
        /// [exported]
        ///</returns>
        public UInt32 REC_OpenChannel(UInt16 usChannel, 
                                      UInt32 uiDeviceId, 
                                      UInt32 ulConfigMode, 
                                      ref UInt32 _License)
        {

            // Info is stored only on success. usChannel must be below 10, or the writes throw
            // IndexOutOfRangeException.
            UInt32 result = RecorderFunctions.REC_OpenChannel(usChannel, uiDeviceId, ulConfigMode, ref _License);

            // Set channel info
            if (result == 0)
            {
                // Structure for channel requesting of BC600
                _requestedChannelsInfo[usChannel].Type = Recording.REC_ChannelType.CHANNEL_TYPE_PB;
                // Opening a channel always records a PB master at 1500K, whatever arguments were
                // passed.
                _requestedChannelsInfo[usChannel].BAUD = enumBaudRate.BAUD_1500K;
                _requestedChannelsInfo[usChannel].BusADDR = 0;
                _requestedChannelsInfo[usChannel].Reserved_1 = 0;
                _requestedChannelsInfo[usChannel].Reserved_2 = 0;
                _requestedChannelsInfo[usChannel].ComponentType = REC_ComponentType.MASTER;
                _requestedChannelsInfo[usChannel].OperationModes = 0;
                _requestedChannelsInfo[usChannel].Timer = 0;
            }
            
            return result;
        }

        /// <summary>
        /// Start device of a channel
        /// </summary>
        /// <param name="usChannel"></param>
        /// <returns>
        /// [exported]
        /// </returns>
        public UInt32 REC_StartDevice(UInt16 usChannel)
        {
            return RecorderFunctions.REC_StartDevice(usChannel);
        }

        /// <summary>
        /// Stop device of a channel
        /// </summary>
        /// <param name="usChannel"></param>
        /// <returns>
        /// [exported]
        /// </returns>
        public UInt32 REC_StopDevice(UInt16 usChannel)
        {
            return RecorderFunctions.REC_StopDevice(usChannel);
        }

        /// <summary>
        /// Get check state of device of a channel
        /// </summary>
        /// <param name="usChannel"></param>
        /// <returns>
        /// [exported]
        /// </returns>
        /// <remarks>
        /// only available for channel type PN
        /// </remarks>
        public REC_CHANNEL_RUN_MODE REC_IsChannelOnline(UInt16 usChannel)
        {
            return RecorderFunctions.REC_IsChannelOnline(usChannel);
        }

        /// <summary>
        /// Get current count of open channels.
        /// </summary>
        /// <returns>
        /// [exported]
        ///</returns>
        public UInt32 REC_GetOpenChannelCount()
        {
            return RecorderFunctions.REC_GetOpenChannelCount();
        }

        /// <summary>
        /// Close channel of device
        /// </summary>
        /// <param name="usChannel"></param>
        /// <returns>
        /// [exported]
        /// </returns>
        public UInt32 REC_CloseChannel(UInt16 usChannel)
        {
            // The info is cleared only when the native close succeeds; on failure the old record
            // stays.
            UInt32 result = RecorderFunctions.REC_CloseChannel(usChannel);
            if (result == 0)
            {
                // channel closed without error, delete channel information
                _requestedChannelsInfo[usChannel].Type = Recording.REC_ChannelType.CHANNEL_TYPE_PB;
                // The reset record uses 9600 baud and NOT_SET, which tells it apart from an open
                // channel.
                _requestedChannelsInfo[usChannel].BAUD = enumBaudRate.BAUD_9600;
                _requestedChannelsInfo[usChannel].BusADDR = 0;
                _requestedChannelsInfo[usChannel].Reserved_1 = 0;
                _requestedChannelsInfo[usChannel].Reserved_2 = 0;
                _requestedChannelsInfo[usChannel].ComponentType = REC_ComponentType.NOT_SET;
                _requestedChannelsInfo[usChannel].OperationModes = 0;
                _requestedChannelsInfo[usChannel].Timer = 0;
            }

            return result;
        }
        #endregion channel


        #region recording
        /// <summary>
        /// Start diagnostic recording
        /// </summary>
        /// <returns>
        /// Return of native function [exported]
        /// </returns>
        public uint DIAG_Start()
        {
            // Four zero bytes are sent. The output length is 0, so nothing is read back into
            // bOutValue.
            byte[] bInValue = { 0, 0, 0, 0 };
            byte[] bOutValue = { 0, 0, 0, 0 };
            UInt32 uiDataLength;

            return _sendRecorderCmd((int)DIAG_REC_Command.Cmd_DIAG_START, bInValue, 4, bOutValue, 0, out uiDataLength);
        }

        /// <summary>
        /// Stop diagnostic recording
        /// </summary>
        /// <returns>
        /// Return of native function [exported]
        /// </returns>
        public uint DIAG_Stop()
        {
            // Stopping diagnosis stops the device on channel 0 and does not send Cmd_DIAG_STOP.
            return RecorderFunctions.REC_StopDevice((UInt16)0);
        }


        #region read_write_functions

        /// <summary>
        /// Sends a command to the recorder
        /// </summary>
        /// <param name="cmd"></param>
        /// <param name="_inValue"></param>
        /// <param name="_inLength"></param>
        /// <param name="_outValue"></param>
        /// <param name="_outLength"></param>
        /// <param name="uiDataLength"></param>
        private uint _sendRecorderCmd(int cmd,
                                      byte[] _inValue, 
                                      UInt32 _inLength, 
                                      byte[] _outValue, 
                                      int _outLength,
                                      out UInt32 uiDataLength)
        {           
            // The output length is converted to UInt32, so a negative value would wrap to a very
            // large length.
            return RecorderFunctions.REC_SendRecorderCmd(cmd, _inValue, _inLength, _outValue, (UInt32)_outLength, out uiDataLength);
        }

        /// <summary>
        /// _sendRecorderErrorCmd
        /// </summary>
        private static int _sendRecorderErrorCmd()
        {
            // This always returns 0.
            return 0;
        }

        /// <summary>
        /// Helper function to read a Windows UNC file path "\\" with the byte size the client expects to read.
        /// Special treat due to UNICODE.
        /// </summary>
        /// <param name="str">string to convert</param>
        public static string ConvertUncPath(string str)
        {
            // "\\?\UNC" is prefixed after the input's own leading two backslashes are reduced to
            // one, so that "\\server\share" becomes "\\?\UNC\server\share".
            return str.StartsWith(@"\\") ? str.Substring(1).Insert(0, @"\\?\UNC") : str.Insert(0, @"\\?\UNC");
        }

        #endregion read_write_functions

        #region Filter
        /// <summary>
        /// Convert: C++ --> C#  : SearchMode.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode, Pack = 1)]
        public class SearchMode
        {
            /// <summary>
            /// The mode is a 16-bit value.
            /// </summary>
            public UInt16 pSearchMode;
        };

        /// <summary>
        /// Convert: C++ --> C#  : ParameterRange.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode, Pack = 1)]
        public class ParameterRange
        {
            /// <summary>
            /// The first and last parameter numbers each fit in one byte, so they range from 0 to
            /// 255.
            /// </summary>
            public byte usFirstParamNr;
            public byte usLastParamNr;
        };
       #endregion Filter


        /// <summary>
        /// Register Diag DevCB
        /// </summary>
        /// <returns>
        /// [exported]
        /// </returns>
        public static byte DIAG_RegisterDiagNotifyCB(int iChannel)
        {
            return RecorderFunctions.REC_RegisterDiagNotifyCB(iChannel);
        }
        
        /// <summary>
        /// Get diag notify type
        /// </summary>
        /// <returns>
        /// [exported]
        /// </returns>
        public byte DIAG_GetDiagNotifyType()
        {
            return RecorderFunctions.REC_GetDiagNotifyType();
        }

        /// <summary>
        /// Get diag notify DevId
        /// </summary>
        /// <returns>
        /// [exported]
        /// </returns>
        public UInt32 REC_GetDiagNotifyDevId()
        {
            return RecorderFunctions.REC_GetDiagNotifyDevId();
        }
        #endregion recording

        #endregion public functions
    }			
}
