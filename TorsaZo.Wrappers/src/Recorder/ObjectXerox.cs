/*
 * Converts between the recorder interop types in the Recording namespace and the .NET model
 * classes used by viewers and reports, in both directions. Per-device disturbance, quality and PA
 * signal data are rebuilt with their timestamps copied field by field into new DiagTimeStamp
 * objects. Snapshot headers are mapped to and from Recording.CHeader, and parameter objects are
 * filled for trend and cable logger files. UpdateOverviewData writes a main-view result into an
 * existing OverviewData, turning raw numbers into display text. The conversion methods read and
 * write only their arguments.
 */
using System;
using TorsaZo.Core.Recorder;
using TorsaZo.Core.Recorder.SignalLevelData;
using TorsaZo.Core.Viewers;
using TorsaZo.Core.Recorder.TreeObjects;
using System.IO;
using System.Security;
using TorsaZo.Configuration;
using TorsaZo.Configuration.Definitions;
using System.Globalization;
using TorsaZo.Utils.Helpers;
using resource = TorsaZo.Resources;
using TorsaZo.Core;
using TorsaZo.Wrappers.UploadMeasurements;

namespace TorsaZo.Wrappers.Recorder
{
    /// <summary>
    /// Internal class to convert object from pascal to .Net without import Pascal.dll to Admin.
    /// </summary>
    internal class ObjectXerox
    {
        internal static int sec = 0;
        internal static int nanoSec = 0;
        /// <summary>
        /// Function to create disturbDataPerDevice from pascal code.
        /// </summary>
        /// <param name="ddpd">Input DiagGetDisturbDataPerDevice data.</param>
        /// <returns>Return DisturbDataPerDevice object.</returns>
        internal static DisturbDataPerDevice CreateDisturbDataPerDevice(Recording.CDiagGetDisturbDataPerDevice ddpd)
        {
            // Each timestamp is copied into a new DiagTimeStamp, so the timestamps in the result
            // are separate objects rather than references into the interop data.
            DiagTimeStamp minNoiseTimeStamp = new DiagTimeStamp();
            minNoiseTimeStamp.Seconds = ddpd.disturbData.MinNoiseTimeStamp.Seconds;
            minNoiseTimeStamp.NanoSeconds = ddpd.disturbData.MinNoiseTimeStamp.NanoSeconds;
            DiagTimeStamp maxNoiseTimeStamp = new DiagTimeStamp();
            maxNoiseTimeStamp.Seconds = ddpd.disturbData.MaxNoiseTimeStamp.Seconds;
            maxNoiseTimeStamp.NanoSeconds = ddpd.disturbData.MaxNoiseTimeStamp.NanoSeconds;
            // Signal noise, its extrema and the level are cast to ushort, and the edge fields pass
            // through unchanged. Array.ConvertAll narrows every oscilloscope sample to byte,
            // producing a new array of the same length.
            DisturbData disturbData = new DisturbData((ushort)ddpd.disturbData.usSignalNoise, (ushort)ddpd.disturbData.usMinSignalNoise, minNoiseTimeStamp, (ushort)ddpd.disturbData.usMaxSignalNoise, maxNoiseTimeStamp, (ushort)ddpd.disturbData.usLevel, ddpd.disturbData.usEdgeRising, ddpd.disturbData.usEdgeFalling, Array.ConvertAll(ddpd.disturbData.OsziData, sample => (byte)sample));
            // The device-level timestamp is passed to the DiagTimeStamp constructor with
            // nanoseconds first and seconds second, unlike the property assignments above.
            return new DisturbDataPerDevice(ddpd.usDeviceId, disturbData, new DiagTimeStamp(ddpd.timeStamp.NanoSeconds, ddpd.timeStamp.Seconds));
        }

