namespace TorsaZo.ToolBC700.Viewers.Cable
{
    /// <summary>
    /// State of a cable test: state, step reached (0 open test, above 0 terminator test), last
    /// error and whether it passed.
    /// </summary>
    public class CableTestStatus
    {
        public CableState eState;
        public byte u8CurrentStep;
        public CableError eLastError;
        public bool bPassed;
    }
}
