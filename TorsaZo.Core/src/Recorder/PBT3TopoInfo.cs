/*
 * Keeps per-address topology measurement data for one measuring point: three 127-entry UInt16
 * arrays (progress, distance, status flags) and a bindable list of TopologyInformation items keyed
 * by station address. The arrays and the items are kept in step both ways. The Update and Reset
 * methods push array values into the items or write item state back into the arrays. Handlers on
 * each item write distance and visibility changes back into the arrays and re-raise them as this
 * class's events. CopyTo copies the arrays first, then rebuilds items, decodes status flags and
 * pushes progress and distance, in that order, into the destination.
 */
using System;
using System.Collections.Generic;
using TorsaZo.Core.CustomEventArgs;
using Calrito.Controls;

namespace TorsaZo.Core.Recorder
{
	public class PBT3TopoInfo : ICloneable, IComparable<PBT3TopoInfo>
	{
		#region Member

		/// <summary>
		/// Length of each per-address array, so valid station addresses are 0 to 126; indexing
		/// m_status with a larger address throws IndexOutOfRangeException.
		/// </summary>
		private const int ADDRESS_RANGE = 127;

		private UInt16[] m_progresses;
		private UInt16[] m_distances;
		/// <summary>
		/// Bit flags per address in TopologyState terms; decoded into item flags by
		/// UpdateVisibilityInfo and rebuilt from TopoState by several update paths.
		/// </summary>
		private UInt16[] m_status;

		private bool m_isTopoMeasured;
		/// <summary>
		/// One item per station that has an address; each item is subscribed to the three ti_
		/// handlers below when created.
		/// </summary>
		private CustomBindingList<TopologyInformation> m_topologyInformationList;

		private DateTime m_startMeasurementTime;
		private DateTime m_stopMeasurementTime;

		private UInt16 m_measuringPointId;

		#endregion // Member

		/// <summary>
		/// Raised when any subscribed item raises its own Changed event.
		/// </summary>
		public event EventHandler Changed;

		/// <summary>
		/// Carries the address whose entry in the distance array was just rewritten from an item.
		/// </summary>
		public event EventHandler<EventArgs<UInt16>> DistanceAtAddressChanged;

		/// <summary>
		/// Carries the address of each item added by UpdateStations or AddNewTopologies.
		/// </summary>
		public event EventHandler<EventArgs<UInt16>> UpdateToBackup;

		#region Constructors

		/// <summary>
		/// The arrays allocated here are immediately replaced by ResetData, which builds new arrays
		/// filled with 65535.
		/// </summary>
		private PBT3TopoInfo()
		{
			this.m_topologyInformationList = new CustomBindingList<TopologyInformation>();
			this.m_distances = new UInt16[ADDRESS_RANGE];
			this.m_progresses = new UInt16[ADDRESS_RANGE];
			this.m_status = new UInt16[ADDRESS_RANGE];
			this.ResetData();
		} // class constructor

		public PBT3TopoInfo(UInt16 measuringPointId):this()
		{
			this.m_measuringPointId = measuringPointId;
		}

		#endregion // Constructors

		#region Methods

		#region Clone and compare methods

		/// <summary>
		/// Copies only the three arrays into a new instance with the same measuring point id. The
		/// topology list, measurement times and IsTopoMeasured flag stay at their defaults in the
		/// clone.
		/// </summary>
		public object Clone()
		{
            PBT3TopoInfo clone = new PBT3TopoInfo(m_measuringPointId);
			if (this.Progresses != null)
			{
				this.Progresses.CopyTo(clone.Progresses, 0);
			}
			if (this.Distances != null)
			{
				this.Distances.CopyTo(clone.Distances, 0);
			}
			if (this.Status != null)
			{
				this.Status.CopyTo(clone.Status, 0);
			}
			return clone;
		}

        /// <summary>
        /// Returns 0 when ArrayHelper.Equals reports the distance arrays equal and 1 otherwise,
        /// including for null. Progress and status arrays are not compared.
        /// </summary>
        public int CompareTo(PBT3TopoInfo other)
        {
            if (other == null)
            {
                return 1;
            }

            return Utils.Helpers.ArrayHelper.Equals<UInt16>(this.Distances, other.Distances) ? 0 : 1;
        }

