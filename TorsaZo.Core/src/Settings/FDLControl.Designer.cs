namespace TorsaZo.Core.Settings
{
    partial class FDLControl
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            this.gbServices = new System.Windows.Forms.GroupBox();
            this.cbFDLStatus = new System.Windows.Forms.CheckBox();
            this.cbFMSServicesFDL = new System.Windows.Forms.CheckBox();
            this.cbSDNServicesFDL = new System.Windows.Forms.CheckBox();
            this.cbSRDServicesFDL = new System.Windows.Forms.CheckBox();
            this.cbSDAServicesFDL = new System.Windows.Forms.CheckBox();
            this.gbFrameTypesFDL = new System.Windows.Forms.GroupBox();
            this.cbSD3FDL = new System.Windows.Forms.CheckBox();
            this.cbRepeatedFramesFDL = new System.Windows.Forms.CheckBox();
            this.cbErrorFramesFDL = new System.Windows.Forms.CheckBox();
            this.cbShortAckFDL = new System.Windows.Forms.CheckBox();
            this.cbSD2FDL = new System.Windows.Forms.CheckBox();
            this.cbSD1FDL = new System.Windows.Forms.CheckBox();
            this.cbTokenFDL = new System.Windows.Forms.CheckBox();
            this.gbServices.SuspendLayout();
            this.gbFrameTypesFDL.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbServices
            // 
            this.gbServices.Controls.Add(this.cbFDLStatus);
            this.gbServices.Controls.Add(this.cbFMSServicesFDL);
            this.gbServices.Controls.Add(this.cbSDNServicesFDL);
            this.gbServices.Controls.Add(this.cbSRDServicesFDL);
            this.gbServices.Controls.Add(this.cbSDAServicesFDL);
            this.gbServices.Location = new System.Drawing.Point(328, 8);
            this.gbServices.Margin = new System.Windows.Forms.Padding(0);
            this.gbServices.Name = "gbServices";
            this.gbServices.Padding = new System.Windows.Forms.Padding(0);
            this.gbServices.Size = new System.Drawing.Size(312, 355);
            this.gbServices.TabIndex = 8;
            this.gbServices.TabStop = false;
            this.gbServices.Text = "<services>";
            // 
            // cbFDLStatus
            // 
            this.cbFDLStatus.AutoSize = true;
            this.cbFDLStatus.Location = new System.Drawing.Point(8, 99);
            this.cbFDLStatus.Name = "cbFDLStatus";
            this.cbFDLStatus.Size = new System.Drawing.Size(91, 17);
            this.cbFDLStatus.TabIndex = 9;
            this.cbFDLStatus.Text = "<FDL Status>";
            this.cbFDLStatus.UseVisualStyleBackColor = true;
            this.cbFDLStatus.CheckedChanged += new System.EventHandler(this.cbFDL_CheckedChanged);
            // 
            // cbFMSServicesFDL
            // 
            this.cbFMSServicesFDL.AutoSize = true;
            this.cbFMSServicesFDL.Location = new System.Drawing.Point(8, 124);
            this.cbFMSServicesFDL.Name = "cbFMSServicesFDL";
            this.cbFMSServicesFDL.Size = new System.Drawing.Size(77, 17);
            this.cbFMSServicesFDL.TabIndex = 3;
            this.cbFMSServicesFDL.Text = "<FMA1/2>";
            this.cbFMSServicesFDL.UseVisualStyleBackColor = true;
            this.cbFMSServicesFDL.CheckedChanged += new System.EventHandler(this.cbFDL_CheckedChanged);
            // 
            // cbSDNServicesFDL
            // 
            this.cbSDNServicesFDL.AutoSize = true;
            this.cbSDNServicesFDL.Location = new System.Drawing.Point(8, 74);
            this.cbSDNServicesFDL.Name = "cbSDNServicesFDL";
            this.cbSDNServicesFDL.Size = new System.Drawing.Size(61, 17);
            this.cbSDNServicesFDL.TabIndex = 2;
            this.cbSDNServicesFDL.Text = "<SDN>";
            this.cbSDNServicesFDL.UseVisualStyleBackColor = true;
            this.cbSDNServicesFDL.CheckedChanged += new System.EventHandler(this.cbFDL_CheckedChanged);
            // 
            // cbSRDServicesFDL
            // 
            this.cbSRDServicesFDL.AutoSize = true;
            this.cbSRDServicesFDL.Location = new System.Drawing.Point(8, 49);
            this.cbSRDServicesFDL.Name = "cbSRDServicesFDL";
            this.cbSRDServicesFDL.Size = new System.Drawing.Size(61, 17);
            this.cbSRDServicesFDL.TabIndex = 1;
            this.cbSRDServicesFDL.Text = "<SRD>";
            this.cbSRDServicesFDL.UseVisualStyleBackColor = true;
            this.cbSRDServicesFDL.CheckedChanged += new System.EventHandler(this.cbFDL_CheckedChanged);
            // 
            // cbSDAServicesFDL
            // 
            this.cbSDAServicesFDL.AutoSize = true;
            this.cbSDAServicesFDL.Location = new System.Drawing.Point(8, 24);
            this.cbSDAServicesFDL.Name = "cbSDAServicesFDL";
            this.cbSDAServicesFDL.Size = new System.Drawing.Size(60, 17);
            this.cbSDAServicesFDL.TabIndex = 0;
            this.cbSDAServicesFDL.Text = "<SDA>";
            this.cbSDAServicesFDL.UseVisualStyleBackColor = true;
            this.cbSDAServicesFDL.CheckedChanged += new System.EventHandler(this.cbFDL_CheckedChanged);
            // 
            // gbFrameTypesFDL
            // 
            this.gbFrameTypesFDL.Controls.Add(this.cbSD3FDL);
            this.gbFrameTypesFDL.Controls.Add(this.cbRepeatedFramesFDL);
            this.gbFrameTypesFDL.Controls.Add(this.cbErrorFramesFDL);
            this.gbFrameTypesFDL.Controls.Add(this.cbShortAckFDL);
            this.gbFrameTypesFDL.Controls.Add(this.cbSD2FDL);
            this.gbFrameTypesFDL.Controls.Add(this.cbSD1FDL);
            this.gbFrameTypesFDL.Controls.Add(this.cbTokenFDL);
            this.gbFrameTypesFDL.Location = new System.Drawing.Point(8, 8);
            this.gbFrameTypesFDL.Margin = new System.Windows.Forms.Padding(0);
            this.gbFrameTypesFDL.Name = "gbFrameTypesFDL";
            this.gbFrameTypesFDL.Padding = new System.Windows.Forms.Padding(0);
            this.gbFrameTypesFDL.Size = new System.Drawing.Size(312, 355);
            this.gbFrameTypesFDL.TabIndex = 7;
            this.gbFrameTypesFDL.TabStop = false;
            this.gbFrameTypesFDL.Text = "<frame types>";
            // 
            // cbSD3FDL
            // 
            this.cbSD3FDL.AutoSize = true;
            this.cbSD3FDL.Location = new System.Drawing.Point(8, 99);
            this.cbSD3FDL.Name = "cbSD3FDL";
            this.cbSD3FDL.Size = new System.Drawing.Size(59, 17);
            this.cbSD3FDL.TabIndex = 8;
            this.cbSD3FDL.Text = "<SD3>";
            this.cbSD3FDL.UseVisualStyleBackColor = true;
            this.cbSD3FDL.CheckedChanged += new System.EventHandler(this.cbFDL_CheckedChanged);
            // 
            // cbRepeatedFramesFDL
            // 
            this.cbRepeatedFramesFDL.AutoSize = true;
            this.cbRepeatedFramesFDL.Location = new System.Drawing.Point(8, 174);
            this.cbRepeatedFramesFDL.Name = "cbRepeatedFramesFDL";
            this.cbRepeatedFramesFDL.Size = new System.Drawing.Size(119, 17);
            this.cbRepeatedFramesFDL.TabIndex = 7;
            this.cbRepeatedFramesFDL.Text = "<Repeated frames>";
            this.cbRepeatedFramesFDL.UseVisualStyleBackColor = true;
            this.cbRepeatedFramesFDL.CheckedChanged += new System.EventHandler(this.cbFDL_CheckedChanged);
            // 
            // cbErrorFramesFDL
            // 
            this.cbErrorFramesFDL.AutoSize = true;
            this.cbErrorFramesFDL.Location = new System.Drawing.Point(8, 149);
            this.cbErrorFramesFDL.Name = "cbErrorFramesFDL";
            this.cbErrorFramesFDL.Size = new System.Drawing.Size(94, 17);
            this.cbErrorFramesFDL.TabIndex = 6;
            this.cbErrorFramesFDL.Text = "<Error frames>";
            this.cbErrorFramesFDL.UseVisualStyleBackColor = true;
            this.cbErrorFramesFDL.CheckedChanged += new System.EventHandler(this.cbFDL_CheckedChanged);
            // 
            // cbShortAckFDL
            // 
            this.cbShortAckFDL.AutoSize = true;
            this.cbShortAckFDL.Location = new System.Drawing.Point(8, 124);
            this.cbShortAckFDL.Name = "cbShortAckFDL";
            this.cbShortAckFDL.Size = new System.Drawing.Size(131, 17);
            this.cbShortAckFDL.TabIndex = 5;
            this.cbShortAckFDL.Text = "<Short Acknowledge>";
            this.cbShortAckFDL.UseVisualStyleBackColor = true;
            this.cbShortAckFDL.CheckedChanged += new System.EventHandler(this.cbFDL_CheckedChanged);
            // 
            // cbSD2FDL
            // 
            this.cbSD2FDL.AutoSize = true;
            this.cbSD2FDL.Location = new System.Drawing.Point(8, 74);
            this.cbSD2FDL.Name = "cbSD2FDL";
            this.cbSD2FDL.Size = new System.Drawing.Size(59, 17);
            this.cbSD2FDL.TabIndex = 4;
            this.cbSD2FDL.Text = "<SD2>";
            this.cbSD2FDL.UseVisualStyleBackColor = true;
            this.cbSD2FDL.CheckedChanged += new System.EventHandler(this.cbFDL_CheckedChanged);
            // 
            // cbSD1FDL
            // 
            this.cbSD1FDL.AutoSize = true;
            this.cbSD1FDL.Location = new System.Drawing.Point(8, 49);
            this.cbSD1FDL.Name = "cbSD1FDL";
            this.cbSD1FDL.Size = new System.Drawing.Size(59, 17);
            this.cbSD1FDL.TabIndex = 3;
            this.cbSD1FDL.Text = "<SD1>";
            this.cbSD1FDL.UseVisualStyleBackColor = true;
            this.cbSD1FDL.CheckedChanged += new System.EventHandler(this.cbFDL_CheckedChanged);
            // 
            // cbTokenFDL
            // 
            this.cbTokenFDL.AutoSize = true;
            this.cbTokenFDL.Location = new System.Drawing.Point(8, 24);
            this.cbTokenFDL.Name = "cbTokenFDL";
            this.cbTokenFDL.Size = new System.Drawing.Size(65, 17);
            this.cbTokenFDL.TabIndex = 0;
            this.cbTokenFDL.Text = "<token>";
            this.cbTokenFDL.UseVisualStyleBackColor = true;
            this.cbTokenFDL.CheckedChanged += new System.EventHandler(this.cbFDL_CheckedChanged);
            // 
            // FDLControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.AutoValidate = System.Windows.Forms.AutoValidate.EnablePreventFocusChange;
            this.Controls.Add(this.gbServices);
            this.Controls.Add(this.gbFrameTypesFDL);
            this.Name = "FDLControl";
            this.Size = new System.Drawing.Size(652, 371);
            this.gbServices.ResumeLayout(false);
            this.gbServices.PerformLayout();
            this.gbFrameTypesFDL.ResumeLayout(false);
            this.gbFrameTypesFDL.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.GroupBox gbServices;
        private System.Windows.Forms.CheckBox cbFDLStatus;
        private System.Windows.Forms.CheckBox cbFMSServicesFDL;
        private System.Windows.Forms.CheckBox cbSDNServicesFDL;
        private System.Windows.Forms.CheckBox cbSRDServicesFDL;
        private System.Windows.Forms.CheckBox cbSDAServicesFDL;
        private System.Windows.Forms.GroupBox gbFrameTypesFDL;
        private System.Windows.Forms.CheckBox cbSD3FDL;
        private System.Windows.Forms.CheckBox cbRepeatedFramesFDL;
        private System.Windows.Forms.CheckBox cbErrorFramesFDL;
        private System.Windows.Forms.CheckBox cbShortAckFDL;
        private System.Windows.Forms.CheckBox cbSD2FDL;
        private System.Windows.Forms.CheckBox cbSD1FDL;
        private System.Windows.Forms.CheckBox cbTokenFDL;
    }
}
