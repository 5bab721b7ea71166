using System;
using System.IO;
using System.Linq;
using System.Xml;
using System.Xml.Serialization;
using TorsaZo.Configuration;
using TorsaZo.Configuration.Definitions;
using TorsaZo.Configuration.UserData;
using Xunit;

namespace TorsaZo.Tests
{
    public class ConfigurationTests
    {
        internal static string ShippedData(params string[] parts)
        {
            DirectoryInfo dir = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
            while (!Directory.Exists(Path.Combine(dir.FullName, "TorsaZo", "data")))
            {
                dir = dir.Parent;
            }
            return Path.Combine(new[] { dir.FullName, "TorsaZo", "data" }.Concat(parts).ToArray());
        }

        private static T ReadShipped<T>(string file)
        {
            using (XmlReader reader = XmlReader.Create(ShippedData("config", file)))
            {
                return (T)new XmlSerializer(typeof(T)).Deserialize(reader);
            }
        }

        private static TriggerSettings Trigger(string values, string dataType)
        {
            TriggerSettings trigger = TriggerSettings.GetNewInstance();
            trigger.UserData.IsUserDataChecked = true;
            trigger.UserData.UserDataArray = new[] { new TriggerUserDataDefinition
                { FirstCol = true, DataType = dataType, Operator = "In range", Offset = "2", Type = "Input", Values = values } };
            return trigger;
        }

        [Fact]
        public void ShippedCoreConfiguration_Loads_AndEveryNameItUsesIsDefined()
        {
            Core core = Core.Load(ShippedData("config", "Core.cfg"));

            // Only tool, viewer and report types whose assemblies are not beside the tests may fail.
            Assert.All(core.InitializationExceptions, ex => Assert.IsType<TypeLoadException>(ex));
            Assert.Equal("TorsaZo.ToolDefault.DefaultTool, TorsaZo.ToolDefault", core.DefaultToolDefinition.type);
            Assert.Equal(new[] { DEVICE_ID_TYPE.DIAGDEV_HW_TYPE_BC_600_PB, DEVICE_ID_TYPE.DIAGDEV_HW_TYPE_BC_700_PB }, core.Tools.Select(t => t.DeviceId).ToArray());
            Assert.Equal(DEVICE_CHANNEL_TYPE.PA, core.GetChannelDefinitionByExtension(".RPA").ChannelType);
            Assert.Equal(FileType.RecordsFile, core.GetFileExtension(core.GetChannelDefinition(DEVICE_CHANNEL_TYPE.DP).RecordFileExtension).FileType);

            var tools = core.Tools.Concat(new[] { core.DefaultToolDefinition }).ToList();
            var documents = tools.Select(t => t.Document).Concat(core.Extensions.Where(e => e.Document != null).Select(e => e.Document));
            foreach (object item in documents.Select(d => d.Item))
            {
                var tabs = item as TabControlDefinition;
                foreach (object viewer in tabs != null ? tabs.TabPageDefinition.Select(p => p.Item) : new[] { item })
                {
                    Assert.NotNull(core.GetViewerDefinition(((ViewerControlDefinition)viewer).viewerName));
                }
            }
            foreach (ToolDefinition tool in tools)
            {
                Assert.All(core.GetToolReports(tool.DeviceId), link => Assert.NotNull(core.GetReportDefinition(link.reportName)));
                Assert.All(core.GetToolAttachments(tool.DeviceId), link => Assert.NotNull(core.GetAttachmentDefinition(link.attachName)));
            }
            Assert.All(core.MainMenuFileLinks, link => Assert.NotNull(core.GetFileExtension(link.fileExtension)));
            Assert.All(new[] { "BC6x0Report", "BC7x0Report" }, name => Assert.NotNull(core.GetReportDefinition(name)));
            Assert.Equal("Cables", core.GetToolAttachments(TorsaZoConfiguration.GetDeviceIdTypeByName("BC-700-PB"))[0].attachName);

            // What the configuration validators miss is shipped and installed by the build.
            Assert.All(core.ConfigurationMissingFiles.Values.SelectMany(files => files),
                       file => Assert.True(File.Exists(ShippedData("config", Path.GetFileName(file))), file));
        }

        [Fact]
        public void ShippedSettingsFiles_Load()
        {
            Assert.Equal("TorsaZo", ReadShipped<BrandingSettings>("BrandingSettings.cfg").Language[0].ApplicationTitle);
            RecentData recentData = ReadShipped<RecentData>("RecentData.cfg");
            Assert.Empty(recentData.Projects);
            Assert.True(recentData.Network.ExistsFolderDefinition("cables"));
            Assert.Equal(1048576u, ReadShipped<DiagnoseLoggerSettings>("DiagnoseLoggerSettings.cfg").FileFullSize());
            Assert.True(ReadShipped<ReportCommonSettings>("ReportCommonSettings.cfg").ScreenOptions.Signatures);
            Assert.True(ReadShipped<ReportBC4x0Settings>("ReportBC4x0Settings.cfg").ScreenOptions.Master);
        }

