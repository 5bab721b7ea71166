/*
 * Pairs a wire piece kind with the rectangle it is drawn into, and supplies its image. One static
 * dictionary, filled once for all instances, keys the shared images by enum member name, with a
 * Selected suffix for focused variants. GetImage builds that key from the current ImageElement.
 */
using System.Collections.Generic;
using System.Drawing;
using Images = TorsaZo.ToolBC600.Resources.Images;

namespace TorsaZo.ToolBC600.Viewers.Topology
{
    public enum ImageElement
    {
        CornerTopLeft,
        CornerTopRight,
        CornerBottomLeft,
        CornerBottomRight,
        LineHorizontal,
        LineVertical,
        Info
    }

    public class WireDrawInfo
    {
        private Rectangle m_destRectangle;
        private ImageElement m_imageElement;
        /// <summary>
        /// Keys must match the ImageElement names exactly, because GetImage derives them with
        /// ToString. Info has no entry.
        /// </summary>
        private static Dictionary<string, Image> m_images;

        static WireDrawInfo()
        {
            m_images = new Dictionary<string, Image>();
            m_images.Add("CornerTopLeft", Images.CornerTopLeft);
            m_images.Add("CornerTopRight", Images.CornerTopRight);
            m_images.Add("CornerBottomLeft", Images.CornerBottomLeft);
            m_images.Add("CornerBottomRight", Images.CornerBottomRight);
            m_images.Add("LineHorizontal", Images.LineHorizontal);
            m_images.Add("LineVertical", Images.LineVertical);
            m_images.Add("CornerTopLeftSelected", Images.CornerTopLeftSelected);
            m_images.Add("CornerTopRightSelected", Images.CornerTopRightSelected);
            m_images.Add("CornerBottomLeftSelected", Images.CornerBottomLeftSelected);
            m_images.Add("CornerBottomRightSelected", Images.CornerBottomRightSelected);
            m_images.Add("LineHorizontalSelected", Images.LineHorizontalSelected);
            m_images.Add("LineVerticalSelected", Images.LineVerticalSelected);
        }

        public WireDrawInfo(ImageElement imageElement, Rectangle destRectangle)
        {
            m_imageElement = imageElement;
            m_destRectangle = destRectangle;
        }

        public Rectangle DestRectangle
        {
            get
            {
                return m_destRectangle;
            }
            set
            {
                m_destRectangle = value;
            }
        }

        public ImageElement ImageElement
        {
            get
            {
                return m_imageElement;
            }
            set
            {
                m_imageElement = value;
            }
        }

        /// <summary>
        /// Example: CornerTopLeft with focused true looks up CornerTopLeftSelected. An Info element
        /// has no entry, so the indexer throws KeyNotFoundException; Wire therefore handles Info
        /// pieces without calling this method.
        /// </summary>
        public Image GetImage(bool focused)
        {
            string key = m_imageElement.ToString();
            if (focused)
            {
                key += "Selected";
            }

            return m_images[key];
        }
    }
}
