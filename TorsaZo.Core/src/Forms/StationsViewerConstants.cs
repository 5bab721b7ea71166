/*
 * Format strings and tooltip grid sizes for the stations viewer; NOT_MEASURED_VALUE is 0xFFFF, the
 * largest ushort, kept apart from measured readings.
 */
namespace TorsaZo.Core.Forms
{
	public static class StationsViewerConstants
	{
		public const string NUMBER_FORMAT = "N0";
		public const string FLOAT_FORMAT = "F1";
		public const string VOLTAGE_FORMAT = "{0:N2} V";
		public const string TIME_LONG_FORMAT = "HH:mm:ss.fff";
		public const int TOOLTIP_GRID_HEIGHT = 96;
		public const int TOOLTIP_GRID_WIDTH = 400;
		public const ushort NOT_MEASURED_VALUE = 0xFFFF;
	}
}
