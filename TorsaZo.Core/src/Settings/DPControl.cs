/*
 * Edits protocol personality settings through checkboxes grouped into a master group and three
 * slave-version groups. Initialize keeps the settings store, tags each checkbox with its settings
 * key, then copies the stored values into the checkboxes. When the user toggles a checkbox, the
 * handler writes 0 or 1 back into the store under that checkbox's tag and raises OnChanged. A
 * shared m_bUpdate flag keeps the values that UpdateControlsWithData writes from being treated as
 * user edits.
 */
using System;
using System.Windows.Forms;

using TorsaZo.Core.CustomEventArgs;
using TorsaZo.Core.MultiLanguage;

namespace TorsaZo.Core.Settings
{
    public partial class DPControl : SettingsControl, IMultiLanguage
    {
        #region Variables details

            /// <summary>
            /// True only while UpdateControlsWithData is copying stored values into the checkboxes,
            /// so the CheckedChanged handler ignores those changes and neither writes them back nor
            /// raises OnChanged.
            /// </summary>
            private Boolean m_bUpdate;
            /// <summary>
            /// Settings store passed to Initialize and read and written through its indexer, using
            /// the checkbox tags as keys; this control keeps a reference to it.
            /// </summary>
            private ProtocolSettings m_dataArray;

        #endregion

        #region Constructor & Destructor
            public DPControl()
            {
                InitializeComponent();
            }

            /// <summary>
            /// Releases the designer-created components only when disposing is true, then lets the
            /// base class finish.
            /// </summary>
            protected override void Dispose(Boolean disposing)
            {
                if (disposing && (this.components != null))
                {
                    this.components.Dispose();
                }
                base.Dispose(disposing);
            }
        #endregion

        #region Functions details

            public void Translate()
            {
                this.gbMMDP.Text = Resources.Translation.StgDPMaster_Master;
                // The master group's child controls are translated directly, while the slave texts
                // are translated through the three version groups' control collections.
                ProtocolHelper.TranslateControls(this.gbMMDP.Controls);

                this.gbMSDP.Text = Resources.Translation.StgDPMaster_Slave;
                ProtocolHelper.TranslateControls(this.gbDPV0MS.Controls);
                ProtocolHelper.TranslateControls(this.gbDPV1MS.Controls);
                ProtocolHelper.TranslateControls(this.gbDPV2MS.Controls);
            }

            public void Initialize(ProtocolSettings dataArray)
            {
                m_dataArray = dataArray;

                // Tags are set before the refresh, so every checkbox already carries its settings
                // key when its group's controls are handed to RefreshDataToControls. Initialize
                // must run before the user can edit, because the change handler relies on both
                // these tags and m_dataArray.
                LinkDPMMTags();
                LinkDPV0Tags();
                LinkDPV1Tags();
                LinkDPV2Tags();

                UpdateControlsWithData();
            }

            public void UpdateControlsWithData()
            {
                // Raised before the refresh so the CheckedChanged events it triggers are skipped
                // instead of echoing the values back into the store.
                m_bUpdate = true;

                // Each group is refreshed with the type that owns its keys, matching the DPMM,
                // DPV0, DPV1 and DPV2 tags set in the Link methods.
                ProtocolHelper.RefreshDataToControls(this.gbMMDP.Controls, m_dataArray, typeof(DPMM));
                ProtocolHelper.RefreshDataToControls(this.gbDPV0MS.Controls, m_dataArray, typeof(DPV0));
                ProtocolHelper.RefreshDataToControls(this.gbDPV1MS.Controls, m_dataArray, typeof(DPV1));
                ProtocolHelper.RefreshDataToControls(this.gbDPV2MS.Controls, m_dataArray, typeof(DPV2));

                // Cleared after all four groups are refreshed, so later checkbox changes count as
                // user edits again.
                m_bUpdate = false;
            }

            private void LinkDPMMTags()
            {
                //DP DPMM Master personality settings
                this.cbGetMasterDiagMMDP.Tag     = DPMM.SETTINGS_GET_MASTER_DIAG;
                this.cbStartSeqMMDP.Tag          = DPMM.SETTINGS_START_SEQ;
                this.cbDownloadMMDP.Tag          = DPMM.SETTINGS_DOWNLOAD;
                this.cbUploadMMDP.Tag            = DPMM.SETTINGS_UPLOAD;
                this.cbEndSeqMMDP.Tag            = DPMM.SETTINGS_END_SEQ;
                this.cbActPraBctMMDP.Tag         = DPMM.SETTINGS_ACT_PARA_BCT;
                this.cbActParamMMDP.Tag          = DPMM.SETTINGS_ACT_PARAM;
            }