		#endregion // Clone and compare methods

		#region Merge and reset stuff

		/// <summary>
		/// Accesses the destination's private arrays directly. The arrays are copied before
		/// UpdateStations so the destination's visibility decision reads the copied status.
		/// UpdateVisibilityInfo then ORs the same status values in and decodes them into item
		/// flags. UpdateTopoInfo finally pushes the copied progress and distance into the items.
		/// The measuring point id is not copied.
		/// </summary>
		public void CopyTo(PBT3TopoInfo topoInfoDst)
		{
			m_distances.CopyTo(topoInfoDst.m_distances, 0);
			m_progresses.CopyTo(topoInfoDst.m_progresses, 0);
			m_status.CopyTo(topoInfoDst.m_status, 0);
            // StationInfoList hands the source's own item objects to the destination, which builds
            // its new items from them.
            topoInfoDst.UpdateStations(this.StationInfoList.ItemList);
            topoInfoDst.UpdateVisibilityInfo(m_status);
            topoInfoDst.UpdateTopoInfo();
			topoInfoDst.m_startMeasurementTime = m_startMeasurementTime;
			topoInfoDst.m_stopMeasurementTime = m_stopMeasurementTime;
            topoInfoDst.IsTopoMeasured = this.IsTopoMeasured;
		}

		/// <summary>
		/// Copies a single address's three entries; addresses of 127 or more are silently ignored.
		/// </summary>
		public void UpdateDataTo(PBT3TopoInfo topoInfoDst, UInt16 address)
		{
			if (address >= 0 && address < PBT3TopoInfo.ADDRESS_RANGE)
			{
				topoInfoDst.m_distances[address] = m_distances[address];
				topoInfoDst.m_progresses[address] = m_progresses[address];
				topoInfoDst.m_status[address] = m_status[address];
			}
		}

		/// <summary>
		/// Each array is replaced, not refilled: every entry becomes 65535 (UInt16.MaxValue). An
		/// array obtained earlier through a property getter keeps its old contents.
		/// </summary>
		public void ResetData()
		{
			m_distances = Array.ConvertAll<Int32, UInt16>(Array.ConvertAll<UInt16, Int32>(new UInt16[ADDRESS_RANGE], delegate(UInt16 param0) { return 65535; }), Convert.ToUInt16);
			m_progresses = Array.ConvertAll<Int32, UInt16>(Array.ConvertAll<UInt16, Int32>(new UInt16[ADDRESS_RANGE], delegate(UInt16 param0) { return 65535; }), Convert.ToUInt16);
			m_status = Array.ConvertAll<Int32, UInt16>(Array.ConvertAll<UInt16, Int32>(new UInt16[ADDRESS_RANGE], delegate(UInt16 param0) { return 65535; }), Convert.ToUInt16);
		}

		#endregion // Merge and reset stuff

		#region Updating stuff

