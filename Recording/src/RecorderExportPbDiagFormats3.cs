/*
 * Packed, serializable layouts: a parameter block of seven single-byte fields followed by 237
 * bytes, 244 in all; a topology parameter holding a list of station bytes; and a timestamp of two
 * UInt32 values.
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
	[Serializable]
	public struct CPbDPPrmData
	{
	 	public byte StationStatus;  
	 	public byte WdFact1; 
	 	public byte WdFact2; 
	 	public byte MinTsdr; 
	 	public byte IdentNumberHighByte; 
	 	public byte IdentNumberLowByte; 
	 	public byte GroupIdent; 
	 	/// <summary>
	 	/// UsrPrmData needs all 237 bytes when marshaled.
	 	/// </summary>
	 	[MarshalAs(UnmanagedType.ByValArray, SizeConst=237)] 
		public byte[] UsrPrmData; 
	};

	[StructLayout(LayoutKind.Sequential, Pack = 1)]
	public struct CPBT3TopoParam
	{
		public System.Collections.Generic.List<byte> Stations;
	};
	
	[StructLayout(LayoutKind.Sequential, Pack = 2)]
	[Serializable]
	public struct CpbDiagTimeStamp
	{
	 	public uint Seconds; 
	 	public uint NanoSeconds;       
	};
}
