/*
 * Wraps the static Recording.Recorder API in one process-wide object. Each public method calls one
 * Recorder function, turns its REC_Result into an exception through HandleRecorderResult, and
 * converts the C-prefixed result structures into the library's own types. Instance first checks
 * that the required DLLs sit beside the executable, and only then creates the object, under a
 * static lock that Terminate also takes. GetDevicesList registers two callbacks and starts hotplug
 * inquiry. After that, plug and mode notifications are converted to DeviceDescriptor objects and
 * raised as events. The channel-opening methods map a not-enough-memory result to
 * MaxNoOfChannelsReachedException and wrap the channel ID in a RecorderChannel.
 */
using System;
using System.CodeDom;
using System.Collections.Generic;
using System.ComponentModel.Design;
using TorsaZo.Core;
using TorsaZo.Configuration;
using System.Management;
using System.Windows.Forms;
using TorsaZo.Core.CustomEventArgs;
using TorsaZo.Core.Exceptions;
using TorsaZo.Core.Recorder;
using TorsaZo.Logger;
using ChannelManagement;
using DeviceManagement;
using Recording;
using TorsaZo.Wrappers.UploadMeasurements;

namespace TorsaZo.Wrappers.Recorder
{
    public class RecorderManager : IRecorderManager, IDisposable
    {
        /// <summary>
        /// Each name is looked up relative to Application.StartupPath by CheckDependentFiles, and
        /// Instance creates no object while any of them is absent.
        /// </summary>
        private static readonly string[] MANDATORY_FILES = { "Recorder.dll", "SignalAnalyzer.dll", "PROFIdiag.dll", "PBMobile.dll", "RecFileParser.dll", "RecFileParser3.dll" };
        /// <summary>
        /// Taken both by Instance and by Terminate, so creating the singleton and shutting down the
        /// recorder never run at the same time.
        /// </summary>
        private static readonly Object m_lock = new Object();
        private static readonly ExceptionPublisher m_logger = new ExceptionPublisher(typeof(RecorderManager));
        private static RecorderManager m_instance;

        /// <summary>
        /// Set by the first Dispose(bool) call, so Terminate runs at most once through the dispose
        /// path for this object.
        /// </summary>
        private bool m_disposed;

        #region Events

        /// <summary>
        /// Fired when a device was plugged in or out
        /// </summary>
        public event EventHandler<EventArgs<DeviceDescriptor>> DeviceNotification;

        /// <summary>
        /// Fired when a device mode notification was received
        /// </summary>
        public event EventHandler<EventArgs<DeviceDescriptor>> DeviceModeNotification;

        #endregion

        #region Constructors

        /// <summary>
        /// Private, so Instance is the only way to get an object and the single-instance rule
        /// holds.
        /// </summary>
        private RecorderManager()
        {
        }

        #endregion

        #region Properties
        /// <summary>
        /// Singleton Instance of Recorder class
        /// </summary>
        public static RecorderManager Instance
        {
            get
            {
                lock (m_lock)
                {
                    // If CheckDependentFiles throws FatalException here, m_instance stays null,
                    // and the next access repeats the file check instead of returning a half-built
                    // object.
                    if (m_instance == null)
                    {
                        CheckDependentFiles();
                        m_instance = new RecorderManager();
                    }
                    return m_instance;
                }
            }
        }
        #endregion

        #region Public Methods

        #region Software Management

