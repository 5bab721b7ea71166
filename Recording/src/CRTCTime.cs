/*
 * Date and time held as single bytes from seconds up to month, then a two-byte year; Pack = 1
 * keeps the eight bytes in declared order with no padding.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.Serialization.Formatters.Binary;


namespace Recording
{
	//---------------------------------------
	//	Diag Frame Definitions
	//---------------------------------------
	[StructLayout(LayoutKind.Sequential, Pack = 1)]
	public struct CRTCTime
	{
		public byte ucSeconds;
		public byte ucMinutes;
		public byte ucHours;
		public byte ucDayOfWeek;
		public byte ucDay;
		public byte ucMonth;
		public UInt16 usYear;		
	};
}
