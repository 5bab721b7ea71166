using System;
using System.Collections.Generic;
using System.Linq;
using ChannelManagement;
using DeviceManagement;

using TorsaZo.Logger;


namespace Recording
{
    public partial class Recorder : IDisposable
    {
        /// <summary>
        /// Hexadecimal id value for normal measurement id or minimen measurement id.
        /// </summary>
        public static ushort uiMeasIdGlobal = 0xffff;

        /// <summary>
        /// For error notification. NotifyError delegate pointer.
        /// </summary>
        private static ErrorNotificationCallback NotifyError = null;

        /// <summary>
        /// These managers are static, so every Recorder instance and every static call shares one
        /// channel list and one device list.
        /// </summary>
        private static CChannelManager ChannelManager = new CChannelManager();

        #region Device Manager
        // get one class instance of DeviceManager
        private static CDeviceManager DeviceManager = new CDeviceManager();
        #endregion

        #region Logger
        /// <summary>
        /// Publisher is used to notify the listener of logger for exception.
        /// </summary>
        public static ExceptionPublisher excPublisher = new ExceptionPublisher(typeof(Recorder));

        /// <summary>
        /// Publisher is used to notify the listener of logger for application status.
        /// </summary>
        public static AppStatusPublisher appStatusPublisher = new AppStatusPublisher();
        #endregion

        public Recorder()
        {

        }
		
		private void CloseObjects()
		{
			
		}

        /// <summary>
        /// This method returns the Error Code of the last occured error for a particular channel.
        /// </summary>
        /// <param name="aChannelId">specifies the channel of interest</param>
        /// <returns>Method is always success.</returns>
        public static REC_Result GetDeviceStatus(UInt16 aChannelId)
        {
            return REC_Result.Code_REC_OK;
        }
 
        /// <summary>
        /// This methods registers callbacks for notification of changing device states.  
        /// </summary>
        public static REC_Result RegisterDeviceNotifyChannel(DeviceManagement.DeviceNotificationCallback deviceChangedCallback,
                                                  DeviceManagement.DeviceModeNotificationCallback deviceModeChangedCallback)
        {
            // send callbacks to DEVICE MANAGER
            DeviceManager.RegisterNotifyChannelCallbacks(deviceChangedCallback,
                                                         deviceModeChangedCallback);
            return REC_Result.Code_REC_OK;
        }

        /// <summary>
        /// This routine starts the polling for device changes. 
        /// </summary>
        /// <param name="iPollInterval">time in ms after the next device inquiry is started. </param>
        /// <returns>Method is always success.</returns>
        public static REC_Result StartDeviceInquiry(int iPollInterval)
        {
            DeviceManager.StartDeviceInquiry(iPollInterval);

            // Always reports OK; an exception from the device manager is not caught and reaches
            // the caller.
            return REC_Result.Code_REC_OK;
        }

        /// <summary>
        /// This routine stop the polling for device changes.
        /// </summary>
        /// <returns>Method is always success.</returns>
        public static REC_Result StopDeviceInquiry()
        {
            DeviceManager.StopDeviceInquiry();

            return REC_Result.Code_REC_OK;
        }

        /// <summary>
        /// es ist verfuegbar.
        /// </summary>
        /// <param name="deviceDescriptorList">After return from the method the list holds CDeviceDescriptor. Number of CDeviceDescriptor are not known in advance.</param>
        /// <returns>Method is always success.</returns>
        public static REC_Result GetDevicesList(ref List<CDeviceDescriptor> deviceDescriptorList)
        {
            DeviceManager.GetAvailableDeviceDescriptors(ref deviceDescriptorList);

            return REC_Result.Code_REC_OK;
        }

        /// <summary>
        /// es ist verfuegbar.
        /// </summary>
        /// <param name="uiBoardNumber"> Board number of device for which the descriptor is required.</param>
        /// <param name="getDeviceInfo"> After return from the method this parameter holds a CDeviceDescriptor. </param>
        /// <returns>Method is always success.</returns>
        public static REC_Result GetDeviceDescriptor(UInt16 uiBoardNumber, ref CDeviceDescriptor getDeviceInfo)
        {
            DeviceManager.GetDeviceDescriptor(uiBoardNumber, ref getDeviceInfo);

            return REC_Result.Code_REC_OK;
        }

