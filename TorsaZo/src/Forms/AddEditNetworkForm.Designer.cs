namespace TorsaZo.Forms
{
    partial class AddEditNetworkForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private TorsaZo.Core.Controls.NetworkDetailsControl ctrlEditNetworkProperties;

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
            this.ctrlEditNetworkProperties = new TorsaZo.Core.Controls.NetworkDetailsControl();
            this.pnlContent.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlContent
            // 
            this.pnlContent.Controls.Add(this.ctrlEditNetworkProperties);
            this.pnlContent.Size = new System.Drawing.Size(467, 162);
            // 
            // pnlButtons
            // 
            this.pnlButtons.Location = new System.Drawing.Point(0, 162);
            this.pnlButtons.Size = new System.Drawing.Size(467, 39);
            // 
            // ctrlEditNetworkProperties
            // 
            this.ctrlEditNetworkProperties.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctrlEditNetworkProperties.Location = new System.Drawing.Point(0, 0);
            this.ctrlEditNetworkProperties.Name = "ctrlEditNetworkProperties";
            this.ctrlEditNetworkProperties.Network = null;
            this.ctrlEditNetworkProperties.ReadOnly = false;
            this.ctrlEditNetworkProperties.Size = new System.Drawing.Size(467, 162);
            this.ctrlEditNetworkProperties.TabIndex = 0;
            // 
            // AddEditNetworkForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoSize = true;
            this.ClientSize = new System.Drawing.Size(467, 201);
            this.Name = "AddEditNetworkForm";
            this.Text = "<Add/Edit Network Properties>";
            this.pnlContent.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
