/*
 * Wraps a NetworkDetailsControl in an OK/Cancel dialog whose title follows the chosen EditMode.
 * The Network property passes through to the control, and the control does all field validation.
 * Callers construct the form with a mode, assign Network, then call Translate.
 */
using System.Drawing;
using System.Windows.Forms;
using TorsaZo.Core;
using TorsaZo.Core.Forms;
using TorsaZo.Resources;

namespace TorsaZo.Forms
{
    public partial class AddEditNetworkForm : BaseOkCancelForm
    {
        /// <summary>
        /// Set only by the public constructor and read when Translate picks the title.
        /// </summary>
        private readonly EditMode m_editMode;

        /// <summary>
        /// m_editMode is assigned only after the chained constructor has built the controls, so
        /// Translate must run after construction to see the mode.
        /// </summary>
        public AddEditNetworkForm(EditMode editMode) : this()
        {
            this.m_editMode = editMode;
        }

        private AddEditNetworkForm()
        {
            InitializeComponent();
            SystemFontChanged();
        }

        public bool IsNetworkDefault
        {
            set { ctrlEditNetworkProperties.IsNetworkDefault = value; }
        }

        public Network Network
        {
            get 
            { 
                return this.ctrlEditNetworkProperties.Network;
            }
            set 
            {
                // Always makes the control editable, whatever the mode, and records it in
                // m_editableEntity.
                this.ctrlEditNetworkProperties.ReadOnly = false;
                this.ctrlEditNetworkProperties.Network = value;
                this.m_editableEntity = ctrlEditNetworkProperties;
            }
        }

        #region Override Methods
        public override void Translate()
        {
            base.Translate();
            this.ctrlEditNetworkProperties.Translate();

            switch (m_editMode)
            {
                case EditMode.Add:
                    this.Text = Translation.NetwrkAddTxt;
                    break;

                case EditMode.AddCopy:
                    this.Text = Translation.NetwrkAddCopyDefaultTxt;
                    break;

                case EditMode.Edit:
                    this.Text = Translation.NetwrkPropertiesTxt;
                    break;

                case EditMode.View:
                    this.Text = Translation.NetwrkPropertiesViewTxt;
                    break;

                // An unlisted mode leaves the designer's placeholder title in place.
                default:
                    break;
            }
        }

        public override string ConfirmCancelEditMsg
        {
            get { return Translation.MsgDiscardChanges; }
        }

        public override bool ValidateFields()
        {
            // Validation is entirely the control's, and base.ValidateFields is not consulted.
            return this.ctrlEditNetworkProperties.ValidateFields();
        }
        #endregion

        #region Font Changed Methods
        protected override void SystemFontChanged()
        {
            // Only the size follows the system menu font, while the family and style are kept.
            this.Font = new Font(this.Font.Name, SystemFonts.MenuFont.Size, this.Font.Style);
        }
        #endregion
    }
}
