using System;
using System.IO;
using System.Windows.Forms;

namespace Calrito.Controls
{
    /// <summary>
    /// The kind of dialog a <see cref="FileDialogControl"/> shows.
    /// </summary>
    public enum FileDialogType
    {
        OpenFileDlg,
        SaveFileDlg
    }

    /// <summary>
    /// Base of the file dialogs that derived classes can check before they close: it creates the
    /// open or save dialog its type names when it loads, so that a derived OnLoad, after calling
    /// the base, can attach to m_fileDlg. The dialog's settings are kept here and handed to the
    /// dialog when it is shown.
    /// </summary>
    public class FileDialogControl : UserControl
    {
        protected FileDialog m_fileDlg;
        protected FileDialogType m_fileDlgType;

        public bool AddExtension { get; set; }

        public bool CheckFileExists { get; set; }

        public string DefaultExt { get; set; }

        public string FileName { get; set; }

        public string Filter { get; set; }

        public string InitialDirectory { get; set; }

        public bool RestoreDirectory { get; set; }

        public bool ValidateNames { get; set; }

        /// <summary>
        /// Shows the dialog; on OK, FileName holds the chosen file.
        /// </summary>
        public DialogResult ShowDialog(IWin32Window owner)
        {
            // The control is never placed on a form, so it is loaded here, once.
            if (m_fileDlg == null)
            {
                OnLoad(EventArgs.Empty);
            }

            m_fileDlg.AddExtension = AddExtension;
            m_fileDlg.CheckFileExists = CheckFileExists;
            m_fileDlg.DefaultExt = DefaultExt ?? string.Empty;
            m_fileDlg.FileName = FileName ?? string.Empty;
            m_fileDlg.Filter = Filter ?? string.Empty;
            // The full path, so that the folder checks compare it with the chosen file's folder
            // in the same spelling (under Mono a configured path may carry backslashes).
            m_fileDlg.InitialDirectory = string.IsNullOrEmpty(InitialDirectory) ? string.Empty : Path.GetFullPath(InitialDirectory);
            m_fileDlg.RestoreDirectory = RestoreDirectory;
            m_fileDlg.ValidateNames = ValidateNames;

            DialogResult result = m_fileDlg.ShowDialog(owner);
            if (result == DialogResult.OK)
            {
                FileName = m_fileDlg.FileName;
            }
            return result;
        }

        protected override void OnLoad(EventArgs e)
        {
            if (m_fileDlg == null)
            {
                m_fileDlg = (m_fileDlgType == FileDialogType.SaveFileDlg) ? (FileDialog)new SaveFileDialog() : new OpenFileDialog();
            }
            base.OnLoad(e);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && m_fileDlg != null)
            {
                m_fileDlg.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