		/// <summary>
		/// Reconciles the items with a station list by address in one of three ways. An empty item
		/// list is built from scratch. A differing count is handled one way per call: either items
		/// whose address is absent are removed, or stations whose address is missing are added.
		/// Existing items are not resynchronised in that case. Equal counts either drop stale items
		/// and recurse, or copy visibility, designation, id and distance into the matching items.
		/// </summary>
		public void UpdateStations(List<StationInformation> stations)
		{
            if (this.m_topologyInformationList.ItemList.Count == 0)
			{
                // A new item counts as visible when its status entry is 0 or 65535. Its TopoState
                // is then written back into the status array.
                this.m_topologyInformationList.Clear();
				foreach (StationInformation si in stations)
				{
                    TopologyInformation ti = new TopologyInformation(si);
                    ti.IsVisibleChanged += new EventHandler(ti_VisibleChanged);
                    ti.Changed += new EventHandler(ti_Changed);
                    ti.DistanceChanged += new EventHandler(ti_DistanceChanged);

                    // Stations without an address are subscribed but never added to the list.
                    if (si.Address.HasValue)
                    {
                        ti.IsVisible = m_status[si.Address.Value] == 0 || m_status[si.Address.Value] == 0xFFFF;
                        m_status[si.Address.Value] = (UInt16)ti.TopoState;
                        this.m_topologyInformationList.Add(ti);
                        this.OnUpdateToBackup(si.Address.Value);
                    }
                }
            }
            else if (this.m_topologyInformationList.ItemList.Count != stations.Count)
            {
                // An item without an address never matches, so it is always among the removed
                // ones.
                if(this.m_topologyInformationList.ItemList.Count > stations.Count)
                {
                    List<TopologyInformation> removeTis = new List<TopologyInformation>();
                    foreach (TopologyInformation ti in m_topologyInformationList.ItemList)
                    {
                        StationInformation si = stations.Find(delegate(StationInformation tiSearch)
                        {
                            if (tiSearch.Address.HasValue && ti.Address.HasValue)
                            {
                                return tiSearch.Address.Value == ti.Address.Value;
                            }
                            return false;
                        });

                        if (si == null)
                        {
                            removeTis.Add(ti);
                        }
                    }
                    foreach (TopologyInformation ti in removeTis)
                    {
                        this.m_topologyInformationList.ItemList.Remove(ti);
                    }
                }
                else 
                {
                    // Stations without an address also land in addSis but are skipped when items
                    // are created.
                    List<StationInformation> addSis = new List<StationInformation>();
                    foreach (StationInformation si in stations)
                    {
                        TopologyInformation ti = this.m_topologyInformationList.ItemList.Find(delegate(TopologyInformation tiSearch)
                        {
                            if (tiSearch.Address.HasValue && si.Address.HasValue)
                            {
                                return tiSearch.Address.Value == si.Address.Value;
                            }
                            return false;
                        });

                        if (ti == null)
                        {
                            addSis.Add(si);
                        }
                    }

                    foreach (StationInformation si in addSis)
                    {
                        TopologyInformation ti = new TopologyInformation(si);
                        ti.IsVisibleChanged += new EventHandler(ti_VisibleChanged);
                        ti.Changed += new EventHandler(ti_Changed);
                        ti.DistanceChanged += new EventHandler(ti_DistanceChanged);

                        if (si.Address.HasValue)
                        {
                            ti.IsVisible = m_status[si.Address.Value] == 0 || m_status[si.Address.Value] == 0xFFFF;
                            m_status[si.Address.Value] = (UInt16)ti.TopoState;
                            this.m_topologyInformationList.Add(ti);
                            this.OnUpdateToBackup(si.Address.Value);
                        }
                    }
                }
            }
            else
            {
                // Example: items {1,2,3} and stations {1,2,4} have equal counts. Item 3 is stale
                // and is removed, leaving 2 items against 3 stations. The recursive call takes the
                // adding branch and creates an item for address 4.
                List<TopologyInformation> staleTis = this.m_topologyInformationList.ItemList.FindAll(delegate(TopologyInformation staleSearch)
                {
                    return !stations.Exists(delegate(StationInformation siSearch)
                    {
                        return siSearch.Address.HasValue && staleSearch.Address.HasValue && siSearch.Address.Value == staleSearch.Address.Value;
                    });
                });
                if (staleTis.Count > 0)
                {
                    foreach (TopologyInformation staleTi in staleTis)
                    {
                        this.m_topologyInformationList.ItemList.Remove(staleTi);
                    }
                    this.UpdateStations(stations);
                    // The recursion performs only the add or remove step, so this call skips the
                    // per-item synchronisation below.
                    return;
                }
                for(int index = 0; index < stations.Count; index ++)
                {
                    StationInformation si = stations[index];
                    TopologyInformation ti = m_topologyInformationList.ItemList.Find(delegate(TopologyInformation tiSearch)
                        {
                            if (tiSearch.Address.HasValue && si.Address.HasValue)
                            {
                                return tiSearch.Address.Value == si.Address.Value;
                            }
                            return false;
                        });

                    // A match requires si.Address to have a value, so si.Address.Value below
                    // cannot fail on a missing address.
                    if (ti != null)
                    {
                        // Detaching these handlers means the property writes below neither raise
                        // Changed nor DistanceAtAddressChanged. IsVisibleChanged stays attached,
                        // so ti_VisibleChanged still rewrites the status entry. Removal by a new
                        // delegate works because delegates compare by target and method.
                        ti.DistanceChanged -= new EventHandler(ti_DistanceChanged);
                        ti.Changed -= new EventHandler(ti_Changed);
                        // Visible when the station says so or when the status entry equals exactly
                        // Computed, not merely contains that bit.
                        ti.IsVisible = si.IsVisible || m_status[si.Address.Value] == (UInt16)TopologyState.Computed;
                        ti.Designation = si.Designation;
                        ti.IdNumber = si.IdNumber;
                        ti.Distance = si.Distance;
                        // With DistanceChanged detached, the distance array is written here by
                        // hand; Convert.ToUInt16 throws rather than wraps for a value outside the
                        // UInt16 range.
                        this.Distances[ti.Address.Value] = Convert.ToUInt16(ti.Distance);
                        ti.Changed += new EventHandler(ti_Changed);
                        ti.DistanceChanged += new EventHandler(ti_DistanceChanged);
                    }
                }
            }
		} // method UpdateStations