        /// <summary>
        /// Retrieves a list of all available devices
        /// </summary>
        /// <returns>List with all available devices</returns>
        public List<DeviceDescriptor> GetDevicesList()
        {
            // Both delegates point at this instance's handlers, which convert the recorder's
            // structures and raise DeviceNotification or DeviceModeNotification.
            DeviceNotificationCallback deviceNotificationCallback = new DeviceNotificationCallback(DevManagementHandler);
            DeviceModeNotificationCallback deviceModeNotificationCallback = new DeviceModeNotificationCallback(DevModeManagementHandler);

            // The callbacks are registered and inquiry is started before the list is read, so
            // changes that happen after the listing arrive through the events; a failure at either
            // step throws before any device is listed.
            REC_Result recResult = Recording.Recorder.RegisterDeviceNotifyChannel(deviceNotificationCallback, deviceModeNotificationCallback);
            HandleRecorderResult(recResult, "RegisterDeviceNotifyChannel");

            StartDeviceListening();

            var descriptorList = new List<CDeviceDescriptor>();

            // The recorder fills the list through the ref parameter. A non-OK result throws before
            // conversion, so a partly filled list is never returned.
            recResult = Recording.Recorder.GetDevicesList(ref descriptorList);
            HandleRecorderResult(recResult, "GetDevicesList");

            var ret = new List<DeviceDescriptor>();
            // Order is kept one to one; an empty recorder list gives an empty result, not null.
            foreach (CDeviceDescriptor cDeviceDescriptor in descriptorList)
            {
                ret.Add(CreateDeviceDescriptor(cDeviceDescriptor));
            }

            return ret;
        }

        /// <summary>
        /// Start device hotplug inquiry.
        /// </summary>
        public void StartDeviceListening()
        {
            // Any result other than OK raises RecorderChannelException carrying the name
            // StartDeviceInquiry and the numeric code.
            REC_Result recResult = Recording.Recorder.StartDeviceInquiry(0);

            HandleRecorderResult(recResult, "StartDeviceInquiry");
        }

        /// <summary>
        /// Stop device hotplug inquiry
        /// </summary>
        public void StopDeviceListening()
        {
            REC_Result recResult = Recording.Recorder.StopDeviceInquiry();

            HandleRecorderResult(recResult, "StopDeviceInquiry");
        }

        /// <summary>
        /// Reads the descriptor of a single board and converts it with the same full mapping that
        /// GetDevicesList uses; a non-OK result throws before conversion.
        /// </summary>
        public DeviceDescriptor GetDeviceDescriptor(ushort boardNo)
        {
            var descriptor = new CDeviceDescriptor();
            REC_Result recResult = Recording.Recorder.GetDeviceDescriptor(boardNo, ref descriptor);

            HandleRecorderResult(recResult, "GetDeviceDescriptor");

            return CreateDeviceDescriptor(descriptor);
        }

        /// <summary>
        /// Download firmware to device over this boardNo
        /// </summary>
        /// <param name="filePathName">FileName or Path</param>
        /// <param name="boardNo">Board number</param>
        public void DownloadFirmware(string filePathName, ushort boardNo)
        {
            // The path is passed through unchanged, and a failure is reported under the name
            // DownloadFirmware with the recorder's code.
            REC_Result recResult = Recording.Recorder.DownloadFirmware(filePathName, boardNo);
            HandleRecorderResult(recResult, "DownloadFirmware");
        }
        
        /// <summary>
        /// The enum value is passed as its ushort number. The version starts at 0, but it is only
        /// returned when the call reports OK, because any other result throws.
        /// </summary>
        public ushort GetFirmwareBaseVersion(DEVICE_ID_TYPE deviceIdType)
        {
            ushort firmwareVersion = 0;

            REC_Result recResult = Recording.Recorder.GetFirmwareBaseVersion((ushort)deviceIdType, ref firmwareVersion);
            HandleRecorderResult(recResult, "GetFirmwareBaseVersion");

            return firmwareVersion;
        }

        public FirmwareFileInfo GetFirmwareFileInfo(string fmFileName)
        {
            var fileInfo = new CFirmwareFileInfo();

            REC_Result recResult = Recording.Recorder.GetFirmwareFileInfo(fmFileName, ref fileInfo);
            HandleRecorderResult(recResult, "GetFirmwareFileInfo");

            // ToolTypes is cast straight to RecorderToolType, so its numeric value is kept even
            // when no named member matches.
            return new FirmwareFileInfo((RecorderToolType)fileInfo.ToolTypes, fileInfo.HwVersion, fileInfo.SwVersion, fileInfo.FwType);
        }

