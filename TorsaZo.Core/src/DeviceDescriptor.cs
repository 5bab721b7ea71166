/*
 * Holds the identity, version data and runtime state of one device, and tells listeners about
 * changes. Most properties only store a value. BoardNumber, MeasAvailCount and the internally
 * settable DeviceState raise their events only when the new value differs from the old one.
 * SetAvailableState and SetAvailableDeviceMode store their input first and then call
 * ResetDeviceState, which derives the DeviceState flags from availability, the device id checks
 * and, for one device id, the mode info. CheckLicenseSerialNumber can clear availability when the
 * serial number does not match the license key. AllowAllDeviceTypes reads a per-user registry
 * flag.
 */
#region references

using System;
using Microsoft.Win32;
using TorsaZo.Configuration;

#endregion

namespace TorsaZo.Core
{
    public class DeviceDescriptor
    {
        #region construction


        public DeviceDescriptor()
        {
        }


        #endregion


        #region events

        #region OnDeviceStateChange


        /// <summary>
        /// Raised only by the DeviceState setter and only on a real change, so a ResetDeviceState
        /// call that yields the same flags stays silent. Handlers run synchronously on the thread
        /// that set the state.
        /// </summary>
        public event EventHandler DeviceStateChanged;


        #endregion


        #region BoardNumberChanged


        /// <summary>
        /// Raised from the BoardNumber setter when the number changes; writing the same number
        /// again raises nothing.
        /// </summary>
        public event EventHandler BoardNumberChanged;


        #endregion


        #region MeasAvailableCountChanged


        /// <summary>
        /// Raised from the MeasAvailCount setter only when the count differs from the stored one.
        /// </summary>
        public event EventHandler MeasAvailableCountChanged;


        #endregion


        #region DeviceModeChanged

        /// <summary>
        /// Raised by SetAvailableDeviceMode on every call, even when the mode value did not change.
        /// It comes after ResetDeviceState, so handlers already see the recomputed DeviceState.
        /// </summary>
        public event EventHandler DeviceModeInfoChanged;

        #endregion


        #endregion

        #region properties


        #region General

        /// <summary>
        /// Gets and sets the bootblock version
        /// </summary>
        public UInt32 BootblockVersion
        {
            get
            {
                return m_bootblockVersion;
            }
            set
            {
                m_bootblockVersion = value;
            }
        }


        /// <summary>
        /// Gets and sets the bootblock version as bytes
        /// </summary>
        public byte[] BootblockVersionString
        {
            get
            {
                return m_bootblockVersionString;
            }
            set
            {
                m_bootblockVersionString = value;
            }
        }


        public UInt32 FirmwareId
        {
            get
            {
                return m_firmwareId;
            }
            set
            {
                m_firmwareId = value;
            }
        }


        /// <summary>
        /// Gets and sets the firmware version
        /// </summary>
        public UInt32 FirmwareVersion
        {
            get
            {
                return m_firmwareVersion;
            }
            set
            {
                m_firmwareVersion = value;
            }
        }


        public byte[] FirmwareVersionString
        {
            get
            {
                return m_firmwareVersionString;
            }
            set
            {
                m_firmwareVersionString = value;
            }
        }


        /// <summary>
        /// Gets and sets Hardware Revision
        /// </summary>
        public UInt16 HardwareRevision
        {
            get
            {
                return m_hardwareRevision;
            }
            set
            {
                m_hardwareRevision = value;
            }
        }


        public UInt32 HardwareVersion
        {
            get
            {
                return m_hardwareVersion;
            }
            set
            {
                m_hardwareVersion = value;
            }
        }


        public UInt32 SerialDeviceNumber
        {
            get
            {
                return m_serialDeviceNumber;
            }
            set
            {
                m_serialDeviceNumber = value;
            }
        }


        /// <summary>
        /// Gets and sets ID
        /// </summary>
        public DEVICE_ID_TYPE DeviceId
        {
            get
            {
                return m_DeviceId;
            }
            set
            {
                m_DeviceId = value;
            }
        }


