/*
 * Fixed-layout structures passed to and from native recorder code by the marshaler: search and
 * filter requests, instant and long-term recording parameters and status, and captured trace
 * frames. Each struct's pack value and SizeConst values decide its byte image, so field order,
 * packing and sizes must match the native side exactly. CSearchFrame embeds FilterParams by value,
 * and CTraceFrameBuffer puts a CTraceFrame header in front of a fixed payload array.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.Serialization.Formatters.Binary;

namespace Recording 
{
    // CSearchFrame
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct CSearchFrame
    {
        ///Public variables
        public REC_SearchMode pSearchMode;

        public Int32 lastFramePos;
        public Int32 iPos;

        public FilterParams pFilterParams;
    };

    // FilterParams
    [StructLayout(LayoutKind.Sequential, Pack=4)]
    public struct FilterParams
    {
        /// <summary>
        /// Every ByValArray is copied inline at its SizeConst length, and an array shorter than
        /// that makes Marshal.StructureToPtr throw, so allocate these at full size.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 181)]
        public byte[] filters;
        /// <summary>
        /// 65536 ushorts take 128 KiB inline, which makes FilterParams, and any CSearchFrame
        /// holding it, very large.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 65536)]
        public ushort[] Matrix;
        public UInt32 uiNumberLines;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
        public byte[] ActPosition;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
        public byte[] Length;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
        public byte[] Type;
    };

    // FltTrgFlags
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct FltTrgFlags
    {
        public Byte ucFilter;
        public Byte ucStrtTrg;
        public Byte ucStopTrg;
    };


    // InstParams
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct InstParams
    {
        public UInt32 bufferSize;
        /// <summary>
        /// ByValTStr keeps the string inline in a buffer of SizeConst characters; a longer string
        /// is cut to leave room for the terminating null.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 80)]
        public string sAuthor;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 260)]
        public string sProjectName;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 260)]
        public string sNetworkName;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 80)]
        public string sHwType;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 80)]
        public string sHwIdOfProbe;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 260)]
        public string sDescription;
        /// <summary>
        /// Marshaled as one byte instead of the default four-byte Win32 BOOL.
        /// </summary>
        [MarshalAs(UnmanagedType.U1)]
        public Boolean ringBuffer;
    };


    //LongTermParams
    [StructLayout(LayoutKind.Sequential, Pack=1)]
    public struct LongTermParams
    {
        public UInt32 ulFileSize;
        public UInt16 uiTimeInterval;

        public byte bRotationType;

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 260)]
        public String sDateAndTime;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 260)]
        public String sAuthor;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 260)]
        public String sProjectName;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 260)]
        public String sNetworkName;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 260)]
        public String sHwType;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 260)]
        public String sHwIdOfProbe;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 260)]
        public String sDescription;
        /// <summary>
        /// This string has no MarshalAs size, so it is marshaled as a pointer to a separate string
        /// rather than an inline buffer.
        /// </summary>
        public String sFileName;
    }

    //CurrentInstantInfo
    [StructLayout(LayoutKind.Sequential, Pack=1)]
    public struct CurrentInstantInfo
    {
        /// <summary>
        /// Also one byte, so with Pack = 1 uiFrameCount starts at offset 1.
        /// </summary>
        [MarshalAs(UnmanagedType.U1)]
        public Boolean bBufferFillState;
        public UInt32 uiFrameCount;
    };

    //CurrentLongTermInfo
    [StructLayout(LayoutKind.Sequential, Pack=1)]
    public struct CurrentLongTermInfo
    {
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 80)]
        public String tcFileName;
        public UInt32 uiFileSize;
        public UInt32 uiFrameCount;
    };

    //PatternType
    [StructLayout(LayoutKind.Explicit, Pack = 2)]
    public struct PatternType
    {
        [FieldOffset(0)]
        public Byte ServiceType1;
        [FieldOffset(1)]
        public Byte ServiceType2;
        [FieldOffset(2)]
        public Byte ServiceType3;
        [FieldOffset(3)]
        public Byte ServiceType4;
        /// <summary>
        /// Overlaps the four ServiceType bytes at offset 0, so Vector reads all four as one UInt32;
        /// on a little-endian host ServiceType1 = 0x01 and ServiceType2 = 0x02, with the other two
        /// 0, give Vector = 0x00000201.
        /// </summary>
        [FieldOffset(0)]
        public UInt32 Vector;
    };

    //CTraceFrame
    [StructLayout(LayoutKind.Sequential, Pack = 2)]
    public struct CTraceFrame
    {
        /// <summary>
        /// Pack = 2 leaves no gaps: Pattern sits at offset 12, DataLength at 28, and the header is
        /// 32 bytes.
        /// </summary>
        public UInt16 FrameId;
        public UInt16 ErrorCode;
        public UInt32 TimeStampSeconds;
        public UInt32 TimeStampNanoSeconds;
        public PatternType Pattern;
        public UInt32 SourceAddress;
        public UInt32 DestinationAddress;
        public UInt32 FrameNumber;
        public UInt16 DataLength;
        public UInt16 Reserved;
    };

    //CTraceFrameBuffer
    [StructLayout(LayoutKind.Sequential, Pack = 2)]
    public struct CTraceFrameBuffer
    {
        public CTraceFrame Header;
        /// <summary>
        /// The payload follows the 32-byte header directly, and all 256 bytes are copied whatever
        /// DataLength holds.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 256)]
        public byte[] Data;
    };

}
