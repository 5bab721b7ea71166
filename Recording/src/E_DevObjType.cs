/*
 * Byte-sized device-object kinds, with 0 reserved for unknown.
 */
using System.Runtime.Serialization.Formatters.Binary;

namespace Recording
{
	public enum E_DevObjType : byte
	{
		eOBJ_Unknown = 0,
		eOBJ_NW = 1,
		eOBJ_SEG = 2,
		eOBJ_TL = 3
	}
}
