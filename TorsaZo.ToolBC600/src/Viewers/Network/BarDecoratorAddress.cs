using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using Calrito.Controls;

namespace TorsaZo.ToolBC600.Viewers.Network
{
	/// <summary>
	/// This decorator handles the Address data of the 
	/// ImageRenderer.
	/// </summary>
	public class BarDecoratorAddress : BarDecorator
	{
		/// <summary>
		/// Bar decorator width in pixel.
		/// </summary>
		public const int WIDTH = 21;

		/// <summary>
		/// Offset of bar decorator top to address decorator top in pixel.
		/// </summary>
		public const int OFFSET_TOP = 2;

		/// <summary>
		/// Offset of bar decorator bottom to x axis decorator bottom in pixel.
		/// </summary>
		public const int OFFSET_BOTTOM = 4;

		/// <summary>
		/// Address of the ellipsis item.
		/// </summary>
		public const int ELLIPSIS_ADDRESS = 65535;

		/// <summary>
		/// Label of the ellipsis item.
		/// </summary>
		public const string ELLIPSIS_ADDRESS_TEXT = "...";

		//if there is a measurement for the device this is set to true
		private bool m_isMeasurement;
		/// <summary>
		/// Bold pixel-sized font used only for the selected address label, shared by all instances.
		/// </summary>
		private static readonly Font X_AXIS_FONT_SELECTED = new Font("Microsoft Sans Serif", 9.9f, FontStyle.Bold, GraphicsUnit.Pixel);

		private RectangleF m_displayRectangle;
		private RectangleF m_measurementRectangle;       
		private StringFormat m_stringFormat;

		/// <summary>
		/// Creates a new BarDecoratorAddress instance for the specified
		/// bar and parent decorator.
		/// </summary>
		/// <param name="bar">
		/// Bar being decorated.
		/// </param>
		/// <param name="parentDecorator">
		/// Parent decorator of the bar decorator.
		/// </param>
		public BarDecoratorAddress(Bar bar, IDecorator parentDecorator)
			: base(bar, parentDecorator)
		{
			// Reserves the decorator width as the minimum bar width, so a bar is never laid out
			// narrower than the address label area.
			m_minimumWidth = WIDTH;

			// The label rectangles are cached, so they must be recomputed whenever the bar moves
			// or resizes; until then they stay empty.
			bar.LocationChanged += new EventHandler(bar_LocationChanged);
			bar.SizeChanged += new EventHandler(bar_SizeChanged);

			m_bar.AddDecorator(this);

			m_stringFormat = new StringFormat();
			m_stringFormat.Alignment = StringAlignment.Center;
			m_stringFormat.LineAlignment = StringAlignment.Far;

			// Replaces the bar's font with a 10 pixel regular font of the same family, which
			// affects everything drawn with the bar's font.
			m_bar.Font = new Font(m_bar.Font.Name, 10f, FontStyle.Regular, GraphicsUnit.Pixel);
		}

        /// <summary>
        /// Is any measurement result available..
        /// </summary>
		public bool IsMeasurement
		{
			get { return m_isMeasurement; }
			set { m_isMeasurement = value; }
		}

		/// <summary>
		/// Draws the bar decoration.
		/// </summary>
		/// <param name="graphics">
		/// Graphics drawing surface.
		/// </param>
		public override void Draw(Graphics graphics)
		{
			if (m_isMeasurement)
			{
				// The rounded frame marks a device that has a measurement; it uses the same
				// rectangle as the address text.
				RoundedRectangle rect = new RoundedRectangle(m_measurementRectangle, 3);
				rect.Draw(graphics, new Pen(SymbolRenderer.BRUSH));
				rect.Dispose();
			}
			// The ellipsis bar (address 65535) shows "..." instead of its number in normal
			// drawing.
			graphics.DrawString(m_bar.Id != ELLIPSIS_ADDRESS ? m_bar.Id.ToString() : ELLIPSIS_ADDRESS_TEXT, m_bar.Font, SymbolRenderer.BRUSH, m_displayRectangle, m_stringFormat);
		}

		/// <summary>
		/// Draws the selected bar decoration.
		/// </summary>
		/// <param name="graphics">
		/// Graphics drawing surface.
		/// </param>
		public override void DrawSelected(Graphics graphics)
		{
			if (m_isMeasurement)
			{
				RoundedRectangle rect = new RoundedRectangle(m_measurementRectangle, 3);
				rect.Draw(graphics, new Pen(SymbolRenderer.BRUSH_SELECTED, 2));
				rect.Dispose();
			}
			// Moved up one pixel so the larger bold font stays inside the same label area.
			RectangleF rectText = new RectangleF(m_displayRectangle.X, m_displayRectangle.Y - 1, m_displayRectangle.Width, m_displayRectangle.Height);
			// Unlike Draw, this prints the raw Id, so the ellipsis bar shows 65535 when selected.
			graphics.DrawString(m_bar.Id.ToString(), X_AXIS_FONT_SELECTED, SymbolRenderer.BRUSH_SELECTED, rectText, m_stringFormat);
		}

		/// <summary>
		/// Updates the display rectangle of the bar decoration.
		/// </summary>
		private void UpdateDisplayRectangle()
		{
			// A 14 pixel high band ending 2 pixels above the bar bottom: top = Bottom - 18 + 2, so
			// for Bottom 300 the band spans y 284 to 298.
			m_displayRectangle = new RectangleF(m_bar.Left, m_bar.Bottom - DecoratorAddress.HEIGHT + OFFSET_TOP, m_bar.Width, 14);
			m_measurementRectangle = m_displayRectangle;
		}

		// Event: Size of the bar changed
		private void bar_SizeChanged(object sender, EventArgs e)
		{
			UpdateDisplayRectangle();
		}

		// Event: Location of the bar changed
		private void bar_LocationChanged(object sender, System.EventArgs e)
		{
			UpdateDisplayRectangle();
		}
	}
}
