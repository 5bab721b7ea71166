namespace TorsaZo.Core.Reports
{
    partial class CommonSettingsControl
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.tblCommonSettings = new System.Windows.Forms.TableLayoutPanel();
            this.chkCustomerData = new System.Windows.Forms.CheckBox();
            this.btnChangeCustomerData = new System.Windows.Forms.Button();
            this.chkTesterData = new System.Windows.Forms.CheckBox();
            this.btnChangeTesterData = new System.Windows.Forms.Button();
            this.gbApproval = new System.Windows.Forms.GroupBox();
            this.tblApproval = new System.Windows.Forms.TableLayoutPanel();
            this.chkRemarks = new System.Windows.Forms.CheckBox();
            this.chkConclusions = new System.Windows.Forms.CheckBox();
            this.chkSignatures = new System.Windows.Forms.CheckBox();
            this.btnRemarks = new System.Windows.Forms.Button();
            this.tblCommonSettings.SuspendLayout();
            this.gbApproval.SuspendLayout();
            this.tblApproval.SuspendLayout();
            this.SuspendLayout();
            // 
            // tblCommonSettings
            // 
            this.tblCommonSettings.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.tblCommonSettings.AutoSize = true;
            this.tblCommonSettings.ColumnCount = 2;
            this.tblCommonSettings.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 66F));
            this.tblCommonSettings.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 34F));
            this.tblCommonSettings.Controls.Add(this.chkCustomerData, 0, 0);
            this.tblCommonSettings.Controls.Add(this.btnChangeCustomerData, 1, 0);
            this.tblCommonSettings.Controls.Add(this.chkTesterData, 0, 1);
            this.tblCommonSettings.Controls.Add(this.btnChangeTesterData, 1, 1);
            this.tblCommonSettings.Location = new System.Drawing.Point(8, 8);
            this.tblCommonSettings.Margin = new System.Windows.Forms.Padding(0, 0, 8, 0);
            this.tblCommonSettings.Name = "tblCommonSettings";
            this.tblCommonSettings.RowCount = 2;
            this.tblCommonSettings.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tblCommonSettings.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tblCommonSettings.Size = new System.Drawing.Size(497, 54);
            this.tblCommonSettings.TabIndex = 1;
            // 
            // chkCustomerData
            // 
            this.chkCustomerData.AutoSize = true;
            this.chkCustomerData.Location = new System.Drawing.Point(8, 0);
            this.chkCustomerData.Margin = new System.Windows.Forms.Padding(8, 0, 8, 8);
            this.chkCustomerData.Name = "chkCustomerData";
            this.chkCustomerData.Size = new System.Drawing.Size(190, 17);
            this.chkCustomerData.TabIndex = 0;
            this.chkCustomerData.Text = "<Address field with customer data>";
            this.chkCustomerData.UseVisualStyleBackColor = true;
            // 
            // btnChangeCustomerData
            // 
            this.btnChangeCustomerData.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.btnChangeCustomerData.AutoSize = true;
            this.btnChangeCustomerData.Location = new System.Drawing.Point(336, 2);
            this.btnChangeCustomerData.Margin = new System.Windows.Forms.Padding(8, 0, 0, 0);
            this.btnChangeCustomerData.Name = "btnChangeCustomerData";
            this.btnChangeCustomerData.Size = new System.Drawing.Size(161, 23);
            this.btnChangeCustomerData.TabIndex = 1;
            this.btnChangeCustomerData.Text = "<Change Customer Data...>";
            this.btnChangeCustomerData.UseVisualStyleBackColor = true;
            this.btnChangeCustomerData.Click += new System.EventHandler(this.btnChangeCustomerData_Click);
            // 
            // chkTesterData
            // 
            this.chkTesterData.AutoSize = true;
            this.chkTesterData.Location = new System.Drawing.Point(8, 27);
            this.chkTesterData.Margin = new System.Windows.Forms.Padding(8, 0, 8, 8);
            this.chkTesterData.Name = "chkTesterData";
            this.chkTesterData.Size = new System.Drawing.Size(162, 17);
            this.chkTesterData.TabIndex = 2;
            this.chkTesterData.Text = "<Contact data of the Tester>";
            this.chkTesterData.UseVisualStyleBackColor = true;
            // 
            // btnChangeTesterData
            // 
            this.btnChangeTesterData.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.btnChangeTesterData.AutoSize = true;
            this.btnChangeTesterData.Location = new System.Drawing.Point(336, 29);
            this.btnChangeTesterData.Margin = new System.Windows.Forms.Padding(8, 0, 0, 0);
            this.btnChangeTesterData.Name = "btnChangeTesterData";
            this.btnChangeTesterData.Size = new System.Drawing.Size(161, 23);
            this.btnChangeTesterData.TabIndex = 3;
            this.btnChangeTesterData.Text = "<Change Tester Data...>";
            this.btnChangeTesterData.UseVisualStyleBackColor = true;
            this.btnChangeTesterData.Click += new System.EventHandler(this.btnChangeTesterData_Click);
            // 
            // gbApproval
            // 
            this.gbApproval.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.gbApproval.Controls.Add(this.tblApproval);
            this.gbApproval.Location = new System.Drawing.Point(8, 68);
            this.gbApproval.Margin = new System.Windows.Forms.Padding(0, 0, 8, 0);
            this.gbApproval.Name = "gbApproval";
            this.gbApproval.Padding = new System.Windows.Forms.Padding(0);
            this.gbApproval.Size = new System.Drawing.Size(509, 123);
            this.gbApproval.TabIndex = 25;
            this.gbApproval.TabStop = false;
            this.gbApproval.Text = "<Approval>";
            // 
            // tblApproval
            // 
            this.tblApproval.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.tblApproval.AutoSize = true;
            this.tblApproval.ColumnCount = 2;
            this.tblApproval.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 66.00583F));
            this.tblApproval.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.99417F));
            this.tblApproval.Controls.Add(this.chkRemarks, 0, 0);
            this.tblApproval.Controls.Add(this.chkConclusions, 0, 1);
            this.tblApproval.Controls.Add(this.chkSignatures, 0, 2);
            this.tblApproval.Controls.Add(this.btnRemarks, 1, 0);
            this.tblApproval.Location = new System.Drawing.Point(8, 24);
            this.tblApproval.Name = "tblApproval";
            this.tblApproval.RowCount = 3;
            this.tblApproval.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tblApproval.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tblApproval.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tblApproval.Size = new System.Drawing.Size(489, 83);
            this.tblApproval.TabIndex = 23;
            // 
            // chkRemarks
            // 
            this.chkRemarks.Location = new System.Drawing.Point(0, 0);
            this.chkRemarks.Margin = new System.Windows.Forms.Padding(0, 0, 8, 8);
            this.chkRemarks.Name = "chkRemarks";
            this.chkRemarks.Size = new System.Drawing.Size(231, 21);
            this.chkRemarks.TabIndex = 18;
            this.chkRemarks.Text = "<Remarks>";
            this.chkRemarks.UseVisualStyleBackColor = true;
            // 
            // chkConclusions
            // 
            this.chkConclusions.Location = new System.Drawing.Point(0, 29);
            this.chkConclusions.Margin = new System.Windows.Forms.Padding(0, 0, 8, 8);
            this.chkConclusions.Name = "chkConclusions";
            this.chkConclusions.Size = new System.Drawing.Size(231, 21);
            this.chkConclusions.TabIndex = 19;
            this.chkConclusions.Text = "<Conclusions>";
            this.chkConclusions.UseVisualStyleBackColor = true;
            // 
            // chkSignatures
            // 
            this.chkSignatures.Location = new System.Drawing.Point(0, 58);
            this.chkSignatures.Margin = new System.Windows.Forms.Padding(0, 0, 8, 8);
            this.chkSignatures.Name = "chkSignatures";
            this.chkSignatures.Size = new System.Drawing.Size(231, 17);
            this.chkSignatures.TabIndex = 22;
            this.chkSignatures.Text = "<Signatures>";
            this.chkSignatures.UseVisualStyleBackColor = true;
            // 
            // btnRemarks
            // 
            this.btnRemarks.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.btnRemarks.AutoSize = true;
            this.btnRemarks.Location = new System.Drawing.Point(330, 0);
            this.btnRemarks.Margin = new System.Windows.Forms.Padding(8, 0, 0, 0);
            this.btnRemarks.Name = "btnRemarks";
            this.btnRemarks.Size = new System.Drawing.Size(159, 23);
            this.btnRemarks.TabIndex = 20;
            this.btnRemarks.Text = "<Enter your remarks...>";
            this.btnRemarks.UseVisualStyleBackColor = true;
            this.btnRemarks.Click += new System.EventHandler(this.btnRemarks_Click);
            // 
            // CommonSettingsControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gbApproval);
            this.Controls.Add(this.tblCommonSettings);
            this.Name = "CommonSettingsControl";
            this.Size = new System.Drawing.Size(525, 192);
            this.tblCommonSettings.ResumeLayout(false);
            this.tblCommonSettings.PerformLayout();
            this.gbApproval.ResumeLayout(false);
            this.gbApproval.PerformLayout();
            this.tblApproval.ResumeLayout(false);
            this.tblApproval.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tblCommonSettings;
        private System.Windows.Forms.CheckBox chkCustomerData;
        private System.Windows.Forms.Button btnChangeCustomerData;
        private System.Windows.Forms.CheckBox chkTesterData;
        private System.Windows.Forms.Button btnChangeTesterData;
        private System.Windows.Forms.GroupBox gbApproval;
        private System.Windows.Forms.TableLayoutPanel tblApproval;
        private System.Windows.Forms.CheckBox chkRemarks;
        private System.Windows.Forms.CheckBox chkConclusions;
        private System.Windows.Forms.CheckBox chkSignatures;
        private System.Windows.Forms.Button btnRemarks;
    }
}
