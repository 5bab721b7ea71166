/*
 * Holds the options of an external trigger: which edge fires it, the trigger position and a
 * minimum length.
 */
namespace TorsaZo.Core.Recorder
{
	public class OsciTriggerExtOpts
	{
		private bool m_redge;
		private ushort m_tp;
		private byte m_minl;

		public bool RisingEdge   { get { return m_redge; } set { m_redge = value; } }
		public ushort TriggerPos { get { return m_tp; }    set { m_tp = value; } }
		public byte MinLen       { get { return m_minl; }  set { m_minl = value; } }
	}
}
