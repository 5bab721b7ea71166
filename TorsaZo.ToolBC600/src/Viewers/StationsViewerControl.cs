/*
 * Fills the text fields, gauges and oscilloscope of a stations viewer with signal-quality and
 * disturbance figures taken from a recorder channel. It shows them for the hovered station, for a
 * selected device and for the whole measuring point, and it switches the layout between a network
 * view and a station view. Every numeric field follows the same scheme: a NOT_MEASURED_VALUE
 * sentinel shows the not-measured text, 65534 shows the timeout text, and any other value is
 * formatted, with noise values divided by 1000 first. Timestamps all go through
 * GetTimeStampToDisplay, so they show "-" until the date formatter has a start date. The view-type
 * combo box, rebuilt in Translate, drives which layout is shown.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using TorsaZo.Configuration.Definitions;
using TorsaZo.Core;
using TorsaZo.Core.Forms;
using TorsaZo.Core.Recorder;
using TorsaZo.ToolBC600.Resources;
using TorsaZo.Wrappers;
using TorsaZo.Wrappers.DateTimeFormatters;
using Calrito.Controls;
using CommonTranslation = TorsaZo.Common.Resources.Translation;

namespace TorsaZo.ToolBC600.Viewers
{
    public partial class StationsViewerControl : BasePbt3ViewerControl
    {
        /// <summary>
        /// Looks up the hovered station's quality record, disturbance record and station
        /// information by its ID, then passes all three to the overload below, which writes the
        /// detail fields.
        /// </summary>
        private void UpdateHoverStationData(ushort? stationID)
        {
            // The ID is stored before the checks below, so a null ID or a missing measuring point
            // still clears or updates the remembered hover target. In those cases no field is
            // rewritten and the detail fields keep their earlier text.
            m_hoverStationID = stationID;
            // Nothing is looked up while the recorder channel has no current measuring point.
            if (m_recorderChannel.CurrentMeasPoint != null)
            {
                if (m_hoverStationID.HasValue)
                {
                    QualityDataPerDevice qualityDataPerDevice = null;
                    // Either per-device list may be null; the matching record then stays null, and
                    // the overload skips that whole section.
                    if (m_qualityDataPerDeviceList != null)
                    {
                        // List.Find returns the first record whose DeviceId equals the hovered ID,
                        // or null if none matches.
                        qualityDataPerDevice = m_qualityDataPerDeviceList.Find((qd) =>
                        {
                            if (qd.DeviceId == m_hoverStationID.Value)
                            {
                                return true;
                            }

                            return false;
                        });
                    }

                    DisturbDataPerDevice disturbDataPerDevice = null;
                    if (m_disturbanceDataPerDeviceList != null)
                    {
                        disturbDataPerDevice = m_disturbanceDataPerDeviceList.Find((dd) =>
                        {
                            if (dd.DeviceId == m_hoverStationID.Value)
                            {
                                return true;
                            }

                            return false;
                        });
                    }

                    // Stations are matched on Address rather than DeviceId. This list has no null
                    // check, so it must be set before any hover happens.
                    StationInformation hoverStation = m_stationInformationList.Find((si) =>
                    {
                        if (si.Address == m_hoverStationID.Value)
                        {
                            return true;
                        }

                        return false;
                    });

                    // Any of the three arguments may be null here; the overload updates only the
                    // sections whose argument is non-null.
                    UpdateHoverStationData(qualityDataPerDevice, disturbDataPerDevice, hoverStation);
                }
            }
        }

        /// <summary>
        /// Writes the station-detail fields from up to three sources, each handled on its own. A
        /// null source leaves its fields unchanged rather than resetting them to "-".
        /// </summary>
        private void UpdateHoverStationData(QualityDataPerDevice qualityDataPerDevice, DisturbDataPerDevice disturbDataPerDevice, StationInformation hoverStation)
        {
            // The Q min, measured and max fields each use the same three-way check: the
            // not-measured sentinel, then 65534 for the timeout text, then the number formatted
            // with NUMBER_FORMAT.
            if (qualityDataPerDevice != null)
            {
                QualityData qualityData = qualityDataPerDevice.QualityData;
                DiagTimeStamp timestamp = qualityDataPerDevice.Timestamp;

                if (qualityData.MinQuality == StationsViewerConstants.NOT_MEASURED_VALUE)
                {
                    txtStationDetailQMin.Text = CommonTranslation.QualogNotMeasuredBarShortTxt;
                }
                else if (qualityData.MinQuality == 65534)
                {
                    txtStationDetailQMin.Text = Translation.QualogTimeoutBarTxt;
                }
                else
                {
                    txtStationDetailQMin.Text = qualityData.MinQuality.ToString(StationsViewerConstants.NUMBER_FORMAT);
                }

                if (qualityData.Quality == StationsViewerConstants.NOT_MEASURED_VALUE)
                {
                    txtStationDetailQMes.Text = CommonTranslation.QualogNotMeasuredBarShortTxt;
                }
                else if (qualityData.Quality == 65534)
                {
                    txtStationDetailQMes.Text = Translation.QualogTimeoutBarTxt;
                }
                else
                {
                    txtStationDetailQMes.Text = qualityData.Quality.ToString(StationsViewerConstants.NUMBER_FORMAT);
                }

                if (qualityData.MaxQuality == StationsViewerConstants.NOT_MEASURED_VALUE)
                {
                    txtStationDetailQMax.Text = CommonTranslation.QualogNotMeasuredBarShortTxt;
                }
                else if (qualityData.MaxQuality == 65534)
                {
                    txtStationDetailQMax.Text = Translation.QualogTimeoutBarTxt;
                }
                else
                {
                    txtStationDetailQMax.Text = qualityData.MaxQuality.ToString(StationsViewerConstants.NUMBER_FORMAT);
                }

                // for all timestamps, check what we have time measurements (recorder_measuringtime), if no, then display "-"
                txtStationDetailQMinTime.Text = GetTimeStampToDisplay(qualityData.MinQualityTimestamp);
                // The measured time comes from the per-device record's Timestamp, while the min
                // and max times come from the quality data itself.
                txtStationDetailQMesTime.Text = GetTimeStampToDisplay(timestamp);
                txtStationDetailQMaxTime.Text = GetTimeStampToDisplay(qualityData.MaxQualityTimestamp);

                // The error counters only test for the not-measured sentinel, so 65534 is
                // formatted as a number. Each result is wrapped in its own translated format
                // string, e.g. a glitch count of 3 becomes the glitch format applied to "3".
                if (qualityData.ErrorsGlitch == StationsViewerConstants.NOT_MEASURED_VALUE)
                {
                    txtStationDetailGlitch.Text = Translation.StavwdgvStationErrorsGlitchTxtFormat(CommonTranslation.QualogNotMeasuredBarShortTxt);
                }
                else
                {
                    txtStationDetailGlitch.Text = Translation.StavwdgvStationErrorsGlitchTxtFormat(qualityData.ErrorsGlitch.ToString(StationsViewerConstants.NUMBER_FORMAT));
                }

                if (qualityData.ErrorsEdge == StationsViewerConstants.NOT_MEASURED_VALUE)
                {
                    txtStationDetailEdge.Text = Translation.StavwdgvStationErrorsEdgeTxtFormat(CommonTranslation.QualogNotMeasuredBarShortTxt);
                }
                else
                {
                    txtStationDetailEdge.Text = Translation.StavwdgvStationErrorsEdgeTxtFormat(qualityData.ErrorsEdge.ToString(StationsViewerConstants.NUMBER_FORMAT));
                }

                if (qualityData.ErrorsLevel == StationsViewerConstants.NOT_MEASURED_VALUE)
                {
                    txtStationDetailLevel.Text = Translation.StavwdgvStationErrorsLevelTxtFormat(CommonTranslation.QualogNotMeasuredBarShortTxt);
                }
                else
                {
                    txtStationDetailLevel.Text = Translation.StavwdgvStationErrorsLevelTxtFormat(qualityData.ErrorsLevel.ToString(StationsViewerConstants.NUMBER_FORMAT));
                }
            }

            // Noise values are divided by 1000 before VOLTAGE_FORMAT is applied, so a raw 2500 is
            // formatted as 2.5. The two sentinels are compared against the raw value, before the
            // division.
            if (disturbDataPerDevice != null)
            {
                if (disturbDataPerDevice != null)
                {
                    if (disturbDataPerDevice.DisturbData.MinSignalNoise == StationsViewerConstants.NOT_MEASURED_VALUE)
                    {
                        txtStationDetailSMin.Text = CommonTranslation.QualogNotMeasuredBarShortTxt;
                    }
                    else if (disturbDataPerDevice.DisturbData.MinSignalNoise == 65534)
                    {
                        txtStationDetailSMin.Text = Translation.QualogTimeoutBarTxt;
                    }
                    else
                    {
                        txtStationDetailSMin.Text = string.Format(StationsViewerConstants.VOLTAGE_FORMAT, disturbDataPerDevice.DisturbData.MinSignalNoise / 1000f);
                    }

                    if (disturbDataPerDevice.DisturbData.SignalNoise == StationsViewerConstants.NOT_MEASURED_VALUE)
                    {
                        txtStationDetailSMes.Text = CommonTranslation.QualogNotMeasuredBarShortTxt;
                    }
                    else if (disturbDataPerDevice.DisturbData.SignalNoise == 65534)
                    {
                        txtStationDetailSMes.Text = Translation.QualogTimeoutBarTxt;
                    }
                    else
                    {
                        txtStationDetailSMes.Text = string.Format(StationsViewerConstants.VOLTAGE_FORMAT, disturbDataPerDevice.DisturbData.SignalNoise / 1000f);
                    }

                    if (disturbDataPerDevice.DisturbData.MaxSignalNoise == StationsViewerConstants.NOT_MEASURED_VALUE)
                    {
                        txtStationDetailSMax.Text = CommonTranslation.QualogNotMeasuredBarShortTxt;
                    }
                    else if (disturbDataPerDevice.DisturbData.MaxSignalNoise == 65534)
                    {
                        txtStationDetailSMax.Text = Translation.QualogTimeoutBarTxt;
                    }
                    else
                    {
                        txtStationDetailSMax.Text = string.Format(StationsViewerConstants.VOLTAGE_FORMAT, disturbDataPerDevice.DisturbData.MaxSignalNoise / 1000f);
                    }

                    // As in the quality section, the min and max times come from the disturbance
                    // data and the measured time from the record's Timestamp.
                    txtStationDetailSMinTime.Text = GetTimeStampToDisplay(disturbDataPerDevice.DisturbData.MinNoiseTimestamp);
                    txtStationDetailSMesTime.Text = GetTimeStampToDisplay(disturbDataPerDevice.Timestamp);
                    txtStationDetailSMaxTime.Text = GetTimeStampToDisplay(disturbDataPerDevice.DisturbData.MaxNoiseTimestamp);
                }
                else
                { //we shouldn't come here because the we already have a station selected
                    txtStationDetailSMin.Text = "-";
                    txtStationDetailSMes.Text = "-";
                    txtStationDetailSMax.Text = "-";
                    txtStationDetailSMinTime.Text = "-";
                    txtStationDetailSMesTime.Text = "-";
                    txtStationDetailSMaxTime.Text = "-";
                }
            }

            // The selected-station label shows the station's ToString text and is left as it was
            // when the station was not found.
            if (hoverStation != null)
            {
                txtStationDetailSelected.Text = hoverStation.ToString();
            }
        }

        /// <summary>
        /// Fills the quality panel for one device; a null qualityData resets all nine fields to
        /// "-". There is no InvokeRequired check, so callers must already be on the UI thread.
        /// Exceptions are logged and leave the fields partly updated.
        /// </summary>
        private void UpdateQualityData(QualityData qualityData, DiagTimeStamp timestamp)
        {
            try
            {
                // Min, measured and max use the sentinel, then 65534, then the NUMBER_FORMAT
                // order, the same as the detail view.
                if (qualityData != null)
                {
                    if (qualityData.MinQuality == StationsViewerConstants.NOT_MEASURED_VALUE)
                    {
                        txtQMinimumValue.Text = CommonTranslation.QualogNotMeasuredBarShortTxt;
                    }
                    else if (qualityData.MinQuality == 65534)
                    {
                        txtQMinimumValue.Text = Translation.QualogTimeoutBarTxt;
                    }
                    else
                    {
                        txtQMinimumValue.Text = qualityData.MinQuality.ToString(StationsViewerConstants.NUMBER_FORMAT);
                    }

                    if (qualityData.Quality == StationsViewerConstants.NOT_MEASURED_VALUE)
                    {
                        txtQMeasuredValue.Text = CommonTranslation.QualogNotMeasuredBarShortTxt;
                    }
                    else if (qualityData.Quality == 65534)
                    {
                        txtQMeasuredValue.Text = Translation.QualogTimeoutBarTxt;
                    }
                    else
                    {
                        txtQMeasuredValue.Text = qualityData.Quality.ToString(StationsViewerConstants.NUMBER_FORMAT);
                    }

                    if (qualityData.MaxQuality == StationsViewerConstants.NOT_MEASURED_VALUE)
                    {
                        txtQMaximumValue.Text = CommonTranslation.QualogNotMeasuredBarShortTxt;
                    }
                    else if (qualityData.MaxQuality == 65534)
                    {
                        txtQMaximumValue.Text = Translation.QualogTimeoutBarTxt;
                    }
                    else
                    {
                        txtQMaximumValue.Text = qualityData.MaxQuality.ToString(StationsViewerConstants.NUMBER_FORMAT);
                    }

                    txtQTimeMinimumValue.Text = GetTimeStampToDisplay(qualityData.MinQualityTimestamp); ;
                    // The measured time is the timestamp passed in with the data, not a field of
                    // qualityData.
                    txtQTimeMeasuredValue.Text = GetTimeStampToDisplay(timestamp);
                    txtQTimeMaximumValue.Text = GetTimeStampToDisplay(qualityData.MaxQualityTimestamp);

                    // The error counts are tested only against the not-measured sentinel before
                    // they are formatted into their translated templates.
                    if (qualityData.ErrorsGlitch == StationsViewerConstants.NOT_MEASURED_VALUE)
                    {
                        txtErrorGlitch.Text = Translation.StavwdgvStationErrorsGlitchTxtFormat(CommonTranslation.QualogNotMeasuredBarShortTxt);
                    }
                    else
                    {
                        txtErrorGlitch.Text = Translation.StavwdgvStationErrorsGlitchTxtFormat(qualityData.ErrorsGlitch.ToString(StationsViewerConstants.NUMBER_FORMAT));
                    }

                    if (qualityData.ErrorsEdge == StationsViewerConstants.NOT_MEASURED_VALUE)
                    {
                        txtErrorEdge.Text = Translation.StavwdgvStationErrorsEdgeTxtFormat(CommonTranslation.QualogNotMeasuredBarShortTxt);
                    }
                    else
                    {
                        txtErrorEdge.Text = Translation.StavwdgvStationErrorsEdgeTxtFormat(qualityData.ErrorsEdge.ToString(StationsViewerConstants.NUMBER_FORMAT));
                    }

                    if (qualityData.ErrorsLevel == StationsViewerConstants.NOT_MEASURED_VALUE)
                    {
                        txtErrorLevel.Text = Translation.StavwdgvStationErrorsLevelTxtFormat(CommonTranslation.QualogNotMeasuredBarShortTxt);
                    }
                    else
                    {
                        txtErrorLevel.Text = Translation.StavwdgvStationErrorsLevelTxtFormat(qualityData.ErrorsLevel.ToString(StationsViewerConstants.NUMBER_FORMAT));
                    }
                }
                else
                {
                    // Without data, the error fields get a bare "-" rather than the template
                    // filled with the not-measured text.
                    txtQMinimumValue.Text = "-";
                    txtQMeasuredValue.Text = "-";
                    txtQMaximumValue.Text = "-";
                    txtQTimeMinimumValue.Text = "-";
                    txtQTimeMeasuredValue.Text = "-";
                    txtQTimeMaximumValue.Text = "-";
                    txtErrorGlitch.Text = "-";
                    txtErrorEdge.Text = "-";
                    txtErrorLevel.Text = "-";
                }
            }
            catch (Exception e)
            {
                // Any exception is logged at error level and swallowed, so the panel keeps
                // whatever had been written before the failure.
                m_logger.Publish(e, ExceptionTraceLevel.Error, TraceClass.BCTraceApplicationLevel);
            }
        }

        /// <summary>
        /// Shows the measuring-point totals. It first refreshes the point's taken-measurement count
        /// when quality has not been measured, then fills the summary only when summary data exists
        /// and IsQLMeasured is true. Otherwise every field shows "-".
        /// </summary>
        private void UpdateQualityDataSummary()
        {
            try
            {
                // CurrentMeasPoint is dereferenced without a null check. A null point throws here,
                // and the exception is logged by the catch at the end.
                QualitySummaryData qualitySummaryData = m_recorderChannel.GetQualitySummaryData(m_recorderChannel.CurrentMeasPoint.Id);
                // Quality is considered not yet measured here, so the taken-measurement count is
                // refreshed from a new list fetched with flags for all known stations.
                if (m_recorderChannel.CurrentMeasPoint.IsQLMeasured == false)
                {
                    //Update TakenMeasurements after end of measurement
                    List<MeasuringPointInformation> measurementInformations = m_recorderChannel.GetMeasuringInformationListWithFlags(m_stationInformationList.ToArray());
                    // Picks the entry whose Id matches the current measuring point; if no entry
                    // matches, the count is left unchanged.
                    MeasuringPointInformation measurementInformation = measurementInformations.Find((measPointSearch) =>
                    {
                        return measPointSearch.Id == m_recorderChannel.CurrentMeasPoint.Id;
                    });

                    if (measurementInformation != null)
                    {
                        m_recorderChannel.CurrentMeasPoint.UpdateTakenMeasurements(measurementInformation.TakenMeasurements);
                    }          
                }

                // IsQLMeasured is read again after the refresh above, so the summary appears only
                // once the point is flagged as measured.
                if (qualitySummaryData != null && m_recorderChannel.CurrentMeasPoint.IsQLMeasured == true)
                {
                    // The summed error counters show the not-measured text or the number; there is
                    // no timeout case.
                    if (qualitySummaryData.SumErrorsGlitch == StationsViewerConstants.NOT_MEASURED_VALUE)
                    {
                        txtGlitch.Text = Translation.StavwdgvStationErrorsGlitchTxtFormat(CommonTranslation.QualogNotMeasuredBarShortTxt);
                    }
                    else
                    {
                        txtGlitch.Text = Translation.StavwdgvStationErrorsGlitchTxtFormat(qualitySummaryData.SumErrorsGlitch.ToString(StationsViewerConstants.NUMBER_FORMAT));
                    }

                    if (qualitySummaryData.SumErrorsEdge == StationsViewerConstants.NOT_MEASURED_VALUE)
                    {
                        txtEdge.Text = Translation.StavwdgvStationErrorsEdgeTxtFormat(CommonTranslation.QualogNotMeasuredBarShortTxt);
                    }
                    else
                    {
                        txtEdge.Text = Translation.StavwdgvStationErrorsEdgeTxtFormat(qualitySummaryData.SumErrorsEdge.ToString(StationsViewerConstants.NUMBER_FORMAT));
                    }

                    if (qualitySummaryData.SumErrorsLevel == StationsViewerConstants.NOT_MEASURED_VALUE)
                    {
                        txtLevel.Text = Translation.StavwdgvStationErrorsLevelTxtFormat(CommonTranslation.QualogNotMeasuredBarShortTxt);
                    }
                    else
                    {
                        txtLevel.Text = Translation.StavwdgvStationErrorsLevelTxtFormat(qualitySummaryData.SumErrorsLevel.ToString(StationsViewerConstants.NUMBER_FORMAT));
                    }

                    if (qualitySummaryData.MinQuality == StationsViewerConstants.NOT_MEASURED_VALUE)
                    {
                        txtMinimumValue.Text = CommonTranslation.QualogNotMeasuredBarShortTxt;
                    }
                    else if (qualitySummaryData.MinQuality == 65534)
                    {
                        txtMinimumValue.Text = Translation.QualogTimeoutBarTxt;
                    }
                    else
                    {
                        txtMinimumValue.Text = qualitySummaryData.MinQuality.ToString(StationsViewerConstants.NUMBER_FORMAT);
                    }

                    // AvgQuality goes into the measured-value field, which the labels in Translate
                    // name as the average.
                    if (qualitySummaryData.AvgQuality == StationsViewerConstants.NOT_MEASURED_VALUE)
                    {
                        txtMeasuredValue.Text = CommonTranslation.QualogNotMeasuredBarShortTxt;
                    }
                    else if (qualitySummaryData.AvgQuality == 65534)
                    {
                        txtMeasuredValue.Text = Translation.QualogTimeoutBarTxt;
                    }
                    else
                    {
                        txtMeasuredValue.Text = qualitySummaryData.AvgQuality.ToString(StationsViewerConstants.NUMBER_FORMAT);
                    }

                    if (qualitySummaryData.MaxQuality == StationsViewerConstants.NOT_MEASURED_VALUE)
                    {
                        txtMaximumValue.Text = CommonTranslation.QualogNotMeasuredBarShortTxt;
                    }
                    else if (qualitySummaryData.MaxQuality == 65534)
                    {
                        txtMaximumValue.Text = Translation.QualogTimeoutBarTxt;
                    }
                    else
                    {
                        txtMaximumValue.Text = qualitySummaryData.MaxQuality.ToString(StationsViewerConstants.NUMBER_FORMAT);
                    }

                    //for all timestamps, check what we have time measurements (recorder_measuringtime), if no, then display "-"
                    txtMinimumTime.Text = GetTimeStampToDisplay(qualitySummaryData.MinQualityTimestamp);
                    // The summary has no single measured time, so this field always shows "-".
                    txtMeasuredTime.Text = "-";
                    txtMaximumTime.Text = GetTimeStampToDisplay(qualitySummaryData.MaxQualityTimestamp);
                }
                else
                {
                    // This branch resets all nine summary fields to "-". It runs when there is no
                    // summary data or when the point is not yet measured.
                    txtGlitch.Text = "-";
                    txtEdge.Text = "-";
                    txtLevel.Text = "-";
                    txtMinimumValue.Text = "-";
                    txtMeasuredValue.Text = "-";
                    txtMaximumValue.Text = "-";
                    txtMinimumTime.Text = "-";
                    txtMeasuredTime.Text = "-";
                    txtMaximumTime.Text = "-";
                }
            }
            catch (Exception e)
            {
                // A failure in the fetch or the formatting is logged and swallowed, and the fields
                // keep their earlier values.
                m_logger.Publish(e, ExceptionTraceLevel.Error, TraceClass.BCTraceApplicationLevel);
            }
        }

        /// <summary>
        /// Shows one device's noise values, the edge steepness, the oscilloscope trace and the
        /// disturbance gauge. It can be called from any thread because it re-posts itself to the UI
        /// thread when needed.
        /// </summary>
        private void UpdateDisturbanceData(DisturbDataPerDevice disturbDataPerDevice)
        {
            try
            {
                // Control members may only be touched on the thread that owns the handle.
                // BeginInvoke queues the same method with the same argument and returns at once,
                // and the queued call takes the else branch.
                if (InvokeRequired)
                {
                    UpdateDisturbanceDataCallback callback = new UpdateDisturbanceDataCallback(UpdateDisturbanceData);
                    BeginInvoke(callback, new object[] { disturbDataPerDevice });
                }
                else
                {
                    if (disturbDataPerDevice != null)
                    {
                        // The min, measured and max noise values follow the same sentinel, then
                        // 65534, then divide-by-1000 order as the hover detail view.
                        if (disturbDataPerDevice.DisturbData.MinSignalNoise == StationsViewerConstants.NOT_MEASURED_VALUE)
                        {
                            txtSignalMinimumValue.Text = CommonTranslation.QualogNotMeasuredBarShortTxt;
                        }
                        else if (disturbDataPerDevice.DisturbData.MinSignalNoise == 65534)
                        {
                            txtSignalMinimumValue.Text = Translation.QualogTimeoutBarTxt;
                        }
                        else
                        {
                            txtSignalMinimumValue.Text = string.Format(StationsViewerConstants.VOLTAGE_FORMAT, disturbDataPerDevice.DisturbData.MinSignalNoise / 1000f);
                        }

                        if (disturbDataPerDevice.DisturbData.SignalNoise == StationsViewerConstants.NOT_MEASURED_VALUE)
                        {
                            txtSignalMeasuredValue.Text = CommonTranslation.QualogNotMeasuredBarShortTxt;
                        }
                        else if (disturbDataPerDevice.DisturbData.SignalNoise == 65534)
                        {
                            txtSignalMeasuredValue.Text = Translation.QualogTimeoutBarTxt;
                        }
                        else
                        {
                            txtSignalMeasuredValue.Text = string.Format(StationsViewerConstants.VOLTAGE_FORMAT, disturbDataPerDevice.DisturbData.SignalNoise / 1000f);
                        }

                        if (disturbDataPerDevice.DisturbData.MaxSignalNoise == StationsViewerConstants.NOT_MEASURED_VALUE)
                        {
                            txtSignalMaximumValue.Text = CommonTranslation.QualogNotMeasuredBarShortTxt;
                        }
                        else if (disturbDataPerDevice.DisturbData.MaxSignalNoise == 65534)
                        {
                            txtSignalMaximumValue.Text = Translation.QualogTimeoutBarTxt;
                        }
                        else
                        {
                            txtSignalMaximumValue.Text = string.Format(StationsViewerConstants.VOLTAGE_FORMAT, disturbDataPerDevice.DisturbData.MaxSignalNoise / 1000f);
                        }

                        // for all timestamps, check what we have time measurements (recorder_measuringtime), if no, then display "-"
                        txtSignalTimeMinimumValue.Text = GetTimeStampToDisplay(disturbDataPerDevice.DisturbData.MinNoiseTimestamp);
                        txtSignalTimeMeasuredValue.Text = GetTimeStampToDisplay(disturbDataPerDevice.Timestamp);
                        txtSignalTimeMaximumValue.Text = GetTimeStampToDisplay(disturbDataPerDevice.DisturbData.MaxNoiseTimestamp);

                        // The edge values are narrowed with an explicit byte cast before being
                        // given to the steepness controls.
                        edgeRising.Steepness = (byte)disturbDataPerDevice.DisturbData.EdgeRising;
                        edgeFalling.Steepness = (byte)disturbDataPerDevice.DisturbData.EdgeFalling;

                        // Only the first oscilloscope channel is fed; the raw samples are
                        // converted by OscilloscopeImageRenderer before display.
                        osciStation.Channels[0].WaveData = OscilloscopeImageRenderer.TransformOsziDataForDisplay(disturbDataPerDevice.DisturbData.OsziData);

                        // The gauge takes the measured noise divided by 1000, and its range takes
                        // the min and max divided by 1000. The sentinel values are not filtered
                        // out here.
                        disturbanceStation.AbsValue = disturbDataPerDevice.DisturbData.SignalNoise / 1000f;
                        disturbanceStation.Variation = new DataRange(
                            disturbDataPerDevice.DisturbData.MinSignalNoise / 1000f,
                            disturbDataPerDevice.DisturbData.MaxSignalNoise / 1000f,
                            true);
                    }
                    else
                    {
                        // Without data, the text fields show "-", and the graphic controls get
                        // fixed placeholder values and an empty wave array.
                        txtSignalMinimumValue.Text = "-";
                        txtSignalMeasuredValue.Text = "-";
                        txtSignalMaximumValue.Text = "-";
                        txtSignalTimeMinimumValue.Text = "-";
                        txtSignalTimeMeasuredValue.Text = "-";
                        txtSignalTimeMaximumValue.Text = "-";

                        edgeRising.Steepness = 255;
                        edgeFalling.Steepness = 255;
                        osciStation.Channels[0].WaveData = new short[]{};

                        disturbanceStation.AbsValue = 65535;
                        disturbanceStation.Variation = new DataRange(65535, 65535, true);
                    }
                }
            } catch(Exception e)
            {
                m_logger.Publish(e, ExceptionTraceLevel.Error, TraceClass.BCTraceApplicationLevel);
            }
        }

        /// <summary>
        /// Formats a diagnostic timestamp with TIME_LONG_FORMAT, giving seconds and nanoseconds as
        /// unsigned values. It returns "-" when there is no formatter or its StartDate is still
        /// DateTime.MinValue, and an empty string if formatting throws.
        /// </summary>
        private string GetTimeStampToDisplay(DiagTimeStamp diagTimeStamp)
        {
            try
            {
                // Both conditions must hold; a formatter whose start date was never set counts as
                // having no time base.
                if (m_dateTimeFormatter != null && m_dateTimeFormatter.StartDate != DateTime.MinValue)
                {
                    return m_dateTimeFormatter.Format((ulong)diagTimeStamp.Seconds, (ulong)diagTimeStamp.NanoSeconds, StationsViewerConstants.TIME_LONG_FORMAT);
                }
                else
                {
                    return "-";
                }
            }

            catch (Exception e)
            {
                m_logger.Publish(e, ExceptionTraceLevel.Error, TraceClass.BCTraceApplicationLevel);
                // On failure the exception is logged and an empty string is returned instead of
                // "-", so the field appears blank.
                return String.Empty;
            }
        }

        /// <summary>
        /// Passes the network control's selected bar ID on as a nullable station ID, giving null
        /// when nothing is selected.
        /// </summary>
        private void netwkDataControl_SelectedBarChanged(object sender, EventArgs e)
        {
            this.OnSelectedStationChanged(netwkQualityDisturbControl.SelectedId != null ? (ushort?)netwkQualityDisturbControl.SelectedId : (ushort?)null);
        }

        /// <summary>
        /// Resizing the oscilloscope recomputes the scroll area only while the station view is
        /// active.
        /// </summary>
        private void osciStation_Resize(object sender, EventArgs e)
        {
            //only update the scroll Length in Station View (i.e. when osci is displayed)
            if (m_currentViewType == ViewType.StavwStationView)
            {
                UpdateMinScrollSizeForOsci();
            }
        }

        /// <summary>
        /// Sets the content panel's minimum horizontal scroll width so that the gauge and the
        /// oscilloscope fit side by side. The width is never below MINIMUM_WIDTH, and the current
        /// minimum height is kept.
        /// </summary>
        private void UpdateMinScrollSizeForOsci()
        {
            // Adds the gauge's actual width, the oscilloscope's minimum width and 40. For example,
            // 300 and 500 give 840, which is used only if it exceeds MINIMUM_WIDTH.
            int newWidth = disturbanceStation.Width + osciStation.MinimumSize.Width + 40;

            // Layout of the table is suspended while the scroll size changes, then resumed and
            // repainted so the new size shows at once.
            tblContent.SuspendLayout();
            if (newWidth > MINIMUM_WIDTH)
            {
                pnlContent.AutoScrollMinSize = new System.Drawing.Size(newWidth, pnlContent.AutoScrollMinSize.Height);
            }
            else
            {
                pnlContent.AutoScrollMinSize = new System.Drawing.Size(MINIMUM_WIDTH, pnlContent.AutoScrollMinSize.Height);
            }
            tblContent.ResumeLayout();

            tblContent.Refresh();
        }

        /// <summary>
        /// Switches between the Network View and a Station derail view based on:
        /// if a Station is selected, it switches between the not selected view and the derail view
        /// if no station is selected, it switches between the disturbance / quality view and the derail view
        /// 
        /// This function is called on select and deselect of a station
        /// </summary>
        private void SwitchBetweenNetworkStations()
        {
            //if a station is selected display the derail view
            if (netwkQualityDisturbControl.SelectedBar != null && m_currentViewType != ViewType.StavwStationView)
            {
                // Setting SelectedIndex raises SelectedIndexChanged, which
                // tsCmbViewType_SelectedIndexChanged uses to apply the station look. The enum
                // value is used as the item index, so it must match the item order built in
                // Translate.
                tsCmbViewType.SelectedIndex = (int)ViewType.StavwStationView;
            }
            //if a station is deselected, go back to the view that it was before
            else if (tsCmbViewType.SelectedIndex == (int)ViewType.StavwStationView)
            {
                // Deselecting returns to the network view only when the station view is showing;
                // otherwise the current view is kept.
                tsCmbViewType.SelectedIndex = (int)ViewType.StavwNetworkView;
            }
        }

        #region Translation

        /// <summary>
        /// triggers Translate for all controls in this instance
        /// </summary>
        public override void Translate()
        {
            // The base translation runs first, then the decorator labels are set only if the
            // quality and disturbance decorators exist.
            base.Translate();

            if (netwkQualityDisturbControl.DecoratorQuality != null)
            {
                netwkQualityDisturbControl.DecoratorQuality.Label = Translation.StavwSignalQualityLbl;
            }
            if (netwkQualityDisturbControl.DecoratorDisturbance != null) 
            {
                netwkQualityDisturbControl.DecoratorDisturbance.Label = Translation.StavwSignalNoiseLbl;
            }

            // The view-type items are rebuilt with translated descriptors. The saved index,
            // clamped to at least 0, is assigned again afterward so the same view stays selected
            // after Items.Clear.
            tsCmbViewType.BeginUpdate();
            //Set SelectedIndex to 0 if still invalid (< 0)
            int temp = Math.Max(0, tsCmbViewType.SelectedIndex);
            // When the hosted ComboBox is null the items are not rebuilt, but the saved index is
            // still assigned below.
            if (tsCmbViewType.ComboBox != null)
            {
                tsCmbViewType.ComboBox.Items.Clear();
                // The item order, network view then station view, defines the index that
                // SwitchBetweenNetworkStations and tsCmbViewType_SelectedIndexChanged compare
                // against.
                tsCmbViewType.ComboBox.Items.AddRange(
                    new EnumDescriptor[]
                    {
                        new EnumDescriptor(ViewType.StavwNetworkView, Translation.ResourceManager),
                        new EnumDescriptor(ViewType.StavwStationView, Translation.ResourceManager)
                    });
            }
            // AutoSize is turned off first, otherwise the fixed width of 120 would not hold.
            tsCmbViewType.AutoSize = false;
            tsCmbViewType.Width = 120;
            tsCmbViewType.SelectedIndex = temp;
            tsCmbViewType.EndUpdate();
            tsLblViewType.Text = Translation.StavwlblViewTypeTxt;

            gbNetwork.Text = Translation.StavwgbNetworkTxt;
            lblTestLocation.Text = Translation.StavwdgvStationTestLocation;

            lblAccErrors.Text = Translation.StavwdgvStationErrorsHeaderTxt;
            lblQualIndexSumm.Text = Translation.StavwdgvStationValuesQualityLevelSummaryTxt;

            lblStationSelected.Text = Translation.StavwdgvStationSelected;
            lblErrors.Text = Translation.StavwdgvErrorsPerBits;
            lblMinimumValue.Text = Translation.StavwdgvMinValue;
            lblMeasuredValue.Text = Translation.StavwdgvAvgValue;
            lblMaximumValue.Text = Translation.StavwdgvMaxValue;

            //Quality
            lblQualityIndex.Text = Translation.StavwdgvStationValuesQualityLevelTxt;
            lblQMinimumValue.Text = Translation.StavwdgvMinValue;
            lblQMeasuredValue.Text = Translation.StavwdgvMeasValue;
            lblQMaximumValue.Text = Translation.StavwdgvMaxValue;

            //Signal Disturbance
            lblSignal.Text = Translation.StavwdgvMeasureStationsDfvr;
            lblSignalMinimumValue.Text = Translation.StavwdgvMinValue;
            lblSignalMeasuredValue.Text = Translation.StavwdgvMeasValue;
            lblSignalMaximumValue.Text = Translation.StavwdgvMaxValue;

            // Details // Station detail view
            lblStationDetailsSelected.Text = Translation.StavwdgvStationSelected;
            lblStationDetailError.Text = Translation.StavwdgvErrorsPerBits;

            lblStationDetailQuality.Text = Translation.StavwdgvStationValuesQualityLevelTxt;
            lblStationDetailQMin.Text = Translation.StavwdgvMinValue;
            lblStationDetailQMesure.Text = Translation.StavwdgvMeasValue;
            lblStationDetailQMax.Text = Translation.StavwdgvMaxValue;

            lblStationDetailSignal.Text = Translation.StavwdgvMeasureStationsDfvr;
            lblStationDetailSMin.Text = Translation.StavwdgvMinValue;
            lblStationDetailSMes.Text = Translation.StavwdgvMeasValue;
            lblStationDetailSMax.Text = Translation.StavwdgvMaxValue;

            // These three labels belong to the disturbance gauge itself, not to text boxes in the
            // form.
            disturbanceStation.AbsValueText = Translation.StavwDisturbanceAbsValueTxt;
            disturbanceStation.VariationText = Translation.StavwDisturbanceVariationTxt;
            disturbanceStation.DisturbanceText = Translation.StavwDisturbanceTxt;

            // Translate caption and so on
            RefreshDataFromRecorder();
        }

        /// <summary>
        /// Updates the texts that depend on the selected station and measuring point. With no
        /// station ID, the group title falls back to the plain station text and the address field
        /// shows "-".
        /// </summary>
        private void TranslateStationSpecificData()
        {
            if (m_selectedStationID.HasValue)
            {
                // The group title formats the numeric station ID into its translated template,
                // while the address field shows the station combo box's selected item text.
                gbStation.Text = Translation.StavwgbStationWithSelectionTxtFormat(m_selectedStationID.Value);
                //status view
                txtStationAddressRight.Text = tsCmbStations .SelectedItem != null ? tsCmbStations.SelectedItem.ToString() : "-";
            }
            else
            {
                gbStation.Text = Translation.StavwgbStationTxt;
                //status view
                txtStationAddressRight.Text = "-";
            }
            // The name field changes only when a measuring point is selected; otherwise it keeps
            // its previous text.
            if (this.tsCmbMeasuringPoint.SelectedItem != null) this.txtName.Text = this.tsCmbMeasuringPoint.SelectedItem.ToString();
        }

        #endregion

        /// <summary>
        /// Applies the look matching the selected index. An index of -1, which can occur while the
        /// item list is rebuilt, matches neither case and leaves the layout unchanged.
        /// </summary>
        private void tsCmbViewType_SelectedIndexChanged(object sender, EventArgs e)
        {
            switch (tsCmbViewType.SelectedIndex)
            {
                case (int)ViewType.StavwNetworkView:
                    SetNetworkLook();
                    break;
                case (int)ViewType.StavwStationView:
                    SetStationLook();
                    break;
            }
        }
    }
}
