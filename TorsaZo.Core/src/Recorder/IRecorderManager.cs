/*
 * Declares the manager that finds recorder devices, loads firmware onto boards and hands out
 * IRecorderChannel instances. A channel comes either from a live board, selected by device type,
 * board number and channel type, or from a file name. Boards are addressed by a UInt16 number
 * throughout.
 */
using System;
using System.Collections.Generic;
using TorsaZo.Configuration;
using TorsaZo.Core.CustomEventArgs;

namespace TorsaZo.Core.Recorder
{
    public interface IRecorderManager : IDisposable
    {
        event EventHandler<EventArgs<DeviceDescriptor>> DeviceNotification;
        event EventHandler<EventArgs<DeviceDescriptor>> DeviceModeNotification;

        List<DeviceDescriptor> GetDevicesList();

        void StartDeviceListening();

        void StopDeviceListening();

        void StartFirmware(UInt16 boardNo);

        void DownloadFirmware(string filePathName, UInt16 boardNo);

        UInt16 GetFirmwareBaseVersion(DEVICE_ID_TYPE deviceIdType);

        FirmwareFileInfo GetFirmwareFileInfo(string fmFileName);

        DeviceDescriptor GetDeviceDescriptor(UInt16 boardNo);

        void InitializeRecorderChannel(DEVICE_ID_TYPE deviceType, UInt16 boardNumber, UInt16 channelType);

        IRecorderChannel GetRecorderChannel(string fileName);

        IRecorderChannel GetRecorderChannel(Tool tool, DEVICE_ID_TYPE deviceType, UInt16 boardNumber, UInt16 channelType, bool bImportMode);

        IRecorderChannel GetRecorderChannelExclusive(string fileName);

        List<RecorderToolType> GetTakenMeasurements(string snapshotFilePath);

        RecorderToolType GetLastTakenMeasurement(string snapshotFilePath);

        void Terminate();

        /// <summary>
        /// Returns object, so the caller must cast it before use; no single non-generic type covers
        /// the generic IUploadManager&lt;T&gt; and IDownloadManager&lt;T&gt;.
        /// </summary>
        object GetUploadManager(DEVICE_ID_TYPE deviceIdType);

        object GetDownloadManager(DEVICE_ID_TYPE deviceIdType);

        void InitTracing();
    }
}
