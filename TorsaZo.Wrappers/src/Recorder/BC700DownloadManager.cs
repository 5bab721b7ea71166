/*
 * Reads and writes the tree of network, segment and test-location objects held by a BC700 device,
 * using native calls on Recording.Recorder. GetDeviceNetworks lists the network objects stored on
 * the device. VerifyNetworkNames and SetNetworkToDevice both load the newest snapshot of a network
 * into a recorder channel taken from the default tool, and then apply the same checks: at most 15
 * measuring points, at most 5 segment groups, unique designations, and names built from letters,
 * digits, underscore and space that are shorter than 21 characters. SetNetworkToDevice also builds
 * a flat object list linked by parent ids and writes it only when no check failed.
 * UpdateMeasurementsStatus sums the device's measurement capacities into the tool descriptor.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using TorsaZo.Core;
using TorsaZo.Core.DownloadMeasurements;
using Recording;
using TorsaZo.Core.Recorder;
using TorsaZo.Configuration;
using System.Text.RegularExpressions;
using TorsaZo.Wrappers.DownloadMeasurements;

namespace TorsaZo.Wrappers.Recorder
{
    public class BC700DownloadManager : DownloadManager<DeviceNetwork>
    {
        #region Fields

        /// <summary>
        /// A name must be strictly shorter than this, so 20 characters pass and 21 fail
        /// CheckNameSize.
        /// </summary>
        private const byte MaxNameLen = 21;
        
        #endregion

        #region Constructors

        /// <summary>
        /// Internal, so instances can only be created from inside this assembly.
        /// </summary>
        internal BC700DownloadManager() { }

        #endregion

        #region Public Methods

        /// <summary>
        /// The native call fills deviceObjects through the ref argument. Only network-type entries
        /// with an id other than -1 are kept, so the result is empty when the device reports no
        /// networks.
        /// </summary>
        public override List<DeviceNetwork> GetDeviceNetworks(Tool tool)
        {
            List<DeviceNetwork> deviceNetworks = new List<DeviceNetwork>();
            var deviceObjects = new List<CDevObject>();
            var res = Recording.Recorder.DiagBC700GetDeviceObjects((ushort)tool.DeviceDescriptor.DeviceId, tool.DeviceDescriptor.BoardNumber, ref deviceObjects);
            foreach (var deviceObject in deviceObjects)
            {
                if (deviceObject.eType == E_DevObjType.eOBJ_NW)
                {
                    if (deviceObject.idObj != -1)
                    {
                        // The device id is narrowed to short and the device type enum is cast to
                        // the wrapper's DeviceObjType.
                        var deviceNetwork = new DeviceNetwork((short)deviceObject.idObj, (DeviceObjType)deviceObject.eType, deviceObject.sName);
                        deviceNetworks.Add(deviceNetwork);
                    }
                }
            }
            return deviceNetworks;
        }

        /// <summary>
        /// Validates without writing to the device. Each offending name is appended to netDevices
        /// as an NW, SEG or TL entry. Count and duplicate failures return at once and replace an
        /// earlier WrongName result, although the NW entry that was already added stays in
        /// netDevices. Name errors keep collecting to the end and return WrongName.
        /// </summary>
        public override NetDeviceErrors VerifyNetworkNames(Tool tool, Network network, List<DeviceNetwork> netDevices)
        {
            NetDeviceErrors retVal = NetDeviceErrors.None;

            // An empty name, a character outside the allowed set, or a length of 21 or more all
            // count as a wrong network name.
            if (string.IsNullOrEmpty(network.Name) || !CheckNameSpelling(network.Name) || !CheckNameSize(network.Name))
            {
                netDevices.Add(new DeviceNetwork(DeviceObjType.NW, network.Name));
                retVal = NetDeviceErrors.WrongName;
            }

            // The DP channel definition supplies the file extension used to find the network's
            // snapshot files.
            var networkDef = TorsaZoConfiguration.Core.GetChannelDefinition(Configuration.Definitions.DEVICE_CHANNEL_TYPE.DP);
            var networkExt = networkDef.NetworkStateFileExtension;
            var snapFile = DiagnoseUtils.GetLastSnaphotFiles(network, networkExt);

            string fileName = string.Empty;

            // When no snapshot exists, fileName stays empty and is still passed to
            // GetRecorderChannel.
            if (snapFile != null && snapFile.Length > 0)
            {
                fileName = snapFile[0].FullName;
            }
            // The channel comes from the default tool, not from the tool parameter.
            IRecorderChannel channel = ToolsManager.Instance.DefaultTool.RecorderManager.GetRecorderChannel(fileName);
            if (channel != null)
            {
                channel.Network = network;

                channel.ChannelDefinition = networkDef;

                channel.LoadSnapshot();
                

                // If the snapshot yields no point list, every structural check is skipped and only
                // the network-name result is returned.
                if (channel.MeasPointList != null)
                {
                    // For example, 16 points return TooManyTestLocs before any designation is
                    // looked at. The channel is disposed before each early return.
                    if (channel.MeasPointList.Count > 15)
                    {
                        channel.Dispose();
                        return NetDeviceErrors.TooManyTestLocs;
                    }

                    var testLocNames = channel.MeasPointList.GroupBy(meas => meas.Designation).ToList(); 

                    // Each repeated designation is reported once, and the scan goes on so that all
                    // of them are collected.
                    if (testLocNames.LongCount() > 0)
                    {
                        foreach (var testLocName in testLocNames)
                        {

                            // Recounts the points that carry this designation. For designations A,
                            // B, A, group A counts 2 and is reported once as TL "A".
                            var Nametmp = from meas in channel.MeasPointList
                                      where meas.Designation == testLocName.Key
                                      select meas;
                            //Test Loc makes no sense if multiple names.
                            if(Nametmp.Count() > 1)
                            {
                                    netDevices.Add(new DeviceNetwork(DeviceObjType.TL, testLocName.Key));
                                    retVal = NetDeviceErrors.DuplicatedTestLocs;
                            }
                        }
                    }
                    // Once duplicates are found, segment counts and names are not examined.
                    if (retVal == NetDeviceErrors.DuplicatedTestLocs)
                    {
                        channel.Dispose();
                        return retVal;
                    }
                    // Points without a segment name form one group of their own and count toward
                    // the limit. For example, five named segments plus unnamed points make six
                    // groups, which returns TooManySegments.
                    var chSegments = channel.MeasPointList.GroupBy(meas => meas.SegmentName).ToList(); 
                    if (chSegments.LongCount() > 5)
                    {
                        channel.Dispose();
                        return NetDeviceErrors.TooManySegments;
                    }
                    foreach (var segment in chSegments)
                    {
                        // An empty segment name is not treated as an error.
                        if (!string.IsNullOrEmpty(segment.Key))
                        {
                            if (!CheckNameSpelling(segment.Key) || !CheckNameSize(segment.Key))
                            {
                                netDevices.Add(new DeviceNetwork(DeviceObjType.SEG, segment.Key));
                                retVal = NetDeviceErrors.WrongName;
                            }
                        }

                        var meases = from meas in channel.MeasPointList
                                     where meas.SegmentName == segment.Key
                                     select meas;

                        foreach (var meas in meases)
                        {
                            // An empty designation is skipped here and does not count as a name
                            // error.
                            if (!string.IsNullOrEmpty(meas.Designation))
                            {
                                if (!CheckNameSpelling(meas.Designation) || !CheckNameSize(meas.Designation))
                                {
                                    netDevices.Add(new DeviceNetwork(DeviceObjType.TL, meas.Designation));
                                    retVal = NetDeviceErrors.WrongName;
                                }
                            }
                        }
                    }
                }
                channel.Dispose();
            }

            return retVal;
        }

        /// <summary>
        /// Builds the device object list from the snapshot and writes it to the device. Unlike
        /// VerifyNetworkNames, it collects no offending names, and it returns at the first
        /// duplicated designation. A wrong network or segment name lets the build finish but blocks
        /// the write.
        /// </summary>
        public override NetDeviceErrors SetNetworkToDevice(Tool tool, Network network)
        {
            NetDeviceErrors retVal = NetDeviceErrors.None;

            if (string.IsNullOrEmpty(network.Name) || !CheckNameSpelling(network.Name) || !CheckNameSize(network.Name))
            {
                retVal = NetDeviceErrors.WrongName;
            }

            var deviceObjects = new List<CDevObject>();

            // The network is the root object, with id 0 and parent -1. Segments refer to it by
            // that id.
            CDevObject networkDevObj = new CDevObject();
            networkDevObj.eType = E_DevObjType.eOBJ_NW;
            networkDevObj.idObj =0;
            networkDevObj.idParent = -1;
            networkDevObj.sName = network.Name;
            deviceObjects.Add(networkDevObj);
            
            var networkDef = TorsaZoConfiguration.Core.GetChannelDefinition(Configuration.Definitions.DEVICE_CHANNEL_TYPE.DP);
            var networkExt = networkDef.NetworkStateFileExtension;
            var snapFile = DiagnoseUtils.GetLastSnaphotFiles(network, networkExt);

            string fileName = string.Empty;

            if (snapFile != null && snapFile.Length > 0)
            {
                fileName = snapFile[0].FullName;
            }
            IRecorderChannel channel = ToolsManager.Instance.DefaultTool.RecorderManager.GetRecorderChannel(fileName);
            if (channel != null)
            {
                channel.Network = network;

                channel.ChannelDefinition = networkDef;

                channel.LoadSnapshot();

                // Both counters run across the whole network and are not reset per segment. With
                // two points in segment 0 and one in segment 1, the test-location ids are 0, 1 and
                // then 2.
                short segIdx = 0;
                short locIdx = 0;

                if (channel.MeasPointList != null)
                {
                    if (channel.MeasPointList.Count > 15)
                    {
                        channel.Dispose();
                        return NetDeviceErrors.TooManyTestLocs;
                    }

                    var testLocNames = channel.MeasPointList.GroupBy(meas => meas.Designation).ToList();

                    if (testLocNames.LongCount() > 0)
                    {
                        foreach (var testLocName in testLocNames)
                        {
                            var Nametmp = from meas in channel.MeasPointList
                                      where meas.Designation == testLocName.Key
                                      select meas;
                            //Test Loc makes no sense if multiple names.
                            if (Nametmp.Count() > 1)
                            {
                                    channel.Dispose();
                                    return NetDeviceErrors.DuplicatedTestLocs;
                            }
                        }
                    }

                    var chSegments = channel.MeasPointList.GroupBy(meas => meas.SegmentName).ToList();
                    if (chSegments.LongCount() > 5)
                    {
                        channel.Dispose();
                        return NetDeviceErrors.TooManySegments;
                    }
                    foreach (var segment in chSegments)
                    {
                        CDevObject segmentDevObj = new CDevObject();
                        segmentDevObj.eType = E_DevObjType.eOBJ_SEG;
                        segmentDevObj.idObj = segIdx++;
                        segmentDevObj.idParent = networkDevObj.idObj;
                        segmentDevObj.sName= segment.Key;
                        if (!string.IsNullOrEmpty(segment.Key))
                        {
                            if (!CheckNameSpelling(segment.Key) || !CheckNameSize(segment.Key))
                            {
                                retVal = NetDeviceErrors.WrongName;
                            }
                        }
                        else
                        {
                            // The unnamed group is stored on the device as "Default Segment". Its
                            // points are still matched below by the original empty key.
                            segmentDevObj.sName = "Default Segment";
                        }

                        deviceObjects.Add(segmentDevObj);

                        var meases = from meas in channel.MeasPointList
                                     where meas.SegmentName == segment.Key
                                     select meas;

                        foreach (var meas in meases)
                        {
                            CDevObjectTL measDevObj = new CDevObjectTL();
                            measDevObj.eType = E_DevObjType.eOBJ_TL;
                            measDevObj.idObj = locIdx++;
                            measDevObj.idParent = segmentDevObj.idObj;
                            measDevObj.sName = meas.Designation;
                            measDevObj.idSegment = segmentDevObj.idObj;
                            // 0xFF is used when Location is missing or 255 or above. For example,
                            // Location 12 gives addrDev 12, while 300 keeps 0xFF.
                            measDevObj.addrDev = 0xFF;
                            if (meas.Location != null && meas.Location < 255)
                            {
                                measDevObj.addrDev = Convert.ToByte(meas.Location.Value);
                            }
                            // Points with an empty designation are not added, yet they have
                            // already consumed a locIdx value, so test-location ids can have gaps.
                            if (!string.IsNullOrEmpty(meas.Designation))
                            {
                                if (!CheckNameSpelling(meas.Designation) || !CheckNameSize(meas.Designation))
                                {
                                    retVal = NetDeviceErrors.WrongName;
                                }

                                deviceObjects.Add(measDevObj);
                            }
                        }
                    }
                }
                channel.Dispose();
            }
                       
            // An Unknown-type object with ids of -1 and an empty name is appended after all real
            // objects, even when the list holds only the network.
            CDevObject dev = new CDevObject();
            dev.eType = E_DevObjType.eOBJ_Unknown;
            dev.idObj = -1;
            dev.idParent = -1;
            dev.sName = "";

            deviceObjects.Add(dev);


            // Nothing is written when any name failed. A non-success result from the native write
            // becomes Failed.
            if (retVal == NetDeviceErrors.None)
            {
                var res = Recording.Recorder.DiagBC700SetDeviceObjects((ushort)tool.DeviceDescriptor.DeviceId, tool.DeviceDescriptor.BoardNumber, ref deviceObjects);
                if (res != REC_Result.REC_SUCCESS)
                {
                    retVal = NetDeviceErrors.Failed;
                }
            }
            return retVal;
        }

        /// <summary>
        /// Nothing happens when the tool or its descriptor is null.
        /// </summary>
        public override void UpdateMeasurementsStatus(Tool tool)
        {
            if (tool != null &&
                 tool.DeviceDescriptor != null)
            {
                List<CBC600GetSAMeasMetaDataEntry> measMetadata = new List<CBC600GetSAMeasMetaDataEntry>();

                CBCGetSAMeasInfo measInfo = new CBCGetSAMeasInfo();

                List<CDevObject> deviceObjects = new List<CDevObject>();

                var res = Recording.Recorder.DiagBC6x0SAMeasGetMetadata((ushort)tool.DeviceDescriptor.DeviceId, tool.DeviceDescriptor.BoardNumber, measMetadata);

                var res2 = Recording.Recorder.DiagBC6x0SAMeasGetInfo((ushort)tool.DeviceDescriptor.DeviceId, tool.DeviceDescriptor.BoardNumber, ref measInfo);

                var res3 = Recording.Recorder.DiagBC700GetDeviceObjects((ushort)tool.DeviceDescriptor.DeviceId, tool.DeviceDescriptor.BoardNumber, ref deviceObjects);

                // All three native queries must succeed, or MeasAvailCount keeps its previous
                // value. The metadata and object lists are used only through their result codes.
                if (res == REC_Result.REC_SUCCESS && res2 == REC_Result.REC_SUCCESS && res3 == REC_Result.REC_SUCCESS)
                {
                    // The available count is the sum of the three capacities. For example, trend
                    // 100, QM 20 and cable 5 give 125.
                    tool.DeviceDescriptor.MeasAvailCount = (uint)measInfo.uiTrendCapacity + (uint)measInfo.uiQMCapacity + measInfo.uiCableCapacity;
                }
            }
        }
        #endregion

        #region Private Methods

        private bool CheckNameSpelling(string name)
        {
            return Regex.IsMatch(name, "^[a-zA-Z0-9_ ]+$");
        }

        /// <summary>
        /// Callers test for null or empty names before calling, so Length is only read on a real
        /// string.
        /// </summary>
        private bool CheckNameSize(string name)
        {
            return name.Length < MaxNameLen;
        }

        #endregion
    }
}
