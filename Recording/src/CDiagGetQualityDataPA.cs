using System;
using System.Runtime.InteropServices;

namespace Recording
{
	/// <summary>
	/// holds a signal quality struct of PA devices
	/// </summary>

   [StructLayout(LayoutKind.Sequential, CharSet= CharSet.Ansi, Pack=2), Serializable]
   public struct CDiagGetQualityDataPA
   {
      /// <summary>
      /// Level value of last signal
      /// </summary>
      public UInt16 usLevel;
      
      /// <summary>
      /// minimal level value
      /// </summary>
      public UInt16 usMinLevel;

      /// <summary>
      /// time stamp of minimal level value
      /// </summary>
      public CpbDiagTimeStamp MinLevelTimeStamp;

      /// <summary>
      /// max level value
      /// </summary>
      public UInt16 usMaxLevel;

      /// <summary>
      /// time stamp of maximal level value
      /// </summary>
      public CpbDiagTimeStamp MaxQualTimeStamp;

      /// <summary>
      /// level of jitter
      /// </summary>
      public byte u8Jitter;

      /// <summary>
      /// max level of jitter
      /// </summary>
      public byte u8MaxJitter;

      /// <summary>
      /// time stamp of jitter
      /// </summary>
      public CpbDiagTimeStamp JitterTimeStamp;

      /// <summary>
      /// time stamp of max jitter
      /// </summary>
      public CpbDiagTimeStamp MaxJitterTimeStamp;
      
      /// <summary>
      /// the polarity switch usage
      /// </summary>
      public E_Polarity ePolarity;

      /// <summary>
      /// signed value
      /// </summary>
      public SByte i8BitrateDev;

      /// <summary>
      /// noise of PA devices
      /// </summary>
      public byte u8Noise;

      /// <summary>
      /// time of signal to rise
      /// </summary>
      public SByte u8RiseTime;
   }
}
