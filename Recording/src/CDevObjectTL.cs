using System;
using System.Runtime.InteropServices;

namespace Recording
{
    /// <summary>
    /// test location stored in a BC-700, in a segment and at a station address
    /// </summary>
    public class CDevObjectTL : CDevObject
    {
        public int idSegment;
        public byte addrDev;
    }
}
