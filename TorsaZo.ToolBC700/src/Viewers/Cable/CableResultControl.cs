using System.Drawing;
using System.Windows.Forms;
using TorsaZo.Core;
using TorsaZo.ToolBC700.Reports;
using TorsaZo.ToolBC700.Resources;

namespace TorsaZo.ToolBC700.Viewers.Cable
{
    /// <summary>
    /// Shows the last cable test of a cable file: segment, start, the open-cable test and the
    /// terminator test, in the texts of the cable report (CablesReportData).
    /// </summary>
    public class CableResultControl : UserControl
    {
        private const int ROW_COUNT = 9;

        private readonly TableLayoutPanel m_table = new TableLayoutPanel();
        private readonly Label m_title = new Label();
        private readonly Label[] m_captions = new Label[ROW_COUNT];
        private readonly Label[] m_values = new Label[ROW_COUNT];
        private CablesReportData m_data = new CablesReportData();

        public CableResultControl()
        {
            m_table.Dock = DockStyle.Fill;
            m_table.AutoScroll = true;
            m_table.ColumnCount = 2;
            m_title.AutoSize = true;
            m_title.Font = new Font(Font, FontStyle.Bold);
            m_table.Controls.Add(m_title, 0, 0);
            m_table.SetColumnSpan(m_title, 2);
            for (int i = 0; i < ROW_COUNT; i++)
            {
                m_captions[i] = new Label();
                m_captions[i].AutoSize = true;
                m_values[i] = new Label();
                m_values[i].AutoSize = true;
                m_table.Controls.Add(m_captions[i], 0, i + 1);
                m_table.Controls.Add(m_values[i], 1, i + 1);
            }
            Controls.Add(m_table);
            Translate();
        }

        /// <summary>
        /// The cable file shown.
        /// </summary>
        public TorsaZoFile TorsaZoFile { get; set; }

        public bool IsClosing { get; set; }

        public void Translate()
        {
            m_title.Text = Translation.CTResvwCableTestDetails;
            string[] captions = { Translation.CTResvwSegmentTxt, Translation.CTResvwStartDateTxt,
                                  Translation.CTResvwCableTxt, Translation.CTResvwLengthTxt,
                                  Translation.CTResvwImpedanceTxt, Translation.CTResvwDistanceTxt,
                                  Translation.CTResvwOpenNoteTxt, Translation.CTResvwCableTermTxt,
                                  Translation.CTResvwTermNoteTxt };
            for (int i = 0; i < ROW_COUNT; i++)
            {
                m_captions[i].Text = captions[i];
            }
            ShowResult();
        }

        /// <summary>
        /// Shows the cable file; a null file leaves the view as it is.
        /// </summary>
        public void Init(TorsaZoFile file)
        {
            TorsaZoFile = file;
            if (file != null)
            {
                LoadCableFile(file.FileInfo.FullName);
            }
        }

        /// <summary>
        /// Reads the cable file and shows its last test. A file whose header cannot be read throws
        /// from the reader.
        /// </summary>
        public CableLoggerFileReader LoadCableFile(string fileName)
        {
            CableLoggerFileReader reader = new CableLoggerFileReader(fileName);
            reader.Initialize();
            m_data = new CablesReportData(reader);
            ShowResult();
            return reader;
        }

        private void ShowResult()
        {
            string[] values = { m_data.SegmentName, m_data.StartDate, m_data.OpenStatus, m_data.Length,
                                m_data.Impedance, m_data.Distance, m_data.OpenCableNote, m_data.TermStatus,
                                m_data.TermCableNote };
            for (int i = 0; i < ROW_COUNT; i++)
            {
                m_values[i].Text = values[i];
            }
        }
    }
}
