using System;
using System.Runtime.InteropServices;

namespace Recording
{
   /// <summary>
   /// holds error notification
   /// </summary>
   [StructLayout(LayoutKind.Sequential, CharSet=CharSet.Ansi, Pack=4)]
   public struct CErrorNotification
   {
      /// <summary>
      /// holds the notification type ( eErrorNotificationType enum)
      /// </summary>
      public Int32 NotificationType;
      /// <summary>
      /// holds the error code depending on type
      /// </summary>
      public UInt16 ErrorCode;
   }
}
