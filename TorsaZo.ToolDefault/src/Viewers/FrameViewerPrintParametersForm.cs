/*
 * Shows the available frame range and lets the user pick a start and an end inside it. Both
 * spinners are bounded by the available range. The proposed start and end are clamped into it
 * before assignment, because NumericUpDown.Value throws outside Minimum..Maximum. ValidateFields
 * only has to check the order of the two values.
 */
using System;
using System.Windows.Forms;

namespace TorsaZo.ToolDefault.Viewers
{
    /// <summary>
    /// Asks for the range of frames to print: shows the available range and proposes the
    /// selected one; OK only with start &lt;= end inside the available range.
    /// </summary>
    public class FrameViewerPrintParametersForm : Core.Forms.BaseOkCancelForm
    {
        private readonly Label lblAvailableFramesRange = new Label { AutoSize = true };
        private readonly Label lblRange = new Label { AutoSize = true };
        private readonly Label lblPrintFrames = new Label { AutoSize = true };
        private readonly NumericUpDown numStart = new NumericUpDown();
        private readonly NumericUpDown numEnd = new NumericUpDown();

        public FrameViewerPrintParametersForm(uint firstFrameNumber, uint lastFrameNumber, uint startFrameNumber, uint endFrameNumber)
        {
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = MaximizeBox = ShowInTaskbar = false;

            lblRange.Text = firstFrameNumber + " - " + lastFrameNumber;
            foreach (NumericUpDown num in new[] { numStart, numEnd })
            {
                num.Minimum = firstFrameNumber;
                num.Maximum = lastFrameNumber;
            }
            // Example: available 10..50, proposed 3..80 gives start 10 and end 50.
            numStart.Value = Math.Min(Math.Max(startFrameNumber, firstFrameNumber), lastFrameNumber);
            numEnd.Value = Math.Min(Math.Max(endFrameNumber, firstFrameNumber), lastFrameNumber);

            TableLayoutPanel tblRange = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 3, Padding = new Padding(8) };
            tblRange.Controls.Add(lblAvailableFramesRange, 0, 0);
            tblRange.Controls.Add(lblRange, 1, 0);
            tblRange.Controls.Add(lblPrintFrames, 0, 1);
            tblRange.Controls.Add(numStart, 1, 1);
            tblRange.Controls.Add(numEnd, 2, 1);
            HostControl(new Panel { Width = 420, Height = 80, Controls = { tblRange } });
        }

        /// <summary>
        /// Gets the number of the first frame to print.
        /// </summary>
        public uint StartFrameNumber
        {
            // The value stays within the uint bounds set in the constructor, so the cast keeps the
            // number.
            get { return (uint)numStart.Value; }
        }

        /// <summary>
        /// Gets the number of the last frame to print.
        /// </summary>
        public uint EndFrameNumber
        {
            get { return (uint)numEnd.Value; }
        }

        public override void Translate()
        {
            base.Translate();

            Text = Resources.Translation.FrvwPrtParametersFormTxt;
            lblAvailableFramesRange.Text = Resources.Translation.FrvwPrtAvailableFramesRangeTxt;
            lblPrintFrames.Text = Resources.Translation.FrvwPrtPrintFramesTxt;
        }

        public override bool ValidateFields()
        {
            // Clears an earlier error first, so a corrected range leaves no stale marker.
            errorProvider.SetError(numEnd, string.Empty);
            // Equal start and end pass and print a single frame.
            if (numStart.Value > numEnd.Value)
            {
                errorProvider.SetError(numEnd, Resources.Translation.FrvwPrtMessageParametersInvalidRange);
                return false;
            }

            return true;
        }
    }
}
