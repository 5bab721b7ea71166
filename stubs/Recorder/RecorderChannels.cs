// Stand-in for the BC-600/BC-700 testers and the native recorder libraries: the static recorder
// calls that open and close channels, inquire devices and firmware, and report channel state.
using System;
using System.Collections.Generic;
using System.IO;
using DeviceManagement;

namespace Recording
{
    public partial class Recorder
    {
        private static readonly Dictionary<ushort, Dictionary<int, CErrChannelClient>> ErrClients =
            new Dictionary<ushort, Dictionary<int, CErrChannelClient>>();

        /// <summary>
        /// The open channel, or null for an unknown id.
        /// </summary>
        private static SimChannel Channel(ushort channelId)
        {
            return ChannelManager.GetChannel(channelId);
        }

        /// <summary>
        /// Runs an action on a channel; an unknown channel gives E_SC6X0_INVALID_HANDLE.
        /// </summary>
        private static REC_Result On(ushort channelId, Func<SimChannel, REC_Result> action)
        {
            SimChannel channel = Channel(channelId);
            return channel == null ? REC_Result.E_SC6X0_INVALID_HANDLE : action(channel);
        }

        private static REC_Result Online(ushort channelId, Func<SimChannel, REC_Result> action)
        {
            return On(channelId, c => c.Online ? action(c) : REC_Result.REC_NotSupported);
        }

        /// <summary>
        /// The native libraries start their trace output here; the stand-in writes no trace.
        /// </summary>
        public static void InitTracing()
        {
        }

        /// <summary>
        /// Closes every channel and stops the device inquiry.
        /// </summary>
        public static void Terminate()
        {
            ChannelManager.CloseAll();
            DeviceManager.StopDeviceInquiry();
        }

        /// <summary>
        /// Opens a channel of the tester on the given board.
        /// </summary>
        public static REC_Result Open(ref ushort channelId, COpenParams openParams)
        {
            SimDevice device = SimDevice.ByBoard(openParams.uiBoardNumber);
            if (device == null || device.DeviceId != (ushort)openParams.uiDeviceHWType)
            {
                return REC_Result.E_SC6X0_INVALID_HANDLE;
            }
            SimChannel channel = new SimChannel(device);
            channel.OpenMode = openParams.uiOpenParam;
            return ChannelManager.OpenChannel(channel, ref channelId);
        }

        /// <summary>
        /// Opens a channel on a recording or snapshot file; a file that does not exist yet opens empty.
        /// </summary>
        public static REC_Result Open(ref ushort channelId, string fileName, T_CHM_OPEN_MODE openMode)
        {
            if (ChannelManager.IsFileLocked(fileName, openMode))
            {
                return REC_Result.REC_FileError;
            }
            SimChannel channel = new SimChannel(null);
            channel.FileName = fileName;
            channel.FileOpenMode = openMode;
            try
            {
                if (SimFiles.IsRecording(fileName))
                {
                    SimFiles.LoadRecording(fileName, channel);
                }
                else if (SimFiles.IsSnapshot(fileName))
                {
                    SimFiles.LoadSnapshot(fileName, channel);
                }
                else if (File.Exists(fileName) && new FileInfo(fileName).Length > 0)
                {
                    return REC_Result.REC_FileError;
                }
            }
            catch (Exception)
            {
                return REC_Result.REC_FileError;
            }
            return ChannelManager.OpenChannel(channel, ref channelId);
        }

        public static REC_Result Close(ushort channelId)
        {
            REC_Result ret = ChannelManager.CloseRecorderChannel(channelId);
            if (ret == REC_Result.OK)
            {
                ret = ChannelManager.TerminateRecorderChannel(channelId);
                ChannelManager.ReleaseDescriptor(channelId);
                lock (ErrClients)
                {
                    ErrClients.Remove(channelId);
                }
            }
            return ret;
        }

        public static REC_Result RegisterErrNotificationChannel(ushort channelId, CErrChannelClient client)
        {
            return On(channelId, c =>
            {
                lock (ErrClients)
                {
                    if (!ErrClients.ContainsKey(channelId))
                    {
                        ErrClients[channelId] = new Dictionary<int, CErrChannelClient>();
                    }
                    ErrClients[channelId][client.uiClientId] = client;
                }
                return REC_Result.OK;
            });
        }

        public static REC_Result UnregisterErrNotificationChannel(ushort channelId, int clientId)
        {
            lock (ErrClients)
            {
                Dictionary<int, CErrChannelClient> clients;
                if (ErrClients.TryGetValue(channelId, out clients))
                {
                    clients.Remove(clientId);
                }
            }
            return REC_Result.OK;
        }

        public static REC_Result GetRecorderState(ushort channelId, ref REC_State state)
        {
            REC_State s = REC_State.OPEN;
            REC_Result ret = On(channelId, c =>
            {
                s = (c.TraceRunning || c.DiagRunning) ? REC_State.RUNNING : REC_State.OPEN;
                return REC_Result.OK;
            });
            state = s;
            return ret;
        }

        public static REC_Result GetBaudRate(ushort channelId, ref REC_PBBaudrate index)
        {
            REC_PBBaudrate b = REC_PBBaudrate.INDEX_UNDEFINED;
            REC_Result ret = On(channelId, c =>
            {
                b = c.Online ? c.Baudrate : (REC_PBBaudrate)c.Header.uiBaudRate;
                return REC_Result.OK;
            });
            index = b;
            return ret;
        }

