/*
 * Records, for one station address, which measurement types exist (quality, disturbance, logger)
 * and the timestamp of each. Quality and disturbance are fixed at construction; the logger flag
 * and its timestamp have setters and start as false and default. CompareTo treats two records as
 * equal only when every field matches.
 */
using System;

namespace TorsaZo.Core.Recorder
{
    public class PBT3MeasurementFlags : IComparable<PBT3MeasurementFlags>
    {
        private ushort m_stationAddress;
        //Quality
        private bool m_bQuality;
        private DiagTimeStamp m_qualityTimeStamp;
        //Disturbancy
        private bool m_bDisturb;
        private DiagTimeStamp m_disturbancyTimeStamp;
        //Logger
        private bool m_bLogger;
        /// <summary>
        /// Not set by the constructor; it stays at default until LoggerTimeStamp is assigned.
        /// </summary>
        private DiagTimeStamp m_loggerTimeStamp;

        /// <summary>
        /// The int flags are turned into booleans by Convert.ToBoolean, so 0 is false and any other
        /// value, for example 2 or -1, is true.
        /// </summary>
        public PBT3MeasurementFlags(ushort stationAddress, int isQuality, DiagTimeStamp qualityTimeStamp, int isDisturb, DiagTimeStamp disturbancyTimeStamp)
        {
            m_stationAddress = stationAddress;
            m_bQuality = Convert.ToBoolean(isQuality);
            m_qualityTimeStamp = qualityTimeStamp;
            m_bDisturb = Convert.ToBoolean(isDisturb);
            m_disturbancyTimeStamp = disturbancyTimeStamp;
        }

        #region Properties
        public ushort StationAddress
        {
            get
            {
                return m_stationAddress;
            }
        }
        public bool IsQuality
        {
            get
            {
                return m_bQuality;
            }
        }
        public DiagTimeStamp QualityTimeStamp
        {
            get
            {
                return m_qualityTimeStamp;
            }
        }
        public bool IsDisturb
        {
            get
            {
                return m_bDisturb;
            }
        }
        public DiagTimeStamp DisturbancyTimeStamp
        {
            get
            {
                return m_disturbancyTimeStamp;
            }
        }
        public bool IsLogger
        {
            get
            {
                return m_bLogger;
            }
            set
            {
                m_bLogger = value;
            }
        }
        public DiagTimeStamp LoggerTimeStamp
        {
            get
            {
                return m_loggerTimeStamp;
            }
            set
            {
                m_loggerTimeStamp = value;
            }
        }
        #endregion

        /// <summary>
        ///   Compares this measuring flags with <paramref name="other"/> measuring flags.
        /// </summary>
        public int CompareTo(PBT3MeasurementFlags other)
        {
            // Equality depends on DiagTimeStamp.CompareTo returning 0 for matching timestamps; any
            // mismatch gives 1, never a negative value, so this cannot be used for sorting.
            if (
                (m_stationAddress == other.StationAddress) &&
                (m_bQuality == other.IsQuality) &&
                (m_qualityTimeStamp.CompareTo(other.QualityTimeStamp) == 0) &&
                (m_bDisturb == other.IsDisturb) &&
                (m_disturbancyTimeStamp.CompareTo(other.DisturbancyTimeStamp) == 0) &&
                (m_bLogger == other.IsLogger) &&
                (m_loggerTimeStamp.CompareTo(other.LoggerTimeStamp) == 0))
                return 0; //equal

            return 1; //not equal
        }
    }




}
