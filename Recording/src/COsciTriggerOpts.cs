/*
 * Overlays five trigger option structs at offset zero, so they share one block of bytes and
 * writing one overwrites the others.
 */
using System.Runtime.InteropServices;

namespace Recording
{
   /// <summary>
   /// trigger options
   /// </summary>
   [StructLayout(LayoutKind.Explicit, Pack=1)]
   public struct COsciTriggerOpts
   {
      /// <summary>
      /// Address.u8DevAddress shares byte zero with Impulse.u8Length, so reading a member other
      /// than the last one written reinterprets its bytes.
      /// </summary>
      [FieldOffset(0)]
      public COsciTriggerAddrOpts Address;

      [FieldOffset(0)]
      public COsciTriggerVoltageOpts Voltage;

      [FieldOffset(0)]
      public COsciTriggerFrameErrOpts FrameErr;
      
      [FieldOffset(0)] 
      public COsciTriggerImpulseOpts Impulse;
      
      [FieldOffset(0)]
      public COsciTriggerExtOpts ExtTrigger;
   }
}
