namespace TorsaZo.ToolBC600
{
  partial class BaudrateProviderBC600Control
  {
    private System.ComponentModel.IContainer components = null;

    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Component Designer generated code

    private void InitializeComponent()
    {
      this.gbBaudrate = new System.Windows.Forms.GroupBox();
      this.tblBaudrates = new System.Windows.Forms.TableLayoutPanel();
      this.radAuto = new System.Windows.Forms.RadioButton();
      this.rad1 = new System.Windows.Forms.RadioButton();
      this.rad2 = new System.Windows.Forms.RadioButton();
      this.rad3 = new System.Windows.Forms.RadioButton();
      this.rad4 = new System.Windows.Forms.RadioButton();
      this.lblUnit1 = new System.Windows.Forms.Label();
      this.lblUnit2 = new System.Windows.Forms.Label();
      this.lblUnit3 = new System.Windows.Forms.Label();
      this.lblUnit4 = new System.Windows.Forms.Label();
      this.lblMsg1 = new System.Windows.Forms.Label();
      this.lblMsg2 = new System.Windows.Forms.Label();
      this.lblMsg3 = new System.Windows.Forms.Label();
      this.lblMsg4 = new System.Windows.Forms.Label();
      this.rad5 = new System.Windows.Forms.RadioButton();
      this.lblUnit5 = new System.Windows.Forms.Label();
      this.lblMsg5 = new System.Windows.Forms.Label();
      this.rad6 = new System.Windows.Forms.RadioButton();
      this.lblUnit6 = new System.Windows.Forms.Label();
      this.lblMsg6 = new System.Windows.Forms.Label();
      this.rad7 = new System.Windows.Forms.RadioButton();
      this.lblUnit7 = new System.Windows.Forms.Label();
      this.lblMsg7 = new System.Windows.Forms.Label();
      this.rad8 = new System.Windows.Forms.RadioButton();
      this.lblUnit8 = new System.Windows.Forms.Label();
      this.lblMsg8 = new System.Windows.Forms.Label();
      this.rad9 = new System.Windows.Forms.RadioButton();
      this.lblUnit9 = new System.Windows.Forms.Label();
      this.lblMsg9 = new System.Windows.Forms.Label();
      this.rad10 = new System.Windows.Forms.RadioButton();
      this.lblUnit10 = new System.Windows.Forms.Label();
      this.lblMsg10 = new System.Windows.Forms.Label();
      this.gbBaudrate.SuspendLayout();
      this.tblBaudrates.SuspendLayout();
      this.SuspendLayout();
      // 
      // gbBaudrate
      // 
      this.gbBaudrate.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.gbBaudrate.AutoSize = true;
      this.gbBaudrate.Controls.Add(this.tblBaudrates);
      this.gbBaudrate.Location = new System.Drawing.Point(9, 10);
      this.gbBaudrate.Margin = new System.Windows.Forms.Padding(0, 0, 8, 0);
      this.gbBaudrate.MinimumSize = new System.Drawing.Size(208, 0);
      this.gbBaudrate.Name = "gbBaudrate";
      this.gbBaudrate.Padding = new System.Windows.Forms.Padding(0);
      this.gbBaudrate.Size = new System.Drawing.Size(208, 350);
      this.gbBaudrate.TabIndex = 2;
      this.gbBaudrate.TabStop = false;
      this.gbBaudrate.Text = "<Baudrate>";
      // 
      // tblBaudrates
      // 
      this.tblBaudrates.AutoSize = true;
      this.tblBaudrates.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
      this.tblBaudrates.ColumnCount = 3;
      this.tblBaudrates.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
      this.tblBaudrates.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
      this.tblBaudrates.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
      this.tblBaudrates.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
      this.tblBaudrates.Controls.Add(this.radAuto, 0, 0);
      this.tblBaudrates.Controls.Add(this.rad1, 0, 1);
      this.tblBaudrates.Controls.Add(this.rad2, 0, 2);
      this.tblBaudrates.Controls.Add(this.rad3, 0, 3);
      this.tblBaudrates.Controls.Add(this.rad4, 0, 4);
      this.tblBaudrates.Controls.Add(this.lblUnit1, 1, 1);
      this.tblBaudrates.Controls.Add(this.lblUnit2, 1, 2);
      this.tblBaudrates.Controls.Add(this.lblUnit3, 1, 3);
      this.tblBaudrates.Controls.Add(this.lblUnit4, 1, 4);
      this.tblBaudrates.Controls.Add(this.lblMsg1, 2, 1);
      this.tblBaudrates.Controls.Add(this.lblMsg2, 2, 2);
      this.tblBaudrates.Controls.Add(this.lblMsg3, 2, 3);
      this.tblBaudrates.Controls.Add(this.lblMsg4, 2, 4);
      this.tblBaudrates.Controls.Add(this.rad5, 0, 5);
      this.tblBaudrates.Controls.Add(this.lblUnit5, 1, 5);
      this.tblBaudrates.Controls.Add(this.lblMsg5, 2, 5);
      this.tblBaudrates.Controls.Add(this.rad6, 0, 6);
      this.tblBaudrates.Controls.Add(this.lblUnit6, 1, 6);
      this.tblBaudrates.Controls.Add(this.lblMsg6, 2, 6);
      this.tblBaudrates.Controls.Add(this.rad7, 0, 7);
      this.tblBaudrates.Controls.Add(this.lblUnit7, 1, 7);
      this.tblBaudrates.Controls.Add(this.lblMsg7, 2, 7);
      this.tblBaudrates.Controls.Add(this.rad8, 0, 8);
      this.tblBaudrates.Controls.Add(this.lblUnit8, 1, 8);
      this.tblBaudrates.Controls.Add(this.lblMsg8, 2, 8);
      this.tblBaudrates.Controls.Add(this.rad9, 0, 9);
      this.tblBaudrates.Controls.Add(this.lblUnit9, 1, 9);
      this.tblBaudrates.Controls.Add(this.lblMsg9, 2, 9);
      this.tblBaudrates.Controls.Add(this.rad10, 0, 10);
      this.tblBaudrates.Controls.Add(this.lblUnit10, 1, 10);
      this.tblBaudrates.Controls.Add(this.lblMsg10, 2, 10);
      this.tblBaudrates.Location = new System.Drawing.Point(8, 16);
      this.tblBaudrates.Margin = new System.Windows.Forms.Padding(0);
      this.tblBaudrates.Name = "tblBaudrates";
      this.tblBaudrates.RowCount = 11;
      this.tblBaudrates.RowStyles.Add(new System.Windows.Forms.RowStyle());
      this.tblBaudrates.RowStyles.Add(new System.Windows.Forms.RowStyle());
      this.tblBaudrates.RowStyles.Add(new System.Windows.Forms.RowStyle());
      this.tblBaudrates.RowStyles.Add(new System.Windows.Forms.RowStyle());
      this.tblBaudrates.RowStyles.Add(new System.Windows.Forms.RowStyle());
      this.tblBaudrates.RowStyles.Add(new System.Windows.Forms.RowStyle());
      this.tblBaudrates.RowStyles.Add(new System.Windows.Forms.RowStyle());
      this.tblBaudrates.RowStyles.Add(new System.Windows.Forms.RowStyle());
      this.tblBaudrates.RowStyles.Add(new System.Windows.Forms.RowStyle());
      this.tblBaudrates.RowStyles.Add(new System.Windows.Forms.RowStyle());
      this.tblBaudrates.RowStyles.Add(new System.Windows.Forms.RowStyle());
      this.tblBaudrates.Size = new System.Drawing.Size(195, 319);
      this.tblBaudrates.TabIndex = 0;
      // 
      // radAuto
      // 
      this.radAuto.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
      this.radAuto.AutoSize = true;
      this.radAuto.Location = new System.Drawing.Point(0, 8);
      this.radAuto.Margin = new System.Windows.Forms.Padding(0, 8, 8, 0);
      this.radAuto.Name = "radAuto";
      this.radAuto.Size = new System.Drawing.Size(74, 21);
      this.radAuto.TabIndex = 0;
      this.radAuto.TabStop = true;
      this.radAuto.Text = "<Auto>";
      this.radAuto.UseVisualStyleBackColor = true;
      this.radAuto.CheckedChanged += new System.EventHandler(this.rad_CheckedChanged);
      // 
      // rad1
      // 
      this.rad1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
      this.rad1.AutoSize = true;
      this.rad1.Location = new System.Drawing.Point(0, 37);
      this.rad1.Margin = new System.Windows.Forms.Padding(0, 8, 8, 0);
      this.rad1.Name = "rad1";
      this.rad1.Size = new System.Drawing.Size(74, 21);
      this.rad1.TabIndex = 1;
      this.rad1.TabStop = true;
      this.rad1.Text = "9.6";
      this.rad1.UseVisualStyleBackColor = true;
      this.rad1.CheckedChanged += new System.EventHandler(this.rad_CheckedChanged);
      // 
      // rad2
      // 
      this.rad2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
      this.rad2.AutoSize = true;
      this.rad2.Location = new System.Drawing.Point(0, 66);
      this.rad2.Margin = new System.Windows.Forms.Padding(0, 8, 8, 0);
      this.rad2.Name = "rad2";
      this.rad2.Size = new System.Drawing.Size(74, 21);
      this.rad2.TabIndex = 2;
      this.rad2.TabStop = true;
      this.rad2.Text = "19.2";
      this.rad2.UseVisualStyleBackColor = true;
      this.rad2.CheckedChanged += new System.EventHandler(this.rad_CheckedChanged);
      // 
      // rad3
      // 
      this.rad3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
      this.rad3.AutoSize = true;
      this.rad3.Location = new System.Drawing.Point(0, 95);
      this.rad3.Margin = new System.Windows.Forms.Padding(0, 8, 8, 0);
      this.rad3.Name = "rad3";
      this.rad3.Size = new System.Drawing.Size(74, 21);
      this.rad3.TabIndex = 3;
      this.rad3.TabStop = true;
      this.rad3.Text = "45.45";
      this.rad3.UseVisualStyleBackColor = true;
      this.rad3.CheckedChanged += new System.EventHandler(this.rad_CheckedChanged);
      // 
      // rad4
      // 
      this.rad4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
      this.rad4.AutoSize = true;
      this.rad4.Location = new System.Drawing.Point(0, 124);
      this.rad4.Margin = new System.Windows.Forms.Padding(0, 8, 8, 0);
      this.rad4.Name = "rad4";
      this.rad4.Size = new System.Drawing.Size(74, 21);
      this.rad4.TabIndex = 4;
      this.rad4.TabStop = true;
      this.rad4.Text = "93.75";
      this.rad4.UseVisualStyleBackColor = true;
      this.rad4.CheckedChanged += new System.EventHandler(this.rad_CheckedChanged);
      // 
      // lblUnit1
      // 
      this.lblUnit1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
      this.lblUnit1.AutoSize = true;
      this.lblUnit1.Location = new System.Drawing.Point(82, 39);
      this.lblUnit1.Margin = new System.Windows.Forms.Padding(0, 8, 8, 0);
      this.lblUnit1.Name = "lblUnit1";
      this.lblUnit1.Size = new System.Drawing.Size(47, 17);
      this.lblUnit1.TabIndex = 15;
      this.lblUnit1.Text = "<unit>";
      this.lblUnit1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
      // 
      // lblUnit2
      // 
      this.lblUnit2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
      this.lblUnit2.AutoSize = true;
      this.lblUnit2.Location = new System.Drawing.Point(82, 68);
      this.lblUnit2.Margin = new System.Windows.Forms.Padding(0, 8, 8, 0);
      this.lblUnit2.Name = "lblUnit2";
      this.lblUnit2.Size = new System.Drawing.Size(47, 17);
      this.lblUnit2.TabIndex = 16;
      this.lblUnit2.Text = "<unit>";
      this.lblUnit2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
      // 
      // lblUnit3
      // 
      this.lblUnit3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
      this.lblUnit3.AutoSize = true;
      this.lblUnit3.Location = new System.Drawing.Point(82, 97);
      this.lblUnit3.Margin = new System.Windows.Forms.Padding(0, 8, 8, 0);
      this.lblUnit3.Name = "lblUnit3";
      this.lblUnit3.Size = new System.Drawing.Size(47, 17);
      this.lblUnit3.TabIndex = 17;
      this.lblUnit3.Text = "<unit>";
      this.lblUnit3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
      // 
      // lblUnit4
      // 
      this.lblUnit4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
      this.lblUnit4.AutoSize = true;
      this.lblUnit4.Location = new System.Drawing.Point(82, 126);
      this.lblUnit4.Margin = new System.Windows.Forms.Padding(0, 8, 8, 0);
      this.lblUnit4.Name = "lblUnit4";
      this.lblUnit4.Size = new System.Drawing.Size(47, 17);
      this.lblUnit4.TabIndex = 18;
      this.lblUnit4.Text = "<unit>";
      this.lblUnit4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
      // 
      // lblMsg1
      // 
      this.lblMsg1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
      this.lblMsg1.AutoSize = true;
      this.lblMsg1.Location = new System.Drawing.Point(137, 39);
      this.lblMsg1.Margin = new System.Windows.Forms.Padding(0, 8, 8, 0);
      this.lblMsg1.Name = "lblMsg1";
      this.lblMsg1.Size = new System.Drawing.Size(50, 17);
      this.lblMsg1.TabIndex = 21;
      this.lblMsg1.Text = "<msg>";
      this.lblMsg1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
      // 
      // lblMsg2
      // 
      this.lblMsg2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
      this.lblMsg2.AutoSize = true;
      this.lblMsg2.Location = new System.Drawing.Point(137, 68);
      this.lblMsg2.Margin = new System.Windows.Forms.Padding(0, 8, 8, 0);
      this.lblMsg2.Name = "lblMsg2";
      this.lblMsg2.Size = new System.Drawing.Size(50, 17);
      this.lblMsg2.TabIndex = 30;
      this.lblMsg2.Text = "<msg>";
      this.lblMsg2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
      // 
      // lblMsg3
      // 
      this.lblMsg3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
      this.lblMsg3.AutoSize = true;
      this.lblMsg3.Location = new System.Drawing.Point(137, 97);
      this.lblMsg3.Margin = new System.Windows.Forms.Padding(0, 8, 8, 0);
      this.lblMsg3.Name = "lblMsg3";
      this.lblMsg3.Size = new System.Drawing.Size(50, 17);
      this.lblMsg3.TabIndex = 31;
      this.lblMsg3.Text = "<msg>";
      this.lblMsg3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
      // 
      // lblMsg4
      // 
      this.lblMsg4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
      this.lblMsg4.AutoSize = true;
      this.lblMsg4.Location = new System.Drawing.Point(137, 126);
      this.lblMsg4.Margin = new System.Windows.Forms.Padding(0, 8, 8, 0);
      this.lblMsg4.Name = "lblMsg4";
      this.lblMsg4.Size = new System.Drawing.Size(50, 17);
      this.lblMsg4.TabIndex = 32;
      this.lblMsg4.Text = "<msg>";
      this.lblMsg4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
      // 
      // rad5
      // 
      this.rad5.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
      this.rad5.AutoSize = true;
      this.rad5.Location = new System.Drawing.Point(0, 153);
      this.rad5.Margin = new System.Windows.Forms.Padding(0, 8, 8, 0);
      this.rad5.Name = "rad5";
      this.rad5.Size = new System.Drawing.Size(74, 21);
      this.rad5.TabIndex = 5;
      this.rad5.TabStop = true;
      this.rad5.Text = "187.5";
      this.rad5.UseVisualStyleBackColor = true;
      this.rad5.CheckedChanged += new System.EventHandler(this.rad_CheckedChanged);
      // 
      // lblUnit5
      // 
      this.lblUnit5.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
      this.lblUnit5.AutoSize = true;
      this.lblUnit5.Location = new System.Drawing.Point(82, 155);
      this.lblUnit5.Margin = new System.Windows.Forms.Padding(0, 8, 8, 0);
      this.lblUnit5.Name = "lblUnit5";
      this.lblUnit5.Size = new System.Drawing.Size(47, 17);
      this.lblUnit5.TabIndex = 19;
      this.lblUnit5.Text = "<unit>";
      this.lblUnit5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
      // 
      // lblMsg5
      // 
      this.lblMsg5.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
      this.lblMsg5.AutoSize = true;
      this.lblMsg5.Location = new System.Drawing.Point(137, 155);
      this.lblMsg5.Margin = new System.Windows.Forms.Padding(0, 8, 8, 0);
      this.lblMsg5.Name = "lblMsg5";
      this.lblMsg5.Size = new System.Drawing.Size(50, 17);
      this.lblMsg5.TabIndex = 33;
      this.lblMsg5.Text = "<msg>";
      this.lblMsg5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
      // 
      // rad6
      // 
      this.rad6.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
      this.rad6.AutoSize = true;
      this.rad6.Location = new System.Drawing.Point(0, 182);
      this.rad6.Margin = new System.Windows.Forms.Padding(0, 8, 8, 0);
      this.rad6.Name = "rad6";
      this.rad6.Size = new System.Drawing.Size(74, 21);
      this.rad6.TabIndex = 6;
      this.rad6.TabStop = true;
      this.rad6.Text = "500";
      this.rad6.UseVisualStyleBackColor = true;
      this.rad6.CheckedChanged += new System.EventHandler(this.rad_CheckedChanged);
      // 
      // lblUnit6
      // 
      this.lblUnit6.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
      this.lblUnit6.AutoSize = true;
      this.lblUnit6.Location = new System.Drawing.Point(82, 184);
      this.lblUnit6.Margin = new System.Windows.Forms.Padding(0, 8, 8, 0);
      this.lblUnit6.Name = "lblUnit6";
      this.lblUnit6.Size = new System.Drawing.Size(47, 17);
      this.lblUnit6.TabIndex = 20;
      this.lblUnit6.Text = "<unit>";
      this.lblUnit6.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
      // 
      // lblMsg6
      // 
      this.lblMsg6.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
      this.lblMsg6.AutoSize = true;
      this.lblMsg6.Location = new System.Drawing.Point(137, 184);
      this.lblMsg6.Margin = new System.Windows.Forms.Padding(0, 8, 8, 0);
      this.lblMsg6.Name = "lblMsg6";
      this.lblMsg6.Size = new System.Drawing.Size(50, 17);
      this.lblMsg6.TabIndex = 34;
      this.lblMsg6.Text = "<msg>";
      this.lblMsg6.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
      // 
      // rad7
      // 
      this.rad7.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
      this.rad7.AutoSize = true;
      this.rad7.Location = new System.Drawing.Point(0, 211);
      this.rad7.Margin = new System.Windows.Forms.Padding(0, 8, 8, 0);
      this.rad7.Name = "rad7";
      this.rad7.Size = new System.Drawing.Size(74, 21);
      this.rad7.TabIndex = 7;
      this.rad7.TabStop = true;
      this.rad7.Text = "1.5";
      this.rad7.UseVisualStyleBackColor = true;
      this.rad7.CheckedChanged += new System.EventHandler(this.rad_CheckedChanged);
      // 
      // lblUnit7
      // 
      this.lblUnit7.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
      this.lblUnit7.AutoSize = true;
      this.lblUnit7.Location = new System.Drawing.Point(82, 213);
      this.lblUnit7.Margin = new System.Windows.Forms.Padding(0, 8, 8, 0);
      this.lblUnit7.Name = "lblUnit7";
      this.lblUnit7.Size = new System.Drawing.Size(47, 17);
      this.lblUnit7.TabIndex = 29;
      this.lblUnit7.Text = "<unit>";
      this.lblUnit7.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
      // 
      // lblMsg7
      // 
      this.lblMsg7.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
      this.lblMsg7.AutoSize = true;
      this.lblMsg7.Location = new System.Drawing.Point(137, 213);
      this.lblMsg7.Margin = new System.Windows.Forms.Padding(0, 8, 8, 0);
      this.lblMsg7.Name = "lblMsg7";
      this.lblMsg7.Size = new System.Drawing.Size(50, 17);
      this.lblMsg7.TabIndex = 39;
      this.lblMsg7.Text = "<msg>";
      this.lblMsg7.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
      // 
      // rad8
      // 
      this.rad8.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
      this.rad8.AutoSize = true;
      this.rad8.Location = new System.Drawing.Point(0, 240);
      this.rad8.Margin = new System.Windows.Forms.Padding(0, 8, 8, 0);
      this.rad8.Name = "rad8";
      this.rad8.Size = new System.Drawing.Size(74, 21);
      this.rad8.TabIndex = 8;
      this.rad8.TabStop = true;
      this.rad8.Text = "3";
      this.rad8.UseVisualStyleBackColor = true;
      this.rad8.CheckedChanged += new System.EventHandler(this.rad_CheckedChanged);
      // 
      // lblUnit8
      // 
      this.lblUnit8.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
      this.lblUnit8.AutoSize = true;
      this.lblUnit8.Location = new System.Drawing.Point(82, 242);
      this.lblUnit8.Margin = new System.Windows.Forms.Padding(0, 8, 8, 0);
      this.lblUnit8.Name = "lblUnit8";
      this.lblUnit8.Size = new System.Drawing.Size(47, 17);
      this.lblUnit8.TabIndex = 22;
      this.lblUnit8.Text = "<unit>";
      this.lblUnit8.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
      // 
      // lblMsg8
      // 
      this.lblMsg8.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
      this.lblMsg8.AutoSize = true;
      this.lblMsg8.Location = new System.Drawing.Point(137, 242);
      this.lblMsg8.Margin = new System.Windows.Forms.Padding(0, 8, 8, 0);
      this.lblMsg8.Name = "lblMsg8";
      this.lblMsg8.Size = new System.Drawing.Size(50, 17);
      this.lblMsg8.TabIndex = 35;
      this.lblMsg8.Text = "<msg>";
      this.lblMsg8.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
      // 
      // rad9
      // 
      this.rad9.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
      this.rad9.AutoSize = true;
      this.rad9.Location = new System.Drawing.Point(0, 269);
      this.rad9.Margin = new System.Windows.Forms.Padding(0, 8, 8, 0);
      this.rad9.Name = "rad9";
      this.rad9.Size = new System.Drawing.Size(74, 21);
      this.rad9.TabIndex = 9;
      this.rad9.TabStop = true;
      this.rad9.Text = "6";
      this.rad9.UseVisualStyleBackColor = true;
      this.rad9.CheckedChanged += new System.EventHandler(this.rad_CheckedChanged);
      // 
      // lblUnit9
      // 
      this.lblUnit9.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
      this.lblUnit9.AutoSize = true;
      this.lblUnit9.Location = new System.Drawing.Point(82, 271);
      this.lblUnit9.Margin = new System.Windows.Forms.Padding(0, 8, 8, 0);
      this.lblUnit9.Name = "lblUnit9";
      this.lblUnit9.Size = new System.Drawing.Size(47, 17);
      this.lblUnit9.TabIndex = 23;
      this.lblUnit9.Text = "<unit>";
      this.lblUnit9.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
      // 
      // lblMsg9
      // 
      this.lblMsg9.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
      this.lblMsg9.AutoSize = true;
      this.lblMsg9.Location = new System.Drawing.Point(137, 271);
      this.lblMsg9.Margin = new System.Windows.Forms.Padding(0, 8, 8, 0);
      this.lblMsg9.Name = "lblMsg9";
      this.lblMsg9.Size = new System.Drawing.Size(50, 17);
      this.lblMsg9.TabIndex = 37;
      this.lblMsg9.Text = "<msg>";
      this.lblMsg9.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
      // 
      // rad10
      // 
      this.rad10.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
      this.rad10.AutoSize = true;
      this.rad10.Location = new System.Drawing.Point(0, 298);
      this.rad10.Margin = new System.Windows.Forms.Padding(0, 8, 8, 0);
      this.rad10.Name = "rad10";
      this.rad10.Size = new System.Drawing.Size(74, 21);
      this.rad10.TabIndex = 10;
      this.rad10.TabStop = true;
      this.rad10.Text = "12";
      this.rad10.UseVisualStyleBackColor = true;
      this.rad10.CheckedChanged += new System.EventHandler(this.rad_CheckedChanged);
      // 
      // lblUnit10
      // 
      this.lblUnit10.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
      this.lblUnit10.AutoSize = true;
      this.lblUnit10.Location = new System.Drawing.Point(82, 300);
      this.lblUnit10.Margin = new System.Windows.Forms.Padding(0, 8, 8, 0);
      this.lblUnit10.Name = "lblUnit10";
      this.lblUnit10.Size = new System.Drawing.Size(47, 17);
      this.lblUnit10.TabIndex = 24;
      this.lblUnit10.Text = "<unit>";
      this.lblUnit10.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
      // 
      // lblMsg10
      // 
      this.lblMsg10.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
      this.lblMsg10.AutoSize = true;
      this.lblMsg10.Location = new System.Drawing.Point(137, 300);
      this.lblMsg10.Margin = new System.Windows.Forms.Padding(0, 8, 8, 0);
      this.lblMsg10.Name = "lblMsg10";
      this.lblMsg10.Size = new System.Drawing.Size(50, 17);
      this.lblMsg10.TabIndex = 36;
      this.lblMsg10.Text = "<msg>";
      this.lblMsg10.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
      // 
      // BaudrateProviderBC600Control
      // 
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
      this.AutoSize = true;
      this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
      this.Controls.Add(this.gbBaudrate);
      this.Margin = new System.Windows.Forms.Padding(0);
      this.Name = "BaudrateProviderBC600Control";
      this.Size = new System.Drawing.Size(225, 360);
      this.gbBaudrate.ResumeLayout(false);
      this.gbBaudrate.PerformLayout();
      this.tblBaudrates.ResumeLayout(false);
      this.tblBaudrates.PerformLayout();
      this.ResumeLayout(false);
      this.PerformLayout();

    }

