/*
 * Draws a station of the topology as a fixed 90 x 59 bitmap with its designation and address
 * written over it, and supplies the points where wires and a measuring point attach. Those points
 * are computed on demand from Left, Bottom and the orientation flag, so they follow the current
 * location without caching. Changing Location rebuilds an outline Region in screen coordinates,
 * and DrawFocused fills it with a translucent tint over the normal drawing. The text and tooltip
 * depend on StationInformation being set.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using TorsaZo.ToolBC600.Resources;
using TorsaZo.Core.Recorder;

namespace TorsaZo.ToolBC600.Viewers.Topology
{
    public class Station : GraphicElement
    {
        /// <summary>
        /// Pixel offsets of the wire attachment points from the station's left edge and bottom.
        /// </summary>
        const int OFFSET_WIRE_IN = 5;
        const int OFFSET_WIRE_OUT = 7;

        const int OFFSET_ADDRESS_TEXT_X = 50;
        const int OFFSET_ADDRESS_TEXT_Y = 32;

        const int OFFSET_DESIGNATION_TEXT_X = 10;
        const int OFFSET_DESIGNATION_TEXT_Y = -1;

        StationInformation m_stationInformation;
        bool m_isleftToRight;

        /// <summary>
        /// Default constructor.
        /// </summary>
        public Station()
        {
            // Assigned to the field directly, so no SizeChanged is raised; Location stays (0,0)
            // and Region stays null until Location is set to another point.
            m_size = new System.Drawing.Size(TopologyContants.STATION_WIDTH, TopologyContants.STATION_HEIGHT);
        }

        /// <summary>
        /// Is left-to-right orientation.
        /// </summary>
        public bool IsLeftToRight
        {
            get
            {
                return m_isleftToRight;
            }
            set
            {
                m_isleftToRight = value;
            }
        }

        /// <summary>
        /// Get measurement point.
        /// </summary>
        public Point PointMeasurement
        {
            get 
            {

                // Either orientation gives the same point: Left + 7 - 22/2 = Left - 4, at Bottom,
                // which is 59 below Top.
                if( m_isleftToRight)
                    return new Point(Left + OFFSET_WIRE_OUT - TopologyContants.MEASUREMENT_BULLET_WIDTH/2, Bottom);


                return new Point(Left + OFFSET_WIRE_OUT - TopologyContants.MEASUREMENT_BULLET_WIDTH/2, Bottom);
            }
        }

        /// <summary>
        /// Get left-to-right wire in point.
        /// </summary>
        public Point PointIn
        {
            get
            {
                // Left-to-right, the wire enters at (Left+5, Bottom-5) and PointOut leaves at
                // (Left+7, Bottom-5). Otherwise it enters at (Left+2, Bottom-5) and leaves at
                // (Left+1, Bottom-5).
                if (m_isleftToRight)
                    return new Point(Left + OFFSET_WIRE_IN, Bottom - OFFSET_WIRE_IN);

                return new Point(Left + OFFSET_WIRE_OUT - OFFSET_WIRE_IN, Bottom - OFFSET_WIRE_IN);
            }
        }

        /// <summary>
        /// Get left-to-right wire out point.
        /// </summary>
        public Point PointOut
        {
            get
            {
                if (m_isleftToRight)
                    return new Point(Left + OFFSET_WIRE_OUT, Bottom - OFFSET_WIRE_IN);

                return new Point(Left + OFFSET_WIRE_OUT - OFFSET_WIRE_IN - 1, Bottom - OFFSET_WIRE_IN);
            }
        }

        /// <summary>
        /// Get/set station information.
        /// </summary>
        public StationInformation StationInformation
        {
            get 
            { 
                return m_stationInformation;
            }
            set
            {
                // Null and the same reference are ignored; changing the information raises no
                // event and triggers no redraw.
                if (value != null && m_stationInformation != value)
                {
                    m_stationInformation = value;
                }
            }
        }

        /// <summary>
        /// Get information text.
        /// </summary>
        public override string ToolTipText
        {
            get 
            {
                // Needs StationInformation to be set; there is no null check here.
                return m_stationInformation.Designation;
            }
        }

        #region Events

        protected override void OnLocationChanged(EventArgs e)
        {
            base.OnLocationChanged(e);

            GraphicsPath graphicsPath = new GraphicsPath();

            // The outline is given in the station's own coordinates. With CORNER_WIDTH 20, the
            // points run from (14,0) down the left side to (0,59), along the bottom with a notch
            // up to (14,49), across to (82,49), then up the right edge to (90,0).
            Point[] points = new Point[]
            { 
                new Point(TopologyContants.CORNER_WIDTH - 6, 0),
                new Point(TopologyContants.CORNER_WIDTH - 16, OFFSET_DESIGNATION_TEXT_X),
                new Point(TopologyContants.CORNER_WIDTH - 16, 25),
                new Point(TopologyContants.CORNER_WIDTH - 15, 25),
                new Point(TopologyContants.CORNER_WIDTH - 15, 28),
                new Point(0, 31),
                new Point(0, TopologyContants.STATION_HEIGHT),
                new Point(TopologyContants.CORNER_WIDTH - 13, TopologyContants.STATION_HEIGHT),
                new Point(TopologyContants.CORNER_WIDTH - 7, TopologyContants.STATION_HEIGHT - 6),
                new Point(TopologyContants.CORNER_WIDTH - 6, TopologyContants.STATION_HEIGHT - 4),
                new Point(TopologyContants.CORNER_WIDTH - 6, TopologyContants.STATION_HEIGHT - 10),
                new Point(TopologyContants.STATION_WIDTH - 8, TopologyContants.STATION_HEIGHT - 10),
                new Point(TopologyContants.STATION_WIDTH, TopologyContants.STATION_HEIGHT - 18),
                new Point(TopologyContants.STATION_WIDTH, 0)
            };

            // AddLines leaves the figure open; filling the Region closes it back from (90,0) to
            // (14,0).
            graphicsPath.AddLines(points);

            Matrix matrix = new Matrix();
            // Moves the local outline to the current position, so the Region matches where Draw
            // paints.
            matrix.Translate(Left, Top);
            graphicsPath.Transform(matrix);

            Region = new Region(graphicsPath);
        }

        #endregion

        #region Methods

        /// <summary>
        /// Draw the object.
        /// </summary>
        /// <param name="graphics">Graphics.</param>
        public override void Draw(Graphics graphics)
        {
            if (!Visible) return;

            // Scales the shared Images.Station bitmap to the client rectangle instead of using
            // Image, and does not call base.Draw.
            graphics.DrawImage(Images.Station, new Rectangle(m_location, m_size), new Rectangle(0, 0, Images.Station.Width, Images.Station.Height), GraphicsUnit.Pixel);

            if (m_stationInformation != null)
            {
                StringFormat stringFormat = new StringFormat();
                stringFormat.FormatFlags = StringFormatFlags.NoWrap;
                stringFormat.Trimming = StringTrimming.EllipsisCharacter;
                // The designation box is at (Left+10, Top-1), 70 wide and 59+1+1 = 61 tall; NoWrap
                // plus ellipsis trimming cuts long names to one line within it.
                graphics.DrawString(m_stationInformation.Designation, Font, Brushes.Black, 
                    new Rectangle(Left + OFFSET_DESIGNATION_TEXT_X, Top + OFFSET_DESIGNATION_TEXT_Y, Width - 20, Height - OFFSET_DESIGNATION_TEXT_Y + 1), stringFormat);

                // The address is drawn at a fixed point with no bounding box, so it is never
                // trimmed.
                graphics.DrawString(m_stationInformation.Address.ToString(), Font, Brushes.Black, Left + OFFSET_ADDRESS_TEXT_X, Top + OFFSET_ADDRESS_TEXT_Y);
            }
        }

        /// <summary>
        /// Draw the object with focus.
        /// </summary>
        /// <param name="graphics">Graphics.</param>
        public override void DrawFocused(Graphics graphics)
        {
            if (!Visible) return;

            // Runs GraphicElement.DrawFocused, which calls the overridden Draw here, so the full
            // station is painted before the tint.
            base.DrawFocused(graphics);

            // An alpha of 40 out of 255 keeps the overlay mostly transparent, so the station stays
            // visible beneath it.
            Color color = Color.FromArgb(40, 20, 100, 200);

            // Only OnLocationChanged sets Region, so a focused draw relies on Location having been
            // changed first.
            graphics.FillRegion(new SolidBrush(color), Region);
        }

        #endregion
    }
}
