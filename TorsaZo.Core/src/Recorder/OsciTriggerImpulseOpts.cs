/*
 * Holds four byte-sized settings for an impulse trigger: length, mode, precharge and postcharge.
 * The code puts no range on any of them.
 */
namespace TorsaZo.Core.Recorder
{
	public class OsciTriggerImpulseOpts
	{
		private byte m_len;
		private byte m_mode;
		private byte m_postchg;
		private byte m_prechg;

		public byte Length     { get { return m_len; }     set { m_len   = value; } }
		public byte Mode       { get { return m_mode; }    set { m_mode  = value; } }
		public byte Postcharge { get { return m_postchg; } set { m_postchg = value; } }
		public byte Precharge  { get { return m_prechg; }  set { m_prechg = value; } }
	}
}
