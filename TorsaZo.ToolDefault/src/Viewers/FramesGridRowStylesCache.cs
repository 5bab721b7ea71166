/*
 * Maps each grid row type and style name to a cell style built from the frame viewer settings,
 * with one shared default style as fallback. The single instance is created lazily: the default
 * style is built first, then the cache is filled from FrameViewerSettings.Instance.GridSettings.
 * RefreshCache can run again to reapply colors, and GetCellStyle only reads the two-level
 * dictionary.
 */
namespace TorsaZo.ToolDefault.Viewers
{
    using TorsaZo.ToolDefault.Configuration.Definitions;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Windows.Forms;

    public class FramesGridRowStylesCache
    {
        private static DataGridViewCellStyle m_defaultCellStyle;
        private static FramesGridRowStylesCache m_instance;
        /// <summary>
        /// The outer key is the row type and the inner key is RowStyleSettings.StyleName.
        /// </summary>
        private readonly Dictionary<RowType, Dictionary<string, DataGridViewCellStyle>> m_dictFramesGridRowStyles;

        private FramesGridRowStylesCache()
        {
            m_dictFramesGridRowStyles = new Dictionary<RowType, Dictionary<string, DataGridViewCellStyle>>();
        }

        public static FramesGridRowStylesCache Instance
        {
            get
            {
                if (m_instance == null)
                {
                    // The default style must exist before RefreshCache runs, because each new
                    // cached style is copied from it.
                    InitializeDefaultCellStyle();
                    m_instance = new FramesGridRowStylesCache();
                    m_instance.RefreshCache();
                }
                return m_instance;
            }
        }

        public DataGridViewCellStyle DefaultCellStyle
        {
            get
            {
                return m_defaultCellStyle;
            }
        }

        public DataGridViewCellStyle GetCellStyle(RowType rowType, string rowTypeKey)
        {
            // A missing row type and a missing style name both fall through to the shared default.
            // For example, an unknown name returns m_defaultCellStyle itself, not a copy.
            if (m_dictFramesGridRowStyles.ContainsKey(rowType))
            {
                if (m_dictFramesGridRowStyles[rowType].ContainsKey(rowTypeKey))
                {
                    return m_dictFramesGridRowStyles[rowType][rowTypeKey];
                }
            }
            return m_defaultCellStyle;
        }

        public void RefreshCache()
        {
            foreach (RowTypeSettings settings in FrameViewerSettings.Instance.GridSettings)
            {
                if (!m_dictFramesGridRowStyles.ContainsKey(settings.rowType))
                {
                    m_dictFramesGridRowStyles.Add(settings.rowType, new Dictionary<string, DataGridViewCellStyle>());
                }
                Dictionary<string, DataGridViewCellStyle> dictionary = m_dictFramesGridRowStyles[settings.rowType];
                foreach (RowStyleSettings settings2 in settings.RowStyles)
                {
                    DataGridViewCellStyle style;
                    // A new name gets a copy of the default, so it keeps the default font,
                    // alignment and selection colors. Only the fore and back colors come from the
                    // settings.
                    if (!dictionary.ContainsKey(settings2.StyleName))
                    {
                        style = new DataGridViewCellStyle(m_defaultCellStyle);
                        dictionary.Add(settings2.StyleName, style);
                    }
                    else
                    {
                        // Existing entries are changed in place, so style objects handed out
                        // earlier show the new colors. Names removed from the settings stay cached
                        // with their last colors.
                        style = dictionary[settings2.StyleName];
                    }
                    style.ForeColor = settings2.ForeColor;
                    style.BackColor = settings2.BackColor;
                }
            }
        }

        private static void InitializeDefaultCellStyle()
        {
            // This is built once, by the Instance getter, and shared by every fallback lookup.
            m_defaultCellStyle = new DataGridViewCellStyle();
            m_defaultCellStyle.Font = new Font("Courier New", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte) (0xee)));
            m_defaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            m_defaultCellStyle.ForeColor = Color.Black;
            m_defaultCellStyle.BackColor = SystemColors.Window;
            m_defaultCellStyle.SelectionBackColor = SystemColors.Highlight;
            m_defaultCellStyle.SelectionForeColor = SystemColors.HighlightText;
        }
    }
}
