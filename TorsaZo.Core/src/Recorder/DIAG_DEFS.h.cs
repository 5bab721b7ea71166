/*
 * Device diagnostic colours; the values above zero are single bits, while red is zero.
 */
namespace TorsaZo.Core.Recorder
{
	public enum DEVICE_COLOURS
	{
		DIAG_DEVICE_COLOUR_RED		= 0x00,
		DIAG_DEVICE_COLOUR_YELLOW	= 0x01,
		DIAG_DEVICE_COLOUR_ORANGE	= 0x02,
		DIAG_DEVICE_COLOUR_GREEN	= 0x04,
		DIAG_DEVICE_COLOUR_BLUE		= 0x08
	}
}
