using System;
using System.Windows.Forms;
using System.ComponentModel;
using Calrito.Controls;
using System.IO;
using System.Resources;

namespace Calrito.Controls
{
    /// <summary>
    /// SaveFileDlg is a derived class from FileDialogControl. It uses a SaveFileDialog for  
    /// Saving the files, and restricts the selection to the Intialdirectory. If a wrong 
    /// folder is selected, it shows a message and cancels closing the dialog. This class overrides OnLoad, which 
    /// assigns the Windows Event for User Pressing OK control. 
    /// </summary>
    public class SaveFileDlg : FileDialogControl
    {
        /// <summary>
        /// Shown as the caption of the error box; stays empty only until the public constructor
        /// assigns it.
        /// </summary>
        private string m_title = string.Empty;
        private string m_message = string.Empty;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// SaveFileDlg is the constructor from which, a derived class FileDialog Control is
        /// initialized. Then the FileDialogType is set as SaveFile Dialog.
        /// </summary>
        private SaveFileDlg()
        {
            InitializeComponent();
            m_fileDlgType = FileDialogType.SaveFileDlg;
        }

        /// <summary>
        /// SaveFileDlg constructor whith title and message paramentes for Custum Files. 
        /// </summary>
        /// <param name="title"></param>
        /// <param name="message"></param>
        public SaveFileDlg(string title, string message)
            : this()
        {
            m_title = title;
            m_message = message;
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // The handler is attached only when the base has created a dialog; otherwise the
            // chosen name is never checked.
            if (null != m_fileDlg)
            {
                m_fileDlg.FileOk += new System.ComponentModel.CancelEventHandler(SaveFileDlg_ClosingDialog);
            }


        }

        //This event occurs when the user Presses Dialog OK Button. 
        void SaveFileDlg_ClosingDialog(object sender, System.ComponentModel.CancelEventArgs e)
        {

           // Letter case is ignored, and only the file's own folder is compared. For example,
           // "D:\Out\r.csv" gives "d:\out", which matches "D:\Out", while "D:\Out\Old\r.csv" is
           // refused.
           if (Path.GetDirectoryName(m_fileDlg.FileName.ToLower())
                != m_fileDlg.InitialDirectory.ToLower())
            {
                MessageBox.Show(m_message, m_title,
                                MessageBoxButtons.OK, MessageBoxIcon.Error);
                // Cancelling keeps the save dialog open, so nothing is returned until a name in
                // the starting folder is chosen.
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

        #region Component Designer generated code

        /// <summary>
        /// This Funtion is invoked by the constructor to initialize the components.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Name = "SaveFileDlg";
            this.ResumeLayout(false);

        }

        #endregion
    }
}
