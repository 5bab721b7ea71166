/*
 * Declares one recorder channel as a single contract by joining the trace, diagnose and
 * station-statistics interfaces with IDisposable, then adds channel-wide events, state and
 * control. The change events here are plain EventHandler and carry no data, so a subscriber must
 * re-read StationInfoList, MeasPointList, CurrentMeasPoint or the baud rate after each one.
 * ActionStarted and ActionStopped instead hand over the RunningMeasurement involved.
 */
using System;
using System.Collections.Generic;
using TorsaZo.Configuration;
using TorsaZo.Configuration.Definitions;
using TorsaZo.Core.CustomEventArgs;

namespace TorsaZo.Core.Recorder
{
    public interface IRecorderChannel : IRecorderChannelTrace, IRecorderChannelDiagnose, IRecorderStationStatistics, IDisposable
    {
        // events
        event EventHandler<EventArgs<ChannelErrorDescriptor>> ErrorOccurred;

        event EventHandler<EventArgs<RunningMeasurement>> ActionStarted;

        event EventHandler<EventArgs<RunningMeasurement>> ActionStopped;

        event EventHandler BusStateChanged;
        
        event EventHandler StationInfoListChanged;

        event EventHandler MeasPointListChanged;

        event EventHandler CurrentMeasPointChanged;

        event EventHandler BaudrateChanged;

        // properties
        ushort ChannelID { get; }

        Network Network { get; set; }

        /// <summary>
        /// Pairs with IDisposable, so callers can check whether Dispose has already ended this
        /// channel before using it.
        /// </summary>
        bool IsDisposed { get; }

        bool UseLiveListForStationScan { get; set; }

        NetworkStateData NetworkStateData { get; }
        
        ChannelDefinition ChannelDefinition { get; set; }

        DateTime TopologyStartTime { get; }

        RunningMeasurement RunningMeasurement { get; }

        RunningMeasurement SessionMeasurements { get; }
        
        bool CanScanStations { get; set; }
      
        string FormattedRunningMeasurement { get; }

        int MaxFramesCount { get; set; }

        List<StationInformation> StationInfoList { get; }

        List<MeasuringPointInformation> MeasPointList { get; }

        MeasuringPointInformation CurrentMeasPoint { get; set; }

        MeasuringPointInformation CurrentTopoMeasPoint { get; set; }

        UInt16 LastSelectedMesPointId { get; }

        UInt16 LastTopoSelectedMesPointId { get; }

        string LastConnectedToolSerialDeviceNumber { get; }

        // methods
        bool StartAutomaticSequence();

        bool ProvidesMeasurement(RunningMeasurement measurement);

        /// <summary>
        /// Takes a params array, so it may be called with one measurement, several, or none at all.
        /// </summary>
        bool IsRunningMeasurements(params RunningMeasurement[] measurements);

        void RefreshChannelData();

        /// <summary>
        /// The bool result and the out value come back together; by C# rules baudrate is assigned
        /// on every normal return, even when the result is false.
        /// </summary>
        bool GetBaudRate(out uint baudrate);

        /// <summary>
        /// Takes a BaudrateIndex rather than a rate, while GetBaudRate hands back the rate itself
        /// as uint, so the value read is not the value written.
        /// </summary>
        void SetBaudRate(BaudrateIndex baudrateIndex);

        bool IsRunning { get; }

        void RegisterErrNotificationChannel();

        void UnregisterErrNotificationChannel();

        NetworkStateData GetNetworkStateData();

        string GetCurrentFrameDelay();

        List<RecorderToolType> GetExistingMeasurements();

        void StopRunningMeasurements();

        RecorderToolType GetLastConnectedTool();

        void DiagSetPBT3MeasTimeout(UInt16 measureTimeout);

        IConnectionDateTime GetConnectionDateTime();

		void SetPlugVoltageCommand(PlugVoltageCommand plugVoltageCommand);

		PlugVoltageInfo GetPlugVoltageInfo();

        void CheckAutomaticMeasurementState();
    }
}
