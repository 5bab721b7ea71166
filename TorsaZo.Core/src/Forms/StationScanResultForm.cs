/*
 * Lets the user review a station scan. Stations whose State is not Unchanged are picked out, given
 * preset IsVisible and IsTakeOver flags, and shown in a list control that edits those same
 * objects. The IEditableEntity methods form an edit session: BeginEdit snapshots every station
 * into separate copies, CancelEdit puts the two flags back by Address, and EndEdit drops stations
 * that were not taken over from the caller's list and marks the rest Unchanged. Callers construct
 * the form with the list, call Initialize, and read ApplyChanges afterwards.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

using TorsaZo.Logger;
using TorsaZo.Core.Recorder;

using Translation = TorsaZo.Resources.Translation;

namespace TorsaZo.Core.Forms
{
    public partial class StationScanResultForm : BaseOkCancelForm, IEditableEntity
    {
        #region Enums

        /// <summary>
        /// Selects which flags Equals compares: Both checks IsTakeOver and IsVisible, while
        /// TakeOverOnly ignores IsVisible.
        /// </summary>
        private enum EqualsBy
        {
            Both,
            TakeOverOnly
        }

        #endregion

        #region Fields

        private ExceptionPublisher m_logger = new ExceptionPublisher(typeof(StationScanResultForm));

        private bool m_isInEdit;
        /// <summary>
        /// Set to true by ValidateFields or EndEdit when there is something to apply; nothing in
        /// this class sets it back to false.
        /// </summary>
        private bool m_bApplyChanges;

        /// <summary>
        /// This is the caller's list, held by reference; EndEdit removes entries from it.
        /// </summary>
        private List<StationInformation> m_scanStationsInfoList;
        private List<StationInformation> m_bkpScanStationsInfoList;

        /// <summary>
        /// The subset of the list whose State was not Unchanged at Initialize. It holds the same
        /// objects, so flag edits reach the list.
        /// </summary>
        private StationInformation[] m_stationsInfoScan;

        #endregion

        #region C'tors

        private StationScanResultForm()
        {
            InitializeComponent();
            m_editableEntity = this;
        }

        public StationScanResultForm(List<StationInformation> scanStationInfoList) : this()
        {
            m_scanStationsInfoList = scanStationInfoList;
            // The backup starts empty and is filled only by BeginEdit.
            m_bkpScanStationsInfoList = new List<StationInformation>() ;
        }

        #endregion

        #region Properties

        public bool ApplyChanges
        {
            get { return m_bApplyChanges; }
        }

        public override string ConfirmCancelEditMsg
        {
            get { return Translation.MsgDiscardChanges; }
        }

        public override string ConfirmCaption
        {
            get { return Translation.MsgConfirmCaption; }
        }

        #endregion

        #region Overrided Methods

        public override void Translate()
        {
            base.Translate();

            this.Text = Translation.StavwScanTxt;
            stationListScanResultControl.Translate();
        }

        public override bool ValidateFields()
        {
            if (IsChanged)
            {
                // Marks changes for the caller even if the question below is answered No.
                m_bApplyChanges = true;

                // IsMissingStationsChanged returns true when every Missing station's IsTakeOver
                // matches the backup. The question therefore appears only when such a flag was
                // toggled or a Missing station has no backup match, and answering No fails
                // validation.
                if(!IsMissingStationsChanged())
                {
                    if (MessageBox.Show(Translation.StScanRezRemoveStationMsg, Translation.StgFrmMsgAttention, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                    {
                        return false;
                    }
                }
            }

            return base.ValidateFields();
        }

        #endregion

        #region IEditableEntity Members

        /// <summary>
        /// Check if the object has changed.
        /// </summary>
        bool IEditableEntity.IsChanged
        {
            // Always false outside an edit session. Inside one, it is true once any station's
            // IsVisible or IsTakeOver differs from its copy, or the station has no copy with the
            // same Address.
            get{ return m_isInEdit && !Equals(m_scanStationsInfoList.ToArray(), m_bkpScanStationsInfoList.ToArray(), EqualsBy.Both) ; }
        }

        /// <summary>
        /// Copies the active object into backup.
        /// </summary>
        public void BeginEdit()
        {
            if (!m_isInEdit)
            {
                // The flag is set before the snapshot is taken; a second BeginEdit keeps the first
                // snapshot.
                m_isInEdit = true;
                LoadToBackup();
            }
        }

        /// <summary>
        /// Applies the station changes and returns true.
        /// </summary>
        public bool EndEdit()
        {
            if (m_isInEdit)
            {
                // Expects Initialize to have filled m_stationsInfoScan, since the changes are
                // applied over that array.
                m_isInEdit = false;
                ApplyStationsChanges();
            }
            return true;
        }

        /// <summary>
        /// Cancels modifications.
        /// If the object was never edited does nothing.
        /// </summary>
        public void CancelEdit()
        {
            if (m_isInEdit)
            {
                m_isInEdit = false;
                // Only IsVisible and IsTakeOver are restored; the list itself is not changed by
                // editing, only by EndEdit.
                RestoreFromBackup();
            }
        }

        #endregion

        #region Public Methods

        public bool Initialize()
        {
            // A null or empty list, or one whose stations are all Unchanged, returns false without
            // initializing the list control.
            if (m_scanStationsInfoList != null && m_scanStationsInfoList.Count > 0)
            {
                //filtrez statiile dupa proprietatea State Changed, Missing, New
                m_stationsInfoScan = m_scanStationsInfoList.FindAll(
                    delegate(StationInformation stationInfo)
                    {
                        return stationInfo.State != REC_STATION_STATE.Unchanged;
                    }
                ).ToArray();

                if (m_stationsInfoScan.Length > 0)
                {
                    //initializez proprietatile VISIBILE si TAKEOVER pentru a fi bifate initial
                    PresetValidationFlags();

                    // Flags are preset before the control sees the stations, so it shows them
                    // already set; its result is returned as is.
                    return stationListScanResultControl.Initialize(m_stationsInfoScan);
                }
            }

            return false;
        }

        #endregion

        #region Private Methods

        private void LoadToBackup()
        {
            m_bkpScanStationsInfoList.Clear();
            StationInformation bkpStationInfo;

            foreach (StationInformation stationInfo in m_scanStationsInfoList)
            {
                bkpStationInfo = new StationInformation();
                // Each copy is a new object filled by CopyFrom, so the backup holds instances
                // separate from the list's.
                bkpStationInfo.CopyFrom(stationInfo);
                m_bkpScanStationsInfoList.Add(bkpStationInfo);
            }
        }

        private void RestoreFromBackup()
        {
            StationInformation srcStationInfo;

            foreach (StationInformation bkpStationInfo in m_bkpScanStationsInfoList)
            {
                // Matches by Address and takes the first station with that address; backup entries
                // whose address is gone are skipped.
                srcStationInfo = Array.Find(m_scanStationsInfoList.ToArray(),
                delegate(StationInformation stationInfo)
                {
                    return stationInfo.Address == bkpStationInfo.Address;
                }
                );

                if (srcStationInfo != null)
                {
                    srcStationInfo.IsVisible = bkpStationInfo.IsVisible;
                    srcStationInfo.IsTakeOver = bkpStationInfo.IsTakeOver;
                }
            }
        }

        private bool Equals(StationInformation[] srcArray, StationInformation[] bkpArray, EqualsBy option)
        {
            bool bEquals = true;

            // Only srcArray is walked, so backup entries without a source match do not count; an
            // empty srcArray yields true.
            Array.ForEach(srcArray,
               delegate(StationInformation srcStationInfo)
               {
                   // Lookup is by Address; with duplicate addresses the first backup match is
                   // used.
                   StationInformation bkpStationInfo = Array.Find(bkpArray, delegate(StationInformation stationInfo) { return stationInfo.Address == srcStationInfo.Address; });

                   if (bkpStationInfo != null)
                   {
                       switch (option)
                       {
                           case EqualsBy.Both:
                               // Example: source IsTakeOver false and backup true gives false here
                               // and under TakeOverOnly. A change only in IsVisible gives false
                               // here but true under TakeOverOnly.
                               if ((srcStationInfo.IsTakeOver != bkpStationInfo.IsTakeOver) || (srcStationInfo.IsVisible != bkpStationInfo.IsVisible))
                               {
                                   bEquals = false;
                               }
                               break;
                           case EqualsBy.TakeOverOnly:
                               if (srcStationInfo.IsTakeOver != bkpStationInfo.IsTakeOver)
                               {
                                   bEquals = false;
                               }
                               break;
                           default:
                               break;
                       }
                   }
                   else
                   {
                       // A source station with no backup at the same Address counts as a
                       // difference.
                       bEquals = false;
                   }
               });

            return bEquals;
        }

        private bool IsMissingStationsChanged()
        {
            // Both sides are cut down to State Missing before their take-over flags are compared.
            StationInformation[] arrSrcMissingScanRez = m_scanStationsInfoList.FindAll(
                delegate(StationInformation si)
                {
                    return si.State == REC_STATION_STATE.Missing;
                }
            ).ToArray();

            StationInformation[] arrBkpMissingScanRez = m_bkpScanStationsInfoList.FindAll(
                delegate(StationInformation si)
                {
                    return si.State == REC_STATION_STATE.Missing;
                }
            ).ToArray();

            return Equals(arrSrcMissingScanRez, arrBkpMissingScanRez, EqualsBy.TakeOverOnly);
        }

        private void PresetValidationFlags()
        {
            foreach (StationInformation stationInfo in m_stationsInfoScan)
            {
                switch (stationInfo.State)
                {
                    // Missing stations start hidden but taken over, and New and Recurrent start
                    // visible and taken over. Changed only gets IsTakeOver and keeps its
                    // IsVisible.
                    case REC_STATION_STATE.Missing:
                        stationInfo.IsVisible = false;
                        stationInfo.IsTakeOver = true;
                        break;
                    case REC_STATION_STATE.New:
                    case REC_STATION_STATE.Recurrent:
                        stationInfo.IsVisible = true;
                        stationInfo.IsTakeOver = true;
                        break;
                    case REC_STATION_STATE.Changed:
                        stationInfo.IsTakeOver = true;
                        break;
                    default:
                        break;
                }
            }
        }

        private void ApplyStationsChanges()
        {
            foreach (StationInformation stationInfo in m_stationsInfoScan)
            {
                switch (stationInfo.State)
                {
                    case REC_STATION_STATE.Missing:
                        // Any station still in a non-Unchanged state sets m_bApplyChanges,
                        // whatever the user chose.
                        m_bApplyChanges = true;
                        if (!stationInfo.IsTakeOver)
                        {
                            // A Missing station unticked for take-over leaves the caller's list;
                            // its State is still set to Unchanged below.
                            m_scanStationsInfoList.Remove(stationInfo);
                        }
                        stationInfo.State = REC_STATION_STATE.Unchanged;
                        break;
                    case REC_STATION_STATE.New:
                    case REC_STATION_STATE.Recurrent:
                        m_bApplyChanges = true;
                        if (!stationInfo.IsTakeOver)
                        {
                            // A New or Recurrent station not taken over is removed and keeps its
                            // State; one that is taken over becomes Unchanged.
                            m_scanStationsInfoList.Remove(stationInfo);
                        }
                        else
                        {
                            stationInfo.State = REC_STATION_STATE.Unchanged;
                        }
                        break;
                    case REC_STATION_STATE.Changed:
                        m_bApplyChanges = true;
                        stationInfo.State = REC_STATION_STATE.Unchanged;
                        break;
                    default:
                        break;
                }
            }
        }

        #endregion
    }
}
