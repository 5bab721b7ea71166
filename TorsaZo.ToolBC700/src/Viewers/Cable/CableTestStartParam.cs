namespace TorsaZo.ToolBC700.Viewers.Cable
{
    /// <summary>
    /// Start parameters of a cable test: network and segment ids, baud rate index, number of
    /// connectors and stations.
    /// </summary>
    public class CableTestStartParam
    {
        public short idNW;
        public short idSeg;
        public byte u8Baudrate;
        public byte u8NrOfConnectors;
        public byte u8NrOfStations;
    }
}
