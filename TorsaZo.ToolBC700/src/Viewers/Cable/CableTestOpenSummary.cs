namespace TorsaZo.ToolBC700.Viewers.Cable
{
    /// <summary>
    /// Result of the open-cable test: damage found, cable length and distance to the damage in
    /// metres, impedance in ohm, flags, 31 reserved bytes.
    /// </summary>
    public class CableTestOpenSummary
    {
        public DamageType Damage;
        public float fCableLength;
        public float fDamageLength;
        public ushort u16Impedance;
        public CT_FLAGS u8Flags;
        public byte[] u8Reserved;
    }
}
