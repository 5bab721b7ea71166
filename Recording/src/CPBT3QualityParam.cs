using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace Recording
{
   /// <summary>
   /// Stations is a generic List, so this struct cannot be passed by value to native code through
   /// the marshaler.
   /// </summary>
   [StructLayout(LayoutKind.Sequential, CharSet=CharSet.Ansi, Pack=1)]
   public struct CPBT3QualityParam
   {
      /// <summary>
      /// measurement point id
      /// </summary>
      public UInt16 mesId;

      /// <summary>
      /// list of stations
      /// </summary>
      public List <Byte> Stations;
   }
}
