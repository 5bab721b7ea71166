using System;
using System.Runtime.InteropServices;

namespace Recording
{
   /// <summary>
   /// copy of CDiagGetQualityDataPerDevice
   /// difference : CDiagGetQualityDataPA contains all fields of union CDiagSlaveQualityUnion
   /// </summary>
   [StructLayout(LayoutKind.Sequential, CharSet= CharSet.Ansi, Pack=2), Serializable]
   public struct CDiagGetQualityDataPerDevicePA
   {
      /// <summary>
      /// dev_id
      /// </summary>
      public UInt16 usDeviceId;
      /// <summary>
      /// contains qualitydata
      /// </summary>
      public CDiagGetQualityDataPA qualityData;
      /// <summary>
      /// time of updated data
      /// </summary>
      public CpbDiagTimeStamp timeStamp;
   }
}
