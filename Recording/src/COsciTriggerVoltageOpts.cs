using System.Runtime.InteropServices;

namespace Recording
{
   /// <summary>
   /// voltage trigger options
   /// </summary>
   [StructLayout(LayoutKind.Sequential, Pack=1)]
   public struct COsciTriggerVoltageOpts
   {
      /// <summary>
      /// 1. level in mV
      /// </summary>
      public short i16VoltLevel1;
      /// <summary>
      /// 2. level in mV
      /// </summary>
      public short i16VoltLevel2;
     
      /// <summary>
      /// direction
      /// </summary>
      public byte bPositive;
      /// <summary>
      /// used channel
      /// </summary>
      public E_ChanSelect eChannel;
      /// <summary>
      /// position of trigger ( 0 - 100 %)
      /// </summary>
      public ushort u16TriggerPos;
   }
}
