/*
 * Shows a dialog that lists docked contents by tab text and tooltip, and lets the user bring one
 * to the front or close several. SetWindows fills the list, and each row's Tag holds its
 * IDockContent, which both click handlers cast back to reach its DockHandler. Activate works on
 * the first selected row and then closes the dialog. Close acts on every selected row whose
 * content allows closing, removes those rows and leaves the dialog open.
 */
using System;
using System.Windows.Forms;
using WeifenLuo.WinFormsUI.Docking;
using Translation = TorsaZo.Resources.Translation;

namespace TorsaZo
{
    /// <summary>
    /// The Window, Windows list: the open documents with their names and tooltips (the file
    /// paths); the chosen ones are activated or closed.
    /// </summary>
    public class WindowsForm : Form
    {
        private readonly ListView lvWindows;
        private readonly Button btnActivate;
        private readonly Button btnClose;

        public WindowsForm()
        {
            lvWindows = new ListView();
            lvWindows.View = View.Details;
            lvWindows.FullRowSelect = true;
            // Keeps the chosen rows highlighted while focus is on a button, so the user still sees
            // what Activate or Close will act on.
            lvWindows.HideSelection = false;
            lvWindows.Dock = DockStyle.Fill;
            lvWindows.Columns.Add(Translation.PrjWindowsLvColName, 200);
            lvWindows.Columns.Add(Translation.PrjWindowsLvColPath, 320);
            // A double-click selects the row under the pointer first, so the shared handler
            // activates that row.
            lvWindows.DoubleClick += btnActivate_Click;

            btnActivate = new Button();
            btnActivate.Text = Translation.PrjWindowsBtnActivateTxt;
            btnActivate.AutoSize = true;
            btnActivate.Click += btnActivate_Click;
            btnClose = new Button();
            btnClose.Text = Translation.PrjWindowsBtnCloseTxt;
            btnClose.AutoSize = true;
            btnClose.Click += btnClose_Click;

            FlowLayoutPanel pnlButtons = new FlowLayoutPanel();
            pnlButtons.Dock = DockStyle.Bottom;
            // With RightToLeft the first control added sits at the right edge, so Close ends up
            // rightmost and Activate to its left.
            pnlButtons.FlowDirection = FlowDirection.RightToLeft;
            pnlButtons.AutoSize = true;
            pnlButtons.Controls.Add(btnClose);
            pnlButtons.Controls.Add(btnActivate);

            this.Text = Translation.PrjWindowsTxt;
            this.StartPosition = FormStartPosition.CenterParent;
            this.ShowInTaskbar = false;
            this.MinimizeBox = false;
            this.ClientSize = new System.Drawing.Size(540, 320);
            // The filling list is added before the bottom panel because WinForms docks the
            // last-added control first. The panel therefore takes its strip first and the list
            // fills the rest; in the other order the list would run under the buttons.
            this.Controls.Add(lvWindows);
            this.Controls.Add(pnlButtons);
        }

        /// <summary>
        /// Lists the given documents, the active one selected.
        /// </summary>
        public void SetWindows(IDockContent[] windows)
        {
            // Clearing first lets the dialog be refilled without duplicate rows.
            lvWindows.Items.Clear();
            foreach (IDockContent window in windows)
            {
                // The first string goes to the name column and the second to the path column,
                // matching the order in which the columns were added.
                ListViewItem item = new ListViewItem(new string[] { window.DockHandler.TabText, window.DockHandler.ToolTipText });
                item.Tag = window;
                // If no content is activated, no row starts selected, and Activate does nothing
                // until the user picks one.
                item.Selected = window.DockHandler.IsActivated;
                lvWindows.Items.Add(item);
            }
        }

        private void btnActivate_Click(object sender, EventArgs e)
        {
            // With several rows selected, only the first in SelectedItems is activated.
            if (lvWindows.SelectedItems.Count > 0)
            {
                ((IDockContent)lvWindows.SelectedItems[0].Tag).DockHandler.Activate();
                this.Close();
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            foreach (ListViewItem item in lvWindows.SelectedItems)
            {
                IDockContent window = (IDockContent)item.Tag;
                // Documents without a close button stay open, as with Window, Close all.
                if (window.DockHandler.CloseButton)
                {
                    window.DockHandler.Close();
                    // The row goes only when its content was closed, so rows for contents without
                    // a close button stay listed.
                    lvWindows.Items.Remove(item);
                }
            }
        }
    }
}
