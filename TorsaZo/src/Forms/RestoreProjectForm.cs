/*
 * Dialog that collects what is needed to restore a project from a zip file: the archive path, a
 * destination folder, the archive password and whether to delete the zip afterwards. On load, both
 * path boxes start at the configured projects root. The read-only path boxes change only through
 * the browse buttons or the property setters. ValidateFields runs three checks in order and stops
 * at the first failure, marking that field with the error provider. The form does no extraction
 * itself; the caller reads the results through its public properties.
 */
using System.ComponentModel;
using System.IO;
using System;
using System.Drawing;
using System.Windows.Forms;
using TorsaZo.Core.Forms;
using TorsaZo.Resources;
using TorsaZo.Utils.Helpers;
using TorsaZo.Configuration;

namespace TorsaZo.Forms
{
  /// <summary>
  /// Restore project form class
  /// </summary>
  public class RestoreProjectForm : BaseOkCancelForm
  {
    /// <summary>
    /// Initializes a new instance of the <see cref="RestoreProjectForm"/> class.
    /// </summary>
    public RestoreProjectForm()
    {
      InitializeComponent();
      // Runs after InitializeComponent so the controls exist when the form font is resized to the
      // system menu font size, keeping the current font name and style.
      SystemFontChanged();
    }

    #region Properties

    /// <summary>
    /// Gets or sets the project zip path.
    /// </summary>
    /// <value>The project zip path.</value>
    [BrowsableAttribute(true)]
    public string ProjectZipPath
    {
      // The text box is read-only in the designer, so this value changes only through this setter,
      // the Load handler or the browse button.
      get { return txtProjectZipPath.Text; }
      set { txtProjectZipPath.Text = value; }
    }

    /// <summary>
    /// Gets or sets the destinatin project folder.
    /// </summary>
    /// <value>The destinatin project folder.</value>
    [BrowsableAttribute(true)]
    public string DestinatinProjectFolder
    {
      get { return txtDestinationProject.Text; }
      set { txtDestinationProject.Text = value; }
    }

    /// <summary>
    /// Gets the zip password.
    /// </summary>
    /// <value>The zip password.</value>
    [BrowsableAttribute(true)]
    public string ZipPassword
    {
      get { return txtPassword.Text; }
    }

    /// <summary>
    /// Gets a value indicating whether [delete zip file].
    /// </summary>
    /// <value><c>true</c> if [delete zip file]; otherwise, <c>false</c>.</value>
    [BrowsableAttribute(true)]
    public bool DeleteZipFile
    {
      get { return chkDeleteOriginalZip.Checked; }
    }
    #endregion

    #region Private Methods

    /// <summary>
    /// Translates this instance.
    /// </summary>
    public override void Translate()
    {
      base.Translate();
      lblProjectZipPath.Text = TorsaZo.Resources.Translation.PrjRestorePathTxt;
      lblDestinationPath.Text = TorsaZo.Resources.Translation.PrjRestoreDestinationTxt;
      lblPassword.Text = TorsaZo.Resources.Translation.PrjRestorePasswordTxt;
      chkDeleteOriginalZip.Text = TorsaZo.Resources.Translation.PrjRestoreDeleteZipTxt;
      Text = TorsaZo.Resources.Translation.PrjRestoreTxt;
    }
    #endregion

    #region Control events
    
    private void RestoreProjectForm_Load(object sender, EventArgs e)
    {
      // Both boxes start at the projects root folder. Until a file is picked, the zip check in
      // ValidateFields fails, because File.Exists returns false for a directory.
      txtProjectZipPath.Text = TorsaZoConfiguration.ProjectsRootPath;
      txtDestinationProject.Text = TorsaZoConfiguration.ProjectsRootPath;
    }

    private void btnSelectProjectZip_Click(object sender, EventArgs e)
    {
      // The dialog opens at whatever the box holds. RestoreDirectory, set in the designer,
      // restores the process current directory after the dialog closes.
      ofDlgSelectProjectZip.InitialDirectory = txtProjectZipPath.Text;
      ofDlgSelectProjectZip.Filter = " Zip Project Files  (*.zip)|*.zip|All files (*.*)|*.*";
      if (ofDlgSelectProjectZip.ShowDialog() == DialogResult.OK)
      {
        txtProjectZipPath.Text = ofDlgSelectProjectZip.FileName;
      }
    }

