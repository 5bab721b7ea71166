using System;
using System.Windows.Forms;
using TorsaZo.Utils.Helpers;
using Translation = TorsaZo.Resources.Translation;

namespace TorsaZo
{
    /// <summary>
    /// Offers the firmware update of a device when a newer matching file lies in the firmware
    /// folder: DialogResult.Yes downloads that file, DialogResult.OK picks a file by hand, Cancel
    /// does nothing.
    /// </summary>
    public class AutoFirmwareUpdateForm : Form
    {
        private readonly Label lblMessage;

        public AutoFirmwareUpdateForm()
        {
            lblMessage = new Label();
            lblMessage.Dock = DockStyle.Fill;
            lblMessage.Padding = new Padding(12);

            FlowLayoutPanel pnlButtons = new FlowLayoutPanel();
            pnlButtons.Dock = DockStyle.Bottom;
            pnlButtons.FlowDirection = FlowDirection.RightToLeft;
            pnlButtons.AutoSize = true;
            Button btnCancel = new Button();
            btnCancel.Text = TorsaZo.Resources.Translation.BtnCancelTxt;
            btnCancel.DialogResult = DialogResult.Cancel;
            btnCancel.AutoSize = true;
            Button btnManual = new Button();
            btnManual.Text = Translation.AutoFwManualUpdateTxt;
            btnManual.DialogResult = DialogResult.OK;
            btnManual.AutoSize = true;
            Button btnAutomatic = new Button();
            btnAutomatic.Text = Translation.AutoFwAutomaticUpdateTxt;
            btnAutomatic.DialogResult = DialogResult.Yes;
            btnAutomatic.AutoSize = true;
            pnlButtons.Controls.Add(btnCancel);
            pnlButtons.Controls.Add(btnManual);
            pnlButtons.Controls.Add(btnAutomatic);

            this.Text = Translation.AutoFwTitle;
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.AcceptButton = btnAutomatic;
            this.CancelButton = btnCancel;
            this.ClientSize = new System.Drawing.Size(460, 180);
            this.Controls.Add(lblMessage);
            this.Controls.Add(pnlButtons);
        }

        /// <summary>Name of the tool to update</summary>
        public string ToolName { get; set; }

        /// <summary>Current firmware version of the device</summary>
        public uint CFV { get; set; }

        /// <summary>Firmware base version the device needs</summary>
        public ushort BV { get; set; }

        /// <summary>Version of the best firmware file found in the firmware folder</summary>
        public uint BFV { get; set; }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            lblMessage.Text = Translation.StartPgAutoFirmwareDeviceMsgFormat(ToolName, FirmwareFormatter.FullVersion(CFV), FirmwareFormatter.BaseVersion(BV), FirmwareFormatter.FullVersion(BFV));
        }
    }
}
