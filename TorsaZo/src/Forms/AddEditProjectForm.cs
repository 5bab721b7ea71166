using System.Windows.Forms;
using TorsaZo.Core;
using TorsaZo.Core.Forms;
using TorsaZo.Core.Controls;
using TorsaZo.Configuration;
using TorsaZo.Configuration.Definitions;

namespace TorsaZo.Forms
{
    /// <summary>
    /// Dialog form to add or edit a project.
    /// </summary>
    public partial class AddEditProjectForm : BaseOkCancelForm
    {
        #region CONSTRUCTOR(S)

        /// <summary>
        /// Runs before the public constructor stores the edit mode, so SystemFontChanged must not
        /// depend on m_editMode.
        /// </summary>
        private AddEditProjectForm()
        {
            InitializeComponent();

            SystemFontChanged();
        }

        /// <summary>
        /// Constructor of class <see cref="AddEditProjectForm"/>.
        /// </summary>
        /// <param name="editMode">Switch to add or edit project mode.</param>
        public AddEditProjectForm(EditMode editMode): this()
        {
            // Stored only once, at construction; Translate later picks the window title from it.
            m_editMode = editMode;
            // The browse button is shown only when adding a new project; EDIT and READ_ONLY hide
            // it.
            this.ctrlEditProjectProperties.SetButtonBrowseVisible(m_editMode == EditMode.Add);
        }

        #endregion CONSTRUCTOR(S)

        #region PROPERTIES

        /// <summary>
        /// Reference <see cref="Project"/> that is rendered and edited in the dialog form.
        /// </summary>
        public Project Project
        {
            get { return this.ctrlEditProjectProperties.Project; }
            set
            {
                // Every assignment makes the control editable again, whatever the edit mode.
                this.ctrlEditProjectProperties.ReadOnly = false;
                this.ctrlEditProjectProperties.Project = value;
                // Assigned after the project is handed to the control, so the editable entity
                // already holds the new project.
                this.m_editableEntity = this.ctrlEditProjectProperties;
            }
        }

        #endregion PROPERTIES

        /// <summary>
        /// Translate dialog during run-time.
        /// </summary>
        public override void Translate()
        {
            base.Translate();

            this.ctrlEditProjectProperties.Translate();
            // The title depends on the mode. READ_ONLY, and any other value, leaves the current
            // Text as it is.
            switch (this.m_editMode)
            {
                case EditMode.Add:
                    this.Text = TorsaZo.Resources.Translation.PrjAddTxt;
                    break;
                case EditMode.Edit:
                    this.Text = TorsaZo.Resources.Translation.PrjEditPropertiesTxt;
                    break;
                case EditMode.View:
                    // form is intended for read only, no translation required
                    break;
            }
        }

        /// <summary>
        /// Confirm cancel action question string in message box.
        /// </summary>
        public override string ConfirmCancelEditMsg
        {
            get { return TorsaZo.Resources.Translation.MsgDiscardChanges; }
        }

        /// <summary>
        /// Validation of all editable input fields.
        /// </summary>
        /// <returns>Value <c>true</c> if all editable fields are valid.</returns>
        public override bool ValidateFields()
        {
            return this.ctrlEditProjectProperties.ValidateFields();
        }

        /// <summary>
        /// Font of system changed.
        /// </summary>
        protected override void SystemFontChanged()
        {
            // Keeps the family and style and takes only the size from the system menu font. For
            // example, a 9 pt menu font gives the form's current family at 9 pt.
            this.Font = new System.Drawing.Font(this.Font.Name, System.Drawing.SystemFonts.MenuFont.Size, this.Font.Style);
        }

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
            this.ctrlEditProjectProperties = new TorsaZo.Core.Controls.ProjectDetailsControl();
            this.pnlContent.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlContent
            // 
            this.pnlContent.Controls.Add(this.ctrlEditProjectProperties);
            this.pnlContent.Size = new System.Drawing.Size(550, 296);
            // 
            // pnlButtons
            // 
            this.pnlButtons.Location = new System.Drawing.Point(0, 296);
            this.pnlButtons.Size = new System.Drawing.Size(550, 39);
            // 
            // ctrlEditProjectProperties
            // 
            this.ctrlEditProjectProperties.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctrlEditProjectProperties.Location = new System.Drawing.Point(0, 0);
            this.ctrlEditProjectProperties.Name = "ctrlEditProjectProperties";
            this.ctrlEditProjectProperties.ReadOnly = false;
            this.ctrlEditProjectProperties.Size = new System.Drawing.Size(550, 296);
            this.ctrlEditProjectProperties.TabIndex = 0;
            // 
            // AddEditProjectForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoSize = true;
            this.ClientSize = new System.Drawing.Size(550, 335);
            this.Name = "AddEditProjectForm";
            this.Text = "<Add/Edit Project Form>";
            this.pnlContent.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        #endregion WINDOWS FORM DESIGNER

        #region FIELDS

        private readonly EditMode m_editMode;
        private ProjectDetailsControl ctrlEditProjectProperties;

        private System.ComponentModel.IContainer components = null;
        #endregion FIELDS

    }
}
