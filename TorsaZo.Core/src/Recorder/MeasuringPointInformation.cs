/*
 * Holds one measuring point: its number, id, designation, segment, optional location, log file
 * path, qualification times and the measurement flags taken for it. Setters for Number,
 * Designation and SegmentName raise Changed, and the Location setter raises LocationChanged, each
 * only when the value really differs. The status strings ("X" or "-") and booleans are computed on
 * every read by scanning the flags of the held PBT3TakenMeasurements; TrendMeasured checks the log
 * file on disk instead. Clone and CopyFrom copy fields without raising events and share the same
 * taken-measurements object. AreEqual matches on Number alone, while CompareTo checks nearly every
 * field and returns only 0 or 1.
 */
using System;
using System.IO;

namespace TorsaZo.Core.Recorder
{
    public class MeasuringPointInformation : IComparable<MeasuringPointInformation>
    {
        //used for change notifications:
        public event EventHandler LocationChanged;
        /// <summary>
        /// Raised only by the Number, Designation and SegmentName setters; Id, LogFilePath, the
        /// qualification times and UpdateTakenMeasurements change state silently.
        /// </summary>
        public event EventHandler Changed;
        private string m_designation;
        /// <summary>
        /// Starts as "" under every constructor, unlike m_logFilePath, which only the parameterless
        /// constructor sets to "" and the other two leave null.
        /// </summary>
        private string m_segmentName = "";
        private ushort m_id;
        private uint m_number;
        /// <summary>
        /// Null means the point has no location; ToString then returns the designation without a
        /// suffix.
        /// </summary>
        ushort? m_location;
        string m_logFilePath;

        DateTime m_qualStartTime;
        DateTime m_qualStopTime;

        /// <summary>
        ///   Measure information for what has been measured
        /// </summary>
        private PBT3TakenMeasurements m_takenMeasurements = new PBT3TakenMeasurements();

        /// <summary>
        /// Shared markers returned by EDMeasured, QLMeasured and TrendMeasured: "X" when the
        /// measurement is present and "-" when it is not.
        /// </summary>
        static readonly string MEASUREMENT_MISSING = "-";
        static readonly string MEASUREMENT_EXISTS = "X";


        public MeasuringPointInformation()
        {
            m_designation = "";
            m_logFilePath = "";
        }

        /// <summary>
        /// Leaves Number at 0 and Location null; AreEqual, which matches on Number alone, treats
        /// all points built this way as equal.
        /// </summary>
        public MeasuringPointInformation(ushort id, string name)
        {
            m_id = id;
            m_designation = name;
        }


        /// <summary>
        /// Leaves Id at 0 and the log path null; TrendMeasured then reports "-" until LogFilePath
        /// is set.
        /// </summary>
        public MeasuringPointInformation(uint number, ushort? location, string name)
        {
            m_location = location;
            m_designation = name;
            m_number = number;
        }

        /// <summary>
        ///   Measure information number
        /// </summary>
        public uint Number
        {
            get { return m_number; }
            set
            {
                // The comparison keeps subscribers from firing on no-op writes, for example
                // setting Number to 7 when it is already 7.
                if (m_number != value)
                {
                    m_number = value;
                    OnChanged(EventArgs.Empty);
                }
            }
        }

        /// <summary>
        ///   Measure information designation
        /// </summary>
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
        ///   Segment name.
        /// </summary>
        public string SegmentName
        {
            get { return m_segmentName; }
            set
            {
                if (m_segmentName != value)
                {
                    m_segmentName = value;
                    OnChanged(EventArgs.Empty);
                }
            }
        }

        /// <summary>
        ///   Location value
        /// </summary>
        public ushort? Location
        {
            get { return m_location; }
            set
            {
                // Nullable comparison: null to 5 and 5 to null both count as a change, while null
                // to null does not.
                if (m_location != value)
                {
                    m_location = value;
                    // A location change raises only LocationChanged, never Changed, so listeners
                    // needing every edit must subscribe to both events.
                    OnLocationChanged(EventArgs.Empty);
                }
            }
        }

