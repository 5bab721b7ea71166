/*
 * Holds the measurements read from a tool, checks the user's import and delete choices, and passes
 * the chosen ones to an upload manager. The constructor asks the manager for the list once and
 * keeps it. Each measurement is read through IMeasurement: its Action flags say whether to import
 * or delete it, and its Type decides which checks apply. AllMeasurementsValid and
 * AreUploadChoicesValid run before StartUpload, and AreUploadChoicesValid may show message boxes
 * or a dialog. StartUpload and StopUpload forward to the same manager and tool. The BC600 subclass
 * fixes T to Measurement and keeps the base behaviour.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Text;
using TorsaZo.Core;
using TorsaZo.Core.Recorder;
using TorsaZo.Core.Forms;
using TorsaZo.Core.UploadMeasurements;
using TorsaZo.Configuration.Definitions;
using TorsaZo.Configuration;
using System.Windows.Forms;
using TorsaZo.Resources;
using System.IO;
using System.Windows.Forms.VisualStyles;

namespace TorsaZo.Wrappers.UploadMeasurements
{
    /// <summary>
    /// Generic over the measurement type, but the methods use the elements through IMeasurement.
    /// Elements that do not implement it are skipped or rejected, depending on the method.
    /// </summary>
    public class UploadMeasurementViewModel<T> : IUploadMeasurementViewModel<T>
    {
        protected List<T> m_measurements;
        protected IUploadManager<T> m_importManager;
        protected Tool m_tool;
        protected int m_DeletedMeasCount;
        protected int m_ImportedMeasCount;

		public UploadMeasurementViewModel(Tool tool, IUploadManager<T> importManager)
        {
            m_tool = tool;
            m_importManager = importManager;
			try
			{
				// If reading the list fails, the error is shown and m_measurements is left empty.
				m_measurements = importManager.GetMeasurementList(tool);
			}
			catch (Exception ex)
			{
				// The full exception text, with its stack trace, is shown to the user before
				// falling back to an empty list.
				MessageBox.Show(ex.ToString());
				m_measurements = new List<T>();
			}
        }

        public List<T> Measurements
        {
            get { return m_measurements; }
        }

		/// <summary>
		/// Static in a generic class, so each closed type, such as the Measurement version, has its
		/// own copy of this flag.
		/// </summary>
		public static bool IsOpen = false;
		
		public string ActiveDevice
		{
			get
			{
				// Returns an empty string instead of throwing when there is no tool or the tool
				// has no device descriptor.
				if (m_tool != null && m_tool.DeviceDescriptor != null)
				{
					// The device id is turned into a type name by the configuration, so the text
					// comes from there and not from the tool.
					return TorsaZoConfiguration.GetDeviceIdTypeName (m_tool.DeviceDescriptor.DeviceId);
				}
				return string.Empty;
			}
		}

		public string SerialNumber
		{
			get
			{
				if (m_tool != null && m_tool.DeviceDescriptor != null)
				{
					return m_tool.DeviceDescriptor.SerialDeviceNumber.ToString();
				}
				return string.Empty;
			}
		}

        public Tool Tool
        {
            get { return m_tool; }
        }

        public int DeletedMeasCount
        {
            get { return m_DeletedMeasCount; }
        }

        public int ImportedMeasCount
        {
            get { return m_ImportedMeasCount; }
        }

        #region IUploadMeasurementViewModel Members

        /// <summary>
        /// Runs on the BackgroundWorker thread that the caller supplies, and passes the worker and
        /// its event args on to the manager.
        /// </summary>
        public virtual void StartUpload(System.ComponentModel.BackgroundWorker worker, System.ComponentModel.DoWorkEventArgs e)
        {
            // The counters are reset on each call, so they describe only the latest upload.
            m_DeletedMeasCount = 0;
            m_ImportedMeasCount = 0;
            List<T> activeMeasurements = new List<T>();
            foreach (T measurement in m_measurements)
            {
                IMeasurement item = measurement as IMeasurement;
                if (item != null)
                {
                    // Only items that are active and have some action are reset to the initial
                    // status and uploaded. Items with no action, or inactive items, keep their
                    // status.
                    if (item.IsActive && item.Action != MeasurementActionType.None)
                    {
                        item.Status = MeasurementStatus.UplMeasDlgMeasurementStatusInit;
                        activeMeasurements.Add(measurement);
                    }

                    // The counts cover every IMeasurement item, whether active or not. An item
                    // with both Import and Delete set adds one to each count.
                    if ((item.Action & MeasurementActionType.Import) == MeasurementActionType.Import)
                    {
                        m_ImportedMeasCount++;
                    }

                    if ((item.Action & MeasurementActionType.Delete) == MeasurementActionType.Delete)
                    {
                        m_DeletedMeasCount++;
                    }
                }
            }

            // The manager is not called when nothing is active, so the worker then finishes
            // without uploading.
            if (activeMeasurements.Count > 0)
            {
                m_importManager.StartUpload(m_tool, activeMeasurements.ToArray(), worker, e);
            }
        }

        public void StopUpload()
        {
            m_importManager.StopUpload();
        }

        /// <summary>
        /// Returns false if two quick imports target the same network/project/location key, or if
        /// the user cancels the overwrite dialog. Otherwise it returns true.
        /// </summary>
        public virtual bool AreUploadChoicesValid()
        {
            List<IMeasurement> overWrittenMeas = new List<IMeasurement>();
            Dictionary<string, List<IMeasurement>> measForPlausibilityTest = new Dictionary<string, List<IMeasurement>>();
            string networkPath;

            foreach (var measurement in m_measurements)
            {
                IMeasurement item = measurement as IMeasurement;
                if ((item.Type == MeasurementType.Quick) && ((item.Action & MeasurementActionType.Import) == MeasurementActionType.Import))
                {
                    // Builds the plausibility key, for example "Net1/ProjA/L7". If there is no
                    // network, the first part is empty, giving "/ProjA/L7".
                    networkPath = string.Format("{0}/{1}/{2}", item.Network != null ? item.Network.Name : "", item.ProjectName, item.TestLocation.Designation);

                    #region Check for QL-Values
                    bool hasQLValues = false;
                    try
                    {
						// The QL check runs only when the network's upload file exists on disk.
						// Otherwise hasQLValues stays false.
						if (item.TestLocation != null && item.Network != null && File.Exists(item.Network.UploadFilePath))
                        {
                            // The upload file is opened through the default tool's recorder
                            // manager, not through m_tool.
                            IRecorderChannel recorderChannel = ToolsManager.Instance.DefaultTool.RecorderManager.GetRecorderChannel
                                    (item.Network.UploadFilePath);
                            if (recorderChannel != null)
                            {
                                recorderChannel.Network = item.Network;
                                recorderChannel.ChannelDefinition = TorsaZoConfiguration.Core.GetChannelDefinition(DEVICE_CHANNEL_TYPE.DP);
                                // The snapshot has to load first. The measuring point list is read
                                // only after LoadSnapshot returns a header.
                                DiagnoseSnapshotHeader header = ((IRecorderChannelDiagnose)recorderChannel).LoadSnapshot();
                                if (header != null)
                                {
                                    if (recorderChannel.MeasPointList != null)
                                    {
                                        // Matches the measuring point by designation, ignoring
                                        // case, so "L7" and "l7" are the same point.
                                        MeasuringPointInformation testLocation = recorderChannel.MeasPointList.Find(
                                            testLocLookup => testLocLookup.Designation.ToLower() ==
                                                             item.TestLocation.Designation.ToLower());
                                        if (testLocation != null)
                                        {
                                            hasQLValues = testLocation.IsQLMeasured;
                                        }
                                    }
                                }
                                ((IDisposable)recorderChannel).Dispose();
                            }
                        }
                    }
                    catch
                    {
                    }
                    // A quick measurement counts as an overwrite only when its location already
                    // has QL values. Any exception above leaves this false and is swallowed.
                    if (hasQLValues)
                    {
                        overWrittenMeas.Add(item);
                    }
                    #endregion

                    if (!measForPlausibilityTest.ContainsKey(networkPath))
                    {
                        measForPlausibilityTest.Add(networkPath, new List<IMeasurement>());
                    }
                    measForPlausibilityTest[networkPath].Add(item);
                }

                // For trend and cable imports, an overwrite is a file with the same upload file
                // name already in the network's trends or cables directory.
                if (item.Type == MeasurementType.Trend)
                {
                    if ((item.Action & MeasurementActionType.Import) == MeasurementActionType.Import)
                    {
                        string tmpExportDatIExists =
                            Path.Combine(item.Network.TrendsDirectory.DirectoryInfo.FullName, item.UploadFileName);
                        if (File.Exists(tmpExportDatIExists))
                        {
                            overWrittenMeas.Add(item);
                        }
                    }
                }
                if (item.Type == MeasurementType.Cable)
                {
                    if ((item.Action & MeasurementActionType.Import) == MeasurementActionType.Import)
                    {
                        string tmpCableAnalyzerExists =
                            Path.Combine(item.Network.CablesDirectory.DirectoryInfo.FullName, item.UploadFileName);
                        if (File.Exists(tmpCableAnalyzerExists))
                        {
                            overWrittenMeas.Add(item);
                        }
                    }
                }
            }
            // Duplicate targets are checked before overwrites. If they fail, the error is shown
            // and the overwrite dialog never appears.
            string plausibilityMsg = ComposePlausibilityMessage(measForPlausibilityTest);
            if (plausibilityMsg != string.Empty)
            {
                MessageBox.Show(Translation.UplMeasDlgPlausibilityMsgFormat(plausibilityMsg), Translation.MsgErrorCaption);
                return false;
            }
            Dictionary<string, string> overWriteMsg = ComposeOverwriteMessage(overWrittenMeas);
            if (overWriteMsg.Count > 0)
            {
                // The dialog lists each file that would be overwritten. Cancel aborts, and the
                // form is disposed on every path through the finally block.
                MessageFormatForm form = new MessageFormatForm();
                try
                {
                    form.LoadData(overWriteMsg);
                    if (form.ShowDialog() == DialogResult.Cancel)
                    {
                        return false;
                    }
                }
                finally
                {
                    if (form != null) form.Dispose();
                }
            }
            return true;
        }

        /// <summary>
        /// Returns -1 if the selection is valid, otherwise the index
        /// of the first measurement that is invalid or, if nothing is
        /// selected, the index of the first unselected measurement.
        /// </summary>
        /// <returns></returns>
        public virtual int AllMeasurementsValid()
        {
            // Remembers the index of the first item with neither Import nor Delete set. It is
            // returned only if no item at all is selected.
            int firstInvalidNetwork = -1;
            bool isSelected = false;

            for (int i = 0; i < m_measurements.Count; ++i)
            {
                T tmp = m_measurements[i];
                IMeasurement item = tmp as IMeasurement;
                // Since && binds tighter than ||, this reads: the item is not an IMeasurement, or
                // it is marked for import but lacks a network or test location. Such an item is
                // returned at once.
                if ((item == null) ||
                    ((item.Action & MeasurementActionType.Import) == MeasurementActionType.Import) &&
                    ((item.Network == null) || (item.TestLocation == null))
                ) 
                {
                    return i;
                }
                if ((item.Action & MeasurementActionType.Import) == MeasurementActionType.Import ||
                    (item.Action & MeasurementActionType.Delete) == MeasurementActionType.Delete
                   )
                {
                    isSelected = true;
                }
                else if (firstInvalidNetwork == -1)
                {
                    firstInvalidNetwork = i;
                }
            }
            // Example: actions [None, None] give 0, and [None, Import] give -1. An empty list also
            // gives -1.
            if (!isSelected)
                return firstInvalidNetwork;
            return -1;
        }

        /// <summary>
        /// Each key with more than one measurement adds their names, separated by commas, followed
        /// by the key. Two items A and B under "N/P/L" give "A, B:   N/P/L". Groups are joined one
        /// after another, and an empty result means every key is unique.
        /// </summary>
        protected string ComposePlausibilityMessage(Dictionary<string, List<IMeasurement>> measForPlausibilityTest)
        {
            StringBuilder plausibilityMsgStr = new StringBuilder();
            foreach (KeyValuePair<string, List<IMeasurement>> pair in measForPlausibilityTest)
            {
                if (pair.Value.Count > 1)
                {
                    for (int j = 0; j < pair.Value.Count; ++j)
                    {
                        IMeasurement tmp = pair.Value[j];
                        // Null entries are left out of the name list.
                        if (tmp != null)
                        {
                            plausibilityMsgStr.AppendFormat("{0}{1}", tmp.Name, j == (pair.Value.Count - 1) ? ":   " : ", ");
                        }
                    }
                    plausibilityMsgStr.Append(pair.Key);
                }
            }
            return plausibilityMsgStr.ToString();
        }

        /// <summary>
        /// Builds a map from measurement name to a display path for the overwrite dialog. If two
        /// items share a name, the first one is kept.
        /// </summary>
        protected Dictionary<string, string> ComposeOverwriteMessage(List<IMeasurement> measOverwitenTest)
        {
            Dictionary<string, string> msg = new Dictionary<string, string>();
            foreach (var measurement in measOverwitenTest)
            {
                T tl = (T)measurement;
                IMeasurement item = tl as IMeasurement;
                if (item != null)
                {
                    switch (item.Type)
                    {
                        case MeasurementType.Quick:
                            if (!msg.ContainsKey(item.Name))
                            {
                                // For quick measurements the path ends in "last" plus the DP
                                // channel's network-state file extension, followed by the test
                                // location in parentheses.
                                ChannelDefinition chanDef = TorsaZoConfiguration.Core.GetChannelDefinition(DEVICE_CHANNEL_TYPE.DP);
                                string extMeasfile = chanDef.NetworkStateFileExtension;

                                msg.Add(item.Name,
                                    string.Format(" {0}\\{1}\\{2}\\{3} ({4})",
                                    item.ProjectName,
                                    item.Network.Name,
                                    Translation.PrjTabSnapshotsNodeTxt,
                                    string.Format("last{0}", extMeasfile),
                                    item.TestLocation.Designation));
                            }
                            break;
                        case MeasurementType.Trend:
                            if (!msg.ContainsKey(item.Name))
                            {
                                msg.Add(item.Name,
                                    string.Format(" {0}\\{1}\\{2}\\{3}",
                                    item.ProjectName,
                                    item.Network.Name,
                                    Translation.PrjTabTrendsNodeTxt,
                                    item.UploadFileName));
                            }
                            break;
                        case MeasurementType.Cable:
                            if (!msg.ContainsKey(item.Name))
                            {
                                msg.Add(item.Name,
                                    string.Format(" {0}\\{1}\\{2}\\{3}",
                                    item.ProjectName,
                                    item.Network.Name,
                                    Translation.PrjTabCablesNodeTxt,
                                    item.UploadFileName));
                            }
                            break;
                    }
                }
            }
            return msg;
        }


        /// <summary>
        /// Uses a hard cast, so every element must implement IMeasurement. Any Action other than
        /// None, including Delete only, counts as selected.
        /// </summary>
        public bool IsAnyMeasurementSelected()
        {
            return Measurements.Exists(measurement => ((IMeasurement) measurement).Action != MeasurementActionType.None);
        }
        #endregion
    }

    /// <summary>
    /// Binds the generic view model to Measurement. Its overrides only call the base class, so
    /// behaviour matches UploadMeasurementViewModel&lt;Measurement&gt;.
    /// </summary>
    public class BC600UploadMeasurementViewModel : UploadMeasurementViewModel<Measurement>
    {
        public BC600UploadMeasurementViewModel(Tool tool, IUploadManager<Measurement> importManager)
            : base(tool, importManager)
        {
        }

        public override void StartUpload(BackgroundWorker worker, DoWorkEventArgs e)
        {
            base.StartUpload(worker, e); 
        }

        public override bool AreUploadChoicesValid()
        {
            return base.AreUploadChoicesValid();
        }
    }
}
