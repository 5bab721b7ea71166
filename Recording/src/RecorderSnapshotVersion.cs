using System;

namespace Recording
{
    public partial class Recorder
    {
        /// <summary>
        /// Major version of the snapshots this recorder writes and reads.
        /// </summary>
        public const int Recorder_Snapshot_Major = 1;

        /// <summary>
        /// Minor version of the snapshots this recorder writes.
        /// </summary>
        public const int Recorder_Snapshot_Minor = 0;
    }
}
