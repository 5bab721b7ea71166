/*
 * Handles the stations viewer's UI events: it loads the quality and disturbance graph, reacts to
 * mouse and key input on its bars, fills a virtual-mode grid, and sets the toolbar buttons from
 * the recorder channel's state. Station selection goes through tsCmbStations, where index 1 is the
 * lowest entry these handlers ever select. Right-click and Return change tsCmbViewType, and index
 * 0 there is network view while index 1 is station view. Mouse enter and leave share the
 * IsMouseOnNetworkQualityControl flag. SetButtonState reads m_recorderChannel's bus state and
 * running measurements and derives every button's Enabled value from them.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using TorsaZo.Common.Resources;
using TorsaZo.Core;
using TorsaZo.Core.CustomEventArgs;
using TorsaZo.Core.Recorder;
using TorsaZo.ToolBC600.Viewers.Network;
using TorsaZo.Resources;
using TorsaZo.ToolBC600.Resources;
using TorsaZo.Utils;
using TorsaZo.Wrappers;
using Calrito.Controls;
using Calrito.Controls.Win32;

using Bar = TorsaZo.ToolBC600.Viewers.Network.Bar;
using TorsaZo.Configuration;
using TorsaZo.Logger;

namespace TorsaZo.ToolBC600.Viewers
{
    public partial class StationsViewerControl : BasePbt3ViewerControl
    {
        /// <summary>
        /// Win32 key-up message. A held key repeats key-down but sends a single key-up, so
        /// ProcessKeyPreview moves the selection once per release.
        /// </summary>
        private const int WM_KEYUP = 0x0101;

        /// <summary>
        /// Index 1 is selected only when the combo has more than one item. The graph's SelectedId
        /// is then passed on, so listeners see the new station. The summary is updated whether or
        /// not a station was selected.
        /// </summary>
        private void netwkQualityDisturbControl_Load(object sender, EventArgs e)
        {
            netwkQualityDisturbControl.Focus();
            if (tsCmbStations.Items.Count > 1)
            {
                tsCmbStations.SelectedIndex = 1;
                OnSelectedStationChanged((ushort?) netwkQualityDisturbControl.SelectedId);
            }
            UpdateQualityDataSummary();
        }

        /// <summary>
        /// The graph and the summary are read again once a quality measurement ends, also one run
        /// by the installation measurement's dialog, while no refresh timer runs.
        /// </summary>
        protected override void OnActionStopped(RunningMeasurement measurement)
        {
            // The base handler runs first. The comparison uses == on the whole value, so a
            // combined value such as SignalQuality | StationScan does not trigger a refresh.
            base.OnActionStopped(measurement);
            if (measurement == RunningMeasurement.SignalQuality)
            {
                RefreshRecorderDataOnDemand();
            }
        }

        /// <summary>
        /// The grid pulls each cell from the RowData[] kept in its Tag, and columns 0 to 3 map to
        /// Col1 to Col4. If the Tag is not a RowData[], the row lies past the array's end, or the
        /// column index is higher, e.Value stays unset and the cell shows nothing.
        /// </summary>
        private void dgv_CellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
        {
            InfoDataGridView dgv = sender as InfoDataGridView;
            if (dgv != null)
            {
                RowData[] dataArray = dgv.Tag as RowData[];
                if (dataArray != null && dataArray.Length > e.RowIndex)
                    switch (e.ColumnIndex)
                    {
                        case 0:
                            e.Value = dataArray[e.RowIndex].Col1;
                            break;
                        case 1:
                            e.Value = dataArray[e.RowIndex].Col2;
                            break;
                        case 2:
                            e.Value = dataArray[e.RowIndex].Col3;
                            break;
                        case 3:
                            e.Value = dataArray[e.RowIndex].Col4;
                            break;
                    }
            }
        }

        private void netwkDataControl_BarMouseHover(object sender, EventArgs<Bar> e)
        {
            // The bar comes from the event args, so the popup is built for the bar under the
            // cursor.
            TriggerPopupForBar(e.Object);
        }

        private void netwkDataControl_BarMouseLeave(object sender, System.EventArgs e)
        {
            // Clears the flag that netwkQualityDisturbControl_MouseEnter sets.
            IsMouseOnNetworkQualityControl = false;
        }

        private void netwkDataControl_MouseDown(object sender, MouseEventArgs e)
        {
            // Right-click switches to station view (index 1) when a bar is selected and to network
            // view (index 0) when none is. The index is set only if that view is not already
            // current, so no needless selection change is raised.
            if (e.Button == MouseButtons.Right)
            {
                if (netwkQualityDisturbControl.SelectedBar != null && m_currentViewType != ViewType.StavwStationView)
                {
                    tsCmbViewType.SelectedIndex = 1;
                }
                else if (netwkQualityDisturbControl.SelectedBar == null && m_currentViewType != ViewType.StavwNetworkView)
                {
                    tsCmbViewType.SelectedIndex = 0;
                }
            }
        }

        private void netwkQualityDisturbControl_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            SwitchBetweenNetworkStations();
        }

        private void netwkQualityDisturbControl_MouseEnter(object sender, System.EventArgs e)
        {
            IsMouseOnNetworkQualityControl = true;
        }

        /// <summary>
        /// With a bar selected, Left and Right cycle through indices 1 to Count-1 and wrap around.
        /// With 5 items, Left at index 1 goes to 4 and Right at 4 goes to 1. With no bar selected,
        /// Left jumps to the first station and Right to the last. Up is ignored.
        /// </summary>
        protected override bool ProcessKeyPreview(ref Message m)
        {
            if (m.Msg == WM_KEYUP)
            {
                switch ((VirtualKeys) (int) m.WParam)
                {
                    case VirtualKeys.Left:
                        if (netwkQualityDisturbControl.SelectedBar != null)
                            tsCmbStations.SelectedIndex = tsCmbStations.SelectedIndex == 1 ? tsCmbStations.Items.Count - 1 : tsCmbStations.SelectedIndex - 1;
                        else
                            tsCmbStations.SelectedIndex = 1;
                        break;
                    case VirtualKeys.Right:
                        if (netwkQualityDisturbControl.SelectedBar != null)
                            tsCmbStations.SelectedIndex = tsCmbStations.SelectedIndex == tsCmbStations.Items.Count - 1 ? tsCmbStations.SelectedIndex = 1 : tsCmbStations.SelectedIndex + 1;
                        else
                            tsCmbStations.SelectedIndex = tsCmbStations.Items.Count - 1;
                        break;
                    case VirtualKeys.Return:
                        // Return toggles between the network and station views, the same as a
                        // double-click on the graph.
                        SwitchBetweenNetworkStations();
                        break;
                    case VirtualKeys.Up:
                        break;
                }
            }
            // The base method is always called, so the key is still processed normally after the
            // station change.
            return base.ProcessKeyPreview(ref m);
        }

        protected override void SystemFontChanged()
        {
            // Keeps the current name and style and takes only the size from the menu font. The
            // group box gets the same font.
            Font = new Font(Font.Name, SystemFonts.MenuFont.Size, Font.Style);
            gbNetwork.Font = Font;
        }

        public override void SetButtonState()
        {
            BusstatePBT3 nwBusStatePbt3 = m_recorderChannel.NetworkStateData.BusStateValue;
            bool hasInstallationMeasurement = false;

            // The protocol settings button is always disabled here, and the signal settings button
            // is always enabled.
            tsBtnProtocolSettings.Enabled = false;
            tsBtnSignalSettings.Enabled = true;

            if (m_recorderChannel.ProvidesMeasurement (RunningMeasurement.SignalQuality | RunningMeasurement.StationScan))
            {
                // A station-related button can be enabled only if the channel offers the
                // SignalQuality measurement.
                hasInstallationMeasurement      = (m_recorderChannel != null) &&
                                                  m_recorderChannel.ProvidesMeasurement(RunningMeasurement.SignalQuality);

                // Starting requires that neither a signal quality measurement nor a station scan
                // is running and that at least one measurement point exists.
                tsBtnMainStartInstMes.Enabled   = hasInstallationMeasurement && !m_recorderChannel.IsRunningMeasurements(
                                                        RunningMeasurement.SignalQuality, RunningMeasurement.StationScan) &&
                                                        m_recorderChannel.MeasPointList.Count > 0;

                // Stop is offered only while signal quality runs without a station scan.
                tsBtnMainStop.Enabled           = hasInstallationMeasurement &&
                                                        m_recorderChannel.IsRunningMeasurements(
                                                            RunningMeasurement.SignalQuality) &&
                                                        !m_recorderChannel.IsRunningMeasurements(
                                                            RunningMeasurement.StationScan);
            }
            else
            {
                hasInstallationMeasurement      = (m_recorderChannel != null) &&
                                                  m_recorderChannel.ProvidesMeasurement(RunningMeasurement.SignalQuality);

                tsBtnMainStartInstMes.Enabled   = hasInstallationMeasurement && !m_recorderChannel.IsRunningMeasurements(
                                                          RunningMeasurement.SignalQuality,
                                                          RunningMeasurement.StationScan) &&
                                                          m_recorderChannel.MeasPointList.Count > 0;

                tsBtnMainStop.Enabled           = hasInstallationMeasurement &&
                                                        m_recorderChannel.IsRunningMeasurements(
                                                            RunningMeasurement.SignalQuality) &&
                                                        !m_recorderChannel.IsRunningMeasurements(
                                                            RunningMeasurement.StationScan);
            }


            // The main start button mirrors the installation-measurement start button.
            tsBtnMainStart.Enabled              = tsBtnMainStartInstMes.Enabled;

            // Scanning requires the channel to be idle or running only the master simulator, with
            // the bus state at level change.
            tsBtnScanStations.Enabled           = hasInstallationMeasurement
                                                        && (m_recorderChannel.RunningMeasurement == RunningMeasurement.None || m_recorderChannel.RunningMeasurement == RunningMeasurement.MasterSimulator)
                                                        && nwBusStatePbt3 == BusstatePBT3.SANA_BUSSTATE_LEVEL_CHANGE;
            // Checked reflects the MasterSimulator flag even when it is combined with other
            // measurements.
            tsBtnMasterSimulator.Checked        = (m_recorderChannel.RunningMeasurement & RunningMeasurement.MasterSimulator) == RunningMeasurement.MasterSimulator;
            // The simulator button is enabled when the channel is idle on a static or static-idle
            // bus, or when the master simulator runs alone so that it can be switched off again.
            tsBtnMasterSimulator.Enabled        = hasInstallationMeasurement
                                                        && (
                                                                (
                                                                 m_recorderChannel.RunningMeasurement == RunningMeasurement.None
                                                                 && (nwBusStatePbt3 == BusstatePBT3.SANA_BUSSTATE_STATIC_IDLE || nwBusStatePbt3 == BusstatePBT3.SANA_BUSSTATE_STATIC)
                                                                )
                                                                ||
                                                                (m_recorderChannel.RunningMeasurement == RunningMeasurement.MasterSimulator)
                                                           );
            base.SetButtonState();

            // The baud-rate menu item follows the same signal quality check as the other buttons.
            EnableSetBaudrateMenuItem(hasInstallationMeasurement);

            // Both save buttons share a single value, taken from the channel's snapshot check.
            tsBtnMainSaveNetworkState.Enabled = tsBtnMainSaveAsNetworkState.Enabled = (m_recorderChannel != null) && m_recorderChannel.IsSaveSnapshotAllowed();
        }

        protected override void Dispose(bool disposing)
        {
            // The tooltip timer is stopped on every Dispose call, including when disposing is
            // false, before the components are released.
            timShowTooltip.Stop();
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
