using System;
using System.Drawing;
using System.Windows.Forms;

namespace Calrito.Controls
{
    /// <summary>
    /// A borderless window that shows one control next to the mouse, such as the details of a
    /// tree node under the pointer. Only one is open at a time. The control shown belongs to the
    /// caller: it is taken back out of the window when the window closes.
    /// </summary>
    public class PopupContainerForm : Form
    {
        private const int CLOSE_DELAY_MILLISECONDS = 300;

        private static PopupContainerForm s_instance;

        private readonly Control m_content;
        private readonly Timer m_closeTimer = new Timer();

        private PopupContainerForm(Control content)
        {
            m_content = content;
            FormBorderStyle = FormBorderStyle.None;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.Manual;
            TopMost = true;
            BackColor = SystemColors.Info;
            Padding = new Padding(1);
            ClientSize = new Size(content.Width + 2, content.Height + 2);
            content.Location = new Point(1, 1);
            Controls.Add(content);

            m_closeTimer.Interval = CLOSE_DELAY_MILLISECONDS;
            m_closeTimer.Tick += CloseTimer_Tick;
        }

        /// <summary>
        /// Whether a popup is shown.
        /// </summary>
        public static bool IsOpen
        {
            get { return s_instance != null; }
        }

        protected override bool ShowWithoutActivation
        {
            get { return true; }
        }

        /// <summary>
        /// Shows the control with its top left corner at the screen point, closing any other popup.
        /// </summary>
        public static void Show(Control control, Point location)
        {
            Open(control, location);
        }

        /// <summary>
        /// Shows the control at the screen point's X, centred vertically on its Y.
        /// </summary>
        public static void ShowAlignedToMiddle(Control control, Point location)
        {
            Open(control, new Point(location.X, location.Y - (control.Height + 2) / 2));
        }

        /// <summary>
        /// Closes the popup at once.
        /// </summary>
        public static void CloseInstance()
        {
            PopupContainerForm instance = s_instance;
            s_instance = null;
            if (instance != null)
            {
                instance.m_closeTimer.Stop();
                instance.Controls.Remove(instance.m_content);
                instance.Close();
                instance.Dispose();
            }
        }

        /// <summary>
        /// Closes the popup shortly, once the mouse is not over it, so that the user can still move
        /// into it.
        /// </summary>
        public static void StartCloseInstance()
        {
            if (s_instance != null)
            {
                s_instance.m_closeTimer.Start();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                m_closeTimer.Dispose();
            base.Dispose(disposing);
        }

        private static void Open(Control control, Point location)
        {
            CloseInstance();
            PopupContainerForm instance = new PopupContainerForm(control);
            Rectangle screen = Screen.FromPoint(location).WorkingArea;
            // Kept inside the screen the point is on.
            instance.Location = new Point(
                Math.Max(screen.Left, Math.Min(location.X, screen.Right - instance.Width)),
                Math.Max(screen.Top, Math.Min(location.Y, screen.Bottom - instance.Height)));
            control.Visible = true;
            s_instance = instance;
            instance.Show();
        }

        private void CloseTimer_Tick(object sender, EventArgs e)
        {
            if (!Bounds.Contains(Control.MousePosition))
            {
                if (s_instance == this)
                    CloseInstance();
                else
                    m_closeTimer.Stop();
            }
        }
    }
}
