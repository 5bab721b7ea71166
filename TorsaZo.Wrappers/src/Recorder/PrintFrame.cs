using System.Drawing;
using System.IO;
using TorsaZo.Core.Reports;
using System.Drawing.Imaging;

namespace TorsaZo.Wrappers.Recorder
{
    /// <summary>
    /// Printable representation of a display frame.
    /// </summary>
    /// <seealso cref="TorsaZo.Core.Reports.IPrintFrame.BookmarkImage"/>
    public class PrintFrame : IPrintFrame
    {
        #region Public Properties

        /// <summary>
        /// The image frame of the print frame.
        /// </summary>
        public Image BookmarkImage { get; set; }

        /// <summary>
        /// byte[] image of the frame.
        /// </summary>
        /// <value>The image bookmark.</value>
        public byte[] BookmarkImg
        {
            get
            {
                // A new JPEG byte array is encoded on every read; null when no image is set.
                return UpdateImage(BookmarkImage);
            }
        }

        /// <summary>
        /// Become or set the backcolor.
        /// </summary>
        public string BackColor
        {
            get
            {
                return m_backColor;
            }
            set
            {
                m_backColor = value;
            }
        }

        /// <summary>
        /// Become or set the forecolor.
        /// </summary>
        public string ForeColor
        {
            get
            {
                return m_foreColor;
            }
            set
            {
                m_foreColor = value;
            }
        }

        /// <summary>
        /// Become or set the data value.
        /// </summary>
        public string Data
        {
            get
            {
                return m_data;
            }
            set
            {
                m_data = value;
            }
        }

        /// <summary>
        /// Become or set the service value.
        /// </summary>
        public string Service
        {
            get
            {
                return m_service;
            }
            set
            {
                m_service = value;
            }
        }

        /// <summary>
        /// Become or set the primitive value.
        /// </summary>
        public string Primitive
        {
            get
            {
                return m_primitive;
            }
            set
            {
                m_primitive = value;
            }
        }

        /// <summary>
        /// Become or set the protocol value.
        /// </summary>
        public string Protocol
        {
            get
            {
                return m_protocol;
            }
            set
            {
                m_protocol = value;
            }
        }

        /// <summary>
        /// Become or set the time stamp value.
        /// </summary>
        public string TimeStamp
        {
            get
            {
                return m_timeStamp;
            }
            set
            {
                m_timeStamp = value;
            }
        }

        /// <summary>
        /// Become or set the address value.
        /// </summary>
        public string Address
        {
            get
            {
                return m_address;
            }
            set
            {
                m_address = value;
            }
        }

        /// <summary>
        /// Become or set the frame number.
        /// </summary>
        public uint FrameNumber
        {
            get
            {
                return m_frameNumber;
            }
            set
            {
                m_frameNumber = value;
            }
        }

        #endregion

        #region Private Fields
        /// <summary>
        /// The backcolor of the DisplayFrame object.
        /// </summary>
        private string m_backColor;

        /// <summary>
        /// The fore color of the DisplayFrame object.
        /// </summary>
        private string m_foreColor;

        /// <summary>
        /// The Data of the DisplayFrame object.
        /// </summary>
        private string m_data;

        /// <summary>
        /// The Service of the DisplayFrame object.
        /// </summary>
        private string m_service;

        /// <summary>
        /// The Primitive of the DisplayFrame object.
        /// </summary>
        private string m_primitive;

        /// <summary>
        /// The Protocol of the DisplayFrame object.
        /// </summary>
        private string m_protocol;

        /// <summary>
        /// The TimeStamp of the DisplayFrame object.
        /// </summary>
        private string m_timeStamp;

        /// <summary>
        /// The address of the DisplayFrame object.
        /// </summary>
        private string m_address;

        /// <summary>
        /// The Frame number of the DisplayFrame object.
        /// </summary>
        private uint m_frameNumber;

        #endregion

        /// <summary>
        /// This function use to update the image.
        /// </summary>
        /// <param name="image">The input image that want to update.</param>
        public static byte[] UpdateImage(Image image)
        {
            if (image != null)
            {
                using (MemoryStream stream = new MemoryStream())
                {
                    // Always saved as JPEG, whatever the source image format.
                    image.Save(stream, ImageFormat.Jpeg);
                    // ToArray copies the buffer, so the bytes stay valid after the stream is
                    // disposed.
                    return stream.ToArray();
                }
            }
            else
            {
                // Without an image, the caller gets null instead of an empty array.
                return null;
            }
        }
    }
}
