using System;
using System.Collections.Generic;
using System.Windows.Forms;
using TorsaZo.Core.Recorder;
using TorsaZo.ToolBC600.Configuration.Definitions;
using TorsaZo.ToolBC600.Viewers.Network;
using Calrito.Controls;

namespace TorsaZo.ToolBC600.Viewers
{
    public partial class StationsViewerControl : BasePbt3ViewerControl
    {
        /// <summary>
        /// The station details pop up when the mouse has stayed this long over a bar.
        /// </summary>
        private const int HOVER_MILLISECONDS_MIN = 800;

        private ViewType m_currentViewType = ViewType.StavwNetworkView;
        private ushort? m_hoverStationID;
        private DateTime m_hoverStart;
        private bool m_isMouseOnNetworkQualityControl;
        /// <summary>
        /// Quality and disturbance data of every station at the current measuring point, read when
        /// the measuring point changes.
        /// </summary>
        private List<QualityDataPerDevice> m_qualityDataPerDeviceList;
        private List<DisturbDataPerDevice> m_disturbanceDataPerDeviceList;

        public StationsViewerControl()
        {
            InitializeComponent();
            // The address decorator comes first: the graph's Changed handler reads it as soon as
            // quality and disturbance decorators both exist.
            netwkQualityDisturbControl.AddDecoratorAddress();
            netwkQualityDisturbControl.AddDecoratorQuality();
            netwkQualityDisturbControl.AddDecoratorDisturbance();
            SystemFontChanged();
        }

        /// <summary>
        /// Leaving the graph stops a pending popup and closes an open one.
        /// </summary>
        private bool IsMouseOnNetworkQualityControl
        {
            get { return m_isMouseOnNetworkQualityControl; }
            set
            {
                m_isMouseOnNetworkQualityControl = value;
                if (!value)
                {
                    timShowTooltip.Stop();
                    if (PopupContainerForm.IsOpen)
                    {
                        PopupContainerForm.CloseInstance();
                    }
                }
            }
        }

        /// <summary>
        /// Fills the station details with the hovered bar's station and pops them up once the mouse
        /// has stayed over the bar.
        /// </summary>
        private void TriggerPopupForBar(Bar bar)
        {
            if (PopupContainerForm.IsOpen)
            {
                PopupContainerForm.CloseInstance();
            }
            UpdateHoverStationData(bar != null ? (ushort?)bar.Id : null);
            m_hoverStart = DateTime.Now;
            timShowTooltip.Start();
        }

        private void timShowTooltip_Tick(object sender, EventArgs e)
        {
            if (DateTime.Now.Subtract(m_hoverStart).TotalMilliseconds < HOVER_MILLISECONDS_MIN)
            {
                return;
            }
            timShowTooltip.Stop();
            if (IsMouseOnNetworkQualityControl && m_hoverStationID.HasValue && !PopupContainerForm.IsOpen)
            {
                tblStationDetail.Visible = true;
                PopupContainerForm.Show(tblStationDetail, Cursor.Position);
            }
        }

        /// <summary>
        /// Shows the bar graph of the whole network alone.
        /// </summary>
        private void SetNetworkLook()
        {
            m_currentViewType = ViewType.StavwNetworkView;
            tblContent.SuspendLayout();
            gbStation.Visible = false;
            tblContent.RowStyles[0] = new RowStyle(SizeType.Percent, 100F);
            tblContent.RowStyles[1] = new RowStyle(SizeType.Absolute, 0F);
            pnlContent.AutoScrollMinSize = new System.Drawing.Size(MINIMUM_WIDTH, pnlContent.AutoScrollMinSize.Height);
            tblContent.ResumeLayout();
        }

        /// <summary>
        /// Shows the selected station's values, oscillogram, edges and disturbance under the graph.
        /// </summary>
        private void SetStationLook()
        {
            m_currentViewType = ViewType.StavwStationView;
            tblContent.SuspendLayout();
            tblContent.RowStyles[0] = new RowStyle(SizeType.Percent, 40F);
            tblContent.RowStyles[1] = new RowStyle(SizeType.Percent, 60F);
            gbStation.Visible = true;
            tblContent.ResumeLayout();
            UpdateMinScrollSizeForOsci();
        }

