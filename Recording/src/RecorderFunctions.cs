/*
 * Platform-invoke declarations for Recorder.dll with default marshalling. The channel calls take a
 * UInt16 channel number and return a UInt32 status, except REC_IsChannelOnline, which returns the
 * run mode. REC_OpenChannel passes license by reference so the native side can read and update it.
 * REC_SendRecorderCmd passes its byte arrays as pointers to their elements together with their
 * lengths.
 */
using System;
using System.Runtime.InteropServices;

namespace Recording
{
    /// <summary>
    /// The native entry points of the recorder library that RecordingManager calls.
    /// </summary>
    public static class RecorderFunctions
    {
        private const string RecorderDll = "Recorder.dll";

        [DllImport(RecorderDll)]
        public static extern UInt32 REC_OpenChannel(UInt16 usChannel, UInt32 uiDeviceId, UInt32 ulConfigMode, ref UInt32 license);

        [DllImport(RecorderDll)]
        public static extern UInt32 REC_CloseChannel(UInt16 usChannel);

        [DllImport(RecorderDll)]
        public static extern UInt32 REC_StartDevice(UInt16 usChannel);

        [DllImport(RecorderDll)]
        public static extern UInt32 REC_StopDevice(UInt16 usChannel);

        [DllImport(RecorderDll)]
        public static extern REC_CHANNEL_RUN_MODE REC_IsChannelOnline(UInt16 usChannel);

        [DllImport(RecorderDll)]
        public static extern UInt32 REC_GetOpenChannelCount();

        [DllImport(RecorderDll)]
        public static extern UInt32 REC_SendRecorderCmd(int cmd, byte[] inValue, UInt32 inLength, byte[] outValue, UInt32 outLength);

        /// <summary>
        /// Same command call, but the native side also reports through dataLength how many bytes it
        /// produced.
        /// </summary>
        [DllImport(RecorderDll)]
        public static extern UInt32 REC_SendRecorderCmd(int cmd, byte[] inValue, UInt32 inLength, byte[] outValue, UInt32 outLength, out UInt32 dataLength);

        [DllImport(RecorderDll)]
        public static extern byte REC_RegisterDiagNotifyCB(int iChannel);

        [DllImport(RecorderDll)]
        public static extern byte REC_GetDiagNotifyType();

        [DllImport(RecorderDll)]
        public static extern UInt32 REC_GetDiagNotifyDevId();
    }
}
