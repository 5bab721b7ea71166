/*
 * Shows a file in a text box, reading at most a set number of lines, and offers clipboard, search
 * and go-to-line commands; when the use mode allows, it also lets the user edit the text and save
 * it back. Initialize fills the box and records in m_linesShown whether the file was cut short.
 * SaveChanges reads that value so a save writes the edited lines followed by the unread rest of
 * the file. The three use-mode methods all go through SetActualReadonly, which attaches the change
 * tracker only while editing is allowed; the resulting m_isChanged flag decides whether a save
 * prompt appears. The Edit menu and the context menu share one set of click handlers, and their
 * enabled states are recomputed each time a menu opens.
 */
namespace TorsaZo.ToolDefault.Viewers
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.IO;
    using System.Text;
    using System.Windows.Forms;

    using TorsaZo.Core;
    using TorsaZo.Core.CustomEventArgs;
    using TorsaZo.Core.UseMode;

    using TorsaZo.Logger;
    using TorsaZo.Resources;

    using Calrito.Controls.Win32;

    /// <summary>
    /// Implements IUseModeProvider through ApplyStandardMode, ApplyExpertMode and
    /// ApplyTroubleShootingMode; m_file must be set before Initialize runs, since it is
    /// dereferenced there without a check.
    /// </summary>
    public class SimpleFileViewerControl : FileViewer, IUseModeProvider
    {
        #region Constants

        /// <summary>
        /// Defines EM_LINEINDEX code
        /// </summary>
        public const int EM_LINEINDEX = 0xBB;

        /// <summary>
        /// Defines an amount of lines which can be read from log file.
        /// </summary>
        public const int LINES_TO_READ = 30;

        #endregion Constants

        #region Private Fields

        /// <summary>
        /// Requested read-only state. It reaches the text box only through ApplyExpertMode, because
        /// the other two modes force read-only whatever this holds.
        /// </summary>
        private bool m_isReadonly = true;

        /// <summary>
        /// Line limit read by Initialize. A negative value reads the whole file, and zero reads no
        /// lines at all.
        /// </summary>
        private int m_numberOfDisplayedLines = LINES_TO_READ;

        /// <summary>
        /// Lines shown when the file was only partly read; -1 when the whole file is shown.
        /// </summary>
        private int m_linesShown = -1;

        /// <summary>
        /// Kept between calls so repeated Search commands reuse one window until the user closes
        /// it.
        /// </summary>
        private FileViewerSearchForm m_searchFrm;
        #endregion Private Fields

        #region Constructors and Destructors

        /// <summary>
        /// Gives the base class this control's menu strip through m_menuStrip and limits typed
        /// input to Int16.MaxValue (32767) characters. The Activated subscription lets
        /// ViewerActivated switch the search and go-to shortcuts on and off.
        /// </summary>
        public SimpleFileViewerControl()
        {
            this.InitializeComponent();

            this.m_menuStrip = this.msViewerMenu;
            this.txtData.MaxLength = Int16.MaxValue;

            this.Activated += new EventHandler<EventArgs<bool>>(this.ViewerActivated);
        }

        #endregion Constructors and Destructors

        #region Public Properties

        /// <summary>
        /// A new value only takes effect the next time Initialize reads the file.
        /// </summary>
        public int NumberOfDisplayedLines
        {
            get { return this.m_numberOfDisplayedLines; }

            set { this.m_numberOfDisplayedLines = value; }
        }

        /// <summary>
        /// Setting this does not touch the text box by itself; the value is applied when
        /// ApplyExpertMode runs.
        /// </summary>
        public bool IsReadOnly
        {
            get
            {
                return this.m_isReadonly;
            }

            set
            {
                this.m_isReadonly = value;
            }
        }

        #endregion Public Properties

        #region Public Methods and Operators

        /// <summary>
        /// Returns true on every path. A missing file or a read error puts a message or the
        /// exception text into the box instead of file content.
        /// </summary>
        public override bool Initialize()
        {
            this.txtFileName.Text = this.m_file.FileInfo.FullName;

            if (!this.m_file.FileInfo.Exists)
            {
                this.txtData.Text = "File does not exist";
                return true;
            }

            try
            {
                // In order to show the same log file - that is open in another 
                // application - you have to set the FileShare to ReadWrite.

                using (FileStream fs = new FileStream(
                    this.m_file.FileInfo.FullName, 
                    FileMode.Open, 
                    FileAccess.Read, 
                    FileShare.ReadWrite))
                {
                    using (StreamReader sr = new StreamReader(fs))
                    {
                        int lineCount = 0;
                        var text = new StringBuilder();
                        while (sr.EndOfStream == false && (lineCount < this.m_numberOfDisplayedLines || this.m_numberOfDisplayedLines < 0))
                        {
                            var line = sr.ReadLine();
                            if (line != null)
                            {
                                text.Append(line);
                                text.Append(Environment.NewLine);
                            }
                            else
                            {
                                break;
                            }

                            lineCount++;
                        }

                        // Peek returns -1 only at the end of the stream. A 100-line file with
                        // limit 30 records 30, while a 20-line file records -1.
                        this.m_linesShown = sr.Peek() >= 0 ? lineCount : -1;

                        // -1 == end of stream is reached
                        if (sr.Peek() >= 0)
                        {
                            // The marker follows the last newline, and AppendUnshownLines strips
                            // it again before a save.
                            text.Append("...");
                        }

                        this.txtData.Text = text.ToString();
                    }
                }
            }
            catch (Exception ex)
            {
                this.txtData.Text = ex.ToString();
            }

            return true;
        }

        /// <summary>
        /// Runs the base translation first, then sets the label and both menus from the Translation
        /// resources; the context items reuse the Edit menu texts.
        /// </summary>
        public override void Translate()
        {
            base.Translate();

            this.lblFile.Text = Resources.Translation.SmplvwFileText;

            // common items
            this.tsMenuItemEdit.Text = Translation.MainMnuEditTxt;
            this.tsMenuItemEditCut.Text = Translation.MainMnuEditCutTxt;
            this.tsMenuItemEditCopy.Text = Translation.MainMnuEditCopyTxt;
            this.tsMenuItemEditPaste.Text = Translation.MainMnuEditPasteTxt;
            this.tsMenuItemEditSelectAll.Text = Translation.MainMnuEditSelectAllTxt;
            this.tsMenuItemEditSearch.Text = Translation.MainMnuEditSearchTxt;
            this.tsMenuItemEditGoTo.Text = Translation.MainMnuEditGoToTxt;

            // context menu
            this.tsMenuItemContextCut.Text = Translation.MainMnuEditCutTxt;
            this.tsMenuItemContextCopy.Text = Translation.MainMnuEditCopyTxt;
            this.tsMenuItemContextPaste.Text = Translation.MainMnuEditPasteTxt;
            this.tsMenuItemContextSelectAll.Text = Translation.MainMnuEditSelectAllTxt;
            this.tsMenuItemContextSearch.Text = Translation.MainMnuEditSearchTxt;
            this.tsMenuItemContextGoTo.Text = Translation.MainMnuEditGoToTxt;
        }

        #endregion Public Methods and Operators

        #region Methods

        /// <summary>
        /// The clipboard commands send window messages to the text box handle. The same handlers
        /// serve both the Edit menu and the context menu.
        /// </summary>
        private void tsMenuItemEditPaste_Click(object sender, EventArgs e)
        {
            User32.SendMessage(this.txtData.Handle, 0x0302, 0, 0);
        }

        private void tsMenuItemEditCut_Click(object sender, EventArgs e)
        {
            User32.SendMessage(this.txtData.Handle, 0x0300, 0, 0);
        }

        private void tsMenuItemEditCopy_Click(object sender, EventArgs e)
        {
            User32.SendMessage(this.txtData.Handle, 0x0301, 0, 0);
        }

        private void tsMenuItemEditSelectAll_Click(object sender, EventArgs e)
        {
            this.txtData.Focus();
            this.txtData.SelectAll();
        }

        /// <summary>
        /// A new form is created only when none exists or the old one was disposed; otherwise the
        /// open form is brought forward.
        /// </summary>
        private void tsMenuItemEditSearch_Click(object sender, EventArgs e)
        {
            if (this.m_searchFrm == null || this.m_searchFrm.IsDisposed)
            {
                this.m_searchFrm = new FileViewerSearchForm();
                this.m_searchFrm.Search += this.searchFrm_Search;

                this.m_searchFrm.Show();
            }
            else
            {
                this.m_searchFrm.Activate();
            }

            // Runs for both new and reused forms, so the search text always starts as the current
            // selection.
            this.m_searchFrm.TextSearched = this.txtData.SelectedText;
        }

        /// <summary>
        /// Searches from the caret. If the match found is the one already at SelectionStart, the
        /// start is moved past it so that repeated searches advance. Example: forward search for
        /// "ab" in "abab" with the caret at 2 finds 2, retries from 4, gets -1 and shows the
        /// not-found message.
        /// </summary>
        private void searchFrm_Search(object sender, EventArgs e)
        {
            var searchForm = sender as FileViewerSearchForm;
            if (searchForm != null)
            {
                StringComparison type = searchForm.MatchCase ? StringComparison.InvariantCulture : StringComparison.InvariantCultureIgnoreCase;
                int startIndex = 0;
                // True searches toward the end of the text; false uses LastIndexOf, which searches
                // from SelectionStart toward the beginning.
                if (searchForm.Direction)
                {
                    startIndex = this.txtData.Text.IndexOf(searchForm.TextSearched, this.txtData.SelectionStart, type);
                    if (startIndex == this.txtData.SelectionStart)
                    {
                        this.txtData.SelectionStart += searchForm.TextSearched.Length;
                        startIndex = this.txtData.Text.IndexOf(searchForm.TextSearched, this.txtData.SelectionStart, type);
                    }

                    this.Select(startIndex, searchForm.TextSearched);
                }
                else
                {
                    startIndex = this.txtData.Text.LastIndexOf(searchForm.TextSearched, this.txtData.SelectionStart, type);
                    if (startIndex == this.txtData.SelectionStart)
                    {
                        this.txtData.SelectionStart--;
                        startIndex = this.txtData.Text.LastIndexOf(searchForm.TextSearched, this.txtData.SelectionStart, type);
                    }

                    this.Select(startIndex, searchForm.TextSearched);
                }
            }
        }

        /// <summary>
        /// Handles "Go To" menu item. Opens the goto dialog and jumps to the respective line.
        /// </summary>
        private void tsMenuItemEditGoTo_Click(object sender, EventArgs e)
        {
            this.GoTo();
        }

        /// <summary>
        /// Attached only while the box is editable, so text set while it is read-only never marks
        /// the viewer as changed.
        /// </summary>
        private void txtData_TextChanged(object sender, EventArgs e)
        {
            this.m_isChanged = true;
        }

        /// <summary>
        /// Returns false only when the user cancels. Yes overwrites the whole file with the text
        /// box content followed by any lines that were not displayed, since FileMode.Create
        /// truncates an existing file. No keeps the file as it is.
        /// </summary>
        public override bool SaveChanges()
        {
            // When nothing changed, the base implementation decides the result.
            if (this.m_isChanged)
            {
                var res = MessageBox.Show(
                    Resources.Translation.SmplvwMessageSaveFileChangesTxt, 
                    Resources.Translation.SmplvwMsgSaveFileChangesCaption, 
                    MessageBoxButtons.YesNoCancel, 
                    MessageBoxIcon.Question);
                if (res == DialogResult.Yes)
                {
                    var content = this.m_linesShown >= 0 ? this.AppendUnshownLines(this.txtData.Text) : this.txtData.Text;
                    // StreamWriter writes UTF-8 by default, whatever encoding StreamReader
                    // detected when the file was read.
                    var sw = new StreamWriter(this.m_file.FileInfo.Open(FileMode.Create, FileAccess.Write));
                    sw.Write(content);
                    sw.Close();

                    return true;
                }
                else if (res == DialogResult.No)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }

            return base.SaveChanges();
        }

        /// <summary>
        /// Rebuilds the full file text from the shown part. It reopens the file, skips m_linesShown
        /// lines and appends everything after them.
        /// </summary>
        private string AppendUnshownLines(string shown)
        {
            // Removes the "..." marker that Initialize added, so the marker is not written into
            // the file.
            if (shown.EndsWith("..."))
            {
                shown = shown.Substring(0, shown.Length - 3);
            }

            string rest;
            using (var sr = new StreamReader(new FileStream(this.m_file.FileInfo.FullName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite)))
            {
                for (int i = 0; i < this.m_linesShown; i++)
                {
                    sr.ReadLine();
                }

                rest = sr.ReadToEnd();
            }

            // Counts the '\n' characters in the saved head. Example: "a\r\nb\r\n" splits into
            // three parts, giving 2. A later save then skips exactly the lines that now stand for
            // the shown text in the rewritten file.
            this.m_linesShown = shown.Split('\n').Length - 1;
            return shown + rest;
        }

        /// <summary>
        /// e.Object true means this viewer became active. An inactive viewer clears Ctrl+F and
        /// Ctrl+G so it holds no shortcuts while another viewer is active.
        /// </summary>
        private void ViewerActivated(object sender, EventArgs<bool> e)
        {
            if (e.Object)
            {
                this.tsMenuItemEditSearch.ShortcutKeys = Keys.Control | Keys.F;
                this.tsMenuItemEditGoTo.ShortcutKeys = Keys.Control | Keys.G;
            }
            else
            {
                this.tsMenuItemEditSearch.ShortcutKeys = Keys.None;
                this.tsMenuItemEditGoTo.ShortcutKeys = Keys.None;
            }
        }

        /// <summary>
        /// Standard mode always makes the viewer read-only.
        /// </summary>
        public void ApplyStandardMode()
        {
            this.SetActualReadonly(true);
        }

        /// <summary>
        /// Only expert mode honours IsReadOnly.
        /// </summary>
        public void ApplyExpertMode()
        {
            this.SetActualReadonly(this.m_isReadonly);
        }

        /// <summary>
        /// Troubleshooting mode is also forced read-only.
        /// </summary>
        public void ApplyTroubleShootingMode()
        {
            this.SetActualReadonly(true);
        }

        /// <summary>
        /// Switches editing on or off in one place: the change handler, the Cut and Paste items and
        /// the text box ReadOnly flag are all changed together.
        /// </summary>
        private void SetActualReadonly(bool isReadonly)
        {
            if (isReadonly == false)
            {
                this.txtData.TextChanged += this.txtData_TextChanged;
                this.tsMenuItemEditCut.Enabled = true;
                this.tsMenuItemEditPaste.Enabled = true;
                this.txtData.ReadOnly = false;
            }
            else
            {
                this.txtData.TextChanged -= this.txtData_TextChanged;
                this.tsMenuItemEditCut.Enabled = false;
                this.tsMenuItemEditPaste.Enabled = false;
                this.txtData.ReadOnly = true;
                // Clearing the flag means edits made before switching to read-only no longer
                // trigger a save prompt.
                this.m_isChanged = false;
            }
        }

        /// <summary>
        /// -1 means no match. In that case the selection is cleared and the not-found message names
        /// the search text; otherwise the match is selected and scrolled into view.
        /// </summary>
        private void Select(int startedIndex, string text)
        {
            if (startedIndex != -1)
            {
                this.txtData.Select(startedIndex, text.Length);
                this.txtData.ScrollToCaret();
            }
            else
            {
                this.txtData.SelectionLength = 0;
                MessageBox.Show(
                    Resources.Translation.VwSrchMsgTextNotFoundFormat(text), 
                    Translation.MsgInfoCaption, 
                    MessageBoxButtons.OK, 
                    MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Opens a modal dialog bounded by the number of text box lines and moves the caret to the
        /// start of the chosen line.
        /// </summary>
        private void GoTo()
        {
            using (var goToForm = new FileViewerGoToForm())
            {
                goToForm.SetMaxNumberOfRows(this.txtData.Lines.Length);

                if (goToForm.ShowDialog() == DialogResult.OK)
                {
                    this.txtData.SelectionLength = 0;

                    uint line = (uint)goToForm.NumericValue;

                    // EM_LINEINDEX takes a zero-based line, so entry 5 sends 4 and gets back the
                    // character index where the fifth line starts. A result of -1 leaves the caret
                    // where it was.
                    int index = (int)User32.SendMessage(this.txtData.Handle, EM_LINEINDEX, (int)line - 1, (int)IntPtr.Zero);

                    if (index != -1)
                    {
                        this.txtData.SelectionStart = index;
                    }

                    // Select gives the text box focus so the caret shows, and ScrollToCaret brings
                    // the line into view.
                    this.txtData.Select();
                    this.txtData.ScrollToCaret();
                }
            }
        }

        /// <summary>
        /// Enabled states are recomputed each time the menu opens. Cut and Paste need an editable
        /// box, Copy needs a selection, and Paste needs text on the clipboard.
        /// </summary>
        private void tsMenuItemEdit_DropDownOpening(object sender, EventArgs e)
        {
            this.tsMenuItemEditCut.Enabled = !this.txtData.ReadOnly && this.txtData.SelectionLength > 0;
            this.tsMenuItemEditCopy.Enabled = this.txtData.SelectionLength > 0;
            this.tsMenuItemEditPaste.Enabled = !this.txtData.ReadOnly && Clipboard.ContainsData(DataFormats.Text);
            // Select All is disabled when everything is already selected, which includes an empty
            // box, where 0 equals 0.
            this.tsMenuItemEditSelectAll.Enabled = (this.txtData.SelectionLength == this.txtData.TextLength) == false;
        }

        /// <summary>
        /// Uses the same rules as the Edit menu, applied to the context menu items.
        /// </summary>
        private void cmText_Opening(object sender, CancelEventArgs e)
        {
            this.tsMenuItemContextCut.Enabled = !this.txtData.ReadOnly && this.txtData.SelectionLength > 0;
            this.tsMenuItemContextCopy.Enabled = this.txtData.SelectionLength > 0;
            this.tsMenuItemContextPaste.Enabled = !this.txtData.ReadOnly && Clipboard.ContainsData(DataFormats.Text);
            this.tsMenuItemContextSelectAll.Enabled = (this.txtData.SelectionLength == this.txtData.TextLength) == false;
        }

        #endregion

        #region Component Designer generated code

        /// <summary>
        /// Owns cmText, which is created with this container, so Dispose releases the context menu
        /// along with the control.
        /// </summary>
        private IContainer components = null;

        private TableLayoutPanel tblLayoutMain;
        private Label lblFile;
        private TextBox txtData;
        private TextBox txtFileName;
        private MenuStrip msViewerMenu;
        private ToolStripMenuItem tsMenuItemEdit;
        private ToolStripMenuItem tsMenuItemEditCut;
        private ToolStripMenuItem tsMenuItemEditCopy;
        private ToolStripMenuItem tsMenuItemEditPaste;
        private ToolStripMenuItem tsMenuItemEditSearch;
        private ToolStripMenuItem tsMenuItemEditGoTo;
        private ToolStripMenuItem tsMenuItemEditSelectAll;
        private ToolStripSeparator toolStripSeparator1;
        private ContextMenuStrip cmText;
        private ToolStripMenuItem tsMenuItemContextCut;
        private ToolStripMenuItem tsMenuItemContextCopy;
        private ToolStripMenuItem tsMenuItemContextPaste;
        private ToolStripMenuItem tsMenuItemContextSelectAll;
        private ToolStripSeparator toolStripMenuItem1;
        private ToolStripMenuItem tsMenuItemContextSearch;
        private ToolStripMenuItem tsMenuItemContextGoTo;

        /// <summary>
        /// Disposes the component container only on explicit disposal, then always calls the base.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout with the file label and name in the first row and the data box
        /// spanning the second row. The data box starts read-only. Context items are wired to the
        /// same click handlers as the Edit menu, and the shortcuts set here are later toggled by
        /// ViewerActivated.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            this.tblLayoutMain = new TableLayoutPanel();
            this.txtData = new TextBox();
            this.cmText = new ContextMenuStrip(this.components);
            this.tsMenuItemContextCut = new ToolStripMenuItem();
            this.tsMenuItemContextCopy = new ToolStripMenuItem();
            this.tsMenuItemContextPaste = new ToolStripMenuItem();
            this.tsMenuItemContextSelectAll = new ToolStripMenuItem();
            this.toolStripMenuItem1 = new ToolStripSeparator();
            this.tsMenuItemContextSearch = new ToolStripMenuItem();
            this.tsMenuItemContextGoTo = new ToolStripMenuItem();
            this.lblFile = new Label();
            this.txtFileName = new TextBox();
            this.msViewerMenu = new MenuStrip();
            this.tsMenuItemEdit = new ToolStripMenuItem();
            this.tsMenuItemEditCut = new ToolStripMenuItem();
            this.tsMenuItemEditCopy = new ToolStripMenuItem();
            this.tsMenuItemEditPaste = new ToolStripMenuItem();
            this.tsMenuItemEditSelectAll = new ToolStripMenuItem();
            this.toolStripSeparator1 = new ToolStripSeparator();
            this.tsMenuItemEditSearch = new ToolStripMenuItem();
            this.tsMenuItemEditGoTo = new ToolStripMenuItem();
            this.tblLayoutMain.SuspendLayout();
            this.cmText.SuspendLayout();
            this.msViewerMenu.SuspendLayout();
            this.SuspendLayout();

            // tblLayoutMain
            this.tblLayoutMain.BackColor = SystemColors.Control;
            this.tblLayoutMain.ColumnCount = 2;
            this.tblLayoutMain.ColumnStyles.Add(new ColumnStyle());
            this.tblLayoutMain.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tblLayoutMain.Controls.Add(this.txtData, 0, 1);
            this.tblLayoutMain.Controls.Add(this.lblFile, 0, 0);
            this.tblLayoutMain.Controls.Add(this.txtFileName, 1, 0);
            this.tblLayoutMain.Dock = DockStyle.Fill;
            this.tblLayoutMain.Location = new Point(0, 24);
            this.tblLayoutMain.Margin = new Padding(0);
            this.tblLayoutMain.Name = "tblLayoutMain";
            this.tblLayoutMain.RowCount = 2;
            this.tblLayoutMain.RowStyles.Add(new RowStyle());
            this.tblLayoutMain.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tblLayoutMain.Size = new Size(691, 360);
            this.tblLayoutMain.TabIndex = 1;

            // txtData
            this.txtData.AcceptsReturn = true;
            this.txtData.AcceptsTab = true;
            this.txtData.AutoCompleteCustomSource.AddRange(new string[] { "Ana", "TRigger", "Filter" });
            this.txtData.AutoCompleteMode = AutoCompleteMode.Suggest;
            this.txtData.AutoCompleteSource = AutoCompleteSource.CustomSource;
            this.tblLayoutMain.SetColumnSpan(this.txtData, 2);
            this.txtData.ContextMenuStrip = this.cmText;
            this.txtData.Dock = DockStyle.Fill;
            this.txtData.HideSelection = false;
            this.txtData.Location = new Point(0, 36);
            this.txtData.Margin = new Padding(0, 8, 0, 0);
            this.txtData.Multiline = true;
            this.txtData.Name = "txtData";
            this.txtData.ReadOnly = true;
            this.txtData.ScrollBars = ScrollBars.Both;
            this.txtData.Size = new Size(691, 324);
            this.txtData.TabIndex = 2;
            this.txtData.WordWrap = false;

            // cmText
            this.cmText.Items.AddRange(new ToolStripItem[]
                {
                    this.tsMenuItemContextCut,
                    this.tsMenuItemContextCopy,
                    this.tsMenuItemContextPaste,
                    this.tsMenuItemContextSelectAll,
                    this.toolStripMenuItem1,
                    this.tsMenuItemContextSearch,
                    this.tsMenuItemContextGoTo
                });
            this.cmText.Name = "cmText";
            this.cmText.Size = new Size(145, 142);
            this.cmText.Opening += new CancelEventHandler(this.cmText_Opening);

            // tsMenuItemContextCut
            this.tsMenuItemContextCut.Name = "tsMenuItemContextCut";
            this.tsMenuItemContextCut.Size = new Size(144, 22);
            this.tsMenuItemContextCut.Text = "<Cut>";
            this.tsMenuItemContextCut.Click += new EventHandler(this.tsMenuItemEditCut_Click);

            // tsMenuItemContextCopy
            this.tsMenuItemContextCopy.Name = "tsMenuItemContextCopy";
            this.tsMenuItemContextCopy.Size = new Size(144, 22);
            this.tsMenuItemContextCopy.Text = "<Copy>";
            this.tsMenuItemContextCopy.Click += new EventHandler(this.tsMenuItemEditCopy_Click);

            // tsMenuItemContextPaste
            this.tsMenuItemContextPaste.Name = "tsMenuItemContextPaste";
            this.tsMenuItemContextPaste.Size = new Size(144, 22);
            this.tsMenuItemContextPaste.Text = "<Paste>";
            this.tsMenuItemContextPaste.Click += new EventHandler(this.tsMenuItemEditPaste_Click);

            // tsMenuItemContextSelectAll
            this.tsMenuItemContextSelectAll.Name = "tsMenuItemContextSelectAll";
            this.tsMenuItemContextSelectAll.Size = new Size(144, 22);
            this.tsMenuItemContextSelectAll.Text = "<Select All>";
            this.tsMenuItemContextSelectAll.Click += new EventHandler(this.tsMenuItemEditSelectAll_Click);

            // toolStripMenuItem1
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new Size(141, 6);

            // tsMenuItemContextSearch
            this.tsMenuItemContextSearch.Name = "tsMenuItemContextSearch";
            this.tsMenuItemContextSearch.Size = new Size(144, 22);
            this.tsMenuItemContextSearch.Text = "<Search>";
            this.tsMenuItemContextSearch.Click += new EventHandler(this.tsMenuItemEditSearch_Click);

            // tsMenuItemContextGoTo
            this.tsMenuItemContextGoTo.Name = "tsMenuItemContextGoTo";
            this.tsMenuItemContextGoTo.Size = new Size(144, 22);
            this.tsMenuItemContextGoTo.Text = "<Go To>";
            this.tsMenuItemContextGoTo.Click += new EventHandler(this.tsMenuItemEditGoTo_Click);

            // lblFile
            this.lblFile.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.lblFile.AutoSize = true;
            this.lblFile.BackColor = SystemColors.Control;
            this.lblFile.Location = new Point(0, 11);
            this.lblFile.Margin = new Padding(0, 8, 0, 0);
            this.lblFile.Name = "lblFile";
            this.lblFile.Size = new Size(26, 13);
            this.lblFile.TabIndex = 0;
            this.lblFile.Text = "File:";
            this.lblFile.TextAlign = ContentAlignment.MiddleLeft;

            // txtFileName
            this.txtFileName.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.txtFileName.AutoCompleteMode = AutoCompleteMode.Suggest;
            this.txtFileName.BackColor = SystemColors.Control;
            this.txtFileName.Location = new Point(34, 8);
            this.txtFileName.Margin = new Padding(8, 8, 0, 0);
            this.txtFileName.Name = "txtFileName";
            this.txtFileName.ReadOnly = true;
            this.txtFileName.Size = new Size(657, 20);
            this.txtFileName.TabIndex = 1;

            // msViewerMenu
            this.msViewerMenu.Items.AddRange(new ToolStripItem[] { this.tsMenuItemEdit });
            this.msViewerMenu.Location = new Point(0, 0);
            this.msViewerMenu.Name = "msViewerMenu";
            this.msViewerMenu.Size = new Size(691, 24);
            this.msViewerMenu.TabIndex = 0;
            this.msViewerMenu.Text = "menuStrip1";

            // tsMenuItemEdit
            this.tsMenuItemEdit.DropDownItems.AddRange(new ToolStripItem[]
                {
                    this.tsMenuItemEditCut,
                    this.tsMenuItemEditCopy,
                    this.tsMenuItemEditPaste,
                    this.tsMenuItemEditSelectAll,
                    this.toolStripSeparator1,
                    this.tsMenuItemEditSearch,
                    this.tsMenuItemEditGoTo
                });
            this.tsMenuItemEdit.MergeAction = MergeAction.Replace;
            this.tsMenuItemEdit.Name = "tsMenuItemEdit";
            this.tsMenuItemEdit.Size = new Size(53, 20);
            this.tsMenuItemEdit.Text = "<Edit>";
            this.tsMenuItemEdit.DropDownOpening += new EventHandler(this.tsMenuItemEdit_DropDownOpening);

            // tsMenuItemEditCut
            this.tsMenuItemEditCut.MergeAction = MergeAction.Replace;
            this.tsMenuItemEditCut.Name = "tsMenuItemEditCut";
            this.tsMenuItemEditCut.ShortcutKeys = Keys.Control | Keys.X;
            this.tsMenuItemEditCut.Size = new Size(184, 22);
            this.tsMenuItemEditCut.Text = "<C&ut>";
            this.tsMenuItemEditCut.Click += new EventHandler(this.tsMenuItemEditCut_Click);

            // tsMenuItemEditCopy
            this.tsMenuItemEditCopy.MergeAction = MergeAction.Replace;
            this.tsMenuItemEditCopy.Name = "tsMenuItemEditCopy";
            this.tsMenuItemEditCopy.ShortcutKeys = Keys.Control | Keys.C;
            this.tsMenuItemEditCopy.Size = new Size(184, 22);
            this.tsMenuItemEditCopy.Text = "<&Copy>";
            this.tsMenuItemEditCopy.Click += new EventHandler(this.tsMenuItemEditCopy_Click);

            // tsMenuItemEditPaste
            this.tsMenuItemEditPaste.MergeAction = MergeAction.Replace;
            this.tsMenuItemEditPaste.Name = "tsMenuItemEditPaste";
            this.tsMenuItemEditPaste.ShortcutKeys = Keys.Control | Keys.V;
            this.tsMenuItemEditPaste.Size = new Size(184, 22);
            this.tsMenuItemEditPaste.Text = "<&Paste>";
            this.tsMenuItemEditPaste.Click += new EventHandler(this.tsMenuItemEditPaste_Click);

            // tsMenuItemEditSelectAll
            this.tsMenuItemEditSelectAll.MergeAction = MergeAction.Insert;
            this.tsMenuItemEditSelectAll.MergeIndex = 4;
            this.tsMenuItemEditSelectAll.Name = "tsMenuItemEditSelectAll";
            this.tsMenuItemEditSelectAll.ShortcutKeys = Keys.Control | Keys.A;
            this.tsMenuItemEditSelectAll.Size = new Size(184, 22);
            this.tsMenuItemEditSelectAll.Text = "<Select &All>";
            this.tsMenuItemEditSelectAll.Click += new EventHandler(this.tsMenuItemEditSelectAll_Click);

            // toolStripSeparator1
            this.toolStripSeparator1.MergeAction = MergeAction.Insert;
            this.toolStripSeparator1.MergeIndex = 5;
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new Size(181, 6);

            // tsMenuItemEditSearch
            this.tsMenuItemEditSearch.MergeAction = MergeAction.Replace;
            this.tsMenuItemEditSearch.Name = "tsMenuItemEditSearch";
            this.tsMenuItemEditSearch.ShortcutKeys = Keys.Control | Keys.F;
            this.tsMenuItemEditSearch.Size = new Size(184, 22);
            this.tsMenuItemEditSearch.Text = "<Search...>";
            this.tsMenuItemEditSearch.Click += new EventHandler(this.tsMenuItemEditSearch_Click);

            // tsMenuItemEditGoTo
            this.tsMenuItemEditGoTo.MergeAction = MergeAction.Replace;
            this.tsMenuItemEditGoTo.Name = "tsMenuItemEditGoTo";
            this.tsMenuItemEditGoTo.ShortcutKeys = Keys.Control | Keys.G;
            this.tsMenuItemEditGoTo.Size = new Size(184, 22);
            this.tsMenuItemEditGoTo.Text = "<Go To...>";
            this.tsMenuItemEditGoTo.Click += new EventHandler(this.tsMenuItemEditGoTo_Click);

            // SimpleFileViewerControl
            this.AutoScaleMode = AutoScaleMode.Inherit;
            this.Controls.Add(this.tblLayoutMain);
            this.Controls.Add(this.msViewerMenu);
            this.Margin = new Padding(0);
            this.Name = "SimpleFileViewerControl";
            this.Padding = new Padding(0, 0, 0, 2);
            this.Size = new Size(691, 386);
            this.Controls.SetChildIndex(this.msViewerMenu, 0);
            this.Controls.SetChildIndex(this.tblLayoutMain, 0);
            this.tblLayoutMain.ResumeLayout(false);
            this.tblLayoutMain.PerformLayout();
            this.cmText.ResumeLayout(false);
            this.msViewerMenu.ResumeLayout(false);
            this.msViewerMenu.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
