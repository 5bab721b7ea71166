/*
 * Keeps two topology records per measuring point id, a live one and a backup, and keeps both in
 * step with the measuring point list passed to Update. The list form of Update rebuilds everything
 * when nothing is held yet, and otherwise only removes ids that disappeared and adds ids that are
 * new. Station updates are pushed to the stored topology objects. Events raised by each live
 * topology are turned into this holder's own events: changes become TopologyInfoChanged, distance
 * changes become UpdateTopologyMarker with a flag from IsDistanceChanged, and backup requests are
 * forwarded to the matching backup entry. Only the list form of Update takes the lock.
 */
using System;
using System.Collections.Generic;
using TorsaZo.Core.CustomEventArgs;

namespace TorsaZo.Core.Recorder {
    public class TopologyInformationHolder {
        #region Fields

        /// <summary>
        /// After the first non-empty Update this is the caller's own list, so later calls add to
        /// and remove from that list object.
        /// </summary>
        private List<MeasuringPointInformation> m_measPoints;
        /// <summary>
        /// Live topology per measuring point id; the backup dictionary below uses the same keys and
        /// is what IsDistanceChanged compares against.
        /// </summary>
        private Dictionary<ushort, PBT3TopoInfo> m_measTopoInfos = new Dictionary<ushort, PBT3TopoInfo>();
        private Dictionary<ushort, PBT3TopoInfo> m_bkpMeasTopoInfos = new Dictionary<ushort, PBT3TopoInfo>();
        private object lockObj = new object();

        #endregion

        public event EventHandler TopologyInfoChanged;

        public event EventHandler<EventArgs<bool>> UpdateTopologyMarker;

        #region Constructor

