// Stand-in for the BC-600/BC-700 testers and the native recorder libraries: the recorder channels
// behind the channel manager's ids, each a simulated channel on a tester or on a file.
using System.Collections.Generic;
using Recording;

namespace ChannelManagement
{
    public partial class CChannelManager
    {
        private readonly Dictionary<ushort, SimChannel> m_channels = new Dictionary<ushort, SimChannel>();

        /// <summary>
        /// Opens the simulated channel under a new channel id.
        /// </summary>
        internal REC_Result OpenChannel(SimChannel channel, ref ushort channelId)
        {
            REC_Result ret = OpenChannel(channel.Device != null ? channel.Device.BoardNumber : (ushort)0xFFFF,
                                         channel.OpenMode, channel.FileName, channel.FileOpenMode, ref channelId);
            if (ret == REC_Result.OK)
            {
                lock (m_channels)
                {
                    m_channels[channelId] = channel;
                }
            }
            return ret;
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
        /// Stops whatever runs on the channel.
        /// </summary>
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

        /// <summary>
        /// false for a channel not open (or terminated already)
        /// </summary>
        private bool TerminateChannel(ushort channelId)
        {
            lock (m_channels)
            {
                return m_channels.Remove(channelId);
            }
        }
    }
}
