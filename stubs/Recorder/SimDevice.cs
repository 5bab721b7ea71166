// Stand-in for the BC-600/BC-700 testers and the native recorder libraries: the two simulated
// testers (a BC-600 on board 0, a BC-700 on board 1), what they report about themselves and
// what they store (measurements, BC-700 device objects).
using System;
using System.Collections.Generic;
using System.Text;
using DeviceManagement;
using TorsaZo.Configuration;

namespace Recording
{
    internal class SimDevice
    {
        public const ushort BC600 = (ushort)DEVICE_ID_TYPE.DIAGDEV_HW_TYPE_BC_600_PB;
        public const ushort BC700 = (ushort)DEVICE_ID_TYPE.DIAGDEV_HW_TYPE_BC_700_PB;
        public const ushort FirmwareBaseVersion = 0x0200;
        /// <summary>the feature bits of licence key byte 1, as LicenseInformation reads them</summary>
        public const byte LIC_FEATURE_OSCI = 0x01, LIC_FEATURE_CABLE_TEST = 0x02, LIC_FEATURE_TOPOLOGY = 0x10, LIC_FEATURE_TREND = 0x20;
        public const byte LIC_FEATURE_MASTER_SIM = 0x04;

        public static readonly SimDevice[] All =
        {
            new SimDevice(0, BC600, 60001, REC_ToolType.Tool_BC_600_PB),
            new SimDevice(1, BC700, 70001, REC_ToolType.Tool_BC_700_PB_DP)
        };

        public readonly ushort BoardNumber;
        public readonly ushort DeviceId;
        public readonly uint Serial;
        public readonly REC_ToolType ToolType;
        /// <summary>the base version in the upper 16 bits, as the program reads it: 2.00.01.00</summary>
        public uint FirmwareVersion = (uint)FirmwareBaseVersion << 16 | 0x0100;
        /// <summary>renewed when the tester restarts (after a firmware download)</summary>
        public DateTime Detected = DateTime.Now;
        /// <summary>
        /// The licence key the tester holds and reports (the descriptors carry this array): format
        /// version 1 at byte 0, which ViewerLicenseAttribute refuses, no feature bits, no expiry
        /// date, the serial at bytes 16-19. Only a test's own call sets its bytes, and sets them back.
        /// </summary>
        public readonly byte[] Key = new byte[20];

        /// <summary>stored measurements (uploaded and erased by index)</summary>
        public readonly List<CBC600GetSAMeasMetaDataEntry> Measurements = new List<CBC600GetSAMeasMetaDataEntry>();

        /// <summary>network objects downloaded to a BC-700</summary>
        public List<CDevObject> DeviceObjects = new List<CDevObject>();

        private SimDevice(ushort board, ushort deviceId, uint serial, REC_ToolType toolType)
        {
            BoardNumber = board;
            DeviceId = deviceId;
            Serial = serial;
            ToolType = toolType;
            Key[0] = 1;
            BitConverter.GetBytes(serial).CopyTo(Key, 16);
            DateTime start = new DateTime(2026, 1, 5, 8, 0, 0);
            Measurements.Add(Entry(0, E_SAMeasType.eSAMT_Trend, start, start.AddHours(2)));
            Measurements.Add(Entry(1, E_SAMeasType.eSAMT_Quick, start.AddDays(1), start.AddDays(1).AddMinutes(5)));
            if (deviceId == BC700)
            {
                Measurements.Add(Entry(2, E_SAMeasType.eSAMT_Cable, start.AddDays(2), start.AddDays(2).AddMinutes(1)));
                // the network the measurements were taken in, as a download left it
                DeviceObjects.Add(new CDevObject { eType = E_DevObjType.eOBJ_NW, idObj = 0, idParent = -1, sName = "Network 1" });
                DeviceObjects.Add(new CDevObject { eType = E_DevObjType.eOBJ_SEG, idObj = 1, idParent = 0, sName = SimNetwork.SegmentName });
                DeviceObjects.Add(new CDevObjectTL { eType = E_DevObjType.eOBJ_TL, idObj = 2, idParent = 0, sName = "MP 1", idSegment = 1, addrDev = 0xFF });
            }
        }

        /// <summary>whether the key holds the feature bit</summary>
        public bool Licensed(byte feature)
        {
            return (Key[1] & feature) != 0;
        }

