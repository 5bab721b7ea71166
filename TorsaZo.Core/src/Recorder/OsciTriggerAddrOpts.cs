/*
 * Holds a trigger position and a one-byte device address for an address trigger.
 */
namespace TorsaZo.Core.Recorder
{
	public class OsciTriggerAddrOpts
	{
		private ushort m_tp;
		private byte m_addr;

		public ushort TriggerPos { get { return m_tp; }    set { m_tp   = value; } }
		public byte DevAddress   { get { return m_addr; }  set { m_addr = value; } }
	}
}
