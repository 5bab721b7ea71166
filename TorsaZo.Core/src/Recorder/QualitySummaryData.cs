/*
 * Holds the summary of quality readings: average, minimum and maximum with their timestamps, and
 * totals of level, glitch and edge errors. Nothing is computed here; the caller works out the
 * average and sums and passes them in.
 */
using System;

namespace TorsaZo.Core.Recorder
{
    public class QualitySummaryData
    {
        #region Fields

        private DiagTimeStamp m_minQualityTimestamp;
        private DiagTimeStamp m_maxQualityTimestamp;
        /// <summary>
        /// Stored as UInt16, so an average is kept as a whole number only.
        /// </summary>
        private UInt16 m_avgQuality = 0;
        private UInt16 m_minQuality = 0;
        private UInt16 m_maxQuality = 0;
        /// <summary>
        /// The sums are also UInt16, so a caller's total must fit within 0 through 65535 to be
        /// stored.
        /// </summary>
        private UInt16 m_sumErrorsLevel = 0;
        private UInt16 m_sumErrorsGlitch = 0;
        private UInt16 m_sumErrorsEdge = 0;

        #endregion


        #region Ctor

        /// <summary>
        /// Same parameter order as QualityData, with average and sums in place of current value and
        /// counters; nothing checks min ≤ average ≤ max.
        /// </summary>
        public QualitySummaryData(UInt16 avgQuality, UInt16 minQuality, DiagTimeStamp minQualityTimestamp,
                            UInt16 maxQuality, DiagTimeStamp maxQualityTimestamp, UInt16 sumErrorsLevel,
                            UInt16 sumErrorsGlitch, UInt16 sumErrorsEdge)
        {
            m_avgQuality = avgQuality;
            m_minQuality = minQuality;
            m_minQualityTimestamp = minQualityTimestamp;
            m_maxQuality = maxQuality;
            m_maxQualityTimestamp = maxQualityTimestamp;
            m_sumErrorsLevel = sumErrorsLevel;
            m_sumErrorsGlitch = sumErrorsGlitch;
            m_sumErrorsEdge = sumErrorsEdge;
        }

        #endregion


        #region Properties

        public UInt16 AvgQuality
        {
            get { return m_avgQuality; }
            set { m_avgQuality = value; }
        }
        public UInt16 MinQuality
        {
            get { return m_minQuality; }
            set { m_minQuality = value; }
        }

        public DiagTimeStamp MinQualityTimestamp
        {
            get { return m_minQualityTimestamp; }
            set { m_minQualityTimestamp = value; }
        }
        public UInt16 MaxQuality
        {
            get { return m_maxQuality; }
            set { m_maxQuality = value; }
        }

        public DiagTimeStamp MaxQualityTimestamp
        {
            get { return m_maxQualityTimestamp; }
            set { m_maxQualityTimestamp = value; }
        }

        public UInt16 SumErrorsLevel
        {
            get { return m_sumErrorsLevel; }
            set { m_sumErrorsLevel = value; }
        }

        public UInt16 SumErrorsGlitch
        {
            get { return m_sumErrorsGlitch; }
            set { m_sumErrorsGlitch = value; }
        }

        public UInt16 SumErrorsEdge
        {
            get { return m_sumErrorsEdge; }
            set { m_sumErrorsEdge = value; }
        }

        #endregion
    }
}
