/*
 * Holds one quality reading: the current value, the minimum and maximum with their timestamps, and
 * counters for level, glitch and edge errors. Values come from the constructor or the setters.
 */
using System;

namespace TorsaZo.Core.Recorder
{
    public class QualityData
    {
        #region Fields

        /// <summary>
        /// The timestamps are taken as the caller passes them. Nothing here validates them.
        /// </summary>
        private DiagTimeStamp m_minQualityTimestamp;
        /// <summary>
        /// Timestamp matching m_maxQuality.
        /// </summary>
        private DiagTimeStamp m_maxQualityTimestamp;
        /// <summary>
        /// UInt16, so each value and counter is limited to 0 through 65535.
        /// </summary>
        private UInt16 m_quality = 0;
        private UInt16 m_minQuality = 0;
        private UInt16 m_maxQuality = 0;
        private UInt16 m_errorsLevel = 0;
        private UInt16 m_errorsGlitch = 0;
        private UInt16 m_errorsEdge = 0;

        #endregion


        #region Ctor

        /// <summary>
        /// Nothing checks that MinQuality ≤ Quality ≤ MaxQuality or that the timestamps fit the
        /// values.
        /// </summary>
        public QualityData(UInt16 quality, UInt16 minQuality, DiagTimeStamp minQualityTimestamp,
                            UInt16 maxQuality, DiagTimeStamp maxQualityTimestamp, UInt16 errorsLevel, UInt16 errorsGlitch, UInt16 errorsEdge)
        {
            m_quality = quality;
            m_minQuality = minQuality;
            m_minQualityTimestamp = minQualityTimestamp;
            m_maxQuality = maxQuality;
            m_maxQualityTimestamp = maxQualityTimestamp;
            m_errorsLevel = errorsLevel;
            m_errorsGlitch = errorsGlitch;
            m_errorsEdge = errorsEdge;
        }

        #endregion


        #region Properties

        public UInt16 Quality
        {
            get { return m_quality; }
            set { m_quality = value; }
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

        public UInt16 ErrorsLevel
        {
            get { return m_errorsLevel; }
            set { m_errorsLevel = value; }
        }

        public UInt16 ErrorsGlitch
        {
            get { return m_errorsGlitch; }
            set { m_errorsGlitch = value; }
        }

        public UInt16 ErrorsEdge
        {
            get { return m_errorsEdge; }
            set { m_errorsEdge = value; }
        }

        #endregion
    }
}
