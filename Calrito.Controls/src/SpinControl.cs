using System;
using System.Drawing;
using System.Windows.Forms;

namespace Calrito.Controls
{
    /// <summary>
    /// Two small stacked buttons, up and down, that step a value the owner keeps.
    /// </summary>
    public class SpinControl : UserControl
    {
        private readonly Button m_buttonUp = new Button();
        private readonly Button m_buttonDown = new Button();

        public event EventHandler ButtonUpPressed;
        public event EventHandler ButtonDownPressed;

        public SpinControl()
        {
            InitButton(m_buttonUp, true, DockStyle.Top);
            InitButton(m_buttonDown, false, DockStyle.Bottom);
            m_buttonUp.Click += delegate { if (ButtonUpPressed != null) ButtonUpPressed(this, EventArgs.Empty); };
            m_buttonDown.Click += delegate { if (ButtonDownPressed != null) ButtonDownPressed(this, EventArgs.Empty); };
        }

        public Button ButtonUp
        {
            get { return m_buttonUp; }
        }

        public Button ButtonDown
        {
            get { return m_buttonDown; }
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            m_buttonUp.Height = m_buttonDown.Height = Height / 2;
        }

        private void InitButton(Button button, bool isUp, DockStyle dock)
        {
            button.Padding = Padding.Empty;
            button.Margin = Padding.Empty;
            button.Dock = dock;
            button.Height = Height / 2;
            // The arrow is drawn over the button, filled while the button is enabled.
            button.Paint += delegate(object sender, PaintEventArgs e)
            {
                int middle = button.Width / 2, top = button.Height / 2 - 2, bottom = button.Height / 2 + 2;
                Point[] arrow = isUp
                    ? new Point[] { new Point(middle, top), new Point(middle + 4, bottom), new Point(middle - 4, bottom) }
                    : new Point[] { new Point(middle - 4, top), new Point(middle + 4, top), new Point(middle, bottom) };
                e.Graphics.FillPolygon(button.Enabled ? SystemBrushes.ControlText : SystemBrushes.GrayText, arrow);
            };
            Controls.Add(button);
        }
    }
}