        /// <summary>
        /// Same address matching as the sync path of UpdateStations. Only visibility is refreshed,
        /// and the resulting TopoState is stored in the status array.
        /// </summary>
        public void UpdateStationsVisibility(List<StationInformation> stations)
        {
            for (int index = 0; index < stations.Count; index++)
            {
                StationInformation si = stations[index];
                TopologyInformation ti = m_topologyInformationList.ItemList.Find(delegate(TopologyInformation tiSearch)
                {
                    if (tiSearch.Address.HasValue && si.Address.HasValue)
                    {
                        return tiSearch.Address.Value == si.Address.Value;
                    }
                    return false;
                });

                if (ti != null)
                {
                    ti.DistanceChanged -= new EventHandler(ti_DistanceChanged);
                    ti.Changed -= new EventHandler(ti_Changed);
                    ti.IsVisible = si.IsVisible || m_status[si.Address.Value] == (UInt16)TopologyState.Computed;
                    m_status[si.Address.Value] = (UInt16)ti.TopoState;
                    ti.Changed += new EventHandler(ti_Changed);
                    ti.DistanceChanged += new EventHandler(ti_DistanceChanged);
                }
            }
        } // method UpdateStationsVisibility

        /// <summary>
        /// Unlike UpdateStations, this always discards the current items. Distance, IdNumber and
        /// State are set before the handlers are attached, so these defaults raise no events here.
        /// </summary>
        public void AddNewTopologies(List<StationInformation> stations)
        {
            this.m_topologyInformationList.Clear();
            foreach (StationInformation si in stations)
            {
                TopologyInformation ti = new TopologyInformation(si);
                ti.Distance = 0xFFFF;
                ti.IdNumber = 0;
                ti.State = REC_STATION_STATE.Unchanged;

                ti.IsVisibleChanged += new EventHandler(ti_VisibleChanged);
                ti.Changed += new EventHandler(ti_Changed);
                ti.DistanceChanged += new EventHandler(ti_DistanceChanged);

                if (si.Address.HasValue)
                {
                    ti.IsVisible = m_status[si.Address.Value] == 0 || m_status[si.Address.Value] == 0xFFFF;
                    m_status[si.Address.Value] = (UInt16)ti.TopoState;
                    this.m_topologyInformationList.Add(ti);
                    this.OnUpdateToBackup(si.Address.Value);
                }
            }
        }

        /// <summary>
        /// Only Changed is detached, so designation and id updates stay silent while other item
        /// events still reach their handlers.
        /// </summary>
        public void UpdateStationsNameAndIdNumber(List<StationInformation> stations)
        {
            for (int index = 0; index < stations.Count; index++)
            {
                StationInformation si = stations[index];
                TopologyInformation ti = m_topologyInformationList.ItemList.Find(delegate(TopologyInformation tiSearch)
                {
                    if (tiSearch.Address.HasValue && si.Address.HasValue)
                    {
                        return tiSearch.Address.Value == si.Address.Value;
                    }
                    return false;
                });

                if (ti != null)
                {
                    ti.Changed -= new EventHandler(ti_Changed);
                    ti.Designation = si.Designation;
                    ti.IdNumber = si.IdNumber;
                    ti.Changed += new EventHandler(ti_Changed);
                }
            }
        } // method UpdateStationsNameAndIdNumber

