/*
 * Lists a tool's hardware details as name/value rows in a read-only, header-less two-column grid.
 * Setting Tool fills a HardwareInfo from the tool's device descriptor, builds AssignedToData pairs
 * with captions from Translation, and binds them. Column1 shows Name and Column2 shows Value. The
 * grid's height becomes the row count times the first row's height, and its width follows the two
 * column widths. Because the control auto-sizes, it grows and shrinks to fit its content with no
 * scroll bars.
 */
namespace TorsaZo.Controls
{
	using System;
	using System.Collections.Generic;
	using System.Windows.Forms;
	using TorsaZo.Core;
	using TorsaZo.Core.MultiLanguage;
	using TorsaZo.Resources;
	using System.ComponentModel;
	using System.Drawing;
	using TorsaZo.Utils.Helpers;

	public class ToolInformationControl 
		: UserControl, IMultiLanguage
	{
		#region ToolInfo members

		private Tool m_tool = null;

		#endregion

		private System.Windows.Forms.DataGridViewTextBoxColumn Column1;
		private System.Windows.Forms.DataGridViewTextBoxColumn Column2;
		private System.Windows.Forms.DataGridView dgvDeviceInfo;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		private bool m_readOnly = false;

		public ToolInformationControl()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
			// Under Mono a width set while the columns size themselves can be undone by a later
			// window event, so the grid takes its columns' width again whenever it is resized.
			dgvDeviceInfo.SizeChanged += delegate { dgvDeviceInfo.Width = Column1.Width + Column2.Width; };
		}

		[Browsable(false)]
		public Tool Tool
		{
			get
			{
				return m_tool;
			}
			set
			{
				// A null tool is ignored and the grid keeps its old rows.
				if (value != null)
				{
					this.m_tool = value;

					// Without a descriptor, Initialize is skipped and the rows show whatever an
					// uninitialized HardwareInfo holds, while the state row is empty.
					HardwareInfo deviceInfo = new HardwareInfo();
					if (m_tool.DeviceDescriptor != null)
					{
						deviceInfo.Initialize(m_tool.DeviceDescriptor);
					}

                    // Without this, binding would add a generated column for each AssignedToData
                    // property beside the two designer columns.
                    dgvDeviceInfo.AutoGenerateColumns = false;
                    List<AssignedToData> dataSources = new List<AssignedToData>();
					
					dataSources.Add(new AssignedToData(Translation.DEVICE_ID, deviceInfo.DeviceId));
					// The state enum's name is used as the resource key for its translated text.
					dataSources.Add(new AssignedToData(Translation.ToolInfoHardwareStateTxt, (m_tool.DeviceDescriptor != null) ? TranslationHelper.GetResourceString(Translation.ResourceManager, m_tool.DeviceDescriptor.DeviceState.ToString()) : ""));
                    // The network row appears only when the connected flag is set and a network is
                    // assigned, for example "Net1 (Project: Alpha)" when the network has a parent
                    // project.
                    if ((m_tool.DeviceDescriptor != null) && ((m_tool.DeviceDescriptor.DeviceState & DeviceState.ToolStateConnected) == DeviceState.ToolStateConnected) && (m_tool.AssignedNetwork != null))
                    {
                        string assignedNetwork = null;

                        if (m_tool.AssignedNetwork.ParentProject != null)
                        {
                            assignedNetwork = String.Format("{0} ({1}: {2})", m_tool.AssignedNetwork.Name, Translation.ToolInfoProjectTxt, m_tool.AssignedNetwork.ParentProject.Name);
                        }
                        else
                        {
                            assignedNetwork = m_tool.AssignedNetwork.Name;
                        }

                        dataSources.Add(new AssignedToData(Translation.ToolInfoAssignedNetworkTxt, assignedNetwork));
                    }
					dataSources.Add(new AssignedToData(Translation.SERIAL_DEVICE_NUMBER, deviceInfo.SerialDeviceNumber));
					dataSources.Add(new AssignedToData(Translation.HARDWARE_VERSION, deviceInfo.HardwareVersion));
					dataSources.Add(new AssignedToData(Translation.HARDWARE_REVISION, deviceInfo.HardwareRevision));
					dataSources.Add(new AssignedToData(Translation.BOOT_BLOCK_VERSION, deviceInfo.BootblockVersion));
					dataSources.Add(new AssignedToData(Translation.FIRMWARE_ID, deviceInfo.FirmwareId));
					dataSources.Add(new AssignedToData(Translation.FIRMWARE_VERSION, deviceInfo.FirmwareVersion));
					dataSources.Add(new AssignedToData(Translation.FIRMWARE_VERSION_STRING, deviceInfo.FirmwareVersionString));
					dataSources.Add(new AssignedToData(Translation.BOOT_BLOCK_VERSION_STRING, deviceInfo.BootblockVersionString));
					dataSources.Add(new AssignedToData(Translation.LicensedFeatures, deviceInfo.LicensedFeatures));

					// The license row is added only for non-empty text, so the list holds 11 to 13
					// rows.
					if (deviceInfo.LicenseInformation != "")
					{
						dataSources.Add(new AssignedToData(Translation.LICENSE_INFORMATION_STRING, deviceInfo.LicenseInformation));
					}

					this.dgvDeviceInfo.SuspendLayout();
					this.dgvDeviceInfo.DataSource = dataSources;
					// Every row is assumed to be as tall as the first: 12 rows of 22 pixels give a
					// grid 264 pixels high.
					this.dgvDeviceInfo.Height = this.dgvDeviceInfo.Rows[0].Height * dataSources.Count;
					this.dgvDeviceInfo.ResumeLayout();
				}
			}
		}

