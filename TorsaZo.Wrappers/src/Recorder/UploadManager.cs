/*
 * Reads the stand-alone measurements stored on a recorder device into a fixed slot table and runs
 * the upload and erase of the chosen ones on a background worker. GetMeasurementList asks
 * GetMeasurements for fresh slots and caches them per tool, so the next refresh can reuse objects
 * that still compare equal. StartUpload stores the worker, its DoWork arguments, the current
 * measurement and the recorder channel in fields. The native progress callback and HandleErrorCode
 * read those fields, so they are only meaningful while an upload runs. Each network group gets its
 * own channel, which is closed after the group.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using TorsaZo.Configuration.Definitions;
using TorsaZo.Core;
using TorsaZo.Core.Exceptions;
using TorsaZo.Core.Recorder;
using TorsaZo.Core.UploadMeasurements;
using TorsaZo.Logger;
using TorsaZo.Resources;
using TorsaZo.Utils;
using TorsaZo.Utils.Helpers;

namespace TorsaZo.Wrappers.Recorder
{
    public class UploadManager<T> : IUploadManager<T> where T : Wrappers.UploadMeasurements.Measurement, new()
    {
        #region Members
        /// <summary>
        /// Base name, then a space, then the slot number; with an empty second argument the name
        /// ends in a trailing space.
        /// </summary>
        protected const string MeasurementNamePattern = "{0} {1}";

        /// <summary>
        /// This value is the limitation of the Record firmware. The UC day number will be filled with FF it there is no time available.
        /// </summary>
        private const byte MaxUcDay = 0xff;

        /// <summary>
        /// List with measurements from one tool
        /// </summary>
        protected Dictionary<Tool, List<T>> m_lastUsedMeasurements;

        /// <summary>
        /// Instance of logger
        /// </summary>
        private ExceptionPublisher m_logger;

        /// <summary>
        /// Worker for long lasting operations.
        /// </summary>
        private BackgroundWorker m_currentWorker;

        /// <summary>
        /// Measurement which is uploading
        /// </summary>
        private T m_currentUploadingMeasurement;

        /// <summary>
        /// Event parameter of current dowork section
        /// </summary>
        private DoWorkEventArgs m_currentDoWorkEventArgs;

        /// <summary>
        /// Recorder channel which the upload is happenning using.
        /// </summary>
        private IRecorderChannel m_channel;

        /// <summary>
        /// Lock object taken in CloseToolChannel around the removal of the channel from the tool
        /// and its disposal.
        /// </summary>
        private object m_channelSync = new object();
        #endregion

        #region Public/internal methods
        /// <summary>
        /// General constructor for EMU and KD measurements
        /// </summary>
        internal UploadManager()
        {
            m_logger = new ExceptionPublisher(typeof(UploadManager<T>));
            m_lastUsedMeasurements = new Dictionary<Tool, List<T>>();
        }

        /// <summary>
        /// Returns an empty, uncached list when the tool or its device descriptor is missing;
        /// otherwise the cache entry for the tool is replaced by a new list, and that cached list
        /// itself is returned, not a copy.
        /// </summary>
        public List<T> GetMeasurementList(Tool tool)
        {
            if (tool == null || tool.DeviceDescriptor == null)
            {
                return new List<T>();
            }

            // Get new definitions from device.
            T[] measurements = GetMeasurements(tool);

            // Replace cache by new definitions.
            if (m_lastUsedMeasurements.ContainsKey(tool))
            {
                m_lastUsedMeasurements[tool] = new List<T>(measurements);
            }
            else
            {
                m_lastUsedMeasurements.Add(tool, new List<T>(measurements));
            }

            // Return measurements.
            return m_lastUsedMeasurements[tool];
        }

        /// <summary>
        /// Builds one slot per device capacity: quick slots occupy indexes 0 to QM capacity minus
        /// one, trend slots follow. For example, with QM capacity 10 and trend capacity 2 the array
        /// has 12 slots, a quick entry with device index 3 lands in slot 3 named with 4, and a
        /// trend entry with device index 1 lands in slot 11. Slots the device does not report are
        /// filled with empty placeholders.
        /// </summary>
        protected virtual T[] GetMeasurements(Tool tool)
        {
            string trendBaseName = Translation.UplMeasDlgQMName;
            string qmBaseName = Translation.UplMeasDlgTrendMName;

            // Filled by the metadata call below with one entry per measurement stored on the
            // device.
            List<Recording.CBC600GetSAMeasMetaDataEntry> listSAMeas = new List<Recording.CBC600GetSAMeasMetaDataEntry>();

            Recording.CBCGetSAMeasInfo measurementInfo = new Recording.CBCGetSAMeasInfo();
            Recording.REC_Result meta = Recording.Recorder.DiagBC6x0SAMeasGetMetadata((ushort)tool.DeviceDescriptor.DeviceId, tool.DeviceDescriptor.BoardNumber, listSAMeas);
            Recording.REC_Result info = Recording.Recorder.DiagBC6x0SAMeasGetInfo((ushort)tool.DeviceDescriptor.DeviceId, tool.DeviceDescriptor.BoardNumber, ref measurementInfo);

            // Both arrays have the combined capacity, so the slot positions of the new and the
            // cached measurements line up.
            T[] newMeasArray = new T[measurementInfo.uiTrendCapacity + measurementInfo.uiQMCapacity];
            T[] usedMeasArray = new T[measurementInfo.uiTrendCapacity + measurementInfo.uiQMCapacity];

            if (m_lastUsedMeasurements.ContainsKey(tool))
            {
                // Copies the previous list for this tool into slot order, truncated when the
                // device capacity has shrunk, so an unchanged measurement keeps its existing
                // object.
                m_lastUsedMeasurements[tool].CopyTo(0, usedMeasArray, 0, Math.Min(usedMeasArray.Length, m_lastUsedMeasurements[tool].Count));
            }

            // Declared outside the loop, so each iteration takes the slot index assigned by the
            // trend or quick branch.
            int index = 0;
            int duration_hours;

            for (int i = 0; i < listSAMeas.Count; i++)
            {
                T measurement = new T();
                measurement.Status = MeasurementStatus.UplMeasDlgMeasurementStatusEmpty;
                measurement.Begin = CRTCTimeToDateTime(listSAMeas[i].StartTime);
                measurement.End = CRTCTimeToDateTime(listSAMeas[i].EndTime);
                TimeSpan duration = (measurement.End - measurement.Begin);
                // Days are folded into the hour count so durations over a day still read
                // correctly, e.g. 1 day 2 h 5 min 7 s formats as 26:05:07; the 0# format pads each
                // part to two digits.
                duration_hours = duration.Hours + (duration.Days * 24);
                measurement.Duration = string.Format("{0:0#}:{1:0#}:{2:0#}", duration_hours, duration.Minutes, duration.Seconds);

                if (listSAMeas[i].Type == Recording.E_SAMeasType.eSAMT_Trend)
                {
                    measurement.Name = string.Format(MeasurementNamePattern, qmBaseName, "");
                    measurement.Type = MeasurementType.Trend;
                    // Trend slots start after all quick slots, hence the offset by the QM
                    // capacity.
                    index = listSAMeas[i].uiIndex + measurementInfo.uiQMCapacity;

                    measurement.Index = listSAMeas[i].uiIndex;
                }
                else if (listSAMeas[i].Type == Recording.E_SAMeasType.eSAMT_Quick)
                {
                    measurement.Name = string.Format(MeasurementNamePattern, trendBaseName, listSAMeas[i].uiIndex + 1);
                    measurement.Type = MeasurementType.Quick;
                    index = listSAMeas[i].uiIndex;
                }

                // The stored Index is the device-side index of the entry within its own type, not
                // its slot position; the erase and upload calls pass it back to the device.
                measurement.Index = listSAMeas[i].uiIndex;
                measurement.IsActive = true;
                measurement.Action = MeasurementActionType.Import | MeasurementActionType.Delete;


                // Entries whose computed slot falls outside the capacity are not placed in the
                // result.
                if (index < newMeasArray.Length)
                {
                    // When the cached object in that slot compares equal, it is kept and only its
                    // name refreshed; otherwise the freshly built object takes the slot.
                    if (usedMeasArray[index] != null && usedMeasArray[index].Equals(measurement))
                    {
                        usedMeasArray[index].Name = measurement.Name;
                        newMeasArray[index] = usedMeasArray[index];
                    }
                    else
                    {
                        newMeasArray[index] = measurement;
                    }
                }

                // An end time of DateTime.MinValue comes from a failed conversion in
                // CRTCTimeToDateTime; such an entry is marked as started, offered for deletion
                // only, and shown without a duration.
                if (measurement.End == DateTime.MinValue)
                {
                    measurement.Status = MeasurementStatus.UplMeasDlgMeasurementStatusStarted;
                    measurement.Action = MeasurementActionType.Delete;
                    measurement.Duration = string.Empty;
                }
            }

            // Fills every slot the device did not report so the result always has exactly the
            // combined capacity.
            for (int i = 0; i < newMeasArray.Length; i++)
            {
                if (null == newMeasArray[i])
                {
                    T measurement = new T();
                    measurement.Status = MeasurementStatus.UplMeasDlgMeasurementStatusEmpty;

                    // The slot position decides the type of an empty placeholder, matching the
                    // quick-first layout above.
                    if (i < measurementInfo.uiQMCapacity)
                    {
                        measurement.Name = string.Format(MeasurementNamePattern, trendBaseName, (i + 1));
                        measurement.Type = MeasurementType.Quick;
                    }
                    else
                    {
                        measurement.Name = string.Format(MeasurementNamePattern, qmBaseName, "");
                        measurement.Type = MeasurementType.Trend;
                    }

                    // None makes StartUpload skip these placeholders.
                    measurement.Action = MeasurementActionType.None;
                    newMeasArray[i] = measurement;
                }
            }

            return newMeasArray;
        }

        /// <summary>
        /// Groups the selected measurements by network, then for each group opens a recorder
        /// channel, uploads each import, saves the snapshot, erases each delete, and reports status
        /// through the worker. It returns early on cancellation or on any device error, after
        /// HandleErrorCode has marked the current measurement as stopped.
        /// </summary>
        public void StartUpload(Tool tool, T[] measurements, BackgroundWorker worker, DoWorkEventArgs e)
        {
            // One delegate instance is passed to every native upload call so progress from all of
            // them reaches SAMeasUploadProgressHandler.
            Recording.SAMeasUploadProgressCallback uploadProgressCallback = new Recording.SAMeasUploadProgressCallback(SAMeasUploadProgressHandler);

            // Stored in fields because the progress handler and HandleErrorCode report through
            // them.
            m_currentWorker = worker;
            m_currentDoWorkEventArgs = e;

            Dictionary<Network, List<T>> measSortedByNetwork = new Dictionary<Network, List<T>>();

            // Initial group for delete-only measurements seen before any import; it has no network
            // of its own.
            Network currentNetwork = new Network(null);
            measSortedByNetwork.Add(currentNetwork, new List<T>());
            // A delete-only measurement is assigned to the group most recently created by an
            // import, so it is processed on that network's channel. For example, with [import on
            // N1, delete, import on N2, delete], the first delete joins N1 and the second joins
            // N2.
            foreach (T item in measurements)
            {
                T meas = item;

                // Measurements with no action, including empty slots, are not grouped at all.
                if (meas.Action == MeasurementActionType.None)
                {
                    continue;
                }

                Network network = null;

                // Import takes precedence, so a measurement marked for import and delete is
                // grouped by its own network; an import whose network is null is not grouped and
                // therefore not processed.
                if ((meas.Action & MeasurementActionType.Import) == MeasurementActionType.Import)
                {
                    network = meas.Network;

                    if (null != network && !measSortedByNetwork.ContainsKey(network))
                    {
                        currentNetwork = network;
                        measSortedByNetwork.Add(network, new List<T>());
                    }

                }
                else if (meas.Action == MeasurementActionType.Delete)
                {
                    network = currentNetwork;
                }

                if (null != network)
                {
                    measSortedByNetwork[network].Add(meas);
                }
            }


            // Each network group runs in its own try block, so an exception ends only that group,
            // and the finally block closes its channel even when the group returns early.
            foreach (Network network in measSortedByNetwork.Keys)
            {
                try
                {
                    List<T> listMeasurements = measSortedByNetwork[network];

                    if (listMeasurements.Count == 0)
                    {
                        continue;
                    }

                    // Only groups with a named network open a channel; for the others m_channel is
                    // null and snapshot handling is skipped.
                    if (null != network.Name)
                    {
                        m_channel = tool.GetRecorderChannel(DEVICE_CHANNEL_TYPE.DP);

                        if (null == m_channel)
                        {
                            // Reports a failure for the current measurement and stops the whole
                            // upload, not just this group.
                            HandleErrorCode(Recording.REC_Result.E_SC6X0_INVALID_HANDLE);
                            return;
                        }

                        // Use the network of the measurements for the recorder channel.
                        m_channel.Network = network;

                        // Load currentnetwork.
                        m_channel.LoadSnapshot();

                        // Update logger settings.
                        m_channel.UpdateLoggerSettings();
                    }
                    else
                    {
                        m_channel = null;
                    }

                    foreach (T item in listMeasurements)
                    {
                        T measurement = item;
                        m_currentUploadingMeasurement = measurement;

                        // Cancellation is checked before each measurement; a quick upload's
                        // snapshot is saved first, then the measurement is reported as stopped and
                        // the worker's result is flagged as cancelled.
                        if (m_currentWorker.CancellationPending)
                        {
                            // Save current cable.
                            if (m_currentUploadingMeasurement.Type == MeasurementType.Quick && null != m_channel)
                            {
                                m_channel.SaveSnapshot(tool, false);
                            }

                            // Set status to canceled.
                            m_currentUploadingMeasurement.Status = MeasurementStatus.UplMeasDlgMeasurementStatusStopped;
                            m_currentDoWorkEventArgs.Cancel = true;
                            m_currentWorker.ReportProgress(0, m_currentUploadingMeasurement);
                            return;
                        }

                        m_currentUploadingMeasurement = measurement;
                        m_currentUploadingMeasurement.Status = MeasurementStatus.UplMeasDlgMeasurementStatusUploadingData;
                        // Progress 0 marks the start of this measurement; finer progress comes
                        // from the native callback.
                        m_currentWorker.ReportProgress(0, m_currentUploadingMeasurement);

                        if ((m_currentUploadingMeasurement.Action & MeasurementActionType.Import) == MeasurementActionType.Import)
                        {
                            Recording.REC_Result result;

                            // An import without the data it needs is skipped entirely, including
                            // any delete: non-cable types need both a network and a test location,
                            // cable needs only a network.
                            if (((m_currentUploadingMeasurement.Type != MeasurementType.Cable) && (null == m_currentUploadingMeasurement.Network || null == m_currentUploadingMeasurement.TestLocation))
                                || ((m_currentUploadingMeasurement.Type == MeasurementType.Cable) && null == m_currentUploadingMeasurement.Network))
                            {
                                continue;
                            }

                            if (m_currentUploadingMeasurement.Type != MeasurementType.Cable)
                            {
                                // Find an existing measuring point in the snapshot.
                                MeasuringPointInformation measurePoint = m_channel.MeasPointList.Find(delegate(MeasuringPointInformation miSearch)
                                {
                                    // Match by designation ignoring case.
                                    return miSearch.Designation.ToLower() == m_currentUploadingMeasurement.TestLocation.Designation.ToLower();
                                });

                                // If a measuring point is not found, it will be added to the current snapshot.
                                if (null == measurePoint)
                                {
                                    measurePoint = m_currentUploadingMeasurement.TestLocation;
                                    m_channel.MeasPointList.Add(measurePoint);
                                }
                                // If a measuring point is found, its location, number, segment name and taken measurements are updated in the snapshot's point.
                                else
                                {
                                    // Updates the matching entry in place, found by Id, with the
                                    // values from the measurement's test location.
                                    for (int i = 0; i < m_channel.MeasPointList.Count; i++)
                                    {
                                        MeasuringPointInformation mp = m_channel.MeasPointList[i];
                                        if (mp.Id == measurePoint.Id)
                                        {
                                            m_channel.MeasPointList[i].Location = m_currentUploadingMeasurement.TestLocation.Location;
                                            m_channel.MeasPointList[i].Number = m_currentUploadingMeasurement.TestLocation.Number;
                                            m_channel.MeasPointList[i].SegmentName = m_currentUploadingMeasurement.TestLocation.SegmentName;
                                            m_channel.MeasPointList[i].UpdateTakenMeasurements(m_currentUploadingMeasurement.TestLocation.TakenMeasurements);
                                            break;
                                        }
                                    }
                                }

                                // Synchronize current snapshot list.
                                m_channel.SetMeasuringInformationList(m_channel.MeasPointList);

                                // Upload measurement.
                                if (m_currentUploadingMeasurement.Type == MeasurementType.Quick)
                                {
                                    // Uploads the quick measurement with the device index of the
                                    // measurement and the id of the target measuring point.
                                    result = Recording.Recorder.DiagBC6x0SAMeasQMUpload(m_channel.ChannelID, m_currentUploadingMeasurement.Index, measurePoint.Id, uploadProgressCallback);
                                    if (!HandleErrorCode(result))
                                    {
                                        return;
                                    }
                                }

                                if (m_currentUploadingMeasurement.Type == MeasurementType.Trend)
                                {
                                    // Trend uploads write to a log file, so the point's log path
                                    // and logger parameters must be set on the device before the
                                    // trend transfer starts.
                                    measurePoint.LogFilePath = m_currentUploadingMeasurement.UploadFileName;

                                    // Set PBTLogger parameters for the measuring point.
                                    PBT3LoggerParameters loggerParam = new PBT3LoggerParameters(DateTime.Now,
                                                                                                tool,
                                                                                                measurePoint.LogFilePath);
                                    Recording.CPBT3LoggerParam cparam = ObjectXerox.CreateCPBT3LoggerParam(loggerParam);

                                    result = Recording.Recorder.DiagSetPBT3SALoggerParameters(m_channel.ChannelID, cparam, measurePoint.Id);
                                    if (!HandleErrorCode(result))
                                    {
                                        return;
                                    }

                                    // Synchronize current snapshot list.
                                    m_channel.SetMeasuringInformationList(m_channel.MeasPointList);

                                    // Upload measurement.
                                    result = Recording.Recorder.DiagBC6x0SAMeasTrendUpload(m_channel.ChannelID, m_currentUploadingMeasurement.Index, measurePoint.Id, uploadProgressCallback);
                                    if (!HandleErrorCode(result))
                                    {
                                        return;
                                    }
                                }

                                if (null != m_channel && null != m_currentUploadingMeasurement.TestLocation && null != measurePoint)
                                {
                                    // Makes the measurement refer to the snapshot's measuring
                                    // point object after the upload.
                                    m_currentUploadingMeasurement.TestLocation = measurePoint;
                                }
                            }
                            else if (m_currentUploadingMeasurement.Type == MeasurementType.Cable)
                            {
                                // Cable handling is delegated to the virtual hook; a false result
                                // ends the upload.
                                if (!StartUploadCable(tool, m_currentUploadingMeasurement, m_channel, uploadProgressCallback))
                                {
                                    return;
                                }
                            }
                        }

                        // Checked again after the transfer so a cancellation requested during the
                        // upload stops before the snapshot save and any erase.
                        if (m_currentWorker.CancellationPending)
                        {
                            // Save current cable.
                            if (m_currentUploadingMeasurement.Type == MeasurementType.Quick && null != m_channel)
                            {
                                m_channel.SaveSnapshot(tool, false);
                            }

                            // Set status to canceled.
                            m_currentUploadingMeasurement.Status = MeasurementStatus.UplMeasDlgMeasurementStatusStopped;
                            m_currentDoWorkEventArgs.Cancel = true;
                            m_currentWorker.ReportProgress(0, m_currentUploadingMeasurement);
                            return;
                        }

                        // After a successful upload the snapshot is saved for non-cable types,
                        // including delete-only entries in a named group.
                        if (null != m_channel && !m_currentWorker.CancellationPending && m_currentUploadingMeasurement.Type != MeasurementType.Cable)
                        {
                            // Save current cable in XML file.
                            m_channel.SaveSnapshot(tool, false);
                        }

                        if ((m_currentUploadingMeasurement.Action & MeasurementActionType.Delete) == MeasurementActionType.Delete)
                        {
                            // Relies on MeasurementType and the device measurement type enum
                            // sharing numeric values.
                            Recording.E_SAMeasType type = (Recording.E_SAMeasType)m_currentUploadingMeasurement.Type;
                            Recording.REC_Result result = Recording.Recorder.DiagBC6x0SAMeasErase((ushort)tool.DeviceDescriptor.DeviceId, tool.DeviceDescriptor.BoardNumber, type, m_currentUploadingMeasurement.Index);
                            if (!HandleErrorCode(result))
                            {
                                return;
                            }

                            m_currentWorker.ReportProgress(100, m_currentUploadingMeasurement);

                            // Keeps the device descriptor's count in step with the erase just
                            // done.
                            tool.DeviceDescriptor.MeasAvailCount -= 1;

                            m_currentUploadingMeasurement.IsActive = false;
                            // Notifies the tools manager once the measurement is erased and marked
                            // inactive.
                            ToolsManager.Instance.UploadMeasurementChanged();
                        }

                        // Only a pure delete gets the deleted status; an import plus delete keeps
                        // the status left by the upload.
                        if (m_currentUploadingMeasurement.Action == MeasurementActionType.Delete)
                        {
                            m_currentUploadingMeasurement.Status = MeasurementStatus.UplMeasDlgMeasurementStatusDeleted;
                        }

                        // Clearing the action prevents the measurement from being processed again
                        // by a later call.
                        m_currentUploadingMeasurement.Action = MeasurementActionType.None;
                    }
                }
                catch (Exception ex)
                {
                    // Exceptions are logged and shown to the user instead of rethrown, so the
                    // following network groups still run.
                    m_logger.Publish(ex, ExceptionTraceLevel.Warning, TraceClass.BCTraceApplicationLevel);
                    ExceptionMessageBox.ShowFriendlyErrorMessage(Translation.MsgErrorCaption, Translation.MsgRecorderChannelExFormat(ex.Message));
                }
                finally
                {
                    CloseToolChannel(tool, m_channel);
                }
            }
        }

        /// <summary>
        /// Asks the device to stop the running transfer on the current channel; the native upload
        /// call then returns, and its result goes through HandleErrorCode. Does nothing when no
        /// channel is open.
        /// </summary>
        public void StopUpload()
        {
            if (null != m_channel)
            {
                Recording.REC_Result result = Recording.Recorder.DiagSAMeasStopUpload(this.m_channel.ChannelID);
                this.HandleErrorCode(result);
            }
        }
        #endregion

        /// <summary>
        /// Default for types without cable measurements: reports success without doing anything, so
        /// the upload continues.
        /// </summary>
        protected virtual bool StartUploadCable(Tool tool, T measurement, IRecorderChannel recChannel, Recording.SAMeasUploadProgressCallback progresCallback)
        {
            // Not to be overloaded in EMU or BC6.
            return true;
        }

        /// <summary>
        /// Called from the native upload; fProgress is a fraction, so 0.42 becomes 42 percent. The
        /// native action status is cast straight onto MeasurementStatus, which relies on matching
        /// numeric values.
        /// </summary>
        private void SAMeasUploadProgressHandler(float fProgress, Recording.E_SAActionStatus eStatus)
        {
            if (null != this.m_currentWorker)
            {
                this.m_currentUploadingMeasurement.Status = (MeasurementStatus)eStatus;
                this.m_currentWorker.ReportProgress((int)(fProgress * 100F), m_currentUploadingMeasurement);
            }
        }

        /// <summary>
        /// Convert one date time structure from CRTCTime to a normalized DateTime object.
        /// In TorsaZo recorder the date is always stored in a structure of 4 bytes. Due to this fact the day can not be stored in all cases.
        /// If the day is unknown (not transmitted by recorder) DateTime.MaxValue is returned.
        /// </summary>
        /// <param name="inputDateTime">The data from recorder.</param>
        /// <returns>Return a normalized DateTime object, in TorsaZo project the minDate will be inform if it was not possible transform.</returns>
        protected DateTime CRTCTimeToDateTime(Recording.CRTCTime inputDateTime)
        {
            // Any invalid field combination makes the DateTime constructor throw, which is turned
            // into MinValue here; GetMeasurements treats that end value as a running measurement.
            try
            {
                if (inputDateTime.ucDay == MaxUcDay)
                {
                    return DateTime.MaxValue;
                }

                return new DateTime(inputDateTime.usYear, inputDateTime.ucMonth, inputDateTime.ucDay, inputDateTime.ucHours, inputDateTime.ucMinutes, inputDateTime.ucSeconds);
            }
            catch
            {
                // The C6R Firmware (e.g. EP01) could be send, in some cases a wrong date.
                return DateTime.MinValue;
            }
        }

        /// <summary>
        /// Close Recorder channel.
        /// </summary>
        private void CloseToolChannel(Tool tool, IRecorderChannel channel)
        {
            // Skips a channel that is null or already disposed, so calling this again for the same
            // channel does nothing.
            if (null != tool && null != channel && !channel.IsDisposed)
            {
                lock (m_channelSync)
                {
                    // The entry removed is the one for the type of the field m_channel, which is
                    // the same object as the argument when called from StartUpload.
                    if (tool.ToolRecorderChannels.ContainsKey(m_channel.ChannelDefinition.ChannelType))
                    {
                        tool.ToolRecorderChannels.Remove(m_channel.ChannelDefinition.ChannelType);
                    }

                    // Disconnect tool if no recorder channel is open.
                    if (tool.ToolRecorderChannels.Count == 0)
                    {
                        tool.Disconect();
                    }

                    channel.Dispose();
                }
            }
        }

        /// <summary>
        /// Zero means success and returns true; any other code marks the current measurement as
        /// stopped, stores it as the worker result, logs the code, records it on the measurement
        /// and returns false so the caller stops.
        /// </summary>
        protected bool HandleErrorCode(Recording.REC_Result result)
        {
            if (result != 0) // zero value is success
            {
                // Set status of upload measurement to cancelled
                // and log the error code.
                m_currentUploadingMeasurement.Status = MeasurementStatus.UplMeasDlgMeasurementStatusStopped;
                m_currentDoWorkEventArgs.Result = m_currentUploadingMeasurement;
                m_logger.Publish(new RecorderChannelException("HandleErrorCode", (int)result), ExceptionTraceLevel.Warning, TraceClass.BCTraceApplicationLevel);
                m_currentUploadingMeasurement.RecResultErrorCode = (int)result;
                return false;
            }

            return true;
        }
    }
}
