using System.Drawing;
using System.Windows.Forms;

namespace Calrito.Controls
{
    /// <summary>
    /// A magnifier sign shown briefly at the point where the user zoomed in (+) or out (-).
    /// </summary>
    public class ZoomMarker : Control
    {
        private readonly Timer m_timer = new Timer();
        private bool m_isZoomIn;

        public ZoomMarker()
        {
            SetStyle(ControlStyles.SupportsTransparentBackColor | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw, true);
            m_timer.Interval = 400;
            m_timer.Tick += delegate { m_timer.Stop(); Visible = false; };
        }

        public void PlayZoomIn(Point point)
        {
            Play(point, true);
        }

        public void PlayZoomOut(Point point)
        {
            Play(point, false);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            int lens = Width * 2 / 3;
            using (Pen pen = new Pen(ForeColor, 2))
            {
                e.Graphics.DrawEllipse(pen, 1, 1, lens - 2, lens - 2);
                e.Graphics.DrawLine(pen, lens - 3, lens - 3, Width - 2, Height - 2);
                e.Graphics.DrawLine(pen, lens / 4, lens / 2, lens * 3 / 4, lens / 2);
                if (m_isZoomIn)
                    e.Graphics.DrawLine(pen, lens / 2, lens / 4, lens / 2, lens * 3 / 4);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                m_timer.Dispose();
            base.Dispose(disposing);
        }

        private void Play(Point point, bool isZoomIn)
        {
            m_isZoomIn = isZoomIn;
            Location = new Point(point.X - Width / 2, point.Y - Height / 2);
            Visible = true;
            BringToFront();
            Invalidate();
            m_timer.Stop();
            m_timer.Start();
        }
    }
}