		/// <summary>
		/// Copies progress and distance from the arrays into each item. DistanceChanged is detached
		/// during the write so ti_DistanceChanged does not write the same value back or raise
		/// DistanceAtAddressChanged. The lock serialises against the other methods here that lock
		/// the same list.
		/// </summary>
		public void UpdateTopoInfo()
		{
            lock (this.m_topologyInformationList)
            {
                if (Progresses != null && this.m_topologyInformationList.Count > 0)
                {
                    for (int index = 0; index < this.m_topologyInformationList.ItemList.Count; index++)
                    {
                        TopologyInformation ti = this.m_topologyInformationList[index];
                        ti.DistanceChanged -= new EventHandler(ti_DistanceChanged);
                        if (ti != null && ti.Address.HasValue && Progresses.Length > ti.Address.Value)
                        {
                            ti.Percentage = Progresses[ti.Address.Value];
                            ti.Distance = Distances[ti.Address.Value];
                        }
                        ti.DistanceChanged += new EventHandler(ti_DistanceChanged);
                    }
                }
            }
        } // method UpdateTopoInfo

        /// <summary>
        /// Writes 65535 into the distance array for visible items only; the items' Distance values
        /// change only when UpdateTopoInfo runs next.
        /// </summary>
        public void ResetVisibleDistances()
        {
            lock (this.m_topologyInformationList)
            {
                if (Distances != null && this.m_topologyInformationList.Count > 0)
                {
                    for (int index = 0; index < this.m_topologyInformationList.ItemList.Count; index++)
                    {
                        if (this.m_topologyInformationList[index].Address.HasValue && Distances.Length > this.m_topologyInformationList[index].Address.Value)
                        {
                            if (this.m_topologyInformationList[index].IsVisible)
                            {
                                Distances[this.m_topologyInformationList[index].Address.Value] = unchecked((UInt16)65535);
                            }
                        }
                    }
                }
            }
        } // method ResetVisibleDistances

        /// <summary>
        /// Rebuilds each addressed status entry from its item's TopoState, overwriting any bits
        /// merged in earlier.
        /// </summary>
        public void UpdateStatus()
        {
            lock (this.m_topologyInformationList)
            {
                if (this.m_status != null && this.m_topologyInformationList.Count > 0)
                {
                    for (int index = 0; index < this.m_topologyInformationList.ItemList.Count; index++)
                    {
                        TopologyInformation ti = this.m_topologyInformationList[index];
                        if (ti.Address.HasValue && this.m_status.Length > ti.Address.Value)
                        {
                            m_status[ti.Address.Value] = (UInt16)ti.TopoState;
                        }
                    }
                }
            }
        } // method UpdateStatus

		/// <summary>
		/// Writes 65535 into the other instance's distance array at each address whose item here is
		/// manual; the bound check uses this instance's status length.
		/// </summary>
		public void UpdateManual(PBT3TopoInfo topoInfo)
		{
            lock (this.m_topologyInformationList)
            {
                if (this.m_status != null && this.m_topologyInformationList.Count > 0)
                {
                    for (int index = 0; index < this.m_topologyInformationList.ItemList.Count; index++)
                    {
                        TopologyInformation ti = this.m_topologyInformationList[index];
                        if (ti != null && ti.Address.HasValue && this.m_status.Length > ti.Address.Value)
                        {
                            if (ti.IsManual)
                            {
                                topoInfo.m_distances[ti.Address.Value] = unchecked((UInt16)65535);
                            }
                        }
                    }
                }
            }
        }

