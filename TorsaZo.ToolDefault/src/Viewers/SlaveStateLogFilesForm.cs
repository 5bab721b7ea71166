/*
 * Shows the log files of one directory as a two-group tree and displays the picked file in an
 * embedded browser control; the OK button prints a report of the loaded states. On load,
 * LoadSlaveStateFiles builds one TreeNode per file, and BrowseFiles puts the first under a FIRST
 * group and the rest under a LAST group. The tree's select, click and key handlers share
 * m_previousNode, m_selectedNodes and m_bKeySelected. With Alt or Ctrl held, selections add files
 * and keep their highlights. Otherwise each selection resets the browser and shows a single file.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

using TorsaZo.Utils.Helpers;
using TorsaZo.Logger;
using TorsaZo.Configuration;
using TorsaZo.Core;
using TorsaZo.Core.Forms;
using TorsaZo.Core.Reports;
using TorsaZo.Configuration.Definitions;
using TorsaZo.ToolDefault.Resources;

namespace TorsaZo.ToolDefault.Viewers
{
    public partial class SlaveStateLogFilesForm : BaseOkCancelForm
    {
        /// <summary>
        /// The report definition file looked up under the configured reports root; it also serves
        /// as the Draft key that GetHeaderTitle matches against the branding reports.
        /// </summary>
        private const string LOG_FILE_INFO_REPORT = "LogFileInfo.rdlc";
        private const string LOG_FILE_INFO_REPORT_DATASET = "ReportLogFileInfo";

        /// <summary>
        /// Group nodes carry these ints as their Tag while file nodes carry a TorsaZoFile, so an
        /// "is int" test tells a group from a file.
        /// </summary>
        private const int FIRST_NODE = 0;
        private const int LAST_NODE = 1;

        private readonly ExceptionPublisher m_logger = new ExceptionPublisher(typeof(SlaveStateLogFilesForm));
        /// <summary>
        /// Set only by the public constructor; the private one just runs InitializeComponent, so
        /// every usable instance has a directory.
        /// </summary>
        private readonly TorsaZoDirectory m_logsDirectory;

        private string m_headerTitle = string.Empty;
        /// <summary>
        /// True from a KeyDown with Alt or Ctrl until the next KeyUp; while set, selections add to
        /// m_selectedNodes instead of replacing the shown file.
        /// </summary>
        private bool m_bKeySelected = false;

        /// <summary>
        /// File nodes in the enumeration order of the directory's Files; index 0 goes under the
        /// FIRST group and indexes 1 and up under LAST.
        /// </summary>
        private List<TreeNode> m_logFilesNodes;
        /// <summary>
        /// The node most recently passed to AfterSelect, used by BeforeSelect to clear its
        /// highlight or to block a move in modifier mode.
        /// </summary>
        private TreeNode m_previousNode = null;
        /// <summary>
        /// Keyed by node Name, which is the file name, so a file re-selected in one run of
        /// selections is added once.
        /// </summary>
        private Dictionary<string, TreeNode> m_selectedNodes;

        //--------------------------------------------------------------------------------
        private SlaveStateLogFilesForm()
        {
            InitializeComponent();
        }

        public SlaveStateLogFilesForm(TorsaZoDirectory logsDirectory) : this()
        {
            m_logsDirectory = logsDirectory;
        }

        public override void Translate()
        {
            base.Translate();
            btnOk.Text = Translation.DiagvwLogFPreview;

            Text = Translation.DiagvwLogFAvailableLogFiles;
        }

        /// <summary>
        /// Prints only when the browser holds at least one state; with none loaded, nothing
        /// happens. Every path returns false.
        /// </summary>
        public override bool ValidateFields()
        {
            if (slaveStatesFileBrowserControl.DiagLogStates.Length > 0)
            {
                // Print the logs file information
                using (PrintReportForm printForm = new PrintReportForm(Translation.DiagvwLogFPrintLogsFileTitle))
                {
                    string reportPath = Path.Combine(TorsaZoConfiguration.ReportsRootPath, LOG_FILE_INFO_REPORT);
                    if (File.Exists(reportPath))
                    {
                        // The header comes from the branding settings and the data is the
                        // control's DiagLogStates, bound to the dataset name the report expects.
                        printForm.RefreshReport(reportPath, GetHeaderTitle(), LOG_FILE_INFO_REPORT_DATASET,
                                                slaveStatesFileBrowserControl.DiagLogStates, Translation.ResourceManager,
                                                Microsoft.Reporting.WinForms.ZoomMode.PageWidth,
                                                Microsoft.Reporting.WinForms.DisplayMode.Normal);
                        printForm.ShowDialog();
                    }
                    else
                    {
                        // A missing report file gives an error message naming LOG_FILE_INFO_REPORT
                        // instead of an exception.
                        ExceptionMessageBox.ShowFriendlyErrorMessage(TorsaZo.Resources.Translation.MsgErrorCaption,
                                                                     String.Format(Translation.DiagvwLogFMessageFileReportMissing,
                                                                                   LOG_FILE_INFO_REPORT));
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Linear search of the branding language's reports for the one whose Draft equals the
        /// report file name; returns its Title, or an empty string if none matches.
        /// </summary>
        private string GetHeaderTitle()
        {
            Report tempReport;
            Report[] reports = BrandingSettings.Instance.GetBrandingLanguage().Reports.Report;
            for (int i = 0; i < reports.Length; ++i)
            {
                tempReport = reports[i];
                if (tempReport.Draft == LOG_FILE_INFO_REPORT)
                {
                    return tempReport.Title;
                }
            }
            return string.Empty;
        }
        //-----------------------------------------------------------------------
        private void LoadSlaveStateFiles()
        {
            // If the directory is missing, the list keeps whatever it held; at load it is empty,
            // so BrowseFiles then disables OK.
            if (m_logsDirectory.DirectoryInfo.Exists)
            {
                m_logFilesNodes.Clear();

                TreeNode treeNode;
                foreach (TorsaZoFile torsaZoCheckFile in m_logsDirectory.Files.Values)
                {
                    treeNode = new TreeNode(torsaZoCheckFile.FileInfo.Name);
                    // Name matches the displayed file name and is the key used in m_selectedNodes.
                    treeNode.Name = treeNode.Text;
                    treeNode.Tag = torsaZoCheckFile;

                    m_logFilesNodes.Add(treeNode);
                }
            }
        }

        /// <summary>
        /// Rebuilds the tree from m_logFilesNodes. For example, with 5 files FIRST holds file 0 and
        /// the group reads "LAST 4", holding files 1 to 4.
        /// </summary>
        private void BrowseFiles()
        {
            tvLogFiles.Nodes.Clear();
            if (m_logFilesNodes.Count > 0)
            {
                TreeNode firstTreeNode = tvLogFiles.Nodes.Add(TorsaZo.Resources.Translation.FIRST);
                firstTreeNode.Name = TorsaZo.Resources.Translation.FIRST;
                firstTreeNode.Tag = FIRST_NODE;
                firstTreeNode.Nodes.Add(m_logFilesNodes[0]);
                // Selecting the group goes through AfterSelect, whose FIRST_NODE case shows the
                // first file in the browser.
                tvLogFiles.SelectedNode = firstTreeNode;
                m_previousNode = firstTreeNode;
            }
            else
            {
                // With no files there is nothing to preview, so OK stays off; the LAST group is
                // also skipped, since the count is not above 1.
                btnOk.Enabled = false;
            }
            if (m_logFilesNodes.Count > 1)
            {
                TreeNode lastTreeNode = tvLogFiles.Nodes.Add(String.Format("{0} {1}", TorsaZo.Resources.Translation.LAST, m_logFilesNodes.Count - 1));
                lastTreeNode.Name = TorsaZo.Resources.Translation.LAST;
                lastTreeNode.Tag = LAST_NODE;

                for (int n = 1; n < m_logFilesNodes.Count; n++)
                {
                    lastTreeNode.Nodes.Add(m_logFilesNodes[n]);
                }
            }
            tvLogFiles.ExpandAll();
            tvLogFiles.Select();
        }
        //-------------------------------------------------------------------------------
        // Reset All Data Components
        //-------------------------------------------------------------------------------
        private void ResetBrowserData()
        {
            slaveStatesFileBrowserControl.ResetLogStateData();
        }

        private void SetNodeActiveColor(TreeNode node)
        {
            node.BackColor = Color.DarkBlue;
            node.ForeColor = Color.White;
        }

        private void ResetNodeActiveColor(TreeNode node)
        {
            node.BackColor = Color.White;
            node.ForeColor = Color.Black;
        }

        /// <summary>
        /// Clears highlights and the set only when more than one node was collected; a single entry
        /// is kept, and its colour is reset by BeforeSelect instead.
        /// </summary>
        private void ResetSelectionOnNodes()
        {
            if (m_selectedNodes.Count > 1)
            {
                foreach (TreeNode node in m_selectedNodes.Values)
                {
                    ResetNodeActiveColor(node);
                }
                m_selectedNodes.Clear();
            }
        }

        //-------------------------------------------------------------------------------
        // Event Handling
        //-------------------------------------------------------------------------------
        private void SlaveStateLogFilesForm_Load(object sender, EventArgs e)
        {
            this.Icon = Icon.FromHandle(Images.AvailableLogFiles.GetHicon());
            // Both collections must exist before LoadSlaveStateFiles and BrowseFiles run, because
            // BrowseFiles' selection already reaches AfterSelect, which uses m_selectedNodes.
            m_logFilesNodes = new List<TreeNode>();
            m_selectedNodes = new Dictionary<string,TreeNode>();
            LoadSlaveStateFiles();
            BrowseFiles();
        }

        /// <summary>
        /// Reloads a clicked file node even when it is already selected, a case where AfterSelect
        /// does not fire; ignored while a modifier key is held.
        /// </summary>
        private void tvLogFiles_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            if (e.Node != null)
            {
                if (e.Button == MouseButtons.Left)
                {
                    if (!m_bKeySelected)
                    {
                        if (e.Node.Tag != null)
                        {
                            // A group keeps the file its AfterSelect showed.
                            if (e.Node.Tag is TorsaZoFile)
                            {
                                slaveStatesFileBrowserControl.SetTitle(e.Node.Name);
                                ResetBrowserData();
                                slaveStatesFileBrowserControl.FileSelected(e.Node.Tag as TorsaZoFile);
                            }
                        }
                        ResetSelectionOnNodes();
                    }
                }
            }
        }

        /// <summary>
        /// In normal mode the previous node just loses its highlight. In modifier mode its colour
        /// stays, and a move away from or onto a FIRST or LAST group is cancelled, so
        /// multi-selection stays among file nodes.
        /// </summary>
        private void tvLogFiles_BeforeSelect(object sender, TreeViewCancelEventArgs e)
        {
            if (m_previousNode != null)
            {
                e.Cancel = false;
                if (!m_bKeySelected)
                {
                    ResetNodeActiveColor(m_previousNode);
                }
                else
                {
                    if (m_previousNode.Tag is int)
                    {
                        int iTag = (int)m_previousNode.Tag;
                        if (iTag == FIRST_NODE || iTag == LAST_NODE)
                        {
                            e.Cancel = true;
                        }
                    }
                    if (e.Node.Tag is int)
                    {
                        int iTag = (int)e.Node.Tag;
                        if (iTag == FIRST_NODE || iTag == LAST_NODE)
                        {
                            e.Cancel = true;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Every selected node is highlighted. In normal mode the browser is reset and shows one
        /// file; in modifier mode a file not yet in m_selectedNodes is added and passed to
        /// FileSelected without a reset.
        /// </summary>
        private void tvLogFiles_AfterSelect(object sender, TreeViewEventArgs e)
        {
            SetNodeActiveColor(e.Node);
            m_previousNode = e.Node;

            if (!m_bKeySelected)
            {
                slaveStatesFileBrowserControl.SetTitle(e.Node.Name);
                ResetBrowserData();
                if (e.Node.Tag != null)
                {
                    if (e.Node.Tag is TorsaZoFile)
                    {
                        if (!m_selectedNodes.ContainsKey(e.Node.Name))
                        {
                            m_selectedNodes.Add(e.Node.Name, e.Node);
                        }
                        slaveStatesFileBrowserControl.FileSelected(e.Node.Tag as TorsaZoFile);
                        btnOk.Enabled = true;
                    }
                    else if (e.Node.Tag is int)
                    {
                        // A group node resolves to a file: FIRST to index 0 and LAST to the final
                        // index. For example, with 5 files LAST shows index 4, not the first file
                        // in its group.
                        int iCount = m_logFilesNodes.Count;
                        if (iCount > 0)
                        {
                            switch ((int)e.Node.Tag)
                            {
                                case FIRST_NODE:
                                    slaveStatesFileBrowserControl.SetTitle(String.Format("{0} ({1})", TorsaZo.Resources.Translation.FIRST, m_logFilesNodes[0].Text));
                                    slaveStatesFileBrowserControl.FileSelected(m_logFilesNodes[0].Tag as TorsaZoFile);
                                    break;
                                case LAST_NODE:
                                    // A LAST group exists only when there are at least two files,
                                    // so with one file there is nothing to show and OK is turned
                                    // off.
                                    if (iCount > 1)
                                    {
                                        slaveStatesFileBrowserControl.SetTitle(String.Format("{0} ({1})", TorsaZo.Resources.Translation.LAST, m_logFilesNodes[iCount - 1].Text));
                                        slaveStatesFileBrowserControl.FileSelected(m_logFilesNodes[iCount - 1].Tag as TorsaZoFile);
                                    }
                                    else
                                    {
                                        btnOk.Enabled = false;
                                    }
                                    break;
                            }
                        }
                        else
                        {
                            btnOk.Enabled = false;
                        }
                    }
                }
            }
            else
            {
                if (!m_selectedNodes.ContainsKey(e.Node.Name))
                {
                    m_selectedNodes.Add(e.Node.Name, e.Node);
                    slaveStatesFileBrowserControl.FileSelected(e.Node.Tag as TorsaZoFile);
                }
            }
        }

        /// <summary>
        /// Alt or Ctrl enters modifier mode; plain Up or Down drops any collected multi-selection
        /// before the tree moves the selection.
        /// </summary>
        private void tvLogFiles_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Alt || e.Control)
            {
                m_bKeySelected = true;
            }
            else
            {
                if (e.KeyCode == Keys.Up || e.KeyCode == Keys.Down)
                {
                    ResetSelectionOnNodes();
                }
            }
        }

        private void tvLogFiles_KeyUp(object sender, KeyEventArgs e)
        {
            // Releasing any key leaves modifier mode, even if Alt or Ctrl is still held.
            m_bKeySelected = false;
        }
    }
}