        /// <summary>
        /// Reads the quality and disturbance data of the new measuring point and shows them in the
        /// graph and in the summary.
        /// </summary>
        protected override void OnCurrentMesPointChanged()
        {
            base.OnCurrentMesPointChanged();
            if (m_recorderChannel == null)
            {
                return;
            }

            m_qualityDataPerDeviceList = new List<QualityDataPerDevice>();
            m_disturbanceDataPerDeviceList = new List<DisturbDataPerDevice>();
            try
            {
                if (m_recorderChannel.CurrentMeasPoint != null)
                {
                    ushort lastStationCBAddr = 0;
                    m_qualityDataPerDeviceList = m_recorderChannel.GetQualityData(m_recorderChannel.CurrentMeasPoint.Id, ref lastStationCBAddr);
                    m_disturbanceDataPerDeviceList = m_recorderChannel.GetDisturbData(m_recorderChannel.CurrentMeasPoint.Id);
                }
            }
            catch (Exception e)
            {
                m_logger.Publish(e);
            }

            netwkQualityDisturbControl.BeginUpdate();
            netwkQualityDisturbControl.SetNetworkData(m_stationInformationList, m_measuringPointList.ItemList);
            netwkQualityDisturbControl.DecoratorQuality.SetData(m_qualityDataPerDeviceList);
            netwkQualityDisturbControl.DecoratorDisturbance.SetData(m_disturbanceDataPerDeviceList);
            netwkQualityDisturbControl.EndUpdate();

            UpdateQualityDataSummary();
            TranslateStationSpecificData();
        }

        /// <summary>
        /// The quality threshold is drawn when the settings ask for automatic evaluation, and the
        /// disturbances are shown when the settings ask for them.
        /// </summary>
        protected override void OnStationViewerSettingsChanged()
        {
            base.OnStationViewerSettingsChanged();
            if (m_recorderChannel != null)
            {
                netwkQualityDisturbControl.DecoratorQuality.CriticalValue = m_recorderChannel.GetQualityThreshold();
            }
            netwkQualityDisturbControl.DecoratorQuality.IsCriticalValueVisible = StationViewerSettings.Instance.AutoEvaluation;
            netwkQualityDisturbControl.DecoratorDisturbance.IsVisible = StationViewerSettings.Instance.DisplayDisturbance;
        }

        /// <summary>
        /// Selects the station in the graph and in the combo box and shows its values.
        /// </summary>
        protected override void OnSelectedStationChanged(ushort? newSelectedStationId)
        {
            base.OnSelectedStationChanged(newSelectedStationId);
            m_selectedStationID = newSelectedStationId;

            if (netwkQualityDisturbControl.SelectedId != newSelectedStationId)
            {
                netwkQualityDisturbControl.SelectedId = newSelectedStationId;
            }
            foreach (object item in tsCmbStations.Items)
            {
                StationInformation station = item as StationInformation;
                if (station != null && station.Address == newSelectedStationId && tsCmbStations.SelectedItem != item)
                {
                    tsCmbStations.SelectedItem = item;
                    break;
                }
            }

            QualityDataPerDevice quality = null;
            DisturbDataPerDevice disturbance = null;
            if (newSelectedStationId.HasValue)
            {
                if (m_qualityDataPerDeviceList != null)
                {
                    quality = m_qualityDataPerDeviceList.Find(qd => qd.DeviceId == newSelectedStationId.Value);
                }
                if (m_disturbanceDataPerDeviceList != null)
                {
                    disturbance = m_disturbanceDataPerDeviceList.Find(dd => dd.DeviceId == newSelectedStationId.Value);
                }
            }
            UpdateQualityData(quality != null ? quality.QualityData : null, quality != null ? quality.Timestamp : default(DiagTimeStamp));
            UpdateDisturbanceData(disturbance);
            TranslateStationSpecificData();
        }
    }
}