        /// <summary>
        ///   Measure information id
        /// </summary>
        public ushort Id
        {
            get { return m_id; }
            set { m_id = value; }
        }
        public string LogFilePath
        {
            get { return m_logFilePath; }
            set { m_logFilePath = value; }
        }
        /// <summary>
        /// Returns the live object, so flags added to it through AddMeasurementFlags change the
        /// status properties at once.
        /// </summary>
        public PBT3TakenMeasurements TakenMeasurements
        {
            get { return m_takenMeasurements; }
        }
        public DateTime QualStartTime
        {
            get { return m_qualStartTime; }
            set { m_qualStartTime = value; }
        }
        public DateTime QualStopTime
        {
            get { return m_qualStopTime; }
            set { m_qualStopTime = value; }
        }
        public string EDMeasured
        {
            get
            {
                if (m_takenMeasurements == null)
                    return MEASUREMENT_MISSING;

                // "X" as soon as any station's flags report a disturbance measurement; an empty
                // flag list gives "-".
                foreach (PBT3MeasurementFlags flag in m_takenMeasurements.FlagsArray)
                {
                    if (flag.IsDisturb)
                        return MEASUREMENT_EXISTS;
                }
                return MEASUREMENT_MISSING;
            }
        }
        public string QLMeasured
        {
            get
            {
                // String form of IsQLMeasured, so the two can never disagree.
                if (IsQLMeasured)
                    return MEASUREMENT_EXISTS;

                return MEASUREMENT_MISSING;
            }
        }
        /// <summary>
        /// Checks if QL was measured on the Measurement point
        /// </summary>
        public bool IsQLMeasured
        {
            get
            {
                if (m_takenMeasurements == null)
                    return false;

                // True when at least one station's flags mark a quality measurement; a null
                // collection or no flags gives false.
                foreach (PBT3MeasurementFlags flag in m_takenMeasurements.FlagsArray)
                {
                    if (flag.IsQuality)
                        return true;
                }

                return false;
            }
        }
        /// <summary>
        /// Checks if Trend was measured on the Measurment point
        /// </summary>
        public bool IsTrendMeasured
        {
            get
            {
                if (m_takenMeasurements == null)
                    return false;

                foreach (PBT3MeasurementFlags flag in m_takenMeasurements.FlagsArray)
                {
                    // Reads the logger flag, whereas TrendMeasured checks whether the log file
                    // exists, so the two can differ, for example when the flag is set but the file
                    // was deleted.
                    if (flag.IsLogger)
                        return true;
                }

                return false;
            }
        }
        public string TrendMeasured
        {
            get
            {
                // The result depends on the file system at the time of the call, not on any stored
                // flag. A null or empty path (no log) is missing.
                if (!string.IsNullOrEmpty(m_logFilePath))
                {
                    FileInfo fileInfo = new FileInfo(m_logFilePath);
                    if (fileInfo.Exists)
                        return MEASUREMENT_EXISTS;
                }

                return MEASUREMENT_MISSING;
            }
        }


        //////////////////////////////////////////////////////////////////////
        //   Operation
        //////////////////////////////////////////////////////////////////////
        protected virtual void OnLocationChanged(EventArgs e)
        {
            // The null check makes raising the event a no-op when nothing is subscribed; the
            // method is virtual so subclasses can override how it is raised.
            if (LocationChanged != null)
            {
                LocationChanged(this, e);
            }
        }

        protected virtual void OnChanged(EventArgs e)
        {
            if (Changed != null)
            {
                Changed(this, e);
            }
        }


        /// <summary>
        ///   Tests if two measure informations objects are equal.
        /// </summary>
        public static bool AreEqual(MeasuringPointInformation mi1, MeasuringPointInformation mi2)
        {
            // Same reference, including both null, is equal; exactly one null is not; otherwise
            // only Number counts, so two points numbered 7 with different designations are equal.
            if (Object.ReferenceEquals(mi1, mi2))
                return true;

            if (mi1 != null && mi2 != null)
                return mi1.Number == mi2.Number;

            return false;
        }

        /// <summary>
        /// With designation "MP" and location 3 this yields "MP-3"; with no location it yields
        /// "MP".
        /// </summary>
        public override string ToString()
        {
            if (m_location != null)
            {
                return string.Format("{0}-{1}", m_designation, m_location);
            }
            else
            {
                return m_designation;
            }
        }

        public MeasuringPointInformation Clone()
        {
            // The fresh instance has no event subscribers, and since CopyFrom skips the
            // qualification times, the clone keeps them at default(DateTime).
            MeasuringPointInformation mi = new MeasuringPointInformation();

            mi.CopyFrom(this);

            return mi;
        }

        /// <summary>
        /// performs a copy from another measure information.
        /// </summary>
        /// <param name="mi">source measure information.</param>
        public void CopyFrom(MeasuringPointInformation mi)
        {
            // Writes fields directly rather than through the setters, so no Changed or
            // LocationChanged event fires on the target; mi must not be null.
            m_designation = mi.Designation;
            m_segmentName = mi.SegmentName;
            m_location = mi.Location;
            m_id = mi.Id;
            m_number = mi.Number;
            m_logFilePath = mi.LogFilePath;
            // Copies the reference, so source and target share one PBT3TakenMeasurements and flags
            // added later through either show in both.
            m_takenMeasurements = mi.TakenMeasurements;
        }
        /// <summary>
        /// Replaces the reference without raising any event; a null argument makes the status
        /// getters report nothing measured.
        /// </summary>
        public void UpdateTakenMeasurements(PBT3TakenMeasurements takenMeasurements)
        {
            m_takenMeasurements = takenMeasurements;
        }

        /// <summary>
        /// Compare with another object
        /// </summary>
        public int CompareTo(MeasuringPointInformation other)
        {
            // Returns 0 only when every listed field matches and the flag lists match element by
            // element in order; SegmentName is not compared, and any difference gives 1, never a
            // negative value, so this tests equality rather than ordering.
            if (m_designation == other.Designation && m_id == other.Id && 
                m_location == other.Location && m_logFilePath == other.LogFilePath && 
                m_number == other.Number && m_qualStartTime == other.QualStartTime && m_qualStopTime == other.m_qualStopTime &&
                m_takenMeasurements.CompareTo(other.TakenMeasurements) == 0)
                return 0; //equal

            return 1; //not equal
        }
    }
}