    #endregion

    private System.Windows.Forms.GroupBox gbBaudrate;
    private System.Windows.Forms.TableLayoutPanel tblBaudrates;
    private System.Windows.Forms.RadioButton radAuto;
    private System.Windows.Forms.RadioButton rad1;
    private System.Windows.Forms.RadioButton rad2;
    private System.Windows.Forms.RadioButton rad3;
    private System.Windows.Forms.RadioButton rad4;
    private System.Windows.Forms.Label lblUnit1;
    private System.Windows.Forms.Label lblUnit2;
    private System.Windows.Forms.Label lblUnit3;
    private System.Windows.Forms.Label lblUnit4;
    private System.Windows.Forms.Label lblMsg1;
    private System.Windows.Forms.Label lblMsg2;
    private System.Windows.Forms.Label lblMsg3;
    private System.Windows.Forms.Label lblMsg4;
    private System.Windows.Forms.RadioButton rad5;
    private System.Windows.Forms.Label lblUnit5;
    private System.Windows.Forms.Label lblMsg5;
    private System.Windows.Forms.RadioButton rad6;
    private System.Windows.Forms.Label lblUnit6;
    private System.Windows.Forms.Label lblMsg6;
    private System.Windows.Forms.RadioButton rad7;
    private System.Windows.Forms.Label lblUnit7;
    private System.Windows.Forms.Label lblMsg7;
    private System.Windows.Forms.RadioButton rad8;
    private System.Windows.Forms.Label lblUnit8;
    private System.Windows.Forms.Label lblMsg8;
    private System.Windows.Forms.RadioButton rad9;
    private System.Windows.Forms.Label lblUnit9;
    private System.Windows.Forms.Label lblMsg9;
    private System.Windows.Forms.RadioButton rad10;
    private System.Windows.Forms.Label lblUnit10;
    private System.Windows.Forms.Label lblMsg10;
  }
}
