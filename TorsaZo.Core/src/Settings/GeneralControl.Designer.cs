using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace TorsaZo.Core.Settings
{
    partial class GeneralControl
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Designer-generated-code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.gbFastCheck = new System.Windows.Forms.GroupBox();
            this.cbFcDPV2 = new System.Windows.Forms.CheckBox();
            this.cbFcDPV1 = new System.Windows.Forms.CheckBox();
            this.cbFcDPV0 = new System.Windows.Forms.CheckBox();
            this.cbFcDPMM = new System.Windows.Forms.CheckBox();
            this.cbFcFDLServices = new System.Windows.Forms.CheckBox();
            this.cbFcFDLFrameType = new System.Windows.Forms.CheckBox();
            this.gbFastCheck.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbFastCheck
            // 
            this.gbFastCheck.Controls.Add(this.cbFcDPV2);
            this.gbFastCheck.Controls.Add(this.cbFcDPV1);
            this.gbFastCheck.Controls.Add(this.cbFcDPV0);
            this.gbFastCheck.Controls.Add(this.cbFcDPMM);
            this.gbFastCheck.Controls.Add(this.cbFcFDLServices);
            this.gbFastCheck.Controls.Add(this.cbFcFDLFrameType);
            this.gbFastCheck.Location = new System.Drawing.Point(8, 8);
            this.gbFastCheck.Margin = new System.Windows.Forms.Padding(0);
            this.gbFastCheck.Name = "gbFastCheck";
            this.gbFastCheck.Padding = new System.Windows.Forms.Padding(0);
            this.gbFastCheck.Size = new System.Drawing.Size(632, 172);
            this.gbFastCheck.TabIndex = 6;
            this.gbFastCheck.TabStop = false;
            this.gbFastCheck.Text = "<Fast Check>";
            // 
            // cbFcDPV2
            // 
            this.cbFcDPV2.AutoSize = true;
            this.cbFcDPV2.Location = new System.Drawing.Point(8, 149);
            this.cbFcDPV2.Name = "cbFcDPV2";
            this.cbFcDPV2.Size = new System.Drawing.Size(66, 17);
            this.cbFcDPV2.TabIndex = 5;
            this.cbFcDPV2.Text = "<DPV2>";
            this.cbFcDPV2.UseVisualStyleBackColor = true;
            this.cbFcDPV2.CheckedChanged += new System.EventHandler(this.cbType_CheckedChanged);
            // 
            // cbFcDPV1
            // 
            this.cbFcDPV1.AutoSize = true;
            this.cbFcDPV1.Location = new System.Drawing.Point(8, 124);
            this.cbFcDPV1.Name = "cbFcDPV1";
            this.cbFcDPV1.Size = new System.Drawing.Size(66, 17);
            this.cbFcDPV1.TabIndex = 4;
            this.cbFcDPV1.Text = "<DPV1>";
            this.cbFcDPV1.UseVisualStyleBackColor = true;
            this.cbFcDPV1.CheckedChanged += new System.EventHandler(this.cbType_CheckedChanged);
            // 
            // cbFcDPV0
            // 
            this.cbFcDPV0.AutoSize = true;
            this.cbFcDPV0.Location = new System.Drawing.Point(8, 99);
            this.cbFcDPV0.Name = "cbFcDPV0";
            this.cbFcDPV0.Size = new System.Drawing.Size(66, 17);
            this.cbFcDPV0.TabIndex = 3;
            this.cbFcDPV0.Text = "<DPV0>";
            this.cbFcDPV0.UseVisualStyleBackColor = true;
            this.cbFcDPV0.CheckedChanged += new System.EventHandler(this.cbType_CheckedChanged);
            // 
            // cbFcDPMM
            // 
            this.cbFcDPMM.AutoSize = true;
            this.cbFcDPMM.Location = new System.Drawing.Point(8, 74);
            this.cbFcDPMM.Name = "cbFcDPMM";
            this.cbFcDPMM.Size = new System.Drawing.Size(123, 17);
            this.cbFcDPMM.TabIndex = 2;
            this.cbFcDPMM.Text = "<DP Master-Master>";
            this.cbFcDPMM.UseVisualStyleBackColor = true;
            this.cbFcDPMM.CheckedChanged += new System.EventHandler(this.cbType_CheckedChanged);
            // 
            // cbFcFDLServices
            // 
            this.cbFcFDLServices.AutoSize = true;
            this.cbFcFDLServices.Location = new System.Drawing.Point(8, 49);
            this.cbFcFDLServices.Name = "cbFcFDLServices";
            this.cbFcFDLServices.Size = new System.Drawing.Size(102, 17);
            this.cbFcFDLServices.TabIndex = 1;
            this.cbFcFDLServices.Text = "<FDL Services>";
            this.cbFcFDLServices.UseVisualStyleBackColor = true;
            this.cbFcFDLServices.CheckedChanged += new System.EventHandler(this.cbType_CheckedChanged);
            // 
            // cbFcFDLFrameType
            // 
            this.cbFcFDLFrameType.AutoSize = true;
            this.cbFcFDLFrameType.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cbFcFDLFrameType.Location = new System.Drawing.Point(8, 24);
            this.cbFcFDLFrameType.Name = "cbFcFDLFrameType";
            this.cbFcFDLFrameType.Size = new System.Drawing.Size(122, 17);
            this.cbFcFDLFrameType.TabIndex = 0;
            this.cbFcFDLFrameType.Text = "<FDL Frame Types>";
            this.cbFcFDLFrameType.UseVisualStyleBackColor = true;
            this.cbFcFDLFrameType.CheckedChanged += new System.EventHandler(this.cbType_CheckedChanged);
            // 
            // GeneralControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.gbFastCheck);
            this.Name = "GeneralControl";
            this.Size = new System.Drawing.Size(652, 371);
            this.gbFastCheck.ResumeLayout(false);
            this.gbFastCheck.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion

        private GroupBox gbFastCheck;
        private CheckBox cbFcDPV2;
        private CheckBox cbFcDPV1;
        private CheckBox cbFcDPV0;
        private CheckBox cbFcDPMM;
        private CheckBox cbFcFDLServices;
        private CheckBox cbFcFDLFrameType;

    }
}
