/*
 * Ties one SignalData snapshot to a 16-bit device ID and a time stamp.
 */
using System;

namespace TorsaZo.Core.Recorder.SignalLevelData
{
	public class SignalDataPerDevice
	{
		private UInt16 m_deviceId;
		private SignalData m_signalData;
		private DiagTimeStamp m_timestamp;

		public SignalDataPerDevice(UInt16 deviceId, SignalData signalData, DiagTimeStamp timestamp)
		{
			DeviceId = deviceId;
			SignalData = signalData;
			Timestamp = timestamp;
		}

		public UInt16 DeviceId
		{
			get
			{
				return m_deviceId;
			}
			private set { m_deviceId = value; }
		}

		public SignalData SignalData
		{
			get
			{
				return m_signalData;
			}
			private set { m_signalData = value; }
		}

		/// <summary>
		/// Unlike DeviceId and SignalData, the time stamp has a public setter and can change after
		/// construction.
		/// </summary>
		public DiagTimeStamp Timestamp
		{
			get
			{
				return m_timestamp;
			}
			set 
			{
				m_timestamp = value;
			}
		}
	}
}
