// Stand-in for Microsoft.Reporting.WinForms.ReportViewer (Microsoft's WinForms ReportViewer
// control): a plain viewer. It shows the LocalReport's text (parameters and rows) line by line in
// a list box, under a tool strip whose "export" drop-down lists the visible export formats. Choosing
// one raises ReportExport; unless a handler cancels it, the viewer asks for a file and writes the
// rendered report there.
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace Microsoft.Reporting.WinForms
{
    public class ReportViewer : UserControl
    {
        #region Member variables
        private readonly LocalReport m_localReport = new LocalReport();
        private readonly ToolStrip m_toolStrip = new ToolStrip();
        private readonly ToolStripDropDownButton m_exportButton = new ToolStripDropDownButton();
        private readonly ListBox m_reportLines = new ListBox();
        private IReportViewerMessages m_messages;
        #endregion

        public ReportViewer()
        {
            m_exportButton.Name = "export";
            m_exportButton.Text = "Export";
            m_exportButton.DropDownOpening += ExportButton_DropDownOpening;
            m_exportButton.DropDownItemClicked += ExportButton_DropDownItemClicked;
            m_toolStrip.Items.Add(m_exportButton);
            FillExportMenu();

            // A list box, as a text box takes minutes for the tens of thousands of lines a frames
            // report can have.
            m_reportLines.IntegralHeight = false;
            m_reportLines.HorizontalScrollbar = true;
            m_reportLines.Font = new Font(FontFamily.GenericMonospace, 9f);
            m_reportLines.Dock = DockStyle.Fill;

            Controls.Add(m_reportLines);
            Controls.Add(m_toolStrip);
        }

        #region Public members
        public event CancelEventHandler RenderingBegin;
        public event RenderingCompleteEventHandler RenderingComplete;
        public event ExportEventHandler ReportExport;

        public LocalReport LocalReport
        {
            get { return m_localReport; }
        }

        public IReportViewerMessages Messages
        {
            get { return m_messages; }
            set
            {
                m_messages = value;
                m_exportButton.ToolTipText = value != null ? value.ExportButtonToolTip : null;
            }
        }

        /// <summary>
        /// Kept for the caller; the text view has no pages to zoom.
        /// </summary>
        public ZoomMode ZoomMode { get; set; }

        public int ZoomPercent { get; set; }

        public bool PromptAreaCollapsed { get; set; }

        /// <summary>
        /// Drops the report and its data; the zoom and the event handlers stay.
        /// </summary>
        public void Reset()
        {
            m_localReport.Reset();
            m_reportLines.Items.Clear();
        }

        /// <summary>
        /// Empties the view; the report stays.
        /// </summary>
        public void Clear()
        {
            m_reportLines.Items.Clear();
        }

        /// <summary>
        /// Switching the mode renders the report again.
        /// </summary>
        public void SetDisplayMode(DisplayMode displayMode)
        {
            RefreshReport();
        }

        /// <summary>
        /// Renders the report into the view; an error in the report is shown there instead.
        /// </summary>
        public void RefreshReport()
        {
            var begin = new CancelEventArgs();
            if (RenderingBegin != null)
            {
                RenderingBegin(this, begin);
            }

            if (begin.Cancel)
            {
                return;
            }

            FillExportMenu();
            String text;
            try
            {
                text = String.IsNullOrEmpty(m_localReport.ReportPath) ? String.Empty : m_localReport.RenderText();
            }
            catch (Exception ex)
            {
                text = ex.Message;
            }

            m_reportLines.BeginUpdate();
            m_reportLines.Items.Clear();
            m_reportLines.Items.AddRange(text.Replace("\r", String.Empty).Split('\n'));
            m_reportLines.EndUpdate();

            if (RenderingComplete != null)
            {
                RenderingComplete(this, new RenderingCompleteEventArgs());
            }
        }
        #endregion

        #region Export
        /// <summary>
        /// One item for each visible export format, its Tag the format.
        /// </summary>
        private void FillExportMenu()
        {
            m_exportButton.DropDownItems.Clear();
            foreach (RenderingExtension extension in m_localReport.ListRenderingExtensions())
            {
                if (extension.IsVisible)
                {
                    ToolStripMenuItem item = new ToolStripMenuItem(extension.Name);
                    item.Tag = extension;
                    m_exportButton.DropDownItems.Add(item);
                }
            }
        }

        private void ExportButton_DropDownOpening(object sender, EventArgs e)
        {
            FillExportMenu();
        }

        private void ExportButton_DropDownItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            RenderingExtension extension = e.ClickedItem.Tag as RenderingExtension;
            if (extension == null)
            {
                return;
            }

            var export = new ReportExportEventArgs(extension, null);
            if (ReportExport != null)
            {
                ReportExport(this, export);
            }

            if (export.Cancel)
            {
                return;
            }

            using (SaveFileDialog dialog = new SaveFileDialog())
            {
                dialog.DefaultExt = extension.FileNameExtension;
                dialog.FileName = Path.ChangeExtension(m_localReport.DisplayName, extension.FileNameExtension);
                if (dialog.ShowDialog(this) == DialogResult.OK)
                {
                    string mimeType, encoding, fileNameExtension;
                    string[] streams;
                    Warning[] warnings;
                    File.WriteAllBytes(dialog.FileName, m_localReport.Render(extension.Name, null, out mimeType, out encoding, out fileNameExtension, out streams, out warnings));
                }
            }
        }
        #endregion
    }
}