		public bool ReadOnly
		{
			get 
			{
				return m_readOnly;
			}
			set
			{
				if (m_readOnly != value)
				{
					m_readOnly = value;
				}
			}
		}

		#region IMultiLanguage Members

		/// <summary>
		/// Captions are read from Translation each time Tool is set, so setting Tool again picks up
		/// a language change.
		/// </summary>
		public void Translate()
		{
			
		}

		#endregion

		/// <summary>
		/// Row model for the grid; its Name and Value property names must match the columns'
		/// DataPropertyName.
		/// </summary>
		private class AssignedToData
		{
			public AssignedToData(string name, string value)
			{
				m_name = name;
				m_value = value;
			}

			public string Value
			{
				get
				{
					return m_value;
				}
				set
				{
					m_value = value;
				}
			}

			public string Name
			{
				get
				{
					return m_name;
				}
				set
				{
					m_name = value;
				}
			}

			private string m_name, m_value;
		}

		/// <summary>
		/// The grid takes the new colour only while ReadOnly is true. The ReadOnly setter does not
		/// touch the grid, so enabling it afterwards needs another back colour change.
		/// </summary>
		protected override void OnBackColorChanged(EventArgs e)
		{
			base.OnBackColorChanged (e);

			if (ReadOnly)
			{
				this.dgvDeviceInfo.BackgroundColor = this.BackColor;
				this.dgvDeviceInfo.DefaultCellStyle.BackColor = this.BackColor;
			}
		}

		/// <summary>
		/// Keeps the grid exactly as wide as its two auto-sized columns, so the auto-sizing control
		/// fits them.
		/// </summary>
		private void dgvDeviceInfo_ColumnWidthChanged(object sender, System.Windows.Forms.DataGridViewColumnEventArgs e)
		{
			this.dgvDeviceInfo.Width = Column1.Width + Column2.Width;
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing && components != null )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.dgvDeviceInfo = new System.Windows.Forms.DataGridView();
			this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			((System.ComponentModel.ISupportInitialize)(this.dgvDeviceInfo)).BeginInit();
			this.SuspendLayout();
			// 
			// dgvDeviceInfo
			// 
			this.dgvDeviceInfo.AllowUserToAddRows = false;
			this.dgvDeviceInfo.AllowUserToDeleteRows = false;
			this.dgvDeviceInfo.AllowUserToResizeRows = false;
			this.dgvDeviceInfo.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCellsExceptHeaders;
			this.dgvDeviceInfo.BackgroundColor = System.Drawing.Color.White;
			this.dgvDeviceInfo.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.dgvDeviceInfo.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dgvDeviceInfo.ColumnHeadersVisible = false;
			this.dgvDeviceInfo.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column1,
            this.Column2});
			this.dgvDeviceInfo.GridColor = System.Drawing.Color.White;
			this.dgvDeviceInfo.Location = new System.Drawing.Point(8, 8);
			this.dgvDeviceInfo.Margin = new System.Windows.Forms.Padding(8, 0, 8, 0);
			this.dgvDeviceInfo.Name = "dgvDeviceInfo";
			this.dgvDeviceInfo.ReadOnly = true;
			this.dgvDeviceInfo.RowHeadersVisible = false;
			this.dgvDeviceInfo.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
			this.dgvDeviceInfo.ScrollBars = System.Windows.Forms.ScrollBars.None;
			this.dgvDeviceInfo.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.dgvDeviceInfo.ShowCellErrors = false;
			this.dgvDeviceInfo.ShowCellToolTips = false;
			this.dgvDeviceInfo.ShowEditingIcon = false;
			this.dgvDeviceInfo.ShowRowErrors = false;
			this.dgvDeviceInfo.Size = new System.Drawing.Size(343, 217);
			this.dgvDeviceInfo.TabIndex = 4;
			this.dgvDeviceInfo.ColumnWidthChanged += new System.Windows.Forms.DataGridViewColumnEventHandler(this.dgvDeviceInfo_ColumnWidthChanged);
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
			// ToolInformationControl
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
			this.AutoSize = true;
			this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.Controls.Add(this.dgvDeviceInfo);
			this.Margin = new System.Windows.Forms.Padding(0);
			this.Name = "ToolInformationControl";
			this.Padding = new System.Windows.Forms.Padding(0, 0, 0, 8);
			this.Size = new System.Drawing.Size(359, 233);
			((System.ComponentModel.ISupportInitialize)(this.dgvDeviceInfo)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion
	}
}