		/// <summary>
		/// Only nonzero incoming entries are merged, by OR, so bits are added but never cleared.
		/// Example: entry 0 with incoming Computed|Manual gives IsVisible and IsManual true and
		/// leaves IsMeasured and IsUncertain false. An incoming 65535 sets every bit.
		/// IsVisibleChanged is detached so setting IsVisible does not let ti_VisibleChanged
		/// overwrite the merged value with TopoState.
		/// </summary>
		private void UpdateVisibilityInfo(UInt16[] status)
		{
            lock (this.m_topologyInformationList)
            {
                if (status != null && this.m_topologyInformationList.Count > 0)
                {
                    for (int index = 0; index < this.m_topologyInformationList.ItemList.Count; index++)
                    {
                        TopologyInformation ti = this.m_topologyInformationList[index];
                        ti.IsVisibleChanged -= new EventHandler(ti_VisibleChanged);
                        if (ti != null && ti.Address.HasValue && status.Length > ti.Address.Value)
                        {
                            UInt16 address = ti.Address.Value;
                            // A zero entry leaves both the stored status and the item's flags
                            // unchanged.
                            if (status[address] > 0)
                            {
                                m_status[address] |= status[address];
                                ti.IsVisible = (m_status[address] & (UInt16)TopologyState.Computed) == (UInt16)TopologyState.Computed;
                                ti.IsMeasured = (m_status[address] & (UInt16)TopologyState.Installed) == (UInt16)TopologyState.Installed;
                                ti.IsManual = (m_status[address] & (UInt16)TopologyState.Manual) == (UInt16)TopologyState.Manual;
                                ti.IsUncertain = (m_status[address] & (UInt16)TopologyState.Removed) == (UInt16)TopologyState.Removed;
                            }
                        }
                        ti.IsVisibleChanged += new EventHandler(ti_VisibleChanged);
                    }
                }
            }
		} // method UpdateVisibilityInfo

        /// <summary>
        /// Clears the Computed bit only where it is set, so the XOR below acts as a clear and never
        /// turns the bit on. IsVisible becomes false for those items.
        /// </summary>
        public void ResetVisibilityInfo()
        {
            lock (this.m_topologyInformationList)
            {
                if (m_status != null && this.m_topologyInformationList.Count > 0)
                {
                    for (int index = 0; index < this.m_topologyInformationList.ItemList.Count; index++)
                    {
                        TopologyInformation ti = this.m_topologyInformationList[index];
                        ti.IsVisibleChanged -= new EventHandler(ti_VisibleChanged);
                        if (ti != null && ti.Address.HasValue && this.m_status.Length > ti.Address.Value)
                        {
                            UInt16 address = ti.Address.Value;
                            if ((m_status[address] & (UInt16)TopologyState.Computed) == (UInt16)TopologyState.Computed)
                            {
                                m_status[address] = (UInt16)(m_status[address] ^ (UInt16)TopologyState.Computed);
                                ti.IsVisible = (m_status[address] & (UInt16)TopologyState.Computed) == (UInt16)TopologyState.Computed;
                            }
                        }
                        ti.IsVisibleChanged += new EventHandler(ti_VisibleChanged);
                    }
                }
            }
        } // method ResetVisibilityInfo

		/// <summary>
		/// Touches only visible items, clearing their measured and uncertain flags and storing the
		/// resulting TopoState.
		/// </summary>
		public void ResetMeasuredAndUncertainFlag()
		{
            lock (this.m_topologyInformationList)
            {
                if (this.m_status != null && this.m_topologyInformationList.Count > 0)
                {
                    for (int index = 0; index < this.m_topologyInformationList.ItemList.Count; index++)
                    {
                        TopologyInformation ti = this.m_topologyInformationList[index];
                        if (ti.Address.HasValue && this.m_status.Length > ti.Address.Value && ti.IsVisible)
                        {
                            ti.IsMeasured = false;
                            ti.IsUncertain = false;
                            this.m_status[ti.Address.Value] = (UInt16)ti.TopoState;
                        }
                    }
                }
            }
		} // method ResetMeasuredAndUncertainFlag

        public bool HasManualFlags()
        {
            return this.m_topologyInformationList.ItemList.Exists(delegate(TopologyInformation ti)
            {
                return ti.IsManual;
            });
        } // method HasManualFlags

        #endregion // Updating stuff

		#region Event handler

