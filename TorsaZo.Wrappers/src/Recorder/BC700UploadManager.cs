/*
 * Builds the list of stand-alone measurements held on a BC700 device for an upload dialog, and
 * starts a cable-logger upload. GetMeasurements reads measurement metadata, capacity info and the
 * device object tree from the recorder. It turns each metadata entry into a BC700Measurement in
 * the slot of the same index, reusing the tool's previous object when it compares equal. Each
 * measurement is matched by id to its network, and then to a segment, either directly or through a
 * test location, to obtain display names. Slots left empty are filled with placeholders, so the
 * returned array's length always equals the sum of the three capacities. StartUploadCable sets the
 * cable file parameters on the channel and then uploads, stopping at the first result that
 * HandleErrorCode rejects.
 */
namespace TorsaZo.Wrappers.Recorder
{
    using System;
    using System.Collections.Generic;
    using TorsaZo.Core;
    using TorsaZo.Core.Recorder;
    using TorsaZo.Wrappers.UploadMeasurements;
    using TorsaZo.Core.UploadMeasurements;
    using Recording;
    using TorsaZo.Resources;

    /// <summary>
    /// This class is used for BC700 QM and Trend upload management that manages the QM and Trend upload.
    /// </summary>
    public class BC700UploadManager : UploadManager<BC700Measurement>
    {
        #region Constructors
        /// <summary>
        /// Initializes a new instance of the BC700UploadManager class.
        /// </summary>
        internal BC700UploadManager()
            : base()
        {
        }
        #endregion