    private void btnDestinationProject_Click(object sender, EventArgs e)
    {
      // The folder browser opens preselected on the current destination, and a cancelled dialog
      // leaves the box unchanged.
      fbDlgDestinationProject.SelectedPath = txtDestinationProject.Text;
      if (fbDlgDestinationProject.ShowDialog() == DialogResult.OK)
      {
        txtDestinationProject.Text = fbDlgDestinationProject.SelectedPath;
      }
    }
    #endregion

    #region Overrides

    #region ValidateFields
    
    /// <summary>
    /// Validates the fields.
    /// </summary>
    /// <returns></returns>
    public override bool ValidateFields()
    {
      // Check that the zip file exists on its path.
      if (!File.Exists(txtProjectZipPath.Text) || Path.GetExtension(txtProjectZipPath.Text) != ".zip")
      {
        // Also reached for a file whose extension differs only in case, such as ".ZIP", since the
        // comparison with ".zip" is an exact string match.
        errorProvider.SetIconAlignment(txtProjectZipPath, ErrorIconAlignment.MiddleLeft);
        errorProvider.SetError(txtProjectZipPath, TorsaZo.Resources.Translation.PrjInvalidZipTxt);
        return false;
      }

      // The target is the destination folder plus the zip name without its extension. For example,
      // Backups\Demo.zip restored into Projects gives Projects\Demo, and restoring there is
      // refused if that folder already exists.
      string destProjectPath = Path.Combine(DestinatinProjectFolder, Path.GetFileNameWithoutExtension(ProjectZipPath));

      if (Directory.Exists(destProjectPath))
      {
        errorProvider.SetIconAlignment(txtDestinationProject, ErrorIconAlignment.MiddleLeft);
        errorProvider.SetError(txtDestinationProject, TorsaZo.Resources.Translation.PrjExistInFolderTxt);
        return false;
      }

      // Runs only after the zip exists and the target folder is free, so the archive is opened
      // just for a plausible request. Focus moves to the password box so the user can retype it.
      if (!ZipArchiver.IsValidPassword(this.ProjectZipPath, this.ZipPassword))
      {
        errorProvider.SetIconAlignment(txtPassword, ErrorIconAlignment.MiddleLeft);
        errorProvider.SetError(txtPassword, TorsaZo.Resources.Translation.PrjInvalidPassword);
        txtPassword.Focus();
        return false;
      }
      // The base class validation runs only when all three local checks pass.
      return base.ValidateFields();
    }
    #endregion

    /// <summary>
    /// Systems the font changed.
    /// </summary>
    protected override void SystemFontChanged()
    {
      // Change to the size of the system menu font.
      Font = new Font(Font.Name, System.Drawing.SystemFonts.MenuFont.Size, Font.Style);
    }

    #endregion

    #region Components

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      // Disposes the designer container before the base class releases the form.
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    private System.Windows.Forms.Button btnZipProject;
    private System.Windows.Forms.Label lblProjectZipPath;
    private System.Windows.Forms.TextBox txtProjectZipPath;
    private System.Windows.Forms.OpenFileDialog ofDlgSelectProjectZip;
    private System.Windows.Forms.Button btnProjectFolder;
    private System.Windows.Forms.Label lblDestinationPath;
    private System.Windows.Forms.TextBox txtDestinationProject;
    private System.Windows.Forms.FolderBrowserDialog fbDlgDestinationProject;
    private System.Windows.Forms.CheckBox chkDeleteOriginalZip;
    private System.Windows.Forms.TextBox txtPassword;
    private System.Windows.Forms.Label lblPassword;

    /// <summary>
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;
    private System.Windows.Forms.TableLayoutPanel tblRestoreProject;

