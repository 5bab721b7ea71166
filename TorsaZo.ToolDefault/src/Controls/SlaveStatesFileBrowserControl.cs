namespace TorsaZo.ToolDefault.Controls {
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.IO;
    using System.Windows.Forms;

    using TorsaZo.Core;
    using TorsaZo.Core.Recorder;

    public class SlaveStatesFileBrowserControl : SlaveStatesBrowserControl {

        /// <summary>
        /// Count of ';'-separated fields a data line must have to be accepted.
        /// </summary>
        private const int NUM_FILE_LINE_ITEMS = 5;

        private long m_fileSize = 0; // current size of currently selected file
        private TorsaZoFile m_file = null; // currently selected file
        private FileSystemWatcher m_fileWatcher = null; // directory watcher

        private delegate void RefreshDataCallback();

        private IContainer components = null;

        public SlaveStatesFileBrowserControl() {
          // This call is required by the Windows.Forms Designer.
          InitializeComponent();
        }

        /// <summary>
        /// Called when file is selected.
        /// </summary>
        /// <param name="file">TorsaZoFile</param>
        public void FileSelected(TorsaZoFile file) {
            // remove event if previous watcher
            if (m_fileWatcher != null) {
                // Unsubscribe from the previous watcher before LoadFileData subscribes again;
                // otherwise one change would run the handler once per earlier selection. Removing
                // a new delegate instance works because delegates compare by target and method.
                m_fileWatcher.Changed -= new FileSystemEventHandler(m_fileWatcher_Changed);
            }
            LoadFileData(file);
        }

        /// <summary>
        /// Reset control data.
        /// </summary>
        public void ResetLogStateData() {
            lock (m_diagLogStatesData.DiagLogStatesData) {
                m_diagLogStatesData.DiagLogStatesData.Clear();
                ClearGrid(); // clear watch control
            }
        }

        /// <summary>
        /// Refresh grid.
        /// </summary>
        public void RefreshGridWithFileData() {
            // Allow others to call RefreshData
            if (this.InvokeRequired) {
                // Watcher events arrive off the UI thread; the grid must be updated on the UI
                // thread, so the call is marshalled and waited for.
                RefreshDataCallback refreshDataCallback = 
                    new RefreshDataCallback(RefreshGridWithFileData);
                Invoke(refreshDataCallback, null);
            } else {
                // A file no longer than the last read position is taken as recreated, so the grid
                // is cleared and reading restarts at zero, header included. Equal length also
                // counts, so a change event with no growth reloads everything.
                if (m_file.FileInfo.Length <= m_fileSize) {
                    // file was recreated
                    m_fileSize = 0;
                    ResetLogStateData();
                }
                LoadFileData(m_file, ref m_fileSize);
            }
        }

        #region File Manipulation

        /// <summary>
        /// Clears data and loads new file.
        /// </summary>
        /// <param name="file">TorsaZoFile</param>
        private void LoadFileData(TorsaZoFile file) {
            m_file = file;
            m_fileWatcher = m_file.ParentDirectory.FileWatcher;
            // Size is OR-ed in so growth raises Changed without dropping filters already set on
            // the shared watcher.
            m_fileWatcher.NotifyFilter |= NotifyFilters.Size;
            m_fileWatcher.Changed += new FileSystemEventHandler(m_fileWatcher_Changed);
            m_fileSize = 0;
            LoadFileData(m_file, ref m_fileSize);
        }

        /// <summary>
        /// Loads log state items from the torsazo file.
        /// </summary>
        /// <param name="file">TorsaZoFile</param>
        /// <param name="filePos">File position</param>
        private void LoadFileData(TorsaZoFile file, ref long filePos) {
            string fileName = file.FileInfo.Name;
            FileStream fileStream =
                new FileStream(file.FileInfo.FullName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
            using (TextReader textReader = new StreamReader(fileStream)) {
                // Position zero means a fresh read: the header is skipped only here, never when
                // resuming.
                if (filePos == 0) {
                    // Data file may not get its size upon creation, read items from files later
                    if (!SkipFileHeader(textReader)) { // skip static file header content
                        textReader.Close();
                        return;
                    }
                } else {
                    // Resume where the previous load stopped, so only appended content is parsed.
                    fileStream.Position = filePos;
                }
                // Only complete lines are parsed; a trailing unterminated line is left for the next load.
                string text = textReader.ReadToEnd();
                int end = text.LastIndexOf('\n') + 1;
                TextReader lineReader = new StringReader(text.Substring(0, end));
                while (ParseFileLine(fileName, lineReader.ReadLine())) ;
                UpdateData();
                // Stored through ref; the next load resumes from the start of any unterminated line.
                filePos = fileStream.Position -
                    ((StreamReader)textReader).CurrentEncoding.GetByteCount(text.Substring(end));
                textReader.Close();
            }
        }

        /// <summary>
        /// Skips file header.
        /// </summary>
        /// <param name="textReader">TextReader</param>
        /// <returns>True if reading lines OK, false if failed.</returns>
        private bool SkipFileHeader(TextReader textReader) {
            // The header is exactly three lines; any missing line means it is incomplete.
            if (textReader.ReadLine() == null) {
                return false;
            } else if (textReader.ReadLine() == null) {
                return false;
            } else if (textReader.ReadLine() == null) {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Parses file line.
        /// </summary>
        /// <param name="fileName">File name</param>
        /// <param name="strLine">Line to parse</param>
        /// <returns>True if line was parsed succesfully</returns>
        private bool ParseFileLine(string fileName, string strLine) {
            string[] items;
            if (strLine != null) {
                items = strLine.Split(';');
                // Lines without exactly five ';' fields are dropped but reading goes on; only a
                // null line (end of stream) ends the loop.
                if (items.Length == NUM_FILE_LINE_ITEMS) {
                    m_diagLogStatesData.DiagLogStatesData.Add(new DiagnoseLogStateData(FormatLineData(fileName, items)));
                }
                return true;
            } else {
                return false;
            }
        }

        /// <summary>
        /// Adds file name and formats log state message as in watch control
        /// </summary>
        /// <param name="fileName">File name</param>
        /// <param name="items">String[]</param>
        /// <returns></returns>
        private string[] FormatLineData(string fileName, string[] items) {
            // Builds file name, field 3, then a message from fields 0, 1, 2 and 4. For "a;b;c;d;e"
            // this gives [fileName, "d", LogStateMessage("a", "b", "c", "e")].
            return new string[] {
                fileName,
                items[3],
                DiagnoseUtils.LogStateMessage(items[0], items[1], items[2], items[4])
            };
        }

        #endregion

        #region EventHandlers

        /// <summary>
        /// Event Handler for file watcher changed events.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_fileWatcher_Changed(object sender, FileSystemEventArgs e) {
            // The watcher covers the whole directory, so only changes to the selected file are
            // handled.
            if (m_file.FileInfo.Name == e.Name) {
                RefreshGridWithFileData();
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing) {
                // cleanup
                if (m_fileWatcher != null) {
                    m_fileWatcher.Changed -= new FileSystemEventHandler(m_fileWatcher_Changed);
                }
                if (components != null) {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Component Designer generated code

        /// <summary>
        ///  Required method for Designer support - Do not modify
        ///  the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.SuspendLayout();
            // 
            // SlaveStatesFileBrowserControl
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Name = "SlaveStatesFileBrowserControl";
            this.Size = new Size(344, 150);
            this.ResumeLayout(false);

        }


        #endregion
    }
}