        #region Overridden methods
        /// <summary>
        /// Gets the meausurements with TorsaZo logic.
        /// </summary>
        /// <param name="tool">The tool from which the bus activity will be retrieved.</param>
        /// <returns>BC700Measurement[]</returns>
        protected override BC700Measurement[] GetMeasurements(Tool tool)
        {
            // Localized base names; each is combined with a running number through
            // BC700Measurement.MeasurementNamePattern.
            string qmDefaultName = Translation.UplMeasDlgQMName;
            string trendDefaultName = Translation.UplMeasDlgTrendMName;
            string cableDefaultName = Translation.UplMeasDlgCableMName;

            List<CBC600GetSAMeasMetaDataEntry> metadata = new List<CBC600GetSAMeasMetaDataEntry>();
            CBCGetSAMeasInfo info = new CBCGetSAMeasInfo();
            List<CDevObject> deviceObjects = new List<CDevObject>();

            // The three recorder queries fill metadata, info and deviceObjects for the tool's
            // device id and board number; everything below reads only these results.
            REC_Result rec_Retval = Recorder.DiagBC6x0SAMeasGetMetadata((ushort)tool.DeviceDescriptor.DeviceId,
                tool.DeviceDescriptor.BoardNumber, metadata);

            rec_Retval = Recorder.DiagBC6x0SAMeasGetInfo((ushort)tool.DeviceDescriptor.DeviceId,
                tool.DeviceDescriptor.BoardNumber, ref info);

            rec_Retval = Recorder.DiagBC700GetDeviceObjects((ushort)tool.DeviceDescriptor.DeviceId,
                tool.DeviceDescriptor.BoardNumber, ref deviceObjects);

            // One slot per possible measurement: capacities of 4 trend, 3 QM and 1 cable give 8
            // slots, and that is the length of the returned array.
            BC700Measurement[] measurements = new BC700Measurement[info.uiTrendCapacity + info.uiQMCapacity + info.uiCableCapacity];
            BC700Measurement[] lastUsedMeasurements = new BC700Measurement[info.uiTrendCapacity + info.uiQMCapacity + info.uiCableCapacity];

            // The tool's last list is copied by position and cut to the new capacity, so slot i
            // here is compared with slot i of the previous call.
            if (m_lastUsedMeasurements.ContainsKey(tool))
            {
                m_lastUsedMeasurements[tool].CopyTo(0, lastUsedMeasurements, 0, Math.Min(lastUsedMeasurements.Length, 
                    m_lastUsedMeasurements[tool].Count));
            }

            // Per-type counters start at 1, so the first trend, quick and cable entries are each
            // numbered 1, in metadata order.
            int qmcIndex = 1;
            int tcIndex = 1;
            int ccIndex = 1;

            for (int index = 0; index < metadata.Count; index++)
            {
                BC700Measurement measurement = new UploadMeasurements.BC700Measurement();
                
                measurement.Status = MeasurementStatus.UplMeasDlgMeasurementStatusEmpty;
                measurement.Begin = CRTCTimeToDateTime(metadata[index].StartTime);
                measurement.End = CRTCTimeToDateTime(metadata[index].EndTime);
                // Hours include whole days so long measurements don't wrap: 1 day, 2 h, 3 min and
                // 4 s give "26:03:04".
                TimeSpan timeSpan = measurement.End.Subtract(measurement.Begin);
                int hours = timeSpan.Hours + timeSpan.Days * 24;
                measurement.Duration = string.Format("{0:0#}:{1:0#}:{2:0#}", hours, timeSpan.Minutes, timeSpan.Seconds);
                
                // An entry of any other type keeps a null Name and the default Type.
                if (metadata[index].Type == E_SAMeasType.eSAMT_Trend)
                {
                    measurement.Name = string.Format(BC700Measurement.MeasurementNamePattern, trendDefaultName, tcIndex++);
                    measurement.Type = MeasurementType.Trend;
                }
                else if (metadata[index].Type == E_SAMeasType.eSAMT_Quick)
                {
                    measurement.Name = string.Format(BC700Measurement.MeasurementNamePattern, qmDefaultName, qmcIndex++);
                    measurement.Type = MeasurementType.Quick;
                }
                else if (metadata[index].Type == E_SAMeasType.eSAMT_Cable)
                {
                    measurement.Name = string.Format(BC700Measurement.MeasurementNamePattern, cableDefaultName, ccIndex++);
                    measurement.Type = MeasurementType.Cable;
                }

                measurement.Index = metadata[index].uiIndex;
                measurement.IsActive = true;
                measurement.Action = MeasurementActionType.None;
                // Metadata entries beyond the capacity are still built but are not stored in the
                // result.
                if (index < measurements.Length)
                {
                    // When the previous object at this slot equals the new one, that object is
                    // kept, so state set on it earlier stays; only its Name is refreshed from this
                    // call's numbering.
                    if (!(lastUsedMeasurements[index] != null && lastUsedMeasurements[index].Equals(measurement)))
                    {
                        measurements[index] = measurement;
                    }
                    else
                    {
                        lastUsedMeasurements[index].Name = measurement.Name;
                        measurements[index] = lastUsedMeasurements[index];
                    }
                }

                /* Set/Update measurement Start-End info and measurement action when measurement not stopped */
                if (measurement.End == DateTime.MinValue)
                {
                    measurement.Status = MeasurementStatus.UplMeasDlgMeasurementStatusStarted;
                    measurement.Action = MeasurementActionType.None;
                    measurement.Duration = string.Empty;
                }

                /* If the device's file size is 0, the measurement should not be deleted. Such measurements cannot be selected, and 
                   are displayed as informative only. */
                if (metadata[index].uiFileSize == 0)
                {
                    measurement.Status = MeasurementStatus.UplMeasDlgMeasurementStatusEmpty;
                    measurement.Action = MeasurementActionType.None;
                    measurement.IsActive = false;
                }

                /* Find device object with measurement network id */
                CDevObject devObjNW = deviceObjects.Find(delegate(CDevObject devObject)
                {
                    // The network lookup matches type and id; without a network object, no segment
                    // or test location is looked up and those names stay unset.
                    return devObject.eType == E_DevObjType.eOBJ_NW &&
                        devObject.idObj == metadata[index].idNW;
                });

                if (devObjNW != null)
                {
                    measurement.NetworkName = devObjNW.sName;

                    if (metadata[index].Type == E_SAMeasType.eSAMT_Cable)
                    {
                        // A cable measurement finds its segment directly from idSEG, and the
                        // segment must belong to the same network.
                        CDevObject devObjSeg = deviceObjects.Find(delegate(CDevObject devObjSegment)
                        {
                            return devObjSegment.eType == E_DevObjType.eOBJ_SEG &&
                                devObjSegment.idParent == metadata[index].idNW &&
                                devObjSegment.idObj == metadata[index].idSEG;
                        });
                        if (devObjSeg != null)
                        {
                            measurement.UpdateSegmentInfo((ushort)metadata[index].idSEG, devObjSeg.sName);
                        }
                    }
                    else
                    {
                        /* Find testlocation device object */
                        CDevObject devObjectTL = deviceObjects.Find(delegate(CDevObject devObjectTestLocation)
                        {
                            // Other types go through their test location under the same network,
                            // which supplies the device address and the segment id used in the
                            // next lookup.
                            return devObjectTestLocation.eType == E_DevObjType.eOBJ_TL &&                                
                                devObjectTestLocation.idParent == metadata[index].idNW &&
                                devObjectTestLocation.idObj == metadata[index].idTL;
                        });

                        if (devObjectTL != null)
                        {
                            // The cast assumes the test location object is a CDevObjectTL; an
                            // object of any other type makes the cast throw.
                            measurement.UpdateTestLocation((ushort)devObjectTL.idObj,
                                    ((CDevObjectTL)devObjectTL).addrDev, devObjectTL.sName);

                            if ((CDevObjectTL)devObjectTL != null)
                            {
                                CDevObject devObjSeg = deviceObjects.Find(delegate(CDevObject devObjSegment)
                                {
                                    return devObjSegment.eType == E_DevObjType.eOBJ_SEG &&
                                        devObjSegment.idParent == metadata[index].idNW &&
                                        devObjSegment.idObj == ((CDevObjectTL)devObjectTL).idSegment;
                                });
                                if (devObjSeg != null)
                                {
                                    measurement.UpdateSegmentInfo((ushort)devObjSeg.idObj, devObjSeg.sName);
                                }
                            }
                        }
                    }
                }
            }

            // Fills the slots that no metadata entry reached, so callers get no null entries.
            for (int index = 0; index < measurements.Length; index++)
            {
                if (measurements[index] == null)
                {
                    BC700Measurement measurement = new BC700Measurement();
                    measurement.Status = MeasurementStatus.UplMeasDlgMeasurementStatusEmpty;
                    // Slots below the QM capacity become QM placeholders numbered index + 1, and
                    // every other slot becomes a Trend placeholder with an empty number; with QM
                    // capacity 3 and two entries, slot 2 is QM number 3 and slots 3 onward are
                    // Trend.
                    if (index < info.uiQMCapacity)
                    {
                        measurement.Name = string.Format(BC700Measurement.MeasurementNamePattern, qmDefaultName, index + 1);
                        measurement.Type = MeasurementType.Quick;
                    }
                    else
                    {
                        measurement.Name = string.Format(BC700Measurement.MeasurementNamePattern, trendDefaultName, string.Empty);
                        measurement.Type = MeasurementType.Trend;
                    }
                    measurement.Action = MeasurementActionType.None;
                    measurements[index] = measurement;
                }
            }

            return measurements;
        }

