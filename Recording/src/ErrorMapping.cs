using System;

namespace Recording
{
    /// <summary>
    /// Maps a native recorder error code to the hexadecimal error number the application reports.
    /// </summary>
    public static class ErrorMapping
    {
        /// <summary>
        /// Base of the recorder's error numbers; error code 0 maps to the base itself.
        /// </summary>
        private const UInt32 ErrorBase = 0x80040000;

        /// <summary>
        /// The low 16 bits of the (signed) native code are added to the base: 0 gives "0x80040000",
        /// -1 gives "0x8004FFFF".
        /// </summary>
        public static string MapError(Int32 errorCode)
        {
            return String.Format("0x{0:X8}", ErrorBase | (UInt32)(errorCode & 0xFFFF));
        }
    }
}
