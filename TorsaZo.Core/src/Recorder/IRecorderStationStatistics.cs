/*
 * Declares the station statistics side of a recorder channel. Signal quality, signal level, trend,
 * station scan, topology, master simulator and oscilloscope runs are each started and stopped by a
 * method pair. Readers return their results keyed by UInt16 measurement, device or station ids.
 * Several Get methods return void and take an object, so their results can only come back through
 * that passed object.
 */
using System;
using System.Collections.Generic;
using TorsaZo.Configuration.Definitions;

namespace TorsaZo.Core.Recorder
{
    public interface IRecorderStationStatistics
    {
        // properties
        string TrendsDirectoryPath { get; }

        string ScopesDirectoryPath { get; }

        UInt16 MeasIdGlobal { get; }

        // methods
        void StartSignalQuality(UInt16 measurementId);

        void StopSignalQuality();

        void StartSignalLevel(UInt16 measurementId);

        void StopSignalLevel();

        List<StationInformation> GetStationInformationList();

        void SetStationInformationList(List<StationInformation> stationInfoList, ESetStationMode eSetStationMode);

        string GetLastUsedMesId();

        void SetMeasuringInformationList(List<MeasuringPointInformation> pointList);

        List<MeasuringPointInformation> GetMeasuringInformationListWithFlags(StationInformation[] stationsInfo);
     
        /// <summary>
        /// deviceId comes first here, while the list overload takes only measurementId.
        /// </summary>
        DisturbDataPerDevice GetDisturbData(UInt16 deviceId, UInt16 measurementId);

        List<DisturbDataPerDevice> GetDisturbData(UInt16 measurementId);
        
        /// <summary>
        /// lastStationCBAddr is passed by ref, so the caller must pass a variable, and the call may
        /// overwrite it.
        /// </summary>
        List<QualityDataPerDevice> GetQualityData(UInt16 measurementId, ref UInt16 lastStationCBAddr);

        List<QualityDataPerDevice> GetQualityDataPerStation(UInt16 deviceId);

        QualitySummaryData GetQualitySummaryData(UInt16 measurementId);

        /// <summary>
        /// Both parameters are UInt16 and stationID comes first, while the list overload leads with
        /// measurementId. Swapped arguments still compile.
        /// </summary>
        QualityDataPerDevice GetQualityData(UInt16 stationID, UInt16 measurementId);

        List<SignalLevelData.SignalDataPerDevice> GetSignalData(UInt16 measurementId, ref UInt16 lastStationCBAddr);

        SignalLevelData.SignalSummaryData GetSignalSummaryData(UInt16 measurementId);

        void StartTrend(UInt16 mesPointID, PBT3LoggerParameters logParam);

        void StopTrend();

        void RenameTrendFile(UInt16 mesId, string trendFileName);

        void StartStationScan();

        void StopStationScan();

        bool IsLastActionScanStatusComplete { get; }

        bool IsDiagShortMeasurementComplete { get; }

        short DiagGetPBT3BusState();

        void DiagGetPBT3TopoInfo(PBT3TopoInfo topoInfo);

        void DiagGetPBT3TopoInfo(PBT3TopoInfo topoInfo, UInt16 uiMesId);

        void DiagSetPBT3TopoInfo(PBT3TopoInfo topoInfo);

        void StartTopology(List<byte> stations);

        void StopTopology();

        void StartMasterSimulator();

        void StopMasterSimulator();

		void DDBResetPBT3Data();

		UInt16 GetQualityThreshold();

		void SetQualityThreshold(UInt16 qualityThreshold);

        SignalLevelData.CriticalThresholdsPA GetCriticalThresholdsPA();

        void SetCriticalThresholdsPA(SignalLevelData.CriticalThresholdsPA critThresholds);

        void GetMainDiagViewData(OverviewData overviewData, UInt16 mesPointId);

        void StartOsci();

        void StopOsci();

        void GetOsciData(OsciData osciData);

        void SetOsciParam(StartOsciParam startOsciParam);

        DateTime GetBC6x0StartTimeReference();
    }
}
