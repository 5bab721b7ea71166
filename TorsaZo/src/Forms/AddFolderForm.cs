/*
 * Asks the user for a folder name in an OK/Cancel dialog. It rejects a blank name and otherwise
 * defers to the base form's validation.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using TorsaZo.Core.Forms;
using TorsaZo.Resources;

namespace TorsaZo.Forms
{
    public partial class AddFolderForm : BaseOkCancelForm
    {
        public AddFolderForm()
        {
            InitializeComponent();
            SystemFontChanged();
        }

        #region Properties

        /// <summary>
        /// Returns the text as typed, untrimmed, even though validation trims it.
        /// </summary>
        public string FolderName
        {
            get { return this.txtFolderName.Text; }
            set { this.txtFolderName.Text = value; }
        }
        #endregion

        #region Override Methods
        public override void Translate()
        {
            this.Text = Translation.PrjTabAddFolderFrmTxt;
            this.lblFolderName.Text = Translation.PrjTabFolderNameLbl;

            base.Translate();
        }

        public override bool ValidateFields()
        {
            // A name of "   " trims to empty and is rejected. The error icon is placed left of the
            // box and focus moves there so the user can retype.
            if (this.txtFolderName.Text.Trim() == "")
            {
                errorProvider.SetIconAlignment(this.txtFolderName, ErrorIconAlignment.MiddleLeft);
                errorProvider.SetError(this.txtFolderName, Translation.PrjFolderErrorTxt);
                this.txtFolderName.Focus();
                return false;
            }

            // Only a non-blank name reaches the base check.
            return base.ValidateFields();
        }
        #endregion

        #region Font Changed Methods
        protected override void SystemFontChanged()
        {
            // Keeps the current font family and style and takes only the size from the system menu
            // font.
            this.Font = new Font(this.Font.Name, SystemFonts.MenuFont.Size, this.Font.Style);
        }
        #endregion
    }
}
