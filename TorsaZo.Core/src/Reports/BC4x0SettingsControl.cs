/*
 * Lets the user choose which sections of a protocol report to print and, on validation, collects
 * the data those sections need from the recorder channel. Eight checkboxes are bound to the screen
 * options object held by the ReportBC4x0Settings singleton, so ticking a box changes that shared
 * object directly. BeginEdit takes a clone as a backup, and IsChanged compares the live options
 * against it. ValidateFields runs the data gathering under a waiting form with an abort button,
 * then saves the options. The gathering rebuilds the network data, slave configuration rows and
 * slave diagnosis rows, which GetReportDataSettings hands out as four named subreport datasets.
 */
namespace TorsaZo.Core.Reports
{
	using TorsaZo.Configuration.Definitions;
	using TorsaZo.Core.Forms;
	using TorsaZo.Core.Recorder;
	using TorsaZo.Core.Recorder.TreeObjects;
	using TorsaZo.Logger;
	using TorsaZo.Resources;
	using Calrito.Controls.CustomEventArgs;
	using System;
	using System.Collections.Generic;
	using System.ComponentModel;
	using System.Drawing;
	using System.Windows.Forms;

	/// <summary>
	/// BC 4x0 settings control class
	/// </summary>
	public class BC4x0SettingsControl : ViewerReport, IEditableEntity
	{
		/// <summary>
		/// BC 4x0 Report name
		/// </summary>
		private const string PROTOCOL_INFO_REPORT = "Protocol.rdlc";
		/// <summary>
		/// Each constant names one subreport dataset that GetReportDataSettings registers.
		/// </summary>
		private const string BC4x0_REPORT_DATASET = "BC4x0ReportData";
		private const string BC4x0_SLAVE_DATA_DATASET = "BC4x0SlaveData";
		private const string BC4x0_SLAVES_CONFIG_DATASET = "BC4x0SlavesConfig";
		private const string BC4x0_SLAVES_DIAGNOSIS_DATASET = "BC4x0SlavesDiagnosis";

		/// <summary>
		/// Signal if it is inEdit
		/// </summary>
		private bool m_isInEdit = false;

		/// <summary>
		/// Screen options
		/// </summary>
		private ReportBC4x0SettingsScreenOptions m_screenOptions;

		/// <summary>
		/// Screen options backup
		/// </summary>
		private ReportBC4x0SettingsScreenOptions m_bkpScreenOptions;

		/// <summary>
		/// Network data
		/// </summary>
		private BC4x0NetworkData m_networkData = new BC4x0NetworkData();

		/// <summary>
		/// UpdateReportData fills this with configuration slot rows for every slave. If no slave
		/// yields a row, it holds a single placeholder row for the segment instead.
		/// </summary>
		private List<BC4x0SlavesConfig> m_slavesConfigList = new List<BC4x0SlavesConfig>();

		/// <summary>
		/// Built the same way as the configuration list, from the slave diagnosis history,
		/// including a placeholder row when there is no history.
		/// </summary>
		private List<BC4x0SlavesDiagnosis> m_slavesDiagnosisList = new List<BC4x0SlavesDiagnosis>();

		/// <summary>
		/// Is data available
		/// </summary>
		private bool m_bIsDataAvailable = false;

		/// <summary>
		/// Logger publisher
		/// </summary>
		private readonly ExceptionPublisher m_logger = new ExceptionPublisher(typeof(BC4x0SettingsControl));

		/// <summary>
		/// Component container
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		#region Constructors and Destructors
		/// <summary>
		/// Constructor
		/// </summary>
		public BC4x0SettingsControl()
		{
			// Windows Form Designer support
			this.InitializeComponent();

			// mandatory files for this report
			m_mandatoryReportFiles = new string[] { BC4x0SettingsControl.PROTOCOL_INFO_REPORT };
		}
		#endregion

		#region IEditableEntity Members
		/// <summary>
		/// Indicates whether report data is available
		/// </summary>
		public bool IsDataAvailable
		{
			get { return m_bIsDataAvailable; }
		}

		/// <summary>
		/// Indicates wether the control data has changed regarding the original one
		/// </summary>
		public override bool IsChanged
		{
			get 
			{
				// The && short-circuits, so the backup is read only while an edit is open; the
				// backup is null until the first BeginEdit. The other eight comparisons cover
				// exactly the properties that BindControls binds.
				return m_isInEdit &&
					   !(m_screenOptions.Segment == m_bkpScreenOptions.Segment &&
					   m_screenOptions.Master == m_bkpScreenOptions.Master &&
					   m_screenOptions.Slave == m_bkpScreenOptions.Slave &&
					   m_screenOptions.TotalRetries == m_bkpScreenOptions.TotalRetries &&
					   m_screenOptions.GetDiagnosis == m_bkpScreenOptions.GetDiagnosis &&
					   m_screenOptions.SetParameters == m_bkpScreenOptions.SetParameters &&
					   m_screenOptions.SlaveConfiguration == m_bkpScreenOptions.SlaveConfiguration &&
					   m_screenOptions.SlaveHistoricalDiagnosis == m_bkpScreenOptions.SlaveHistoricalDiagnosis);
			}
		}

