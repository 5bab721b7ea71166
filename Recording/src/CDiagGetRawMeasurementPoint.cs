using System;
using System.Runtime.InteropServices;

namespace Recording
{
   /// <summary>
   /// holds the informations about a measurement point and data of slaves in
   /// measurement point
   /// </summary>
   [StructLayout(LayoutKind.Sequential, CharSet=CharSet.Ansi), Serializable]
   public struct CDiagGetRawMeasurementPoint
   {
      /// <summary>
      /// logger data
      /// </summary>
      public CDiagGetMesPointInfo MesPointInfo;

      /// <summary>
      /// device measurement data and quality
      /// </summary>
      public CDiagGetMeasurementData DevMsrmtDataAndQual;

      /// <summary>
      /// live station addresses
      /// </summary>
      public CDiagPBT3LiveStations LiveStationAddresses;
   }
}
