/*
 * Pairs a device id and a timestamp with that device's QualityData.
 */
using System;

namespace TorsaZo.Core.Recorder
{
    public class QualityDataPerDevice
    {
        #region Fields

        private DiagTimeStamp m_timestamp;
        private UInt16 m_deviceId = 0;
        private QualityData m_qualityData = null;

        #endregion


        #region Ctor

        public QualityDataPerDevice(UInt16 deviceId, QualityData qualityData, DiagTimeStamp timestamp)
        {
            m_deviceId = deviceId;
            // Stores the given reference as is, so later changes to that QualityData show here;
            // null is accepted.
            m_qualityData = qualityData;
            m_timestamp = timestamp;
        }

        #endregion


        #region Properties

        public UInt16 DeviceId
        {
            get { return m_deviceId; }
            set { m_deviceId = value; }
        }

        public QualityData QualityData
        {
            get { return m_qualityData; }
            set { m_qualityData = value; }
        }

        public DiagTimeStamp Timestamp
        {
            get { return m_timestamp; }
            set { m_timestamp = value; }
        }

        #endregion
    }
}
