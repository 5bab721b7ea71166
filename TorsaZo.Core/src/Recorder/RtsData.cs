/*
 * Pairs a raw array of RTS bits with an RTSStatus value; both can be set freely.
 */
namespace TorsaZo.Core.Recorder
{
	public class RtsData
	{
		private byte[] m_rtsBits;
		private RTSStatus m_RtsStatus;

		public byte[] RTSBits
		{
			get
			{
				return m_rtsBits;
			}
			set 
			{
				m_rtsBits = value;
			}
		}
		public RTSStatus RTSStatus
		{
			get
			{
				return m_RtsStatus;
			}
			set 
			{
				m_RtsStatus = value; 
			}
		}
	}
}
