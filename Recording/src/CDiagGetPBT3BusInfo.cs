using System;
using System.Runtime.InteropServices;

namespace Recording
{
   /// <summary>
   /// holds diagnostic data
   /// </summary>
   [StructLayout(LayoutKind.Sequential, CharSet=CharSet.Ansi, Pack=2), Serializable]
   public struct CDiagGetPBT3BusInfo
   {
      /// <summary>
      /// current baudrate
      /// </summary>
      public UInt16 BaudRate;
      /// <summary>
      /// bus state
      /// </summary>
      public Int16 BusState;
      /// <summary>
      /// bus voltage RS-485
      /// </summary>
      public Int16 BusVoltage;
      /// <summary>
      /// current master address
      /// </summary>
	   public UInt16 MasterAddr;
      /// <summary>
      /// maximum cycle time
      /// </summary>
	   public UInt16 BusCycleTimeMax;
      /// <summary>
      /// actual cycle time
      /// </summary>
      public UInt16 BusCycleTimeAct;
      /// <summary>
      /// minimum cycle time
      /// </summary>
      public UInt16 BusCycleTimeMin;
      /// <summary>
      /// sums the errors
      /// </summary>
      public UInt16 ErrorCount;
      /// <summary>
      /// RTS data containing delay time, idle time, baud rate and ack time
      /// </summary>
      public CRtsData RTSData;
      /// <summary>
      /// PA plug voltage
      /// </summary>
      public UInt16 PlugVoltage;
      /// <summary>
      /// PA DC voltage (V * 100)
      /// </summary>
      public UInt16 DCVoltage_PA;
      /// <summary>
      /// PA bus state
      /// </summary>
      public UInt16 BusState_PA;
      /// <summary>
      /// true or false whether the master simulator is runnig
      /// </summary>
	   public UInt16 MasterSimulatorRunning;
   }
}
