using System.Drawing;
using System.Windows.Forms;

namespace TorsaZo
{
    /// <summary>
    /// The splash screen shown while the main window is built: a borderless window holding
    /// Images.SplashScreen, centred on the screen.
    /// </summary>
    public class SplashImageForm : Form
    {
        public SplashImageForm()
        {
            Image image = TorsaZo.Resources.Images.SplashScreen;
            this.FormBorderStyle = FormBorderStyle.None;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.ShowInTaskbar = false;
            this.BackgroundImage = image;
            this.BackgroundImageLayout = ImageLayout.Stretch;
            // Blank placeholder art is tiny, so the window keeps a readable size.
            this.ClientSize = (image != null && image.Width > 100) ? image.Size : new Size(480, 300);
        }

        /// <summary>
        /// Shows the splash screen without blocking; the caller goes on building the main window.
        /// </summary>
        public void ShowAsSplashScreen()
        {
            this.TopMost = true;
            this.Show();
            this.Refresh();
            Application.DoEvents();
        }

        /// <summary>
        /// Closes the splash screen once the main window is built.
        /// </summary>
        public void CloseSplashScreen()
        {
            this.Close();
            this.Dispose();
        }
    }
}
