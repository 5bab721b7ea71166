/*
 * A dialog base with one OK button docked at the bottom right and a content panel for subclasses
 * to fill. Pressing OK sets DialogResult.OK and closes the form, Escape closes it, and the button
 * text is translated on load.
 */
using System;
using System.Windows.Forms;

using TorsaZo.Core.MultiLanguage;

namespace TorsaZo.Core.Forms
{
    public partial class BaseOkForm : Form, IMultiLanguage
    {
        #region C'tors

        public BaseOkForm()
        {
            InitializeComponent();
        }


        #endregion

        #region Overrided Methods

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            // Runs after base.OnLoad, so Load handlers have already run when the captions are set.
            Translate();
        }

        protected override bool ProcessDialogKey(Keys keyData)
        {
            if (keyData == Keys.Escape)
            {
                Close();
            }

            return base.ProcessDialogKey(keyData);
        }

        #endregion

        #region Events

        void btnOk_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        #endregion

        #region IMultiLanguage Members

        public virtual void Translate()
        {
            // Subclass overrides call this base first so the OK caption stays translated.
            btnOk.Text = TorsaZo.Common.Resources.Translation.BtnOKTxt;
        }

        #endregion
    }
}