        /// <summary>
        /// Function to create QualityDataPerDevice from pascal code.
        /// </summary>
        /// <param name="qdpd">Input DiagGetQualityDataPerDevice data.</param>
        /// <returns>Return QualityData object.</returns>
        internal static QualityDataPerDevice CreateQualityDataPerDevice(Recording.CDiagGetQualityDataPerDevice qdpd)
        {
            // Follows the same pattern as the disturbance conversion: the min, max and sample
            // timestamps are copied into new objects. The quality values and the three error sums
            // are passed through without casts.
            DiagTimeStamp minQualTimeStamp = new DiagTimeStamp();
            minQualTimeStamp.Seconds = qdpd.qualityData.MinQualTimeStamp.Seconds;
            minQualTimeStamp.NanoSeconds = qdpd.qualityData.MinQualTimeStamp.NanoSeconds;
            DiagTimeStamp maxQualTimeStamp = new DiagTimeStamp();
            maxQualTimeStamp.Seconds = qdpd.qualityData.MaxQualTimeStamp.Seconds;
            maxQualTimeStamp.NanoSeconds = qdpd.qualityData.MaxQualTimeStamp.NanoSeconds;
            DiagTimeStamp timeStamp = new DiagTimeStamp();
            timeStamp.Seconds = qdpd.timeStamp.Seconds;
            timeStamp.NanoSeconds = qdpd.timeStamp.NanoSeconds;
            return new QualityDataPerDevice(qdpd.usDeviceId, new QualityData(qdpd.qualityData.usQuality, qdpd.qualityData.usMinQuality, minQualTimeStamp, qdpd.qualityData.usMaxQuality, maxQualTimeStamp, qdpd.qualityData.usSumErrorsLevel, qdpd.qualityData.usSumErrorsGlitch, qdpd.qualityData.usSumErrorsEdge), timeStamp);
        }

        /// <summary>
        /// Function to create SignalDataPerDevice object from pascal code.
        /// </summary>
        /// <param name="qdpd">Input CDiagGetQualityDataPerDevicePA data.</param>
        /// <returns>Return SignalDataPerDevice object.</returns>
        internal static SignalDataPerDevice CreateSignalDataPerDevice(Recording.CDiagGetQualityDataPerDevicePA qdpd)
        {
            // This PA variant copies the level extrema, polarity, bitrate deviation, noise, rise
            // time and jitter values, and rebuilds four value timestamps plus the sample
            // timestamp.
            DiagTimeStamp minLevelTimeStamp = new DiagTimeStamp();
            minLevelTimeStamp.Seconds = qdpd.qualityData.MinLevelTimeStamp.Seconds;
            minLevelTimeStamp.NanoSeconds = qdpd.qualityData.MinLevelTimeStamp.NanoSeconds;
            DiagTimeStamp maxQualTimeStamp = new DiagTimeStamp();
            maxQualTimeStamp.Seconds = qdpd.qualityData.MaxQualTimeStamp.Seconds;
            maxQualTimeStamp.NanoSeconds = qdpd.qualityData.MaxQualTimeStamp.NanoSeconds;
            DiagTimeStamp jitterTimeStamp = new DiagTimeStamp();
            jitterTimeStamp.Seconds = qdpd.qualityData.JitterTimeStamp.Seconds;
            jitterTimeStamp.NanoSeconds = qdpd.qualityData.JitterTimeStamp.NanoSeconds;
            DiagTimeStamp maxJitterTimeStamp = new DiagTimeStamp();
            maxJitterTimeStamp.Seconds = qdpd.qualityData.MaxJitterTimeStamp.Seconds;
            maxJitterTimeStamp.NanoSeconds = qdpd.qualityData.MaxJitterTimeStamp.NanoSeconds;
            DiagTimeStamp timeStamp = new DiagTimeStamp();
            timeStamp.Seconds = qdpd.timeStamp.Seconds;
            timeStamp.NanoSeconds = qdpd.timeStamp.NanoSeconds;
            // ePolarity is cast straight to the Polarity enum, so its numeric values must line up
            // with that enum's members.
            return new SignalDataPerDevice(qdpd.usDeviceId, new SignalData(qdpd.qualityData.usLevel, qdpd.qualityData.usMinLevel, qdpd.qualityData.usMaxLevel, minLevelTimeStamp, maxQualTimeStamp, (Polarity)qdpd.qualityData.ePolarity, qdpd.qualityData.i8BitrateDev, qdpd.qualityData.u8Noise, qdpd.qualityData.u8RiseTime, qdpd.qualityData.u8Jitter, jitterTimeStamp, qdpd.qualityData.u8MaxJitter, maxJitterTimeStamp), timeStamp);
        }

