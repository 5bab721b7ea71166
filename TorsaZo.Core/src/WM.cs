namespace TorsaZo.Core
{
    /// <summary>
    /// Window messages the main form reacts to, values as Win32 defines them.
    /// </summary>
    public enum WM
    {
        ENTERSIZEMOVE = 0x0231,
        EXITSIZEMOVE = 0x0232
    }
}
