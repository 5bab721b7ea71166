using System;
using System.Runtime.InteropServices;

namespace Recording
{
   /// <summary>
   /// difference between this and CDiagGetQualityData is, that this contains a dev_id
   /// and is used to store a vector of quality values in CDiagGetQualityData
   /// </summary>
   [StructLayout(LayoutKind.Sequential, CharSet=CharSet.Ansi, Pack=2), Serializable]
   public struct CDiagGetQualityDataPerDevice
   {
      /// <summary>
      /// unique device identifier
      /// </summary>
      public UInt16 usDeviceId;
      /// <summary>
      /// overall quality information
      /// </summary>
      public CDiagGetQualityData qualityData;
      /// <summary>
      /// time stamp of complete struct data
      /// </summary>
      public CpbDiagTimeStamp timeStamp;
   }
}
