using System;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.Win32;

using TorsaZo.Core.MultiLanguage;

namespace TorsaZo.Core.Forms
{
    /// <summary>
    /// Base dialog with OK and Cancel (BaseOkForm is its OK-only sibling). A derived form puts its
    /// controls into pnlContent and may hand an IEditableEntity in m_editableEntity: the edit is
    /// begun when the form loads, ended by OK once ValidateFields passes, and cancelled when the
    /// form closes otherwise, after asking ConfirmCancelEditMsg if something changed.
    /// </summary>
    public partial class BaseOkCancelForm : Form, IMultiLanguage
    {
        /// <summary>
        /// The entity edited by this dialog; null when the form edits nothing.
        /// </summary>
        protected IEditableEntity m_editableEntity;

        public BaseOkCancelForm()
        {
            InitializeComponent();
        }

        #region Properties

        /// <summary>
        /// True when the edited entity has changes.
        /// </summary>
        protected virtual bool IsChanged
        {
            get { return m_editableEntity != null && m_editableEntity.IsChanged; }
        }

        /// <summary>
        /// The question asked before changes are discarded.
        /// </summary>
        public virtual string ConfirmCancelEditMsg
        {
            get { return TorsaZo.Resources.Translation.MsgDiscardChanges; }
        }

        /// <summary>
        /// The caption of that question.
        /// </summary>
        public virtual string ConfirmCaption
        {
            get { return TorsaZo.Resources.Translation.MsgConfirmCaption; }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Checks the input before OK is accepted; false keeps the dialog open.
        /// </summary>
        public virtual bool ValidateFields()
        {
            return true;
        }

        /// <summary>
        /// Called when the system font changes, so a form can take the new size.
        /// </summary>
        protected virtual void SystemFontChanged()
        {
        }

        /// <summary>
        /// Shows the control as the content of the dialog and sizes the dialog to it.
        /// </summary>
        public void HostControl(Control control)
        {
            pnlContent.SuspendLayout();
            pnlContent.Controls.Clear();
            Size size = control.Size;
            control.Dock = DockStyle.Fill;
            pnlContent.Controls.Add(control);
            pnlContent.ResumeLayout(true);
            // Sized here to the control: under Mono a form left AutoSize lays out no docked panel.
            AutoSize = false;
            ClientSize = new Size(Math.Max(size.Width, tblOkCancelButtons.Width), size.Height + pnlButtons.Height);
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            SystemEvents.UserPreferenceChanged += SystemEvents_UserPreferenceChanged;
            Translate();
            if (m_editableEntity != null)
            {
                m_editableEntity.BeginEdit();
            }
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            base.OnFormClosing(e);

            if (!e.Cancel && DialogResult != DialogResult.OK && m_editableEntity != null)
            {
                if (m_editableEntity.IsChanged &&
                    MessageBox.Show(this, ConfirmCancelEditMsg, ConfirmCaption, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                {
                    // The user keeps editing.
                    e.Cancel = true;
                    DialogResult = DialogResult.None;
                    return;
                }
                m_editableEntity.CancelEdit();
            }
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            SystemEvents.UserPreferenceChanged -= SystemEvents_UserPreferenceChanged;
            base.OnFormClosed(e);
        }

        #endregion

        #region Events

        private void btnOk_Click(object sender, EventArgs e)
        {
            // Invalid input or a refused EndEdit keep the dialog open.
            if (!ValidateFields() || (m_editableEntity != null && !m_editableEntity.EndEdit()))
            {
                DialogResult = DialogResult.None;
                return;
            }
            DialogResult = DialogResult.OK;
            Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        private void SystemEvents_UserPreferenceChanged(object sender, UserPreferenceChangedEventArgs e)
        {
            if (e.Category == UserPreferenceCategory.Window)
            {
                SystemFontChanged();
            }
        }

        #endregion

        #region IMultiLanguage Members

        public virtual void Translate()
        {
            btnOk.Text = TorsaZo.Common.Resources.Translation.BtnOKTxt;
            btnCancel.Text = TorsaZo.Resources.Translation.BtnCancelTxt;
        }

        #endregion
    }
}
