/*
 * Shows a tool definition's name and translated description in two borderless rich text boxes,
 * each beside a caption in a two-column table, with a thin gradient strip between the two rows.
 * Assigning ToolDefinition fills both boxes. Their shared TextChanged handler then resizes each
 * box to its text, wrapping at 250 pixels. ReadOnly switches editing on both boxes together. While
 * they are read-only, a back colour change is copied onto them.
 */
namespace TorsaZo.Controls
{
	using System;
	using System.ComponentModel;
	using System.Drawing;
	using System.Windows.Forms;
	using TorsaZo.Configuration.Definitions;
	using TorsaZo.Core.MultiLanguage;
	using TorsaZo.Resources;
	using TorsaZo.Utils.Helpers;
	using System.Drawing.Design;

	public class ToolDefinitionInformationControl
		: System.Windows.Forms.UserControl, IMultiLanguage
	{
		private System.Windows.Forms.TableLayoutPanel tblProject;
		private System.Windows.Forms.Label lblProjectDescription;
		private System.Windows.Forms.RichTextBox rtbToolDescription;
		private System.Windows.Forms.RichTextBox rtbToolName;
		private Calrito.Controls.SimpleGradientControl gradientPanel2;
		public System.Windows.Forms.Label lblToolName;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		private TorsaZo.Configuration.Definitions.ToolDefinition m_toolDefinition;
		private bool m_readOnly = false;

		public ToolDefinitionInformationControl()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

			Translate();
		}

		[Browsable(false)]
		public TorsaZo.Configuration.Definitions.ToolDefinition ToolDefinition
		{
			get
			{
				return m_toolDefinition;
			}
			set
			{
				// A null assignment is ignored, so the previous definition and texts stay shown.
				if (value != null)
				{
					m_toolDefinition = value;

					rtbToolName.Text = m_toolDefinition.name;
					// The description is looked up in the resource manager under the definition's
					// translation key, so the box shows localized text rather than a stored
					// string.
					rtbToolDescription.Text = TranslationHelper.GetResourceString(Translation.ResourceManager, m_toolDefinition.DescriptionTranslationKey);
				}
			}
		}
		
		public bool ReadOnly
		{
			get 
			{
				return m_readOnly;
			}
			set
			{
				// The boxes are updated only on a real change, and both always get the same value.
				if (m_readOnly != value)
				{
					m_readOnly = value;

					this.rtbToolName.ReadOnly = m_readOnly;
					this.rtbToolDescription.ReadOnly = m_readOnly;					
				}
			}
		}

		#region IMultiLanguage Members

		public void Translate()
		{
			lblToolName.Text = Translation.ToolInfoToolNameTxt;
			lblProjectDescription.Text = Translation.ToolInfoToolDescriptionTxt;
			
		}

		#endregion

		protected override void OnBackColorChanged(EventArgs e)
		{
			base.OnBackColorChanged (e);

			// Only the description box is tested, which works because the ReadOnly setter keeps
			// both boxes in step.
			if (rtbToolDescription.ReadOnly)
			{
				rtbToolName.BackColor = this.BackColor;
				rtbToolDescription.BackColor = this.BackColor;
			}
		}

		private void rtbProjectName_TextChanged(object sender, System.EventArgs e)
		{
			// resize control for better word wrap
			RichTextBox tb = sender as RichTextBox;
			if ((tb != null) && (tb.Handle != IntPtr.Zero))
			{


				// Create a graphics object
				Graphics grfx = Graphics.FromHwnd(tb.Handle);

				SizeF stringSize = grfx.MeasureString(tb.Text, tb.Font);

				stringSize = grfx.MeasureString(tb.Text, tb.Font);

				// Wider text is measured again with this width as the wrap limit: a line measuring
				// 400 pixels wraps into several lines and the box grows taller, while one
				// measuring 120 pixels keeps its single-line size.
				int maxWidth = 250;

				if (stringSize.Width > maxWidth)
				{
					stringSize = grfx.MeasureString(tb.Text, tb.Font, maxWidth);
				}

				// The float measurements are truncated, so 120.7 by 13.4 gives a 120 by 13 box.
				tb.Size = new System.Drawing.Size((int)stringSize.Width, (int)stringSize.Height);

				// cleanup memory
				grfx.Dispose();

			}
		}

