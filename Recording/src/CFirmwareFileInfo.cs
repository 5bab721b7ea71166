using System;
using System.Runtime.InteropServices;

namespace Recording
{
   /// <summary>
   /// contains firmware file informations
   /// </summary>
   [StructLayout(LayoutKind.Sequential, CharSet=CharSet.Ansi, Pack=4)]
   public struct CFirmwareFileInfo
   {
      /// <summary>
      /// contains the compatible recooder tools
      /// </summary>
      public REC_ToolType ToolTypes;

      /// <summary>
      /// contains the reqired sw version
      /// </summary>
      public UInt32 SwVersion;

      /// <summary>
      /// contains the required hw verion
      /// </summary>
      public UInt32 HwVersion;

      /// <summary>
      /// contains the firmware typte
      /// </summary>
      public UInt32 FwType;
   }
}
