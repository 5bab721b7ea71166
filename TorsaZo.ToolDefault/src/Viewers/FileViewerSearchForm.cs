using System;
using System.Windows.Forms;

namespace TorsaZo.ToolDefault.Viewers
{
    /// <summary>
    /// Modeless find dialog of the text file viewer: each Find Next raises Search with the text,
    /// the case option and the direction (true: down) set; the viewer does the searching.
    /// </summary>
    public class FileViewerSearchForm : Form
    {
        private readonly Label lblFindWhat = new Label { AutoSize = true, Anchor = AnchorStyles.Left };
        private readonly TextBox txtFindWhat = new TextBox { Width = 220 };
        private readonly CheckBox chkMatchCase = new CheckBox { AutoSize = true };
        private readonly GroupBox gbDirection = new GroupBox { Width = 150, Height = 45 };
        private readonly RadioButton radUp = new RadioButton { AutoSize = true, Left = 8, Top = 18 };
        private readonly RadioButton radDown = new RadioButton { AutoSize = true, Left = 75, Top = 18, Checked = true };
        private readonly Button btnFindNext = new Button { AutoSize = true };
        private readonly Button btnClose = new Button { AutoSize = true };

        /// <summary>
        /// Raised when the user asks for the next match.
        /// </summary>
        public event EventHandler Search;

        public FileViewerSearchForm()
        {
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            StartPosition = FormStartPosition.CenterParent;
            ShowInTaskbar = false;
            AutoSize = true;
            AutoSizeMode = AutoSizeMode.GrowAndShrink;

            gbDirection.Controls.Add(radUp);
            gbDirection.Controls.Add(radDown);
            TableLayoutPanel tblSearch = new TableLayoutPanel { AutoSize = true, ColumnCount = 3, Padding = new Padding(8) };
            tblSearch.Controls.Add(lblFindWhat, 0, 0);
            tblSearch.Controls.Add(txtFindWhat, 1, 0);
            tblSearch.Controls.Add(btnFindNext, 2, 0);
            tblSearch.Controls.Add(chkMatchCase, 0, 1);
            tblSearch.Controls.Add(gbDirection, 1, 1);
            tblSearch.Controls.Add(btnClose, 2, 1);
            Controls.Add(tblSearch);

            AcceptButton = btnFindNext;
            CancelButton = btnClose;
            txtFindWhat.TextChanged += (sender, e) => btnFindNext.Enabled = txtFindWhat.TextLength > 0;
            btnFindNext.Enabled = false;
            btnFindNext.Click += (sender, e) => { if (Search != null) Search(this, EventArgs.Empty); };
            btnClose.Click += (sender, e) => Close();

            Text = TorsaZo.Resources.Translation.MainMnuEditSearchTxt;
            lblFindWhat.Text = Resources.Translation.VwSrchFindWhatText;
            chkMatchCase.Text = Resources.Translation.VwSrchMatchCaseText;
            gbDirection.Text = Resources.Translation.VwSrchDirectionText;
            radUp.Text = Resources.Translation.VwSrchUpText;
            radDown.Text = Resources.Translation.VwSrchDownText;
            btnFindNext.Text = TorsaZo.Resources.Translation.MainMnuEditSearchNextTxt;
            btnClose.Text = TorsaZo.Resources.Translation.Close;
        }

        /// <summary>
        /// Gets or sets the text searched for.
        /// </summary>
        public string TextSearched
        {
            get { return txtFindWhat.Text; }
            set { txtFindWhat.Text = value; }
        }

        /// <summary>
        /// Gets whether the case must match.
        /// </summary>
        public bool MatchCase
        {
            get { return chkMatchCase.Checked; }
        }

        /// <summary>
        /// Gets the direction: true searches down, false up.
        /// </summary>
        public bool Direction
        {
            get { return radDown.Checked; }
        }
    }
}
