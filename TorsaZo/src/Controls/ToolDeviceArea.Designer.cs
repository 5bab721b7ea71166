namespace TorsaZo.Controls
{
	partial class ToolDeviceArea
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
			this.components = new System.ComponentModel.Container();
			this.tblTool = new System.Windows.Forms.TableLayoutPanel();
			this.lblSelectChannel = new System.Windows.Forms.Label();
			this.clpTool = new Calrito.Controls.CommandLinksPanelTools(this.components);
			this.cbDP = new System.Windows.Forms.CheckBox();
			this.cbPA = new System.Windows.Forms.CheckBox();
			this.tblTool.SuspendLayout();
			this.SuspendLayout();
			// 
			// tblTool
			// 
			this.tblTool.AutoSize = false;
			this.tblTool.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.tblTool.ColumnCount = 5;
			this.tblTool.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 0F));
			this.tblTool.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tblTool.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tblTool.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tblTool.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tblTool.Controls.Add(this.lblSelectChannel, 1, 1);
			this.tblTool.Controls.Add(this.clpTool, 0, 0);
			this.tblTool.Controls.Add(this.cbDP, 2, 1);
			this.tblTool.Controls.Add(this.cbPA, 3, 1);
			this.tblTool.Location = new System.Drawing.Point(0, 0);
			this.tblTool.Margin = new System.Windows.Forms.Padding(0);
			this.tblTool.Name = "tblTool";
			this.tblTool.RowCount = 2;
			this.tblTool.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tblTool.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tblTool.Size = new System.Drawing.Size(343, 95);
			this.tblTool.TabIndex = 6;
			// 
			// lblSelectChannel
			// 
			this.lblSelectChannel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.lblSelectChannel.AutoSize = true;
			this.lblSelectChannel.Location = new System.Drawing.Point(2, 72);
			this.lblSelectChannel.Margin = new System.Windows.Forms.Padding(2, 0, 4, 8);
			this.lblSelectChannel.Name = "lblSelectChannel";
			this.lblSelectChannel.Size = new System.Drawing.Size(93, 13);
			this.lblSelectChannel.TabIndex = 2;
			this.lblSelectChannel.Text = "<Select channel:>";
			this.lblSelectChannel.Visible = false;
			// 
			// clpTool
			// 
			this.tblTool.SetColumnSpan(this.clpTool, 5);
			this.clpTool.Description = "description";
			this.clpTool.Dock = System.Windows.Forms.DockStyle.Fill;
			this.clpTool.Icon = null;
			this.clpTool.Location = new System.Drawing.Point(0, 0);
			this.clpTool.Margin = new System.Windows.Forms.Padding(0);
			this.clpTool.MarginHeight = 2;
			this.clpTool.Name = "clpTool";
			this.clpTool.Remark = null;
			this.clpTool.Size = new System.Drawing.Size(343, 70);
			this.clpTool.TabIndex = 3;
			this.clpTool.Title = "title";
			// 
			// cbDP
			// 
			this.cbDP.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)));
			this.cbDP.AutoSize = true;
			this.cbDP.Location = new System.Drawing.Point(107, 70);
			this.cbDP.Margin = new System.Windows.Forms.Padding(8, 0, 4, 8);
			this.cbDP.Name = "cbDP";
			this.cbDP.Size = new System.Drawing.Size(53, 17);
			this.cbDP.TabIndex = 0;
			this.cbDP.Text = "<DP>";
			this.cbDP.UseVisualStyleBackColor = true;
			this.cbDP.Visible = false;
			this.cbDP.CheckedChanged += new System.EventHandler(this.cbDP_CheckedChanged);
			// 
			// cbPA
			// 
			this.cbPA.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)));
			this.cbPA.AutoSize = true;
			this.cbPA.Location = new System.Drawing.Point(168, 70);
			this.cbPA.Margin = new System.Windows.Forms.Padding(4, 0, 8, 8);
			this.cbPA.Name = "cbPA";
			this.cbPA.Size = new System.Drawing.Size(52, 17);
			this.cbPA.TabIndex = 1;
			this.cbPA.Text = "<PA>";
			this.cbPA.UseVisualStyleBackColor = true;
			this.cbPA.Visible = false;
			this.cbPA.CheckedChanged += new System.EventHandler(this.cbDP_CheckedChanged);
			// 
			// ToolDeviceArea
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.AutoSize = true;
			this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.Controls.Add(this.tblTool);
			this.Margin = new System.Windows.Forms.Padding(0, 0, 0, 8);
			this.Name = "ToolDeviceArea";
			this.Size = new System.Drawing.Size(343, 95);
			this.tblTool.ResumeLayout(false);
			this.tblTool.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

		private System.Windows.Forms.TableLayoutPanel tblTool;
		private System.Windows.Forms.CheckBox cbDP;
		private System.Windows.Forms.CheckBox cbPA;
		private System.Windows.Forms.Label lblSelectChannel;
		internal Calrito.Controls.CommandLinksPanelTools clpTool;
	}
}
