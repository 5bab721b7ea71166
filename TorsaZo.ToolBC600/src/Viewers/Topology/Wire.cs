/*
 * Builds a wire between two points out of corner and line pieces, and draws it plain or focused.
 * BeginUpdate clears the pieces and sets a continuation point. Each AddCorner and AddLine call
 * places one piece relative to that point, moves the point to where the next piece attaches, and
 * adds the piece's rectangle to a shared path. EndUpdate then sets Location, Size and the hit-test
 * Region from that path, so the calls must come in that order. CreateDrawData runs the whole
 * sequence for a start and an end point.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using TopologyContants = TorsaZo.ToolBC600.Viewers.Topology.TopologyContants;

namespace TorsaZo.ToolBC600.Viewers.Topology
{
    public enum WireLine
    {
        Horizontal,
        Vertical
    }

    public enum WireCorner
    {
        TopLeft,
        TopRight,
        BottomLeft,
        BottomRight
    }

    public enum DrawDirection
    {
        Right,
        Left
    }

    public class Wire : GraphicElement
    {
        /// <summary>
        /// Pieces in the order they were added; Draw and DrawFocused paint them in this order.
        /// </summary>
        private List<WireDrawInfo> m_drawInfo;
        /// <summary>
        /// Union of every piece rectangle, and the only source EndUpdate uses for bounds and the
        /// hit region.
        /// </summary>
        private GraphicsPath m_imagePath;
        /// <summary>
        /// Where the next piece attaches; every AddCorner or AddLine call reads it and then moves
        /// it.
        /// </summary>
        private Point m_wireContinuationPoint;
        /// <summary>
        /// Left makes corners and horizontal lines extend leftwards from the continuation point;
        /// vertical lines ignore it.
        /// </summary>
        private DrawDirection m_direction;

        public Wire()
        {
            m_drawInfo = new List<WireDrawInfo>();
            m_imagePath = new GraphicsPath();
        }

        public DrawDirection Direction
        {
            get
            {
                return m_direction;
            }
            set
            {
                m_direction = value;
            }
        }

        public override string ToolTipText => Text;

        public override void Draw(Graphics graphics)
        {
            if (!Visible)
                return;

            foreach (WireDrawInfo drawInfo in m_drawInfo)
            {
                // Info pieces carry no image; they show the wire's Text centered in their
                // rectangle instead.
                if (drawInfo.ImageElement != ImageElement.Info)
                {
                    Image image = drawInfo.GetImage(false);
                    if (image != null)
                    {
                        // Scales the image from its top-left pixel to Width - 1 and Height - 1
                        // into the piece's destination rectangle.
                        graphics.DrawImage(
                            image,
                            drawInfo.DestRectangle,
                            0,
                            0,
                            image.Width - 1,
                            image.Height - 1,
                            GraphicsUnit.Pixel);
                    }
                }
                else
                {
                    var alignCenter = new StringFormat();
                    alignCenter.Alignment = StringAlignment.Center;
                    graphics.DrawString(Text, Font, new SolidBrush(ForeColor), drawInfo.DestRectangle, alignCenter);
                }
            }
        }

        /// <summary>
        /// Same pass as Draw, but it uses the Selected image variants and draws the Info text in
        /// bold.
        /// </summary>
        public override void DrawFocused(Graphics graphics)
        {
            if (!Visible)
                return;

            foreach (WireDrawInfo drawInfo in m_drawInfo)
            {
                if (drawInfo.ImageElement != ImageElement.Info)
                {
                    Image image = drawInfo.GetImage(true);
                    if (image != null)
                    {
                        graphics.DrawImage(
                            image,
                            drawInfo.DestRectangle,
                            0,
                            0,
                            image.Width - 1,
                            image.Height - 1,
                            GraphicsUnit.Pixel);
                    }
                }
                else
                {
                    var alignCenter = new StringFormat();
                    alignCenter.Alignment = StringAlignment.Center;
                    graphics.DrawString(
                        Text,
                        new Font(Font, FontStyle.Bold),
                        new SolidBrush(ForeColor),
                        drawInfo.DestRectangle,
                        alignCenter);
                }
            }
        }

        /// <summary>
        /// Tests against the Region built in EndUpdate, so empty parts of the wire's bounding box
        /// are not hits.
        /// </summary>
        public override bool HitTest(Point point)
        {
            return Visible && Region.IsVisible(point);
        }

        /// <summary>
        /// Starts a fresh build. It drops earlier pieces and resets the direction to Right, so a
        /// leftward build must set the direction after this call.
        /// </summary>
        public void BeginUpdate(Point startPoint)
        {
            m_drawInfo.Clear();
            m_imagePath.Reset();
            // Winding fill keeps overlapping piece rectangles inside the shape, so their shared
            // areas stay part of the region.
            m_imagePath.FillMode = FillMode.Winding;
            m_wireContinuationPoint = startPoint;
            m_direction = DrawDirection.Right;
        }

        public void EndUpdate()
        {
            // The float bounds are cast to int for Location and Size.
            RectangleF bounds = m_imagePath.GetBounds();

            Location = new Point((int)bounds.X, (int)bounds.Y);
            Size = new Size((int)bounds.Width, (int)bounds.Height);
            Region = new Region(m_imagePath);
        }

        public void AddCorner(WireCorner corner)
        {
            var destRectangle = Rectangle.Empty;
            WireDrawInfo drawInfo = null;

            // Each case places the corner from the continuation point and picks the next point.
            // The literal 5 matches the 5-pixel line thickness used in AddLine. A Left direction
            // shifts the rectangle by fixed offsets.
            switch (corner)
            {
                case WireCorner.BottomLeft:
                    destRectangle = new Rectangle(m_wireContinuationPoint, TopologyContants.CORNER_SIZE);
                    if (m_direction == DrawDirection.Left)
                    {
                        destRectangle.Offset(-20, -15);
                    }

                    drawInfo = new WireDrawInfo(ImageElement.CornerBottomLeft, destRectangle);

                    // The next piece starts at the corner's right edge, 5 above its bottom, so a
                    // 5-high horizontal line ends flush with the corner's bottom.
                    m_wireContinuationPoint = new Point(
                        drawInfo.DestRectangle.Right,
                        drawInfo.DestRectangle.Bottom - 5);
                    break;
                case WireCorner.BottomRight:
                    // Raised 15 above the continuation point (Y - 20 + 5). After a rightward
                    // horizontal line, that point is the line's top-right corner.
                    destRectangle = new Rectangle(new Point(m_wireContinuationPoint.X, m_wireContinuationPoint.Y - 20 + 5), TopologyContants.CORNER_SIZE);
                    if (m_direction == DrawDirection.Left)
                    {
                        destRectangle.Offset(-15, 15);
                    }

                    drawInfo = new WireDrawInfo(ImageElement.CornerBottomRight, destRectangle);

                    m_wireContinuationPoint = new Point(
                        drawInfo.DestRectangle.Right - 5,
                        drawInfo.DestRectangle.Top);
                    // Going left, the following horizontal line must end at this corner's left
                    // edge, so the point is set there, 5 above the bottom.
                    if (m_direction == DrawDirection.Left)
                    {
                        m_wireContinuationPoint = new Point(
                            destRectangle.Left,
                            destRectangle.Bottom - 5);
                    }
                    break;
                case WireCorner.TopLeft:
                    destRectangle = new Rectangle(new Point(m_wireContinuationPoint.X, m_wireContinuationPoint.Y - 20), TopologyContants.CORNER_SIZE);
                    if (m_direction == DrawDirection.Left)
                    {
                        destRectangle.Offset(-20, 20);
                    }

                    drawInfo = new WireDrawInfo(ImageElement.CornerTopLeft, destRectangle);

                    m_wireContinuationPoint = new Point(
                        drawInfo.DestRectangle.Right,
                        drawInfo.DestRectangle.Top);
                    if (m_direction == DrawDirection.Left)
                    {
                        m_wireContinuationPoint = new Point(
                            drawInfo.DestRectangle.Left,
                            drawInfo.DestRectangle.Bottom );
                    }
                    break;
                case WireCorner.TopRight:
                    destRectangle = new Rectangle(m_wireContinuationPoint, TopologyContants.CORNER_SIZE);
                    if (m_direction == DrawDirection.Left)
                    {
                        destRectangle.Offset(20, 20);
                    }

                    drawInfo = new WireDrawInfo(ImageElement.CornerTopRight, destRectangle);

                    // The next point is on the corner's bottom edge, 5 in from its right, where a
                    // 5-wide vertical line can begin.
                    m_wireContinuationPoint = new Point(
                        drawInfo.DestRectangle.Right - 5,
                        drawInfo.DestRectangle.Bottom);
                    break;
            }

            // An enum value that matches no case leaves drawInfo null, and AddDrawInfo ignores it.
            AddDrawInfo(drawInfo);
        }

        public void AddLine(WireLine line, int length)
        {
            AddLine(line, length, false);
        }

        /// <summary>
        /// Horizontal lines are 5 high and vertical ones 5 wide. With isAddLinkedInfo set, an Info
        /// text strip is added below the line.
        /// </summary>
        public void AddLine(WireLine line, int length, bool isAddLinkedInfo)
        {
            WireDrawInfo drawInfo = null;
            Point sourceLocation = m_wireContinuationPoint;
            Rectangle rect;
            switch (line)
            {
                case WireLine.Horizontal:
                    rect = new Rectangle(sourceLocation, new Size(length, 5));
                    if (m_direction == DrawDirection.Left)
                    {
                        // Going left, the line ends at the continuation point instead of starting
                        // there, and the point moves to its left end. Example: point (200,50) and
                        // length 60 give a rectangle from X 140 to 200 and the next point
                        // (140,50).
                        rect.Offset(-rect.Width, 0);
                    }

                    drawInfo = new WireDrawInfo(ImageElement.LineHorizontal, rect);

                    m_wireContinuationPoint = new Point(
                        drawInfo.DestRectangle.Right,
                        drawInfo.DestRectangle.Top);
                    if (m_direction == DrawDirection.Left)
                    {
                        m_wireContinuationPoint = rect.Location;
                    }
                    break;
                case WireLine.Vertical:
                    // Height is length + 5; direction is not consulted for vertical lines.
                    drawInfo = new WireDrawInfo(
                        ImageElement.LineVertical,
                        new Rectangle(sourceLocation, new Size(5, length + 5)));

                    m_wireContinuationPoint = new Point(
                        drawInfo.DestRectangle.Left,
                        drawInfo.DestRectangle.Bottom);
                    break;
            }

            AddDrawInfo(drawInfo);

            if (drawInfo != null && isAddLinkedInfo)
            {
                // The text strip sits 1 pixel below the line, is 20 wider on each side and is 15
                // high. It also goes into the path, so it counts for the bounds and for hit
                // testing.
                Rectangle rectLinkedInfo = new Rectangle(
                    drawInfo.DestRectangle.Left - 20,
                    drawInfo.DestRectangle.Bottom + 1,
                    drawInfo.DestRectangle.Width + 40,
                    15);

                WireDrawInfo drawInfoLinkedInfo = new WireDrawInfo(
                    ImageElement.Info,
                    rectLinkedInfo);

                AddDrawInfo(drawInfoLinkedInfo);
            }
        }

        /// <summary>
        /// Only the X of end is used. Example: start (100,50) and end (300,80) take the rightward
        /// branch with a line length of 300 - 100 - 40 = 160. Equal X takes the leftward branch,
        /// and a gap under 40 gives a line length of zero or less.
        /// </summary>
        public void CreateDrawData(Point start, Point end)
        {
            BeginUpdate(start);

            if (start.X < end.X)
            {
                BeginUpdate(start);
                AddCorner(WireCorner.BottomLeft);
                AddLine(WireLine.Horizontal, end.X - start.X - 40, true);
                AddCorner(WireCorner.BottomRight);
            }
            else
            {
                BeginUpdate(start);
                // Set after BeginUpdate, which would otherwise reset it to Right.
                m_direction = DrawDirection.Left;
                AddCorner(WireCorner.BottomRight);
                AddLine(WireLine.Horizontal, start.X - end.X - 40, true);
                AddCorner(WireCorner.BottomLeft);
            }

            EndUpdate();
        }

        /// <summary>
        /// Keeps the piece list and the path in step; null pieces are skipped.
        /// </summary>
        private void AddDrawInfo(WireDrawInfo drawInfo)
        {
            if (drawInfo != null)
            {
                m_drawInfo.Add(drawInfo);
                m_imagePath.AddRectangle(drawInfo.DestRectangle);
            }
        }
    }
}
