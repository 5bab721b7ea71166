using System;
using System.Collections.Generic;
using Recording;
using System.Threading;


namespace DeviceManagement
{
    /// <summary>
    /// This class manages the DeviceDescriptors (DD) , and provides some routines
    /// to manage them.
    /// StartDeviceInquiry is called by the Recorder DLL directly.
    /// The application should generally call the GetAvailableDeviceDescriptors.
    /// </summary>
    public partial class CDeviceManager : IDisposable
    {
        private ushort uiNumberOfExistingAvailableDD;	// counts the existing and available DD's
         private List<CDeviceDescriptor> deviceDescriptorList;
         private CGetAllDeviceInfos allDeviceInfos;
 
     #region Timer variables
       private System.Timers.ElapsedEventHandler timerDelegate;
         private System.Timers.Timer pollingTimer;
         private object m_timerSync = null;
         private bool m_bTimerStopped = false;

         private object syncrObject = null;
         private bool m_bAutoMode;
         private UInt32 m_dwTCLastChange;

        #endregion

        #region Notification Callbacks
        private DeviceNotificationCallback m_deviceChangedCallback;
        private DeviceModeNotificationCallback m_deviceModeChangedCallback;
        #endregion


        public CDeviceManager()
        {
            deviceDescriptorList = new List<CDeviceDescriptor>();
            uiNumberOfExistingAvailableDD = 0;
            m_deviceChangedCallback = null;
            m_deviceModeChangedCallback = null;

        #region Timer setup

            timerDelegate = new System.Timers.ElapsedEventHandler(TPollForDevices);
            // This interval stays in force until something changes it.
            pollingTimer = new System.Timers.Timer(1000);   // poll every 1000 milliseconds
            pollingTimer.Elapsed += timerDelegate;         // add callback for Timer
            // With AutoReset off, Elapsed fires once per Start, so the next poll only runs if the
            // timer is started again.
            pollingTimer.AutoReset = false;     // timer schedule after execution in thread shall be stopped
            syncrObject = new object();
            m_timerSync = new object();
            m_bAutoMode = false;
            m_dwTCLastChange = 0;
            m_bTimerStopped = false;

        #endregion
        }


        private void CloseObjects()
        {
             // Disposing the timer stops further Elapsed events and so ends polling.
             pollingTimer.Dispose();
 
             if (deviceDescriptorList is IDisposable)
                 ((IDisposable)deviceDescriptorList).Dispose();
 
             if (m_timerSync is IDisposable)
                 ((IDisposable)m_timerSync).Dispose();

             if ( syncrObject is IDisposable)
                 ((IDisposable)syncrObject).Dispose();

        }

        /// <summary>
        /// Search thru the list of device descriptors and compare both serialnr and boardid
        /// </summary>
        /// <param name="ddSearch"> device descriptor to be found in the list</param>
        /// <returns> return the device descriptor if found. If not the method returns null</returns>
        public CDeviceDescriptor SearchDeviceDescriptor(CDeviceDescriptor ddSearch)
        {
            // A match needs both the same board number and the same serial device number. The
            // first match wins, and null comes back for an empty list or no match. ddSearch is
            // only dereferenced when the list has entries.
            foreach (CDeviceDescriptor dd in deviceDescriptorList)
            {
                if (ddSearch.BoardNumber == dd.BoardNumber)
                {
                    DeviceInfo rootDD = ddSearch.DevInfo;
                    DeviceInfo curDD = dd.DevInfo;
                    if (rootDD.SerialDeviceNumber == curDD.SerialDeviceNumber)
                    {
                        return dd;
                    }
                }
            }

            return null;
        }

        #region IDisposable interface

        /// <summary>
        /// Cleans up resources.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            // Resources are released only on an explicit Dispose(); with disposing false nothing
            // is closed.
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
