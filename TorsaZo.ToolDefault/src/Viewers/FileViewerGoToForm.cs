using System.Windows.Forms;

namespace TorsaZo.ToolDefault.Viewers
{
    /// <summary>
    /// Asks for the line of a text file to go to (1 to the number of lines).
    /// </summary>
    public class FileViewerGoToForm : Core.Forms.BaseOkCancelForm
    {
        private readonly Label lblLineNumber = new Label { AutoSize = true, Anchor = AnchorStyles.Left };
        private readonly NumericUpDown numLineNumber = new NumericUpDown { Minimum = 1, Maximum = 1 };

        public FileViewerGoToForm()
        {
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = MaximizeBox = ShowInTaskbar = false;

            TableLayoutPanel tblLine = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 2, Padding = new Padding(8) };
            tblLine.Controls.Add(lblLineNumber, 0, 0);
            tblLine.Controls.Add(numLineNumber, 1, 0);
            HostControl(new Panel { Width = 260, Height = 45, Controls = { tblLine } });
            Shown += (sender, e) => numLineNumber.Select(0, numLineNumber.Text.Length);
        }

        /// <summary>
        /// Gets the zero-based number of the line entered.
        /// </summary>
        public decimal NumericValue
        {
            get { return numLineNumber.Value - 1; }
        }

        /// <summary>
        /// Sets the number of lines that can be gone to.
        /// </summary>
        public void SetMaxNumberOfRows(int numberOfRows)
        {
            numLineNumber.Maximum = numberOfRows < 1 ? 1 : numberOfRows;
        }

        public override void Translate()
        {
            base.Translate();

            Text = Resources.Translation.VwGoToText;
            lblLineNumber.Text = Resources.Translation.VwGoToLineNumberText;
        }
    }
}
