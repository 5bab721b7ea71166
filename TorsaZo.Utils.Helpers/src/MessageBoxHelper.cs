using System;
using System.Linq;
using System.Windows.Forms;

namespace TorsaZo.Utils.Helpers
{
    /// <summary>
    /// Puts the captions set here on the buttons of the message boxes shown between ChangeStyle
    /// and ResetStyle (the box is found among the open forms while it waits for the user).
    /// </summary>
    public static class MessageBoxHelper
    {
        public static string OK = "OK";
        public static string Cancel = "Cancel";
        public static string Yes = "Yes";
        public static string No = "No";

        public static void ChangeStyle()
        {
            Application.Idle -= OnIdle;
            Application.Idle += OnIdle;
        }

        public static void ResetStyle()
        {
            Application.Idle -= OnIdle;
        }

        private static void OnIdle(object sender, EventArgs e)
        {
            foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f.Modal && f.GetType().Name == "MessageBoxForm").ToArray())
            {
                foreach (Button button in form.Controls.OfType<Button>())
                {
                    switch (button.Text)
                    {
                        case "OK": button.Text = OK; break;
                        case "Cancel": button.Text = Cancel; break;
                        case "Yes": button.Text = Yes; break;
                        case "No": button.Text = No; break;
                    }
                }
            }
        }
    }
}