            private void LinkDPV0Tags()
            {
                //DP V0 Master Slave personality settings
                this.cbDataExchangeDPV0DP.Tag    = DPV0.SETTINGS_DATA_EXCHANGE;
                this.cbChkCfgDPV0DP.Tag          = DPV0.SETTINGS_CHK_CFG;
                this.cbSetPrmDPV0DP.Tag          = DPV0.SETTINGS_SET_PRM;
                this.cbSlaveDiagDPV0DP.Tag       = DPV0.SETTINGS_SLAVE_DIAG;
                this.cbGetCfgDPV0DP.Tag          = DPV0.SETTINGS_GET_CFG;
                this.cbGlobalControlDPV0DP.Tag   = DPV0.SETTINGS_GLOBAL_CONTROL;
                this.cbRDOutDPV0DP.Tag           = DPV0.SETTINGS_RD_OUTPUT;
                this.cbRDInDPV0DP.Tag            = DPV0.SETTINGS_RD_INPUT;
                this.cbSetSlaveAddDPV0DP.Tag     = DPV0.SETTINGS_SET_SLAVE_ADDRESS;
                this.cbSetPrmExtDPV0DP.Tag       = DPV0.SETTINGS_SET_PRM_EXT;
                this.cbSetTimeEventDPV0DP.Tag    = DPV0.SETTINGS_SET_TIME_EVENT;
            }

            private void LinkDPV1Tags()
            {
                //DP V1 Master personality settings
                this.cbInitiateDPV1DP.Tag        = DPV1.SETTINGS_INITIATE;
                this.cbAbortDPV1DP.Tag           = DPV1.SETTINGS_ABORT;
                this.cbResourceManagerDPV1DP.Tag = DPV1.SETTINGS_RESOURCE_MANAGER;
                this.cbPollDPV1DP.Tag            = DPV1.SETTINGS_POLL;
                this.cbReadDPV1DP.Tag            = DPV1.SETTINGS_READ;
                this.cbWriteDPV1DP.Tag           = DPV1.SETTINGS_WRITE;
                this.cbAlarmAckDPV1DP.Tag        = DPV1.SETTINGS_ALARM_ACK;
                this.cbDataTransportDPV1DP.Tag   = DPV1.SETTINGS_DATA_TRANSPORT;
                this.cbIdleDPV1DP.Tag            = DPV1.SETTINGS_IDLE;
                this.cbC2PollDPV1DP.Tag          = DPV1.SETTINGS_C2_POLL;
                this.cbC2ReadDPV1DP.Tag          = DPV1.SETTINGS_C2_READ;
                this.cbC2WriteDPV1DP.Tag         = DPV1.SETTINGS_C2_WRITE;
            }

            private void LinkDPV2Tags()
            {
                //DP V2 Master personality settings
                this.cbInitiateLoadDPV2DP.Tag    = DPV2.SETTINGS_INITIATE_LOAD;
                this.cbPushDPV2DP.Tag            = DPV2.SETTINGS_PUSH;
                this.cbPullDPV2DP.Tag            = DPV2.SETTINGS_PULL;
                this.cbTerminateLoadDPV2DP.Tag   = DPV2.SETTINGS_TERMINATE_LOAD;
                this.cbStartDPV2DP.Tag           = DPV2.SETTINGS_START;
                this.cbStopDPV2DP.Tag            = DPV2.SETTINGS_STOP;
                this.cbResumeDPV2DP.Tag          = DPV2.SETTINGS_RESUME;
                this.cbResetDPV2DP.Tag           = DPV2.SETTINGS_RESET;
                this.cbCallDPV2DP.Tag            = DPV2.SETTINGS_CALL;
                this.cbGetFIStateDPV2DP.Tag      = DPV2.SETTINGS_GET_FI_STATE;
                this.cbClockValueDPV2DP.Tag      = DPV2.SETTINGS_CLOCK_VALUE;
            }

            private void cbDP_CheckedChanged(object sender, EventArgs e)
            {
                // Skips changes made during UpdateControlsWithData.
                if (!m_bUpdate)
                {
                    CheckBox ctrl = sender as CheckBox;
                    // The tag is cast to ValueType to pick the indexer key, and Convert.ToByte
                    // maps true to 1 and false to 0. For example, checking cbPollDPV1DP stores 1
                    // under DPV1.SETTINGS_POLL.
                    m_dataArray[(ValueType)ctrl.Tag] = Convert.ToByte(ctrl.Checked);
                    // Tells listeners of the base settings control that a value changed, passing
                    // true as the event argument.
                    base.OnChanged(new EventArgs<bool>(true));
                }
            }
        #endregion
    }
}
