namespace TorsaZo.ToolDefault.Settings
{
	partial class LoggerStatesControl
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
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.tblLogerStates = new System.Windows.Forms.TableLayoutPanel();
            this.gbSystemSettings = new System.Windows.Forms.GroupBox();
            this.numRepetLimit = new System.Windows.Forms.NumericUpDown();
            this.numThresholdLimit = new System.Windows.Forms.NumericUpDown();
            this.lblRepetitionThreshold = new System.Windows.Forms.Label();
            this.lblErrorFramesThreshold = new System.Windows.Forms.Label();
            this.gbLoggingInfo = new System.Windows.Forms.GroupBox();
            this.tblLoggingInformation = new System.Windows.Forms.TableLayoutPanel();
            this.gbLogRotationOptions = new System.Windows.Forms.GroupBox();
            this.tlpLogRotationOptions = new System.Windows.Forms.TableLayoutPanel();
            this.radRotationByBoth = new System.Windows.Forms.RadioButton();
            this.radRotationByDate = new System.Windows.Forms.RadioButton();
            this.radRotationBySize = new System.Windows.Forms.RadioButton();
            this.numFileSize = new System.Windows.Forms.NumericUpDown();
            this.cmbDatePeriod = new System.Windows.Forms.ComboBox();
            this.cmbFileSizeUnit = new System.Windows.Forms.ComboBox();
            this.lblNumberBkpFiles = new System.Windows.Forms.Label();
            this.numRotationFiles = new System.Windows.Forms.NumericUpDown();
            this.tblVisibleMessages = new System.Windows.Forms.TableLayoutPanel();
            this.lblNumberVisibleMessages = new System.Windows.Forms.Label();
            this.numVisibleMessages = new System.Windows.Forms.NumericUpDown();
            this.tblLogerStates.SuspendLayout();
            this.gbSystemSettings.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numRepetLimit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numThresholdLimit)).BeginInit();
            this.gbLoggingInfo.SuspendLayout();
            this.tblLoggingInformation.SuspendLayout();
            this.gbLogRotationOptions.SuspendLayout();
            this.tlpLogRotationOptions.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numFileSize)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numRotationFiles)).BeginInit();
            this.tblVisibleMessages.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numVisibleMessages)).BeginInit();
            this.SuspendLayout();
            // 
            // tblLogerStates
            // 
            this.tblLogerStates.ColumnCount = 1;
            this.tblLogerStates.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblLogerStates.Controls.Add(this.gbSystemSettings, 0, 1);
            this.tblLogerStates.Controls.Add(this.gbLoggingInfo, 0, 0);
            this.tblLogerStates.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblLogerStates.Location = new System.Drawing.Point(0, 0);
            this.tblLogerStates.Margin = new System.Windows.Forms.Padding(0);
            this.tblLogerStates.Name = "tblLogerStates";
            this.tblLogerStates.Padding = new System.Windows.Forms.Padding(8);
            this.tblLogerStates.RowCount = 2;
            this.tblLogerStates.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tblLogerStates.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tblLogerStates.Size = new System.Drawing.Size(563, 401);
            this.tblLogerStates.TabIndex = 2;
            // 
            // gbSystemSettings
            // 
            this.gbSystemSettings.Controls.Add(this.numRepetLimit);
            this.gbSystemSettings.Controls.Add(this.numThresholdLimit);
            this.gbSystemSettings.Controls.Add(this.lblRepetitionThreshold);
            this.gbSystemSettings.Controls.Add(this.lblErrorFramesThreshold);
            this.gbSystemSettings.Dock = System.Windows.Forms.DockStyle.Top;
            this.gbSystemSettings.Location = new System.Drawing.Point(8, 202);
            this.gbSystemSettings.Margin = new System.Windows.Forms.Padding(0, 8, 0, 0);
            this.gbSystemSettings.Name = "gbSystemSettings";
            this.gbSystemSettings.Padding = new System.Windows.Forms.Padding(0);
            this.gbSystemSettings.Size = new System.Drawing.Size(547, 76);
            this.gbSystemSettings.TabIndex = 2;
            this.gbSystemSettings.TabStop = false;
            this.gbSystemSettings.Text = "<System Settings>";
            // 
            // numRepetLimit
            // 
            this.numRepetLimit.Location = new System.Drawing.Point(239, 47);
            this.numRepetLimit.Margin = new System.Windows.Forms.Padding(0, 4, 8, 0);
            this.numRepetLimit.Name = "numRepetLimit";
            this.numRepetLimit.Size = new System.Drawing.Size(94, 20);
            this.numRepetLimit.TabIndex = 3;
            // 
            // numThresholdLimit
            // 
            this.numThresholdLimit.Location = new System.Drawing.Point(239, 19);
            this.numThresholdLimit.Margin = new System.Windows.Forms.Padding(0, 4, 8, 0);
            this.numThresholdLimit.Name = "numThresholdLimit";
            this.numThresholdLimit.Size = new System.Drawing.Size(94, 20);
            this.numThresholdLimit.TabIndex = 1;
            // 
            // lblRepetitionThreshold
            // 
            this.lblRepetitionThreshold.AutoSize = true;
            this.lblRepetitionThreshold.Location = new System.Drawing.Point(15, 49);
            this.lblRepetitionThreshold.Name = "lblRepetitionThreshold";
            this.lblRepetitionThreshold.Size = new System.Drawing.Size(122, 13);
            this.lblRepetitionThreshold.TabIndex = 2;
            this.lblRepetitionThreshold.Text = "<Repetitions Threshold>";
            // 
            // lblErrorFramesThreshold
            // 
            this.lblErrorFramesThreshold.AutoSize = true;
            this.lblErrorFramesThreshold.Location = new System.Drawing.Point(15, 21);
            this.lblErrorFramesThreshold.Margin = new System.Windows.Forms.Padding(0);
            this.lblErrorFramesThreshold.Name = "lblErrorFramesThreshold";
            this.lblErrorFramesThreshold.Size = new System.Drawing.Size(128, 13);
            this.lblErrorFramesThreshold.TabIndex = 0;
            this.lblErrorFramesThreshold.Text = "<Error Frames Threshold>";
            // 
            // gbLoggingInfo
            // 
            this.gbLoggingInfo.Controls.Add(this.tblLoggingInformation);
            this.gbLoggingInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbLoggingInfo.Location = new System.Drawing.Point(8, 8);
            this.gbLoggingInfo.Margin = new System.Windows.Forms.Padding(0);
            this.gbLoggingInfo.Name = "gbLoggingInfo";
            this.gbLoggingInfo.Padding = new System.Windows.Forms.Padding(2, 0, 2, 2);
            this.gbLoggingInfo.Size = new System.Drawing.Size(547, 186);
            this.gbLoggingInfo.TabIndex = 1;
            this.gbLoggingInfo.TabStop = false;
            this.gbLoggingInfo.Text = "<Logging Information>";
            // 
            // tblLoggingInformation
            // 
            this.tblLoggingInformation.ColumnCount = 1;
            this.tblLoggingInformation.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblLoggingInformation.Controls.Add(this.gbLogRotationOptions, 0, 0);
            this.tblLoggingInformation.Controls.Add(this.tblVisibleMessages, 0, 1);
            this.tblLoggingInformation.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblLoggingInformation.Location = new System.Drawing.Point(2, 13);
            this.tblLoggingInformation.Margin = new System.Windows.Forms.Padding(0);
            this.tblLoggingInformation.Name = "tblLoggingInformation";
            this.tblLoggingInformation.Padding = new System.Windows.Forms.Padding(8);
            this.tblLoggingInformation.RowCount = 2;
            this.tblLoggingInformation.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tblLoggingInformation.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tblLoggingInformation.Size = new System.Drawing.Size(543, 171);
            this.tblLoggingInformation.TabIndex = 3;
            // 
            // gbLogRotationOptions
            // 
            this.gbLogRotationOptions.Controls.Add(this.tlpLogRotationOptions);
            this.gbLogRotationOptions.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbLogRotationOptions.Location = new System.Drawing.Point(8, 8);
            this.gbLogRotationOptions.Margin = new System.Windows.Forms.Padding(0);
            this.gbLogRotationOptions.Name = "gbLogRotationOptions";
            this.gbLogRotationOptions.Padding = new System.Windows.Forms.Padding(0);
            this.gbLogRotationOptions.Size = new System.Drawing.Size(527, 130);
            this.gbLogRotationOptions.TabIndex = 2;
            this.gbLogRotationOptions.TabStop = false;
            this.gbLogRotationOptions.Text = "<Logger Rotation Options>";
            // 
            // tlpLogRotationOptions
            // 
            this.tlpLogRotationOptions.AutoSize = true;
            this.tlpLogRotationOptions.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tlpLogRotationOptions.ColumnCount = 3;
            this.tlpLogRotationOptions.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 56.52174F));
            this.tlpLogRotationOptions.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 26.08696F));
            this.tlpLogRotationOptions.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 17.33333F));
            this.tlpLogRotationOptions.Controls.Add(this.radRotationByBoth, 0, 0);
            this.tlpLogRotationOptions.Controls.Add(this.radRotationByDate, 0, 1);
            this.tlpLogRotationOptions.Controls.Add(this.radRotationBySize, 0, 2);
            this.tlpLogRotationOptions.Controls.Add(this.numFileSize, 1, 2);
            this.tlpLogRotationOptions.Controls.Add(this.cmbDatePeriod, 1, 1);
            this.tlpLogRotationOptions.Controls.Add(this.cmbFileSizeUnit, 2, 2);
            this.tlpLogRotationOptions.Controls.Add(this.lblNumberBkpFiles, 0, 3);
            this.tlpLogRotationOptions.Controls.Add(this.numRotationFiles, 1, 3);
            this.tlpLogRotationOptions.Location = new System.Drawing.Point(8, 21);
            this.tlpLogRotationOptions.Margin = new System.Windows.Forms.Padding(0);
            this.tlpLogRotationOptions.Name = "tlpLogRotationOptions";
            this.tlpLogRotationOptions.RowCount = 4;
            this.tlpLogRotationOptions.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpLogRotationOptions.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpLogRotationOptions.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpLogRotationOptions.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpLogRotationOptions.Size = new System.Drawing.Size(392, 103);
            this.tlpLogRotationOptions.TabIndex = 0;
            // 
            // radRotationByBoth
            // 
            this.radRotationByBoth.AutoSize = true;
            this.radRotationByBoth.Location = new System.Drawing.Point(0, 0);
            this.radRotationByBoth.Margin = new System.Windows.Forms.Padding(0);
            this.radRotationByBoth.Name = "radRotationByBoth";
            this.radRotationByBoth.Size = new System.Drawing.Size(73, 17);
            this.radRotationByBoth.TabIndex = 0;
            this.radRotationByBoth.TabStop = true;
            this.radRotationByBoth.Text = "<by Both>";
            this.radRotationByBoth.UseVisualStyleBackColor = true;
            // 
            // radRotationByDate
            // 
            this.radRotationByDate.AutoSize = true;
            this.radRotationByDate.Location = new System.Drawing.Point(0, 25);
            this.radRotationByDate.Margin = new System.Windows.Forms.Padding(0, 8, 0, 0);
            this.radRotationByDate.Name = "radRotationByDate";
            this.radRotationByDate.Size = new System.Drawing.Size(74, 17);
            this.radRotationByDate.TabIndex = 2;
            this.radRotationByDate.TabStop = true;
            this.radRotationByDate.Text = "<by Time>";
            this.radRotationByDate.UseVisualStyleBackColor = true;
            // 
            // radRotationBySize
            // 
            this.radRotationBySize.AutoSize = true;
            this.radRotationBySize.Location = new System.Drawing.Point(0, 54);
            this.radRotationBySize.Margin = new System.Windows.Forms.Padding(0, 8, 0, 0);
            this.radRotationBySize.Name = "radRotationBySize";
            this.radRotationBySize.Size = new System.Drawing.Size(71, 17);
            this.radRotationBySize.TabIndex = 4;
            this.radRotationBySize.TabStop = true;
            this.radRotationBySize.Text = "<by Size>";
            this.radRotationBySize.UseVisualStyleBackColor = true;
            // 
            // numFileSize
            // 
            this.numFileSize.Location = new System.Drawing.Point(221, 54);
            this.numFileSize.Margin = new System.Windows.Forms.Padding(0, 8, 8, 0);
            this.numFileSize.Name = "numFileSize";
            this.numFileSize.Size = new System.Drawing.Size(94, 20);
            this.numFileSize.TabIndex = 5;
            // 
            // cmbDatePeriod
            // 
            this.tlpLogRotationOptions.SetColumnSpan(this.cmbDatePeriod, 2);
            this.cmbDatePeriod.FormattingEnabled = true;
            this.cmbDatePeriod.Location = new System.Drawing.Point(221, 25);
            this.cmbDatePeriod.Margin = new System.Windows.Forms.Padding(0, 8, 0, 0);
            this.cmbDatePeriod.Name = "cmbDatePeriod";
            this.cmbDatePeriod.Size = new System.Drawing.Size(170, 21);
            this.cmbDatePeriod.TabIndex = 3;
            // 
            // cmbFileSizeUnit
            // 
            this.cmbFileSizeUnit.FormattingEnabled = true;
            this.cmbFileSizeUnit.Location = new System.Drawing.Point(323, 54);
            this.cmbFileSizeUnit.Margin = new System.Windows.Forms.Padding(0, 8, 0, 0);
            this.cmbFileSizeUnit.Name = "cmbFileSizeUnit";
            this.cmbFileSizeUnit.Size = new System.Drawing.Size(68, 21);
            this.cmbFileSizeUnit.TabIndex = 6;
            // 
            // lblNumberBkpFiles
            // 
            this.lblNumberBkpFiles.AutoSize = true;
            this.lblNumberBkpFiles.Location = new System.Drawing.Point(0, 83);
            this.lblNumberBkpFiles.Margin = new System.Windows.Forms.Padding(0, 8, 0, 0);
            this.lblNumberBkpFiles.Name = "lblNumberBkpFiles";
            this.lblNumberBkpFiles.Size = new System.Drawing.Size(131, 13);
            this.lblNumberBkpFiles.TabIndex = 7;
            this.lblNumberBkpFiles.Text = "<Number of file back-ups>";
            // 
            // numRotationFiles
            // 
            this.numRotationFiles.Location = new System.Drawing.Point(221, 83);
            this.numRotationFiles.Margin = new System.Windows.Forms.Padding(0, 8, 8, 0);
            this.numRotationFiles.Name = "numRotationFiles";
            this.numRotationFiles.Size = new System.Drawing.Size(94, 20);
            this.numRotationFiles.TabIndex = 0;
            // 
            // tblVisibleMessages
            // 
            this.tblVisibleMessages.ColumnCount = 2;
            this.tblVisibleMessages.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 221F));
            this.tblVisibleMessages.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 310F));
            this.tblVisibleMessages.Controls.Add(this.lblNumberVisibleMessages, 0, 0);
            this.tblVisibleMessages.Controls.Add(this.numVisibleMessages, 1, 0);
            this.tblVisibleMessages.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblVisibleMessages.Location = new System.Drawing.Point(8, 138);
            this.tblVisibleMessages.Margin = new System.Windows.Forms.Padding(0);
            this.tblVisibleMessages.Name = "tblVisibleMessages";
            this.tblVisibleMessages.RowCount = 1;
            this.tblVisibleMessages.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tblVisibleMessages.Size = new System.Drawing.Size(527, 38);
            this.tblVisibleMessages.TabIndex = 3;
            // 
            // lblNumberVisibleMessages
            // 
            this.lblNumberVisibleMessages.AutoSize = true;
            this.lblNumberVisibleMessages.Location = new System.Drawing.Point(8, 8);
            this.lblNumberVisibleMessages.Margin = new System.Windows.Forms.Padding(8);
            this.lblNumberVisibleMessages.Name = "lblNumberVisibleMessages";
            this.lblNumberVisibleMessages.Size = new System.Drawing.Size(150, 13);
            this.lblNumberVisibleMessages.TabIndex = 2;
            this.lblNumberVisibleMessages.Text = "<Number of visible messages>";
            // 
            // numVisibleMessages
            // 
            this.numVisibleMessages.Location = new System.Drawing.Point(229, 8);
            this.numVisibleMessages.Margin = new System.Windows.Forms.Padding(8);
            this.numVisibleMessages.Name = "numVisibleMessages";
            this.numVisibleMessages.Size = new System.Drawing.Size(94, 20);
            this.numVisibleMessages.TabIndex = 0;
            // 
            // LoggerStatesControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.tblLogerStates);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "LoggerStatesControl";
            this.Size = new System.Drawing.Size(563, 401);
            this.tblLogerStates.ResumeLayout(false);
            this.gbSystemSettings.ResumeLayout(false);
            this.gbSystemSettings.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numRepetLimit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numThresholdLimit)).EndInit();
            this.gbLoggingInfo.ResumeLayout(false);
            this.tblLoggingInformation.ResumeLayout(false);
            this.gbLogRotationOptions.ResumeLayout(false);
            this.gbLogRotationOptions.PerformLayout();
            this.tlpLogRotationOptions.ResumeLayout(false);
            this.tlpLogRotationOptions.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numFileSize)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numRotationFiles)).EndInit();
            this.tblVisibleMessages.ResumeLayout(false);
            this.tblVisibleMessages.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numVisibleMessages)).EndInit();
            this.ResumeLayout(false);

		}

		private System.Windows.Forms.TableLayoutPanel tblLogerStates;
		private System.Windows.Forms.GroupBox gbSystemSettings;
		private System.Windows.Forms.NumericUpDown numRepetLimit;
		private System.Windows.Forms.NumericUpDown numThresholdLimit;
		private System.Windows.Forms.Label lblRepetitionThreshold;
		private System.Windows.Forms.Label lblErrorFramesThreshold;
		private System.Windows.Forms.GroupBox gbLoggingInfo;
		private System.Windows.Forms.NumericUpDown numVisibleMessages;
		private System.Windows.Forms.Label lblNumberVisibleMessages;
		private System.Windows.Forms.TableLayoutPanel tblLoggingInformation;
		private System.Windows.Forms.GroupBox gbLogRotationOptions;
		private System.Windows.Forms.TableLayoutPanel tlpLogRotationOptions;
		private System.Windows.Forms.RadioButton radRotationByBoth;
		private System.Windows.Forms.RadioButton radRotationByDate;
		private System.Windows.Forms.RadioButton radRotationBySize;
		private System.Windows.Forms.NumericUpDown numFileSize;
		private System.Windows.Forms.ComboBox cmbDatePeriod;
		private System.Windows.Forms.ComboBox cmbFileSizeUnit;
		private System.Windows.Forms.Label lblNumberBkpFiles;
		private System.Windows.Forms.NumericUpDown numRotationFiles;
		private System.Windows.Forms.TableLayoutPanel tblVisibleMessages;
		#endregion
	}
}
