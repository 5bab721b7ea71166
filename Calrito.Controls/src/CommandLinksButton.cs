using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Calrito.Controls
{
    /// <summary>
    /// A flat button in the style of a command link: an icon on the left, a bold title and a
    /// description under it.
    /// </summary>
    public class CommandLinksButton : Button
    {
        private const int SPACING = 6;

        private string m_title;
        private string m_description;
        private Image m_icon;
        private Size m_iconSize = new Size(32, 32);

        public CommandLinksButton()
        {
        }

        public CommandLinksButton(IContainer container)
            : this()
        {
            container.Add(this);
        }

        public string Title
        {
            get { return m_title; }
            set { m_title = value; Text = value; Relayout(); }
        }

        public string Description
        {
            get { return m_description; }
            set { m_description = value; Relayout(); }
        }

        public Image Icon
        {
            get { return m_icon; }
            set { m_icon = value; Relayout(); }
        }

        /// <summary>
        /// The size the icon is drawn in.
        /// </summary>
        public Size IconSize
        {
            get { return m_iconSize; }
            set { m_iconSize = value; Relayout(); }
        }

        public override Size GetPreferredSize(Size proposedSize)
        {
            Size title = TextRenderer.MeasureText(m_title ?? string.Empty, TitleFont);
            Size description = TextRenderer.MeasureText(m_description ?? string.Empty, Font);
            int textWidth = System.Math.Max(title.Width, description.Width);
            int height = System.Math.Max(m_iconSize.Height, title.Height + description.Height);
            return new Size(3 * SPACING + m_iconSize.Width + textWidth, 2 * SPACING + height);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            using (SolidBrush back = new SolidBrush(BackColor))
            {
                e.Graphics.FillRectangle(back, ClientRectangle);
            }
            Color textColor = Enabled ? ForeColor : SystemColors.GrayText;
            int left = SPACING;
            if (m_icon != null)
            {
                if (Enabled)
                    e.Graphics.DrawImage(m_icon, new Rectangle(new Point(left, SPACING), m_iconSize));
                else
                    using (Bitmap icon = new Bitmap(m_icon, m_iconSize))
                        ControlPaint.DrawImageDisabled(e.Graphics, icon, left, SPACING, BackColor);
            }
            left += m_iconSize.Width + SPACING;

            Rectangle textBounds = new Rectangle(left, SPACING, Width - left - SPACING, Height - 2 * SPACING);
            Size title = TextRenderer.MeasureText(m_title ?? string.Empty, TitleFont);
            TextRenderer.DrawText(e.Graphics, m_title, TitleFont, textBounds, textColor, TextFormatFlags.Left | TextFormatFlags.Top);
            textBounds.Y += title.Height;
            textBounds.Height -= title.Height;
            TextRenderer.DrawText(e.Graphics, m_description, Font, textBounds, textColor, TextFormatFlags.Left | TextFormatFlags.Top | TextFormatFlags.WordBreak);

            if (Focused && ShowFocusCues)
                ControlPaint.DrawFocusRectangle(e.Graphics, ClientRectangle);
        }

        private Font TitleFont
        {
            get { return new Font(Font.FontFamily, Font.Size * 1.2f, FontStyle.Bold); }
        }

        private void Relayout()
        {
            if (AutoSize && Parent != null)
                Parent.PerformLayout(this, "Bounds");
            Invalidate();
        }
    }
}
