/*
 * Shows a project's path, name, description, info and location in a table of text boxes bound to a
 * Project, and validates and commits edits to it. Setting Project rebinds every field. The path
 * box's text sets how long a name may be, and the name box warns once that limit is reached.
 * ValidateFields checks the path, then the name, and marks the first field that fails. BeginEdit,
 * CancelEdit and EndEdit pass through to the project, and EndEdit turns save failures into a
 * logged error and a message box. ReadOnly should be set before BackColor, since the colour change
 * only applies to read-only boxes.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

using TorsaZo.Configuration.Definitions;
using TorsaZo.Logger;
using TorsaZo.Resources;
using TorsaZo.Utils.Helpers;


namespace TorsaZo.Core.Controls {

	/// <summary>
	/// Displays and edits the details of a project.
	/// </summary>
	public class ProjectDetailsControl : UserControl, MultiLanguage.IMultiLanguage, IEditableEntity {

		/// <summary>
		/// Maximum path allowed in a Windows system
		/// </summary>
		private const int MaxFilePathLimit = 260;

		/// <summary>
		/// Bound project; it stays null until Project is given a non-null value, and the edit
		/// members treat null as nothing to edit.
		/// </summary>
		private Project m_project;

		private bool m_readOnly;

		private Label lblProjectPath;

		private Button btnBrowse;

		private TableLayoutPanel tblAddNewProject;

		private Label lblProjectName;

		private Label lblProjectDescription;

		private Calrito.Controls.PasteEnhancedTextBox txtProjectPath;

		private ErrorProvider errorProvider;

		private Label lblProjectInfo;

		private ToolTip toolTip;

		private Label lblProjectLocation;

		private readonly Logger.ExceptionPublisher m_logger = new Logger.ExceptionPublisher(typeof(ProjectDetailsControl));

		#region controls
		private RichTextBox rtxProjectName;

		private RichTextBox rtxProjectDescription;

		private RichTextBox rtxProjectInfo;

		private RichTextBox rtxProjectLocation;

		#endregion controls

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		public ProjectDetailsControl() {
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

			// Runs after InitializeComponent because it writes to the labels and tooltip that
			// method creates.
			Translate();
		}

		/// <summary>
		/// Specify if the control is in readonly(last control control in the wizard, as this is a user control used in several forms)
		/// </summary>
		/// <remarks>false by default. 
		/// Note: PasteEnhancedTextBox has it's proper ReadOnly property, hence it is not added here</remarks>
		public bool ReadOnly {

			get {
				return this.m_readOnly;
			}

			set {
				// Only the four rich text boxes follow this flag; the path box keeps its own
				// ReadOnly, which the designer sets to true.
				if (this.m_readOnly != value) {
					this.m_readOnly = value;
					this.rtxProjectDescription.ReadOnly = this.m_readOnly;
					this.rtxProjectInfo.ReadOnly = this.m_readOnly;
					this.rtxProjectName.ReadOnly = this.m_readOnly;
					this.rtxProjectLocation.ReadOnly = this.m_readOnly;
				}
			}
		}

		/// <summary>
		/// Specify the project object instance bounded to this control
		/// </summary>
		[DefaultValue(null), Browsable(false)]
		public Project Project {

			get {

				return this.m_project;
			}

			set {

				//This control supports setting null object because it is used in other screens (for example: CreateNewWizard form).
				//A null project is specified for that form. Getting back this object is not required.
				if (value != null) {

					this.m_project = value;

					//Bind attributes to UI controls
					BindingSource bsrc = new BindingSource(this.m_project, null);

					//Clear bindings
					this.txtProjectPath.DataBindings.Clear();
					this.txtProjectPath.DataBindings.Add("Text", bsrc, "PathProject");

					this.rtxProjectName.DataBindings.Clear();
					this.rtxProjectName.DataBindings.Add("Text", bsrc, "Name");

					this.rtxProjectDescription.DataBindings.Clear();

					//This is done since in the code legacy defined the ProjectSettings property was not created
					//for a new Project, such that further code should check for this. 
					if (this.m_project.ProjectSettings == null) {
						this.m_project.ProjectSettings = ProjectSettings.GetNewInstance();
					}
					this.rtxProjectDescription.DataBindings.Add("Text", bsrc, "ProjectSettings.Description");

					this.rtxProjectInfo.DataBindings.Clear();
					this.rtxProjectInfo.DataBindings.Add("Text", bsrc, "ProjectSettings.Info");

					this.rtxProjectLocation.DataBindings.Clear();
					this.rtxProjectLocation.DataBindings.Add("Text", bsrc, "ProjectSettings.Location");
				}
			}
		}

		#region IMultiLanguage Members

		/// <summary>
		/// Translates into the requested language the control
		/// </summary>
		public void Translate() {

			//General			
			this.lblProjectPath.Text = Translation.PrjPathTxt;
			this.lblProjectName.Text = Translation.PrjNameTxt;
			this.lblProjectDescription.Text = Translation.PrjDescriptionTxt;
			this.lblProjectInfo.Text = Translation.PrjInfoTxt;
			this.lblProjectLocation.Text = Translation.PrjLocationTxt;

			//ToolTips
			this.toolTip.SetToolTip(btnBrowse, Translation.PrjBrowsePathTlt);
		}


		#endregion

		#region Utility

		/// <summary>
		/// Validates the fields of this form
		/// </summary>
		public bool ValidateFields() {

			// Checks run in order, path then name, stop at the first failure and focus the failing
			// field, so only one error icon shows at a time.
			this.errorProvider.Clear();

			// A blank path and a nonexistent directory get the same message.
			if (txtProjectPath.Text.Trim() == "") {
				errorProvider.SetIconAlignment(this.txtProjectPath, ErrorIconAlignment.MiddleLeft);
				errorProvider.SetError(this.txtProjectPath, Translation.PrjMsgPathErr);
				txtProjectPath.Focus();
				return false;
			} else if (!System.IO.Directory.Exists(txtProjectPath.Text.Trim())) {
				errorProvider.SetIconAlignment(this.txtProjectPath, ErrorIconAlignment.MiddleLeft);
				errorProvider.SetError(this.txtProjectPath, Translation.PrjMsgPathErr);
				txtProjectPath.Focus();
				return false;
			} 
											
			string name = this.rtxProjectName.Text.Trim();
			if (name == "") {
				errorProvider.SetIconAlignment(this.rtxProjectName, ErrorIconAlignment.MiddleLeft);
				errorProvider.SetError(this.rtxProjectName, Translation.PrjMsgNameErr);
				rtxProjectName.Focus();
				return false;
			} else if (IllegalCharsHelper.HasPathIllegalChars(name)) {
				errorProvider.SetIconAlignment(this.rtxProjectName, ErrorIconAlignment.MiddleLeft);
				errorProvider.SetError(this.rtxProjectName, Translation.PrjIllegalCharsTxt);
				rtxProjectName.Focus();
				return false;				
			} else if (!this.m_project.HasValidName) {
				errorProvider.SetIconAlignment(this.rtxProjectName, ErrorIconAlignment.MiddleLeft);
				errorProvider.SetError(this.rtxProjectName, Translation.PrjMsgNameDuplicateErr);
				rtxProjectName.Focus();
				return false;
			} 
			
			return true;
		}

		#endregion Utility

		#region Controls Event Handlers

		/// <summary>
		/// Makes 'Browse' button visible/invisible
		/// </summary>
		public void SetButtonBrowseVisible(bool visible) {

			this.btnBrowse.Visible = visible;
			// Paste into the path box is enabled only while the browse button is shown.
			this.txtProjectPath.IsPasteEnabled = visible;

			//Move the text-box to right is the button is invisible
			if (!visible) {
				// Collapses the button column so the path box spans the row; passing true later
				// does not restore the column width.
				this.tblAddNewProject.ColumnStyles[2] = new ColumnStyle(SizeType.Absolute, 0f);
			}
		}

		/// <summary>
		/// Change the colors of the rich text boxes to simulate them as labels, when ReadOnly flag is set
		/// </summary>
		protected override void OnBackColorChanged(System.EventArgs e) {

			base.OnBackColorChanged (e);

			// rtxProjectInfo.ReadOnly stands in for the whole ReadOnly flag, which sets all four
			// boxes together.
			if (this.rtxProjectInfo.ReadOnly) {
				this.txtProjectPath.BackColor = this.BackColor;
				this.rtxProjectName.BackColor = this.BackColor;
				this.rtxProjectDescription.BackColor = this.BackColor;
				this.rtxProjectInfo.BackColor = this.BackColor;
				this.rtxProjectLocation.BackColor = this.BackColor;
			}
		}

		//Lets the user select the project path
		private void btnBrowse_Click(object sender, System.EventArgs e) {

			using (FolderBrowserDialog folderBrowser = new FolderBrowserDialog()) {

				// Opens the dialog at the current path, if there is one.
				folderBrowser.SelectedPath = this.txtProjectPath.Text;

				if (folderBrowser.ShowDialog() == DialogResult.OK) {
					this.txtProjectPath.Text = folderBrowser.SelectedPath;
					if (this.m_project != null) {
						// Writes to the project directly as well as to the text box, so the model
						// holds the new path whether or not the binding has pushed it yet.
						this.m_project.PathProject = folderBrowser.SelectedPath;
					}
				}
			}
		}

		private void rtxProjectDescription_LinkClicked(object sender, LinkClickedEventArgs e) {
			// Shared LinkClicked handler for the description, info and location boxes; the link
			// text is passed as the argument to IExplore.exe.
			System.Diagnostics.Process.Start("IExplore.exe", e.LinkText);
		}

		private void txtProjectPath_TextChanged(object sender, EventArgs e) {

			// Example: "C:\Projects" combines to "C:\Projects\.bc6" (16 chars), so with integer
			// division MaxLength = (260 - 18) / 2 = 121; an empty path gives ".bc6" and 127.
			int pathLength = Path.Combine(txtProjectPath.Text.Trim(), ".bc6").Length;

			this.rtxProjectName.MaxLength = ((MaxFilePathLimit - (pathLength + 2))/2);
		}

		private void rtxProjectName_TextChanged(object sender, EventArgs e) {
			RichTextBox rtxBox = (sender as RichTextBox);

			// Reaching MaxLength shows the limit warning; any other length clears every error on
			// the control, including ones set by ValidateFields.
			if (rtxBox != null && rtxBox.MaxLength == rtxBox.Text.Length) {
				errorProvider.SetIconAlignment(this.rtxProjectName, ErrorIconAlignment.MiddleLeft);
				errorProvider.SetError(this.rtxProjectName, Translation.PrjMaxFileNameLimit);
				rtxProjectName.Focus();
			} else {
				errorProvider.Clear();						
			}
		}

		private void rtxProjectDescription_TextChanged(object sender, EventArgs e) {
		}

		private void rtxProjectInfo_TextChanged(object sender, EventArgs e) {
		}

		private void rtxProjectLocation_TextChanged(object sender, EventArgs e) {
		}

		private void rtxProjectName_KeyPress(object sender, KeyPressEventArgs e) {

			// Swallows the keystroke so illegal path characters never reach the name box from the
			// keyboard.
			if (IllegalCharsHelper.IsPathIllegalChar(e.KeyChar) ) {
				e.Handled = true;
			}
		}
		#endregion Controls Event Handlers

		#region IEditableEntity Members

		public void BeginEdit() {

			if (this.m_project != null) {
				this.m_project.BeginEdit();
			}
		}

		public void CancelEdit() {

			if (this.m_project != null) {
				this.m_project.CancelEdit();
			}
		}

		public bool EndEdit() {
			
			// With no project there is nothing to commit, so the edit is reported as successful.
			if (this.m_project != null) {
				
				// IOException must be caught before Exception; it gets a message about saving name
				// changes and everything else gets the general save message, and both are logged
				// and return false.
				try {
					this.m_project.EndEdit();
				}  catch (IOException ex) {

					m_logger.Publish(ex, ExceptionTraceLevel.Error, TraceClass.BCTraceApplicationLevel);
					Utils.Helpers.ExceptionMessageBox.ShowFriendlyErrorMessage(Translation.MsgErrorCaption, Translation.MsgPrjSaveNameChangesEx);
					return false;
				} catch (Exception ex) {

					m_logger.Publish(ex, ExceptionTraceLevel.Error, TraceClass.BCTraceApplicationLevel);
					Utils.Helpers.ExceptionMessageBox.ShowFriendlyErrorMessage(Translation.MsgErrorCaption, Translation.MsgPrjSaveChangesEx);
					return false;
				}
			}

			return true;
		}

		public bool IsChanged {
			get {
				// No project counts as unchanged.
				return (this.m_project != null) ? this.m_project.IsChanged : false;
			}
		}

		#endregion

		#region Component Designer generated code
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing ) {

			// Only the components container is disposed here, which holds the error provider and
			// tooltip; child controls are handled by the base Dispose.
			if( disposing ) {
				if(components != null) {
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
			this.lblProjectPath = new System.Windows.Forms.Label();
			this.btnBrowse = new System.Windows.Forms.Button();
			this.tblAddNewProject = new System.Windows.Forms.TableLayoutPanel();
			this.lblProjectInfo = new System.Windows.Forms.Label();
			this.lblProjectName = new System.Windows.Forms.Label();
			this.lblProjectDescription = new System.Windows.Forms.Label();
			this.lblProjectLocation = new System.Windows.Forms.Label();
			this.rtxProjectName = new System.Windows.Forms.RichTextBox();
			this.rtxProjectDescription = new System.Windows.Forms.RichTextBox();
			this.rtxProjectInfo = new System.Windows.Forms.RichTextBox();
			this.rtxProjectLocation = new System.Windows.Forms.RichTextBox();
			this.txtProjectPath = new Calrito.Controls.PasteEnhancedTextBox();
			this.errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
			this.toolTip = new System.Windows.Forms.ToolTip(this.components);
			this.tblAddNewProject.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
			this.SuspendLayout();
			// 
			// lblProjectPath
			// 
			this.lblProjectPath.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.lblProjectPath.AutoSize = true;
			this.lblProjectPath.Location = new System.Drawing.Point(8, 10);
			this.lblProjectPath.Margin = new System.Windows.Forms.Padding(8, 10, 8, 0);
			this.lblProjectPath.Name = "lblProjectPath";
			this.lblProjectPath.Size = new System.Drawing.Size(75, 13);
			this.lblProjectPath.TabIndex = 0;
			this.lblProjectPath.Text = "<Path:>";
			// 
			// btnBrowse
			// 
			this.btnBrowse.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.btnBrowse.Location = new System.Drawing.Point(482, 8);
			this.btnBrowse.Margin = new System.Windows.Forms.Padding(0, 8, 8, 0);
			this.btnBrowse.Name = "btnBrowse";
			this.btnBrowse.Size = new System.Drawing.Size(30, 22);
			this.btnBrowse.TabIndex = 1;
			this.btnBrowse.Text = "...";
			this.btnBrowse.UseVisualStyleBackColor = true;
			this.btnBrowse.Click += new System.EventHandler(this.btnBrowse_Click);
			// 
			// tblAddNewProject
			// 
			this.tblAddNewProject.AutoSize = true;
			this.tblAddNewProject.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.tblAddNewProject.ColumnCount = 3;
			this.tblAddNewProject.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tblAddNewProject.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tblAddNewProject.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tblAddNewProject.Controls.Add(this.lblProjectInfo, 0, 3);
			this.tblAddNewProject.Controls.Add(this.btnBrowse, 2, 0);
			this.tblAddNewProject.Controls.Add(this.lblProjectPath, 0, 0);
			this.tblAddNewProject.Controls.Add(this.lblProjectName, 0, 1);
			this.tblAddNewProject.Controls.Add(this.lblProjectDescription, 0, 2);
			this.tblAddNewProject.Controls.Add(this.lblProjectLocation, 0, 4);
			this.tblAddNewProject.Controls.Add(this.rtxProjectName, 1, 1);
			this.tblAddNewProject.Controls.Add(this.rtxProjectDescription, 1, 2);
			this.tblAddNewProject.Controls.Add(this.rtxProjectInfo, 1, 3);
			this.tblAddNewProject.Controls.Add(this.rtxProjectLocation, 1, 4);
			this.tblAddNewProject.Controls.Add(this.txtProjectPath, 1, 0);
			this.tblAddNewProject.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tblAddNewProject.Location = new System.Drawing.Point(0, 0);
			this.tblAddNewProject.Margin = new System.Windows.Forms.Padding(8);
			this.tblAddNewProject.Name = "tblAddNewProject";
			this.tblAddNewProject.RowCount = 5;
			this.tblAddNewProject.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tblAddNewProject.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tblAddNewProject.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33F));
			this.tblAddNewProject.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33F));
			this.tblAddNewProject.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 34F));
			this.tblAddNewProject.Size = new System.Drawing.Size(520, 275);
			this.tblAddNewProject.TabIndex = 0;
			// 
			// lblProjectInfo
			// 
			this.lblProjectInfo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.lblProjectInfo.AutoSize = true;
			this.lblProjectInfo.Location = new System.Drawing.Point(8, 139);
			this.lblProjectInfo.Margin = new System.Windows.Forms.Padding(8, 10, 8, 0);
			this.lblProjectInfo.Name = "lblProjectInfo";
			this.lblProjectInfo.Size = new System.Drawing.Size(75, 13);
			this.lblProjectInfo.TabIndex = 6;
			this.lblProjectInfo.Text = "<Info:>";
			// 
			// lblProjectName
			// 
			this.lblProjectName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.lblProjectName.AutoSize = true;
			this.lblProjectName.Location = new System.Drawing.Point(8, 40);
			this.lblProjectName.Margin = new System.Windows.Forms.Padding(8, 10, 8, 0);
			this.lblProjectName.Name = "lblProjectName";
			this.lblProjectName.Size = new System.Drawing.Size(75, 13);
			this.lblProjectName.TabIndex = 2;
			this.lblProjectName.Text = "<Name:>";
			// 
			// lblProjectDescription
			// 
			this.lblProjectDescription.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.lblProjectDescription.AutoSize = true;
			this.lblProjectDescription.Location = new System.Drawing.Point(8, 68);
			this.lblProjectDescription.Margin = new System.Windows.Forms.Padding(8, 10, 8, 0);
			this.lblProjectDescription.Name = "lblProjectDescription";
			this.lblProjectDescription.Size = new System.Drawing.Size(75, 13);
			this.lblProjectDescription.TabIndex = 4;
			this.lblProjectDescription.Text = "<Description:>";
			// 
			// lblProjectLocation
			// 
			this.lblProjectLocation.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.lblProjectLocation.AutoSize = true;
			this.lblProjectLocation.Location = new System.Drawing.Point(8, 210);
			this.lblProjectLocation.Margin = new System.Windows.Forms.Padding(8, 10, 8, 0);
			this.lblProjectLocation.Name = "lblProjectLocation";
			this.lblProjectLocation.Size = new System.Drawing.Size(75, 13);
			this.lblProjectLocation.TabIndex = 8;
			this.lblProjectLocation.Text = "<Location:>";
			// 
			// rtxProjectName
			// 
			this.rtxProjectName.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.tblAddNewProject.SetColumnSpan(this.rtxProjectName, 2);
			this.rtxProjectName.Location = new System.Drawing.Point(99, 38);
			this.rtxProjectName.Margin = new System.Windows.Forms.Padding(8, 8, 8, 0);
			this.rtxProjectName.MaxLength = 128;
			this.rtxProjectName.Multiline = false;
			this.rtxProjectName.Name = "rtxProjectName";
			this.rtxProjectName.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.None;
			this.rtxProjectName.Size = new System.Drawing.Size(413, 20);
			this.rtxProjectName.TabIndex = 0;
			this.rtxProjectName.Text = "";
			this.rtxProjectName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.rtxProjectName_KeyPress);
			this.rtxProjectName.TextChanged += new System.EventHandler(this.rtxProjectName_TextChanged);
			// 
			// rtxProjectDescription
			// 
			this.rtxProjectDescription.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.tblAddNewProject.SetColumnSpan(this.rtxProjectDescription, 2);
			this.rtxProjectDescription.Location = new System.Drawing.Point(99, 66);
			this.rtxProjectDescription.Margin = new System.Windows.Forms.Padding(8, 8, 8, 0);
			this.rtxProjectDescription.Name = "rtxProjectDescription";
			this.rtxProjectDescription.Size = new System.Drawing.Size(413, 63);
			this.rtxProjectDescription.TabIndex = 1;
			this.rtxProjectDescription.Text = "";
			this.rtxProjectDescription.LinkClicked += new System.Windows.Forms.LinkClickedEventHandler(this.rtxProjectDescription_LinkClicked);
			this.rtxProjectDescription.TextChanged += new System.EventHandler(this.rtxProjectDescription_TextChanged);
			// 
			// rtxProjectInfo
			// 
			this.rtxProjectInfo.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.tblAddNewProject.SetColumnSpan(this.rtxProjectInfo, 2);
			this.rtxProjectInfo.Location = new System.Drawing.Point(99, 137);
			this.rtxProjectInfo.Margin = new System.Windows.Forms.Padding(8, 8, 8, 0);
			this.rtxProjectInfo.Name = "rtxProjectInfo";
			this.rtxProjectInfo.Size = new System.Drawing.Size(413, 63);
			this.rtxProjectInfo.TabIndex = 2;
			this.rtxProjectInfo.Text = "";
			this.rtxProjectInfo.LinkClicked += new System.Windows.Forms.LinkClickedEventHandler(this.rtxProjectDescription_LinkClicked);
			this.rtxProjectInfo.TextChanged += new System.EventHandler(this.rtxProjectInfo_TextChanged);
			// 
			// rtxProjectLocation
			// 
			this.rtxProjectLocation.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.tblAddNewProject.SetColumnSpan(this.rtxProjectLocation, 2);
			this.rtxProjectLocation.Location = new System.Drawing.Point(99, 208);
			this.rtxProjectLocation.Margin = new System.Windows.Forms.Padding(8, 8, 8, 0);
			this.rtxProjectLocation.Name = "rtxProjectLocation";
			this.rtxProjectLocation.Size = new System.Drawing.Size(413, 67);
			this.rtxProjectLocation.TabIndex = 3;
			this.rtxProjectLocation.Text = "";
			this.rtxProjectLocation.LinkClicked += new System.Windows.Forms.LinkClickedEventHandler(this.rtxProjectDescription_LinkClicked);
			this.rtxProjectLocation.TextChanged += new System.EventHandler(this.rtxProjectLocation_TextChanged);
			// 
			// txtProjectPath
			// 
			this.txtProjectPath.AcceptsReturn = true;
			this.txtProjectPath.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.txtProjectPath.IsPasteEnabled = false;
			this.txtProjectPath.Location = new System.Drawing.Point(99, 9);
			this.txtProjectPath.Margin = new System.Windows.Forms.Padding(8, 8, 8, 0);
			this.txtProjectPath.Name = "txtProjectPath";
			this.txtProjectPath.ReadOnly = true;
			this.txtProjectPath.Size = new System.Drawing.Size(375, 20);
			this.txtProjectPath.TabIndex = 0;
			this.txtProjectPath.TextChanged += new System.EventHandler(this.txtProjectPath_TextChanged);
			// 
			// errorProvider
			// 
			this.errorProvider.ContainerControl = this;
			// 
			// toolTip
			// 
			this.toolTip.AutoPopDelay = 5000;
			this.toolTip.InitialDelay = 200;
			this.toolTip.ReshowDelay = 100;
			// 
			// ProjectDetailsControl
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
			this.Controls.Add(this.tblAddNewProject);
			this.Name = "ProjectDetailsControl";
			this.Size = new System.Drawing.Size(520, 275);
			this.tblAddNewProject.ResumeLayout(false);
			this.tblAddNewProject.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
		#endregion Component Designer generated code
	}
}