		/// <summary>
		/// Command for the begin edit operation
		/// </summary>
		public override void BeginEdit()
		{
			// The guard stops a second BeginEdit from replacing the backup taken when the edit
			// started.
			if (!m_isInEdit)
			{
				m_isInEdit = true;

				// Save the screen options
				m_bkpScreenOptions = (ReportBC4x0SettingsScreenOptions)m_screenOptions.Clone();
			}
		}

		/// <summary>
		/// Command for the end edit operation
		/// </summary>
		/// <returns>True if there is update available, false otherwise</returns>
		public override bool EndEdit()
		{
			if (m_isInEdit)
			{
				m_isInEdit = false;
			}
			// Returns true whether or not an edit was open, and touches neither the live options
			// nor the backup.
			return true;
		}

		/// <summary>
		/// Command for the cancel edit operation
		/// </summary>
		public override void CancelEdit()
		{
			if (m_isInEdit)
			{
				// Calls Copy on the backup with the live options as its argument. The guard means
				// this runs only after BeginEdit has created the backup.
				m_isInEdit = false;

				// Restore the backup from the original
				m_bkpScreenOptions.Copy(m_screenOptions);
			}
		}

		/// <summary>
		/// Translates the text of the control
		/// </summary>
		public override void Translate()
		{
			// The base texts are set first, and the assignments below then set this control's own
			// title and labels.
			base.Translate();

			this.Text = Translation.BC4x0StgTitle;

			gbPrintingOptions.Text = Translation.BC4x0StgPrintingOptions;
			lblPrintingOptionsMsg.Text = Translation.BC4x0StgPrintingSelMsg;

			chkSegment.Text = Translation.BC4x0StgSegment;
			chkMaster.Text = Translation.BC4x0StgMaster;
			chkSlaves.Text = Translation.BC4x0StgSlaves;

			gbBusEvents.Text = Translation.BC4x0StgBusEvents;
			chkTotalRetries.Text = Translation.BC4x0StgTotalRetries;
			chkGetDiagnosis.Text = Translation.BC4x0StgGetDiag;
			chkSetParameters.Text = Translation.BC4x0StgSetParams;

			gbAttachments.Text = Translation.BC4x0StgAttachments;
			chkSlaveConfiguration.Text = Translation.BC4x0StgSlaveConfig;
			chkSlaveHistoricalDiagnosis.Text = Translation.BC4x0StgSlaveHistDiagnosis;

		}

		/// <summary>
		/// Validates the control fields before accepting them
		/// </summary>
		/// <returns>True if valid, false otherwise</returns>
		public override bool ValidateFields()
		{
			// Nothing ever sets this to false, so the method always returns true. A failed or
			// aborted generation only clears the data-available flag.
			bool bValid = true;
			CheckDependentReportFiles();
			this.SuspendLayout();
			// GenerateReportData returns false when the waiting form reports an abort. The flag is
			// cleared here as well as at the start of the background task.
			if (!GenerateReportData())
			{
				m_bIsDataAvailable = false;
			}
			this.ResumeLayout(false);
			this.PerformLayout();

			// Saving happens only while an edit is still open and some option differs from its
			// backup. Save is called on the same singleton whose ScreenOptions Initialize stored
			// in m_screenOptions.
			if (IsChanged)
			{
				// Save the information
				m_screenOptions.Copy(m_bkpScreenOptions);
				ReportBC4x0Settings.Instance.Save();
			}

			return bValid;
		}

		/// <summary>
		/// Initialize the control with any initial configuration
		/// </summary>
		/// <returns></returns>
		public override bool Initialize()
		{
			// The control keeps the singleton's own options object, so the checkbox bindings write
			// straight into the settings that are later saved.
			m_screenOptions = ReportBC4x0Settings.Instance.ScreenOptions;

			if (m_screenOptions == null)
			{
				return false;
			}

			// The recorder channel is required because every step of the data gathering queries
			// it.
			if (ReportInfo == null || ReportInfo.RecorderChannel == null)
			{
				return false;
			}

			// Binding only happens after both checks pass. An early return of false also skips
			// base.Initialize.
			BindControls();

			return base.Initialize();
		}

