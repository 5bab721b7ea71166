/*
 * Holds critical thresholds: one-byte limits for DC voltage, DC unbalance and jitter, plus a
 * 16-bit lower and upper AC threshold.
 */
using System;

namespace TorsaZo.Core.Recorder.SignalLevelData
{
	public class CriticalThresholdsPA
	{
		private byte m_critDCVoltageThreshold;
		private byte m_critDCUnbalanceThreshold;
		private UInt16 m_lowerACThreshold;
		private UInt16 m_upperACThreshold;
		private byte m_critJitterThreshold;

		public byte CritDCVoltageThreshold   { get { return m_critDCVoltageThreshold; } set { m_critDCVoltageThreshold = value; } }

		public byte CritDCUnbalanceThreshold { get { return m_critDCUnbalanceThreshold; } set { m_critDCUnbalanceThreshold = value; } }

		/// <summary>
		/// Each AC bound is set on its own, and neither setter compares it with the other.
		/// </summary>
		public UInt16 LowerACThreshold
		{
			get
			{
				return m_lowerACThreshold;
			}
			set 
			{
				m_lowerACThreshold = value;
			}
		}

		public UInt16 UpperACThreshold
		{
			get
			{
				return m_upperACThreshold;
			}
			set 
			{
				m_upperACThreshold = value;
			}
		}

		public byte CritJitterThreshold
		{
			get
			{
				return m_critJitterThreshold;
			}
			set 
			{
				m_critJitterThreshold = value;
			}
		}
	}
}
