using System;
using System.Runtime.InteropServices;

namespace Recording
{
   /// <summary>
   /// quality summary of a segment
   /// </summary>
   [StructLayout(LayoutKind.Sequential, CharSet=CharSet.Ansi, Pack=2), Serializable]
   public struct CDiagGetQualitySummaryData
   {
      /// <summary>
      /// average quality value
      /// </summary>
      public UInt16 usAvgQuality;

      /// <summary>
      /// minimal quality value
      /// </summary>
      public UInt16 usMinQuality;

      /// <summary>
      /// time stamp of minimal quality
      /// </summary>
      public CpbDiagTimeStamp MinQualTimeStamp;

      /// <summary>
      /// maximal quality value
      /// </summary>
      public UInt16 usMaxQuality;

      /// <summary>
      /// time stamp of maximal quality
      /// </summary>
      public CpbDiagTimeStamp MaxQualTimeStamp;

      /// <summary>
      /// error sum of level errors
      /// </summary>
      public UInt16 usSumErrorsLevel;

      /// <summary>
      /// error sum of glitch errors
      /// </summary>
      public UInt16 usSumErrorsGlitch;

      /// <summary>
      /// error sum of edge errors
      /// </summary>
      public UInt16 usSumErrorsEdge;
   }
}
