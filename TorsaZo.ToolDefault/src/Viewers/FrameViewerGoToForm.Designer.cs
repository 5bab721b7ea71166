namespace TorsaZo.ToolDefault.Viewers
{
    partial class FrameViewerGoToForm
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblAvailableFramesRange = new System.Windows.Forms.Label();
            this.lblFrameNumber = new System.Windows.Forms.Label();
            this.numFrameNumber = new System.Windows.Forms.NumericUpDown();
            this.numStart = new System.Windows.Forms.NumericUpDown();
            this.numEnd = new System.Windows.Forms.NumericUpDown();
            this.radFrameNumber = new System.Windows.Forms.RadioButton();
            this.lblTime = new System.Windows.Forms.Label();
            this.lblAvailableTimeTange = new System.Windows.Forms.Label();
            this.mTxtStart = new System.Windows.Forms.MaskedTextBox();
            this.radTimeStamp = new System.Windows.Forms.RadioButton();
            this.mTxtEnd = new System.Windows.Forms.MaskedTextBox();
            this.mTxtTimeStamp = new System.Windows.Forms.MaskedTextBox();
            this.lblTimeFormat = new System.Windows.Forms.Label();
            this.radTimeOfDay = new System.Windows.Forms.RadioButton();
            this.radTimeSinceStartOfRecording = new System.Windows.Forms.RadioButton();
            this.tblGoTo = new System.Windows.Forms.TableLayoutPanel();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.tblFrameNumber = new System.Windows.Forms.TableLayoutPanel();
            this.gbTimeStamp = new System.Windows.Forms.GroupBox();
            this.tblTimeStamp = new System.Windows.Forms.TableLayoutPanel();
            this.pnlTimeFormat = new System.Windows.Forms.Panel();
            this.pnlContent.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numFrameNumber)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numStart)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numEnd)).BeginInit();
            this.tblGoTo.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.tblFrameNumber.SuspendLayout();
            this.gbTimeStamp.SuspendLayout();
            this.tblTimeStamp.SuspendLayout();
            this.pnlTimeFormat.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlContent
            // 
            this.pnlContent.AutoSize = true;
            this.pnlContent.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.pnlContent.Controls.Add(this.tblGoTo);
            this.pnlContent.Size = new System.Drawing.Size(368, 270);
            // 
            // lblAvailableFramesRange
            // 
            this.lblAvailableFramesRange.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblAvailableFramesRange.AutoSize = true;
            this.lblAvailableFramesRange.Location = new System.Drawing.Point(0, 11);
            this.lblAvailableFramesRange.Margin = new System.Windows.Forms.Padding(0, 8, 0, 0);
            this.lblAvailableFramesRange.Name = "lblAvailableFramesRange";
            this.lblAvailableFramesRange.Size = new System.Drawing.Size(128, 13);
            this.lblAvailableFramesRange.TabIndex = 1;
            this.lblAvailableFramesRange.Text = "Available Frames Range: ";
            this.lblAvailableFramesRange.SizeChanged += new System.EventHandler(this.lblAvailableFramesRange_SizeChanged);
            // 
            // lblFrameNumber
            // 
            this.lblFrameNumber.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblFrameNumber.AutoSize = true;
            this.lblFrameNumber.Location = new System.Drawing.Point(0, 39);
            this.lblFrameNumber.Margin = new System.Windows.Forms.Padding(0, 8, 0, 0);
            this.lblFrameNumber.Name = "lblFrameNumber";
            this.lblFrameNumber.Size = new System.Drawing.Size(128, 13);
            this.lblFrameNumber.TabIndex = 4;
            this.lblFrameNumber.Text = "Frame Number:";
            this.lblFrameNumber.SizeChanged += new System.EventHandler(this.lblAvailableFramesRange_SizeChanged);
            // 
            // numFrameNumber
            // 
            this.numFrameNumber.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.numFrameNumber.Location = new System.Drawing.Point(136, 36);
            this.numFrameNumber.Margin = new System.Windows.Forms.Padding(8, 8, 0, 0);
            this.numFrameNumber.Name = "numFrameNumber";
            this.numFrameNumber.Size = new System.Drawing.Size(100, 20);
            this.numFrameNumber.TabIndex = 5;
            this.numFrameNumber.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numFrameNumber.ThousandsSeparator = true;
            // 
            // numStart
            // 
            this.numStart.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.numStart.Location = new System.Drawing.Point(136, 8);
            this.numStart.Margin = new System.Windows.Forms.Padding(8, 8, 0, 0);
            this.numStart.Name = "numStart";
            this.numStart.ReadOnly = true;
            this.numStart.Size = new System.Drawing.Size(100, 20);
            this.numStart.TabIndex = 2;
            this.numStart.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numStart.ThousandsSeparator = true;
            // 
            // numEnd
            // 
            this.numEnd.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.numEnd.Location = new System.Drawing.Point(244, 8);
            this.numEnd.Margin = new System.Windows.Forms.Padding(8, 8, 0, 0);
            this.numEnd.Name = "numEnd";
            this.numEnd.ReadOnly = true;
            this.numEnd.Size = new System.Drawing.Size(92, 20);
            this.numEnd.TabIndex = 3;
            this.numEnd.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numEnd.ThousandsSeparator = true;
            // 
            // radFrameNumber
            // 
            this.radFrameNumber.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.radFrameNumber.AutoSize = true;
            this.radFrameNumber.Checked = true;
            this.radFrameNumber.Location = new System.Drawing.Point(0, 0);
            this.radFrameNumber.Margin = new System.Windows.Forms.Padding(0);
            this.radFrameNumber.Name = "radFrameNumber";
            this.radFrameNumber.Size = new System.Drawing.Size(352, 17);
            this.radFrameNumber.TabIndex = 0;
            this.radFrameNumber.TabStop = true;
            this.radFrameNumber.Text = "Frame Number";
            this.radFrameNumber.UseVisualStyleBackColor = true;
            this.radFrameNumber.CheckedChanged += new System.EventHandler(this.radFrameNumber_CheckedChanged);
            // 
            // lblTime
            // 
            this.lblTime.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblTime.AutoSize = true;
            this.lblTime.Location = new System.Drawing.Point(0, 89);
            this.lblTime.Margin = new System.Windows.Forms.Padding(0, 8, 0, 0);
            this.lblTime.Name = "lblTime";
            this.lblTime.Size = new System.Drawing.Size(117, 13);
            this.lblTime.TabIndex = 12;
            this.lblTime.Text = "Time:";
            this.lblTime.SizeChanged += new System.EventHandler(this.lblAvailableFramesRange_SizeChanged);
            // 
            // lblAvailableTimeTange
            // 
            this.lblAvailableTimeTange.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblAvailableTimeTange.AutoSize = true;
            this.lblAvailableTimeTange.Location = new System.Drawing.Point(0, 61);
            this.lblAvailableTimeTange.Margin = new System.Windows.Forms.Padding(0, 8, 0, 0);
            this.lblAvailableTimeTange.MaximumSize = new System.Drawing.Size(0, 14);
            this.lblAvailableTimeTange.Name = "lblAvailableTimeTange";
            this.lblAvailableTimeTange.Size = new System.Drawing.Size(117, 13);
            this.lblAvailableTimeTange.TabIndex = 9;
            this.lblAvailableTimeTange.Text = "Available Time Range: ";
            this.lblAvailableTimeTange.SizeChanged += new System.EventHandler(this.lblAvailableFramesRange_SizeChanged);
            // 
            // mTxtStart
            // 
            this.mTxtStart.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.mTxtStart.Location = new System.Drawing.Point(125, 58);
            this.mTxtStart.Margin = new System.Windows.Forms.Padding(8, 8, 0, 0);
            this.mTxtStart.Mask = "00:00:00\\.000000";
            this.mTxtStart.Name = "mTxtStart";
            this.mTxtStart.ReadOnly = true;
            this.mTxtStart.Size = new System.Drawing.Size(100, 20);
            this.mTxtStart.TabIndex = 10;
            // 
            // radTimeStamp
            // 
            this.radTimeStamp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.radTimeStamp.AutoSize = true;
            this.radTimeStamp.Location = new System.Drawing.Point(0, 110);
            this.radTimeStamp.Margin = new System.Windows.Forms.Padding(0, 8, 0, 0);
            this.radTimeStamp.Name = "radTimeStamp";
            this.radTimeStamp.Size = new System.Drawing.Size(352, 17);
            this.radTimeStamp.TabIndex = 7;
            this.radTimeStamp.TabStop = true;
            this.radTimeStamp.Text = "Time Stamp";
            this.radTimeStamp.UseVisualStyleBackColor = true;
            this.radTimeStamp.CheckedChanged += new System.EventHandler(this.radTimeStamp_CheckedChanged);
            // 
            // mTxtEnd
            // 
            this.mTxtEnd.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.mTxtEnd.Location = new System.Drawing.Point(233, 58);
            this.mTxtEnd.Margin = new System.Windows.Forms.Padding(8, 8, 0, 0);
            this.mTxtEnd.Mask = "00:00:00\\.000000";
            this.mTxtEnd.Name = "mTxtEnd";
            this.mTxtEnd.ReadOnly = true;
            this.mTxtEnd.Size = new System.Drawing.Size(92, 20);
            this.mTxtEnd.TabIndex = 11;
            // 
            // mTxtTimeStamp
            // 
            this.mTxtTimeStamp.Location = new System.Drawing.Point(125, 86);
            this.mTxtTimeStamp.Margin = new System.Windows.Forms.Padding(8, 8, 0, 0);
            this.mTxtTimeStamp.Mask = "00:00:00\\.000000";
            this.mTxtTimeStamp.Name = "mTxtTimeStamp";
            this.mTxtTimeStamp.Size = new System.Drawing.Size(100, 20);
            this.mTxtTimeStamp.TabIndex = 13;
            this.mTxtTimeStamp.TextMaskFormat = System.Windows.Forms.MaskFormat.IncludePromptAndLiterals;
            // 
            // lblTimeFormat
            // 
            this.lblTimeFormat.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblTimeFormat.AutoSize = true;
            this.lblTimeFormat.Location = new System.Drawing.Point(0, 10);
            this.lblTimeFormat.Margin = new System.Windows.Forms.Padding(0, 10, 0, 0);
            this.lblTimeFormat.Name = "lblTimeFormat";
            this.lblTimeFormat.Size = new System.Drawing.Size(117, 13);
            this.lblTimeFormat.TabIndex = 8;
            this.lblTimeFormat.Text = "Time Format:";
            this.lblTimeFormat.SizeChanged += new System.EventHandler(this.lblAvailableFramesRange_SizeChanged);
            // 
            // radTimeOfDay
            // 
            this.radTimeOfDay.AutoSize = true;
            this.radTimeOfDay.Checked = true;
            this.radTimeOfDay.Location = new System.Drawing.Point(0, 0);
            this.radTimeOfDay.Margin = new System.Windows.Forms.Padding(0);
            this.radTimeOfDay.MinimumSize = new System.Drawing.Size(100, 0);
            this.radTimeOfDay.Name = "radTimeOfDay";
            this.radTimeOfDay.Size = new System.Drawing.Size(100, 17);
            this.radTimeOfDay.TabIndex = 0;
            this.radTimeOfDay.TabStop = true;
            this.radTimeOfDay.Text = "Time Of Day";
            this.radTimeOfDay.UseVisualStyleBackColor = true;
            this.radTimeOfDay.CheckedChanged += new System.EventHandler(this.radTimeOfDay_CheckedChanged);
            // 
            // radTimeSinceStartOfRecording
            // 
            this.radTimeSinceStartOfRecording.AutoSize = true;
            this.radTimeSinceStartOfRecording.Location = new System.Drawing.Point(0, 25);
            this.radTimeSinceStartOfRecording.Margin = new System.Windows.Forms.Padding(0);
            this.radTimeSinceStartOfRecording.Name = "radTimeSinceStartOfRecording";
            this.radTimeSinceStartOfRecording.Size = new System.Drawing.Size(169, 17);
            this.radTimeSinceStartOfRecording.TabIndex = 1;
            this.radTimeSinceStartOfRecording.TabStop = true;
            this.radTimeSinceStartOfRecording.Text = "Time Since Start Of Recording";
            this.radTimeSinceStartOfRecording.UseVisualStyleBackColor = true;
            this.radTimeSinceStartOfRecording.CheckedChanged += new System.EventHandler(this.radTimeSinceStartOfRecording_CheckedChanged);
            // 
            // tblGoTo
            // 
            this.tblGoTo.AutoSize = true;
            this.tblGoTo.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tblGoTo.ColumnCount = 1;
            this.tblGoTo.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tblGoTo.Controls.Add(this.groupBox1, 0, 1);
            this.tblGoTo.Controls.Add(this.radFrameNumber, 0, 0);
            this.tblGoTo.Controls.Add(this.radTimeStamp, 0, 2);
            this.tblGoTo.Controls.Add(this.gbTimeStamp, 0, 3);
            this.tblGoTo.Location = new System.Drawing.Point(8, 8);
            this.tblGoTo.Margin = new System.Windows.Forms.Padding(0, 0, 8, 0);
            this.tblGoTo.Name = "tblGoTo";
            this.tblGoTo.RowCount = 4;
            this.tblGoTo.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tblGoTo.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tblGoTo.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tblGoTo.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tblGoTo.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tblGoTo.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tblGoTo.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tblGoTo.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tblGoTo.Size = new System.Drawing.Size(352, 262);
            this.tblGoTo.TabIndex = 0;
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.AutoSize = true;
            this.groupBox1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.groupBox1.Controls.Add(this.tblFrameNumber);
            this.groupBox1.Location = new System.Drawing.Point(0, 17);
            this.groupBox1.Margin = new System.Windows.Forms.Padding(0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Padding = new System.Windows.Forms.Padding(0);
            this.groupBox1.Size = new System.Drawing.Size(352, 85);
            this.groupBox1.TabIndex = 15;
            this.groupBox1.TabStop = false;
            // 
            // tblFrameNumber
            // 
            this.tblFrameNumber.AutoSize = true;
            this.tblFrameNumber.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tblFrameNumber.ColumnCount = 3;
            this.tblFrameNumber.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tblFrameNumber.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tblFrameNumber.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tblFrameNumber.Controls.Add(this.lblFrameNumber, 0, 1);
            this.tblFrameNumber.Controls.Add(this.numEnd, 2, 0);
            this.tblFrameNumber.Controls.Add(this.lblAvailableFramesRange, 0, 0);
            this.tblFrameNumber.Controls.Add(this.numStart, 1, 0);
            this.tblFrameNumber.Controls.Add(this.numFrameNumber, 1, 1);
            this.tblFrameNumber.Location = new System.Drawing.Point(8, 16);
            this.tblFrameNumber.Margin = new System.Windows.Forms.Padding(0, 0, 8, 0);
            this.tblFrameNumber.Name = "tblFrameNumber";
            this.tblFrameNumber.RowCount = 2;
            this.tblFrameNumber.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tblFrameNumber.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tblFrameNumber.Size = new System.Drawing.Size(336, 56);
            this.tblFrameNumber.TabIndex = 0;
            // 
            // gbTimeStamp
            // 
            this.gbTimeStamp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.gbTimeStamp.AutoSize = true;
            this.gbTimeStamp.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.gbTimeStamp.Controls.Add(this.tblTimeStamp);
            this.gbTimeStamp.Location = new System.Drawing.Point(0, 127);
            this.gbTimeStamp.Margin = new System.Windows.Forms.Padding(0);
            this.gbTimeStamp.Name = "gbTimeStamp";
            this.gbTimeStamp.Padding = new System.Windows.Forms.Padding(0);
            this.gbTimeStamp.Size = new System.Drawing.Size(352, 135);
            this.gbTimeStamp.TabIndex = 14;
            this.gbTimeStamp.TabStop = false;
            // 
            // tblTimeStamp
            // 
            this.tblTimeStamp.AutoSize = true;
            this.tblTimeStamp.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tblTimeStamp.ColumnCount = 3;
            this.tblTimeStamp.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tblTimeStamp.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tblTimeStamp.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tblTimeStamp.Controls.Add(this.lblTimeFormat, 0, 0);
            this.tblTimeStamp.Controls.Add(this.mTxtEnd, 2, 1);
            this.tblTimeStamp.Controls.Add(this.lblTime, 0, 2);
            this.tblTimeStamp.Controls.Add(this.mTxtStart, 1, 1);
            this.tblTimeStamp.Controls.Add(this.lblAvailableTimeTange, 0, 1);
            this.tblTimeStamp.Controls.Add(this.pnlTimeFormat, 1, 0);
            this.tblTimeStamp.Controls.Add(this.mTxtTimeStamp, 1, 2);
            this.tblTimeStamp.Location = new System.Drawing.Point(8, 16);
            this.tblTimeStamp.Margin = new System.Windows.Forms.Padding(0, 0, 8, 0);
            this.tblTimeStamp.Name = "tblTimeStamp";
            this.tblTimeStamp.RowCount = 3;
            this.tblTimeStamp.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tblTimeStamp.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tblTimeStamp.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tblTimeStamp.Size = new System.Drawing.Size(325, 106);
            this.tblTimeStamp.TabIndex = 14;
            // 
            // pnlTimeFormat
            // 
            this.pnlTimeFormat.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlTimeFormat.AutoSize = true;
            this.pnlTimeFormat.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tblTimeStamp.SetColumnSpan(this.pnlTimeFormat, 2);
            this.pnlTimeFormat.Controls.Add(this.radTimeSinceStartOfRecording);
            this.pnlTimeFormat.Controls.Add(this.radTimeOfDay);
            this.pnlTimeFormat.Location = new System.Drawing.Point(125, 8);
            this.pnlTimeFormat.Margin = new System.Windows.Forms.Padding(8, 8, 0, 0);
            this.pnlTimeFormat.Name = "pnlTimeFormat";
            this.pnlTimeFormat.Size = new System.Drawing.Size(200, 42);
            this.pnlTimeFormat.TabIndex = 8;
            // 
            // FrameViewerGoToForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ClientSize = new System.Drawing.Size(368, 309);
            this.Name = "FrameViewerGoToForm";
            this.Text = "TraceGridGoToFrameNumberForm";
            this.Shown += new System.EventHandler(this.FrameViewerGoToForm_Shown);
            this.pnlContent.ResumeLayout(false);
            this.pnlContent.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numFrameNumber)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numStart)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numEnd)).EndInit();
            this.tblGoTo.ResumeLayout(false);
            this.tblGoTo.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.tblFrameNumber.ResumeLayout(false);
            this.tblFrameNumber.PerformLayout();
            this.gbTimeStamp.ResumeLayout(false);
            this.gbTimeStamp.PerformLayout();
            this.tblTimeStamp.ResumeLayout(false);
            this.tblTimeStamp.PerformLayout();
            this.pnlTimeFormat.ResumeLayout(false);
            this.pnlTimeFormat.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblAvailableFramesRange;
        private System.Windows.Forms.Label lblFrameNumber;
        private System.Windows.Forms.NumericUpDown numFrameNumber;
        private System.Windows.Forms.NumericUpDown numStart;
        private System.Windows.Forms.NumericUpDown numEnd;
        private System.Windows.Forms.RadioButton radFrameNumber;
        private System.Windows.Forms.Label lblTime;
        private System.Windows.Forms.Label lblAvailableTimeTange;
        private System.Windows.Forms.RadioButton radTimeStamp;
        private System.Windows.Forms.MaskedTextBox mTxtStart;
        private System.Windows.Forms.MaskedTextBox mTxtEnd;
        private System.Windows.Forms.MaskedTextBox mTxtTimeStamp;
        private System.Windows.Forms.RadioButton radTimeSinceStartOfRecording;
        private System.Windows.Forms.RadioButton radTimeOfDay;
        private System.Windows.Forms.Label lblTimeFormat;
        private System.Windows.Forms.TableLayoutPanel tblGoTo;
        private System.Windows.Forms.Panel pnlTimeFormat;
        private System.Windows.Forms.GroupBox gbTimeStamp;
        private System.Windows.Forms.TableLayoutPanel tblTimeStamp;
        private System.Windows.Forms.TableLayoutPanel tblFrameNumber;
        private System.Windows.Forms.GroupBox groupBox1;
    }
}
