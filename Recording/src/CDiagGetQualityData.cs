using System;
using System.Runtime.InteropServices;
using System.Xml.Serialization;

namespace Recording
{
   /// <summary>
   /// holds quality values of a segment
   /// </summary>
   [StructLayout(LayoutKind.Sequential, CharSet=CharSet.Ansi, Pack=2), Serializable]
   public struct CDiagGetQualityData
   {
      /// <summary>
      /// actual quality value
      /// </summary>
      public UInt16 usQuality;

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

      /// <summary>
      /// holds unused array
      /// </summary>
      [MarshalAs( UnmanagedType.ByValArray, SizeConst = 16)]
      [XmlIgnore()]
      public sbyte[] caUnused;
   }    
}
