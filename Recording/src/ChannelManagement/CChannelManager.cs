/*
 * Holds descriptors for recorder channels and, when disposed, closes and then terminates the
 * recorder channel of each listed descriptor.
 */
using System;
using System.Collections.Generic;

using Recording;
using DeviceManagement;

namespace ChannelManagement
{
    public partial class CChannelManager : IDisposable
    {
        private List<CChannelDescriptor> channelDescriptorList;
        private ushort uiChannelIdBase;
        private ushort uiNrOfOpenChannels;

        public CChannelManager()
        {
            // The capacity of 10 is only an initial size, and the list grows past it as needed.
            channelDescriptorList = new List<CChannelDescriptor>(10);

            uiChannelIdBase = 1;    // the channel handle is never 0! Makes it visible if something is wrong.
            uiNrOfOpenChannels = 0;
        }

        private void CloseAndTerminateAllChannels()
        {
            foreach (CChannelDescriptor clDesc in channelDescriptorList)
            {
                CloseRecorderChannel(clDesc.RecChannelId);
                // Termination follows the close for the same channel id.
                TerminateRecorderChannel(clDesc.RecChannelId);
            }
        }
        protected virtual void Dispose(bool bDisposing)
        {
            // When bDisposing is false, no channel is touched.
            if (bDisposing)
                CloseAndTerminateAllChannels();
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

    }
}
