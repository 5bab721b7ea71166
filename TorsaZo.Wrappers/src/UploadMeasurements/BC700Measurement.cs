using System;
using TorsaZo.Core;
using TorsaZo.Core.Recorder;

namespace TorsaZo.Wrappers.UploadMeasurements
{
    /// <summary>
    /// A measurement stored on a BC-700: besides the BC-600 data it carries the network, segment
    /// and test location the device recorded it for.
    /// </summary>
    public class BC700Measurement : Measurement, IMeasurementBC700
    {
        /// <summary>
        /// Default name of a listed measurement: type name and number.
        /// </summary>
        public static readonly string MeasurementNamePattern = "{0} {1}";

        private string m_networkName;

        /// <summary>
        /// Setting the name takes the network of that name in the project ProjectName names (in
        /// any project when it names none), as the network dialog looks a network up.
        /// </summary>
        public string NetworkName
        {
            get { return m_networkName; }
            set
            {
                m_networkName = value;
                Network = Array.Find(ProjectsManager.Instance.Networks, network =>
                    string.Equals(network.Name, value, StringComparison.OrdinalIgnoreCase) && (string.IsNullOrEmpty(ProjectName) ||
                    network.ParentProject != null && string.Equals(network.ParentProject.Name, ProjectName, StringComparison.OrdinalIgnoreCase)));
            }
        }

        /// <summary>
        /// The project of the chosen network.
        /// </summary>
        public Project Project
        {
            get { return Network != null ? Network.ParentProject : null; }
        }

        public ushort SegmentId { get; private set; }

        public string SegmentName { get; set; }

        public string TestLocationName { get; set; }

        /// <summary>
        /// True when the test location was read from the device rather than chosen by the user.
        /// </summary>
        public bool IsTLFromDevice { get; private set; }

        public void UpdateTestLocation(ushort id, ushort address, string name)
        {
            TestLocation = new MeasuringPointInformation(id, name) { Location = address, SegmentName = SegmentName };
            TestLocationName = name;
            IsTLFromDevice = true;
        }

        public void UpdateSegmentInfo(ushort segId, string segmentName)
        {
            SegmentId = segId;
            SegmentName = segmentName;
            if (TestLocation != null)
            {
                TestLocation.SegmentName = segmentName;
            }
        }
    }
}
