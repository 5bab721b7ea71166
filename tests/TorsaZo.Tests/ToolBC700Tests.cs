extern alias core;
using System;
using System.Reflection;
using System.Windows.Forms;
using core::TorsaZo.Core;
using core::TorsaZo.Core.Recorder;
using core::TorsaZo.Core.UploadMeasurements;
using TorsaZo.Configuration;
using TorsaZo.ToolBC700.UploadMeasurements;
using TorsaZo.Wrappers.Recorder;
using TorsaZo.Wrappers.UploadMeasurements;
using Xunit;

namespace TorsaZo.Tests
{
    public class ToolBC700Tests
    {
        private class DeviceTool : Tool
        {
            public DeviceTool(DeviceDescriptor descriptor)
            {
                m_deviceDescriptor = descriptor;
            }
        }

        [Fact]
        public void UploadForm_BuildsItsColumns_AndReportsTheProgressOfAMeasurement()
        {
            // The recorder stand-in's BC-700 (board 1), as BC700Tool.ShowUploadDialog opens its dialog.
            var tool = new DeviceTool(new DeviceDescriptor { DeviceId = DEVICE_ID_TYPE.DIAGDEV_HW_TYPE_BC_700_PB, BoardNumber = 1 });
            var recorderManager = (RecorderManager)Activator.CreateInstance(typeof(RecorderManager), true);
            var manager = (IUploadManager<BC700Measurement>)recorderManager.GetUploadManager(DEVICE_ID_TYPE.DIAGDEV_HW_TYPE_BC_700_PB);
            using (var form = new BC700UploadMeasurementsForm(new BC700UploadMeasurementViewModel(tool, manager)))
            {
                form.Show();
                Application.DoEvents();
                var grid = (DataGridView)typeof(BC700UploadMeasurementsForm).GetField("dgvMeasurements", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);

                Assert.IsType<DataGridViewColumnDelegateSelection<BC700Measurement>>(grid.Columns["TestLocation"]);
                Assert.IsType<DataGridViewComboBoxColumnAction>(grid.Columns["Action"]);
                var first = (BC700Measurement)grid.Rows[0].DataBoundItem;
                Assert.Equal(first.SegmentName, grid.Rows[0].Cells["SegmentName"].Value);
                MethodInfo progress = typeof(BC700UploadMeasurementsForm).GetMethod("UpdateProgress", BindingFlags.NonPublic | BindingFlags.Instance).MakeGenericMethod(typeof(BC700Measurement));
                Assert.Contains(first.Name, (string)progress.Invoke(form, new object[] { 50, first }));
            }
        }
    }
}
