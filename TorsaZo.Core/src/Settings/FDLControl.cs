using System;
using System.Windows.Forms;
using TorsaZo.Core.CustomEventArgs;
using TorsaZo.Core.MultiLanguage;

namespace TorsaZo.Core.Settings
{
    /// <summary>
    /// Settings dialog UserControl for FDL controller.
    /// </summary>
    /// <remarks>
    /// Reference [coding conventions](Docs/Miscellaneous/CodingRules.md).
    /// </remarks>
    public partial class FDLControl : SettingsControl, IMultiLanguage
    {
        # region constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="FDLControl"/> class.
        /// </summary>
        public FDLControl()
        {
            this.InitializeComponent();
        }
        # endregion constructor

        # region private fields

        /// <summary>
        /// Update flag: If true, data source is updated, program is initializing
        /// </summary>
        private bool m_bUpdate = false;

        /// <summary>
        /// Data array holding ProtocolSetting data
        /// </summary>
        private ProtocolSettings m_dataArray;
        # endregion private fields

        # region implement IMultiLanguage members

        /// <summary>
        /// Refreshes multi-language controls of user-control and its children with current culture settings.
        /// </summary>
        public void Translate()
        {
            this.gbFrameTypesFDL.Text = Resources.Translation.StgFDLFrameTypes;
            // A group's caption is not part of its Controls collection, so it is set separately.
            ProtocolHelper.TranslateControls(this.gbFrameTypesFDL.Controls);
            this.gbServices.Text = Resources.Translation.StgFDLServices;
            ProtocolHelper.TranslateControls(this.gbServices.Controls);
        }
        # endregion implement IMultiLanguage members

        #region public methods
        /// <summary>
        /// Initialize the protocol data array, and link the GUI-checkboxes with their tag
        /// </summary>
        /// <param name="dataArray">Array of protocol settings</param>
        public void Initialize( ProtocolSettings dataArray )
        {
            m_dataArray = dataArray;
            // Tags are linked before the refresh so each checkbox carries its key by the time its
            // state is loaded.
            LinkFrameTypesTags();
            LinkServicesTags();
            UpdateControlsWithData();
        }


        /// <summary>
        /// Initialize the GUI-checkbox with tag values
        /// </summary>
        public void UpdateControlsWithData()
        {
            // The flag stays true only for the refresh below, and the handler ignores events while
            // it is set.
            m_bUpdate = true;
            ProtocolHelper.RefreshDataToControls(gbFrameTypesFDL.Controls, m_dataArray, typeof(FDL_FrameTypes));
            ProtocolHelper.RefreshDataToControls(gbServices.Controls, m_dataArray, typeof(FDL_Services));
            m_bUpdate = false;
        }
        #endregion public methods

        #region private methods
        /// <summary>
        /// Link GUI-checkboxes with data in tags
        /// </summary>
        private void LinkFrameTypesTags()
        {
            cbTokenFDL.Tag = FDL_FrameTypes.SETTINGS_TOKEN;
            cbSD1FDL.Tag = FDL_FrameTypes.SETTINGS_SD1;
            cbSD2FDL.Tag = FDL_FrameTypes.SETTINGS_SD2;
            cbSD3FDL.Tag = FDL_FrameTypes.SETTINGS_SD3;
            cbShortAckFDL.Tag = FDL_FrameTypes.SETTINGS_SHORT_ACK;
            cbErrorFramesFDL.Tag = FDL_FrameTypes.SETTINGS_ERROR_FRAMES;
            cbRepeatedFramesFDL.Tag = FDL_FrameTypes.SETTINGS_REPEATED_FRAMES;
        }


        /// <summary>
        /// Link GUI-checkboxes with data in tags
        /// </summary>
        private void LinkServicesTags()
        {
            cbSDAServicesFDL.Tag = FDL_Services.SETTINGS_SDA;
            cbSRDServicesFDL.Tag = FDL_Services.SETTINGS_SRD;
            cbSDNServicesFDL.Tag = FDL_Services.SETTINGS_SDN;
            cbFDLStatus.Tag = FDL_Services.SETTINGS_FDL_STATUS;
            cbFMSServicesFDL.Tag = FDL_Services.SETTINGS_FMS;
        }


        /// <summary>
        /// Checks checkBox state and writes it to data array
        /// </summary>
        /// <param name="sender">CheckBox</param>
        /// <param name="e">EventArgs</param>
        private void cbFDL_CheckedChanged(object sender, EventArgs e)
        {
            // Refreshing from the data array sets Checked in code, which raises this event too.
            // The flag skips those calls, so a load neither writes back nor reports a change.
            if (!m_bUpdate)
            {
                CheckBox cb = sender as CheckBox;
                // The Tag set by the Link methods is the key into the array. Checked stores 1 and
                // unchecked stores 0. Initialize must have run first, or the array is unset.
                m_dataArray[(ValueType)cb.Tag] = Convert.ToByte(cb.Checked);
                // This is raised once per user change and never during a refresh.
                this.OnChanged(new TorsaZo.Core.CustomEventArgs.EventArgs<bool>(true));
            }
        }
        #endregion methods
    }
}
