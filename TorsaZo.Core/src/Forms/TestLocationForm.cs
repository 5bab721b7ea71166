using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using TorsaZo.Core.Recorder;
using TorsaZo.Core.UploadMeasurements;
using TorsaZo.Resources;
using Calrito.Controls;
using TorsaZo.Configuration;
using TorsaZo.Configuration.Definitions;

namespace TorsaZo.Core.Forms
{
    /// <summary>
    /// Dialog used to select an existing test location from recorder data or create a new one
    /// </summary>
    public partial class TestLocationForm : BaseOkCancelForm
    {
        /// <summary>
        /// recorder channel
        /// </summary>
        private IRecorderChannel m_recChannel;

        /// <summary>
        /// copy of list of measurements from network
        /// </summary>
        private readonly CustomBindingList<MeasuringPointInformation> m_measuringPointListCopy;

        /// <summary>
        /// copy of list of measurements used for Snapshot backup
        /// </summary>
        private readonly CustomBindingList<MeasuringPointInformation> m_bkpMeasuringPointListCopy;

        /// <summary>
        /// Form mode
        /// </summary>
        private TestLocMode m_testLocMode;

        /// <summary>
        /// Indicates if the user is allowed to edit data in recorder
        /// </summary>
        private bool m_canEditRecorderData;

        /// <summary>
        /// Default constructor
        /// </summary>
        public TestLocationForm()
        {
            InitializeComponent();
            // The working list receives the user's edits, and the backup keeps the loaded state so
            // deletions can be detected on validation.
            m_measuringPointListCopy = new CustomBindingList<MeasuringPointInformation>();
            m_bkpMeasuringPointListCopy = new CustomBindingList<MeasuringPointInformation>();
            // Applies the system menu font size once at construction, after the designer has set
            // the controls.
            SystemFontChanged();
        }

        /// <summary>
        /// Test location selected
        /// </summary>
        public MeasuringPointInformation TestLocation
        {
            get
            {
                return measuringPointListEditor.SelectedMeasuringInformation;
            }
            set
            {
                measuringPointListEditor.SelectedMeasuringInformation = value;
            }
        }

        /// <summary>
        /// Test location list selected
        /// </summary>
        public CustomBindingList<MeasuringPointInformation> MeasuringPointList
        {
            get
            {
                // This is the working list shown in the editor, not the recorder's own list.
                return m_measuringPointListCopy;
            }
        }

        /// <summary>
        /// Indicates if the user can edit data from recorder
        /// </summary>
        public bool CanEditRecorderData
        {
            get
            {
                return m_canEditRecorderData;
            }
            set
            {
                m_canEditRecorderData = value;
                // Keeps the editor's editability in step with the flag. Initialization can
                // override it later.
                measuringPointListEditor.IsEditable = m_canEditRecorderData;
            }
        }

        /// <summary>
        /// Id of the selected test location
        /// </summary>
        public ushort SelectedMeasPointId
        {
            get
            {
                return measuringPointListEditor.SelectedMesPointId;
            }
        }

        /// <summary>
        /// Test location list selected
        /// </summary>
        public CustomBindingList<MeasuringPointInformation> MeasPointList
        {
            get
            {
                // Returns the same list as MeasuringPointList, so changes through either property
                // are shared.
                return m_measuringPointListCopy;
            }
        }

