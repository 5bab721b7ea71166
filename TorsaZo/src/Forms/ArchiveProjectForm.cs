/*
 * Shows one project's archive settings and runs the archiving. The public constructor stores the
 * project, and the Load handler fills the read-only path and file-name boxes from it. The browse
 * button is the only way to change the destination folder. On OK, ValidateFields asks before
 * overwriting an existing zip. It then starts a waiting form whose WaitingProc handler,
 * OnArchiveTask, passes the paths and password to ProjectsManager and deletes the zip if the run
 * is aborted. The path properties read the text boxes live, so they reflect whatever Load and the
 * browse button last wrote.
 */
using System;
using System.Windows.Forms;
using System.IO;

using TorsaZo.Core;
using TorsaZo.Core.Forms;
using Calrito.Controls.CustomEventArgs;
using TorsaZo.Configuration;
using TorsaZo.Configuration.Definitions;
using TorsaZo.Resources;

namespace TorsaZo.Forms
{
    /// <summary>
    /// Dialog form to archive an open project.
    /// </summary>
    public partial class ArchiveProjectForm : BaseOkCancelForm
    {
        #region CONSTRUCTOR(S)

        /// <summary>
        /// The public constructor stores the project only after this runs, so the text boxes are
        /// filled in the Load handler, not here.
        /// </summary>
        private ArchiveProjectForm()
        {
            InitializeComponent();

            SystemFontChanged();
        }

        /// <summary>
        /// Constructor of class <see cref="ArchiveProjectForm"/>.
        /// </summary>
        /// <param name="project">Editable <see cref="Project"/>.</param>
        public ArchiveProjectForm(Project project)
            : this()
        {
            // Load and ValidateFields both read m_project, so callers must use this constructor;
            // the parameterless one is private.
            m_project = project;
        }

        #endregion CONSTRUCTOR(S)

        #region PROPERTIES

        /// <summary>
        /// Full path of project folder.
        /// </summary>
        public string ProjectPath
        {
            // Filled only in the Load handler, as the project folder joined with the project name.
            get { return txtProjectPath.Text; }
        }

        /// <summary>
        /// Full path of target zip file.
        /// </summary>
        public string ZipFilePath
        {
            // Both parts come from read-only text boxes. For example, destination C:\Proj and file
            // Bus1.zip give C:\Proj\Bus1.zip.
            get { return Path.Combine(this.txtDestinationFolder.Text, this.txtZipFileName.Text); }
        }

        /// <summary>
        /// Full path of destination folder.
        /// </summary>
        public string DestinationFolder
        {
            get { return txtDestinationFolder.Text; }
        }

        /// <summary>
        /// File name of target zip file with project.
        /// </summary>
        public string ZipFileName
        {
            get { return txtZipFileName.Text; }
        }

        /// <summary>
        /// Password for zip file.
        /// </summary>
        public string ZipPassword
        {
            // This is the only one of the four text boxes the user can type into, and it is masked
            // with '*'. Its text is passed unchanged to ArchiveProject.
            get { return txtPassword.Text; }
        }

        #endregion PROPERTIES

        #region METHODS

        /// <summary>
        /// Translate dialog during run-time.
        /// </summary>
        public override void Translate()
        {
            base.Translate();

            // Replaces the designer's default English label texts and title with translated
            // strings.
            lblProjectPath.Text = Translation.PrjArchivePathTxt;
            lblDestinationFolder.Text = Translation.PrjArchiveDestinationTxt;
            lblZipFileName.Text = Translation.PrjArchiveZipFileTxt;
            lblPassword.Text = Translation.PrjArchivePasswordTxt;
            this.Text = Translation.PrjArchiveTxt;
        }

