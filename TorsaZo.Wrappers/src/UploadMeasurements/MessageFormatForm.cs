using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using TorsaZo.Resources;

namespace TorsaZo.Wrappers.UploadMeasurements
{
    /// <summary>
    /// Asks before an upload overwrites data on the PC: lists each measurement with the place it
    /// would overwrite. OK goes ahead, Cancel aborts.
    /// </summary>
    public class MessageFormatForm : Form
    {
        private readonly TextBox m_text;

        public MessageFormatForm()
        {
            Text = Translation.MsgWarningCaption;
            ClientSize = new Size(520, 260);
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = false;
            MaximizeBox = false;

            Label label = new Label { Text = Translation.UplMeasDlgOverwrittenMsg, Dock = DockStyle.Top, Height = 40, Padding = new Padding(6) };
            m_text = new TextBox { Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Both, WordWrap = false, Dock = DockStyle.Fill };
            Button ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Anchor = AnchorStyles.Right, Location = new Point(340, 6) };
            Button cancel = new Button { Text = Translation.BtnCancelTxt, DialogResult = DialogResult.Cancel, Anchor = AnchorStyles.Right, Location = new Point(430, 6) };
            Panel buttons = new Panel { Dock = DockStyle.Bottom, Height = 36 };
            buttons.Controls.Add(ok);
            buttons.Controls.Add(cancel);
            Controls.Add(m_text);
            Controls.Add(label);
            Controls.Add(buttons);
            AcceptButton = ok;
            CancelButton = cancel;
        }

        /// <summary>
        /// One line per measurement: its name, then the path it would overwrite.
        /// </summary>
        public void LoadData(Dictionary<string, string> messages)
        {
            List<string> lines = new List<string>();
            foreach (KeyValuePair<string, string> pair in messages)
            {
                lines.Add(pair.Key + ":" + pair.Value);
            }
            m_text.Lines = lines.ToArray();
        }
    }
}