		/// <summary>
		/// Obtains the report data settings for this report
		/// </summary>
		/// <returns>Report data settings</returns>
		public override ReportDataSettings GetReportDataSettings()
		{
			// The root settings get an empty data source list, and each dataset is attached as a
			// subreport. The first dataset holds one row that carries the availability flag and
			// the options. ToArray makes the other two lists into snapshots taken at the moment of
			// the call.
			ReportDataSettings reportDataSettings = new ReportDataSettings(new List<DataSourceInfo>(), ReportInfo, Translation.ResourceManager);
			reportDataSettings.AddSubreportDataSettings(new ReportDataSettings(BC4x0_REPORT_DATASET,
																				new BC4x0ReportData[]
																				{
																					new BC4x0ReportData(m_bIsDataAvailable, m_screenOptions)
																				}, Translation.ResourceManager));
			reportDataSettings.AddSubreportDataSettings(new ReportDataSettings(BC4x0_SLAVE_DATA_DATASET, m_networkData.Slaves, Translation.ResourceManager));
			reportDataSettings.AddSubreportDataSettings(new ReportDataSettings(BC4x0_SLAVES_CONFIG_DATASET, m_slavesConfigList.ToArray(), Translation.ResourceManager));
			reportDataSettings.AddSubreportDataSettings(new ReportDataSettings(BC4x0_SLAVES_DIAGNOSIS_DATASET, m_slavesDiagnosisList.ToArray(), Translation.ResourceManager));
			
			return reportDataSettings;
		}

		#endregion

		/// <summary>
		/// Binds the controls
		/// </summary>
		private void BindControls()
		{
			// With no options loaded, the checkboxes are left unbound.
			if (m_screenOptions != null)
			{
				this.BindCheckBox(chkSegment, m_screenOptions, "Segment");
				this.BindCheckBox(chkMaster, m_screenOptions, "Master");
				this.BindCheckBox(chkSlaves, m_screenOptions, "Slave");
				this.BindCheckBox(chkTotalRetries, m_screenOptions, "TotalRetries");
				this.BindCheckBox(chkGetDiagnosis, m_screenOptions, "GetDiagnosis");
				this.BindCheckBox(chkSetParameters, m_screenOptions, "SetParameters");
				this.BindCheckBox(chkSlaveConfiguration, m_screenOptions, "SlaveConfiguration");
				this.BindCheckBox(chkSlaveHistoricalDiagnosis, m_screenOptions, "SlaveHistoricalDiagnosis");
			}
		}

		/// <summary>
		/// Bind the checkboxes
		/// </summary>
		/// <param name="chkBox">Check box control</param>
		/// <param name="screenOptions">Screen options</param>
		/// <param name="propertyName">Property name</param>
		private void BindCheckBox(CheckBox chkBox, ReportBC4x0SettingsScreenOptions screenOptions, string propertyName)
		{
			// Each checkbox gets its own BindingSource over the options object. Clearing first
			// lets a repeated Initialize rebind without adding a second binding to Checked, which
			// Windows Forms rejects.
			BindingSource bindingSource = new BindingSource(screenOptions, null);

			chkBox.DataBindings.Clear();
			chkBox.DataBindings.Add("Checked", bindingSource, propertyName);
		}

