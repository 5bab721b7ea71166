namespace TorsaZo.ToolBC700.Viewers.Cable
{
    /// <summary>
    /// Result of the terminator test: terminator error, distance to the damage in metres,
    /// additional info bits (TermAdditionalInfo), 30 reserved bytes.
    /// </summary>
    public class CableTestTermSummary
    {
        public TermError eTerminatorError;
        public float fDamageLength;
        public ushort u16AdditionalInfo;
        public byte[] u8Reserved;
    }
}
