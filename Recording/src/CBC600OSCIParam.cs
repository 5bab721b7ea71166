using System;
using System.Runtime.InteropServices;

namespace Recording
{
    /// <summary>
    /// parameters of an oscilloscope scan
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 4), Serializable]
    public struct CBC600OSCIParam
    {
        [MarshalAs(UnmanagedType.U1)]
        public bool bCalibrated;
        public E_OsciMode eMode;
        public float fTimeInterval;
        public E_OsciSamplingRate eSamplingRate;
        public E_OsciTriggerMode eTriggerMode;
        public COsciTriggerOpts triggerOpts;
    }
}