		/// <summary>
		/// Keeps the status entry equal to the item's TopoState whenever visibility changes outside
		/// the detached sections above.
		/// </summary>
		private void ti_VisibleChanged(object sender, EventArgs e)
		{
			TopologyInformation ti = sender as TopologyInformation;
			if (ti != null && ti.Address.HasValue)
			{
                m_status[ti.Address.Value] = (UInt16)ti.TopoState;
			}
		} // method ti_VisibleChanged

		private void ti_Changed(object sender, EventArgs e)
		{
			TopologyInformation ti = sender as TopologyInformation;
			if (ti != null && ti.Address.HasValue)
			{
				this.OnChanged();
			}
		} // method ti_Changed

        /// <summary>
        /// Stores the item's new distance and then notifies listeners with its address, so
        /// listeners read the updated array.
        /// </summary>
        private void ti_DistanceChanged(object sender, EventArgs e)
        {
            TopologyInformation ti = sender as TopologyInformation;
            if (ti != null && ti.Address.HasValue)
            {
                this.m_distances[ti.Address.Value] = Convert.ToUInt16(ti.Distance);
                this.OnDistanceAtAddressChanged(ti.Address.Value);
            }
        } // method ti_DistanceChanged

		#endregion // Event handler

		#region Event invokation

		private void OnChanged()
		{
			if (this.Changed != null)
			{
				this.Changed(this, new EventArgs());
			}
		} // method OnChanged

        private void OnDistanceAtAddressChanged(UInt16 address)
        {
            if (this.DistanceAtAddressChanged != null)
            {
                this.DistanceAtAddressChanged(this, new EventArgs<UInt16>(address));
            }
        } // method OnDistanceAtAddressChanged

        private void OnUpdateToBackup(UInt16 address)
        {
            if (this.UpdateToBackup != null)
            {
                this.UpdateToBackup(this, new EventArgs<UInt16>(address));
            }
        } // method OnUpdateToBackup

		#endregion // Event invokation

		#endregion // Methods

		#region Properties

        public UInt16 MesId
        {
            get
            {
                return m_measuringPointId;
            }
        } // property MesId

        public DateTime StopMeasurementTime
        {
            get
            {
                return m_stopMeasurementTime;
            }
            set
            {
                m_stopMeasurementTime = value;
            }
        } // property StopMeasurementTime

        public DateTime StartMeasurementTime
        {
            get
            {
                return m_startMeasurementTime;
            }
            set
            {
                m_startMeasurementTime = value;
            }
        } // property StartMeasurementTime

        public bool IsTopoMeasured
        {
            get
            {
                return m_isTopoMeasured;
            }
            set
            {
                this.m_isTopoMeasured = value;
            }
        } // property IsTopoMeasured

		/// <summary>
		/// A null assignment is ignored; any other array replaces the field by reference, with no
		/// length check against the 127-entry layout.
		/// </summary>
		public UInt16[] Progresses
		{
			get
			{
				return m_progresses;
			}
			set
			{
				if (value != null)
				{
					m_progresses = value;
				}
			}
		} // property Progresses

		public UInt16[] Distances
		{
			get
			{
				return m_distances;
			}
			set
			{
				if (value != null)
				{
					m_distances = value;
				}
			}
		} // property Distances

        /// <summary>
        /// The getter returns the live array. The setter does not replace it; it merges nonzero
        /// entries through UpdateVisibilityInfo and ignores null.
        /// </summary>
        public UInt16[] Status
        {
            get
            {
                return this.m_status;
            }
            set
            {
                if (value != null)
                {
                    this.UpdateVisibilityInfo(value);
                }
            }
        } // property Status

        public CustomBindingList<TopologyInformation> TopologyInfoList
        {
            get
            {
                return m_topologyInformationList;
            }
        } // property TopologyInfoList

        /// <summary>
        /// Each get builds a new list, but it holds the same item objects, since
        /// TopologyInformation items are stored here as StationInformation.
        /// </summary>
        public CustomBindingList<StationInformation> StationInfoList
        {
            get
            {
                List<StationInformation> stations = new List<StationInformation>(this.m_topologyInformationList.ItemList.ToArray());
                return new CustomBindingList<StationInformation>(stations);
            }
        } // property StationInfoList

		#endregion // Properties
	} // class PBT3TopoInfo
}
