using System.Runtime.InteropServices;

namespace Recording
{
   /// <summary>
   /// contains external trigger options
   /// </summary>
   [StructLayout(LayoutKind.Sequential, Pack=1)]
   public struct COsciTriggerExtOpts
   {
      /// <summary>
      /// trigger on rising edge
      /// </summary>
      public bool bRisingEdge;
      /// <summary>
      /// minimum length of pulse
      /// </summary>
      public byte u8MinLen;
      /// <summary>
      /// position of trigger ( 0 - 100 %)
      /// </summary>
      public ushort u16TriggerPos;
   }
}
