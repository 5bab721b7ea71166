using System.Windows.Forms;

namespace Calrito.Controls
{
    /// <summary>
    /// A text box that can refuse pasting (keyboard, context menu or WM_PASTE) independently of
    /// ReadOnly, and that pastes into a read-only box while pasting is enabled.
    /// </summary>
    public class PasteEnhancedTextBox : TextBox
    {
        private const int WM_PASTE = 0x0302;

        private bool m_isPasteEnabled = true;

        public bool IsPasteEnabled
        {
            get { return m_isPasteEnabled; }
            set { m_isPasteEnabled = value; }
        }

        protected override void WndProc(ref Message m)
        {
            if (m.Msg == WM_PASTE)
            {
                if (m_isPasteEnabled && Clipboard.ContainsText())
                {
                    // SelectedText is refused by a read-only box, so the text is built here.
                    string text = Clipboard.GetText();
                    int start = SelectionStart;
                    Text = Text.Substring(0, start) + text + Text.Substring(start + SelectionLength);
                    SelectionStart = start + text.Length;
                }
                return;
            }
            base.WndProc(ref m);
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == (Keys.Control | Keys.V) || keyData == (Keys.Shift | Keys.Insert))
            {
                Message paste = Message.Create(Handle, WM_PASTE, System.IntPtr.Zero, System.IntPtr.Zero);
                WndProc(ref paste);
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }
    }
}