        public DateTime TimeStampMissed
        {
            get
            {
                return m_timeStampMissed;
            }
            set
            {
                m_timeStampMissed = value;
            }
        }


        /// <summary>
        /// Backed by m_timeStamDetected; TimeStampMissed uses its own field.
        /// </summary>
        public DateTime TimeStampDetected
        {
            get
            {
                return m_timeStamDetected;
            }
            set
            {
                m_timeStamDetected = value;
            }
        }


        /// <summary>
        /// Gets and sets device board number
        /// </summary>
        public UInt16 BoardNumber
        {
            get
            {
                return m_boardNumber;
            }
            set
            {
                // The equality check keeps repeated writes of the same board number from raising
                // BoardNumberChanged.
                if (m_boardNumber != value)
                {
                    m_boardNumber = value;
                    this.OnBoardNumberChanged(new EventArgs());
                }
            }
        }


        #endregion


        #region State

        /// <summary>
        /// Gets and sets device is available (connected).
        /// </summary>
        public bool IsAvailable
        {
            get
            {
                return m_isAvailable;
            }
            // This setter only stores the flag: it raises no event and does not recompute
            // DeviceState. SetAvailableState is the path that does both.
            set
            {
                if (m_isAvailable != value)
                {
                    m_isAvailable = value;
                }
            }
        }


        /// <summary>
        /// Gets and sets device state see DeviceState enums
        /// </summary>
        public DeviceState DeviceState
        {
            get
            {
                return m_deviceState;
            }
            // The setter is internal, so code outside this assembly changes the state only through
            // SetAvailableState or SetAvailableDeviceMode.
            internal set
            {
                if (m_deviceState != value)
                {
                    m_deviceState = value;
                    this.OnDeviceStateChanged(new EventArgs());
                }
            }
        }


        /// <summary>
        /// Gets and sets the firmware state
        /// </summary>
        public FirmwareState FirmwareState{ get; set; }

        #endregion


        #region Firmware update


        /// <summary>
        /// Gets and sets the firmware update behaviour
        /// </summary>
        public FirmwareUpdateBehaviour FirmwareUpdateBehaviour { get; set; }


        #endregion


        /// <summary>
        /// Gets and sets tag, absolutly free too use by the application
        /// </summary>
        public object Tag
        {
            get
            {
                return m_tag;
            }
            set
            {
                m_tag = value;
            }
        }


        /// <summary>
        /// Gets and sets object describing license information
        /// </summary>
        public LicenseInformation LicenseInformation
        {
            get
            {
                return m_licenseInformation;
            }
            set
            {
                m_licenseInformation = value;
            }
        }


        public UInt32 MeasAvailCount
        {
            get
            {
                return m_MeasAvailCount;
            }
            // Raises MeasAvailableCountChanged only when the count really changes;
            // MeasAvailCountReady below is a plain auto-property with no event.
            set
            {
                if (m_MeasAvailCount != value)
                {
                    m_MeasAvailCount = value;
                    OnMeasAvailableCountChanged(new EventArgs());
                }
            }
        }


        public UInt16 MeasAvailCountReady{ get; set; }


        /// <summary>
        /// Gets and sets the device mode information
        /// </summary>
        public UInt16 DeviceModeInfo
        {
            get
            {
                return m_deviceModeInfo;
            }
            // Stores the mode without notifying anyone; SetAvailableDeviceMode raises
            // DeviceModeInfoChanged after the state has been recomputed.
            set
            {
                if (m_deviceModeInfo != value)
                {
                    m_deviceModeInfo = value;
                }
            }
        }


        #endregion


        #region methods

        /// <summary>
        /// Overridable raise points for the events above; each one does nothing when no handler is
        /// attached.
        /// </summary>
        protected virtual void OnDeviceStateChanged(EventArgs e)
        {
            if (DeviceStateChanged != null)
            {
                DeviceStateChanged(this, e);
            }
        }


        protected virtual void OnBoardNumberChanged(EventArgs e)
        {
            if (BoardNumberChanged != null)
            {
                BoardNumberChanged(this, e);
            }
        }


