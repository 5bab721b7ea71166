/*
 * Shows six fast-check boxes and keeps them in step with a ProtocolSettings object indexed by
 * Type. Initialize must run first: it stores the settings, tags each box with its Type key and
 * fills the boxes from the data. After that, a user click goes through cbType_CheckedChanged to
 * CheckChanged, which writes the box's new state into the settings under its Tag and reports the
 * change through OnChanged. The m_bUpdate flag mutes that path while UpdateControlsWithData sets
 * the boxes from the data.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using TorsaZo.Core.CustomEventArgs;
using TorsaZo.Core.MultiLanguage;
using TorsaZo.Logger;

namespace TorsaZo.Core.Settings
{
    public partial class GeneralControl : SettingsControl, IMultiLanguage
    {
        /*---------------------------------------------------------------------------------*/
        #region [...] Constructor / Destructor etc. 

        public GeneralControl()
        {
            InitializeComponent();
        }

        #endregion Constructor / Destructor etc.



        /*---------------------------------------------------------------------------------*/
        #region [...] Properties

        public Point FastCheckLocation
        {
            get
            {
                return gbFastCheck.Location;
            }
            set
            {
                // Moves the whole group box, and the Invalidate call repaints the control at its
                // new layout.
                this.gbFastCheck.Location = value;
                this.Invalidate();
            }
        }
        public Size FastCheckSize
        {
            get
            {
                return gbFastCheck.Size;
            }
            set
            {
                this.gbFastCheck.Size = value;
                this.Invalidate();
            }
        }

        #endregion Properties



        /*---------------------------------------------------------------------------------*/
        #region [...] Members

        private bool m_bUpdate;
        /// <summary>
        /// The settings shared with the caller, keyed by the Type stored in each box's Tag; null
        /// until Initialize runs.
        /// </summary>
        private ProtocolSettings m_dataArray;

        #endregion Members



        /*---------------------------------------------------------------------------------*/
        #region [...] interface IMultiLanguage

        #region [...] interface members
        public void Translate()
        {
            // Group and protocol labels come from this assembly's resources, while the DPV
            // captions come from the Common resources.
            gbFastCheck.Text = Resources.Translation.StgGenFastCheck;
            cbFcFDLFrameType.Text = Resources.Translation.StgGenFDLFrameTypes;
            cbFcDPMM.Text = Resources.Translation.StgGenDPMaster_Master;
            cbFcFDLServices.Text = Resources.Translation.StgGenFDLServices;
            cbFcDPV0.Text = Common.Resources.Translation.StgGenDPV0;
            cbFcDPV1.Text = Common.Resources.Translation.StgGenDPV1;
            cbFcDPV2.Text = Common.Resources.Translation.StgGenDPV2;
        }



        #endregion interface members

        #endregion interface IMultiLanguage



        /*---------------------------------------------------------------------------------*/
        #region [...] Internal functions

        #region [...] public functions 

        public void Initialize(ProtocolSettings dataArray)
        {
            m_dataArray = dataArray;
            // Tags must be set before any user click, because CheckChanged casts Tag to Type to
            // find the settings key.
            LinkFastCheckTags();
            UpdateControlsWithData();
        }

        public void UpdateControlsWithData()
        {
            // Setting Checked below raises CheckedChanged; the flag stops those events from
            // writing back to the settings or raising OnChanged.
            m_bUpdate = true;
            UpdateAFastCheckBox(cbFcFDLFrameType, m_dataArray[typeof(FDL_FrameTypes)]);
            UpdateAFastCheckBox(cbFcFDLServices, m_dataArray[typeof(FDL_Services)]);
            UpdateAFastCheckBox(cbFcDPMM, m_dataArray[typeof(DPMM)]);
            UpdateAFastCheckBox(cbFcDPV0, m_dataArray[typeof(DPV0)]);
            UpdateAFastCheckBox(cbFcDPV1, m_dataArray[typeof(DPV1)]);
            UpdateAFastCheckBox(cbFcDPV2, m_dataArray[typeof(DPV2)]);
            m_bUpdate = false;
        }
        #endregion public functions

        #region [...] private functions
        private void LinkFastCheckTags()
        {
            cbFcFDLFrameType.Tag = typeof(FDL_FrameTypes);
            cbFcFDLServices.Tag = typeof(FDL_Services);
            cbFcDPMM.Tag = typeof(DPMM);
            cbFcDPV0.Tag = typeof(DPV0);
            cbFcDPV1.Tag = typeof(DPV1);
            cbFcDPV2.Tag = typeof(DPV2);
        }

        private void UpdateAFastCheckBox(CheckBox checkBox, CheckOption checkOption)
        {
            switch (checkOption)
            {
                case CheckOption.Checked:
                    checkBox.ForeColor = SystemColors.ControlText;
                    checkBox.Checked = true;
                    break;
                case CheckOption.Unchecked:
                    checkBox.ForeColor = SystemColors.ControlText;
                    checkBox.Checked = false;
                    break;
                // A partial state is shown as a ticked box in the dimmed ControlDark colour; other
                // CheckOption values leave the box as it was.
                case CheckOption.Partial:
                    checkBox.ForeColor = SystemColors.ControlDark;
                    checkBox.Checked = true;
                    break;
                default:
                    // do nothing
                    break;
            }
        }

        private void CheckChanged(CheckBox chkBox)
        {
            if (chkBox != null)
            {
                // Convert.ToByte turns the bool into 1 for ticked or 0 for cleared, and that byte
                // is cast straight to CheckOption, so the stored value depends on those numeric
                // enum values.
                var checkOpt = Convert.ToByte(chkBox.Checked);
                m_dataArray[(Type)chkBox.Tag] = (CheckOption)checkOpt;
                // Redrawing with the new value brings a box that had shown a dimmed partial state
                // back to the normal ControlText colour.
                UpdateAFastCheckBox(chkBox, (CheckOption)checkOpt);
            }
        }
        #endregion private functions

        #endregion Internal functions



        /*---------------------------------------------------------------------------------*/
        #region [...] Event functions

        private void cbType_CheckedChanged(object sender, EventArgs e)
        {
            if (!m_bUpdate)
            {
                // All six boxes share this handler, so the sender tells which setting changed.
                CheckChanged(sender as CheckBox);
                // Raised only for user changes, never during UpdateControlsWithData.
                OnChanged(new EventArgs<bool>(true));
            }
        }

        #endregion Event functions
    }
}
