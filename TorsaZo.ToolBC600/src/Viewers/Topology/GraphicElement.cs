using System;
using System.Drawing;

namespace TorsaZo.ToolBC600.Viewers.Topology
{
    /// <summary>
    /// Base for everything drawn in the topology view. Hit-testing uses the bounding rectangle
    /// unless a subclass overrides HitTest; Region is only stored here and is filled in by
    /// subclasses when their location changes.
    /// </summary>
    public class GraphicElement
    {
        protected Point m_location;
        protected Size m_size;
        protected Font m_font;
        protected string m_text;
        protected Color m_foreColor;
        protected int m_tabIndex;
        protected bool m_visible;
        protected Region m_region;
        protected Image m_image;
        protected string m_toolTip;

        public event EventHandler LocationChanged;
        public event EventHandler SizeChanged;

        /// <summary>
        /// Default constructor.
        /// </summary>
        public GraphicElement()
        {
            // Every element starts with the same small 7 pt font; Station draws its labels with
            // it, so changing it changes the station text layout.
            m_font = new Font("Microsoft Sans Serif", 7.0f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            m_text = "";
            m_foreColor = SystemColors.ControlText;
            m_visible = true;
        }

        /// <summary>
        /// Constructor with image.
        /// </summary>
        /// <param name="image">Image for the graphic element.</param>
        public GraphicElement(Image image)
            : this()
        {
            // The image is assigned before Size so that the size follows the image's pixel size; a
            // null image leaves the size at zero.
            m_image = image;

            if (m_image != null)
            {
                // Goes through the property rather than the field so that SizeChanged is raised.
                Size = m_image.Size;
            }
        }

        /// <summary>
        /// Get/set the region of this graphic element.
        /// </summary>
        public Region Region
        {
            get
            {
                return m_region;
            }
            set
            {
                m_region = value;
            }
        }

        /// <summary>
        /// Get/set whether the object is visible.
        /// </summary>
        public bool Visible
        {
            get
            {
                return m_visible;
            }
            set
            {
                m_visible = value;
            }
        }

        /// <summary>
        /// Get/set the tab index.
        /// </summary>
        public int TabIndex
        {
            get
            {
                return m_tabIndex;
            }
            set
            {
                m_tabIndex = value;
            }
        }

        /// <summary>
        /// Get/set the foreground color.
        /// </summary>
        public Color ForeColor
        {
            get {
                return m_foreColor;
            }
            set
            {
                m_foreColor = value;
            }
        }

        /// <summary>
        /// Get/set the text on the object.
        /// </summary>
        public string Text
        {
            get {
                return m_text;
            }
            set
            {
                m_text = value;
            }
        }

        /// <summary>
        /// Get/set the font for the graphic element.
        /// </summary>
        public Font Font
        {
            get {
                return m_font;
            }
            set
            {
                m_font = value;
            }
        }
       
        /// <summary>
        /// Get/set the size of the object.
        /// </summary>
        public Size Size
        {
            get
            {
                return m_size;
            }
            set
            {
                // The event is raised only on a real change, so assigning the same size twice
                // notifies listeners once.
                if (!m_size.Equals(value))
                {
                    m_size = value;
                    OnSizeChanged(new EventArgs());
                }
            }
        }

        /// <summary>
        /// Get/set the location of the object.
        /// </summary>
        public Point Location
        {
            get
            {
                return m_location;
            }
            set
            {
                // Subclasses rebuild their shapes in OnLocationChanged, which therefore runs only
                // when the point actually moves. An element placed at (0,0) from the start never
                // gets the callback and keeps no shapes.
                if (!m_location.Equals(value))
                {
                    m_location = value;               
                    OnLocationChanged(new EventArgs());
                }
            }
        }

        /// <summary>
        /// Get the left coordinate of the object.
        /// </summary>
        public int Left
        {
            get
            {
                return m_location.X;
            }
        }

        /// <summary>
        /// Get the top coordinate of the object.
        /// </summary>
        public int Top
        {
            get
            {
                return m_location.Y;
            }
        }

        /// <summary>
        /// Get the bottom coordinate of the object.
        /// </summary>
        public int Bottom
        {
            get
            {
                return m_location.Y + m_size.Height;
            }
        }

        /// <summary>
        /// Get the right coordinate of the object.
        /// </summary>
        public int Right
        {
            get
            {
                return m_location.X + m_size.Width;
            }
        }

        /// <summary>
        /// Get the height of the object.
        /// </summary>
        public int Height
        {
            get
            {
                return m_size.Height;
            }
        }

        /// <summary>
        /// Get the width of the object.
        /// </summary>
        public int Width
        {
            get
            {
                return m_size.Width;
            }
        }

        /// <summary>
        /// Get the client rectangle of the object.
        /// </summary>
        public Rectangle ClientRectangle
        {
            get
            {
                // Rebuilt on every call from the current location and size, so it is never stale.
                return new Rectangle(m_location, m_size); 
            }
        }

        /// <summary>
        /// Get/set the image of the object.
        /// </summary>
        public Image Image
        {
            get
            {
                return m_image;
            }
            set
            {
                m_image = value;
            }
        }

        /// <summary>
        /// Get/set the tooltip text of the object.
        /// </summary>
        public virtual string ToolTipText
        {
            get
            {
                return m_toolTip;
            }
            set
            {
                m_toolTip = value;
            }
        }

        /// <summary>
        /// Provide LocationChanged event.
        /// </summary>
        /// <param name="e">EventArgs.</param>
        protected virtual void OnLocationChanged(EventArgs e)
        {
            if (LocationChanged != null)
            {
                LocationChanged(this, e);
            }
        }

        /// <summary>
        /// Provide SizeChanged event.
        /// </summary>
        /// <param name="e">EventArgs.</param>
        protected virtual void OnSizeChanged(EventArgs e)
        {
            if (SizeChanged != null)
            {
                SizeChanged(this, e);
            }
        }

        /// <summary>
        /// Test hit.
        /// </summary>
        /// <param name="point">Point.</param>
        /// <returns>True if hit, or false otherwise.</returns>
        public virtual bool HitTest(Point point)
        {
            // Hidden elements never report a hit.
            return Visible && ClientRectangle.Contains(point);
        }

        /// <summary>
        /// Draw the graphic element.
        /// </summary>
        /// <param name="graphics">Graphics.</param>
        public virtual void Draw(Graphics graphics)
        {
            if (!Visible) return;

            if (m_image != null)
            {
                // The whole source image is stretched into the client rectangle, so an element
                // resized after construction draws the image scaled.
                graphics.DrawImage(m_image, ClientRectangle, new Rectangle(0, 0, m_image.Width, m_image.Height), GraphicsUnit.Pixel);
            }
        }

        /// <summary>
        /// Draw the graphic element with focus.
        /// </summary>
        /// <param name="graphics">Graphics.</param>
        public virtual void DrawFocused(Graphics graphics)
        {
            // Without an override, focused drawing looks the same as normal drawing.
            Draw(graphics);
        }
    }
}
