using System.Runtime.InteropServices;

namespace Recording
{
   /// <summary>
   /// contains trigger options to trigger on a device address
   /// </summary>
   [StructLayout(LayoutKind.Sequential, Pack=1)]
   public struct COsciTriggerAddrOpts
   {
      /// <summary>
      /// device address
      /// </summary>
      public byte u8DevAddress;
      /// <summary>
      /// position of trigger ( 0 - 100 %)
      /// </summary>
      public ushort u16TriggerPos;
   }
}
