/*
 * A modal prompt whose check box starts from the saved RecentData.Instance.ChechedPopUpTopology
 * value. Only the OK button's click handler writes that value back, so Cancel, Escape or closing
 * the form leave the saved choice unchanged.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using TorsaZo.Configuration.Definitions;
using TorsaZo.ToolBC600.Resources;

namespace TorsaZo.ToolBC600.Viewers
{
    /// <summary>
    /// Asks before a topology measurement starts. A ticked check box is kept in
    /// RecentData.ChechedPopUpTopology when OK is pressed, and the viewer then starts without asking.
    /// </summary>
    public class PopUpTopologyForm : Form
    {
        private Label lblText;
        private CheckBox chkDontShow;
        private Button btnOk;
        private Button btnCancel;

        public PopUpTopologyForm()
        {
            InitializeComponent();
            Text = Translation.TopvwrPopUpMsg;
            lblText.Text = Translation.TopvwrPopUpText;
            chkDontShow.Text = Translation.TopvwrPopUpContinueShow;
            btnOk.Text = TorsaZo.Common.Resources.Translation.BtnOKTxt;
            btnCancel.Text = TorsaZo.Resources.Translation.BtnCancelTxt;
            chkDontShow.Checked = RecentData.Instance.ChechedPopUpTopology;
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            // Runs before the form closes with the DialogResult.OK that the button's own
            // DialogResult sets.
            RecentData.Instance.ChechedPopUpTopology = chkDontShow.Checked;
        }

        private void InitializeComponent()
        {
            this.lblText = new System.Windows.Forms.Label();
            this.chkDontShow = new System.Windows.Forms.CheckBox();
            this.btnOk = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblText
            // 
            this.lblText.Location = new System.Drawing.Point(12, 12);
            this.lblText.Name = "lblText";
            this.lblText.Size = new System.Drawing.Size(360, 60);
            this.lblText.TabIndex = 0;
            // 
            // chkDontShow
            // 
            this.chkDontShow.AutoSize = true;
            this.chkDontShow.Location = new System.Drawing.Point(12, 80);
            this.chkDontShow.Name = "chkDontShow";
            this.chkDontShow.TabIndex = 1;
            // 
            // btnOk
            // 
            this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOk.Location = new System.Drawing.Point(216, 112);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 23);
            this.btnOk.TabIndex = 2;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(297, 112);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 3;
            // 
            // PopUpTopologyForm
            // 
            this.AcceptButton = this.btnOk;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(384, 147);
            this.Controls.Add(this.lblText);
            this.Controls.Add(this.chkDontShow);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PopUpTopologyForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