        protected virtual void OnMeasAvailableCountChanged(EventArgs e)
        {
            if (MeasAvailableCountChanged != null)
            {
                MeasAvailableCountChanged(this, e);
            }
        }


        protected virtual void OnDeviceModeChanged()
        {
            if (DeviceModeInfoChanged != null)
            {
                DeviceModeInfoChanged(this, new EventArgs());
            }
        }


        /// <summary>
        /// Rebuilds DeviceState from m_isAvailable, DeviceId and DeviceModeInfo. Every branch
        /// assigns through the DeviceState setter, so DeviceStateChanged fires only when the flags
        /// actually change.
        /// </summary>
        private void ResetDeviceState()
        {
            if (m_isAvailable)
            {
                // Swaps the availability bits and keeps every other flag: NotAvailable is cleared
                // and Available is set. For example, a state of Available plus some flag F becomes
                // Available plus F.
                DeviceState state = (this.DeviceState & ~DeviceState.ToolStateNotAvailable) | DeviceState.ToolStateAvailable;

                // ToolStateNone is cleared whenever the merged value holds anything besides
                // ToolStateAvailable.
                if (state != DeviceState.ToolStateAvailable)
                {
                    state &= ~DeviceState.ToolStateNone;
                }

                if (!IsDeviceTypeSupported())
                {
                    // An unsupported but connected device gets exactly
                    // ToolStateNotAvailableConnected, and all previous flags are dropped.
                    this.DeviceState = DeviceState.ToolStateNotAvailableConnected;
                }
                else if  (this.DeviceId == DEVICE_ID_TYPE.DIAGDEV_HW_TYPE_BC_450_PB && this.DeviceModeInfo == 0) {
                    // BC_450_PB with mode info 0 is marked not available. Only the availability
                    // bits are swapped, and the merged value computed above is not used.
                    this.DeviceState = (this.DeviceState & ~DeviceState.ToolStateAvailable) | DeviceState.ToolStateNotAvailable;
                }
                else if  (this.DeviceId == DEVICE_ID_TYPE.DIAGDEV_HW_TYPE_BC_450_PB && this.DeviceModeInfo == 0x8000) {
                    // The same outcome for BC_450_PB with mode info 0x8000.
                    this.DeviceState = (this.DeviceState & ~DeviceState.ToolStateAvailable) | DeviceState.ToolStateNotAvailable;
                }
                else
                {
                    this.DeviceState = state;
                }
            }
            else
            {
                // When the device is gone, only the availability bits are swapped to NotAvailable,
                // so the other flags survive for when it returns.
                this.DeviceState = (this.DeviceState & ~DeviceState.ToolStateAvailable) | DeviceState.ToolStateNotAvailable;
            }
        }


        /// <summary>
        /// Returns true when the DWORD value AllDev under a fixed HKEY_CURRENT_USER subkey is
        /// nonzero.
        /// </summary>
        public bool AllowAllDeviceTypes()
        {
            const string CalritoProfibusSubkey = "Software\\Calrito\\Profibus\\TorsaZo";

            bool isAllDev = false;

            // Registry.GetValue returns null when the key is missing and the default 0 when the
            // value is missing. A value that is not an int, such as a string, also counts as 0.
            object allDevValue = Registry.GetValue("HKEY_CURRENT_USER\\" + CalritoProfibusSubkey, "AllDev", 0);
            int iAllDeviceTypes = (allDevValue is int) ? (int)allDevValue : 0;

            isAllDev = (iAllDeviceTypes != 0) ? true : false;

            return isAllDev;
        }


        /// <summary>
        /// Rejects IDs below HW400, HW420, and INSPEKTOR_PB (163), on top of the exclusions in
        /// IsValnetecDeviceTypeSupported.
        /// </summary>
        public bool IsDeviceTypeSupported()
        {
            // The shared exclusion list is checked first. The range check below then rejects every
            // id ordered before BC_400_PB, plus BC_502_PB and INSPEKTOR_PB.
            if (!this.IsValnetecDeviceTypeSupported())
            {
                return false;
            }
            else if ((DeviceId < DEVICE_ID_TYPE.DIAGDEV_HW_TYPE_BC_400_PB) || 
                     (DeviceId == DEVICE_ID_TYPE.DIAGDEV_HW_TYPE_BC_502_PB) || 
                     (DeviceId == DEVICE_ID_TYPE.DIAGDEV_HW_TYPE_INSPEKTOR_PB))
            {
                return false;
            }

            return true;
        }


