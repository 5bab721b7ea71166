using System.Runtime.InteropServices;

namespace Recording
{
   /// <summary>
   /// trigger on frame error
   /// </summary>
   [StructLayout(LayoutKind.Sequential, Pack=1)]
   public struct COsciTriggerFrameErrOpts
   {
      /// <summary>
      /// position of trigger ( 0 - 100 %)
      /// </summary>
      public ushort u16TriggerPos;
   }
}
