using System;

namespace TorsaZo.Core.Recorder
{
    /// <summary>
    /// A station of a topology measurement: the station data plus the measurement progress and
    /// the status flags whose bits make up TopoState.
    /// </summary>
    public class TopologyInformation : StationInformation
    {
        private ushort m_percentage;
        private bool m_isMeasured;
        private bool m_isManual;
        private bool m_isUncertain;

        public TopologyInformation(StationInformation stationInformation)
        {
            CopyFrom(stationInformation);
        }

        /// <summary>
        /// Measurement progress of the station in percent.
        /// </summary>
        public ushort Percentage
        {
            get { return m_percentage; }
            set { m_percentage = value; }
        }

        public bool IsMeasured
        {
            get { return m_isMeasured; }
            set { m_isMeasured = value; }
        }

        public bool IsManual
        {
            get { return m_isManual; }
            set { m_isManual = value; }
        }

        public bool IsUncertain
        {
            get { return m_isUncertain; }
            set { m_isUncertain = value; }
        }

        /// <summary>
        /// The flags as a topology status word.
        /// </summary>
        public TopologyState TopoState
        {
            get
            {
                TopologyState state = TopologyState.None;
                if (IsVisible) state |= TopologyState.Computed;
                if (m_isMeasured) state |= TopologyState.Installed;
                if (m_isManual) state |= TopologyState.Manual;
                if (m_isUncertain) state |= TopologyState.Removed;
                return state;
            }
        }
    }
}
