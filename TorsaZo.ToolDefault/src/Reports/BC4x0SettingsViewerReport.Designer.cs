namespace TorsaZo.ToolDefault.Reports
{
    partial class BC4x0SettingsViewerReport
    {
        /// <summary>
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Die verwendeten Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Komponenten-Designer generierter Code

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.tpProtocol = new System.Windows.Forms.TabPage();
            this.bC4x0SettingsControl = new TorsaZo.Core.Reports.BC4x0SettingsControl();
            this.tpCommon = new System.Windows.Forms.TabPage();
            this.commonSettingsControl = new TorsaZo.Core.Reports.CommonSettingsControl();
            this.tcSettings = new System.Windows.Forms.TabControl();
            this.tpProtocol.SuspendLayout();
            this.tpCommon.SuspendLayout();
            this.tcSettings.SuspendLayout();
            this.SuspendLayout();
            // 
            // tpProtocol
            // 
            this.tpProtocol.Controls.Add(this.bC4x0SettingsControl);
            this.tpProtocol.Location = new System.Drawing.Point(4, 22);
            this.tpProtocol.Margin = new System.Windows.Forms.Padding(0);
            this.tpProtocol.Name = "tpProtocol";
            this.tpProtocol.Size = new System.Drawing.Size(446, 421);
            this.tpProtocol.TabIndex = 0;
            this.tpProtocol.Text = "<Protocol>";
            this.tpProtocol.UseVisualStyleBackColor = true;
            // 
            // bC4x0SettingsControl
            // 
            this.bC4x0SettingsControl.AutoSize = true;
            this.bC4x0SettingsControl.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.bC4x0SettingsControl.Location = new System.Drawing.Point(0, 4);
            this.bC4x0SettingsControl.Margin = new System.Windows.Forms.Padding(0);
            this.bC4x0SettingsControl.MinimumSize = new System.Drawing.Size(100, 100);
            this.bC4x0SettingsControl.Name = "bC4x0SettingsControl";
            this.bC4x0SettingsControl.ReportInfo = null;
            this.bC4x0SettingsControl.Size = new System.Drawing.Size(509, 308);
            this.bC4x0SettingsControl.TabIndex = 0;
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
            // tcSettings
            // 
            this.tcSettings.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tcSettings.Controls.Add(this.tpCommon);
            this.tcSettings.Controls.Add(this.tpProtocol);
            this.tcSettings.ItemSize = new System.Drawing.Size(63, 18);
            this.tcSettings.Location = new System.Drawing.Point(8, 8);
            this.tcSettings.Margin = new System.Windows.Forms.Padding(0, 0, 8, 0);
            this.tcSettings.Name = "tcSettings";
            this.tcSettings.SelectedIndex = 0;
            this.tcSettings.Size = new System.Drawing.Size(517, 473);
            this.tcSettings.TabIndex = 2;
            // 
            // BC4x0SettingsViewerReport
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowOnly;
            this.Controls.Add(this.tcSettings);
            this.Name = "BC4x0SettingsViewerReport";
            this.Size = new System.Drawing.Size(533, 481);
            this.tpProtocol.ResumeLayout(false);
            this.tpProtocol.PerformLayout();
            this.tpCommon.ResumeLayout(false);
            this.tpCommon.PerformLayout();
            this.tcSettings.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
        #region Variables

        private TorsaZo.Core.Reports.BC4x0SettingsControl bC4x0SettingsControl;

        private System.Windows.Forms.TabPage tpProtocol;

        #endregion

        private TorsaZo.Core.Reports.CommonSettingsControl commonSettingsControl;
        private System.Windows.Forms.TabControl tcSettings;
        private System.Windows.Forms.TabPage tpCommon;

    }
}
