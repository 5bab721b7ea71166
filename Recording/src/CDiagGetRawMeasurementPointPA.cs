using System;
using System.Runtime.InteropServices;

namespace Recording
{
   /// <summary>
   /// for Pro.net devices
   /// </summary>
   [StructLayout(LayoutKind.Sequential, CharSet=CharSet.Ansi), Serializable]
   public struct CDiagGetRawMeasurementPointPA
   {
      /// <summary>
      /// logger data
      /// </summary>
      public CDiagGetMesPointInfo MesPointInfo;

      /// <summary>
      /// device measurement data and quality
      /// </summary>
      public CDiagGetMeasurementDataPA DevMsrmtDataAndQual;

      /// <summary>
      /// live station addresses
      /// </summary>
      public CDiagPBT3LiveStations LiveStationAddresses;
   }
}