        /// <summary>
        /// Start firmware from flash.
        /// </summary>
        /// <param name="boardNo">Board number</param>
        public void StartFirmware(ushort boardNo)
        {
            // The recorder call is DiagStartFirmware, but the exception carries the name
            // StartFirmware.
            var recResult = Recording.Recorder.DiagStartFirmware(boardNo);
            HandleRecorderResult(recResult, "StartFirmware");
        }
       
        #endregion

        #region Termination

        /// <summary>
        /// shuts down recorder
        /// </summary>
        public void Terminate()
        {
            // All exceptions from the recorder are swallowed, so Dispose and the finalizer, which
            // both reach this method, never see an exception from it.
            try
            {
                lock (m_lock)
                {
                    Recording.Recorder.Terminate();
                }
            }
            catch (Exception)
            {
            }
        }

        #endregion

        #region Channel Management

        /// <summary>
        /// Open device/recorder channel
        /// </summary>
        /// <param name="deviceType">Device id</param>
        /// <param name="boardNumber">Board number</param>
        /// <param name="channelType">Option flag</param>
        public void InitializeRecorderChannel(DEVICE_ID_TYPE deviceType, ushort boardNumber, ushort channelType)
        {
            // Unlike the GetRecorderChannel overloads, this method does not return the ID that
            // Open fills in, and it does not wrap it in a RecorderChannel.
            ushort channelID = 0;

            // channelType is cast to PbDiagOpenMode without a range check, and import mode is
            // always false on this path.
            var openParam = new COpenParams
                             {
                                 uiBoardNumber = boardNumber,
                                 uiDeviceHWType = deviceType,
                                 uiOpenParam = (PbDiagOpenMode)(channelType),
                                 bImportMode = false
                             };

            REC_Result recResult = Recording.Recorder.Open(ref channelID, openParam);

            // A not-enough-memory result becomes MaxNoOfChannelsReachedException. Any other
            // failure goes through the three-argument HandleRecorderResult, which returns without
            // throwing for TIMEOUT.
            if (recResult != REC_Result.OK)
            {
                if (recResult == REC_Result.REC_InitChannel_NotEnoughMemory)
                {
                    throw new MaxNoOfChannelsReachedException();
                }
                HandleRecorderResult(recResult, "Open", channelID);
            }
        }

        public IRecorderChannel GetRecorderChannel(Tool tool, DEVICE_ID_TYPE deviceType, ushort boardNumber, ushort channelType, bool bImportMode)
        {
            ushort channelID = 0;

            var openParam = new COpenParams
            {
                uiBoardNumber = boardNumber,
                uiDeviceHWType = deviceType,
                uiOpenParam = (PbDiagOpenMode)(channelType),
                bImportMode = bImportMode
            };

            // The result is not checked here; the private overload that takes a Tool checks it
            // before building the channel.
            REC_Result recResult = Recording.Recorder.Open(ref channelID, openParam);

            return GetRecorderChannel(recResult, channelID, tool);
        }

        /// <summary>
        /// Open a channel for analysis.
        /// </summary>
        /// <param name="fileName">Path/FileName of Recorder File</param>
        public IRecorderChannel GetRecorderChannel(string fileName)
        {
            ushort channelID = 0;

            // Opens the recorder file in SHARED mode; GetRecorderChannelExclusive differs only in
            // passing EXCLUSIVE.
            REC_Result recResult = Recording.Recorder.Open(ref channelID, fileName, T_CHM_OPEN_MODE.SHARED);

            return GetRecorderChannel(recResult, channelID);
        }

        /// <summary>
        /// Open a channel for analysis in exclusive mode.
        /// </summary>
        /// <param name="fileName">Path/FileName of Recorder File</param>
        public IRecorderChannel GetRecorderChannelExclusive(string fileName)
        {
            ushort channelID = 0;

            REC_Result recResult = Recording.Recorder.Open(ref channelID, fileName, T_CHM_OPEN_MODE.EXCLUSIVE);

            return GetRecorderChannel(recResult, channelID);
        }

