/*
 * Holds a one-time snapshot of one segment's bus statistics for a report. The constructor stores
 * the name and channel type, then asks the recorder channel for its segment diagnostics once and
 * copies each counter into a field. No field except the master list changes after construction, so
 * later activity on the channel does not show here. Master entries are supplied separately through
 * AddMaster and read back through Masters.
 */
using System;
using System.Collections.Generic;
using TorsaZo.Configuration.Definitions;
using TorsaZo.Core.Recorder;

namespace TorsaZo.Core.Reports
{
    public class BC4x0SegmentData
    {
        private string m_name;
        private DEVICE_CHANNEL_TYPE m_type;
        private string m_busCycleMinAvgMax;
        private ushort m_totalNoBusDevices;
        private ushort m_totalNoMasters;
        private ushort m_totalNoSlaves;
        private ushort m_thereFromWithNoAnswer;
        private ushort m_thereFromWithDiagMsgs;
        private uint m_totalNoRetries;
        private uint m_totalNoRestarts;
        private uint m_totalNoDiagMsgs;
        /// <summary>
        /// Starts empty and is filled only by AddMaster, which adds entries as given without
        /// checking for null or duplicates.
        /// </summary>
        private List<BC4x0MasterData> masterList = new List<BC4x0MasterData>();

        public BC4x0SegmentData(IRecorderChannel recChannel, string name, DEVICE_CHANNEL_TYPE type)
        {
            m_name = name;
            m_type = type;
            // This is the only call, so every statistic reflects the channel's state at
            // construction time.
            UpdateSegmentData(recChannel);
        }

        public string Name
        {
            get { return m_name; } 
        }

        public DEVICE_CHANNEL_TYPE Type
        {
            get { return m_type; } 
        }

        public string BusCycleMinAvgMax
        {
            get { return m_busCycleMinAvgMax; } 
        }

        public ushort TotalNoBusDevices
        {
            get { return m_totalNoBusDevices; } 
        }

        public ushort TotalNoMasters
        {
            get { return m_totalNoMasters; } 
        }

        public ushort TotalNoSlaves
        {
            get { return m_totalNoSlaves; } 
        }

        public ushort ThereFromWithNoAnswer
        {
            get { return m_thereFromWithNoAnswer; } 
        }

        public ushort ThereFromWithDiagMsgs
        {
            get { return m_thereFromWithDiagMsgs; } 
        }

        public uint TotalNoRetries
        {
            get { return m_totalNoRetries; } 
        }

        public uint TotalNoRestarts
        {
            get { return m_totalNoRestarts; } 
        }

        public uint TotalNoDiagMsgs
        {
            get { return m_totalNoDiagMsgs; } 
        }

        public BC4x0MasterData[] Masters
        {
            get
            {
                // ToArray builds a new array on each read, so callers cannot add or remove list
                // entries through it, though the master objects themselves are shared.
                return this.masterList.ToArray();
            }
        }

        public void AddMaster(BC4x0MasterData masterData)
        {
            this.masterList.Add(masterData);
        }

        private void UpdateSegmentData(IRecorderChannel recChannel)
        {
            DiagnoseSegmentInfo info = recChannel.GetDiagnoseSegmentInfo();
            m_busCycleMinAvgMax = info.MinAvgMaxCycleDuration();
            // Adding two ushort values yields an int in C#, so the cast is required to store the
            // sum; for example, 3 masters plus 40 slaves gives 43 devices.
            m_totalNoBusDevices = (ushort)(info.TotalNumberOfMasters + info.TotalNumberOfSlaves);
            m_totalNoMasters = info.TotalNumberOfMasters;
            m_totalNoSlaves = info.TotalNumberOfSlaves;
            m_thereFromWithNoAnswer = info.SlavesNotResponding;
            m_thereFromWithDiagMsgs = info.SlavesWithDiagnostics;
            m_totalNoRetries = info.RetryCounter;
            m_totalNoRestarts = info.RestartCounter;
            m_totalNoDiagMsgs = info.DiagCounter;
        }
    }
}
