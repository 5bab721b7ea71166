using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace Recording
{
   /// <summary>
   /// Logger settings with Pack=1 and fixed-size ANSI strings; FilePath, sProjectName and
   /// sNetworkName take 260 characters and the other header strings take 80, so longer text is cut
   /// off when marshaled. Stations is a generic List, which the marshaler cannot copy into a native
   /// struct, so this type is only usable as managed data.
   /// </summary>
   [StructLayout(LayoutKind.Sequential, CharSet=CharSet.Ansi, Pack=1)]
   public struct CPBT3LoggerParam
   {
      /// <summary>
      /// list of stations
      /// </summary>
      public List <Byte> Stations;

      /// <summary>
      /// measurement interval
      /// </summary>
      public UInt16 TimeInterval;

      /// <summary>
      /// path & filename of trace file
      /// </summary>
      [MarshalAs( UnmanagedType.ByValTStr, SizeConst = 260)]
      public string FilePath;

      /// <summary>
      /// header for trace file
      /// </summary>
      [MarshalAs( UnmanagedType.ByValTStr, SizeConst = 80)]
      public string sCopyright;

      /// <summary>
      /// header for trace file
      /// </summary>
      [MarshalAs( UnmanagedType.ByValTStr, SizeConst = 80)]
      public string sVersion;

      /// <summary>
      /// header for trace file
      /// </summary>
      [MarshalAs( UnmanagedType.ByValTStr, SizeConst = 80)]
      public string sStartTime;

      /// <summary>
      /// header for trace file
      /// </summary>
      [MarshalAs( UnmanagedType.ByValTStr, SizeConst = 80)]
      public string sAuthor;

      /// <summary>
      /// header for trace file
      /// </summary>
      [MarshalAs( UnmanagedType.ByValTStr, SizeConst = 260)]
      public string sProjectName;

      /// <summary>
      /// header for trace file
      /// </summary>
      [MarshalAs( UnmanagedType.ByValTStr, SizeConst = 260)]
      public string sNetworkName;
   }
}