        /// <summary>
        /// Result checks for the file-based opens. For TIMEOUT, HandleRecorderResult returns
        /// instead of throwing, so execution goes on and a RecorderChannel is built from whatever
        /// channelID Open left, which is 0 if Open never set it.
        /// </summary>
        private IRecorderChannel GetRecorderChannel(REC_Result result, ushort channelID)
        {
            if (result != REC_Result.OK)
            {
                if (result == REC_Result.REC_InitChannel_NotEnoughMemory)
                {
                    throw new MaxNoOfChannelsReachedException();
                }
                HandleRecorderResult(result, "Open", channelID);
            }

            var channel = new RecorderChannel(channelID);

            // Error notification is registered on the new channel before the caller receives it.
            if (channel != null) channel.RegisterErrNotificationChannel();

            return channel;
        }

        /// <summary>
        /// Same checks as the file-based overload, but the channel is built with the Tool passed
        /// from the device-opening path.
        /// </summary>
        private IRecorderChannel GetRecorderChannel(REC_Result result, ushort channelID, Tool tool)
        {
            if (result != REC_Result.OK)
            {
                if (result == REC_Result.REC_InitChannel_NotEnoughMemory)
                {
                    throw new MaxNoOfChannelsReachedException();
                }
                HandleRecorderResult(result, "Open", channelID);
            }

            var channel = new RecorderChannel(channelID, tool);

            if (channel != null) channel.RegisterErrNotificationChannel();

            return channel;
        }

        #endregion

        /// <summary>
        /// Stops at the first missing file in array order. For example, if Recorder.dll and
        /// PBMobile.dll are both absent, the FatalException message names only Recorder.dll.
        /// </summary>
        public static void CheckDependentFiles()
        {
            foreach(string fileName in MANDATORY_FILES) {
                if (!System.IO.File.Exists(System.IO.Path.Combine(Application.StartupPath, fileName))) {
                    throw new FatalException(string.Format("Missing mandatory file {0}", fileName));
                }

            }
        }

        /// <summary>
        /// The snapshot's tool types are cast one by one to RecorderToolType, keeping their order;
        /// a failed call throws before any conversion.
        /// </summary>
        public List<RecorderToolType> GetTakenMeasurements(string snapshotFilePath)
        {
            var tmpToolTypes = new List<REC_ToolType>();

            REC_Result recResult = Recording.Recorder.GetTakenMeasurements(snapshotFilePath, ref tmpToolTypes);
            HandleRecorderResult(recResult, "GetTakenMeasurements");

            var toolTypes = new List<RecorderToolType>();

            foreach (REC_ToolType recToolType in tmpToolTypes)
            {
                toolTypes.Add((RecorderToolType) recToolType);
            }

            return toolTypes;
        }

        public RecorderToolType GetLastTakenMeasurement(string snapshotFilePath)
        {
            // Starts at the zero value of REC_ToolType, but it is only returned when the call
            // reports OK.
            var lastTakenToolType = (REC_ToolType)0;

            REC_Result recResult = Recording.Recorder.GetLastTakenMeasurement(snapshotFilePath, ref lastTakenToolType);
            HandleRecorderResult(recResult, "GetLastTakenMeasurement");

            return (RecorderToolType)lastTakenToolType;
        }

        /// <summary>
        /// Only the BC-600 and BC-700 get an upload manager. Any other device type returns null, and
        /// callers must cast the object to the concrete manager.
        /// </summary>
        public object GetUploadManager(DEVICE_ID_TYPE deviceIdType)
        {
            // A new manager is created on each call, and nothing is cached on the singleton.
            switch (deviceIdType)
            {
                case DEVICE_ID_TYPE.DIAGDEV_HW_TYPE_BC_600_PB:
                    return new UploadManager<global::TorsaZo.Wrappers.UploadMeasurements.Measurement>();
                case DEVICE_ID_TYPE.DIAGDEV_HW_TYPE_BC_700_PB:
                    return new BC700UploadManager();
                default:
                    return null;
            }
        }

