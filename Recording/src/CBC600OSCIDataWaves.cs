using System;
using System.Runtime.InteropServices;

namespace Recording
{
    /// <summary>
    /// samples of an oscilloscope scan: one channel, or channels A and B
    /// </summary>
    [Serializable]
    public struct CBC600OSCIDataWaves
    {
        public short[] Mode1C;
        public short[] Mode2C_ChannelA;
        public short[] Mode2C_ChannelB;
    }
}
