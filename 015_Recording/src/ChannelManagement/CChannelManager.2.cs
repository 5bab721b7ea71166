// Stand-in for the BC-600/BC-700 testers and the native recorder libraries: the half of the
// channel manager that opens and closes recorder channels on a simulated tester or on a file.
using System;
using System.Collections.Generic;
using Recording;

namespace ChannelManagement
{
    public partial class CChannelManager
    {
        /// <summary>more channels than this are refused with REC_InitChannel_NotEnoughMemory</summary>
        private const int MaxChannels = 16;

        private readonly Dictionary<ushort, SimChannel> m_channels = new Dictionary<ushort, SimChannel>();

        internal REC_Result OpenChannel(SimChannel channel, ref ushort channelId)
        {
            lock (m_channels)
            {
                if (uiNrOfOpenChannels >= MaxChannels)
                {
                    return REC_Result.REC_InitChannel_NotEnoughMemory;
                }
                CChannelDescriptor desc = new CChannelDescriptor();
                desc.RecChannelId = uiChannelIdBase++;
                desc.BoardNumber = channel.Device != null ? channel.Device.BoardNumber : (ushort)0xFFFF;
                desc.OpenMode = channel.OpenMode;
                desc.FileName = channel.FileName;
                desc.FileOpenMode = channel.FileOpenMode;
                channelDescriptorList.Add(desc);
                m_channels[desc.RecChannelId] = channel;
                uiNrOfOpenChannels++;
                channelId = desc.RecChannelId;
                return REC_Result.OK;
            }
        }

        internal SimChannel GetChannel(ushort channelId)
        {
            lock (m_channels)
            {
                SimChannel channel;
                return m_channels.TryGetValue(channelId, out channel) ? channel : null;
            }
        }

        /// <summary>
        /// true when another open channel holds the file exclusively, or when the file is to be
        /// opened exclusively and is open already
        /// </summary>
        internal bool IsFileLocked(string fileName, T_CHM_OPEN_MODE mode)
        {
            lock (m_channels)
            {
                foreach (CChannelDescriptor desc in channelDescriptorList)
                {
                    if (desc.FileName != null && string.Equals(desc.FileName, fileName, StringComparison.OrdinalIgnoreCase)
                        && (mode == T_CHM_OPEN_MODE.EXCLUSIVE || desc.FileOpenMode == T_CHM_OPEN_MODE.EXCLUSIVE))
                    {
                        return true;
                    }
                }
                return false;
            }
        }

        internal REC_Result CloseRecorderChannel(ushort channelId)
        {
            SimChannel channel = GetChannel(channelId);
            if (channel == null)
            {
                return REC_Result.E_SC6X0_INVALID_HANDLE;
            }
            channel.Stop();
            return REC_Result.OK;
        }

        internal REC_Result TerminateRecorderChannel(ushort channelId)
        {
            lock (m_channels)
            {
                if (!m_channels.Remove(channelId))
                {
                    return REC_Result.E_SC6X0_INVALID_HANDLE;
                }
                uiNrOfOpenChannels--;
                return REC_Result.OK;
            }
        }

        /// <summary>
        /// Drops the descriptor of a terminated channel.
        /// </summary>
        internal void ReleaseDescriptor(ushort channelId)
        {
            lock (m_channels)
            {
                channelDescriptorList.RemoveAll(d => d.RecChannelId == channelId);
            }
        }

        /// <summary>
        /// Closes and terminates every channel (Recorder.Terminate).
        /// </summary>
        internal void CloseAll()
        {
            List<CChannelDescriptor> all;
            lock (m_channels)
            {
                all = new List<CChannelDescriptor>(channelDescriptorList);
            }
            foreach (CChannelDescriptor desc in all)
            {
                CloseRecorderChannel(desc.RecChannelId);
                TerminateRecorderChannel(desc.RecChannelId);
                ReleaseDescriptor(desc.RecChannelId);
            }
        }
    }
}
