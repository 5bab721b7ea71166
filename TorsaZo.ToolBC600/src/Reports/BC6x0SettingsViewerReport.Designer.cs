namespace TorsaZo.ToolBC600.Reports
{
    partial class BC6x0SettingsViewerReport
    {
        /// <summary>
        ///  Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        ///  Clean up any resources being used.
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
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.tcSettings = new System.Windows.Forms.TabControl();
            this.tpCommon = new System.Windows.Forms.TabPage();
            this.commonSettingsControl = new TorsaZo.Core.Reports.CommonSettingsControl();
            this.tpProtocol = new System.Windows.Forms.TabPage();
            this.bC4x0SettingsControl = new TorsaZo.Core.Reports.BC4x0SettingsControl();
            this.tpPBT3 = new System.Windows.Forms.TabPage();
            this.tpAttachments = new System.Windows.Forms.TabPage();
            this.attachmentsControl = new TorsaZo.ToolBC600.Reports.AttachmentsControl();
            this.pbt3SettingsControl = new TorsaZo.ToolBC600.Reports.PBT3SettingsControl();
            this.tcSettings.SuspendLayout();
            this.tpCommon.SuspendLayout();
            this.tpProtocol.SuspendLayout();
            this.tpPBT3.SuspendLayout();
            this.tpAttachments.SuspendLayout();
            this.SuspendLayout();
            // 
            // tcSettings
            // 
            this.tcSettings.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tcSettings.Controls.Add(this.tpCommon);
            this.tcSettings.Controls.Add(this.tpProtocol);
            this.tcSettings.Controls.Add(this.tpPBT3);
            this.tcSettings.Controls.Add(this.tpAttachments);
            this.tcSettings.ItemSize = new System.Drawing.Size(63, 18);
            this.tcSettings.Location = new System.Drawing.Point(8, 8);
            this.tcSettings.Margin = new System.Windows.Forms.Padding(0, 0, 8, 0);
            this.tcSettings.Name = "tcSettings";
            this.tcSettings.SelectedIndex = 0;
            this.tcSettings.Size = new System.Drawing.Size(517, 473);
            this.tcSettings.TabIndex = 1;
            // 
            // tpCommon
            // 
            this.tpCommon.AutoScroll = true;
            this.tpCommon.Controls.Add(this.commonSettingsControl);
            this.tpCommon.Location = new System.Drawing.Point(4, 22);
            this.tpCommon.Name = "tpCommon";
            this.tpCommon.Size = new System.Drawing.Size(509, 447);
            this.tpCommon.TabIndex = 2;
            this.tpCommon.Text = "<Common>";
            this.tpCommon.UseVisualStyleBackColor = true;
            // 
            // commonSettingsControl
            // 
            this.commonSettingsControl.AutoScroll = true;
            this.commonSettingsControl.AutoSize = true;
            this.commonSettingsControl.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.commonSettingsControl.Location = new System.Drawing.Point(0, 0);
            this.commonSettingsControl.Margin = new System.Windows.Forms.Padding(0);
            this.commonSettingsControl.MinimumSize = new System.Drawing.Size(100, 100);
            this.commonSettingsControl.Name = "commonSettingsControl";
            this.commonSettingsControl.ReportInfo = null;
            this.commonSettingsControl.Size = new System.Drawing.Size(509, 191);
            this.commonSettingsControl.TabIndex = 0;
            // 
            // tpProtocol
            // 
            this.tpProtocol.Controls.Add(this.bC4x0SettingsControl);
            this.tpProtocol.Location = new System.Drawing.Point(4, 22);
            this.tpProtocol.Margin = new System.Windows.Forms.Padding(0);
            this.tpProtocol.Name = "tpProtocol";
            this.tpProtocol.Size = new System.Drawing.Size(509, 447);
            this.tpProtocol.TabIndex = 0;
            this.tpProtocol.Text = "<Protocol>";
            this.tpProtocol.UseVisualStyleBackColor = true;
            // 
            // bC4x0SettingsControl
            // 
            this.bC4x0SettingsControl.AutoScroll = true;
            this.bC4x0SettingsControl.AutoSize = true;
            this.bC4x0SettingsControl.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.bC4x0SettingsControl.Location = new System.Drawing.Point(0, 4);
            this.bC4x0SettingsControl.Margin = new System.Windows.Forms.Padding(0);
            this.bC4x0SettingsControl.MinimumSize = new System.Drawing.Size(100, 100);
            this.bC4x0SettingsControl.Name = "bC4x0SettingsControl";
            this.bC4x0SettingsControl.ReportInfo = null;
            this.bC4x0SettingsControl.Size = new System.Drawing.Size(509, 366);
            this.bC4x0SettingsControl.TabIndex = 0;
            // 
            // tpPBT3
            // 
            this.tpPBT3.Controls.Add(this.pbt3SettingsControl);
            this.tpPBT3.Location = new System.Drawing.Point(4, 22);
            this.tpPBT3.Margin = new System.Windows.Forms.Padding(0);
            this.tpPBT3.Name = "tpPBT3";
            this.tpPBT3.Size = new System.Drawing.Size(509, 447);
            this.tpPBT3.TabIndex = 1;
            this.tpPBT3.Text = "<PBT3>";
            this.tpPBT3.UseVisualStyleBackColor = true;
            // 
            // tpAttachments
            // 
            this.tpAttachments.Controls.Add(this.attachmentsControl);
            this.tpAttachments.Location = new System.Drawing.Point(4, 22);
            this.tpAttachments.Name = "tpAttachments";
            this.tpAttachments.Padding = new System.Windows.Forms.Padding(3);
            this.tpAttachments.Size = new System.Drawing.Size(509, 447);
            this.tpAttachments.TabIndex = 3;
            this.tpAttachments.Text = "<Attachements>";
            this.tpAttachments.UseVisualStyleBackColor = true;
            // 
            // attachmentsControl
            // 
            this.attachmentsControl.AutoSize = true;
            this.attachmentsControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.attachmentsControl.Location = new System.Drawing.Point(3, 3);
            this.attachmentsControl.Name = "attachmentsControl";
            this.attachmentsControl.Size = new System.Drawing.Size(503, 441);
            this.attachmentsControl.TabIndex = 0;
            // 
            // pbt3SettingsControl
            // 
            this.pbt3SettingsControl.AutoScroll = true;
            this.pbt3SettingsControl.AutoSize = true;
            this.pbt3SettingsControl.Location = new System.Drawing.Point(4, 4);
            this.pbt3SettingsControl.Margin = new System.Windows.Forms.Padding(0);
            this.pbt3SettingsControl.MinimumSize = new System.Drawing.Size(100, 100);
            this.pbt3SettingsControl.Name = "pbt3SettingsControl";
            this.pbt3SettingsControl.ReportInfo = null;
            this.pbt3SettingsControl.Size = new System.Drawing.Size(501, 433);
            this.pbt3SettingsControl.TabIndex = 0;
            // 
            // BC6x0SettingsViewerReport
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowOnly;
            this.Controls.Add(this.tcSettings);
            this.Name = "BC6x0SettingsViewerReport";
            this.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.Size = new System.Drawing.Size(533, 481);
            this.tcSettings.ResumeLayout(false);
            this.tpCommon.ResumeLayout(false);
            this.tpCommon.PerformLayout();
            this.tpProtocol.ResumeLayout(false);
            this.tpProtocol.PerformLayout();
            this.tpPBT3.ResumeLayout(false);
            this.tpPBT3.PerformLayout();
            this.tpAttachments.ResumeLayout(false);
            this.tpAttachments.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        protected System.Windows.Forms.TabControl tcSettings;
        private System.Windows.Forms.TabPage tpProtocol;
        protected System.Windows.Forms.TabPage tpPBT3;
        protected Core.Reports.BC4x0SettingsControl bC4x0SettingsControl;
        private PBT3SettingsControl pbt3SettingsControl;
        private System.Windows.Forms.TabPage tpCommon;
        protected Core.Reports.CommonSettingsControl commonSettingsControl;
        protected System.Windows.Forms.TabPage tpAttachments;
        protected AttachmentsControl attachmentsControl;
    }
}