        public TopologyInformationHolder() {
            m_measPoints = new List<MeasuringPointInformation>();
            m_measTopoInfos = new Dictionary<ushort, PBT3TopoInfo>();
            m_bkpMeasTopoInfos = new Dictionary<ushort, PBT3TopoInfo>();
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// Returns a new array of the live values each call, so changing the array does not change
        /// the holder, although the elements are the stored objects.
        /// </summary>
        public PBT3TopoInfo[] TopoInfoList {
            get {
                PBT3TopoInfo[] tpoInfos = new PBT3TopoInfo[m_measTopoInfos.Count];
                m_measTopoInfos.Values.CopyTo(tpoInfos, 0);
                return tpoInfos;
            }
        }
        #endregion

        #region Public  Methods

        /// <summary>
        /// Example: held ids {1,2}, incoming {2,3}: id 1 is dropped, id 3 is added, and id 2 keeps
        /// its existing live and backup data.
        /// </summary>
        public void Update(List<MeasuringPointInformation> measPoints) {
            lock (lockObj) {
                // Full rebuild path; a duplicate id in measPoints makes Dictionary.Add throw. An
                // incoming empty list leaves both dictionaries cleared.
                if (m_measPoints.Count == 0) {
                    m_measTopoInfos.Clear();
                    m_bkpMeasTopoInfos.Clear();

                    foreach (MeasuringPointInformation measPointInfo in measPoints) {
                        PBT3TopoInfo topologyInfo = new PBT3TopoInfo(measPointInfo.Id);
                        topologyInfo.UpdateToBackup += new EventHandler<EventArgs<ushort>>(topoInfo_UpdateToBackup);
                        topologyInfo.Changed += new EventHandler(topoInfo_Changed);
                        topologyInfo.DistanceAtAddressChanged += new EventHandler<EventArgs<ushort>>(topoInfo_DistanceChanged);

                        m_measTopoInfos.Add(measPointInfo.Id, topologyInfo);
                        // Here the backup starts as a fresh, separate object rather than a copy of
                        // the live one.
                        m_bkpMeasTopoInfos.Add(measPointInfo.Id, new PBT3TopoInfo(measPointInfo.Id));
                    }

                    m_measPoints = measPoints;
                } else {
                    // Points whose id left the list are removed and points with a new id are
                    // added, whatever the counts.
                    {
                        // Old points whose id is absent from the new list; removing them from
                        // m_measPoints works because the items come from that same list.
                        List<MeasuringPointInformation> missingItems = GetMissingMeasPoints(m_measPoints, measPoints);

                        foreach (MeasuringPointInformation measPointInfo in missingItems) {
                            if (m_measTopoInfos.ContainsKey(measPointInfo.Id)) {
                                m_measTopoInfos.Remove(measPointInfo.Id);
                            }
                            if (m_bkpMeasTopoInfos.ContainsKey(measPointInfo.Id)) {
                                m_bkpMeasTopoInfos.Remove(measPointInfo.Id);
                            }
                            m_measPoints.Remove(measPointInfo);
                        }
                    }
                    {
                        // New points whose id is not yet held.
                        List<MeasuringPointInformation> missingItems = GetMissingMeasPoints(measPoints, m_measPoints);

                        foreach (MeasuringPointInformation measPointInfo in missingItems) {
                            // If either dictionary already has the id, no topology is created, but
                            // the point is still appended to m_measPoints.
                            if (!m_measTopoInfos.ContainsKey(measPointInfo.Id) && !m_bkpMeasTopoInfos.ContainsKey(measPointInfo.Id)) {
                                var topologyInfo = new PBT3TopoInfo(measPointInfo.Id);
                                topologyInfo.UpdateToBackup += new EventHandler<EventArgs<ushort>>(topoInfo_UpdateToBackup);
                                topologyInfo.Changed += new EventHandler(topoInfo_Changed);
                                topologyInfo.DistanceAtAddressChanged += new EventHandler<EventArgs<ushort>>(topoInfo_DistanceChanged);

                                // A new point copies the station topologies of the entry with id
                                // 0, when one exists, so it starts with the same stations.
                                if (m_measTopoInfos.ContainsKey(0)) {
                                    var measTopoInfo = m_measTopoInfos[0];
                                    topologyInfo.AddNewTopologies(measTopoInfo.StationInfoList.ItemList);
                                }
                                m_measTopoInfos.Add(measPointInfo.Id, topologyInfo);
                                // Unlike the rebuild path, this backup is a clone of the new live
                                // topology.
                                m_bkpMeasTopoInfos.Add(measPointInfo.Id, (PBT3TopoInfo)topologyInfo.Clone());
                            }
                            m_measPoints.Add(measPointInfo);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Replaces the live entry only for an id already held; unknown ids are ignored and nothing
        /// is added.
        /// </summary>
        public void Update(ushort measId, PBT3TopoInfo pbt3TopoInfo) {
            if (m_measTopoInfos.ContainsKey(measId)) {
                m_measTopoInfos[measId] = pbt3TopoInfo;
            }
        }

        public void UpdateBkp(ushort measId, PBT3TopoInfo pbt3TopoInfo) {
            if (m_bkpMeasTopoInfos.ContainsKey(measId)) {
                m_bkpMeasTopoInfos[measId] = pbt3TopoInfo;
            }
        }

        public PBT3TopoInfo GetTopoInfo(ushort measId) {
            if (m_measTopoInfos.ContainsKey(measId)) {
                return m_measTopoInfos[measId];
            }
            return null;
        }

        public PBT3TopoInfo GetBkpTopoInfo(ushort measId) {
            if (m_bkpMeasTopoInfos.ContainsKey(measId)) {
                return m_bkpMeasTopoInfos[measId];
            }
            return null;
        }

        public bool IsTopoExists(ushort measId) {
            return m_measTopoInfos.ContainsKey(measId);
        }


        /// <summary>
        /// True only when both live and backup entries exist with distance arrays and their values
        /// at address differ; every other case returns false.
        /// </summary>
        public bool IsDistanceChanged(ushort measId, ushort address) {
            var topoInfo = this.GetTopoInfo(measId);
            var bkpTopoInfo = this.GetBkpTopoInfo(measId);

            if (topoInfo != null && topoInfo.Distances != null && bkpTopoInfo != null && bkpTopoInfo.Distances != null) {
                return topoInfo.Distances[address] != bkpTopoInfo.Distances[address];
            }
            return false;
        }

        /// <summary>
        /// Compares counts only: true when every live topology has as many entries as stations, and
        /// also true when no topology is held.
        /// </summary>
        public bool AreEqual(List<StationInformation> stations) {
            foreach (var pbt3TopoInfo in m_measTopoInfos.Values) {
                if (pbt3TopoInfo.TopologyInfoList.Count != stations.Count) {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Stations go only to live topologies, but an empty list resets the data of both live and
        /// backup entries.
        /// </summary>
        public void UpdateStations(List<StationInformation> stations) {
            // Update topologies with new stations
            foreach (var pbt3TopoInfo in m_measTopoInfos.Values) {
                pbt3TopoInfo.UpdateStations(stations);
            }

            // Clear data on zero stations
            if (stations.Count == 0) {
                foreach (var pbt3TopoInfo in m_measTopoInfos.Values) {
                    pbt3TopoInfo.ResetData();
                }
                foreach (var pbt3TopoInfo in m_bkpMeasTopoInfos.Values) {
                    pbt3TopoInfo.ResetData();
                }
            }
        }

        public void UpdateStationsVisibility(List<StationInformation> stations) {
            foreach (var pbt3TopoInfo in m_measTopoInfos.Values) {
                pbt3TopoInfo.UpdateStationsVisibility(stations);
            }
        }

        public void UpdateStationsNameAndIdNumber(List<StationInformation> stations) {
            foreach (var pbt3TopoInfo in m_measTopoInfos.Values) {
                // Only live entries that also have a backup counterpart are updated.
                if (m_bkpMeasTopoInfos.ContainsKey(pbt3TopoInfo.MesId)) {
                    pbt3TopoInfo.UpdateStationsNameAndIdNumber(stations);
                }
            }
        }


        public void ResetVisibleDistances(ushort measId) {
            var topoInfo = this.GetTopoInfo(measId);
            var bkpTopoInfo = this.GetBkpTopoInfo(measId);

            if (topoInfo != null && bkpTopoInfo != null) {
                topoInfo.ResetVisibleDistances();
                // The backup receives a cloned array so it does not share the live array; until
                // the live distances change again, IsDistanceChanged returns false for this id.
                bkpTopoInfo.Distances = (ushort[])topoInfo.Distances.Clone();
            }
        }
        #endregion

        #region Private Methods

        /// <summary>
        /// Returns the items of oldMeasPoints whose id appears nowhere in newMeasPoints, compared
        /// by Id only and in old-list order.
        /// </summary>
        private List<MeasuringPointInformation> GetMissingMeasPoints(List<MeasuringPointInformation> oldMeasPoints, List<MeasuringPointInformation> newMeasPoints) {
            List<MeasuringPointInformation> missingItems = new List<MeasuringPointInformation>();
            foreach (var measPointInfo in oldMeasPoints) {
                if (!newMeasPoints.Exists(mi => mi.Id == measPointInfo.Id)) {
                    missingItems.Add(measPointInfo);
                }
            }
            return missingItems;
        }
        #endregion

        #region Event Handlers

        /// <summary>
        /// Any live topology's change is raised as one holder-level event, with the holder as
        /// sender.
        /// </summary>
        private void topoInfo_Changed(object sender, EventArgs e) {
            OnTopologyInfoChanged();
        }

        /// <summary>
        /// The event's ushort is treated as the address and checked against the backup distance at
        /// that address.
        /// </summary>
        private void topoInfo_DistanceChanged(object sender, EventArgs<ushort> e) {
            var topoInfo = sender as PBT3TopoInfo;
            if (topoInfo != null) {
                OnUpdateTopologyMarker(this.IsDistanceChanged(topoInfo.MesId, e.Object));
            }
        }

        /// <summary>
        /// Passes the sender's backup entry and the event's ushort to the sender's UpdateDataTo;
        /// senders without a backup entry are ignored.
        /// </summary>
        private void topoInfo_UpdateToBackup(object sender, EventArgs<ushort> e) {
            var topoInfo = sender as PBT3TopoInfo;
            if (topoInfo != null) {
                if (m_bkpMeasTopoInfos.ContainsKey(topoInfo.MesId)) {
                    var bkpTopoInfo = m_bkpMeasTopoInfos[topoInfo.MesId];
                    topoInfo.UpdateDataTo(bkpTopoInfo, e.Object);
                }
            }
        }

        private void OnTopologyInfoChanged() {
            if (TopologyInfoChanged != null) {
                TopologyInfoChanged(this, new EventArgs());
            }
        }

        private void OnUpdateTopologyMarker(bool isDistanceChanged) {
            if (UpdateTopologyMarker != null) {
                UpdateTopologyMarker(this, new EventArgs<bool>(isDistanceChanged));
            }
        }
        #endregion
    }
}
