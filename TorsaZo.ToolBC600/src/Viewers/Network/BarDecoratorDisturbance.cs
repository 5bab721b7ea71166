using System.Drawing;
using System.Drawing.Drawing2D;

namespace TorsaZo.ToolBC600.Viewers.Network
{
	/// <summary>
	/// Draws a filled diamond at the disturbance value of a bar; a null or zero value draws
	/// nothing.
	/// </summary>
	public class BarDecoratorDisturbance : BarDecorator
	{
		/// <summary>
		/// Bar decorator width in pixel.
		/// </summary>
		protected const int WIDTH = 12;

		/// <summary>
		/// Creates a new BarDecoratorDisturbance instance for the
		/// specified bar and parent decorator.
		/// </summary>
		/// <param name="bar">
		/// Bar being decorated.
		/// </param>
		/// <param name="parentDecorator">
		/// Parent decorator of the bar decorator.
		/// </param>
		public BarDecoratorDisturbance(Bar bar, IDecorator parentDecorator)
			: base(bar, parentDecorator)
		{
			m_minimumWidth = WIDTH;
			m_bar.AddDecorator(this);
		}

		/// <summary>
		/// Draws the bar decoration.
		/// </summary>
		/// <param name="graphics">
		/// Graphics drawing surface.
		/// </param>
		public override void Draw(Graphics graphics)
		{
			// Normal and selected drawing look the same; only non-zero values are marked.
			if (m_value.HasValue && m_value.Value != 0)
			{
				this.DrawSelected(graphics);
			}
		}

		/// <summary>
		/// Draws the selected bar decoration.
		/// </summary>
		/// <param name="graphics">
		/// Graphics drawing surface.
		/// </param>
		public override void DrawSelected(Graphics graphics)
		{
			if (m_value.HasValue && m_value.Value != 0)
			{
				GraphicsPath path = GetDataGraphicsPath();
				if (path != null)
				{
					Color color = Color.FromArgb(190, Color.DarkBlue);
					graphics.FillPath(new SolidBrush(color), path);
				}
			}
		}

		/// <summary>
		/// Returns the graphics path of one data gliph.
		/// </summary>
		/// <returns>
		/// Returns the graphics path of one data gliph.
		/// </returns>
		private GraphicsPath GetDataGraphicsPath()
		{
			// Values outside the parent's displayed range give no shape. The comparison uses
			// lifted nullable operators, so a null value also counts as visible here; callers
			// check HasValue first.
			if (m_value < m_parentDecorator.MinDisplayedValue || m_value > m_parentDecorator.MaxDisplayedValue)
			{
				// Not visible
				return null;
			}
			else
			{
				float yPos = GetValueOnYAxis((float)m_value);
				// Centers the 12 pixel glyph horizontally within the bar.
				float xPos = m_bar.Left + (m_bar.Width - m_minimumWidth) / 2f;

				// Diamond 12 pixels wide and high, centered on the value's y position; the last
				// point repeats the first to close the outline.
				GraphicsPath path = new GraphicsPath(new PointF[]
                {
                    new PointF(xPos + 6, yPos-6),
                    new PointF(xPos+12, yPos),
                    new PointF(xPos+6, yPos+6),
                    new PointF(xPos, yPos),
                    new PointF(xPos+6, yPos-6) 
                },
				new byte[] { 1, 1, 1, 1, 1 },
				FillMode.Winding);
				path.CloseFigure();
				return path;
			}
		}
	}
}