        /// <summary>
        /// This method returns the last error of the recorder.
        /// </summary>
        /// <param name="aChannelId">specifies the channel from which the last error is returned.</param>
        /// <returns>Method is always success.</returns>
        public static REC_Result GetLastError(UInt16 aChannelId)
        {
            return REC_Result.Code_REC_OK;
        }

        /// <summary>
        /// Wertet die Bitposition eines rtsfeldes aus. Nur wenn genau EIN Bit gesetzt ist,
        /// wird die Position zurueckgegeben. 
        /// </summary>
        /// <param name="rtsData">reelle Portadresse des Bitfeldes</param>
        /// <returns>Wertebereich  >= 0 aktives Bit an der erkannten Bitposition
        ///           -1        kein Bit oder mehr als ein Bit ist gesetzt.</returns>
        public static int GetPluggedToStationAddress(ref CRtsData rtsData)
        {
            int i;
            int result = -1;
            Byte btBitmask;
            Byte bitnr;

            // For an invalid or error status the bits are not read and the result stays -1.
            if (rtsData.RTSStatus != E_RTS_Status.eRTSS_NotMeasured && rtsData.RTSStatus != E_RTS_Status.eRTSS_Error)
            {
                // 16 bytes of 8 bits each give station positions 0 to 127; RTSBits must hold at
                // least 16 entries.
                for (i = 0; i < 16; i++)
                {
                    btBitmask = rtsData.RTSBits[i];
                    bitnr = 0xff;
                    Byte btTest = 0x01;
                    // Scans from bit 0 upward for the lowest set bit. When one is found, btTest is
                    // left holding that bit's mask.
                    for (int j = 0; j < 8; j++)
                    {
                        if ((btTest & btBitmask) != 0)
                        {
                            bitnr = (Byte)j;
                            break;
                        }

                        // For a zero byte the mask is shifted out of the byte entirely, so btTest
                        // ends at 0 and bitnr stays 0xff.
                        btTest <<= 1;
                    }

                    // Equality holds only when this byte has exactly the one bit found above. A
                    // zero byte also matches, and the bitnr test then skips it. A byte with more
                    // than one bit set means more than one position, so the result is -1.
                    if (btBitmask == btTest)
                    {
                        if (bitnr != 0xff)
                        {
                            if (result == -1)
                            {
                                // Example: byte index 2 holding 0x08 gives bit 3, so the position
                                // is 2 * 8 + 3 = 19.
                                result = (i * 8) + bitnr;
                            }
                            else
                            {
                                // A second byte with a single bit means more than one position is
                                // set, so the result is -1 and the scan stops.
                                result = -1;
                                break;
                            }
                        }
                    }
                    else
                    {
                        result = -1;
                        break;
                    }
                }
            }
            return result;
        }
        #region snapshot interface
        /// <summary>
        /// Return current Version as String.
        /// </summary>
        /// <returns>Return formated String with numerical value filled in : "Major.Minor"</returns>
        public static string GetCurrentVersion()
        {
            return (String.Format("{0}.{1}", Recorder_Snapshot_Major, Recorder_Snapshot_Minor));
        }

        /// <summary>
        /// Get the Major and Minor version from a version string.
        /// </summary>
		
