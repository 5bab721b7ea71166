/*
 * Extends IMeasurement with network, project, segment and test-location data.
 */
using TorsaZo.Core;
using TorsaZo.Core.UploadMeasurements;

namespace TorsaZo.Wrappers.UploadMeasurements {

    public interface IMeasurementBC700 : IMeasurement {
        string NetworkName { get; set; }

        Project Project { get; }

        ushort SegmentId { get; }

        string SegmentName { get; set; }

        string TestLocationName { get; set; }

        void UpdateTestLocation(ushort id, ushort address, string name);

        /// <summary>
        /// SegmentId has no setter, so it can only change here, together with its name.
        /// </summary>
        void UpdateSegmentInfo(ushort segId, string segmentName);
    } // IMeasurementBC700

} // namespace TorsaZo.Wrappers.UploadMeasurements