		private void rtbProjectName_LinkClicked(object sender, System.Windows.Forms.LinkClickedEventArgs e)
		{
			// Both boxes route link clicks here, passing the clicked link text as the argument to
			// IExplore.exe.
			System.Diagnostics.Process.Start("IExplore.exe", e.LinkText);
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing && components != null )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.tblProject = new System.Windows.Forms.TableLayoutPanel();
			this.gradientPanel2 = new Calrito.Controls.SimpleGradientControl();
			this.lblToolName = new System.Windows.Forms.Label();
			this.lblProjectDescription = new System.Windows.Forms.Label();
			this.rtbToolDescription = new System.Windows.Forms.RichTextBox();
			this.rtbToolName = new System.Windows.Forms.RichTextBox();
			this.tblProject.SuspendLayout();
			this.SuspendLayout();
			// 
			// tblProject
			// 
			this.tblProject.AutoSize = true;
			this.tblProject.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.tblProject.ColumnCount = 2;
			this.tblProject.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tblProject.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tblProject.Controls.Add(this.gradientPanel2, 0, 1);
			this.tblProject.Controls.Add(this.lblToolName, 0, 0);
			this.tblProject.Controls.Add(this.lblProjectDescription, 0, 2);
			this.tblProject.Controls.Add(this.rtbToolDescription, 1, 2);
			this.tblProject.Controls.Add(this.rtbToolName, 1, 0);
			this.tblProject.Location = new System.Drawing.Point(8, 8);
			this.tblProject.Margin = new System.Windows.Forms.Padding(8);
			this.tblProject.Name = "tblProject";
			this.tblProject.RowCount = 3;
			this.tblProject.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tblProject.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tblProject.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tblProject.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
			this.tblProject.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
			this.tblProject.Size = new System.Drawing.Size(271, 43);
			this.tblProject.TabIndex = 1;
			// 
			// gradientPanel2
			// 
			this.gradientPanel2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.gradientPanel2.BackColor = System.Drawing.SystemColors.Desktop;
			this.gradientPanel2.Color1 = System.Drawing.Color.White;
			this.gradientPanel2.Color2 = System.Drawing.Color.LightGray;
			this.tblProject.SetColumnSpan(this.gradientPanel2, 2);
			this.gradientPanel2.Location = new System.Drawing.Point(0, 21);
			this.gradientPanel2.Margin = new System.Windows.Forms.Padding(0, 4, 1, 4);
			this.gradientPanel2.Name = "gradientPanel2";
			this.gradientPanel2.Size = new System.Drawing.Size(270, 3);
			this.gradientPanel2.TabIndex = 12;
			// 
			// lblToolName
			// 
			this.lblToolName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.lblToolName.AutoSize = true;
			this.lblToolName.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblToolName.Location = new System.Drawing.Point(0, 2);
			this.lblToolName.Margin = new System.Windows.Forms.Padding(0, 2, 8, 0);
			this.lblToolName.Name = "lblToolName";
			this.lblToolName.Size = new System.Drawing.Size(86, 13);
			this.lblToolName.TabIndex = 0;
			this.lblToolName.Text = "<Tool Name:>";
			this.lblToolName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblProjectDescription
			// 
			this.lblProjectDescription.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.lblProjectDescription.AutoSize = true;
			this.lblProjectDescription.Location = new System.Drawing.Point(0, 28);
			this.lblProjectDescription.Margin = new System.Windows.Forms.Padding(0, 0, 8, 0);
			this.lblProjectDescription.Name = "lblProjectDescription";
			this.lblProjectDescription.Size = new System.Drawing.Size(86, 13);
			this.lblProjectDescription.TabIndex = 4;
			this.lblProjectDescription.Text = "<Description:>";
			// 
			// rtbToolDescription
			// 
			this.rtbToolDescription.AcceptsTab = true;
			this.rtbToolDescription.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.rtbToolDescription.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.rtbToolDescription.Location = new System.Drawing.Point(94, 28);
			this.rtbToolDescription.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
			this.rtbToolDescription.Name = "rtbToolDescription";
			this.rtbToolDescription.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.None;
			this.rtbToolDescription.Size = new System.Drawing.Size(177, 15);
			this.rtbToolDescription.TabIndex = 5;
			this.rtbToolDescription.Text = "";
			this.rtbToolDescription.LinkClicked += new System.Windows.Forms.LinkClickedEventHandler(this.rtbProjectName_LinkClicked);
			this.rtbToolDescription.TextChanged += new System.EventHandler(this.rtbProjectName_TextChanged);
			// 
			// rtbToolName
			// 
			this.rtbToolName.AcceptsTab = true;
			this.rtbToolName.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.rtbToolName.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.rtbToolName.Location = new System.Drawing.Point(94, 2);
			this.rtbToolName.Margin = new System.Windows.Forms.Padding(0, 2, 0, 0);
			this.rtbToolName.Multiline = false;
			this.rtbToolName.Name = "rtbToolName";
			this.rtbToolName.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.None;
			this.rtbToolName.Size = new System.Drawing.Size(177, 15);
			this.rtbToolName.TabIndex = 1;
			this.rtbToolName.Text = "";
			this.rtbToolName.LinkClicked += new System.Windows.Forms.LinkClickedEventHandler(this.rtbProjectName_LinkClicked);
			this.rtbToolName.TextChanged += new System.EventHandler(this.rtbProjectName_TextChanged);
			// 
			// ToolDefinitionInformationControl
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
			this.AutoSize = true;
			this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.Controls.Add(this.tblProject);
			this.Margin = new System.Windows.Forms.Padding(0);
			this.Name = "ToolDefinitionInformationControl";
			this.Size = new System.Drawing.Size(287, 59);
			this.tblProject.ResumeLayout(false);
			this.tblProject.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion
	}
}
