/*
 * Trace categories are single-bit ushort flags, and TraceClassCombinations names common unions of
 * them. Each union ORs TraceClass members and casts to ushort, because the OR yields a TraceClass
 * constant rather than the enum's underlying type.
 */
using System;

namespace TorsaZo.Configuration.Definitions
{
	[Flags]
	public enum TraceClass : ushort
	{
		BCTraceFrameCall = 0x0001,
		BCTraceFrameCallback = 0x0002,
		BCTraceDiagCall = 0x0004,
		BCTraceDiagCallback = 0x0008,
		BCTraceApplicationLevel = 0x0010,
		BCSystemTraceClassParamError = 0x0020,
		BCTraceRecorderLevel = 0x0040,
		BCTraceAnalyzerLevel = 0x0080
	}


	public enum TraceClassCombinations : ushort
	{

		/// <summary>
		/// ORs every flag except BCSystemTraceClassParamError (0x20), so the value is 0x00DF rather
		/// than 0x00FF.
		/// </summary>
		BCTraceAll = (ushort)(TraceClass.BCTraceFrameCall | TraceClass.BCTraceFrameCallback |
							TraceClass.BCTraceDiagCall | TraceClass.BCTraceDiagCallback |
							TraceClass.BCTraceRecorderLevel | TraceClass.BCTraceAnalyzerLevel |
							TraceClass.BCTraceApplicationLevel),

		BCTraceNothing = 0x00,

		BCTraceDllCalls = (ushort)(TraceClass.BCTraceFrameCall | TraceClass.BCTraceDiagCall),

		BCTraceDllCallbacks = (ushort)(TraceClass.BCTraceFrameCallback | TraceClass.BCTraceDiagCallback),

		BCTraceFrame = (ushort)(TraceClass.BCTraceFrameCall | TraceClass.BCTraceFrameCallback),

		BCTraceDiag = (ushort)(TraceClass.BCTraceDiagCall | TraceClass.BCTraceDiagCallback)
	}
}
