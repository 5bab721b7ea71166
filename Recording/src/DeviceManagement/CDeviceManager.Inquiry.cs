/*
 * Keeps the manager's list of tester descriptors in step with the hardware. StartDeviceInquiry
 * inquires once and then lets the polling timer call TPollForDevices, which inquires and restarts
 * the timer until StopDeviceInquiry sets m_bTimerStopped. InquireDevices rebuilds allDeviceInfos,
 * merges the descriptors it reads into deviceDescriptorList and collects the ones to report as
 * plugged in. syncrObject guards the list and the callbacks, m_timerSync guards the timer flags,
 * and listener callbacks run only after syncrObject is released.
 */
using System;
using System.Collections.Generic;
using Recording;

namespace DeviceManagement
{
    public partial class CDeviceManager
    {
        /// <summary>Each registered listener hears of the testers already plugged in at the next inquiry.</summary>
        private bool m_notifyPresentDevices;

        public void RegisterNotifyChannelCallbacks(DeviceNotificationCallback deviceChangedCallback,
                                                   DeviceModeNotificationCallback deviceModeChangedCallback)
        {
            lock (syncrObject)
            {
                // A non-null device callback asks the next inquiry to report every present tester,
                // not only new ones; a null callback withdraws that request.
                m_notifyPresentDevices = deviceChangedCallback != null;
                m_deviceChangedCallback = deviceChangedCallback;
                m_deviceModeChangedCallback = deviceModeChangedCallback;
            }
        }

        /// <summary>
        /// Inquires at once, then polls with the timer (every iPollInterval ms, 0 keeps the interval).
        /// </summary>
        public void StartDeviceInquiry(int iPollInterval)
        {
            lock (m_timerSync)
            {
                m_bTimerStopped = false;
                m_bAutoMode = true;
                if (iPollInterval > 0)
                {
                    pollingTimer.Interval = iPollInterval;
                }
            }
            // The inquiry runs outside m_timerSync so a Stop call made meanwhile isn't blocked;
            // the flag is read again before starting the timer so such a Stop wins.
            InquireDevices();
            lock (m_timerSync)
            {
                if (!m_bTimerStopped)
                {
                    pollingTimer.Start();
                }
            }
        }

        public void StopDeviceInquiry()
        {
            lock (m_timerSync)
            {
                m_bTimerStopped = true;
                m_bAutoMode = false;
                pollingTimer.Stop();
            }
        }

        /// <summary>
        /// Clears the caller's list and fills it with the known descriptors whose Available is set;
        /// the same descriptor objects are handed out.
        /// </summary>
        public void GetAvailableDeviceDescriptors(ref List<CDeviceDescriptor> list)
        {
            lock (syncrObject)
            {
                list.Clear();
                foreach (CDeviceDescriptor dd in deviceDescriptorList)
                {
                    if (dd.Available)
                    {
                        list.Add(dd);
                    }
                }
            }
        }

        /// <summary>
        /// The first descriptor with the board number wins; on a miss getDeviceInfo keeps whatever
        /// value the caller passed in.
        /// </summary>
        public void GetDeviceDescriptor(ushort uiBoardNumber, ref CDeviceDescriptor getDeviceInfo)
        {
            lock (syncrObject)
            {
                foreach (CDeviceDescriptor dd in deviceDescriptorList)
                {
                    if (dd.BoardNumber == uiBoardNumber)
                    {
                        getDeviceInfo = dd;
                        return;
                    }
                }
            }
        }

        private void TPollForDevices(object sender, System.Timers.ElapsedEventArgs e)
        {
            InquireDevices();
            lock (m_timerSync)
            {
                if (!m_bTimerStopped)
                {
                    pollingTimer.Start();
                }
            }
        }

        /// <summary>
        /// Reads all device infos; a tester not yet in the list is added and notified as plugged in, and
        /// so is a tester detected anew (it restarted) and every tester present when a listener has
        /// registered since the last inquiry.
        /// </summary>
        private void InquireDevices()
        {
            List<CDeviceDescriptor> plugged = new List<CDeviceDescriptor>();
            DeviceNotificationCallback callback;
            lock (syncrObject)
            {
                CDeviceDescriptor[] present = ReadDeviceDescriptors();
                allDeviceInfos = new CGetAllDeviceInfos();
                allDeviceInfos.NumberOfDevices = (ushort)present.Length;
                allDeviceInfos.DevInfos = new DeviceInfo[present.Length];
                for (int i = 0; i < present.Length; i++)
                {
                    CDeviceDescriptor dd = present[i];
                    allDeviceInfos.DevInfos[i] = dd.DevInfo;
                    // A null result means the tester is not yet known, so it is added and
                    // reported.
                    CDeviceDescriptor known = SearchDeviceDescriptor(dd);
                    if (known == null)
                    {
                        deviceDescriptorList.Add(dd);
                        plugged.Add(dd);
                    }
                    else
                    {
                        known.DevInfo = dd.DevInfo;
                        // Example: a known tester whose TimeStampDetected moved from 100 to 250 is
                        // reported again and takes 250; with an unchanged stamp it is reported
                        // only when a present-devices request is pending.
                        if (m_notifyPresentDevices || known.TimeStampDetected != dd.TimeStampDetected)
                        {
                            known.TimeStampDetected = dd.TimeStampDetected;
                            plugged.Add(known);
                        }
                    }
                }
                // This method never removes descriptors, so the count covers every tester ever
                // added, present or not.
                uiNumberOfExistingAvailableDD = (ushort)deviceDescriptorList.Count;
                if (plugged.Count > 0)
                {
                    m_dwTCLastChange = (uint)Environment.TickCount;
                }
                callback = m_deviceChangedCallback;
                // A pending present-devices request is consumed once a callback exists to receive
                // it; without a callback it waits for a later inquiry.
                m_notifyPresentDevices = m_notifyPresentDevices && callback == null;
            }
            // callback was copied under the lock, so a re-registration during the loop doesn't
            // change who hears this batch, and listener code never runs while syncrObject is held.
            if (callback != null)
            {
                foreach (CDeviceDescriptor dd in plugged)
                {
                    CDeviceNotification notification = new CDeviceNotification();
                    notification.devDescr = dd;
                    callback(notification);
                }
            }
        }
    }
}
