using System;
using System.Windows.Forms;
using System.ComponentModel;
using Calrito.Controls;
using System.IO;
using System.Resources; 


namespace Calrito.Controls
{
    /// <summary>
    /// OpenFileDlg is a derived class from FileDialogControl. It uses a OpenFileDialog for  
    /// Selecting the files, and restricts the selection to the Intialdirectory. If a wrong 
    /// folder is selected, it shows a message and cancels closing the dialog. This class overrides OnLoad, which 
    /// assigns the Windows Event for User Pressing OK control. 
    /// </summary>
    public class OpenFileDlg : FileDialogControl
    {
        /// <summary>
        /// Shown as the caption of the error box; stays empty only until the public constructor
        /// assigns it.
        /// </summary>
        private string m_title = string.Empty;
        private string m_message = string.Empty;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// OpenFileDlg is the constructor from which, a derived class FileDialog Control is
        /// initialized. Then the FileDialogType is set as OpenFile Dialog.
        /// </summary>
        private OpenFileDlg()
        {
            InitializeComponent();
            m_fileDlgType = FileDialogType.OpenFileDlg;
        }

        /// <summary>
        /// OpenFileDlg constructor whith title and message paramentes for Custum Files. 
        /// </summary>
        /// <param name="title"></param>
        /// <param name="message"></param>
        public OpenFileDlg(string title, string message)
            : this()
        {
            m_title = title;
            m_message = message;
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // The folder check is attached only when the base has created a dialog; without one,
            // any file is accepted.
            if (null != m_fileDlg)
            {
                m_fileDlg.FileOk += new System.ComponentModel.CancelEventHandler(OpenFileDlg_Closing);
            }
        }

        // this event occurs when the user presses the Dialog OK Button
        void OpenFileDlg_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Letter case is ignored, and only the file's own folder counts. For example,
            // "C:\Data\a.txt" yields "c:\data" and matches "C:\Data", but a file in "C:\Data\Sub"
            // fails.
            if (Path.GetDirectoryName(m_fileDlg.FileName.ToLower()) !=
                m_fileDlg.InitialDirectory.ToLower())
            {
                MessageBox.Show(m_message, m_title,
                                MessageBoxButtons.OK, MessageBoxIcon.Error);
                // Cancelling keeps the dialog open so the user can pick again.
                e.Cancel = true;
            }
        }

        /// <summary>
        /// If Design Time Components are present. Dispose of them when the control is disposed. 
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// This Funtion is invoked by the constructor to initialize the components.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
        }

    }
}