		/// <summary>
		/// Updates the data to display in the report
		/// </summary>
		/// <param name="bStop">Flag to check if you need to stop the data gathering</param>
		private void UpdateReportData(ref bool bStop)
		{
			// All three collections are emptied first, so a rerun does not append to older rows.
			// An aborted run leaves whatever was collected up to that point.
			m_slavesConfigList.Clear();
			m_slavesDiagnosisList.Clear();
			m_networkData.Clear();

			// The rest of the method works on a copy of the channel's live list tree, not on the
			// channel's own nodes.
			TreeNodeLiveList nodeLiveListRoot = this.UpdateLiveListData();

			// Only a root of type Segment produces data. For any other root type nothing is added.
			if (nodeLiveListRoot.LiveListNodeType == TreeNodeLiveList.NodeType.Segment)
			{
				BC4x0SegmentData segmentData = new BC4x0SegmentData(this.ReportInfo.RecorderChannel, nodeLiveListRoot.ToString(), this.ReportInfo.ChannelType);

				// bStop is a reference to the waiting event's IsAbort flag, so each check picks up
				// an abort requested while the work runs. Every early return skips AddSegment, so
				// a partly built segment never reaches m_networkData.
				if (bStop)
				{
					return;
				}
				// Both flags start true and are cleared by the helper methods once any slave
				// produces a kept row. If they are still true afterwards, one placeholder row is
				// added per list.
				bool bNoSlavesConfigAvailable = true;
				bool bNoSlavesDiagnosisAvailable = true;

				if (nodeLiveListRoot.Nodes.Count > 0)
				{
					BC4x0MasterData masterData;
					BC4x0SlaveData slaveData;

					foreach (TreeNodeLiveList nodeMaster in nodeLiveListRoot.Nodes)
					{
						if (bStop)
						{
							return;
						}

						// Children that are not of type Master are skipped together with their
						// subtrees. For a master, Id.Value is read without a HasValue check.
						if (nodeMaster.LiveListNodeType == TreeNodeLiveList.NodeType.Master)
						{
							masterData = new BC4x0MasterData(this.ReportInfo.RecorderChannel, nodeMaster.Id.Value);
							segmentData.AddMaster(masterData);

							foreach (TreeNodeLiveList nodeSlave in nodeMaster.Nodes)
							{
								if (bStop)
								{
									return;
								}

								// Slave nodes without an Id are skipped, so they are neither added
								// to the master nor queried.
								if (nodeSlave.Id.HasValue)
								{
									slaveData = new BC4x0SlaveData(this.ReportInfo.RecorderChannel, segmentData, masterData, nodeSlave.Id.Value);
									masterData.AddSlave(slaveData);

									if (bStop)
									{
										return;
									}
									// The root node's ToString serves as the segment name, both
									// here and for the placeholder rows.
									this.m_slavesConfigList.AddRange(UpdateConfigurationData(nodeLiveListRoot.ToString(), nodeSlave.Id.Value, ref bNoSlavesConfigAvailable));

									if (bStop)
									{
										return;
									}
									// The slave's CustomName is passed as the name for the history
									// lookup.
									this.m_slavesDiagnosisList.AddRange(UpdateHistoryData(nodeLiveListRoot.ToString(), nodeSlave.CustomName, nodeSlave.Id.Value, ref bNoSlavesDiagnosisAvailable));
								}
							}
						}
					}
				}

				// This placeholder row keeps the configuration dataset from being empty when no
				// slave produced a configuration row.
				if (bNoSlavesConfigAvailable)
				{
					this.m_slavesConfigList.Add(new BC4x0SlavesConfig(nodeLiveListRoot.ToString(), this.ReportInfo.ChannelType));
				}

				if (bNoSlavesDiagnosisAvailable)
				{
					this.m_slavesDiagnosisList.Add(new BC4x0SlavesDiagnosis(nodeLiveListRoot.ToString(), this.ReportInfo.ChannelType));
				}

				// The segment is added last, after all of its masters and slaves have been
				// attached.
				m_networkData.AddSegment(segmentData);
			}
		}

		private TreeNodeLiveList UpdateLiveListData()
		{
			// Load diagnostic and update live list
			this.ReportInfo.RecorderChannel.GetDiagnoseSegmentInfo();
			// Segment diagnostics are loaded before the live list is refreshed, and only then is
			// the channel's root copied.
			this.ReportInfo.RecorderChannel.UpdateLiveList();

			// Copy the update Live List item tree
			return CopyNode(this.ReportInfo.RecorderChannel.LiveListRoot);
		}

		/// <summary>
		/// Copies a TreeNodeLiveList to a new TreeNodeLiveList node
		/// </summary>
		/// <param name="nodeLiveList">Source TreeNodeLiveList</param>
		/// <returns>Destination TreeNodeLiveList</returns>
		private TreeNodeLiveList CopyNode(TreeNodeLiveList nodeLiveList)
		{
			// Builds the copy recursively, depth-first. Only Id, node type, BaudRate, Model,
			// Vendor, GSDFile and CustomName are carried over, plus the children.
			TreeNodeLiveList newNodeLiveList = new TreeNodeLiveList(nodeLiveList.Id, nodeLiveList.LiveListNodeType);
			newNodeLiveList.BaudRate = nodeLiveList.BaudRate;
			newNodeLiveList.Model = nodeLiveList.Model;
			newNodeLiveList.Vendor = nodeLiveList.Vendor;
			newNodeLiveList.GSDFile = nodeLiveList.GSDFile;
			newNodeLiveList.CustomName = nodeLiveList.CustomName;

			foreach (TreeNodeLiveList node in nodeLiveList.Nodes)
			{
				newNodeLiveList.Nodes.Add(CopyNode(node));
			}

			return newNodeLiveList;
		}

