/*
 * Byte-sized selector: 0 for any channel, 1 for A, 2 for B.
 */
namespace Recording
{
	// E_ChanSelect
	public enum E_ChanSelect : byte
	{
		eCS_B = 0x02,
		eCS_A = 0x01,
		eCS_any = 0x00
	};
}