        /// <summary>
        /// Validation of all editable input fields.
        /// </summary>
        /// <returns>Value <c>true</c> if all editable fields are valid.</returns>
        public override bool ValidateFields()
        {
            // Replacing an existing archive needs the user's consent. Answering No keeps the
            // dialog open and leaves the existing file untouched.
            if (File.Exists(this.ZipFilePath))
            {
                // The prompt names the project from m_project, not the zip file, so it reads the
                // same even after the destination is changed.
                string msg = Translation.PrjMsgOverwriteArchiveFormat(m_project.Name);
                if (DialogResult.No == MessageBox.Show(msg, Translation.MsgConfirmCaption,
                        MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                {
                    return false;
                }
            }
            // Disabled while the waiting form runs so archiving cannot be started a second time;
            // it is enabled again once Start returns.
            this.btnOk.Enabled = false;

            // GetFileNameWithoutExtension drops the extension, so a file name of Bus1.zip adds
            // "Bus1" after the archiving text.
            string waitingText = Translation.PrjMsgArchivingProj + " " + Path.GetFileNameWithoutExtension(this.ZipFileName);
            // The waiting form gets the progress control and m_percentage, which is fixed at 100.
            WaitingForm wForm = new WaitingForm(Translation.PrjArchiveMsgArchiving, waitingText,
                Translation.BtnAbortText,
                BrandingSettings.Instance.GetBrandingLanguage().Icon,
                TorsaZo.Resources.Images.bc_logo,
                m_percentage,
                WaitingControlSelected.Progress);
            // The archiving work runs in OnArchiveTask, which receives the waiting form's event
            // arguments for progress and abort.
            wForm.WaitingProc += this.OnArchiveTask;
            // This value is inverted in the return below.
            bool result = wForm.Start();
            // This line is reached on every path past the overwrite prompt. Declining that prompt
            // returns earlier, before the button was disabled.
            this.btnOk.Enabled = true;
            // The dialog is accepted only when Start returns false and the base validation also
            // passes.
            return (!result && base.ValidateFields());
        }

        /// <summary>
        /// Font of system changed.
        /// </summary>
        protected override void SystemFontChanged()
        {
            this.Font = new System.Drawing.Font(this.Font.Name, System.Drawing.SystemFonts.MenuFont.Size, this.Font.Style);
        }

        /// <summary>
        /// Do archive project task.
        /// </summary>
        /// <param name="sender">Sender reference.</param>
        /// <param name="e">Event arguments.</param>
        protected void OnArchiveTask(object sender, WaitingEventArgs e)
        {
            // With null event arguments nothing is archived and nothing is deleted.
            if (e != null)
            {
                // The same event arguments go to ArchiveProject, and e.IsAbort is read as soon as
                // it returns.
                ProjectsManager.Instance.ArchiveProject(this.ProjectPath, this.ZipFilePath, this.ZipPassword, e);

                // On abort the partly written archive is removed. Its path is built the same way
                // as ZipFilePath. File.Delete does nothing if the file was never created.
                if (e.IsAbort)
                {
                    // DestinationFolder and ZipFileName combine to the same path as ZipFilePath.
                    string filePath = Path.Combine(DestinationFolder, ZipFileName);
                    File.Delete(filePath);
                }
            }
        }

        /// <summary>
        /// Runs after both constructors have finished, so m_project is already set when the boxes
        /// are filled.
        /// </summary>
        private void ArchiveProjectForm_Load(object sender, EventArgs e)
        {
            // With PathProject C:\Proj and Name Bus1, the source folder is C:\Proj\Bus1 and the
            // default archive is C:\Proj\Bus1.zip, next to the project folder.
            this.txtProjectPath.Text = Path.Combine(m_project.PathProject, m_project.Name);
            this.txtDestinationFolder.Text = m_project.PathProject;
            // The file name box is read-only, so the archive name always stays the project name
            // plus .zip.
            this.txtZipFileName.Text = m_project.Name + ".zip";
        }

        /// <summary>
        /// The destination box is read-only, so this handler is the only way to change the
        /// destination.
        /// </summary>
        private void btnBrowse_Click(object sender, EventArgs e)
        {
            // A new dialog is created on each click, so it never keeps a previous selection; it
            // always starts from the text box.
            FolderBrowserDialog folderDialog = new FolderBrowserDialog();
            // Browsing starts at the current destination; a cancelled dialog keeps the destination
            // unchanged.
            folderDialog.SelectedPath = txtDestinationFolder.Text;
            if (folderDialog.ShowDialog() == DialogResult.OK)
            {
                txtDestinationFolder.Text = folderDialog.SelectedPath;
            }
        }

        #endregion METHODS

        #region WINDOWS FORM DESIGNER

        /// <summary>
        /// Overrides <see cref="Form.Dispose"/> to clean up the component list.
        /// </summary>
        /// <param name="disposing"><c>true</c> if managed resources should be disposed; otherwise, <c>false</c>.</param>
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
            this.txtProjectPath = new System.Windows.Forms.TextBox();
            this.lblProjectPath = new System.Windows.Forms.Label();
            this.fbdSelectFolder = new System.Windows.Forms.FolderBrowserDialog();
            this.lblZipFileName = new System.Windows.Forms.Label();
            this.txtZipFileName = new System.Windows.Forms.TextBox();
            this.txtPassword = new System.Windows.Forms.TextBox();
            this.lblPassword = new System.Windows.Forms.Label();
            this.tblAtchiveProject = new System.Windows.Forms.TableLayoutPanel();
            this.txtDestinationFolder = new System.Windows.Forms.TextBox();
            this.lblDestinationFolder = new System.Windows.Forms.Label();
            this.btnBrowse = new System.Windows.Forms.Button();
            this.pnlContent.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.tblAtchiveProject.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlContent
            // 
            this.pnlContent.AutoSize = true;
            this.pnlContent.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.pnlContent.Controls.Add(this.tblAtchiveProject);
            this.pnlContent.Size = new System.Drawing.Size(581, 86);
            // 
            // pnlButtons
            // 
            this.pnlButtons.Location = new System.Drawing.Point(0, 86);
            this.pnlButtons.Size = new System.Drawing.Size(581, 39);
            // 
            // txtProjectPath
            // 
            this.txtProjectPath.AcceptsReturn = true;
            this.txtProjectPath.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tblAtchiveProject.SetColumnSpan(this.txtProjectPath, 4);
            this.txtProjectPath.Location = new System.Drawing.Point(114, 8);
            this.txtProjectPath.Margin = new System.Windows.Forms.Padding(8, 8, 8, 0);
            this.txtProjectPath.Name = "txtProjectPath";
            this.txtProjectPath.ReadOnly = true;
            this.txtProjectPath.Size = new System.Drawing.Size(459, 20);
            this.txtProjectPath.TabIndex = 1;
            // 
            // lblProjectPath
            // 
            this.lblProjectPath.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblProjectPath.AutoSize = true;
            this.lblProjectPath.Location = new System.Drawing.Point(8, 11);
            this.lblProjectPath.Margin = new System.Windows.Forms.Padding(8, 8, 0, 0);
            this.lblProjectPath.Name = "lblProjectPath";
            this.lblProjectPath.Size = new System.Drawing.Size(98, 13);
            this.lblProjectPath.TabIndex = 2;
            this.lblProjectPath.Text = "Project Path";
            // 
            // lblZipFileName
            // 
            this.lblZipFileName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblZipFileName.AutoSize = true;
            this.lblZipFileName.Location = new System.Drawing.Point(8, 69);
            this.lblZipFileName.Margin = new System.Windows.Forms.Padding(8, 8, 0, 0);
            this.lblZipFileName.Name = "lblZipFileName";
            this.lblZipFileName.Size = new System.Drawing.Size(98, 13);
            this.lblZipFileName.TabIndex = 4;
            this.lblZipFileName.Text = "Zip FileName (*.zip)";
            // 
            // txtZipFileName
            // 
            this.txtZipFileName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtZipFileName.Location = new System.Drawing.Point(114, 66);
            this.txtZipFileName.Margin = new System.Windows.Forms.Padding(8, 8, 8, 0);
            this.txtZipFileName.Name = "txtZipFileName";
            this.txtZipFileName.ReadOnly = true;
            this.txtZipFileName.Size = new System.Drawing.Size(159, 20);
            this.txtZipFileName.TabIndex = 5;
            // 
            // txtPassword
            // 
            this.txtPassword.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tblAtchiveProject.SetColumnSpan(this.txtPassword, 2);
            this.txtPassword.Location = new System.Drawing.Point(368, 66);
            this.txtPassword.Margin = new System.Windows.Forms.Padding(8, 8, 8, 0);
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.PasswordChar = '*';
            this.txtPassword.Size = new System.Drawing.Size(205, 20);
            this.txtPassword.TabIndex = 7;
            // 
            // lblPassword
            // 
            this.lblPassword.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblPassword.AutoSize = true;
            this.lblPassword.Location = new System.Drawing.Point(289, 69);
            this.lblPassword.Margin = new System.Windows.Forms.Padding(8, 8, 0, 0);
            this.lblPassword.Name = "lblPassword";
            this.lblPassword.Size = new System.Drawing.Size(71, 13);
            this.lblPassword.TabIndex = 6;
            this.lblPassword.Text = "Zip Password";
            // 
            // tblAtchiveProject
            // 
            this.tblAtchiveProject.AutoSize = true;
            this.tblAtchiveProject.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tblAtchiveProject.ColumnCount = 5;
            this.tblAtchiveProject.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tblAtchiveProject.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tblAtchiveProject.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tblAtchiveProject.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tblAtchiveProject.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tblAtchiveProject.Controls.Add(this.txtDestinationFolder, 1, 1);
            this.tblAtchiveProject.Controls.Add(this.lblProjectPath, 0, 0);
            this.tblAtchiveProject.Controls.Add(this.txtProjectPath, 1, 0);
            this.tblAtchiveProject.Controls.Add(this.lblDestinationFolder, 0, 1);
            this.tblAtchiveProject.Controls.Add(this.lblZipFileName, 0, 2);
            this.tblAtchiveProject.Controls.Add(this.txtZipFileName, 1, 2);
            this.tblAtchiveProject.Controls.Add(this.lblPassword, 2, 2);
            this.tblAtchiveProject.Controls.Add(this.txtPassword, 3, 2);
            this.tblAtchiveProject.Controls.Add(this.btnBrowse, 4, 1);
            this.tblAtchiveProject.Location = new System.Drawing.Point(0, 0);
            this.tblAtchiveProject.Margin = new System.Windows.Forms.Padding(0);
            this.tblAtchiveProject.Name = "tblAtchiveProject";
            this.tblAtchiveProject.RowCount = 4;
            this.tblAtchiveProject.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tblAtchiveProject.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tblAtchiveProject.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tblAtchiveProject.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tblAtchiveProject.Size = new System.Drawing.Size(581, 86);
            this.tblAtchiveProject.TabIndex = 8;
            // 
            // txtDestinationFolder
            // 
            this.txtDestinationFolder.AcceptsReturn = true;
            this.txtDestinationFolder.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tblAtchiveProject.SetColumnSpan(this.txtDestinationFolder, 3);
            this.txtDestinationFolder.Location = new System.Drawing.Point(114, 37);
            this.txtDestinationFolder.Margin = new System.Windows.Forms.Padding(8, 8, 8, 0);
            this.txtDestinationFolder.Name = "txtDestinationFolder";
            this.txtDestinationFolder.ReadOnly = true;
            this.txtDestinationFolder.Size = new System.Drawing.Size(421, 20);
            this.txtDestinationFolder.TabIndex = 10;
            // 
            // lblDestinationFolder
            // 
            this.lblDestinationFolder.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblDestinationFolder.AutoSize = true;
            this.lblDestinationFolder.Location = new System.Drawing.Point(8, 40);
            this.lblDestinationFolder.Margin = new System.Windows.Forms.Padding(8, 8, 0, 0);
            this.lblDestinationFolder.Name = "lblDestinationFolder";
            this.lblDestinationFolder.Size = new System.Drawing.Size(98, 13);
            this.lblDestinationFolder.TabIndex = 11;
            this.lblDestinationFolder.Text = "Destination Folder";
            // 
            // btnBrowse
            // 
            this.btnBrowse.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.btnBrowse.Location = new System.Drawing.Point(543, 36);
            this.btnBrowse.Margin = new System.Windows.Forms.Padding(0, 8, 8, 0);
            this.btnBrowse.Name = "btnBrowse";
            this.btnBrowse.Size = new System.Drawing.Size(30, 22);
            this.btnBrowse.TabIndex = 8;
            this.btnBrowse.Text = "...";
            this.btnBrowse.UseVisualStyleBackColor = true;
            this.btnBrowse.Click += new System.EventHandler(this.btnBrowse_Click);
            // 
            // ArchiveProjectForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ClientSize = new System.Drawing.Size(581, 125);
            this.Name = "ArchiveProjectForm";
            this.Text = "Archive Project";
            this.Load += new System.EventHandler(this.ArchiveProjectForm_Load);
            this.pnlContent.ResumeLayout(false);
            this.pnlContent.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.tblAtchiveProject.ResumeLayout(false);
            this.tblAtchiveProject.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        #endregion WINDOWS FORM DESIGNER

        #region FIELDS

        /// <summary>
        /// Set once in the public constructor and used for the default paths and the overwrite
        /// prompt.
        /// </summary>
        private readonly Project m_project;

        private TextBox txtProjectPath;
        private Label lblProjectPath;
        private FolderBrowserDialog fbdSelectFolder;
        private Label lblZipFileName;
        private TextBox txtZipFileName;
        private TextBox txtPassword;
        private Label lblPassword;
        private TableLayoutPanel tblAtchiveProject;
        private Button btnBrowse;
        private TextBox txtDestinationFolder;
        private Label lblDestinationFolder;

        /// <summary>
        /// A constant handed to the waiting form on every archive run.
        /// </summary>
        private readonly int m_percentage = 100;
        /// <summary>
        /// Stays null unless the designer adds components, which is why Dispose checks it first.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        #endregion FIELDS

    }
}