		private BC4x0SlavesConfig[] UpdateConfigurationData(string segmentName, byte address, ref bool bNoSlavesConfigAvailable)
		{
			List<BC4x0SlavesConfig> slavesConfigSlotList = new List<BC4x0SlavesConfig>();

			// The configuration is requested by address with an empty name. A null result gives an
			// empty array and leaves the flag unchanged.
			TreeNodeInfo nodeRoot = this.ReportInfo.RecorderChannel.GetDiagnoseSlaveConfiguration(string.Empty, address);

			// Numbering starts at 2 and advances only when a row is kept, which happens when its
			// SlotNumber is 2 or more. For example, if the first node's row reports 2, it is kept
			// and the next node is built with 3. A row reporting 1 is dropped, and the counter
			// stays where it was.
			int slotCounter = 2;
			if (nodeRoot != null)
			{
				BC4x0SlavesConfig slavesConfigSlot;

				foreach (TreeNodeInfo node in nodeRoot.Nodes)
				{
					slavesConfigSlot = new BC4x0SlavesConfig(segmentName, this.ReportInfo.ChannelType, slotCounter, address,  node);

					if (slavesConfigSlot.SlotNumber >= 2)
					{
						bNoSlavesConfigAvailable = false;
						slotCounter++;
						slavesConfigSlotList.Add(slavesConfigSlot);
					}
				}
			}

			return slavesConfigSlotList.ToArray();
		}

		private BC4x0SlavesDiagnosis[] UpdateHistoryData(string segmentName, string slaveName, byte address, ref bool bNoSlavesDiagnosisAvailable)
		{
			List<BC4x0SlavesDiagnosis> slavesDiagnosisSlotList = new List<BC4x0SlavesDiagnosis>();

			// The system start time is passed to the history query along with the slave name and
			// address.
			DateTime systemStartTime = this.ReportInfo.RecorderChannel.GetSystemStartTimeReference();

			TreeNodeInfo[] nodesDiagnosisHistory = this.ReportInfo.RecorderChannel.GetDiagnoseSlaveHistory(slaveName, systemStartTime, address);

			// Rows follow the same rule: a row is kept when its Number is 2 or more. The counter
			// is passed by ref to UpdateHistoryMessages, so the message rows under a diagnosis
			// node continue the same sequence, and the next diagnosis row starts after them.
			int slotCounter = 2;
			BC4x0SlavesDiagnosis slavesDiagnosisNode;

			foreach (TreeNodeInfo historyNode in nodesDiagnosisHistory)
			{
				foreach (TreeNodeInfo nodeDiagnosis in historyNode.Nodes)
				{
					slavesDiagnosisNode = new BC4x0SlavesDiagnosis(segmentName, this.ReportInfo.ChannelType, slotCounter, address, nodeDiagnosis);

					if (slavesDiagnosisNode.Number >= 2)
					{
						bNoSlavesDiagnosisAvailable = false;
						slotCounter++;
						slavesDiagnosisSlotList.Add(slavesDiagnosisNode);

						if (nodeDiagnosis.Nodes.Count > 0)
						{
							slavesDiagnosisSlotList.AddRange(slavesDiagnosisNode.UpdateHistoryMessages(ref slotCounter, nodeDiagnosis, false));
						}
					}
				}
			}

			return slavesDiagnosisSlotList.ToArray();
		}

		/// <summary>
		/// Generates the report data
		/// </summary>
		private bool GenerateReportData()
		{
			// Show the waiting screen
			WaitingForm waitingForm = new WaitingForm(Translation.GeneratingMsg, Translation.GenerateReportDataMsg, Translation.BtnAbortText, BrandingSettings.Instance.GetBrandingLanguage().Icon, Images.bc_logo, 100, WaitingControlSelected.Progress);
			// The handler does the gathering on the waiting form's worker, and Start returns true
			// when the user aborted. DoEvents then processes window messages that queued up while
			// the form was running.
			waitingForm.WaitingProc += OnGenerateReportDataTask;
			bool bAbort = waitingForm.Start();
			Application.DoEvents();
			return (!bAbort);
		}

		/// <summary>
		/// Generate the report data
		/// </summary>
		/// <param name="sender">Sender object</param>
		/// <param name="e">WaitingEvent arguments</param>
		protected void OnGenerateReportDataTask(object sender, WaitingEventArgs e)
		{
			// The flag is reset first, so an aborted run or one with no slaves ends with no data
			// available.
			m_bIsDataAvailable = false;

			// Update BkgWorkerTask progress
			e.BkgWorkerTask.ReportProgress(20);

			// Update Report data
			UpdateReportData(ref e.IsAbort);

			// Update BkgWorkerTask progress
			e.BkgWorkerTask.ReportProgress(30);

			// Update BkgWorkerTask progress
			e.BkgWorkerTask.ReportProgress(50);

			// After an abort, the method returns before the availability check and the final
			// progress report.
			if (e.IsAbort)
			{
				return;
			}

			// Data counts as available only if at least one slave was collected across the network
			// data.
			if (m_networkData.Slaves.Length > 0)
			{
				m_bIsDataAvailable = true;
			}

			// Update BkgWorkerTask progress
			e.BkgWorkerTask.ReportProgress(100);
		}

