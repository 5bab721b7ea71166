using System;

namespace Recording
{
    /// <summary>
    /// Called while a stored measurement is uploaded from the tester.
    /// </summary>
    public delegate void SAMeasUploadProgressCallback(float fProgress, E_SAActionStatus eStatus);
}
