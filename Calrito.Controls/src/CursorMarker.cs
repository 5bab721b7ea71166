using System;
using System.Drawing;
using System.Windows.Forms;

namespace Calrito.Controls
{
    /// <summary>
    /// A small triangle pointing up at the item being updated. Play makes it blink until Stop.
    /// </summary>
    public class CursorMarker : Control
    {
        private readonly Timer m_timer = new Timer();
        private bool m_isLit = true;

        public CursorMarker()
        {
            SetStyle(ControlStyles.SupportsTransparentBackColor | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw, true);
            BackColor = Color.Transparent;
            ForeColor = Color.DarkOrange;
            m_timer.Interval = 300;
            m_timer.Tick += delegate { m_isLit = !m_isLit; Invalidate(); };
        }

        public void Play()
        {
            m_isLit = true;
            m_timer.Start();
            Invalidate();
        }

        public void Stop()
        {
            m_timer.Stop();
            m_isLit = true;
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (!m_isLit)
                return;
            Point[] triangle = { new Point(Width / 2, 0), new Point(Width - 1, Height - 1), new Point(0, Height - 1) };
            using (SolidBrush brush = new SolidBrush(ForeColor))
            {
                e.Graphics.FillPolygon(brush, triangle);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                m_timer.Dispose();
            base.Dispose(disposing);
        }
    }
}
