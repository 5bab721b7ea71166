/*
 * Which waiting indicator is chosen: a progress display or rotating spokes.
 */
using System;

namespace TorsaZo.Core.Forms
{
    public enum WaitingControlSelected
    {
        Progress,
        RotateSpokes
    }
}
