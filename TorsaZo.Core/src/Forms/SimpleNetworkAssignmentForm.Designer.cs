namespace TorsaZo.Core.Forms
{
    partial class SimpleNetworkAssignmentForm
    {
        /// <summary>Required designer variable.</summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>Clean up any resources being used.</summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            this.dgvNetworks = new System.Windows.Forms.DataGridView();
            this.tblHardwareInfo = new System.Windows.Forms.TableLayoutPanel();
            this.txtSerialNo = new System.Windows.Forms.TextBox();
            this.lblDevice = new System.Windows.Forms.Label();
            this.lblSerialNo = new System.Windows.Forms.Label();
            this.txtDevice = new System.Windows.Forms.TextBox();
            this.lblFirmwareVersion = new System.Windows.Forms.Label();
            this.txtBootBlockString = new System.Windows.Forms.TextBox();
            this.lblBootBlock = new System.Windows.Forms.Label();
            this.txtFirmwareVersionString = new System.Windows.Forms.TextBox();
            this.gbAvailableNetworks = new System.Windows.Forms.GroupBox();
            this.gbHardwareInfo = new System.Windows.Forms.GroupBox();
            this.tblSimpleAssignment = new System.Windows.Forms.TableLayoutPanel();
            this.btnAddNewNetwork = new System.Windows.Forms.Button();
            this.pnlContent.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvNetworks)).BeginInit();
            this.tblHardwareInfo.SuspendLayout();
            this.gbAvailableNetworks.SuspendLayout();
            this.gbHardwareInfo.SuspendLayout();
            this.tblSimpleAssignment.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlContent
            // 
            this.pnlContent.AutoSize = true;
            this.pnlContent.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.pnlContent.Controls.Add(this.tblSimpleAssignment);
            this.pnlContent.Padding = new System.Windows.Forms.Padding(8, 8, 8, 0);
            this.pnlContent.Size = new System.Drawing.Size(823, 455);
            // 
            // dgvNetworks
            // 
            this.dgvNetworks.AllowUserToAddRows = false;
            this.dgvNetworks.AllowUserToDeleteRows = false;
            this.dgvNetworks.AllowUserToResizeRows = false;
            this.dgvNetworks.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.DisplayedCells;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvNetworks.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvNetworks.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvNetworks.DefaultCellStyle = dataGridViewCellStyle2;
            this.dgvNetworks.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvNetworks.Location = new System.Drawing.Point(8, 21);
            this.dgvNetworks.Margin = new System.Windows.Forms.Padding(0);
            this.dgvNetworks.MultiSelect = false;
            this.dgvNetworks.Name = "dgvNetworks";
            this.dgvNetworks.ReadOnly = true;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvNetworks.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dgvNetworks.RowHeadersVisible = false;
            this.dgvNetworks.RowTemplate.Height = 28;
            this.dgvNetworks.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvNetworks.Size = new System.Drawing.Size(791, 308);
            this.dgvNetworks.TabIndex = 0;
            this.dgvNetworks.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvNetworks_CellDoubleClick);
            this.dgvNetworks.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dgvNetworks_KeyDown);
            this.dgvNetworks.KeyUp += new System.Windows.Forms.KeyEventHandler(this.dgvNetworks_KeyUp);
            // 
            // tblHardwareInfo
            // 
            this.tblHardwareInfo.AutoSize = true;
            this.tblHardwareInfo.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tblHardwareInfo.ColumnCount = 4;
            this.tblHardwareInfo.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tblHardwareInfo.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 48.56397F));
            this.tblHardwareInfo.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tblHardwareInfo.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 51.43603F));
            this.tblHardwareInfo.Controls.Add(this.txtSerialNo, 3, 0);
            this.tblHardwareInfo.Controls.Add(this.lblDevice, 0, 0);
            this.tblHardwareInfo.Controls.Add(this.lblSerialNo, 2, 0);
            this.tblHardwareInfo.Controls.Add(this.txtDevice, 1, 0);
            this.tblHardwareInfo.Controls.Add(this.lblFirmwareVersion, 0, 1);
            this.tblHardwareInfo.Controls.Add(this.txtBootBlockString, 1, 2);
            this.tblHardwareInfo.Controls.Add(this.lblBootBlock, 0, 2);
            this.tblHardwareInfo.Controls.Add(this.txtFirmwareVersionString, 1, 1);
            this.tblHardwareInfo.Dock = System.Windows.Forms.DockStyle.Top;
            this.tblHardwareInfo.Location = new System.Drawing.Point(8, 17);
            this.tblHardwareInfo.Margin = new System.Windows.Forms.Padding(0);
            this.tblHardwareInfo.Name = "tblHardwareInfo";
            this.tblHardwareInfo.RowCount = 3;
            this.tblHardwareInfo.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tblHardwareInfo.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tblHardwareInfo.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tblHardwareInfo.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tblHardwareInfo.Size = new System.Drawing.Size(798, 76);
            this.tblHardwareInfo.TabIndex = 0;
            // 
            // txtSerialNo
            // 
            this.txtSerialNo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtSerialNo.Location = new System.Drawing.Point(493, 0);
            this.txtSerialNo.Margin = new System.Windows.Forms.Padding(8, 0, 8, 0);
            this.txtSerialNo.Name = "txtSerialNo";
            this.txtSerialNo.ReadOnly = true;
            this.txtSerialNo.Size = new System.Drawing.Size(297, 20);
            this.txtSerialNo.TabIndex = 3;
            // 
            // lblDevice
            // 
            this.lblDevice.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblDevice.AutoSize = true;
            this.lblDevice.Location = new System.Drawing.Point(0, 3);
            this.lblDevice.Margin = new System.Windows.Forms.Padding(0);
            this.lblDevice.Name = "lblDevice";
            this.lblDevice.Size = new System.Drawing.Size(102, 13);
            this.lblDevice.TabIndex = 0;
            this.lblDevice.Text = "<Device:>";
            // 
            // lblSerialNo
            // 
            this.lblSerialNo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblSerialNo.AutoSize = true;
            this.lblSerialNo.Location = new System.Drawing.Point(420, 3);
            this.lblSerialNo.Margin = new System.Windows.Forms.Padding(24, 0, 0, 0);
            this.lblSerialNo.Name = "lblSerialNo";
            this.lblSerialNo.Size = new System.Drawing.Size(65, 13);
            this.lblSerialNo.TabIndex = 2;
            this.lblSerialNo.Text = "<Serial No:>";
            // 
            // txtDevice
            // 
            this.txtDevice.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtDevice.Location = new System.Drawing.Point(110, 0);
            this.txtDevice.Margin = new System.Windows.Forms.Padding(8, 0, 0, 0);
            this.txtDevice.Name = "txtDevice";
            this.txtDevice.ReadOnly = true;
            this.txtDevice.Size = new System.Drawing.Size(286, 20);
            this.txtDevice.TabIndex = 1;
            // 
            // lblFirmwareVersion
            // 
            this.lblFirmwareVersion.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblFirmwareVersion.AutoSize = true;
            this.lblFirmwareVersion.Location = new System.Drawing.Point(0, 31);
            this.lblFirmwareVersion.Margin = new System.Windows.Forms.Padding(0, 8, 0, 0);
            this.lblFirmwareVersion.Name = "lblFirmwareVersion";
            this.lblFirmwareVersion.Size = new System.Drawing.Size(102, 13);
            this.lblFirmwareVersion.TabIndex = 4;
            this.lblFirmwareVersion.Text = "<Firmware Version:>";
            this.lblFirmwareVersion.Visible = false;
            // 
            // txtBootBlockString
            // 
            this.txtBootBlockString.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tblHardwareInfo.SetColumnSpan(this.txtBootBlockString, 3);
            this.txtBootBlockString.Location = new System.Drawing.Point(110, 56);
            this.txtBootBlockString.Margin = new System.Windows.Forms.Padding(8, 8, 8, 0);
            this.txtBootBlockString.Name = "txtBootBlockString";
            this.txtBootBlockString.ReadOnly = true;
            this.txtBootBlockString.Size = new System.Drawing.Size(680, 20);
            this.txtBootBlockString.TabIndex = 7;
            this.txtBootBlockString.Visible = false;
            // 
            // lblBootBlock
            // 
            this.lblBootBlock.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblBootBlock.AutoSize = true;
            this.lblBootBlock.Location = new System.Drawing.Point(0, 59);
            this.lblBootBlock.Margin = new System.Windows.Forms.Padding(0, 8, 8, 0);
            this.lblBootBlock.Name = "lblBootBlock";
            this.lblBootBlock.Size = new System.Drawing.Size(94, 13);
            this.lblBootBlock.TabIndex = 6;
            this.lblBootBlock.Text = "<Boot Block:>";
            this.lblBootBlock.Visible = false;
            // 
            // txtFirmwareVersionString
            // 
            this.txtFirmwareVersionString.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtFirmwareVersionString.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.tblHardwareInfo.SetColumnSpan(this.txtFirmwareVersionString, 3);
            this.txtFirmwareVersionString.Location = new System.Drawing.Point(110, 28);
            this.txtFirmwareVersionString.Margin = new System.Windows.Forms.Padding(8, 8, 8, 0);
            this.txtFirmwareVersionString.Name = "txtFirmwareVersionString";
            this.txtFirmwareVersionString.ReadOnly = true;
            this.txtFirmwareVersionString.Size = new System.Drawing.Size(680, 20);
            this.txtFirmwareVersionString.TabIndex = 5;
            this.txtFirmwareVersionString.Visible = false;
            // 
            // gbAvailableNetworks
            // 
            this.gbAvailableNetworks.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.gbAvailableNetworks.Controls.Add(this.dgvNetworks);
            this.gbAvailableNetworks.Location = new System.Drawing.Point(0, 109);
            this.gbAvailableNetworks.Margin = new System.Windows.Forms.Padding(0, 8, 0, 1);
            this.gbAvailableNetworks.Name = "gbAvailableNetworks";
            this.gbAvailableNetworks.Padding = new System.Windows.Forms.Padding(8);
            this.gbAvailableNetworks.Size = new System.Drawing.Size(807, 337);
            this.gbAvailableNetworks.TabIndex = 1;
            this.gbAvailableNetworks.TabStop = false;
            this.gbAvailableNetworks.Text = "<Available Networks>";
            // 
            // gbHardwareInfo
            // 
            this.gbHardwareInfo.AutoSize = true;
            this.gbHardwareInfo.Controls.Add(this.tblHardwareInfo);
            this.gbHardwareInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbHardwareInfo.Location = new System.Drawing.Point(0, 0);
            this.gbHardwareInfo.Margin = new System.Windows.Forms.Padding(0);
            this.gbHardwareInfo.Name = "gbHardwareInfo";
            this.gbHardwareInfo.Padding = new System.Windows.Forms.Padding(8, 4, 1, 8);
            this.gbHardwareInfo.Size = new System.Drawing.Size(807, 101);
            this.gbHardwareInfo.TabIndex = 0;
            this.gbHardwareInfo.TabStop = false;
            this.gbHardwareInfo.Text = "<Device Info>";
            this.gbHardwareInfo.Visible = false;
            // 
            // tblSimpleAssignment
            // 
            this.tblSimpleAssignment.AutoSize = true;
            this.tblSimpleAssignment.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tblSimpleAssignment.ColumnCount = 1;
            this.tblSimpleAssignment.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tblSimpleAssignment.Controls.Add(this.gbHardwareInfo, 0, 0);
            this.tblSimpleAssignment.Controls.Add(this.gbAvailableNetworks, 0, 1);
            this.tblSimpleAssignment.Location = new System.Drawing.Point(8, 8);
            this.tblSimpleAssignment.Margin = new System.Windows.Forms.Padding(0);
            this.tblSimpleAssignment.Name = "tblSimpleAssignment";
            this.tblSimpleAssignment.RowCount = 2;
            this.tblSimpleAssignment.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tblSimpleAssignment.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tblSimpleAssignment.Size = new System.Drawing.Size(807, 447);
            this.tblSimpleAssignment.TabIndex = 6;
            // 
            // btnAddNewNetwork
            // 
            this.btnAddNewNetwork.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAddNewNetwork.AutoSize = true;
            this.btnAddNewNetwork.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnAddNewNetwork.Location = new System.Drawing.Point(6, 8);
            this.btnAddNewNetwork.Margin = new System.Windows.Forms.Padding(6, 6, 0, 6);
            this.btnAddNewNetwork.Name = "btnAddNewNetwork";
            this.btnAddNewNetwork.Size = new System.Drawing.Size(159, 30);
            this.btnAddNewNetwork.TabIndex = 0;
            this.btnAddNewNetwork.Text = "<Add new network>";
            this.btnAddNewNetwork.UseVisualStyleBackColor = true;
            this.btnAddNewNetwork.Click += new System.EventHandler(this.btnAddNewNetwork_Click);
            // 
            // SimpleNetworkAssignmentForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ClientSize = new System.Drawing.Size(823, 494);
            this.Name = "SimpleNetworkAssignmentForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "SimpleNetworkAssignmentForm";
            this.pnlContent.ResumeLayout(false);
            this.pnlContent.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvNetworks)).EndInit();
            this.tblHardwareInfo.ResumeLayout(false);
            this.tblHardwareInfo.PerformLayout();
            this.gbAvailableNetworks.ResumeLayout(false);
            this.gbHardwareInfo.ResumeLayout(false);
            this.gbHardwareInfo.PerformLayout();
            this.tblSimpleAssignment.ResumeLayout(false);
            this.tblSimpleAssignment.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.DataGridView dgvNetworks;
        private System.Windows.Forms.TableLayoutPanel tblHardwareInfo;
        private System.Windows.Forms.Label lblDevice;
        private System.Windows.Forms.Label lblSerialNo;
        private System.Windows.Forms.TextBox txtSerialNo;
        private System.Windows.Forms.TextBox txtDevice;
        private System.Windows.Forms.GroupBox gbAvailableNetworks;
        private System.Windows.Forms.GroupBox gbHardwareInfo;
        private System.Windows.Forms.TableLayoutPanel tblSimpleAssignment;
        private System.Windows.Forms.Label lblFirmwareVersion;
        private System.Windows.Forms.TextBox txtBootBlockString;
        private System.Windows.Forms.Label lblBootBlock;
        private System.Windows.Forms.TextBox txtFirmwareVersionString;
        private System.Windows.Forms.Button btnAddNewNetwork;
    }
}