        /// <summary>
        /// Function to create Pascal CHeader.
        /// </summary>
        /// <returns>Return Pascal CHeader.</returns>
        internal static Recording.CHeader CreateSnapshotCHeader(DiagnoseSnapshotHeader diagSnapshotHeader, ushort measPointId, ushort topoMeasPointId)
        {
            // Inverse of CreateDiagnoseSnapshotHeader. The two selected measuring point ids come
            // from the caller, not from the header object.
            Recording.CHeader snapshotHeader = new Recording.CHeader();
            snapshotHeader.Author = diagSnapshotHeader.Author;
            snapshotHeader.Copyright = diagSnapshotHeader.Copyright;
            snapshotHeader.NetworkName = diagSnapshotHeader.NetworkName;
            snapshotHeader.ProjectFileName = diagSnapshotHeader.ProjectFileName;
            snapshotHeader.Version = diagSnapshotHeader.Version;
            snapshotHeader.LastSelectedMesPointId = measPointId;
            snapshotHeader.LastTopoSelectedMesPointId = topoMeasPointId;
            // The serial number is text on the .NET side and uint here. Convert.ToUInt32 throws on
            // non-numeric or out-of-range text, and a null string gives 0.
            snapshotHeader.LastConnectedToolSerialDeviceNumber = Convert.ToUInt32(diagSnapshotHeader.LastConnectedToolSerialDeviceNumber);
            return snapshotHeader;
        }

        /// <summary>
        /// Function to create the Diagnose snapshot header.
        /// </summary>
        /// <returns>Return DiagnoseSnapshotHeader object.</returns>
        internal static DiagnoseSnapshotHeader CreateDiagnoseSnapshotHeader(Recording.CHeader snapshotHeader)
        {
            // Constructed with the value of Recording.Recorder.GetCurrentVersion(); the Version
            // property is then set from the interop header at the end.
            DiagnoseSnapshotHeader diagSnapshotHeader = new DiagnoseSnapshotHeader(Recording.Recorder.GetCurrentVersion());
            diagSnapshotHeader.Author = snapshotHeader.Author;
            diagSnapshotHeader.Copyright = snapshotHeader.Copyright;
            diagSnapshotHeader.NetworkName = snapshotHeader.NetworkName;
            diagSnapshotHeader.ProjectFileName = snapshotHeader.ProjectFileName;
            diagSnapshotHeader.LastSelectedMesPointId = snapshotHeader.LastSelectedMesPointId;
            diagSnapshotHeader.LastTopoSelectedMesPointId = snapshotHeader.LastTopoSelectedMesPointId;
            // Round-tripping through uint normalises the serial text. For example, "00123" is
            // saved as 123 and read back as "123".
            diagSnapshotHeader.LastConnectedToolSerialDeviceNumber = snapshotHeader.LastConnectedToolSerialDeviceNumber.ToString();
            diagSnapshotHeader.Version = snapshotHeader.Version;
            return diagSnapshotHeader;
        }

        /// <summary>
        /// Function to create the BC700 trends logger parameter.
        /// </summary>
        /// <param name="logParam"></param>
        /// <returns>Return a BC700 trends measurements</returns>
        internal static Recording.CPBT3LoggerParam CreateCPBT3LoggerParam(PBT3LoggerParameters logParam)
        {
            // Text fields are XML-escaped, e.g. "A&B" becomes "A&amp;B"; the file is placed under
            // a relative "trends" folder.
            return new Recording.CPBT3LoggerParam()
            {
                FilePath = Path.Combine("trends", logParam.FilePath),
                sAuthor = SecurityElement.Escape(logParam.Author),
                sCopyright = SecurityElement.Escape(logParam.Copyright),
                sNetworkName = SecurityElement.Escape(logParam.NetworkName),
                sProjectName = SecurityElement.Escape(logParam.ProjectFileName),
                sStartTime = logParam.StartTime,
                Stations = logParam.Stations,
                sVersion = logParam.Version,
                TimeInterval = logParam.TimeInterval
            };
        }

        internal static Recording.CCTFileParam CreateCableLoggerParam(BC700Measurement meas)
        {
            // The start time is the local time at the moment these parameters are built, formatted
            // with CoreConstants.DATE_TIME_FORMAT, and the version text is fixed. The upload file
            // name is combined as given, and a rooted name makes Path.Combine return that name
            // alone.
            return new Recording.CCTFileParam()
            {
                sFilePath = Path.Combine("cables", meas.UploadFileName),
                sAuthor = SecurityElement.Escape(CoreConstants.Author),
                sCopyright = SecurityElement.Escape(CoreConstants.Copyright),
                sNetworkName = string.IsNullOrEmpty(meas.NetworkName) ? string.Empty : SecurityElement.Escape(meas.NetworkName),
                sProjectName = string.IsNullOrEmpty(meas.ProjectName) ? string.Empty : SecurityElement.Escape(meas.ProjectName),
                sSegmentName = string.IsNullOrEmpty(meas.SegmentName) ? string.Empty : SecurityElement.Escape(meas.SegmentName),
                sStartTime = DateTime.Now.ToString(CoreConstants.DATE_TIME_FORMAT),
                sVersion = "1.1"
            };
        }