        /// <summary>
        /// Validates the Fields, if the check if valid
        /// </summary>
        public override bool ValidateFields()
        {
            if (!measuringPointListEditor.ValidateFields())
                return false;
            
            // A deletion is any backup entry whose Designation no longer appears in the edited
            // list. Entries with an empty Designation never count as a match, so a location whose
            // name was cleared is also treated as deleted.
            bool hasDeleted = false;

            m_bkpMeasuringPointListCopy.ItemList.ForEach(delegate(MeasuringPointInformation bkpMP)
                                                             {
                                                                 if (!m_measuringPointListCopy.ItemList.Exists(delegate(MeasuringPointInformation mp)
                                                                                                          {
                                                                                                              return !string.IsNullOrEmpty(mp.Designation) && mp.Designation == bkpMP.Designation;
                                                                                                          }))
                                                                 {
                                                                     hasDeleted = true;
                                                                 }
                                                             });
            if (hasDeleted)
            {
                // Answering No keeps the dialog open with the edits intact. The base validation
                // runs only after the user confirms or when nothing was deleted.
                if (MessageBox.Show(Resources.Translation.MsgTestLocationsDeleted, Resources.Translation.StgFrmMsgAttention, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                    return false;
            }

            return base.ValidateFields();
        }

        /// <summary>
        /// Force font change
        /// </summary>
        protected override void SystemFontChanged()
        {
            // Keeps the form's font face and style but follows the system menu font size.
            Font = new Font(Font.Name, SystemFonts.MenuFont.Size, Font.Style);
        }
        
        /// <summary>
        /// Initialize Selection form
        /// </summary>
        /// <param name="network">Network information</param>
        public void InitializeNetworkEditMode(Network network)
        {
            // Edit mode reuses select mode with no data type and no preselected location, then
            // switches the mode. Translate and the Shown handler depend on that mode.
            InitializeNetworkSelectMode(network, MeasurementType.NoData);
            m_testLocMode = TestLocMode.Edit;
        }

        /// <summary>
        /// Initialize Selection form
        /// </summary>
        /// <param name="network">Network information</param>
        public void InitializeNetworkSelectMode(Network network, MeasurementType measurementType, MeasuringPointInformation usedTestLocation = null, bool isTLFromDevice = false)
        {
            // Set before anything else, so a later InitializeNetworkEditMode call can override it.
            m_testLocMode = TestLocMode.Select;
            if (network.ParentProject != null)
            {
                txtProjectName.Text = network.ParentProject.Name;
            }
            else
            {
                // The same placeholder is used by SetSelectProjectName for an empty name.
                txtProjectName.Text = "-"; /* default form value */
            }
            txtNetworkName.Text = network.Name;

            ChannelDefinition channelDefinition =
                TorsaZoConfiguration.Core.GetChannelDefinition(DEVICE_CHANNEL_TYPE.DP);

            string networkStateExtension = channelDefinition.NetworkStateFileExtension;

            /* Get the states files in network directory */
            var lastStateFiles = DiagnoseUtils.GetLastSnaphotFiles(network, networkStateExtension);

            string lastStateFileName = String.Empty;
            if ((lastStateFiles != null) && (lastStateFiles.Length > 0))
            {
                // Only the first file returned is used as the last snapshot.
                lastStateFileName = lastStateFiles[0].FullName;
            }

            /* Always try to load last network state file before specify no recorder or no measurements in network info */
            m_recChannel = ToolsManager.Instance.DefaultTool.RecorderManager.GetRecorderChannel(lastStateFileName);
            
            if (m_recChannel != null)
            {
                m_recChannel.Network = network;
                m_recChannel.ChannelDefinition = channelDefinition;
                m_recChannel.LoadSnapshot();
                
                /* Reload values from device if list of measurement points is null or empty */
                if ((m_recChannel.MeasPointList == null) || (m_recChannel.MeasPointList.Count == 0))
                {
                    m_recChannel.RefreshChannelData();
                }

                foreach(MeasuringPointInformation measuringPointInformation in m_recChannel.MeasPointList)
                {
                    MeasuringPointInformation mPoint = measuringPointInformation;
                    // When the caller's location has the same Id and did not come from the device,
                    // the caller's version replaces the snapshot entry. Both lists get separate
                    // clones, so edits to the working list never reach the backup or the source
                    // objects.
                    if (usedTestLocation != null && mPoint.Id == usedTestLocation.Id && !isTLFromDevice)
                    {
                        m_measuringPointListCopy.Add(usedTestLocation.Clone());
                        m_bkpMeasuringPointListCopy.Add(usedTestLocation.Clone());
                    }
                    else
                    {
                        m_measuringPointListCopy.Add(mPoint.Clone());
                        m_bkpMeasuringPointListCopy.Add(mPoint.Clone());
                    }
                }

                bool extendList = false;
                int i;
                // Finds the grid row to select. The loop stops at the first entry whose Id differs
                // from usedTestLocation, so with no usedTestLocation it stops at i = 0. extendList
                // is set only when every entry has that Id, and the selection then moves one row
                // past the end. Example: with 3 entries that all match, i ends at 2 and row 3 is
                // selected. With an empty list the loop never runs and row 0 is selected.
                for (i = 0; i < m_recChannel.MeasPointList.Count; i++)
                {
                    bool criteria = true;
                    if (usedTestLocation != null)
                    {
                        MeasuringPointInformation mPoint = m_recChannel.MeasPointList[i];
                        if (usedTestLocation.Id == mPoint.Id)
                        {
                            criteria = false;
                        }
                    }

                    if (criteria)
                        break;

                    if (i == m_recChannel.MeasPointList.Count - 1)
                    {
                        extendList = true;
                        break;
                    }
                }

               
                measuringPointListEditor.Initialize(m_recChannel.StationInfoList, m_measuringPointListCopy);
                // The editor is made editable here regardless of CanEditRecorderData.
                measuringPointListEditor.IsEditable = true;
                measuringPointListEditor.SelectGridRow(extendList ? i + 1 : i);
            }
        }

        public void SetSelectProjectName(string selectedProjectName)
        {
            txtProjectName.Text = String.IsNullOrEmpty(selectedProjectName) ? "-" : selectedProjectName;
        }

        /// <summary>
        /// Initialize Selection form
        /// </summary>
        /// <param name="recorderChannel">recorder data</param>
        public void InitializeNetworkEditMode(IRecorderChannel recorderChannel, List<MeasuringPointInformation> usedTestLocations)
        {
            m_testLocMode = TestLocMode.Edit;
            Network network = recorderChannel.Network;
            if (network.ParentProject != null)
            {
                txtProjectName.Text = network.ParentProject.Name;
            }
            else 
            {
                txtProjectName.Text = "-"; /* default form value */
            }
            txtNetworkName.Text = network.Name;

            ChannelDefinition channelDefinition =
                TorsaZoConfiguration.Core.GetChannelDefinition(DEVICE_CHANNEL_TYPE.DP);

            string networkStateExtension = channelDefinition.NetworkStateFileExtension;

            /* Get the states files in network directory */
            var lastStateFiles = DiagnoseUtils.GetLastSnaphotFiles(network, networkStateExtension);

            string lastStateFileName = String.Empty;
            if ((lastStateFiles != null) && (lastStateFiles.Length > 0))
            {
                lastStateFileName = lastStateFiles[0].FullName;
            }

            /* Always try to load last network state file before specify no recorder or no measurements in network info */
            m_recChannel = ToolsManager.Instance.DefaultTool.RecorderManager.GetRecorderChannel(lastStateFileName);

            if (m_recChannel != null)
            {
                m_recChannel.Network = network;
                m_recChannel.ChannelDefinition = channelDefinition;
                m_recChannel.LoadSnapshot();

                /* Refresh list of measurements points if the snapshot holds none */
                if ((m_recChannel.MeasPointList == null) || (m_recChannel.MeasPointList.Count == 0))
                {
                    m_recChannel.RefreshChannelData();

                    /* Just copy the network measurement list to the snapshot object */
                    m_recChannel.StationInfoList.Clear();
                    m_recChannel.StationInfoList.AddRange(recorderChannel.StationInfoList);

                    m_recChannel.SaveSnapshot(false);
                }
                else 
                {
                    /* Just copy the network measurement list to the snapshot object */
                    m_recChannel.StationInfoList.Clear();
                    m_recChannel.StationInfoList.AddRange(recorderChannel.StationInfoList);
                }

                /* Receives n measurement points to show in recorder and after to be added to the bus */
                foreach (MeasuringPointInformation measPoint in usedTestLocations)
                {
                    m_measuringPointListCopy.Add(measPoint.Clone());
                    m_bkpMeasuringPointListCopy.Add(measPoint.Clone());
                }

                measuringPointListEditor.Initialize(m_recChannel.StationInfoList, m_measuringPointListCopy);
            }
        }

        /// <summary>
        /// Saves the changed measuring points to the snapshot, unless the dialog was cancelled,
        /// and releases the recorder channel
        /// </summary>
        private void HandleFormClosing()
        {
            if (m_recChannel != null)
            {
                // Nothing is written when the dialog was cancelled or the editor reports no
                // change. The working list, with any deletions, replaces the snapshot's measuring
                // points.
                if (measuringPointListEditor.IsChanged && DialogResult != DialogResult.Cancel)
                {
                    m_recChannel.SetMeasuringInformationList(m_measuringPointListCopy.ItemList);
                    m_recChannel.SaveSnapshot(false);
                }
                // The channel is released whether or not anything was saved. This runs from
                // Dispose, so it happens once the form itself is disposed.
                m_recChannel.Dispose();
            }
        }

        /// <summary>
        /// Translate UI
        /// </summary>
        public override void Translate()
        {
            base.Translate();

            // The title depends on the mode, so Translate has to run after one of the Initialize
            // methods.
            Text = m_testLocMode == TestLocMode.Edit ? Translation.EditTestLocDlgTitle : Translation.SelTestLocDlgTitle;
            gbNetwork.Text = Translation.SelTestLocDlgNetworkTxt;
            lblNetworkName.Text = Translation.SelTestLocDlgNetworkNameTxt;
            lblProjectName.Text = Translation.SelTestLocDlgProjectNameTxt;
            gbTestLocations.Text = Translation.SelTestLocDlgTestLocationsTxt;
        }

        /// <summary>
        /// Filter the MeasPointList, deleting all the list entry with wrong values
        /// </summary>
        public void FilterWrongEntries()
        {
            //Search entry with wrong information. The current "wrong" criteria, is empty designation
            CustomBindingList<MeasuringPointInformation> wrongEntries = new CustomBindingList<MeasuringPointInformation>();
            // Wrong entries are collected into a separate list first, because removing from
            // m_measuringPointListCopy while enumerating it would invalidate the enumeration.
            wrongEntries.ItemList.AddRange(m_measuringPointListCopy.ItemList.FindAll(mesPoint => string.IsNullOrEmpty(mesPoint.Designation)));

            foreach (var entry in wrongEntries.ItemList)
            {
                m_measuringPointListCopy.Remove(entry);
            }

        }

        private void measuringPointListEditor_DoubleClick(object sender, EventArgs e)
        {
        }

        private void TestLocationForm_Shown(object sender, EventArgs e)
        {
            if (m_testLocMode == TestLocMode.Edit)
            {
                // In edit mode the last row opens for editing once the form is visible.
                measuringPointListEditor.SelectLastRowInEdit();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Saving happens here, during disposal, so it sees the final DialogResult and the
                // edited list.
                HandleFormClosing();
            }

            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
