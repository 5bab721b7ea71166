/*
 * Holds one snapshot of signal measurements: the current, minimum and maximum level with time
 * stamps for the extremes, plus polarity, bitrate deviation, noise and rise time. It also holds
 * the current and maximum jitter with their own time stamps. The constructor takes every value and
 * all setters are private, so no property can be reassigned after construction. No code here
 * checks the minimum and maximum against the current level.
 */
using System;

namespace TorsaZo.Core.Recorder.SignalLevelData
{
	public class SignalData
	{
		private UInt16 m_signalLevel;
		private UInt16 m_MinSignalLevel;
		private UInt16 m_MaxSignalLevel;
		private DiagTimeStamp m_MaxLevelTimeStamp;
		private DiagTimeStamp m_MinLevelTimeStamp;
		private Polarity m_Polarity;
		/// <summary>
		/// Bitrate deviation and rise time are signed bytes, from -128 to 127, while noise and
		/// jitter are unsigned, from 0 to 255.
		/// </summary>
		private sbyte m_BitrateDev;
		private byte m_Noise;
		private sbyte m_RiseTime;
		private byte m_Jitter;
		/// <summary>
		/// Each jitter reading carries its own time stamp, separate from the level time stamps.
		/// </summary>
		private DiagTimeStamp m_JitterTimeStamp;
		private byte m_MaxJitter;
		private DiagTimeStamp m_MaxJitterTimeStamp;

		/// <summary>
		/// The minimum-level time stamp comes before the maximum-level one in the parameter list.
		/// Both have the same type, so swapped arguments would exchange them without any error.
		/// </summary>
		public SignalData(UInt16 signalLevel, UInt16 minSignalLevel, UInt16 maxSignalLevel, DiagTimeStamp minLevelTimeStamp, DiagTimeStamp maxLevelTimeStamp, Polarity polarity, sbyte bitrateDev, byte noise, sbyte riseTime, byte jitter, DiagTimeStamp jitterTimeStamp, byte maxJitter, DiagTimeStamp maxJitterTimeStamp)
		{
			SignalLevel = signalLevel;
			MinSignalLevel = minSignalLevel;
			MaxSignalLevel = maxSignalLevel;
			MaxLevelTimeStamp = maxLevelTimeStamp;
			MinLevelTimeStamp = minLevelTimeStamp;
			Polarity = polarity;
			BitrateDev = bitrateDev;
			Noise = noise;
			RiseTime = riseTime;
			Jitter = jitter;
			JitterTimeStamp = jitterTimeStamp;
			MaxJitter = maxJitter;
			MaxJitterTimeStamp = maxJitterTimeStamp;
		}

		public UInt16 SignalLevel
		{
			get
			{
				return m_signalLevel;
			}
			private set { m_signalLevel = value; }
		}

		public UInt16 MinSignalLevel
		{
			get
			{
				return m_MinSignalLevel;
			}
			private set { m_MinSignalLevel = value; }
		}

		public UInt16 MaxSignalLevel
		{
			get
			{
				return m_MaxSignalLevel;
			}
			private set { m_MaxSignalLevel = value; }
		}

		public DiagTimeStamp MaxLevelTimeStamp
		{
			get
			{
				return m_MaxLevelTimeStamp;
			}
			private set { m_MaxLevelTimeStamp = value; }
		}

		public DiagTimeStamp MinLevelTimeStamp
		{
			get
			{
				return m_MinLevelTimeStamp;
			}
			private set { m_MinLevelTimeStamp = value; }
		}

		public Polarity Polarity
		{
			get
			{
				return m_Polarity;
			}
			private set { m_Polarity = value; }
		}

		public sbyte BitrateDev
		{
			get
			{
				return m_BitrateDev;
			}
			private set 
			{
				m_BitrateDev = value;
			}
		}

		public byte Noise
		{
			get
			{
				return m_Noise;
			}
			private set 
			{
				m_Noise = value;
			}
		}

		public sbyte RiseTime
		{
			get
			{
				return m_RiseTime;
			}
			private set 
			{
				m_RiseTime = value;
			}
		}

		public byte Jitter
		{
			get
			{
				return m_Jitter;
			}
			private set 
			{
				m_Jitter = value;
			}
		}

		public DiagTimeStamp JitterTimeStamp
		{
			get
			{
				return m_JitterTimeStamp;
			}
			private set 
			{
				m_JitterTimeStamp = value;
			}
		}

		public byte MaxJitter
		{
			get
			{
				return m_MaxJitter;
			}
			private set 
			{
				m_MaxJitter = value;
			}
		}

		public DiagTimeStamp MaxJitterTimeStamp
		{
			get
			{
				return m_MaxJitterTimeStamp;
			}
			private set 
			{
				m_MaxJitterTimeStamp = value;
			}
		}
	}
}
