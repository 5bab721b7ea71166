namespace TorsaZo.ToolDefault.Controls
{
   /// <summary>
   /// Partial class for an interface representing the SlaveStates Browser.
   /// </summary>
   partial class SlaveStatesBrowserControl
   {
      /// <summary>
      /// Required designer variable.
      /// </summary>
      private System.ComponentModel.IContainer components = null;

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

      #region Component Designer generated code

      /// <summary>
      /// Required method for Designer support - do not modify
      /// the contents of this method with the code editor.
      /// </summary>
      private void InitializeComponent()
      {
         System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
         this.dgvSlaveStates = new System.Windows.Forms.DataGridView();
         this.lblTitle = new System.Windows.Forms.Label();
         this.tblTitle = new System.Windows.Forms.TableLayoutPanel();
         this.lblNumberRowsText = new System.Windows.Forms.Label();
         this.lblNoRows = new System.Windows.Forms.Label();
         this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
         this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
         this.DateTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
         this.Message = new System.Windows.Forms.DataGridViewTextBoxColumn();
         ((System.ComponentModel.ISupportInitialize)(this.dgvSlaveStates)).BeginInit();
         this.tblTitle.SuspendLayout();
         this.SuspendLayout();
         // 
         // dgvSlaveStates
         // 
         this.dgvSlaveStates.AllowUserToAddRows = false;
         this.dgvSlaveStates.AllowUserToDeleteRows = false;
         this.dgvSlaveStates.AllowUserToResizeRows = false;
         this.dgvSlaveStates.BackgroundColor = System.Drawing.Color.White;
         this.dgvSlaveStates.BorderStyle = System.Windows.Forms.BorderStyle.None;
         this.dgvSlaveStates.CausesValidation = false;
         this.dgvSlaveStates.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
         this.dgvSlaveStates.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.DateTime,
            this.Message});
         this.dgvSlaveStates.Dock = System.Windows.Forms.DockStyle.Fill;
         this.dgvSlaveStates.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
         this.dgvSlaveStates.EnableHeadersVisualStyles = false;
         this.dgvSlaveStates.Location = new System.Drawing.Point(0, 25);
         this.dgvSlaveStates.Margin = new System.Windows.Forms.Padding(0);
         this.dgvSlaveStates.Name = "dgvSlaveStates";
         this.dgvSlaveStates.ReadOnly = true;
         this.dgvSlaveStates.RowHeadersVisible = false;
         this.dgvSlaveStates.RowTemplate.DefaultCellStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
         this.dgvSlaveStates.RowTemplate.ReadOnly = true;
         this.dgvSlaveStates.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
         this.dgvSlaveStates.ShowCellErrors = false;
         this.dgvSlaveStates.ShowCellToolTips = false;
         this.dgvSlaveStates.ShowEditingIcon = false;
         this.dgvSlaveStates.ShowRowErrors = false;
         this.dgvSlaveStates.Size = new System.Drawing.Size(419, 267);
         this.dgvSlaveStates.TabIndex = 0;
         this.dgvSlaveStates.VirtualMode = true;
         this.dgvSlaveStates.CellValueNeeded += new System.Windows.Forms.DataGridViewCellValueEventHandler(this.dgvSlaveStates_CellValueNeeded);
         // 
         // lblTitle
         // 
         this.lblTitle.Dock = System.Windows.Forms.DockStyle.Fill;
         this.lblTitle.Location = new System.Drawing.Point(0, 0);
         this.lblTitle.Margin = new System.Windows.Forms.Padding(0);
         this.lblTitle.Name = "lblTitle";
         this.lblTitle.Size = new System.Drawing.Size(283, 25);
         this.lblTitle.TabIndex = 0;
         this.lblTitle.Text = "<Title>";
         this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
         // 
         // tblTitle
         // 
         this.tblTitle.ColumnCount = 3;
         this.tblTitle.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
         this.tblTitle.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
         this.tblTitle.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 50F));
         this.tblTitle.Controls.Add(this.lblTitle, 0, 0);
         this.tblTitle.Controls.Add(this.lblNumberRowsText, 1, 0);
         this.tblTitle.Controls.Add(this.lblNoRows, 2, 0);
         this.tblTitle.Dock = System.Windows.Forms.DockStyle.Top;
         this.tblTitle.Location = new System.Drawing.Point(0, 0);
         this.tblTitle.Margin = new System.Windows.Forms.Padding(0);
         this.tblTitle.Name = "tblTitle";
         this.tblTitle.RowCount = 1;
         this.tblTitle.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
         this.tblTitle.Size = new System.Drawing.Size(419, 25);
         this.tblTitle.TabIndex = 3;
         // 
         // lblNumberRowsText
         // 
         this.lblNumberRowsText.AutoSize = true;
         this.lblNumberRowsText.Dock = System.Windows.Forms.DockStyle.Fill;
         this.lblNumberRowsText.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
         this.lblNumberRowsText.Location = new System.Drawing.Point(286, 0);
         this.lblNumberRowsText.Name = "lblNumberRowsText";
         this.lblNumberRowsText.Size = new System.Drawing.Size(80, 25);
         this.lblNumberRowsText.TabIndex = 1;
         this.lblNumberRowsText.Text = "<No. Rows:>";
         this.lblNumberRowsText.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
         // 
         // lblNoRows
         // 
         this.lblNoRows.AutoSize = true;
         this.lblNoRows.Dock = System.Windows.Forms.DockStyle.Fill;
         this.lblNoRows.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
         this.lblNoRows.Location = new System.Drawing.Point(372, 0);
         this.lblNoRows.Name = "lblNoRows";
         this.lblNoRows.Size = new System.Drawing.Size(44, 25);
         this.lblNoRows.TabIndex = 2;
         this.lblNoRows.Text = "0";
         this.lblNoRows.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
         // 
         // dataGridViewTextBoxColumn1
         // 
         dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
         this.dataGridViewTextBoxColumn1.DefaultCellStyle = dataGridViewCellStyle1;
         this.dataGridViewTextBoxColumn1.FillWeight = 101.5228F;
         this.dataGridViewTextBoxColumn1.HeaderText = "<Date and Time>";
         this.dataGridViewTextBoxColumn1.MinimumWidth = 225;
         this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
         this.dataGridViewTextBoxColumn1.ReadOnly = true;
         this.dataGridViewTextBoxColumn1.ToolTipText = "<Date and Time>";
         this.dataGridViewTextBoxColumn1.Width = 225;
         // 
         // dataGridViewTextBoxColumn2
         // 
         this.dataGridViewTextBoxColumn2.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
         this.dataGridViewTextBoxColumn2.FillWeight = 98.47716F;
         this.dataGridViewTextBoxColumn2.HeaderText = "<Message>";
         this.dataGridViewTextBoxColumn2.MinimumWidth = 100;
         this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
         this.dataGridViewTextBoxColumn2.ReadOnly = true;
         this.dataGridViewTextBoxColumn2.ToolTipText = "<Message>";
         // 
         // DateTime
         // 
         this.DateTime.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCellsExceptHeader;
         this.DateTime.FillWeight = 98.47713F;
         this.DateTime.HeaderText = "<Date and Time>";
         this.DateTime.MinimumWidth = 160;
         this.DateTime.Name = "DateTime";
         this.DateTime.ReadOnly = true;
         this.DateTime.ToolTipText = "<Date and Time>";
         this.DateTime.Width = 160;
         // 
         // Message
         // 
         this.Message.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
         this.Message.FillWeight = 101.5228F;
         this.Message.HeaderText = "<Message>";
         this.Message.MinimumWidth = 100;
         this.Message.Name = "Message";
         this.Message.ReadOnly = true;
         this.Message.ToolTipText = "<Message>";
         // 
         // SlaveStatesBrowserControl
         // 
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
         this.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
         this.Controls.Add(this.dgvSlaveStates);
         this.Controls.Add(this.tblTitle);
         this.Margin = new System.Windows.Forms.Padding(0);
         this.Name = "SlaveStatesBrowserControl";
         this.Size = new System.Drawing.Size(419, 314);
         this.Load += new System.EventHandler(this.SlaveStatesBrowserControl_Load);
         this.FontChanged += new System.EventHandler(this.SlaveStatesBrowserControl_FontChanged);
         this.Resize += new System.EventHandler(this.SlaveStatesBrowserControl_Resize);
         this.Controls.SetChildIndex(this.tblTitle, 0);
         this.Controls.SetChildIndex(this.dgvSlaveStates, 0);
         ((System.ComponentModel.ISupportInitialize)(this.dgvSlaveStates)).EndInit();
         this.tblTitle.ResumeLayout(false);
         this.tblTitle.PerformLayout();
         this.ResumeLayout(false);
         this.PerformLayout();

      }

      #endregion

      private System.Windows.Forms.DataGridView dgvSlaveStates;
      private System.Windows.Forms.Label lblTitle;
      private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
      private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
      private System.Windows.Forms.TableLayoutPanel tblTitle;
      private System.Windows.Forms.Label lblNumberRowsText;
      private System.Windows.Forms.Label lblNoRows;
      private System.Windows.Forms.DataGridViewTextBoxColumn DateTime;
      private System.Windows.Forms.DataGridViewTextBoxColumn Message;
   }
}