        /// <summary>
        /// Only the BC-700 has a download manager. Every other device type returns null.
        /// </summary>
        public object GetDownloadManager(DEVICE_ID_TYPE deviceIdType)
        {
            switch (deviceIdType)
            {
                case DEVICE_ID_TYPE.DIAGDEV_HW_TYPE_BC_700_PB:
                    return new BC700DownloadManager();
                default:
                    return null;
            }
        }

        /// <summary>
        /// Handles the received notification from driver management (device plugged in or out)
        /// </summary>
        /// <param name="deviceNotification">Device notification</param>
        private void DevManagementHandler(CDeviceNotification deviceNotification)
        {
            // The full descriptor from the notification goes through the same mapping as
            // GetDevicesList, so subscribers get every field, license data included.
            OnDeviceNotification(new EventArgs<DeviceDescriptor>(CreateDeviceDescriptor(deviceNotification.devDescr)));
        }

        private void DevModeManagementHandler(CDeviceModeNotification deviceModeNotification)
        {
            // Mode notifications use the reduced mapping, so only availability, serial number,
            // device ID and mode info are filled in.
            OnDeviceModeNotification(new EventArgs<DeviceDescriptor>(CreateDeviceModeDescriptor(deviceModeNotification.devDescr)));
        }
        #endregion

        /// <summary>
        /// Copies the recorder's descriptor into a DeviceDescriptor. DeviceId and the firmware
        /// enums are plain casts, so numbers with no named member pass through unchanged.
        /// </summary>
        private static DeviceDescriptor CreateDeviceDescriptor(CDeviceDescriptor cDevDescriptor)
        {
            if (!Enum.IsDefined(typeof (DEVICE_ID_TYPE), cDevDescriptor.DevInfo.DeviceId))
            {
            }
            var descriptor = new DeviceDescriptor
            {
                BoardNumber = cDevDescriptor.BoardNumber,
                TimeStampDetected = cDevDescriptor.TimeStampDetected,
                TimeStampMissed = cDevDescriptor.TimeStampMissed,
                SerialDeviceNumber = cDevDescriptor.DevInfo.SerialDeviceNumber,
                DeviceId = (DEVICE_ID_TYPE)cDevDescriptor.DevInfo.DeviceId,
                FirmwareUpdateBehaviour = (FirmwareUpdateBehaviour)cDevDescriptor.DevInfo.FWUpdateBehaviour,
                FirmwareState = (FirmwareState)cDevDescriptor.DevInfo.State, 
                HardwareVersion = cDevDescriptor.DevInfo.HardwareVersion, 
                HardwareRevision = cDevDescriptor.DevInfo.HardwareRevision, 
                BootblockVersion = cDevDescriptor.DevInfo.BootblockVersion, 
                FirmwareId = cDevDescriptor.DevInfo.FirmwareId,
                FirmwareVersion = cDevDescriptor.DevInfo.FirmwareVersion, 
                FirmwareVersionString = cDevDescriptor.DevInfo.FirmwareVersionString, 
                BootblockVersionString = cDevDescriptor.DevInfo.BootblockVersionString,
                LicenseInformation = new LicenseInformation(cDevDescriptor.LicenseKey.bFeature, cDevDescriptor.LicenseKey.Key)
            };
            // Called only after the initializer has set every field above, including
            // SerialDeviceNumber and LicenseInformation.
            descriptor.CheckLicenseSerialNumber();
            // These measurement, mode and availability fields are set after the license check
            // rather than in the initializer.
            descriptor.MeasAvailCount = cDevDescriptor.DevInfo.MeasAvailCount;
            descriptor.MeasAvailCountReady = cDevDescriptor.DevInfo.bMeasAvailCountReady;
            descriptor.DeviceModeInfo = cDevDescriptor.DevInfo.DeviceModeInfo;
            descriptor.IsAvailable = cDevDescriptor.Available;
            return descriptor;
        }

