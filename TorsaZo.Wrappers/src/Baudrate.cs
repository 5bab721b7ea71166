namespace TorsaZo.Wrappers
{
    /// <summary>
    /// Indexes into PBWrapper.Baudrate.
    /// </summary>
    public enum Baudrate
    {
        BAUDRATE_500000 = 4
    }
}