        [Fact]
        public void TraceConfiguration_GeneralMask_CombinesLevelsAndClasses_AndFlagsUnknownNames()
        {
            TraceConfiguration config = ReadShipped<TraceConfiguration>("TraceConfig.cfg");
            Assert.True(config.ExceptionPublisherLoggingEnabled);
            Assert.Equal(0x1900 | 0xDF, config.ExceptionPublisherGeneralMask);
            config.ExceptionPublisher.traceClass = "BCTraceFrameCall|Nope";
            config.ExceptionPublisher.traceLevel = "Error|Loud";
            Assert.Equal(0x0001 | 0x0020 | 0x0800 | 0x2000, config.ExceptionPublisherGeneralMask);
        }

        [Fact]
        public void Settings_RoundTripThroughWriteAndRead_AndAreCompiledAgain()
        {
            string file = Path.GetTempFileName();
            try
            {
                TriggerSettings trigger = Trigger("0x10-0x20", "Unsigned8(byte)");
                trigger.TriggerMode = 1;
                trigger.PreTriggerNoFrames = 7;
                TriggerSettings.WriteData(trigger, file);
                TriggerSettings read = TriggerSettings.ReadData(file);

                Assert.Equal(trigger.AddressAndService, read.AddressAndService);
                Assert.Equal(new ushort[] { 1, 7 }, new[] { read.TriggerMode, (ushort)read.PreTriggerNoFrames });
                Assert.Equal("0x10-0x20", read.UserData.UserDataArray.Single().Values);
                Assert.Equal(1, read.TriggerData.Data[2 + 7, 0x10]);

                FilterSettings.WriteData(FilterSettings.GetNewInstance(), file);
                Assert.NotNull(FilterSettings.ReadData(file).FilterData.Data);
                File.WriteAllText(file, "not xml");
                Assert.Null(SearchSettings.ReadData(file));
            }
            finally
            {
                File.Delete(file);
            }
        }

        [Fact]
        public void UserDataCompiler_CompilesValueRanges_AndRejectsBadValues()
        {
            TriggerSettings trigger = Trigger("0x10-0x20 40", "Unsigned8(byte)");
            Assert.True(UserDataCompiler.Parse(trigger));
            ushort[,] data = trigger.TriggerData.Data;
            Assert.Equal(new ushort[] { 0, 1, 1, 0, 1 }, new[] { data[9, 0x0F], data[9, 0x10], data[9, 0x20], data[9, 0x21], data[9, 40] });

            TriggerSettings bad = Trigger("zz", "Unsigned8(byte)");
            ushort[,] before = bad.TriggerData.Data;
            Assert.False(UserDataCompiler.Parse(bad));
            Assert.Same(before, bad.TriggerData.Data);
            Assert.False(UserDataCompiler.Parse(Trigger("0b1x", "Unsigned16")));
            Assert.False(UserDataCompiler.Parse(Trigger("zz 40", "Unsigned8(byte)")));

            TriggerSettings overlapping = Trigger("0x10-0x20 0x18", "Unsigned8(byte)");
            Assert.True(UserDataCompiler.Parse(overlapping));
            Assert.Equal(1, overlapping.TriggerData.Data[9, 0x18]);
        }

        [Fact]
        public void CustomSettingsFile_TakesPrecedenceOverTheDefault_AndSaveWritesIt()
        {
            string defaultFile = Path.Combine(TorsaZoConfiguration.ConfigRootPath, "ReportBC4x0Settings.cfg");
            string customFile = Path.Combine(TorsaZoConfiguration.ConfigRootPath, "CustomReportBC4x0Settings.cfg");
            Directory.CreateDirectory(TorsaZoConfiguration.ConfigRootPath);
            bool ownDefault = !File.Exists(defaultFile);
            Assert.False(File.Exists(customFile));
            try
            {
                File.Copy(ShippedData("config", "ReportBC4x0Settings.cfg"), defaultFile, true);
                File.WriteAllText(customFile, File.ReadAllText(defaultFile).Replace("<Master>true</Master>", "<Master>false</Master>"));

                Assert.False(ReportBC4x0Settings.Instance.ScreenOptions.Master);
                Assert.True(ReportBC4x0Settings.Instance.ScreenOptions.Slave);
                ReportBC4x0Settings.Instance.ScreenOptions.Slave = false;
                ReportBC4x0Settings.Instance.Save();
                Assert.Contains("<Slave>false</Slave>", File.ReadAllText(customFile));
                Assert.Contains("<Slave>true</Slave>", File.ReadAllText(defaultFile));
            }
            finally
            {
                File.Delete(customFile);
                if (ownDefault)
                {
                    File.Delete(defaultFile);
                }
            }
        }

        [Fact]
        public void DeviceIdsAndNames_MapBothWays()
        {
            Assert.Equal("BC-700-PB", TorsaZoConfiguration.GetDeviceIdTypeName(DEVICE_ID_TYPE.DIAGDEV_HW_TYPE_BC_700_PB));
            Assert.Equal(DEVICE_ID_TYPE.DIAGDEV_HW_TYPE_BC_FILE, TorsaZoConfiguration.GetDeviceIdTypeByName("BC FILE"));
            Assert.Equal(DEVICE_ID_TYPE.DIAGDEV_HW_TYPE_NOT_DETECTED, TorsaZoConfiguration.GetDeviceIdTypeByName("bc-700-pb"));
            Assert.Equal("Not identified", TorsaZoConfiguration.GetDeviceIdTypeName(DEVICE_ID_TYPE.DIAGDEV_HW_TYPE_NOT_DETECTED));
        }
    }
}