        /// <summary>
        /// Builds the per-station flag record from a logger entry. Both timestamps are copied into
        /// new objects, and Convert.ToInt32 turns the quality and disturbancy flags into ints.
        /// </summary>
        internal static PBT3MeasurementFlags CQualityDisturbLogger(ushort stationAddress, Recording.CQualityDisturbLogger qualityDisturbLogger)
        {
            DiagTimeStamp qualTimeStamp = new DiagTimeStamp();
            qualTimeStamp.Seconds = qualityDisturbLogger.QualityTimeStamp.Seconds;
            qualTimeStamp.NanoSeconds = qualityDisturbLogger.QualityTimeStamp.NanoSeconds;
            DiagTimeStamp disturbancyTimeStamp = new DiagTimeStamp();
            disturbancyTimeStamp.Seconds = qualityDisturbLogger.DisturbancyTimeStamp.Seconds;
            disturbancyTimeStamp.NanoSeconds = qualityDisturbLogger.DisturbancyTimeStamp.NanoSeconds;
            return new PBT3MeasurementFlags(stationAddress, Convert.ToInt32(qualityDisturbLogger.bQuality), qualTimeStamp, Convert.ToInt32(qualityDisturbLogger.bDisturbancy), disturbancyTimeStamp);
        }

        /// <summary>
        /// Function to update the overviewdata.
        /// </summary>
        /// <param name="overviewData">Previous overview data that we must update.</param>
        /// <param name="diagMainView">Input for update function.</param>
        /// <param name="runningMeasurement">option bit used to tell the running measurements</param>
        /// <param name="formattedRunningMeasurement">the formatted runningMeasurement to be shown</param>
        /// <param name="numVisibleStations">Number of visible stations</param>
        /// <param name="baudrateIndex">The baudrate index</param>
        /// <param name="isQuickMeasurementCancelled">True if the quick measurement is cancelled</param>
        /// <returns>New OverViewData for the update function.</returns>
        internal static OverviewData UpdateOverviewData(OverviewData overviewData, Recording.CDiagGetMainView diagMainView, RunningMeasurement runningMeasurement, string formattedRunningMeasurement, ushort numVisibleStations, BaudrateIndex baudrateIndex, bool isQuickMeasurementCancelled)
        {
            // The network, protocol and physical status numbers are cast directly to their enums,
            // so the driver's codes must match those enum values.
            overviewData.NetworkStatus = (NetworkStatus)diagMainView.NetworkStatus;
            overviewData.ProtocolStatus = (DEVICE_COLOURS)diagMainView.ProtocolStatus;
            overviewData.PhysicalStatus = (DEVICE_COLOURS)diagMainView.PhysStatus.PhysicalStatus;
            // Taken from the driver first; it may be overridden just below.
            MeasurementState measurementState = (MeasurementState)diagMainView.MeasurementState;

            // With no measurement running, or only Orange2Cable, the driver state is ignored. The
            // status then reads CANCELLED when the quick measurement was cancelled and FINISHED
            // otherwise, so IN_PROGRESS cannot appear in that case.
            if (runningMeasurement == RunningMeasurement.None || runningMeasurement == RunningMeasurement.Orange2Cable)
            {
                measurementState = (isQuickMeasurementCancelled == true) ? MeasurementState.CANCELLED : MeasurementState.FINISHED;
            }

            if (measurementState == MeasurementState.IN_PROGRESS)
            {
                overviewData.Status.Value = resource.Translation.IN_PROGRESSFormat(formattedRunningMeasurement);
            }
            else
            {
                // All other states are looked up as resources by their enum name; for example,
                // FINISHED uses the resource key "FINISHED".
                overviewData.Status.Value = TranslationHelper.GetResourceString(resource.Translation.ResourceManager, measurementState.ToString());
            }
            // DateTime.MinValue marks a start time the driver never reported, and both date and
            // time are then shown as not detected.
            if (diagMainView.StartTime == DateTime.MinValue)
            {
                overviewData.Date.Value = resource.Translation.NotDetected;
                overviewData.StartTime.Value = resource.Translation.NotDetected;
            }
            else
            {
                // Date and time use the current culture's short date and long time patterns.
                overviewData.Date.Value = diagMainView.StartTime.ToString(CultureInfo.CurrentCulture.DateTimeFormat.ShortDatePattern);
                overviewData.StartTime.Value = diagMainView.StartTime.ToString(CultureInfo.CurrentCulture.DateTimeFormat.LongTimePattern);
            }
            // The duration is built by adding to DateTime.MinValue: seconds first, then
            // nanoseconds divided by 100, because one tick is 100 ns. For example, 3725 s and
            // 500000000 ns give 01:02:05.5, shown as 01:02:05 because the format drops fractions.
            DateTime diagDuration = DateTime.MinValue;
            diagDuration = diagDuration.AddSeconds(diagMainView.MeasurementDuration.Seconds);
            diagDuration = diagDuration.AddTicks((diagMainView.MeasurementDuration.NanoSeconds / 100));
            overviewData.Duration.Value = diagDuration.ToString("HH:mm:ss");

            // The baudrate text is the value from DiagnoseUtils.BaudrateData followed by an auto
            // or fixed suffix, chosen by whether AUTO_BAUD is selected.
            overviewData.Baudrate.Value = string.Format("{0} {1}", DiagnoseUtils.BaudrateData((uint)diagMainView.Baudrate), ((baudrateIndex == BaudrateIndex.AUTO_BAUD) ? resource.Translation.BC6x0ToolSelectedBaudrateAuto : resource.Translation.BC6x0ToolSelectedBaudrateFixed));
            overviewData.TotalNumberOfMasters.Value = (int)diagMainView.TotalNumberOfMasters;
            overviewData.TotalNumberOfSlaves.Value = (int)diagMainView.TotalNumberOfSlaves;
            overviewData.SlavesNotResponding.Value = (int)diagMainView.SlavesNotResponding;
            // The counters call ResetColor without an argument, while the quality rows below pass
            // a condition.
            overviewData.SlavesNotResponding.ResetColor();
            overviewData.StationsNotInDPCycle.Value = (int)diagMainView.StationsNotInDPCycle;
            overviewData.StationsNotInDPCycle.ResetColor();
            overviewData.SlavesWithConfigParamErr.Value = diagMainView.SlavesWithConfigParamErr;
            overviewData.SlavesWithConfigParamErr.ResetColor();
            overviewData.FrameErrorCounter.Value = diagMainView.FrameErrorCounter;
            overviewData.FrameErrorCounter.ResetColor();
            overviewData.RestartCounter.Value = diagMainView.RestartCounter;
            overviewData.RestartCounter.ResetColor();
            overviewData.RetryCounter.Value = diagMainView.RetryCounter;
            overviewData.RetryCounter.ResetColor();
            overviewData.DiagCounter.Value = diagMainView.DiagCounter;
            overviewData.DiagCounter.ResetColor();
            overviewData.MinQualityValue.Value = DiagnoseUtils.GetValueOrNotMeasured(diagMainView.MinQualityValue);
            // The flag is true when the raw value is below QualityThreshold. The comparison uses
            // the raw number even when GetValueOrNotMeasured displays it as not measured.
            overviewData.MinQualityValue.ResetColor(diagMainView.MinQualityValue < diagMainView.QualityThreshold);
            overviewData.AverageQualityValue.Value = DiagnoseUtils.GetValueOrNotMeasured(diagMainView.AverageQualityValue);
            overviewData.AverageQualityValue.ResetColor(diagMainView.AverageQualityValue < diagMainView.QualityThreshold);
            overviewData.MaxQualityValue.Value = DiagnoseUtils.GetValueOrNotMeasured(diagMainView.MaxQualityValue);
            overviewData.MaxQualityValue.ResetColor(diagMainView.MaxQualityValue < diagMainView.QualityThreshold);

            // Formatted as the number of stations below the threshold out of numVisibleStations.
            // The flag is set when at least one station is below.
            overviewData.NumBellowThresholds.Value = resource.Translation.TxtNofMFormat(diagMainView.QualityBelowThreshold, numVisibleStations);
            overviewData.NumBellowThresholds.ResetColor(diagMainView.QualityBelowThreshold > 0);
            overviewData.StationsInTimeout.Value = diagMainView.StationsInTimeout;
            overviewData.StationsInTimeout.ResetColor();

            // MinValue again means no topology measurement was taken. Otherwise the time uses
            // DateTime's default current-culture format.
            if (diagMainView.TopologyMesTime == DateTime.MinValue)
            {
                overviewData.TopologyMesTime.Value = resource.Translation.NotMeasured;
            }
            else
            {
                overviewData.TopologyMesTime.Value = diagMainView.TopologyMesTime.ToString();
            }

            // Returns the same instance that was passed in, now updated in place.
            return overviewData;
        }
    }
}
