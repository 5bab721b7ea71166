using System;

namespace TorsaZo.Core.Recorder
{
    /// <summary>
    /// A bus station as the recorder's station table holds it (the managed mirror of
    /// Recording.CDiagGetStationInfo): address, name, ident number, distance and flags. Edits to
    /// Designation and IdNumber raise Changed, edits to Distance raise DistanceChanged and edits
    /// to IsVisible raise IsVisibleChanged.
    /// </summary>
    public class StationInformation : IComparable<StationInformation>
    {
        public event EventHandler Changed;
        public event EventHandler DistanceChanged;
        public event EventHandler IsVisibleChanged;

        private ushort? m_address;
        private string m_designation = "";
        private ushort? m_idNumber;
        private float m_distance;
        private bool m_isVisible = true;
        private bool m_isMaster;
        private bool m_isDoubleAddress;
        private bool m_isTakeOver;
        private REC_STATION_STATE m_state = REC_STATION_STATE.Unchanged;

        public StationInformation()
        {
        }

        public StationInformation(ushort? address, string designation, float distance)
        {
            m_address = address;
            m_designation = designation;
            m_distance = distance;
        }

        /// <summary>
        /// Bus address; null for the "all stations" entry of the selection lists.
        /// </summary>
        public ushort? Address
        {
            get { return m_address; }
            set { m_address = value; }
        }

        public string Designation
        {
            get { return m_designation; }
            set
            {
                if (m_designation != value)
                {
                    m_designation = value;
                    OnChanged(EventArgs.Empty);
                }
            }
        }

        /// <summary>
        /// PROFIBUS ident number; null when unknown.
        /// </summary>
        public ushort? IdNumber
        {
            get { return m_idNumber; }
            set
            {
                if (m_idNumber != value)
                {
                    m_idNumber = value;
                    OnChanged(EventArgs.Empty);
                }
            }
        }

        /// <summary>
        /// The address as an id, 0 when there is none.
        /// </summary>
        public ushort Id
        {
            get { return m_address ?? 0; }
        }

        /// <summary>
        /// Distance in meters where the station was recognized.
        /// </summary>
        public float Distance
        {
            get { return m_distance; }
            set
            {
                if (m_distance != value)
                {
                    m_distance = value;
                    OnDistanceChanged(EventArgs.Empty);
                }
            }
        }

        public bool IsVisible
        {
            get { return m_isVisible; }
            set
            {
                if (m_isVisible != value)
                {
                    m_isVisible = value;
                    OnIsVisibleChanged(EventArgs.Empty);
                }
            }
        }

        public bool IsMaster
        {
            get { return m_isMaster; }
            set { m_isMaster = value; }
        }

        public bool IsDoubleAddress
        {
            get { return m_isDoubleAddress; }
            set { m_isDoubleAddress = value; }
        }

        /// <summary>
        /// Set when a scanned station is to be taken over into the station list.
        /// </summary>
        public bool IsTakeOver
        {
            get { return m_isTakeOver; }
            set { m_isTakeOver = value; }
        }

        /// <summary>
        /// How the station compares with the station list of the tester after a scan.
        /// </summary>
        public REC_STATION_STATE State
        {
            get { return m_state; }
            set { m_state = value; }
        }

        protected virtual void OnChanged(EventArgs e)
        {
            if (Changed != null)
            {
                Changed(this, e);
            }
        }

        protected virtual void OnDistanceChanged(EventArgs e)
        {
            if (DistanceChanged != null)
            {
                DistanceChanged(this, e);
            }
        }

        protected virtual void OnIsVisibleChanged(EventArgs e)
        {
            if (IsVisibleChanged != null)
            {
                IsVisibleChanged(this, e);
            }
        }

        /// <summary>
        /// Two nulls or the same instance are equal; otherwise only the addresses are compared.
        /// </summary>
        public static bool AreEqual(StationInformation si1, StationInformation si2)
        {
            if (Object.ReferenceEquals(si1, si2))
                return true;

            if (si1 != null && si2 != null)
                return si1.Address == si2.Address;

            return false;
        }

        public override string ToString()
        {
            if (m_address != null)
            {
                return string.Format("{0} ({1})", m_designation, m_address);
            }
            return m_designation;
        }

        public StationInformation Clone()
        {
            StationInformation si = new StationInformation();
            // The new instance gets no event subscribers.
            si.CopyFrom(this);
            return si;
        }

        /// <summary>
        /// Copies every value of another station, without raising events.
        /// </summary>
        public void CopyFrom(StationInformation si)
        {
            m_address = si.Address;
            m_designation = si.Designation;
            m_idNumber = si.IdNumber;
            m_distance = si.Distance;
            m_isVisible = si.IsVisible;
            m_isMaster = si.IsMaster;
            m_isDoubleAddress = si.IsDoubleAddress;
            m_isTakeOver = si.IsTakeOver;
            m_state = si.State;
        }

        /// <summary>
        /// 0 when every value equals the other station's, else 1.
        /// </summary>
        public int CompareTo(StationInformation other)
        {
            if (other != null && m_address == other.Address && m_designation == other.Designation &&
                m_idNumber == other.IdNumber && m_distance == other.Distance && m_isVisible == other.IsVisible &&
                m_isMaster == other.IsMaster && m_isDoubleAddress == other.IsDoubleAddress && m_state == other.State)
                return 0;

            return 1;
        }
    }
}
