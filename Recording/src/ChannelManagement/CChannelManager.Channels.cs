using System;
using System.Collections.Generic;
using Recording;

namespace ChannelManagement
{
    public partial class CChannelManager
    {
        /// <summary>more channels than this are refused with REC_InitChannel_NotEnoughMemory</summary>
        private const int MaxChannels = 16;

        /// <summary>
        /// Gives a channel on a tester's board or on a file its id and descriptor.
        /// </summary>
        internal REC_Result OpenChannel(ushort boardNumber, PbDiagOpenMode openMode, string fileName, T_CHM_OPEN_MODE fileOpenMode, ref ushort channelId)
        {
            lock (channelDescriptorList)
            {
                if (uiNrOfOpenChannels >= MaxChannels)
                {
                    return REC_Result.REC_InitChannel_NotEnoughMemory;
                }
                CChannelDescriptor desc = new CChannelDescriptor();
                desc.RecChannelId = uiChannelIdBase++;
                desc.BoardNumber = boardNumber;
                desc.OpenMode = openMode;
                desc.FileName = fileName;
                desc.FileOpenMode = fileOpenMode;
                channelDescriptorList.Add(desc);
                uiNrOfOpenChannels++;
                channelId = desc.RecChannelId;
                return REC_Result.OK;
            }
        }

        /// <summary>
        /// true when another open channel holds the file exclusively, or when the file is to be
        /// opened exclusively and is open already
        /// </summary>
        internal bool IsFileLocked(string fileName, T_CHM_OPEN_MODE mode)
        {
            lock (channelDescriptorList)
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

        internal REC_Result TerminateRecorderChannel(ushort channelId)
        {
            lock (channelDescriptorList)
            {
                if (!TerminateChannel(channelId))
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
            lock (channelDescriptorList)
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
            lock (channelDescriptorList)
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
