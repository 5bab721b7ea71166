/*
 * A 16-byte bit array followed by a status; because E_RTS_Status is byte-based, the status fills
 * exactly one byte in this packed layout.
 */
using System;
using System.Runtime.InteropServices;

namespace Recording
{
	[StructLayout(LayoutKind.Sequential, Pack = 2)]
	[System.Serializable]
	public struct CRtsData
	{
		[MarshalAs(UnmanagedType.ByValArray, SizeConst=16)]
		public byte[] RTSBits;
									
		public E_RTS_Status RTSStatus;
	};
	
	public enum E_RTS_Status : byte
	{
		eRTSS_NotMeasured = 0, //nicht gemessen
		eRTSS_Updated = 1,	   // aktuell [gemessen]
		eRTSS_Old = 2,	       // veraltet
		eRTSS_Error = 255	   // Fehler (sonstigre Fehler)
	};
}