        /// <summary>a trend or cable test is only taken, and so stored, with its feature; a quick measurement always</summary>
        public bool Allows(E_SAMeasType type)
        {
            return type == E_SAMeasType.eSAMT_Trend ? Licensed(LIC_FEATURE_TREND)
                : type != E_SAMeasType.eSAMT_Cable || Licensed(LIC_FEATURE_CABLE_TEST);
        }

        public static SimDevice ByBoard(ushort board)
        {
            foreach (SimDevice device in All)
            {
                if (device.BoardNumber == board)
                {
                    return device;
                }
            }
            return null;
        }

        public static SimDevice ById(ushort deviceId)
        {
            foreach (SimDevice device in All)
            {
                if (device.DeviceId == deviceId)
                {
                    return device;
                }
            }
            return null;
        }

        private static CBC600GetSAMeasMetaDataEntry Entry(ushort index, E_SAMeasType type, DateTime start, DateTime end)
        {
            CBC600GetSAMeasMetaDataEntry entry = new CBC600GetSAMeasMetaDataEntry();
            entry.uiIndex = index;
            entry.Type = type;
            entry.StartTime = Rtc(start);
            entry.EndTime = Rtc(end);
            entry.uiFileSize = (uint)(end - start).TotalSeconds * 16;
            entry.idNW = 0;
            entry.idSEG = 1;
            entry.idTL = 2;
            return entry;
        }

        public static DateTime Time(CRTCTime rtc)
        {
            return new DateTime(rtc.usYear, rtc.ucMonth, rtc.ucDay, rtc.ucHours, rtc.ucMinutes, rtc.ucSeconds);
        }

        private static CRTCTime Rtc(DateTime t)
        {
            CRTCTime rtc = new CRTCTime();
            rtc.ucSeconds = (byte)t.Second;
            rtc.ucMinutes = (byte)t.Minute;
            rtc.ucHours = (byte)t.Hour;
            rtc.ucDayOfWeek = (byte)t.DayOfWeek;
            rtc.ucDay = (byte)t.Day;
            rtc.ucMonth = (byte)t.Month;
            rtc.usYear = (ushort)t.Year;
            return rtc;
        }

        /// <summary>
        /// The descriptor of this tester, with its licence key. A BC-700 whose key lacks the PA-mode
        /// bit (0x08) is in DeviceMode.PA_NO_LIC: the program opens its PA channel.
        /// </summary>
        public CDeviceDescriptor Descriptor()
        {
            CDeviceDescriptor dd = new CDeviceDescriptor();
            dd.BoardNumber = BoardNumber;
            dd.Available = true;
            dd.TimeStampDetected = Detected;
            dd.TimeStampMissed = DateTime.MinValue;
            dd.DevInfo.DeviceId = DeviceId;
            dd.DevInfo.SerialDeviceNumber = Serial;
            dd.DevInfo.HardwareVersion = 1;
            dd.DevInfo.HardwareRevision = 0;
            dd.DevInfo.BootblockVersion = 0x0100;
            dd.DevInfo.FirmwareId = DeviceId;
            dd.DevInfo.FirmwareVersion = FirmwareVersion;
            dd.DevInfo.FirmwareVersionString = VersionString((ushort)(FirmwareVersion >> 16));
            dd.DevInfo.BootblockVersionString = VersionString(0x0100);
            dd.DevInfo.State = FirmwareVersion >> 16 < FirmwareBaseVersion ? 1 : (FirmwareVersion >> 16 > FirmwareBaseVersion ? 2 : 0);
            dd.DevInfo.FWUpdateBehaviour = 2; // automatic: a newer firmware in the firmware folder is offered
            dd.DevInfo.MeasAvailCount = (uint)Measurements.FindAll(m => Allows(m.Type)).Count;
            dd.DevInfo.bMeasAvailCountReady = 1;
            dd.DevInfo.DeviceModeInfo = 0; // DeviceMode.PA_NO_LIC
            dd.LicenseKey.bFeature = 0;
            dd.LicenseKey.Key = Key;
            return dd;
        }

        private static byte[] VersionString(ushort version)
        {
            byte[] text = new byte[32];
            Encoding.ASCII.GetBytes(string.Format("{0}.{1:00}", version >> 8, version & 0xFF)).CopyTo(text, 0);
            return text;
        }
    }
}
