/*
 * Picture box that, when Url looks like a web address, draws a translucent HotSpotImage over a
 * central hot spot of at most 50 by 50 pixels and pops up a link when the mouse enters that spot.
 * A 200 ms timer started in InitializeComponent fades the image in by raising its opacity on each
 * tick. m_hasPopup keeps one popup per visit to the hot spot and is cleared when the mouse leaves
 * the spot or the control. Clicking the popup's link starts IExplore.exe with the url.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;
using System.Drawing.Drawing2D;

namespace Calrito.Controls
{
    public class HotSpotPictureBox : PictureBox
    {
        private readonly ColorMatrix m_colorMatrix = new ColorMatrix();
        private readonly ImageAttributes m_imageAttr = new ImageAttributes();

        /// <summary>
        /// Alpha factor for the hot-spot image; it starts at 0.1 and timerHotSpot_Tick raises it to
        /// 0.5.
        /// </summary>
        float m_hotSpotOpacity = 0.1F;
        bool m_hasPopup;
        Image m_hotSpotImage;
        string m_url;
        const Int32 HOTSPOT_WIDTH = 50;
        const Int32 HOTSPOT_HEIGHT = 50;

        System.Windows.Forms.Timer timerHotSpot;

        #region Constructors

        public HotSpotPictureBox()
        {
            InitializeComponent();
        }

        #endregion

        #region Properties

        public string Url
        {
            get { return m_url; }
            // Null or empty values are ignored and keep the previous url; others are stored
            // lower-cased, which makes the prefix test in HasUrl case-insensitive.
            set
            {
                if (!String.IsNullOrEmpty(value))
                    m_url = value.ToLower();
            }
        }

        public Image HotSpotImage
        {
            get { return m_hotSpotImage; }
            set { m_hotSpotImage = value; }
        }

        bool HasUrl
        {
            get { return (m_url != null && (m_url.StartsWith("http:") || m_url.StartsWith("https:") || m_url.StartsWith("www."))); }
        }

        bool IsOverHotSpot
        {
            get
            {
                // MousePosition is in screen coordinates, so it is converted to client coordinates
                // before testing against the hot-spot rectangle.
                Point mousePos = new Point(MousePosition.X, MousePosition.Y);
                mousePos = this.PointToClient(mousePos);
                return GetRectangleHotSpot().Contains(mousePos);
            }
        }
        #endregion

        #region Methods

        protected override void OnPaint(PaintEventArgs pe)
        {
            base.OnPaint(pe);
            if (HasUrl)
            {

                if (m_hotSpotImage != null)
                {
                    // Red, green, blue and the w element stay at 1 so colours are unchanged;
                    // Matrix33 scales alpha, so at opacity 0.1 the image is drawn at a tenth of
                    // its alpha.
                    m_colorMatrix.Matrix00 = m_colorMatrix.Matrix11 = m_colorMatrix.Matrix22 = m_colorMatrix.Matrix44 = 1f;
                    m_colorMatrix.Matrix33 = m_hotSpotOpacity;
                    m_imageAttr.SetColorMatrix(m_colorMatrix);
                    pe.Graphics.DrawImage(m_hotSpotImage, GetRectangleHotSpot(), 0, 0, m_hotSpotImage.Width, m_hotSpotImage.Height, GraphicsUnit.Pixel, m_imageAttr);
                }
            }
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            // Clearing the flag lets the next entry into the hot spot open a new popup.
            m_hasPopup = false;

            Invalidate(GetRectangleHotSpot());
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);

            if (HasUrl)
            {
                if (IsOverHotSpot)
                {
                    if (!m_hasPopup)
                    {
                        // Setting the flag first means further moves inside the spot do not open
                        // more popups.
                        m_hasPopup = true;
                        LinkLabel link = new LinkLabel();
                        link.AutoSize = true;
                        link.Padding = new Padding(3);
                        link.Text = m_url;
                        link.LinkClicked += new LinkLabelLinkClickedEventHandler(link_LinkClicked);

                        // Get mouse position
                        Point mousePos = new Point(MousePosition.X, MousePosition.Y);
                        // The popup is placed at the mouse's screen position, not at a client
                        // coordinate.
                        PopupContainerForm.Show(link, mousePos);
                    }
                }
                else
                {
                    if (m_hasPopup)
                    {
                        m_hasPopup = false;
                    }
                }
                // The hot spot is repainted on every move over the control while a url is set,
                // whether or not the state changed.
                Invalidate(GetRectangleHotSpot());
            }
        }

        /// <summary>
        /// A side below 50 uses the full control size on that axis at 0; otherwise a 50-pixel span
        /// is centred. For a 30 by 80 box this gives (0, 15, 30, 50); for 200 by 20 it gives (75,
        /// 0, 50, 20). A side of exactly 50 falls through to the centred 50 by 50 case.
        /// </summary>
        private Rectangle GetRectangleHotSpot()
        {
            if (this.Width < HOTSPOT_WIDTH && this.Height < HOTSPOT_HEIGHT)
            {
                return new Rectangle(0, 0, this.Width, this.Height);
            }
            else if (this.Width < HOTSPOT_WIDTH && this.Height>HOTSPOT_HEIGHT)
            {
                return new Rectangle(0, (this.Height-HOTSPOT_HEIGHT)/2, this.Width, HOTSPOT_HEIGHT);
            }
                else if (this.Width > HOTSPOT_WIDTH && this.Height < HOTSPOT_HEIGHT)
            {
                return new Rectangle((this.Width - HOTSPOT_WIDTH) / 2, 0, HOTSPOT_WIDTH, this.Height);
            }
            return new Rectangle((this.Width - HOTSPOT_WIDTH) / 2, (this.Height - HOTSPOT_HEIGHT) / 2, HOTSPOT_WIDTH, HOTSPOT_HEIGHT);
        }
       
        private void link_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            Process.Start("IExplore.exe", m_url);
        }

        /// <summary>
        /// Invalidate only queues a repaint, which runs after this handler returns, so the paint
        /// uses the raised opacity; once it reaches 0.5 the timer stops for good.
        /// </summary>
        private void timerHotSpot_Tick(object sender, EventArgs e)
        {
            if (m_hotSpotOpacity < 0.5F)
            {
                Invalidate(GetRectangleHotSpot());
                m_hotSpotOpacity += 0.05F;
            }
            else
            {
                timerHotSpot.Stop();
            }
        }

        #endregion

        #region [Visual basic microsoft snippet]
        
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// components owns timerHotSpot, so disposing it also stops and frees the timer.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();

            base.Dispose(disposing);
        }

        /// <summary>
        /// The timer is created inside components and enabled at once with a 200 ms interval, so
        /// the fade-in starts as soon as the control is built.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.timerHotSpot = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // timerHotSpot
            // 
            this.timerHotSpot.Enabled = true;
            this.timerHotSpot.Interval = 200;
            this.timerHotSpot.Tick += new System.EventHandler(this.timerHotSpot_Tick);
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
