using System;

namespace Recording
{
	/// <summary>
	/// The German notes mean unknown, current, old, new, old and new, in order.
	/// </summary>
	public enum E_SnapshotVersionCheck : uint // Version check
	{
		eSVC_Unknown = 0,	//Unbekannt
		eSVC_Ok = 1,		//Aktuell
		eSVC_OkOld = 2,		//Alt
		eSVC_OkNew = 3,		//Neu
		eSVC_Old = 4,		//Alt
		eSVC_New = 5		//Neu
	};
}
