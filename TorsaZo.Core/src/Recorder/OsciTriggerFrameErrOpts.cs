/*
 * Holds only the trigger position for a frame-error trigger.
 */
namespace TorsaZo.Core.Recorder
{
	public class OsciTriggerFrameErrOpts
	{
		private ushort m_tp;

		public ushort TriggerPos { get { return m_tp; }  set { m_tp = value; } }
	}
}
