using System.Collections.Generic;
using TorsaZo.Core.Recorder;

namespace TorsaZo.Core.Reports
{
    /// <summary>
    /// Report data of one master of a segment, read from the recorder channel when the object is
    /// built. Its slaves are added afterwards by the caller.
    /// </summary>
    public class BC4x0MasterData
    {
        private byte m_id;
        private string m_name;
        private string m_pollCycleMinAvgMax;
        private string m_opMode;
        private List<BC4x0SlaveData> m_slaveList = new List<BC4x0SlaveData>();

        public BC4x0MasterData(IRecorderChannel recChannel, byte id)
        {
            m_id = id;
            DiagnoseMasterInfo info = recChannel.GetDiagnoseMasterInfo(id);
            m_name = info.MasterName;
            m_pollCycleMinAvgMax = info.MinAvgMaxPollCycleDurationData();
            m_opMode = info.OperationModeData();
        }

        public byte Id
        {
            get { return m_id; }
        }

        public string Name
        {
            get { return m_name; }
        }

        public string PollCycleMinAvgMax
        {
            get { return m_pollCycleMinAvgMax; }
        }

        public string OpMode
        {
            get { return m_opMode; }
        }

        /// <summary>
        /// A new array on each read.
        /// </summary>
        public BC4x0SlaveData[] Slaves
        {
            get { return m_slaveList.ToArray(); }
        }

        public void AddSlave(BC4x0SlaveData slaveData)
        {
            m_slaveList.Add(slaveData);
        }
    }
}
