using System.Runtime.InteropServices;

namespace Recording
{
   /// <summary>
   /// trigger on impulse ( printer )
   /// </summary>
   [StructLayout(LayoutKind.Sequential, Pack=1)]
   public struct COsciTriggerImpulseOpts
   {
      /// <summary>
      /// pulse length
      /// </summary>
      public byte u8Length;
      /// <summary>
      /// pulse mode
      /// </summary>
      public byte u8Mode;
      /// <summary>
      /// precharge length
      /// </summary>
      public byte u8Precharge;
      /// <summary>
      /// postcharge length
      /// </summary>
      public byte u8Postcharge;
   }
}
