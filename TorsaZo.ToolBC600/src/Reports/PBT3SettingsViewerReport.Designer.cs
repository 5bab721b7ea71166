namespace TorsaZo.ToolBC600.Reports
{
	partial class PBT3SettingsViewerReport
	{
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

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
			this.tpPBT3 = new System.Windows.Forms.TabPage();
			this.pbt3SettingsControl = new TorsaZo.ToolBC600.Reports.PBT3SettingsControl();
			this.tcSettings.SuspendLayout();
			this.tpCommon.SuspendLayout();
			this.tpPBT3.SuspendLayout();
			this.SuspendLayout();
			// 
			// tcSettings
			// 
			this.tcSettings.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.tcSettings.Controls.Add(this.tpCommon);
			this.tcSettings.Controls.Add(this.tpPBT3);
			this.tcSettings.ItemSize = new System.Drawing.Size(63, 18);
			this.tcSettings.Location = new System.Drawing.Point(8, 8);
			this.tcSettings.Margin = new System.Windows.Forms.Padding(0, 0, 8, 0);
			this.tcSettings.Name = "tcSettings";
			this.tcSettings.SelectedIndex = 0;
			this.tcSettings.Size = new System.Drawing.Size(517, 473);
			this.tcSettings.TabIndex = 2;
			// 
			// tpCommon
			// 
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
			// pbt3SettingsControl
			// 
			this.pbt3SettingsControl.AutoSize = true;
			this.pbt3SettingsControl.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.pbt3SettingsControl.Location = new System.Drawing.Point(4, 4);
			this.pbt3SettingsControl.Margin = new System.Windows.Forms.Padding(0);
			this.pbt3SettingsControl.MinimumSize = new System.Drawing.Size(100, 100);
			this.pbt3SettingsControl.Name = "pbt3SettingsControl";
			this.pbt3SettingsControl.ReportInfo = null;
            this.pbt3SettingsControl.Size = new System.Drawing.Size(501, 433);
			this.pbt3SettingsControl.TabIndex = 0;
			// 
			// PBT3SettingsViewerReport
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.tcSettings);
			this.Name = "PBT3SettingsViewerReport";
			this.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.Size = new System.Drawing.Size(533, 481);
			this.tcSettings.ResumeLayout(false);
			this.tpCommon.ResumeLayout(false);
			this.tpCommon.PerformLayout();
			this.tpPBT3.ResumeLayout(false);
			this.tpPBT3.PerformLayout();
			this.ResumeLayout(false);

		}

		#endregion

		private System.Windows.Forms.TabControl tcSettings;
		private System.Windows.Forms.TabPage tpCommon;
		private TorsaZo.Core.Reports.CommonSettingsControl commonSettingsControl;
		private System.Windows.Forms.TabPage tpPBT3;
		private PBT3SettingsControl pbt3SettingsControl;
	}
}
