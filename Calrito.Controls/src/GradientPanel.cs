using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Calrito.Controls
{
    /// <summary>
    /// A panel whose background runs from FirstColor at the top to SecondColor at the bottom,
    /// outlined in ContourPenColor.
    /// </summary>
    public class GradientPanel : Panel
    {
        private Color m_firstColor = Color.White;
        private Color m_secondColor = Color.LightGray;
        private Color m_contourPenColor = SystemColors.ControlDark;

        public GradientPanel()
        {
            SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint, true);
        }

        public Color FirstColor
        {
            get { return m_firstColor; }
            set { m_firstColor = value; Invalidate(); }
        }

        public Color SecondColor
        {
            get { return m_secondColor; }
            set { m_secondColor = value; Invalidate(); }
        }

        public Color ContourPenColor
        {
            get { return m_contourPenColor; }
            set { m_contourPenColor = value; Invalidate(); }
        }

        protected override void OnPaintBackground(PaintEventArgs e)
        {
            base.OnPaintBackground(e);
            if (ClientRectangle.Width <= 0 || ClientRectangle.Height <= 0)
                return;

            using (LinearGradientBrush brush = new LinearGradientBrush(ClientRectangle, m_firstColor, m_secondColor, 90f))
            using (Pen pen = new Pen(m_contourPenColor))
            {
                e.Graphics.FillRectangle(brush, ClientRectangle);
                e.Graphics.DrawRectangle(pen, 0, 0, ClientRectangle.Width - 1, ClientRectangle.Height - 1);
            }
        }
    }
}
