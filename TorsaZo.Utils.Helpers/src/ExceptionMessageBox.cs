/*
 * Shows error and information message boxes owned by the last form in Application.OpenForms, and
 * wraps each display in a try with an empty catch so that a failure to show never reaches the
 * caller. Show falls back to an ownerless box when no form is open, while the ShowFriendly methods
 * show nothing then. The overload that takes a button set also puts translated captions on
 * MessageBoxHelper and brackets the dialog with ChangeStyle and ResetStyle.
 */
using System;
using System.Windows.Forms;

namespace TorsaZo.Utils.Helpers
{
    public static class ExceptionMessageBox
    {
        /// <summary>
        /// Only ex.Message is shown; a null ex throws inside the try and is swallowed, so nothing
        /// appears.
        /// </summary>
        public static void Show(string title, Exception ex)
        {
            try
            {
                if (Application.OpenForms != null && Application.OpenForms.Count > 0)
                {
                    MessageBox.Show(Application.OpenForms[Application.OpenForms.Count-1], ex.Message, title, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else
                {
                    MessageBox.Show(ex.Message, title, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            catch
            {
            }
        }

        public static void ShowFriendlyErrorMessage(string title, string message)
        {
            ShowFriendlyMessage(title, message, MessageBoxIcon.Error);
        }

        public static void ShowFriendlyMessage(string title, string message, MessageBoxIcon icon)
        {
            try
            {
                if (Application.OpenForms != null && Application.OpenForms.Count > 0)
                {
                    MessageBox.Show(Application.OpenForms[Application.OpenForms.Count - 1], message, title, MessageBoxButtons.OK, icon);
                }
            }
            catch
            {
            }
        }

        public static DialogResult ShowFriendlyMessage(string title, string message, MessageBoxButtons boxButtons, MessageBoxIcon icon)
        {
            // Cancel also stays the result for the OK button set, for sets other than OK, OKCancel
            // and YesNo, when no form is open, and when showing throws.
            DialogResult retVal = DialogResult.Cancel;

            try
            {
                if (Application.OpenForms != null && Application.OpenForms.Count > 0)
                {
                    // Only the three handled sets get captions here, and only those three are
                    // shown by the second switch.
                    switch (boxButtons)
                    {
                        case MessageBoxButtons.OK:
                            MessageBoxHelper.OK = TorsaZo.Common.Resources.Translation.BtnOKTxt;
                            break;
                        case MessageBoxButtons.OKCancel:
                            MessageBoxHelper.OK = TorsaZo.Common.Resources.Translation.BtnOKTxt;
                            MessageBoxHelper.Cancel = TorsaZo.Resources.Translation.BtnCancelTxt;
                            break;
                        case MessageBoxButtons.YesNo:
                            MessageBoxHelper.Yes = TorsaZo.Resources.Translation.BtnYesTxt;
                            MessageBoxHelper.No = TorsaZo.Resources.Translation.BtnNoTxt;
                            break;
                    }

                    // ChangeStyle runs after the captions are assigned and before the box is
                    // shown, and ResetStyle follows once the box closes.
                    MessageBoxHelper.ChangeStyle();
                    switch (boxButtons)
                    {
                        case MessageBoxButtons.OK:
                            MessageBox.Show(Application.OpenForms[Application.OpenForms.Count - 1], message, title, MessageBoxButtons.OK, icon);
                            break;
                        case MessageBoxButtons.OKCancel:
                            retVal = MessageBox.Show(Application.OpenForms[Application.OpenForms.Count - 1], message, title, MessageBoxButtons.OKCancel, icon);
                            break;
                        case MessageBoxButtons.YesNo:
                            retVal = MessageBox.Show(Application.OpenForms[Application.OpenForms.Count - 1], message, title, MessageBoxButtons.YesNo, icon);
                            break;
                    }
                    MessageBoxHelper.ResetStyle();
                }
            }
            catch
            {
            }

            return retVal;
        }
    }
}
