/*
 * Shows a station selector inside an OK/Cancel dialog and, in edit mode, lets the user change
 * cloned station records that are copied back to the caller's list only by EndEdit. Initialize
 * must run first: it registers this form as the base form's editable entity, sets read-only or
 * editable mode, and binds the selector to the working list. In read-only mode the caller's list
 * is bound directly, with no copies. BeginEdit and CancelEdit only switch the m_isInEdit flag.
 */
namespace TorsaZo.ToolBC600.Settings
{
    using System.Collections.Generic;
    using System.Drawing;
    using System.Windows.Forms;
    using TorsaZo.Core;
    using TorsaZo.Core.Forms;
    using TorsaZo.Core.Recorder;
    using TorsaZo.Wrappers;
    using Calrito.Controls;

    public partial class QualityLogSettingsForm : BaseOkCancelForm, IEditableEntity
    {
        #region Members
        private bool m_isInEdit;
        private bool m_isReadOnly;
        private List<StationInformation> m_stationInformationList;
        /// <summary>
        /// In edit mode this is the caller's own list. EndEdit writes into its entries by position.
        /// </summary>
        private List<StationInformation> m_stationInformationListBkp;
        #endregion

        #region Constructor

        public QualityLogSettingsForm()
        {
            InitializeComponent();
            this.Icon = Icon.FromHandle(TorsaZo.Resources.Images.SignalSettings.GetHicon());
            this.SystemFontChanged();
        }
        #endregion

        #region Initialization and Language Settings

        /// <summary>
        /// Called in edit or show mode
        /// </summary>       
        public bool Initialize(List<StationInformation> stationInformationList, bool isReadonly)
        {
            m_editableEntity = this;
            m_isReadOnly = isReadonly;
            this.stationListSelector.IsEditable = !m_isReadOnly;
            if (!m_isReadOnly)
            {
                // in edit mode work on copies
                m_stationInformationList = new List<StationInformation>();
                foreach (StationInformation stationInformation in stationInformationList)
                {
                    // Cloning leaves the caller's records untouched until EndEdit copies the edits
                    // back.
                    m_stationInformationList.Add(stationInformation.Clone());
                }
                m_stationInformationListBkp = stationInformationList;
            }
            else
            {
                m_stationInformationList = stationInformationList;
            }
            // The selector edits m_stationInformationList, which holds the clones in edit mode or
            // the caller's list in read-only mode.
            this.stationListSelector.Initialize(new CustomBindingList<StationInformation>(m_stationInformationList));
            return true;
        }
        public override void Translate()
        {
            base.Translate();
            this.Text = TorsaZo.ToolBC600.Resources.Translation.QualogStgTxt;
            this.gbSelectStations.Text = TorsaZo.ToolBC600.Resources.Translation.QualogStgSelectStationsTxt;
        }
        #endregion

        #region IEditableEntity implementation
        public bool IsChanged
        {
            get
            {
                // Reports only the selector's change flag. It does not depend on whether an edit
                // is active.
                return this.stationListSelector.IsChanged;
            }
        }
        public void BeginEdit()
        {
            if (!this.m_isInEdit)
            {
                m_isInEdit = true;
            }
        }
        public void CancelEdit()
        {
            if (this.m_isInEdit)
            {
                // Clearing the flag makes a later EndEdit skip the copy-back, so the cloned edits
                // are dropped.
                m_isInEdit = false;
            }
        }
        public bool EndEdit()
        {
            if (this.m_isInEdit)
            {
                this.m_isInEdit = false;
                if (!m_isReadOnly)
                {
                    // Clones were added in the same order as the originals, so index i in both
                    // lists refers to the same station.
                    for (int i = 0; i < m_stationInformationList.Count; i++)
                    {
                        m_stationInformationListBkp[i].CopyFrom(m_stationInformationList[i]); 
                    }
                }
            }
            return true;
        }

        #endregion

        #region Overrides
        protected override void SystemFontChanged()
        {
            // Keeps the current font face and style but takes the size of the system menu font.
            this.Font = new Font(this.Font.Name, SystemFonts.MenuFont.Size, this.Font.Style);
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion


    }
}