    /// <summary>
    /// Builds a four-column table. Both path boxes span columns 1 and 2, the browse buttons sit in
    /// column 3, and the password row places its box in column 1 with the delete check box in
    /// column 2.
    /// </summary>
    private void InitializeComponent()
    {
      this.btnZipProject = new System.Windows.Forms.Button();
      this.lblProjectZipPath = new System.Windows.Forms.Label();
      this.txtProjectZipPath = new System.Windows.Forms.TextBox();
      this.ofDlgSelectProjectZip = new System.Windows.Forms.OpenFileDialog();
      this.btnProjectFolder = new System.Windows.Forms.Button();
      this.lblDestinationPath = new System.Windows.Forms.Label();
      this.txtDestinationProject = new System.Windows.Forms.TextBox();
      this.fbDlgDestinationProject = new System.Windows.Forms.FolderBrowserDialog();
      this.chkDeleteOriginalZip = new System.Windows.Forms.CheckBox();
      this.txtPassword = new System.Windows.Forms.TextBox();
      this.lblPassword = new System.Windows.Forms.Label();
      this.tblRestoreProject = new System.Windows.Forms.TableLayoutPanel();
      this.pnlContent.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
      this.tblRestoreProject.SuspendLayout();
      this.SuspendLayout();
      // 
      // pnlContent
      // 
      this.pnlContent.AutoSize = true;
      this.pnlContent.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
      this.pnlContent.Controls.Add(this.tblRestoreProject);
      this.pnlContent.Size = new System.Drawing.Size(625, 84);
      // 
      // pnlButtons
      // 
      this.pnlButtons.Location = new System.Drawing.Point(0, 84);
      this.pnlButtons.Size = new System.Drawing.Size(625, 39);
      // 
      // btnZipProject
      // 
      this.btnZipProject.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
      this.btnZipProject.Location = new System.Drawing.Point(587, 8);
      this.btnZipProject.Margin = new System.Windows.Forms.Padding(8, 8, 8, 0);
      this.btnZipProject.Name = "btnZipProject";
      this.btnZipProject.Size = new System.Drawing.Size(30, 20);
      this.btnZipProject.TabIndex = 2;
      this.btnZipProject.Text = "...";
      this.btnZipProject.UseVisualStyleBackColor = true;
      this.btnZipProject.Click += new System.EventHandler(this.btnSelectProjectZip_Click);
      // 
      // lblProjectZipPath
      // 
      this.lblProjectZipPath.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
      this.lblProjectZipPath.AutoSize = true;
      this.lblProjectZipPath.Location = new System.Drawing.Point(8, 11);
      this.lblProjectZipPath.Margin = new System.Windows.Forms.Padding(8, 8, 8, 0);
      this.lblProjectZipPath.Name = "lblProjectZipPath";
      this.lblProjectZipPath.Size = new System.Drawing.Size(85, 13);
      this.lblProjectZipPath.TabIndex = 0;
      this.lblProjectZipPath.Text = "Project Zip Path";
      // 
      // txtProjectZipPath
      // 
      this.txtProjectZipPath.AcceptsReturn = true;
      this.txtProjectZipPath.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
      this.tblRestoreProject.SetColumnSpan(this.txtProjectZipPath, 2);
      this.txtProjectZipPath.Location = new System.Drawing.Point(109, 8);
      this.txtProjectZipPath.Margin = new System.Windows.Forms.Padding(8, 8, 0, 0);
      this.txtProjectZipPath.Name = "txtProjectZipPath";
      this.txtProjectZipPath.ReadOnly = true;
      this.txtProjectZipPath.Size = new System.Drawing.Size(470, 20);
      this.txtProjectZipPath.TabIndex = 1;
      // 
      // ofDlgSelectProjectZip
      // 
      this.ofDlgSelectProjectZip.RestoreDirectory = true;
      // 
      // btnProjectFolder
      // 
      this.btnProjectFolder.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
      this.btnProjectFolder.Location = new System.Drawing.Point(587, 36);
      this.btnProjectFolder.Margin = new System.Windows.Forms.Padding(8, 8, 8, 0);
      this.btnProjectFolder.Name = "btnProjectFolder";
      this.btnProjectFolder.Size = new System.Drawing.Size(30, 20);
      this.btnProjectFolder.TabIndex = 6;
      this.btnProjectFolder.Text = "...";
      this.btnProjectFolder.UseVisualStyleBackColor = true;
      this.btnProjectFolder.Click += new System.EventHandler(this.btnDestinationProject_Click);
      // 
      // lblDestinationPath
      // 
      this.lblDestinationPath.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
      this.lblDestinationPath.AutoSize = true;
      this.lblDestinationPath.Location = new System.Drawing.Point(8, 39);
      this.lblDestinationPath.Margin = new System.Windows.Forms.Padding(8, 8, 8, 0);
      this.lblDestinationPath.Name = "lblDestinationPath";
      this.lblDestinationPath.Size = new System.Drawing.Size(85, 13);
      this.lblDestinationPath.TabIndex = 3;
      this.lblDestinationPath.Text = "Destination Path";
      // 
      // txtDestinationProject
      // 
      this.txtDestinationProject.AcceptsReturn = true;
      this.txtDestinationProject.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
      this.tblRestoreProject.SetColumnSpan(this.txtDestinationProject, 2);
      this.txtDestinationProject.Location = new System.Drawing.Point(109, 36);
      this.txtDestinationProject.Margin = new System.Windows.Forms.Padding(8, 8, 0, 0);
      this.txtDestinationProject.Name = "txtDestinationProject";
      this.txtDestinationProject.ReadOnly = true;
      this.txtDestinationProject.Size = new System.Drawing.Size(470, 20);
      this.txtDestinationProject.TabIndex = 4;
      // 
      // chkDeleteOriginalZip
      // 
      this.chkDeleteOriginalZip.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
      this.chkDeleteOriginalZip.AutoSize = true;
      this.chkDeleteOriginalZip.Location = new System.Drawing.Point(279, 65);
      this.chkDeleteOriginalZip.Margin = new System.Windows.Forms.Padding(8, 8, 0, 0);
      this.chkDeleteOriginalZip.Name = "chkDeleteOriginalZip";
      this.chkDeleteOriginalZip.Size = new System.Drawing.Size(300, 17);
      this.chkDeleteOriginalZip.TabIndex = 0;
      this.chkDeleteOriginalZip.Text = "Delete original Zip File";
      this.chkDeleteOriginalZip.UseVisualStyleBackColor = true;
      // 
      // txtPassword
      // 
      this.txtPassword.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
      this.txtPassword.Location = new System.Drawing.Point(109, 64);
      this.txtPassword.Margin = new System.Windows.Forms.Padding(8, 8, 0, 0);
      this.txtPassword.Name = "txtPassword";
      this.txtPassword.PasswordChar = '*';
      this.txtPassword.Size = new System.Drawing.Size(162, 20);
      this.txtPassword.TabIndex = 8;
      // 
      // lblPassword
      // 
      this.lblPassword.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
      this.lblPassword.AutoSize = true;
      this.lblPassword.Location = new System.Drawing.Point(8, 67);
      this.lblPassword.Margin = new System.Windows.Forms.Padding(8, 8, 8, 0);
      this.lblPassword.Name = "lblPassword";
      this.lblPassword.Size = new System.Drawing.Size(85, 13);
      this.lblPassword.TabIndex = 7;
      this.lblPassword.Text = "Zip Password";
      // 
      // tblRestoreProject
      // 
      this.tblRestoreProject.AutoSize = true;
      this.tblRestoreProject.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
      this.tblRestoreProject.ColumnCount = 4;
      this.tblRestoreProject.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
      this.tblRestoreProject.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
      this.tblRestoreProject.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
      this.tblRestoreProject.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
      this.tblRestoreProject.Controls.Add(this.lblProjectZipPath, 0, 0);
      this.tblRestoreProject.Controls.Add(this.txtProjectZipPath, 1, 0);
      this.tblRestoreProject.Controls.Add(this.btnZipProject, 3, 0);
      this.tblRestoreProject.Controls.Add(this.lblDestinationPath, 0, 1);
      this.tblRestoreProject.Controls.Add(this.txtDestinationProject, 1, 1);
      this.tblRestoreProject.Controls.Add(this.btnProjectFolder, 3, 1);
      this.tblRestoreProject.Controls.Add(this.txtPassword, 1, 2);
      this.tblRestoreProject.Controls.Add(this.lblPassword, 0, 2);
      this.tblRestoreProject.Controls.Add(this.chkDeleteOriginalZip, 2, 2);
      this.tblRestoreProject.Location = new System.Drawing.Point(0, 0);
      this.tblRestoreProject.Margin = new System.Windows.Forms.Padding(0);
      this.tblRestoreProject.Name = "tblRestoreProject";
      this.tblRestoreProject.RowCount = 4;
      this.tblRestoreProject.RowStyles.Add(new System.Windows.Forms.RowStyle());
      this.tblRestoreProject.RowStyles.Add(new System.Windows.Forms.RowStyle());
      this.tblRestoreProject.RowStyles.Add(new System.Windows.Forms.RowStyle());
      this.tblRestoreProject.RowStyles.Add(new System.Windows.Forms.RowStyle());
      this.tblRestoreProject.Size = new System.Drawing.Size(625, 84);
      this.tblRestoreProject.TabIndex = 0;
      // 
      // RestoreProjectForm
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.AutoSize = true;
      this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
      this.ClientSize = new System.Drawing.Size(625, 123);
      this.Name = "RestoreProjectForm";
      this.Text = "Restore Project";
      this.Load += new System.EventHandler(this.RestoreProjectForm_Load);
      this.pnlContent.ResumeLayout(false);
      this.pnlContent.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
      this.tblRestoreProject.ResumeLayout(false);
      this.tblRestoreProject.PerformLayout();
      this.ResumeLayout(false);
      this.PerformLayout();

    }
    #endregion
  }
}
