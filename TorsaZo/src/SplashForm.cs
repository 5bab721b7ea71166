/*
 * Shows the about box: the splash picture as background, with a bottom label holding the
 * application title and version. ShowAsAbout fills the caption and label and then blocks until the
 * box is closed. A click on the form or the label, or any key, closes it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using TorsaZo.Configuration.Definitions;

namespace TorsaZo
{
    /// <summary>
    /// The about box (Help, About): the splash picture with the application title and version.
    /// A click or a key closes it.
    /// </summary>
    public class SplashForm : Form
    {
        private readonly Label lblAbout;

        public SplashForm()
        {
            Image image = TorsaZo.Resources.Images.SplashScreen;
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            // The form sees key presses before its controls, so any key closes the box.
            this.KeyPreview = true;
            this.BackgroundImage = image;
            this.BackgroundImageLayout = ImageLayout.Stretch;
            // An image wider than 100 px sets the window to its own size; no image, or a narrower
            // one, gives 480 × 300.
            this.ClientSize = (image != null && image.Width > 100) ? image.Size : new Size(480, 300);

            lblAbout = new Label();
            lblAbout.BackColor = Color.Transparent;
            lblAbout.Dock = DockStyle.Bottom;
            lblAbout.Height = 60;
            lblAbout.TextAlign = ContentAlignment.MiddleCenter;
            // The label covers the bottom 60 px and takes the clicks there, so it closes the box
            // on its own.
            lblAbout.Click += delegate { Close(); };
            this.Controls.Add(lblAbout);
            this.Click += delegate { Close(); };
            this.KeyDown += delegate { Close(); };
        }

        /// <summary>
        /// Shows the about box modally.
        /// </summary>
        public void ShowAsAbout()
        {
            // Takes the title from the branding settings when they are loaded, else from
            // Application.ProductName.
            string title = BrandingSettings.Instance != null ? BrandingSettings.Instance.GetBrandingLanguage().ApplicationTitle : Application.ProductName;
            this.Text = TorsaZo.Resources.Translation.AboutFormTxt;
            lblAbout.Text = string.Format("{0}{1}{2}", title, Environment.NewLine, Application.ProductVersion);
            this.ShowDialog();
        }
    }
}
