using System.Drawing;

namespace Calrito.Controls
{
    /// <summary>
    /// One piece of an <see cref="ExecuteActionTreeNode"/>'s text, drawn in its own font style and
    /// colour. TranslationKey is the resource key the text is translated from; it starts as the
    /// text given, and a new key is shown as it is until the next translation.
    /// </summary>
    public class TextItem
    {
        private string m_translationKey;

        public TextItem(string text, FontStyle fontStyle)
        {
            Text = text;
            TranslationKey = text;
            FontStyle = fontStyle;
            ForeColor = SystemColors.WindowText;
        }

        public string Text { get; set; }

        public string TranslationKey
        {
            get { return m_translationKey; }
            set { m_translationKey = value; Text = value; }
        }

        public Color ForeColor { get; set; }

        public FontStyle FontStyle { get; set; }
    }
}
