// Stand-in for the BC-600/BC-700 testers and the native recorder libraries (Recorder.dll,
// RecFileParser*.dll, SignalAnalyzer.dll, PROFIdiag.dll, PBMobile.dll): the fixed PROFIBUS
// network the simulated testers are plugged into, and the frames its stations exchange.
using System;
using System.Collections.Generic;

namespace Recording
{
    /// <summary>
    /// One station of the simulated network.
    /// </summary>
    internal class SimStation
    {
        public byte Address;
        public bool IsMaster;
        public string Name;
        public ushort IdentNumber;
        public byte[] CfgData = new byte[0];
        public byte[] UserPrmData = new byte[0];
        public ushort Distance;

        /// <summary>
        /// Input and output lengths derived from the configuration bytes (general identifier
        /// format: bits 4-5 direction, bits 0-3 length - 1, bit 6 words).
        /// </summary>
        public int Length(bool input)
        {
            int len = 0;
            foreach (byte cfg in CfgData)
            {
                int dir = (cfg >> 4) & 0x03;
                int n = ((cfg & 0x0F) + 1) * (((cfg & 0x40) != 0) ? 2 : 1);
                if (dir == 3 || (input ? dir == 1 : dir == 2))
                {
                    len += n;
                }
            }
            return len;
        }

        /// <summary>
        /// Cyclic data of a bus cycle, derived from the cycle number and the address.
        /// </summary>
        public byte[] CyclicData(bool input, uint cycle)
        {
            byte[] data = new byte[Length(input)];
            for (int i = 0; i < data.Length; i++)
            {
                data[i] = (byte)(input ? (cycle * 3 + Address + i) : (cycle + i));
            }
            return data;
        }

        /// <summary>
        /// The parameter telegram: station status, watchdog, Tsdr, ident number, group, user data.
        /// </summary>
        public CPbDPPrmData PrmData()
        {
            CPbDPPrmData prm = new CPbDPPrmData();
            prm.StationStatus = 0x88;
            prm.WdFact1 = 0x0A;
            prm.WdFact2 = 0x0A;
            prm.MinTsdr = 0x0B;
            prm.IdentNumberHighByte = (byte)(IdentNumber >> 8);
            prm.IdentNumberLowByte = (byte)IdentNumber;
            prm.GroupIdent = 0;
            prm.UsrPrmData = new byte[237];
            Array.Copy(UserPrmData, prm.UsrPrmData, UserPrmData.Length);
            return prm;
        }
    }

    /// <summary>
    /// The network: one DP master (2) and three slaves (3, 5, 7) at 1.5 MBaud. Each bus cycle the
    /// master exchanges data with every slave (SD2 request, SD2 response) and passes the token.
    /// </summary>
    internal static class SimNetwork
    {
        public const byte BaudrateIndex = 6;            // 1.5 MBaud
        public const uint FrameSpacingNs = 200000;      // one frame each 200 us
        public const string SegmentName = "Segment 1";
        public const uint NoSap = 0xFF00;               // SAP byte 0xFF: cyclic data and token carry no SAP

        public static readonly SimStation[] Stations =
        {
            new SimStation { Address = 2, IsMaster = true, Name = "DP-Master 2", IdentNumber = 0x8037, Distance = 0 },
            new SimStation { Address = 3, Name = "Remote IO 3", IdentNumber = 0x0A11, CfgData = new byte[] { 0x31 }, UserPrmData = new byte[] { 0x00, 0x01 }, Distance = 20 },
            new SimStation { Address = 5, Name = "Drive 5", IdentNumber = 0x0B22, CfgData = new byte[] { 0x10, 0x20 }, UserPrmData = new byte[] { 0x05 }, Distance = 55 },
            new SimStation { Address = 7, Name = "Sensor 7", IdentNumber = 0x0C33, CfgData = new byte[] { 0x13 }, Distance = 90 }
        };

        public static SimStation Master { get { return Stations[0]; } }

        /// <summary>
        /// The stand-in's setting: with the environment variable TORSAZO_SIM_NO_MASTER set (not
        /// empty) the master is off the segment, which stays idle while no tester runs the master
        /// simulator (it then polls the slaves as the master does).
        /// </summary>
        public static bool NoMaster { get { return !string.IsNullOrEmpty(Environment.GetEnvironmentVariable("TORSAZO_SIM_NO_MASTER")); } }

        /// <summary>the channels whose tester runs the master simulator</summary>
        public static readonly HashSet<SimChannel> MasterSimulators = new HashSet<SimChannel>();

        public static bool Idle { get { lock (MasterSimulators) { return NoMaster && MasterSimulators.Count == 0; } } }

        public static SimStation Find(int address)
        {
            foreach (SimStation station in Stations)
            {
                if (station.Address == address)
                {
                    return station;
                }
            }
            return null;
        }

        /// <summary>
        /// Frames per bus cycle: a request and a response per slave, then the token.
        /// </summary>
        public static int FramesPerCycle { get { return (Stations.Length - 1) * 2 + 1; } }

        /// <summary>
        /// Frame k of the bus traffic since the start of a trace; number and time stamp follow from k.
        /// </summary>
        public static CTraceFrameBuffer Frame(uint k)
        {
            uint cycle = k / (uint)FramesPerCycle;
            int slot = (int)(k % (uint)FramesPerCycle);
            CTraceFrameBuffer frame = new CTraceFrameBuffer();
            frame.Data = new byte[256];
            frame.Header.FrameNumber = k + 1;
            // FrameId holds flags (8 repeated, 32 start trigger, 64 stop trigger), none for plain traffic
            ulong ns = (ulong)k * FrameSpacingNs;
            frame.Header.TimeStampSeconds = (uint)(ns / 1000000000ul);
            frame.Header.TimeStampNanoSeconds = (uint)(ns % 1000000000ul);
            if (slot == FramesPerCycle - 1)
            {
                // token from the master to itself (the only master)
                frame.Header.Pattern.ServiceType3 = 2;
                frame.Header.SourceAddress = NoSap | Master.Address;
                frame.Header.DestinationAddress = NoSap | Master.Address;
                return frame;
            }
            SimStation slave = Stations[1 + slot / 2];
            bool response = (slot % 2) == 1;
            byte[] data = slave.CyclicData(response, cycle);
            frame.Header.Pattern.ServiceType1 = 1;                    // data exchange
            frame.Header.Pattern.ServiceType2 = 10;                   // SRD high
            frame.Header.Pattern.ServiceType3 = 1;                    // SD2
            frame.Header.Pattern.ServiceType4 = (byte)(response ? 13 : 10);  // DL answer
            frame.Header.SourceAddress = NoSap | (response ? slave.Address : Master.Address);
            frame.Header.DestinationAddress = NoSap | (response ? Master.Address : slave.Address);
            frame.Header.DataLength = (ushort)data.Length;
            Array.Copy(data, frame.Data, data.Length);
            return frame;
        }

        /// <summary>
        /// A frame passes an address filter (flags 0-127 of the filter array, 1 = selected) when its
        /// source or destination is selected; with no address selected every frame passes.
        /// </summary>
        public static bool Passes(byte[] filter, CTraceFrameBuffer frame)
        {
            if (filter == null)
            {
                return true;
            }
            bool any = false;
            for (int i = 0; i < 128 && i < filter.Length; i++)
            {
                any |= filter[i] == 1;
            }
            int src = (int)(frame.Header.SourceAddress & 0xFF);
            int dst = (int)(frame.Header.DestinationAddress & 0xFF);
            return !any || (src < filter.Length && filter[src] == 1) || (dst < filter.Length && filter[dst] == 1);
        }
    }
}
