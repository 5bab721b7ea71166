/*
 * Holds oscilloscope samples as signed 16-bit arrays: one for mode 1C and one for each of channels
 * A and B in mode 2C.
 */
namespace TorsaZo.Core.Recorder
{
	public class OsciDataWaves
	{
		private short[] m_1C;

		private short[] m_2CA;
		private short[] m_2CB;

		public short[] Mode1C
		{
			get { return m_1C; }
			set { m_1C = value; }
		}

		public short[] Mode2C_ChannelA
		{
			get { return m_2CA; }
			set { m_2CA = value; }
		}

		public short[] Mode2C_ChannelB
		{
			get { return m_2CB; }
			set { m_2CB = value; }
		}
	}
}
