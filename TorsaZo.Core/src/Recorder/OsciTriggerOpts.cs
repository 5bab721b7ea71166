/*
 * Groups the option sets of five trigger kinds (address, external, frame error, impulse and
 * voltage) in one object.
 */
namespace TorsaZo.Core.Recorder
{
	public class OsciTriggerOpts
	{
		private OsciTriggerAddrOpts m_addropts;
		private OsciTriggerExtOpts m_extopts;
		private OsciTriggerFrameErrOpts m_framerropts;
		private OsciTriggerImpulseOpts m_impulseopts;
		private OsciTriggerVoltageOpts m_voltopts;

		/// <summary>
		/// Every option set is created here, so a new instance starts with none null. The public
		/// setters can still replace any set, including with null.
		/// </summary>
		public OsciTriggerOpts()
		{
			Address = new OsciTriggerAddrOpts();
			ExtTrigger = new OsciTriggerExtOpts();
			FrameErr = new OsciTriggerFrameErrOpts();
			Impulse = new OsciTriggerImpulseOpts();
			Voltage = new OsciTriggerVoltageOpts();
		}

		public OsciTriggerAddrOpts Address      { get { return m_addropts; }    set { m_addropts = value; } }
		public OsciTriggerExtOpts ExtTrigger    { get { return m_extopts; }     set { m_extopts = value; } }
		public OsciTriggerFrameErrOpts FrameErr { get { return m_framerropts; } set { m_framerropts = value; } }
		public OsciTriggerImpulseOpts Impulse   { get { return m_impulseopts; } set { m_impulseopts = value; } }
		public OsciTriggerVoltageOpts Voltage   { get { return m_voltopts; }    set { m_voltopts = value; } }
	}
}
