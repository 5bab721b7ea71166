using System;
using System.Runtime.InteropServices;

namespace Recording
{
   /// <summary>
   /// holds information of current measurement point
   /// length of strings must be value+1 for string termination
   /// </summary>
   [Serializable]
   [StructLayout(LayoutKind.Sequential , CharSet=CharSet.Ansi)]

   public struct CDiagGetMesPointInfo
   {
      /// <summary>
      /// measurement point name
      /// </summary>
      [MarshalAs(UnmanagedType.ByValTStr, SizeConst= 41)]
      public string MesName;

      /// <summary>
      /// measurement location of the point
      /// </summary>
      public byte MesLocation;
      /// <summary>
      /// measurement point id
      /// </summary>
      public UInt16 MesId;
      /// <summary>
      /// name of the measured segment
      /// </summary>
      [MarshalAs(UnmanagedType.ByValTStr, SizeConst=24)]
      public string SegName;
      /// <summary>
      /// flags of taken measurements
      /// </summary>
      public CTakenMeasurements MesFlags;
      /// <summary>
      /// the logger filename
      /// </summary>
      [MarshalAs( UnmanagedType.ByValTStr,  SizeConst = 260)]
	   public string sLoggerFileName;
      /// <summary>
      /// is true, if signal quality of the measurement point was measured
      /// </summary>
      public bool bSQualMeasured;
      /// <summary>
      /// start of signal quality measurement
      /// </summary>
      public DateTime SQualStartTime;
      /// <summary>
      /// stop of signal quality measurement
      /// </summary>
      public DateTime SQualStopTime;
   }
}