        /// <summary>
        /// The network runs at one baud rate; the tester takes another one, and then sees no frames.
        /// On automatic baud rate it finds the network's own.
        /// </summary>
        public static REC_Result SetBaudRate(ushort channelId, REC_PBBaudrate index)
        {
            return Online(channelId, c =>
            {
                c.Baudrate = index == REC_PBBaudrate.AUTO_BAUD ? (REC_PBBaudrate)SimNetwork.BaudrateIndex : index;
                return REC_Result.OK;
            });
        }

        public static REC_Result GetSystemStartTimeReference(ushort channelId, out DateTime dt)
        {
            DateTime t = DateTime.Now;
            REC_Result ret = On(channelId, c => { t = c.Buffer.Count > 0 || !c.Online && SimFiles.IsRecording(c.FileName) ? c.TraceStart : c.DiagStart; return REC_Result.OK; });
            dt = t;
            return ret;
        }

        public static REC_Result GetSystemStopTimeReference(ushort channelId, out DateTime dt)
        {
            DateTime t = DateTime.Now;
            REC_Result ret = On(channelId, c => { t = c.DiagRunning ? DateTime.Now : c.DiagStop; return REC_Result.OK; });
            dt = t;
            return ret;
        }

        public static REC_Result GetBC6x0StartTimeReference(ushort channelId, out DateTime dt)
        {
            DateTime t = DateTime.Now;
            REC_Result ret = On(channelId, c => { t = c.DiagStart; return REC_Result.OK; });
            dt = t;
            return ret;
        }

        public static REC_Result GetLastConnectedTool(ushort channelId, ref REC_ToolType toolType)
        {
            REC_ToolType t = REC_ToolType.NO_TOOL;
            REC_Result ret = On(channelId, c => { t = c.LastConnectedTool; return REC_Result.OK; });
            toolType = t;
            return ret;
        }

        public static REC_Result GetExistingMeasurements(ushort channelId, ref List<REC_ToolType> toolTypes)
        {
            List<REC_ToolType> list = toolTypes ?? new List<REC_ToolType>();
            REC_Result ret = On(channelId, c => { list.AddRange(c.TakenMeasurements); return REC_Result.OK; });
            toolTypes = list;
            return ret;
        }

        public static REC_Result GetTakenMeasurements(string snapshotFilePath, ref List<REC_ToolType> toolTypes)
        {
            SimChannel channel = new SimChannel(null);
            try
            {
                SimFiles.LoadSnapshot(snapshotFilePath, channel);
            }
            catch (Exception)
            {
                return REC_Result.REC_FileError;
            }
            toolTypes.AddRange(channel.TakenMeasurements);
            return REC_Result.OK;
        }

        public static REC_Result GetLastTakenMeasurement(string snapshotFilePath, ref REC_ToolType toolType)
        {
            SimChannel channel = new SimChannel(null);
            try
            {
                SimFiles.LoadSnapshot(snapshotFilePath, channel);
            }
            catch (Exception)
            {
                return REC_Result.REC_FileError;
            }
            toolType = channel.TakenMeasurements.Count > 0
                ? channel.TakenMeasurements[channel.TakenMeasurements.Count - 1] : channel.LastConnectedTool;
            return REC_Result.OK;
        }

        public static REC_Result SetNetworkAbsolutePath(ushort channelId, string path)
        {
            return On(channelId, c => { c.NetworkPath = path; return REC_Result.OK; });
        }

        #region firmware
        public static REC_Result GetFirmwareBaseVersion(ushort deviceId, ref ushort version)
        {
            if (SimDevice.ById(deviceId) == null)
            {
                return REC_Result.REC_InvalidParameter;
            }
            version = SimDevice.FirmwareBaseVersion;
            return REC_Result.OK;
        }

        /// <summary>
        /// A firmware file of the stand-in is a text file "deviceId version", the version written as the
        /// program shows it: "69 2.00.01.05" is 0x02000105 for a BC-600, base version 2.00.
        /// </summary>
        public static REC_Result GetFirmwareFileInfo(string fileName, ref CFirmwareFileInfo info)
        {
            ushort deviceId;
            uint version;
            if (!ReadFirmwareFile(fileName, out deviceId, out version))
            {
                return REC_Result.REC_FileError;
            }
            SimDevice device = SimDevice.ById(deviceId);
            info.ToolTypes = device != null ? device.ToolType : REC_ToolType.NO_TOOL;
            info.SwVersion = version;
            info.HwVersion = 1;
            info.FwType = deviceId;
            return REC_Result.OK;
        }

        public static REC_Result DownloadFirmware(string fileName, ushort boardNumber)
        {
            SimDevice device = SimDevice.ByBoard(boardNumber);
            ushort deviceId;
            uint version;
            if (device == null || !ReadFirmwareFile(fileName, out deviceId, out version) || deviceId != device.DeviceId)
            {
                return REC_Result.REC_FileError;
            }
            device.FirmwareVersion = version;
            device.Detected = DateTime.Now; // the tester restarts with it and is announced again
            return REC_Result.OK;
        }

        public static REC_Result DiagStartFirmware(ushort boardNumber)
        {
            return SimDevice.ByBoard(boardNumber) != null ? REC_Result.OK : REC_Result.E_SC6X0_INVALID_HANDLE;
        }

        private static bool ReadFirmwareFile(string fileName, out ushort deviceId, out uint version)
        {
            deviceId = 0;
            version = 0;
            try
            {
                string[] parts = File.ReadAllText(fileName).Split(new char[] { ' ', '\t', '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries);
                deviceId = ushort.Parse(parts[0]);
                version = uint.Parse(parts[1].Replace(".", ""), System.Globalization.NumberStyles.HexNumber);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
        #endregion
    }
}
