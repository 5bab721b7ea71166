/*
 * Holds voltage trigger settings: the channel to watch, two levels, a trigger position and a
 * Positive byte.
 */
using System;

namespace TorsaZo.Core.Recorder
{
	public class OsciTriggerVoltageOpts
	{
		private byte m_positive;
		private ChanSelect m_channel;
		/// <summary>
		/// The levels are signed 16-bit values, so they can lie below zero.
		/// </summary>
		private Int16 m_level1;
		private Int16 m_level2;
		private UInt16 m_tp;

		public byte Positive      { get { return m_positive; }  set { m_positive = value; } }
		public ChanSelect Channel { get { return m_channel; }   set { m_channel = value; } }
		public Int16 VoltLevel1   { get { return m_level1; }    set { m_level1 = value; } }
		public Int16 VoltLevel2   { get { return m_level2; }    set { m_level2 = value; } }
		public UInt16 TriggerPos  { get { return m_tp; }        set { m_tp = value; } }
	}
}
