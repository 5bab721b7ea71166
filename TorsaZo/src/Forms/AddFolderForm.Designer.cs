namespace TorsaZo.Forms
{
    partial class AddFolderForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TextBox txtFolderName;
        private System.Windows.Forms.Label lblFolderName;
        private System.Windows.Forms.TableLayoutPanel tblAddFolder;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Forms Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.txtFolderName = new System.Windows.Forms.TextBox();
            this.lblFolderName = new System.Windows.Forms.Label();
            this.tblAddFolder = new System.Windows.Forms.TableLayoutPanel();
            this.pnlContent.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.tblAddFolder.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlContent
            // 
            this.pnlContent.AutoSize = true;
            this.pnlContent.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.pnlContent.Controls.Add(this.tblAddFolder);
            this.pnlContent.Size = new System.Drawing.Size(313, 28);
            // 
            // txtFolderName
            // 
            this.txtFolderName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtFolderName.Location = new System.Drawing.Point(99, 8);
            this.txtFolderName.Margin = new System.Windows.Forms.Padding(4, 8, 8, 0);
            this.txtFolderName.Name = "txtFolderName";
            this.txtFolderName.Size = new System.Drawing.Size(206, 20);
            this.txtFolderName.TabIndex = 1;
            // 
            // lblFolderName
            // 
            this.lblFolderName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblFolderName.AutoSize = true;
            this.lblFolderName.Location = new System.Drawing.Point(8, 11);
            this.lblFolderName.Margin = new System.Windows.Forms.Padding(8, 8, 8, 0);
            this.lblFolderName.Name = "lblFolderName";
            this.lblFolderName.Size = new System.Drawing.Size(79, 13);
            this.lblFolderName.TabIndex = 0;
            this.lblFolderName.Text = "<Folder Name>";
            this.lblFolderName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tblAddFolder
            // 
            this.tblAddFolder.AutoSize = true;
            this.tblAddFolder.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tblAddFolder.ColumnCount = 2;
            this.tblAddFolder.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tblAddFolder.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tblAddFolder.Controls.Add(this.lblFolderName, 0, 0);
            this.tblAddFolder.Controls.Add(this.txtFolderName, 1, 0);
            this.tblAddFolder.Location = new System.Drawing.Point(0, 0);
            this.tblAddFolder.Margin = new System.Windows.Forms.Padding(0);
            this.tblAddFolder.Name = "tblAddFolder";
            this.tblAddFolder.RowCount = 1;
            this.tblAddFolder.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tblAddFolder.Size = new System.Drawing.Size(313, 28);
            this.tblAddFolder.TabIndex = 0;
            // 
            // AddFolderForm
            // 
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ClientSize = new System.Drawing.Size(313, 67);
            this.Name = "AddFolderForm";
            this.Text = "Add Folder";
            this.pnlContent.ResumeLayout(false);
            this.pnlContent.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.tblAddFolder.ResumeLayout(false);
            this.tblAddFolder.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
