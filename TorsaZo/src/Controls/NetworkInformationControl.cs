/*
 * Shows a network's name, parent project, description and info in rich text boxes, plus a
 * two-column grid of hardware details when the network has a connected tool with a device
 * descriptor. Setting Network fills every box, and each box's TextChanged handler then resizes the
 * box to fit its measured text. The grid's column widths set the grid's width, and the grid's
 * width sets the width of the layout table. ReadOnly switches editing for three of the boxes,
 * OnBackColorChanged blends read-only boxes into the control's background, and Translate reloads
 * the label captions.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using TorsaZo.Core;
using TorsaZo.Core.MultiLanguage;
using TorsaZo.Resources;



namespace TorsaZo.Controls
{
    /// <summary>
    /// Displays general info like name, description and links for a network
    /// </summary>
    public class NetworkInformationControl : UserControl, IMultiLanguage
    {
        #region private class
        /// <summary>
        /// Name/value pair for one grid row; Column1 binds to Name and Column2 to Value through
        /// their DataPropertyName settings.
        /// </summary>
        private class AssignedToData
        {
            private string m_name;
            private string m_value;

            public AssignedToData(string name, string value)
            {
                m_name = name;
                m_value = value;
            }

            public string Value
            {
                get { return m_value; }
                set { m_value = value; }
            }

            public string Name
            {
                get { return m_name; }
                set { m_name = value; }
            }
        }
        #endregion


        #region member variables
		/// <summary>
		/// Last non-null network assigned; the setter ignores null, so this never goes back to null
		/// once set.
		/// </summary>
		private TorsaZo.Core.Network m_network;
		private bool m_readOnly = false;

        private System.Windows.Forms.TableLayoutPanel tblNetwork;
        private System.Windows.Forms.Label lblNetworkDescription;
        private System.Windows.Forms.Label lblNetworkInfo;
        private System.Windows.Forms.RichTextBox rtbNetworkInfo;
        private System.Windows.Forms.RichTextBox rtbNetworkDescription;
        private System.Windows.Forms.RichTextBox rtbNetworkName;
        private Calrito.Controls.SimpleGradientControl gradientPanel1;
        private System.Windows.Forms.DataGridView dgvAssignedTo;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column2;
        private System.Windows.Forms.RichTextBox rtbParentProjectName;
        private Calrito.Controls.SimpleGradientControl gradientPanel2;
        public System.Windows.Forms.Label lblNetworkName;
        public System.Windows.Forms.Label lblProjectName;
        private System.ComponentModel.IContainer components = null;
        #endregion
		
		
		#region constructor and initializing
		public NetworkInformationControl()
		{
			InitializeComponent();
		}
		#endregion

		
		#region public control properties
		/// <summary>
        /// Gets/Sets a network
        /// </summary>
        [Browsable(false)]
		public TorsaZo.Core.Network Network
		{
			get
			{
				return m_network;
			}
			set
			{
                // A null value is ignored, leaving the previous network and all of its displayed
                // text in place.
                if (value != null)
                {
                    m_network = value;

                    if ((m_network.ParentProject != null))
                    {
                        rtbParentProjectName.Text = m_network.ParentProject.Name;
                    }
                    else
                    {
                        // A dash stands in the project box when the network has no parent project.
                        rtbParentProjectName.Text = "-";
                    }
               
			        rtbNetworkName.Text = m_network.Name;

                    if (m_network.ConnectedTool != null && m_network.ConnectedTool.DeviceDescriptor != null)
                    {
                        // The grid rows come from the tool's device descriptor, so the grid is
                        // built only when both the tool and its descriptor exist.
                        HardwareInfo hardwareInfo = new HardwareInfo();
                        hardwareInfo.Initialize(m_network.ConnectedTool.DeviceDescriptor);
                        // Off, so the grid keeps only its two designer columns instead of adding
                        // one per AssignedToData property.
                        dgvAssignedTo.AutoGenerateColumns = false;

                        List<AssignedToData> assignedToData = new List<AssignedToData>();
                        // Ten rows in fixed order, each a translated caption and its value; the
                        // device state is read from the descriptor directly rather than from
                        // hardwareInfo.
                        assignedToData.Add(new AssignedToData(Translation.DEVICE_ID, hardwareInfo.DeviceId));
                        assignedToData.Add(new AssignedToData(Translation.ToolInfoHardwareStateTxt, m_network.ConnectedTool.DeviceDescriptor.DeviceState.ToString()));
                        assignedToData.Add(new AssignedToData(Translation.SERIAL_DEVICE_NUMBER, hardwareInfo.SerialDeviceNumber));
                        assignedToData.Add(new AssignedToData(Translation.HARDWARE_VERSION, hardwareInfo.HardwareVersion));
                        assignedToData.Add(new AssignedToData(Translation.HARDWARE_REVISION, hardwareInfo.HardwareRevision));
                        assignedToData.Add(new AssignedToData(Translation.BOOT_BLOCK_VERSION, hardwareInfo.BootblockVersion));
                        assignedToData.Add(new AssignedToData(Translation.FIRMWARE_ID, hardwareInfo.FirmwareId));
                        assignedToData.Add(new AssignedToData(Translation.FIRMWARE_VERSION, hardwareInfo.FirmwareVersion));
                        assignedToData.Add(new AssignedToData(Translation.FIRMWARE_VERSION_STRING, hardwareInfo.FirmwareVersionString));
                        assignedToData.Add(new AssignedToData(Translation.BOOT_BLOCK_VERSION_STRING, hardwareInfo.BootblockVersionString));

                        dgvAssignedTo.SuspendLayout();
                        dgvAssignedTo.DataSource = assignedToData;
                        // Sizes the grid to show every row without scrolling, assuming all rows
                        // share the first row's height; for example, 22-pixel rows × 10 entries =
                        // 220 pixels. Rows[0] always exists here because the list always holds ten
                        // entries.
                        dgvAssignedTo.Height = dgvAssignedTo.Rows[0].Height * assignedToData.Count;
                        dgvAssignedTo.Visible = true;
                        gradientPanel1.Visible = true;
                        dgvAssignedTo.ResumeLayout();
                        // Switching the mode off and back on makes the value column size itself
                        // again to the newly bound cells.
                        Column2.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                        Column2.AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
                    }
                    else
                    {
                        dgvAssignedTo.Visible = false;
                        gradientPanel1.Visible = false;
                    }

			        rtbNetworkDescription.Text = m_network.NetworkSettings.Description;
			        rtbNetworkDescription.Refresh();
			        rtbNetworkInfo.Text = m_network.NetworkSettings.Info;
                }
			}
		}


		/// <summary>
        /// Gets/Sets a flag whether the control should be read-only
        /// </summary>
		public bool ReadOnly
		{
			get
			{
				return m_readOnly;
			}
			set
			{
                // Only a real change is pushed to the boxes, so the first assignment of false does
                // nothing and the boxes keep their designer setting.
                if (m_readOnly != value)
                {
                    m_readOnly = value;

                    rtbNetworkName.ReadOnly = m_readOnly;
                    rtbNetworkDescription.ReadOnly = m_readOnly;
                    rtbNetworkInfo.ReadOnly = m_readOnly;
                }
			}
		}


		#endregion
		
		
		
		#region IMultiLanguage implementation
		/// <summary>
		/// Until this runs, the labels show their designer captions.
		/// </summary>
		public void Translate()
		{
			lblNetworkName.Text = TorsaZo.Resources.Translation.NetwrkNetworkNameTxt;
			lblNetworkDescription.Text = TorsaZo.Resources.Translation.NetwrkDescriptionTxt;
			lblNetworkInfo.Text = TorsaZo.Resources.Translation.NetwrkInfoTxt;
			lblProjectName.Text = TorsaZo.Resources.Translation.NetwrkProjectNameTxt;
		}
		#endregion


        protected override void OnBackColorChanged(EventArgs e)
        {
            base.OnBackColorChanged(e);
            // The colour is only copied while the description box is read-only, so read-only text
            // blends into the background while editable boxes keep their own colour.
            if (rtbNetworkDescription.ReadOnly)
            {
                rtbNetworkName.BackColor = this.BackColor;
                rtbParentProjectName.BackColor = this.BackColor;
                rtbNetworkDescription.BackColor = this.BackColor;
                rtbNetworkInfo.BackColor = this.BackColor;

                dgvAssignedTo.BackgroundColor = this.BackColor;
                dgvAssignedTo.DefaultCellStyle.BackColor = this.BackColor;
            }
        }



        #region private event handlers

        /// <summary>
        /// Keeps the grid exactly as wide as its two columns. The resulting size change then fires
        /// dgvAssignedTo_SizeChanged, which widens the table.
        /// </summary>
        private void dgvAssignedTo_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
            dgvAssignedTo.Width = Column1.Width + Column2.Width;
        }

        /// <summary>
        /// Shared by the name, description and info boxes. It fits the box to its text, capping the
        /// width at the space between the box's left edge and the grid's right edge. For example, a
        /// grid 325 wide and a box at Left 102 give maxWidth 223, so text measuring 300 wide is
        /// measured again wrapped at 223 and grows taller instead.
        /// </summary>
        private void rtbNetworkName_TextChanged(object sender, EventArgs e)
        {
            RichTextBox rtb = sender as RichTextBox;
            if (rtb != null && rtb.Handle != IntPtr.Zero)
            {
                // The Graphics object is disposed by hand at the end of this block.
                Graphics g = Graphics.FromHwnd(rtb.Handle);
                SizeF sf = g.MeasureString(rtb.Text, rtb.Font);

                int maxWidth = dgvAssignedTo.Width - rtb.Left;

                if (sf.Width > maxWidth)
                {
                    sf = g.MeasureString(rtb.Text, rtb.Font, maxWidth);
                }

                rtb.Size = new Size((int)sf.Width, (int)sf.Height);
                g.Dispose();
            }
        }

        /// <summary>
        /// Project box only: fits the box to its single-line text with no width cap.
        /// </summary>
        private void rtbProjectName_TextChanged(object sender, EventArgs e)
        {
            RichTextBox rtb = sender as RichTextBox;
            if (rtb != null && rtb.Handle != IntPtr.Zero)
            {
                Graphics g = Graphics.FromHwnd(rtb.Handle);
                SizeF sf = g.MeasureString(rtb.Text, rtb.Font);
                rtb.Size = new Size((int)sf.Width, (int)sf.Height);
                g.Dispose();
            }
        }

        private void rtbNetworkName_LinkClicked(object sender, LinkClickedEventArgs e)
        {
            // Passes the clicked link text to an external browser process; the name, description
            // and info boxes all use this handler.
            Process.Start("IExplore.exe", e.LinkText);
        }

        private void tblNetwork_SizeChanged(object sender, EventArgs e)
        {
        }

        private void dgvAssignedTo_SizeChanged(object sender, EventArgs e)
        {
            // The table is kept 16 pixels wider than the grid; for example, columns of 120 and 180
            // make the grid 300 wide and the table 316.
            tblNetwork.Width = dgvAssignedTo.Width + 16;
        } 
        #endregion

        protected override void Dispose(bool disposing)
        {
            // components is only disposed on an explicit Dispose, not from a finalizer.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the child controls, places them in a four-column, six-row table and wires their
        /// size, text and link events; the layout stays suspended until every control has been
        /// added.
        /// </summary>
        private void InitializeComponent() {
            this.tblNetwork = new System.Windows.Forms.TableLayoutPanel();
            this.gradientPanel2 = new Calrito.Controls.SimpleGradientControl();
            this.lblProjectName = new System.Windows.Forms.Label();
            this.lblNetworkName = new System.Windows.Forms.Label();
            this.lblNetworkDescription = new System.Windows.Forms.Label();
            this.lblNetworkInfo = new System.Windows.Forms.Label();
            this.rtbNetworkDescription = new System.Windows.Forms.RichTextBox();
            this.rtbNetworkInfo = new System.Windows.Forms.RichTextBox();
            this.rtbNetworkName = new System.Windows.Forms.RichTextBox();
            this.gradientPanel1 = new Calrito.Controls.SimpleGradientControl();
            this.dgvAssignedTo = new System.Windows.Forms.DataGridView();
            this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.rtbParentProjectName = new System.Windows.Forms.RichTextBox();
            this.tblNetwork.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvAssignedTo)).BeginInit();
            this.SuspendLayout();
            // 
            // tblNetwork
            // 
            this.tblNetwork.AutoSize = true;
            this.tblNetwork.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tblNetwork.ColumnCount = 4;
            this.tblNetwork.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tblNetwork.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tblNetwork.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tblNetwork.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tblNetwork.Controls.Add(this.gradientPanel2, 0, 1);
            this.tblNetwork.Controls.Add(this.lblProjectName, 2, 0);
            this.tblNetwork.Controls.Add(this.lblNetworkName, 0, 0);
            this.tblNetwork.Controls.Add(this.lblNetworkDescription, 0, 4);
            this.tblNetwork.Controls.Add(this.lblNetworkInfo, 0, 5);
            this.tblNetwork.Controls.Add(this.rtbNetworkDescription, 1, 4);
            this.tblNetwork.Controls.Add(this.rtbNetworkInfo, 1, 5);
            this.tblNetwork.Controls.Add(this.rtbNetworkName, 1, 0);
            this.tblNetwork.Controls.Add(this.gradientPanel1, 0, 3);
            this.tblNetwork.Controls.Add(this.dgvAssignedTo, 0, 2);
            this.tblNetwork.Controls.Add(this.rtbParentProjectName, 3, 0);
            this.tblNetwork.ImeMode = System.Windows.Forms.ImeMode.On;
            this.tblNetwork.Location = new System.Drawing.Point(8, 8);
            this.tblNetwork.Margin = new System.Windows.Forms.Padding(8);
            this.tblNetwork.Name = "tblNetwork";
            this.tblNetwork.RowCount = 6;
            this.tblNetwork.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tblNetwork.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tblNetwork.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tblNetwork.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tblNetwork.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tblNetwork.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tblNetwork.Size = new System.Drawing.Size(325, 225);
            this.tblNetwork.TabIndex = 1;
            this.tblNetwork.SizeChanged += new System.EventHandler(this.tblNetwork_SizeChanged);
            // 
            // gradientPanel2
            // 
            this.gradientPanel2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | (System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right))));
            this.gradientPanel2.BackColor = System.Drawing.SystemColors.Desktop;
            this.gradientPanel2.Color1 = System.Drawing.Color.White;
            this.gradientPanel2.Color2 = System.Drawing.Color.LightGray;
            this.tblNetwork.SetColumnSpan(this.gradientPanel2, 4);
            this.gradientPanel2.Location = new System.Drawing.Point(0, 21);
            this.gradientPanel2.Margin = new System.Windows.Forms.Padding(0, 4, 1, 4);
            this.gradientPanel2.Name = "gradientPanel2";
            this.gradientPanel2.Size = new System.Drawing.Size(324, 3);
            this.gradientPanel2.TabIndex = 12;
            // 
            // lblProjectName
            // 
            this.lblProjectName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblProjectName.AutoSize = true;
            this.lblProjectName.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblProjectName.Location = new System.Drawing.Point(152, 2);
            this.lblProjectName.Margin = new System.Windows.Forms.Padding(8, 2, 8, 0);
            this.lblProjectName.Name = "lblProjectName";
            this.lblProjectName.Size = new System.Drawing.Size(87, 13);
            this.lblProjectName.TabIndex = 9;
            this.lblProjectName.Text = "Project Name:";
            this.lblProjectName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblNetworkName
            // 
            this.lblNetworkName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblNetworkName.AutoSize = true;
            this.lblNetworkName.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNetworkName.Location = new System.Drawing.Point(0, 2);
            this.lblNetworkName.Margin = new System.Windows.Forms.Padding(0, 2, 8, 0);
            this.lblNetworkName.Name = "lblNetworkName";
            this.lblNetworkName.Size = new System.Drawing.Size(94, 13);
            this.lblNetworkName.TabIndex = 0;
            this.lblNetworkName.Text = "Network Name:";
            this.lblNetworkName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblNetworkDescription
            // 
            this.lblNetworkDescription.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblNetworkDescription.AutoSize = true;
            this.lblNetworkDescription.Location = new System.Drawing.Point(0, 189);
            this.lblNetworkDescription.Margin = new System.Windows.Forms.Padding(0, 0, 8, 0);
            this.lblNetworkDescription.Name = "lblNetworkDescription";
            this.lblNetworkDescription.Size = new System.Drawing.Size(94, 13);
            this.lblNetworkDescription.TabIndex = 4;
            this.lblNetworkDescription.Text = "Description:";
            // 
            // lblNetworkInfo
            // 
            this.lblNetworkInfo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblNetworkInfo.AutoSize = true;
            this.lblNetworkInfo.Location = new System.Drawing.Point(0, 212);
            this.lblNetworkInfo.Margin = new System.Windows.Forms.Padding(0, 10, 8, 0);
            this.lblNetworkInfo.Name = "lblNetworkInfo";
            this.lblNetworkInfo.Size = new System.Drawing.Size(94, 13);
            this.lblNetworkInfo.TabIndex = 6;
            this.lblNetworkInfo.Text = "Info:";
            // 
            // rtbNetworkDescription
            // 
            this.rtbNetworkDescription.AcceptsTab = true;
            this.rtbNetworkDescription.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.rtbNetworkDescription.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tblNetwork.SetColumnSpan(this.rtbNetworkDescription, 3);
            this.rtbNetworkDescription.Location = new System.Drawing.Point(102, 189);
            this.rtbNetworkDescription.Margin = new System.Windows.Forms.Padding(0);
            this.rtbNetworkDescription.Name = "rtbNetworkDescription";
            this.rtbNetworkDescription.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.None;
            this.rtbNetworkDescription.Size = new System.Drawing.Size(223, 13);
            this.rtbNetworkDescription.TabIndex = 5;
            this.rtbNetworkDescription.Text = "www.google.com\nfhrt hrtgy erre\n";
            this.rtbNetworkDescription.LinkClicked += new System.Windows.Forms.LinkClickedEventHandler(this.rtbNetworkName_LinkClicked);
            this.rtbNetworkDescription.TextChanged += new System.EventHandler(this.rtbNetworkName_TextChanged);
            // 
            // rtbNetworkInfo
            // 
            this.rtbNetworkInfo.AcceptsTab = true;
            this.rtbNetworkInfo.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.rtbNetworkInfo.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tblNetwork.SetColumnSpan(this.rtbNetworkInfo, 3);
            this.rtbNetworkInfo.Location = new System.Drawing.Point(102, 210);
            this.rtbNetworkInfo.Margin = new System.Windows.Forms.Padding(0, 8, 0, 0);
            this.rtbNetworkInfo.Name = "rtbNetworkInfo";
            this.rtbNetworkInfo.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.None;
            this.rtbNetworkInfo.Size = new System.Drawing.Size(223, 15);
            this.rtbNetworkInfo.TabIndex = 7;
            this.rtbNetworkInfo.Text = "www.google.com adasd asdasd";
            this.rtbNetworkInfo.LinkClicked += new System.Windows.Forms.LinkClickedEventHandler(this.rtbNetworkName_LinkClicked);
            this.rtbNetworkInfo.TextChanged += new System.EventHandler(this.rtbNetworkName_TextChanged);
            // 
            // rtbNetworkName
            // 
            this.rtbNetworkName.AcceptsTab = true;
            this.rtbNetworkName.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.rtbNetworkName.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.rtbNetworkName.Location = new System.Drawing.Point(102, 2);
            this.rtbNetworkName.Margin = new System.Windows.Forms.Padding(0, 2, 8, 0);
            this.rtbNetworkName.Multiline = false;
            this.rtbNetworkName.Name = "rtbNetworkName";
            this.rtbNetworkName.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.None;
            this.rtbNetworkName.Size = new System.Drawing.Size(34, 15);
            this.rtbNetworkName.TabIndex = 1;
            this.rtbNetworkName.Text = "";
            this.rtbNetworkName.LinkClicked += new System.Windows.Forms.LinkClickedEventHandler(this.rtbNetworkName_LinkClicked);
            this.rtbNetworkName.TextChanged += new System.EventHandler(this.rtbNetworkName_TextChanged);
            // 
            // gradientPanel1
            // 
            this.gradientPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | (System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right))));
            this.gradientPanel1.BackColor = System.Drawing.SystemColors.Desktop;
            this.gradientPanel1.Color1 = System.Drawing.Color.White;
            this.gradientPanel1.Color2 = System.Drawing.Color.LightGray;
            this.tblNetwork.SetColumnSpan(this.gradientPanel1, 4);
            this.gradientPanel1.Location = new System.Drawing.Point(0, 182);
            this.gradientPanel1.Margin = new System.Windows.Forms.Padding(0, 4, 1, 4);
            this.gradientPanel1.Name = "gradientPanel1";
            this.gradientPanel1.Size = new System.Drawing.Size(324, 3);
            this.gradientPanel1.TabIndex = 8;
            // 
            // dgvAssignedTo
            // 
            this.dgvAssignedTo.AllowUserToAddRows = false;
            this.dgvAssignedTo.AllowUserToDeleteRows = false;
            this.dgvAssignedTo.AllowUserToResizeRows = false;
            this.dgvAssignedTo.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvAssignedTo.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCellsExceptHeaders;
            this.dgvAssignedTo.BackgroundColor = System.Drawing.Color.White;
            this.dgvAssignedTo.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvAssignedTo.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvAssignedTo.ColumnHeadersVisible = false;
            this.dgvAssignedTo.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column1,
            this.Column2});
            this.tblNetwork.SetColumnSpan(this.dgvAssignedTo, 4);
            this.dgvAssignedTo.GridColor = System.Drawing.Color.White;
            this.dgvAssignedTo.Location = new System.Drawing.Point(0, 28);
            this.dgvAssignedTo.Margin = new System.Windows.Forms.Padding(0);
            this.dgvAssignedTo.Name = "dgvAssignedTo";
            this.dgvAssignedTo.ReadOnly = true;
            this.dgvAssignedTo.RowHeadersVisible = false;
            this.dgvAssignedTo.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dgvAssignedTo.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.dgvAssignedTo.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvAssignedTo.ShowCellErrors = false;
            this.dgvAssignedTo.ShowCellToolTips = false;
            this.dgvAssignedTo.ShowEditingIcon = false;
            this.dgvAssignedTo.ShowRowErrors = false;
            this.dgvAssignedTo.Size = new System.Drawing.Size(325, 150);
            this.dgvAssignedTo.TabIndex = 3;
            this.dgvAssignedTo.SizeChanged += new System.EventHandler(this.dgvAssignedTo_SizeChanged);
            this.dgvAssignedTo.ColumnWidthChanged += new System.Windows.Forms.DataGridViewColumnEventHandler(this.dgvAssignedTo_ColumnWidthChanged);
            // 
            // Column1
            // 
            this.Column1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.Column1.DataPropertyName = "Name";
            this.Column1.HeaderText = "Column1";
            this.Column1.Name = "Column1";
            this.Column1.ReadOnly = true;
            this.Column1.Width = 5;
            // 
            // Column2
            // 
            this.Column2.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.Column2.DataPropertyName = "Value";
            this.Column2.HeaderText = "Column2";
            this.Column2.Name = "Column2";
            this.Column2.ReadOnly = true;
            this.Column2.Width = 5;
            // 
            // rtbParentProjectName
            // 
            this.rtbParentProjectName.AcceptsTab = true;
            this.rtbParentProjectName.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.rtbParentProjectName.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.rtbParentProjectName.Location = new System.Drawing.Point(247, 2);
            this.rtbParentProjectName.Margin = new System.Windows.Forms.Padding(0, 2, 0, 0);
            this.rtbParentProjectName.Multiline = false;
            this.rtbParentProjectName.Name = "rtbParentProjectName";
            this.rtbParentProjectName.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.None;
            this.rtbParentProjectName.Size = new System.Drawing.Size(78, 15);
            this.rtbParentProjectName.TabIndex = 11;
            this.rtbParentProjectName.Text = "";
            this.rtbParentProjectName.TextChanged += new System.EventHandler(this.rtbProjectName_TextChanged);
            // 
            // NetworkInformationControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.tblNetwork);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "NetworkInformationControl";
            this.Size = new System.Drawing.Size(341, 241);
            this.tblNetwork.ResumeLayout(false);
            this.tblNetwork.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvAssignedTo)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
	}
}