		/// <summary>
		/// Clean up any resources being used
		/// </summary>
		/// <param name="disposing">signal for disposing</param>
		protected override void Dispose(bool disposing)
		{
			// components is disposed only when called from Dispose; the base class cleanup always
			// runs.
			if (disposing && (this.components != null))
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.chkSlaves = new System.Windows.Forms.CheckBox();
			this.chkSlaveConfiguration = new System.Windows.Forms.CheckBox();
			this.chkGetDiagnosis = new System.Windows.Forms.CheckBox();
			this.chkTotalRetries = new System.Windows.Forms.CheckBox();
			this.chkSegment = new System.Windows.Forms.CheckBox();
			this.chkMaster = new System.Windows.Forms.CheckBox();
			this.chkSlaveHistoricalDiagnosis = new System.Windows.Forms.CheckBox();
			this.gbAttachments = new System.Windows.Forms.GroupBox();
			this.tblAttachements = new System.Windows.Forms.TableLayoutPanel();
			this.chkSetParameters = new System.Windows.Forms.CheckBox();
			this.gbPrintingOptions = new System.Windows.Forms.GroupBox();
			this.tblUserData = new System.Windows.Forms.TableLayoutPanel();
			this.gbBusEvents = new System.Windows.Forms.GroupBox();
			this.tblBusEvents = new System.Windows.Forms.TableLayoutPanel();
			this.lblPrintingOptionsMsg = new System.Windows.Forms.Label();
			this.gbAttachments.SuspendLayout();
			this.tblAttachements.SuspendLayout();
			this.gbPrintingOptions.SuspendLayout();
			this.tblUserData.SuspendLayout();
			this.gbBusEvents.SuspendLayout();
			this.tblBusEvents.SuspendLayout();
			this.SuspendLayout();
			// 
			// chkSlaves
			// 
			this.chkSlaves.AutoSize = true;
			this.chkSlaves.Location = new System.Drawing.Point(0, 50);
			this.chkSlaves.Margin = new System.Windows.Forms.Padding(0, 0, 8, 8);
			this.chkSlaves.Name = "chkSlaves";
			this.chkSlaves.Size = new System.Drawing.Size(58, 17);
			this.chkSlaves.TabIndex = 14;
			this.chkSlaves.Text = "Slaves";
			this.chkSlaves.UseVisualStyleBackColor = true;
			// 
			// chkSlaveConfiguration
			// 
			this.chkSlaveConfiguration.AutoSize = true;
			this.chkSlaveConfiguration.Location = new System.Drawing.Point(0, 0);
			this.chkSlaveConfiguration.Margin = new System.Windows.Forms.Padding(0, 0, 8, 8);
			this.chkSlaveConfiguration.Name = "chkSlaveConfiguration";
			this.chkSlaveConfiguration.Size = new System.Drawing.Size(130, 17);
			this.chkSlaveConfiguration.TabIndex = 15;
			this.chkSlaveConfiguration.Text = "<Slave Configuration>";
			this.chkSlaveConfiguration.UseVisualStyleBackColor = true;
			// 
			// chkGetDiagnosis
			// 
			this.chkGetDiagnosis.AutoSize = true;
			this.chkGetDiagnosis.Location = new System.Drawing.Point(0, 25);
			this.chkGetDiagnosis.Margin = new System.Windows.Forms.Padding(0, 0, 8, 8);
			this.chkGetDiagnosis.Name = "chkGetDiagnosis";
			this.chkGetDiagnosis.Size = new System.Drawing.Size(104, 17);
			this.chkGetDiagnosis.TabIndex = 16;
			this.chkGetDiagnosis.Text = "<Get Diagnosis>";
			this.chkGetDiagnosis.UseVisualStyleBackColor = true;
			// 
			// chkTotalRetries
			// 
			this.chkTotalRetries.AutoSize = true;
			this.chkTotalRetries.Location = new System.Drawing.Point(0, 0);
			this.chkTotalRetries.Margin = new System.Windows.Forms.Padding(0, 0, 8, 8);
			this.chkTotalRetries.Name = "chkTotalRetries";
			this.chkTotalRetries.Size = new System.Drawing.Size(98, 17);
			this.chkTotalRetries.TabIndex = 15;
			this.chkTotalRetries.Text = "<Total Retries>";
			this.chkTotalRetries.UseVisualStyleBackColor = true;
			// 
			// chkSegment
			// 
			this.chkSegment.AutoSize = true;
			this.chkSegment.Location = new System.Drawing.Point(0, 0);
			this.chkSegment.Margin = new System.Windows.Forms.Padding(0, 0, 8, 8);
			this.chkSegment.Name = "chkSegment";
			this.chkSegment.Size = new System.Drawing.Size(68, 17);
			this.chkSegment.TabIndex = 13;
			this.chkSegment.Text = "Segment";
			this.chkSegment.UseVisualStyleBackColor = true;
			// 
			// chkMaster
			// 
			this.chkMaster.AutoSize = true;
			this.chkMaster.Location = new System.Drawing.Point(0, 25);
			this.chkMaster.Margin = new System.Windows.Forms.Padding(0, 0, 8, 8);
			this.chkMaster.Name = "chkMaster";
			this.chkMaster.Size = new System.Drawing.Size(58, 17);
			this.chkMaster.TabIndex = 12;
			this.chkMaster.Text = "Master";
			this.chkMaster.UseVisualStyleBackColor = true;
			// 
			// chkSlaveHistoricalDiagnosis
			// 
			this.chkSlaveHistoricalDiagnosis.AutoSize = true;
			this.chkSlaveHistoricalDiagnosis.Location = new System.Drawing.Point(0, 25);
			this.chkSlaveHistoricalDiagnosis.Margin = new System.Windows.Forms.Padding(0, 0, 8, 8);
			this.chkSlaveHistoricalDiagnosis.Name = "chkSlaveHistoricalDiagnosis";
			this.chkSlaveHistoricalDiagnosis.Size = new System.Drawing.Size(160, 17);
			this.chkSlaveHistoricalDiagnosis.TabIndex = 16;
			this.chkSlaveHistoricalDiagnosis.Text = "<Slave Historical Diagnosis>";
			this.chkSlaveHistoricalDiagnosis.UseVisualStyleBackColor = true;
			// 
			// gbAttachments
			// 
			this.gbAttachments.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.gbAttachments.Controls.Add(this.tblAttachements);
			this.gbAttachments.Location = new System.Drawing.Point(8, 267);
			this.gbAttachments.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
			this.gbAttachments.Name = "gbAttachments";
			this.gbAttachments.Padding = new System.Windows.Forms.Padding(8, 8, 8, 8);
			this.gbAttachments.Size = new System.Drawing.Size(451, 89);
			this.gbAttachments.TabIndex = 21;
			this.gbAttachments.TabStop = false;
			this.gbAttachments.Text = "<Attachments>";
			// 
			// tblAttachements
			// 
			this.tblAttachements.AutoSize = true;
			this.tblAttachements.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.tblAttachements.ColumnCount = 1;
			this.tblAttachements.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tblAttachements.Controls.Add(this.chkSlaveConfiguration, 0, 0);
			this.tblAttachements.Controls.Add(this.chkSlaveHistoricalDiagnosis, 0, 1);
			this.tblAttachements.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tblAttachements.Location = new System.Drawing.Point(8, 21);
			this.tblAttachements.Name = "tblAttachements";
			this.tblAttachements.RowCount = 2;
			this.tblAttachements.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tblAttachements.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tblAttachements.Size = new System.Drawing.Size(435, 60);
			this.tblAttachements.TabIndex = 17;
			// 
			// chkSetParameters
			// 
			this.chkSetParameters.AutoSize = true;
			this.chkSetParameters.Location = new System.Drawing.Point(0, 50);
			this.chkSetParameters.Margin = new System.Windows.Forms.Padding(0, 0, 8, 8);
			this.chkSetParameters.Name = "chkSetParameters";
			this.chkSetParameters.Size = new System.Drawing.Size(110, 17);
			this.chkSetParameters.TabIndex = 17;
			this.chkSetParameters.Text = "<Set Parameters>";
			this.chkSetParameters.UseVisualStyleBackColor = true;
			// 
			// gbPrintingOptions
			// 
			this.gbPrintingOptions.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.gbPrintingOptions.Controls.Add(this.tblUserData);
			this.gbPrintingOptions.Controls.Add(this.gbBusEvents);
			this.gbPrintingOptions.Controls.Add(this.gbAttachments);
			this.gbPrintingOptions.Controls.Add(this.lblPrintingOptionsMsg);
			this.gbPrintingOptions.Location = new System.Drawing.Point(8, 8);
			this.gbPrintingOptions.Margin = new System.Windows.Forms.Padding(0, 0, 0, 8);
			this.gbPrintingOptions.Name = "gbPrintingOptions";
			this.gbPrintingOptions.Padding = new System.Windows.Forms.Padding(0, 0, 0, 0);
			this.gbPrintingOptions.Size = new System.Drawing.Size(467, 364);
			this.gbPrintingOptions.TabIndex = 13;
			this.gbPrintingOptions.TabStop = false;
			this.gbPrintingOptions.Text = "<Printing Options>";
			// 
			// tblUserData
			// 
			this.tblUserData.AutoSize = true;
			this.tblUserData.ColumnCount = 1;
			this.tblUserData.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tblUserData.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
			this.tblUserData.Controls.Add(this.chkSegment, 0, 0);
			this.tblUserData.Controls.Add(this.chkMaster, 0, 1);
			this.tblUserData.Controls.Add(this.chkSlaves, 0, 2);
			this.tblUserData.Location = new System.Drawing.Point(8, 62);
			this.tblUserData.Name = "tblUserData";
			this.tblUserData.RowCount = 3;
			this.tblUserData.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tblUserData.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tblUserData.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tblUserData.Size = new System.Drawing.Size(451, 87);
			this.tblUserData.TabIndex = 25;
			// 
			// gbBusEvents
			// 
			this.gbBusEvents.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.gbBusEvents.Controls.Add(this.tblBusEvents);
			this.gbBusEvents.Location = new System.Drawing.Point(8, 149);
			this.gbBusEvents.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
			this.gbBusEvents.Name = "gbBusEvents";
			this.gbBusEvents.Padding = new System.Windows.Forms.Padding(8, 8, 8, 8);
			this.gbBusEvents.Size = new System.Drawing.Size(451, 118);
			this.gbBusEvents.TabIndex = 23;
			this.gbBusEvents.TabStop = false;
			this.gbBusEvents.Text = "<Bus Events>";
			// 
			// tblBusEvents
			// 
			this.tblBusEvents.AutoSize = true;
			this.tblBusEvents.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.tblBusEvents.ColumnCount = 1;
			this.tblBusEvents.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tblBusEvents.Controls.Add(this.chkTotalRetries, 0, 0);
			this.tblBusEvents.Controls.Add(this.chkSetParameters, 0, 2);
			this.tblBusEvents.Controls.Add(this.chkGetDiagnosis, 0, 1);
			this.tblBusEvents.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tblBusEvents.Location = new System.Drawing.Point(8, 21);
			this.tblBusEvents.Margin = new System.Windows.Forms.Padding(8, 8, 8, 8);
			this.tblBusEvents.Name = "tblBusEvents";
			this.tblBusEvents.RowCount = 3;
			this.tblBusEvents.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tblBusEvents.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tblBusEvents.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tblBusEvents.Size = new System.Drawing.Size(435, 89);
			this.tblBusEvents.TabIndex = 18;
			// 
			// lblPrintingOptionsMsg
			// 
			this.lblPrintingOptionsMsg.Location = new System.Drawing.Point(8, 20);
			this.lblPrintingOptionsMsg.Name = "lblPrintingOptionsMsg";
			this.lblPrintingOptionsMsg.Size = new System.Drawing.Size(451, 42);
			this.lblPrintingOptionsMsg.TabIndex = 0;
			this.lblPrintingOptionsMsg.Text = "<Printing selection message>";
			// 
			// BC4x0SettingsControl
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
			this.Controls.Add(this.gbPrintingOptions);
			this.Name = "BC4x0SettingsControl";
			this.Size = new System.Drawing.Size(484, 380);
			this.gbAttachments.ResumeLayout(false);
			this.gbAttachments.PerformLayout();
			this.tblAttachements.ResumeLayout(false);
			this.tblAttachements.PerformLayout();
			this.gbPrintingOptions.ResumeLayout(false);
			this.gbPrintingOptions.PerformLayout();
			this.tblUserData.ResumeLayout(false);
			this.tblUserData.PerformLayout();
			this.gbBusEvents.ResumeLayout(false);
			this.gbBusEvents.PerformLayout();
			this.tblBusEvents.ResumeLayout(false);
			this.tblBusEvents.PerformLayout();
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// tblBusEvents inside gbBusEvents holds the total-retries, get-diagnosis and
		/// set-parameters boxes. tblAttachements inside gbAttachments holds the two slave
		/// attachment boxes. tblUserData holds the segment, master and slaves boxes.
		/// </summary>
		private System.Windows.Forms.GroupBox gbBusEvents;
		private System.Windows.Forms.CheckBox chkGetDiagnosis;
		private System.Windows.Forms.CheckBox chkTotalRetries;
		private System.Windows.Forms.CheckBox chkSetParameters;
		private System.Windows.Forms.GroupBox gbAttachments;
		private System.Windows.Forms.CheckBox chkSlaveHistoricalDiagnosis;
		private System.Windows.Forms.CheckBox chkSlaveConfiguration;
		private System.Windows.Forms.CheckBox chkSlaves;
		private System.Windows.Forms.CheckBox chkSegment;
		private System.Windows.Forms.CheckBox chkMaster;
		private System.Windows.Forms.Label lblPrintingOptionsMsg;
		private System.Windows.Forms.TableLayoutPanel tblUserData;
		private System.Windows.Forms.TableLayoutPanel tblBusEvents;
		private System.Windows.Forms.TableLayoutPanel tblAttachements;
		/// <summary>
		/// Printing options control
		/// </summary>
		protected System.Windows.Forms.GroupBox gbPrintingOptions;
	}
}
