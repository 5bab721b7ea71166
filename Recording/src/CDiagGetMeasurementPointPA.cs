using System;
using System.Runtime.InteropServices;

namespace Recording
{
   /// <summary>
   /// holds informations about the bus state
   /// </summary>
   [StructLayout(LayoutKind.Sequential, CharSet= CharSet.Ansi), Serializable]
   public struct CDiagGetMeasurementPointPA
   {
      /// <summary>
      /// logger data
      /// </summary>
      public CDiagGetMesPointInfo MesPointInfo;

      /// <summary>
      /// device measurement data and quality
      /// </summary>
      public CDiagMeasurementDataAndQualPA DevMsrmtDataAndQual;

      /// <summary>
      /// topology data
      /// </summary>
      public CDiagGetPBT3TopoInfo TopoInfo;
   }
}