        /// <summary>
        /// Rejects exactly four ids (INSPEKTOR_PB and the three PROFI_TM variants) and accepts
        /// every other id.
        /// </summary>
        public bool IsValnetecDeviceTypeSupported()
        {
            if ((DeviceId == DEVICE_ID_TYPE.DIAGDEV_HW_TYPE_INSPEKTOR_PB) ||
                (DeviceId == DEVICE_ID_TYPE.DIAGDEV_HW_TYPE_PROFI_TM_DP) ||
                (DeviceId == DEVICE_ID_TYPE.DIAGDEV_HW_TYPE_PROFI_TM_DP_PA) ||
                (DeviceId == DEVICE_ID_TYPE.DIAGDEV_HW_TYPE_PROFI_TM_PROF))
                {
                    return false;
                }
            return true;
        }


        /// <summary>
        /// Applies only to BC_400_PB and BC_450_PB. It reads bytes 16 to 19 of the license key as a
        /// UInt32 in machine byte order and compares that value with the device serial number.
        /// LicenseInformation must be set and its key must hold at least 20 bytes, or BitConverter
        /// throws. A mismatch clears only IsAvailable; DeviceState stays as it was until
        /// ResetDeviceState runs again.
        /// </summary>
        public void CheckLicenseSerialNumber()
        {
            if ((DeviceId == DEVICE_ID_TYPE.DIAGDEV_HW_TYPE_BC_400_PB) || (DeviceId == DEVICE_ID_TYPE.DIAGDEV_HW_TYPE_BC_450_PB))
            {
                uint serialNumber = BitConverter.ToUInt32(m_licenseInformation.Key, 16);

                if (this.m_serialDeviceNumber != serialNumber)
                {
                    this.IsAvailable = false;
                }
            }
        }


        /// <summary>
        /// IsAvailable must be stored before ResetDeviceState, because the recomputation reads
        /// m_isAvailable.
        /// </summary>
        public void SetAvailableState(bool isAvailable)
        {
            this.IsAvailable = isAvailable;

            ResetDeviceState();
        }


        /// <summary>
        /// The mode is stored first so that the BC_450_PB mode checks in ResetDeviceState see the
        /// new value. DeviceModeInfoChanged is raised afterwards on every call.
        /// </summary>
        public void SetAvailableDeviceMode(UInt16 deviceModeInfo)
        {
            this.DeviceModeInfo = deviceModeInfo;

            ResetDeviceState();
            this.OnDeviceModeChanged();
        }


        #endregion


        #region fields


        private UInt16 m_boardNumber;
        private DEVICE_ID_TYPE m_DeviceId;
        /// <summary>
        /// Flag set combining availability bits with other state bits; it is written only through
        /// the DeviceState setter.
        /// </summary>
        private DeviceState m_deviceState;
        private bool m_isAvailable;
        private UInt32 m_serialDeviceNumber;
        private object m_tag;
        private DateTime m_timeStamDetected;
        private DateTime m_timeStampMissed;
        private LicenseInformation m_licenseInformation;
        private UInt32 m_MeasAvailCount;
        
        private UInt32 m_bootblockVersion;
        private byte[] m_bootblockVersionString;
        private UInt32 m_firmwareId;
        private UInt32 m_firmwareVersion;
        private byte[] m_firmwareVersionString;
        private UInt16 m_hardwareRevision;
        private UInt32 m_hardwareVersion;
        /// <summary>
        /// Raw mode word; ResetDeviceState tests it for 0 and 0x8000 when the device is BC_450_PB.
        /// </summary>
        private UInt16 m_deviceModeInfo;


        #endregion
    }
}
