/*
 * Exception trace severities as distinct single-bit flags that combine into masks.
 */
using System;

namespace TorsaZo.Configuration.Definitions
{
	[Flags]
	public enum ExceptionTraceLevel : ushort
	{
		Warning = 0x0100,
		Error = 0x0800,
		Fatal = 0x1000,
		SystemTraceLevelError = 0x2000
	}
}