        /// <param name="Version">Stringformat must be like "1.x", where the Major Version number comes before
        /// the "." and the Minor Version number follows the "."</param>       
		/// <param name="iMajor">[ref]receives the Major version if the format is valid.</param>      
        /// <param name="iMinor">[ref]receives the Minor version if the format is valid.</param>
        /// <returns>Return false if the Version input string hasn't the required format, true otherwise.</returns>
        public static bool ExtractVersions(string Version, ref int iMajor, ref int iMinor)
        {
            // The string is split at the first '.', so "2.10" gives major 2 and minor 10. With no
            // '.', false is returned and both ref values are left unchanged.
            int i = Version.IndexOf('.');
            if (i != -1)
            {
                string sMajor = Version.Substring(0, i );
                string sMinor = Version.Substring(i + 1);

                // A non-numeric part gives false. For example, "1." gives an empty minor part, and
                // "1.2.3" gives the minor part "2.3". A null Version throws before this point.
                if (!int.TryParse(sMajor, out iMajor) || !int.TryParse(sMinor, out iMinor))
                {
                    return false;
                }
            }
            else
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Compare the given version values with the actual implemented software.
        /// </summary>
        /// <param name="iMajor">Major version that will be compared against our own </param>
        /// <param name="iMinor">Minor version that will be compared against our own</param>
        /// <returns>enumeration value to show the result of the comparison.</returns>
        public static E_SnapshotVersionCheck CheckVersion(int iMajor, int iMinor)
        {
            // A major version that differs from the current one decides the result alone; the
            // minor version is only looked at when the majors are equal.
            if (iMajor < Recorder_Snapshot_Major) //Version is to old
            {
                return E_SnapshotVersionCheck.eSVC_Old;
            }

            if (iMajor > Recorder_Snapshot_Major)//Version is not supported
            {
                return E_SnapshotVersionCheck.eSVC_New;
            }

            // Major are the same. Check Minor:
            if (iMinor < Recorder_Snapshot_Minor)
            {
                return E_SnapshotVersionCheck.eSVC_OkOld;
            }
            else if (iMinor <= Recorder_Snapshot_Minor) // upto
            {
                return E_SnapshotVersionCheck.eSVC_Ok;
            }
            else
            {
                return E_SnapshotVersionCheck.eSVC_OkNew;
            }
        }

        /// <summary>
        /// The Version will be extracted, and the result will be compared to the internal values
        /// of the software.
        /// </summary>
        /// <param name="Version">The editable string that is in format "Major.Minor" will be given.</param>
        /// <param name="bSave">in a snapshot has to be in the serial number already ('saved' or 'not saved').
        /// You also can compare a number without the 'not saved' status.</param>
        /// <returns>TRUE - isVersionCompatible, FALSE - wrong or not compatible</returns>
        public static bool CheckSnapshotVersion(string Version, bool bSave)
        {
            // This uses the same parsing as ExtractVersions. A string without '.' or with a
            // non-numeric part gives false.
            int i = Version.IndexOf('.');
            E_SnapshotVersionCheck eRetVal;
            int iMajorDB;
            int iMinorDB;

            if (i != -1)
            {
                string sMajor = Version.Substring(0, i);
                string sMinor = Version.Substring(i + 1);

                if (!int.TryParse(sMajor, out iMajorDB) || !int.TryParse(sMinor, out iMinorDB))
                {
                    return false;
                }
            }
            else
            {
                return false;
            }
            
            // Compare Here!
            if (iMajorDB < Recorder_Snapshot_Major) //Version is too old
            {
                eRetVal = E_SnapshotVersionCheck.eSVC_Old;
            }
            else if (iMajorDB > Recorder_Snapshot_Major)//Version is not supported
            {
                eRetVal = E_SnapshotVersionCheck.eSVC_New;
            }
            else
            {
                // Major are the same. Check Minor:
                if (iMinorDB < Recorder_Snapshot_Minor)
                    eRetVal = E_SnapshotVersionCheck.eSVC_OkOld;
                else if (iMinorDB <= Recorder_Snapshot_Minor) // upto
                    eRetVal = E_SnapshotVersionCheck.eSVC_Ok;
                else
                    eRetVal = E_SnapshotVersionCheck.eSVC_OkNew;
            }

            // Process the return value:

            bool bRetVal = false;
            // With bSave, only the current minor or an older one under the same major is accepted.
            if (bSave)
            {
                if ((eRetVal == E_SnapshotVersionCheck.eSVC_Ok)
                    || (eRetVal == E_SnapshotVersionCheck.eSVC_OkOld))
                {
                    bRetVal = true;
                }
            }
            else
            {
                // Without bSave, a newer minor under the same major (OkNew) is accepted as well. A
                // different major is rejected in both cases.
                if ((eRetVal == E_SnapshotVersionCheck.eSVC_Ok)
                    || (eRetVal == E_SnapshotVersionCheck.eSVC_OkOld)
                    || (eRetVal == E_SnapshotVersionCheck.eSVC_OkNew))
                {
                    bRetVal = true;
                }
            }

            return (bRetVal);
        }
        #endregion
        #region IDisposable interface

        /// <summary>
        /// Cleans up resources.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            // Resources are released only on an explicit Dispose(); the static managers are not
            // touched here.
            if (disposing)
                CloseObjects();
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        #endregion
    }
}
