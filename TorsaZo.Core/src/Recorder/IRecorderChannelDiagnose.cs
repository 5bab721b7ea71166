/*
 * Declares the diagnose side of a recorder channel: starting and stopping diagnosis, reading
 * per-master, per-slave and per-segment results, naming stations, and loading or saving snapshots.
 * Stations are addressed by a byte id, so only 0 to 255 can be passed. Some slave readers also
 * take the slave name alongside that id.
 */
using System;
using TorsaZo.Core.Recorder.TreeObjects;

namespace TorsaZo.Core.Recorder
{
    public interface IRecorderChannelDiagnose
    {
        TreeNodeLiveList LiveListRoot { get; }

        string SnapshotsDirectoryPath { get; }

        void StartDiagnose();

        void StopDiagnose();

        DiagnoseMasterInfo GetDiagnoseMasterInfo(byte masterID);

        DiagnoseSlaveInfo GetDiagnoseSlaveInfo(byte slaveID);

        DiagnoseSlaveCyclicIO GetDiagnoseSlaveCyclicIO(byte slaveID);

        DiagnoseSlaveAcyclicIO GetDiagnoseSlaveAcyclicIO(byte slaveID);

        DiagnoseSlaveStatistics GetDiagnoseSlaveStatistics(byte slaveID);

        TreeNodeInfo GetDiagnoseSlaveParameters(string slaveName, byte slaveID);

        TreeNodeInfo GetDiagnoseSlaveConfiguration(string slaveName, byte slaveID);

        /// <summary>
        /// Returns an array of tree roots rather than a single root, and needs a start time as well
        /// as the name and id.
        /// </summary>
        TreeNodeInfo[] GetDiagnoseSlaveHistory(string slaveName, DateTime startDateTime, byte slaveID);

        DiagnoseSegmentInfo GetDiagnoseSegmentInfo();

        DiagnoseSegmentFrameErrors GetDiagnoseSegmentFrameErrors();

        DiagnoseSegmentStationStatistics GetDiagnoseSegmentStationStatistics();

        void UpdateLiveList();

        DiagnoseLogStatesData GetDiagnoseStateLogs(byte address);

        DateTime GetSystemStartTimeReference();

        DateTime GetDiagStartTimeReference();

        DateTime GetDiagStopTimeReference();

        SnapshotVersionCheck GetSnapshotVersion();

        bool IsSaveSnapshotAllowed();

        /// <summary>
        /// This overload takes no path, so the implementation chooses which snapshot it reads.
        /// </summary>
        DiagnoseSnapshotHeader LoadSnapshot();

        DiagnoseSnapshotHeader LoadSnapshot(string snapshotFileFullName);

        /// <summary>
        /// Snapshot saving has four overloads: with or without a Tool, and with or without an
        /// explicit file name, each with an isOverwrite switch. IsSaveSnapshotAllowed and
        /// GetSnapshotVersion can be queried beforehand.
        /// </summary>
        void SaveSnapshot(Tool tool, bool isOverwrite);

        void SaveSnapshot(bool isOverwrite);

        void SaveSnapshotAs(string snapshotFileName, Tool tool, bool isOverwrite);

        void SaveSnapshotAs(string snapshotFileName, bool isOverwrite);

        void SetSegmentName(string segmentName);

        void SetMasterName(string masterName, byte aControllerId);

        void SetSlaveName(string slaveName, byte aControllerId);
        
        void DDBResetBC4xData();

        void ResetErrorCounter();

		void UpdateLoggerSettings();
    }
}
