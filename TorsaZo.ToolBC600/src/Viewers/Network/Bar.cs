/*
 * Models one bar in a network view as a rectangle made from a location and a size, plus text,
 * font, colour, tooltip and a selection flag that other code reads and sets. The bar does not
 * paint itself. It keeps a list of decorators and passes Draw or DrawSelected to each one, in the
 * order they were added, when the bar is visible and the decorator's parent is visible. Setting
 * Size or Location raises SizeChanged or LocationChanged only when the value actually changes, so
 * listeners can recompute layout. Adding a decorator can widen the bar to that decorator's minimum
 * width.
 */
using System;
using System.Collections.Generic;
using System.Drawing;

namespace TorsaZo.ToolBC600.Viewers.Network
{
    public class Bar
    {
        /// <summary>
        /// Width given to every new bar before any decorator widens it; the starting height is 1.
        /// </summary>
        public const int DEFAULT_BAR_WIDTH = 5;
        
        #region Events
        public event EventHandler LocationChanged;
        public event EventHandler SizeChanged;
        #endregion
        #region Fields
        protected bool m_visible = true;
        protected int m_id;
        protected PointF m_location;
        protected SizeF m_size;
        
        protected Font m_font;
        protected string m_text;
        protected Color m_foreColor;
        protected int m_tabIndex;
        /// <summary>
        /// The hit-test region stays null until it is set from outside, and nothing here derives it
        /// from ClientRectangle.
        /// </summary>
        protected Region m_region;
        protected string m_toolTip;
        protected bool m_isSelected;

        protected List<BarDecorator> m_barDecorators;
        #endregion
        #region Constructors
        public Bar(int id)
        {
            this.m_id = id;
            this.m_font = new Font("Microsoft Sans Serif", 7, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.m_barDecorators = new List<BarDecorator>();
            // Assigned through the property, so OnSizeChanged runs, including any override in a
            // derived class.
            this.Size = new Size(DEFAULT_BAR_WIDTH, 1);


        }
        #endregion
        #region Properties
        public int Id
        {
            get
            {
                return m_id;
            }
        }
        /// <summary>
        /// The region that shall be used for mouse hit testing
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

        public bool IsSelected
        {
            get { return m_isSelected; }
            set { m_isSelected = value; }
        }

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

        public int TabIndex
        {
            get { return m_tabIndex; }
            set { m_tabIndex = value; }
        }

        public Color ForeColor
        {
            get { return m_foreColor; }
            set { m_foreColor = value; }
        }

        public string Text
        {
            get { return m_text; }
            set { m_text = value; }
        }

        public Font Font
        {
            get { return m_font; }
            set { m_font = value; }
        }

        public SizeF Size
        {
            get { return m_size; }
            set
            {
                // The equality check stops repeated assignments of the same size from raising
                // SizeChanged.
                if (!m_size.Equals(value))
                {
                    m_size = value;
                    OnSizeChanged(new EventArgs());
                }
            }
        }

        public PointF Location
        {
            get { return m_location; }
            set 
            {
                if (!m_location.Equals(value))
                {
                    m_location = value;
                    OnLocationChanged(new EventArgs());
                }
            }
        }

        public float Left
        {
            get { return m_location.X; }
        }

        public float Top
        {
            get { return m_location.Y; }
        }

        /// <summary>
        /// Right and Bottom are location plus size; for example, a bar at (10, 20) of size 5 x 40
        /// has Right 15 and Bottom 60.
        /// </summary>
        public float Bottom
        {
            get { return m_location.Y + m_size.Height; }
        }

        public float Right
        {
            get { return m_location.X + m_size.Width; }
        }

        public float Height
        {
            get { return m_size.Height; }
        }

        public float Width
        {
            get { return m_size.Width; }
        }

        

        public RectangleF ClientRectangle
        {
            get
            {
                return new RectangleF(m_location, m_size);
            }
        }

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
        #endregion
        #region Methods

        protected virtual void OnLocationChanged(EventArgs e)
        {
            if (LocationChanged != null)
            {
                LocationChanged(this, e);
            }
        }

        protected virtual void OnSizeChanged(EventArgs e)
        {
            if (SizeChanged != null)
            {
                SizeChanged(this, e);
            }
        }

        public void AddDecorator(BarDecorator barDecorator)
        {
            // Adding the same decorator a second time is ignored.
            if (!m_barDecorators.Contains(barDecorator))
            {
                m_barDecorators.Add(barDecorator);
                // Widens the bar when the decorator needs more room, keeps the height and raises
                // SizeChanged; for example, a bar 5 wide that gets a decorator with MinimumWidth
                // 12 becomes 12 wide.
                if (this.Width < barDecorator.MinimumWidth)
                {
                    this.Size = new SizeF(barDecorator.MinimumWidth, this.Height);
                }
            }
        }

        public void RemoveDecorator(BarDecorator barDecorator)
        {
            // Removing a decorator does not shrink the width again, and removing one that is not
            // in the list does nothing.
            if (m_barDecorators.Contains(barDecorator))
            {
                m_barDecorators.Remove(barDecorator);
            }
        }

        public void Draw(Graphics graphics)
        {
            if (!m_visible)
            {
                return;
            }
            // Decorators draw in the order they were added, so later ones paint over earlier ones.
            foreach (BarDecorator barDecorator in m_barDecorators)
            {
                if (barDecorator.ParentDecorator.IsVisible)
                {
                    barDecorator.Draw(graphics);
                }
            }
        }

        /// <summary>
        /// Filters decorators the same way as Draw but uses each decorator's selected look. Neither
        /// method reads IsSelected, so the caller chooses which one to call.
        /// </summary>
        public void DrawSelected(Graphics graphics)
        {
            if (!m_visible)
            {
                return;
            }
            foreach (BarDecorator barDecorator in m_barDecorators)
            {
                if (barDecorator.ParentDecorator.IsVisible)
                {
                    barDecorator.DrawSelected(graphics);
                }
            }
        }
        #endregion
    }
}
