using System;
using System.Drawing;
using System.Windows.Forms;

namespace Calrito.Controls
{
    /// <summary>
    /// A tool strip progress bar that writes its Text over the bar while IsTextVisible is set.
    /// </summary>
    public class ToolStripProgressBarWithText : ToolStripProgressBar
    {
        private const int WM_PAINT = 0x000F;

        private readonly TextPainter m_painter;
        private bool m_isTextVisible = true;

        public ToolStripProgressBarWithText()
        {
            m_painter = new TextPainter(this);
            ProgressBar.HandleCreated += delegate { m_painter.AssignHandle(ProgressBar.Handle); };
            ProgressBar.HandleDestroyed += delegate { m_painter.ReleaseHandle(); };
        }

        public bool IsTextVisible
        {
            get { return m_isTextVisible; }
            set { m_isTextVisible = value; ProgressBar.Invalidate(); }
        }

        public override string Text
        {
            get { return base.Text; }
            set { base.Text = value; ProgressBar.Invalidate(); }
        }

        /// <summary>
        /// Draws the text after the bar has painted itself.
        /// </summary>
        private class TextPainter : NativeWindow
        {
            private readonly ToolStripProgressBarWithText m_owner;

            public TextPainter(ToolStripProgressBarWithText owner)
            {
                m_owner = owner;
            }

            protected override void WndProc(ref Message m)
            {
                base.WndProc(ref m);
                if (m.Msg == WM_PAINT && m_owner.m_isTextVisible && !string.IsNullOrEmpty(m_owner.Text))
                {
                    ProgressBar bar = m_owner.ProgressBar;
                    using (Graphics graphics = bar.CreateGraphics())
                    {
                        TextRenderer.DrawText(graphics, m_owner.Text, bar.Font, bar.ClientRectangle, SystemColors.ControlText,
                            TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine);
                    }
                }
            }
        }
    }
}
