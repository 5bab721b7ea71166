using System;
using System.Runtime.InteropServices;

namespace Recording
{
   /// <summary>
   /// holds summary of PA devices signal quality
   /// </summary>
   [StructLayout(LayoutKind.Sequential, CharSet=CharSet.Ansi, Pack=2), Serializable]
   public struct CDiagGetQualitySummaryDataPA
   {
      /// <summary>
      /// mean level value for all devices in bus
      /// </summary>
      public UInt16 usAvgLevel;
      
      /// <summary>
      /// minimum level value for all devices in bus
      /// </summary>
      public UInt16 usMinLevel;

      /// <summary>
      /// time of level error
      /// </summary>
      public CpbDiagTimeStamp MinLevelTimeStamp;

      /// <summary>
      /// maximum level value for all devices in bus
      /// </summary>
      public UInt16 usMaxLevel;

      /// <summary>
      /// time of max level value
      /// </summary>
      public CpbDiagTimeStamp MaxLevelTimeStamp;

      /// <summary>
      /// error summary of jitter
      /// </summary>
      public byte u8ErrorsJitterPA;

      /// <summary>
      /// error summary of bitrate deviation
      /// </summary>
      public byte u8ErrorsBitrateDevPA;

      /// <summary>
      /// error summary of noise
      /// </summary>
      public byte u8ErrorsNoisePA;
      
      /// <summary>
      /// error summary of rise time
      /// </summary>
      public byte u8ErrorsRiseTimePA;

      /// <summary>
      /// error summary of DC voltage
      /// </summary>
      public UInt16 usDCVoltage;
   }
}