        /// <summary>
        /// Every field not listed here keeps its default value, so BoardNumber, the timestamps, the
        /// versions and the license are not filled in for mode notifications.
        /// </summary>
        private static DeviceDescriptor CreateDeviceModeDescriptor(CDeviceDescriptor cDevDescriptor)
        {
            if (!Enum.IsDefined(typeof(DEVICE_ID_TYPE), cDevDescriptor.DevInfo.DeviceId))
            {
            }
            var descriptor = new DeviceDescriptor
            {
                IsAvailable = cDevDescriptor.Available,
                SerialDeviceNumber = cDevDescriptor.DevInfo.SerialDeviceNumber,
                DeviceId = (DEVICE_ID_TYPE) cDevDescriptor.DevInfo.DeviceId,
                DeviceModeInfo = cDevDescriptor.DevInfo.DeviceModeInfo
            };
            return descriptor;
        }

        
        /// <summary>
        /// Used for calls that have no channel. Any non-OK result, TIMEOUT included, throws
        /// RecorderChannelException with the method name and the result as an int.
        /// </summary>
        public static void HandleRecorderResult(REC_Result recResult, string methodName)
        {
            if (recResult != REC_Result.OK)
            {
                throw new RecorderChannelException(methodName, (int)recResult);
            }
        }

        /// <summary>
        /// Checks run in a fixed order. TIMEOUT is returned to the caller.
        /// REC_DataTransfer_TimeOutExeeded and REC_Timeout_Range_Exceed throw
        /// RecorderTimeoutException. Any other non-OK result throws RecorderChannelException with
        /// the channel ID, and OK is returned as is.
        /// </summary>
        public static REC_Result HandleRecorderResult(REC_Result recResult, string methodName, ushort channelID)
        {
            if (recResult == REC_Result.TIMEOUT)
            {
                return recResult;
            }

            if (recResult == REC_Result.REC_DataTransfer_TimeOutExeeded || recResult == REC_Result.REC_Timeout_Range_Exceed)
            {
                throw new RecorderTimeoutException();
            }

            if (recResult != REC_Result.OK)
            {
                throw new RecorderChannelException(channelID, methodName, (int)recResult);
            }

            return recResult;
        }

        #region Tracing

        public void InitTracing()
        {
            // Passes straight through to the recorder, with no result check.
            Recording.Recorder.InitTracing();
        }

        #endregion

        #region IDisposable Members

        /// <summary>
        /// Public implementation of Dispose pattern callable by consumers.
        /// </summary>
        public void Dispose()
        {
            // Finalization is suppressed after an explicit Dispose, so the finalizer does not
            // reach Terminate again for this object.
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Protected implementation of Dispose pattern.
        /// </summary>
        /// <param name="disposing"></param>
        protected void Dispose(bool disposing)
        {
            // The disposing flag is not read, so Dispose() and the finalizer both call Terminate
            // on the first pass, and m_disposed blocks any later call.
            if (!m_disposed)
            {
                Terminate();
            }
            m_disposed = true;
        }

        /// <summary>
        /// Destructor
        /// </summary>
        ~RecorderManager()
        {
            Dispose(false);
        }

        #endregion

        #region OnEvents
        /// <summary>
        /// Fires the notification event
        /// </summary>
        /// <param name="e">Notification args</param>
        protected virtual void OnDeviceNotification(EventArgs<DeviceDescriptor> e)
        {
            // Raised only when at least one handler is attached, with the singleton as sender.
            if (DeviceNotification != null)
            {
                DeviceNotification(this, e);
            }
        }

        protected virtual void OnDeviceModeNotification(EventArgs<DeviceDescriptor> e)
        {
            // Same pattern as OnDeviceNotification, for mode notifications; nothing is raised when
            // no handler is attached.
            if (DeviceModeNotification != null)
            {
                DeviceModeNotification(this, e);
            }
        }
        #endregion
    }
}
