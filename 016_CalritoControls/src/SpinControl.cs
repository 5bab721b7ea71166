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
            InitButton(m_buttonUp, "\u25B2", DockStyle.Top);
            InitButton(m_buttonDown, "\u25BC", DockStyle.Bottom);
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

        private void InitButton(Button button, string arrow, DockStyle dock)
        {
            button.Text = arrow;
            button.Font = new Font(Font.FontFamily, 5f);
            button.Padding = Padding.Empty;
            button.Margin = Padding.Empty;
            button.Dock = dock;
            button.Height = Height / 2;
            Controls.Add(button);
        }
    }
}
