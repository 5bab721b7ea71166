/*
 * Shows a file's details in a two-column table of caption labels and value labels. Setting
 * FileInfo stores the file and fills the value labels through ShowFileInfo, which reads the file's
 * state again each time. Translate sets the captions and then calls ShowFileInfo too, so the
 * missing-file text follows the current language.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;
using TorsaZo.Core.MultiLanguage;

namespace TorsaZo.Controls
{
    /// <summary>
    /// Displays the name, size, creation and last change time of a file (the trees' hover popup for
    /// files); a file that no longer exists shows FileNotExistsMsg.
    /// </summary>
    public class FileDetailsControl : UserControl, IMultiLanguage
    {
        #region member variables
        private FileInfo m_fileInfo;

        private TableLayoutPanel tblFile;
        private Label lblFileName;
        private Label lblFileSize;
        private Label lblCreated;
        private Label lblLastModified;
        private Label lblFileNameValue;
        private Label lblFileSizeValue;
        private Label lblCreatedValue;
        private Label lblLastModifiedValue;
        #endregion

        #region constructor and initializing
        public FileDetailsControl()
        {
            InitializeComponent();
        }
        #endregion

        #region public control properties
        /// <summary>
        /// Gets/Sets the file shown; null clears the values
        /// </summary>
        [Browsable(false)]
        public FileInfo FileInfo
        {
            get
            {
                return m_fileInfo;
            }
            set
            {
                m_fileInfo = value;
                // Every assignment refreshes the labels, even when the same FileInfo is set again.
                ShowFileInfo();
            }
        }
        #endregion

        #region IMultiLanguage implementation
        public void Translate()
        {
            lblFileName.Text = TorsaZo.Resources.Translation.FileNameTxt;
            lblFileSize.Text = TorsaZo.Resources.Translation.FileSizeTxt;
            lblCreated.Text = TorsaZo.Resources.Translation.FileCreatedTxt;
            lblLastModified.Text = TorsaZo.Resources.Translation.FileLastModifiedTxt;
            // The missing-file message in the size label is translated text, so the values are
            // redrawn along with the captions.
            ShowFileInfo();
        }
        #endregion

        private void ShowFileInfo()
        {
            if (m_fileInfo == null)
            {
                lblFileNameValue.Text = lblFileSizeValue.Text = lblCreatedValue.Text = lblLastModifiedValue.Text = string.Empty;
                return;
            }
            // The file may have gone since the tree was built, so its state is read again.
            m_fileInfo.Refresh();
            lblFileNameValue.Text = m_fileInfo.Name;
            if (m_fileInfo.Exists)
            {
                // Rounds up to whole kilobytes: 1 byte gives (1 + 1023) / 1024 = 1 KB, 1024 bytes
                // give 1 KB, 1025 bytes give 2 KB, and an empty file gives 0 KB.
                lblFileSizeValue.Text = string.Format("{0:N0} KB", (m_fileInfo.Length + 1023) / 1024);
                lblCreatedValue.Text = m_fileInfo.CreationTime.ToString();
                lblLastModifiedValue.Text = m_fileInfo.LastWriteTime.ToString();
            }
            else
            {
                lblFileSizeValue.Text = TorsaZo.Resources.Translation.FileNotExistsMsg;
                lblCreatedValue.Text = lblLastModifiedValue.Text = "-";
            }
        }

        /// <summary>
        /// Builds four rows, each with the caption in column 0 and its value in column 1; the order
        /// of the two arrays decides which caption pairs with which value.
        /// </summary>
        private void InitializeComponent()
        {
            this.tblFile = new TableLayoutPanel();
            this.lblFileName = new Label();
            this.lblFileSize = new Label();
            this.lblCreated = new Label();
            this.lblLastModified = new Label();
            this.lblFileNameValue = new Label();
            this.lblFileSizeValue = new Label();
            this.lblCreatedValue = new Label();
            this.lblLastModifiedValue = new Label();
            this.tblFile.SuspendLayout();
            this.SuspendLayout();
            // 
            // tblFile
            // 
            this.tblFile.AutoSize = true;
            this.tblFile.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.tblFile.ColumnCount = 2;
            this.tblFile.ColumnStyles.Add(new ColumnStyle());
            this.tblFile.ColumnStyles.Add(new ColumnStyle());
            this.tblFile.Location = new System.Drawing.Point(8, 8);
            this.tblFile.Margin = new Padding(8);
            this.tblFile.Name = "tblFile";
            this.tblFile.RowCount = 4;
            Label[] labels = { lblFileName, lblFileSize, lblCreated, lblLastModified };
            Label[] values = { lblFileNameValue, lblFileSizeValue, lblCreatedValue, lblLastModifiedValue };
            for (int row = 0; row < labels.Length; row++)
            {
                this.tblFile.RowStyles.Add(new RowStyle());
                labels[row].AutoSize = true;
                labels[row].Margin = new Padding(0, 4, 8, 4);
                values[row].AutoSize = true;
                values[row].Margin = new Padding(0, 4, 0, 4);
                this.tblFile.Controls.Add(labels[row], 0, row);
                this.tblFile.Controls.Add(values[row], 1, row);
            }
            // 
            // FileDetailsControl
            // 
            this.BackColor = System.Drawing.SystemColors.Info;
            this.Controls.Add(this.tblFile);
            this.Name = "FileDetailsControl";
            this.Size = new System.Drawing.Size(224, 103);
            this.tblFile.ResumeLayout(false);
            this.tblFile.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
