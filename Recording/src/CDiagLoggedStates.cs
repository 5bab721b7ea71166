using System.Runtime.InteropServices;
using System.Collections.Generic;

namespace Recording
{
   /// <summary>
   /// holds a List of states (for TD application)
   /// </summary>
	[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi, Pack = 1)]
	public struct CDiagLoggedStates
	{
      /// <summary>
      /// holds list of CDiagDeviceState
      /// </summary>
		public List<CDiagDeviceState> loggedStates;
	}
}
