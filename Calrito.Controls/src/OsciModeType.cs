namespace Calrito.Controls
{
    /// <summary>
    /// The oscilloscope's channel mode: one trace (channel 0), or two traces (channels 1 and 2).
    /// </summary>
    public enum OsciModeType
    {
        OM_1Chan,
        OM_2Chan
    }
}
