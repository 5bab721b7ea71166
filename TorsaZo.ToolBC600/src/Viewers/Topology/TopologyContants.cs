/*
 * Shared pixel dimensions for the topology drawing: Station uses the 90 x 59 size and CORNER_WIDTH
 * for its outline, and MeasuringPoint uses the measurement height and the bar and circle widths
 * for its shape.
 */
using System.Drawing;

namespace TorsaZo.ToolBC600.Viewers.Topology
{
    public static class TopologyContants
    {
        public const int WIRE_BEND_HEIGHT = 20;
        public const int STATION_HEIGHT = 59;
        public const int STATION_WIDTH = 90;
        public const int MEASUREMENT_HEIGHT = 35;
        public const int MEASUREMENT_LINE_WIDTH = 2;
        public const int MEASUREMENT_BULLET_WIDTH = 22;
        public static readonly Size CORNER_SIZE = new Size(20, 20);
        public const int CORNER_WIDTH = 20;
        public const int CORNER_HEIGHT = 20;
        public const int LINE_HEIGHT = 5;
        public const int INFO_TEXT_HEIGHT = 15;
    }
}