        /// <summary>
        /// Starts the cable logger upload.
        /// </summary>
        /// <param name="tool">The device from which the measurement will be uploaded.</param>
        /// <param name="measurement">The measurement that will be uploaded.</param>
        /// <param name="recChannel">Recorder channell used for upload.</param>
        /// <param name="progresCallback">The upload cable logger progress function callback.</param>
        /// <returns>The operation result.</returns>
        protected override bool StartUploadCable(Tool tool, BC700Measurement measurement, IRecorderChannel recChannel, SAMeasUploadProgressCallback progresCallback)
        {
            // The two recorder calls run in order on the same channel: the cable file parameters
            // first, then the upload that uses them.
            REC_Result rec_Retval;

            // Activate cable param for download
            CCTFileParam cableLoggerParam = ObjectXerox.CreateCableLoggerParam(measurement);

            // Parameterize measurement file for cable param
            rec_Retval = Recorder.DiagSetCTFileParameters(recChannel.ChannelID, cableLoggerParam);
            // HandleErrorCode decides whether the result counts as success; on false, the upload
            // call is never made.
            if (!HandleErrorCode(rec_Retval))
            {       
                return false;        
            }

            // Creates new cable file and upload .ctm from the device's cable logger 
            rec_Retval = Recorder.DiagBC6x0SAMeasCableUpload(
                recChannel.ChannelID,
                measurement.Index,
                measurement.SegmentId,
                progresCallback);
            // The progress callback is passed to the upload call; a rejected result returns false,
            // and no further calls follow.
            if (!HandleErrorCode(rec_Retval))
            {
                return false;
            }

            return true;
        }
        #endregion
    }
}
