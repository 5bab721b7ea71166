using System.Collections.Generic;
using DeviceManagement;
using Recording;
using Xunit;

// The parts share process-wide state (TraceConfiguration, the publishers Recorder creates in its
// type initializer), so test classes must not run side by side.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace TorsaZo.Tests
{
    public class RecordingTests
    {
        [Fact]
        public void SnapshotVersionCheckAcceptsSameMajorAndNewerMinorOnlyWhenNotSaving()
        {
            string current = Recorder.GetCurrentVersion();
            string newerMinor = string.Format("{0}.{1}", Recorder.Recorder_Snapshot_Major, Recorder.Recorder_Snapshot_Minor + 1);
            Assert.True(Recorder.CheckSnapshotVersion(current, true));
            Assert.True(Recorder.CheckSnapshotVersion(newerMinor, false));
            Assert.False(Recorder.CheckSnapshotVersion(newerMinor, true));
            Assert.False(Recorder.CheckSnapshotVersion((Recorder.Recorder_Snapshot_Major + 1) + ".0", false));
            Assert.False(Recorder.CheckSnapshotVersion("1", false));
            Assert.Equal(E_SnapshotVersionCheck.eSVC_Old, Recorder.CheckVersion(Recorder.Recorder_Snapshot_Major - 1, 9));
        }

        [Fact]
        public void PluggedToStationAddressNeedsExactlyOneBit()
        {
            CRtsData rts = new CRtsData { RTSStatus = E_RTS_Status.eRTSS_Updated, RTSBits = new byte[16] };
            rts.RTSBits[2] = 0x08;
            Assert.Equal(19, Recorder.GetPluggedToStationAddress(ref rts));
            rts.RTSBits[5] = 0x01;
            Assert.Equal(-1, Recorder.GetPluggedToStationAddress(ref rts));
            rts.RTSBits[5] = 0;
            rts.RTSStatus = E_RTS_Status.eRTSS_Error;
            Assert.Equal(-1, Recorder.GetPluggedToStationAddress(ref rts));
        }

        [Fact]
        public void RepeatedDeviceInquiryListsEachTesterOnce()
        {
            Recorder.RegisterDeviceNotifyChannel(n => { }, n => { });
            Recorder.StartDeviceInquiry(0);
            Recorder.StartDeviceInquiry(0);
            Recorder.StopDeviceInquiry();
            List<CDeviceDescriptor> devices = new List<CDeviceDescriptor>();
            Recorder.GetDevicesList(ref devices);
            Assert.Equal(2, devices.Count);
            Assert.NotEqual(devices[0].DevInfo.SerialDeviceNumber, devices[1].DevInfo.SerialDeviceNumber);
        }
    }
}
