using System;
using System.Drawing;
using System.IO;
using System.Linq;
using TorsaZo.ToolDefault.Configuration.Definitions;
using TorsaZo.ToolDefault.Settings;
using TorsaZo.ToolDefault.Viewers;
using Xunit;

namespace TorsaZo.Tests
{
    public class ToolDefaultTests
    {
        private static string ShippedConfig(string file)
        {
            DirectoryInfo dir = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
            while (!Directory.Exists(Path.Combine(dir.FullName, "001_TorsaZo", "data")))
            {
                dir = dir.Parent;
            }
            return Path.Combine(dir.FullName, "001_TorsaZo", "data", "config", file);
        }

        [Fact]
        public void FrameViewerSettings_SaveWritesTheCustomFile_LoadPrefersIt_LoadDefaultReadsTheShippedOne()
        {
            string defaultFile = SettingsConfiguration.DefaultFrameViewerFile;
            string customFile = SettingsConfiguration.CustomFrameViewerFile;
            Directory.CreateDirectory(Path.GetDirectoryName(defaultFile));
            bool ownDefault = !File.Exists(defaultFile);
            Assert.False(File.Exists(customFile));
            try
            {
                File.Copy(ShippedConfig("FrameViewerSettings.cfg"), defaultFile, true);
                FrameViewerSettings.Load();
                RowStyleSettings diagnosis = FrameViewerSettings.Instance.GetRowStyleSettings(RowType.ServiceDP).Single(s => s.StyleName == "DIAGNOSIS");
                Assert.Equal(Color.FromArgb(255, 0, 0).ToArgb(), diagnosis.ForeColor.ToArgb());
                Assert.Equal("default.fil", FrameViewerSettings.Instance.RecordingSettings.LastUsedFiles.DisplayFilter);

                diagnosis.BackColor = Color.Yellow;
                FrameViewerSettings.Instance.IsHexadecimalDisplay = true;
                FrameViewerSettings.Save();
                FrameViewerSettings.Load();
                Assert.True(FrameViewerSettings.Instance.IsHexadecimalDisplay);
                Assert.Equal(Color.Yellow.ToArgb(), FrameViewerSettings.Instance.GetRowStyleSettings(RowType.ServiceDP).Single(s => s.StyleName == "DIAGNOSIS").BackColor.ToArgb());

                FrameViewerSettings.LoadDefault();
                Assert.False(FrameViewerSettings.Instance.IsHexadecimalDisplay);
                Assert.Empty(FrameViewerSettings.Instance.GetRowStyleSettings((RowType)7));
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
        public void Bookmarks_NextAndPrevious_WrapAroundInCreationOrder_AndSkipDeletedOnes()
        {
            FrameViewerBookmarks bookmarks = new FrameViewerBookmarks();
            Assert.Null(bookmarks.GetNextBookmarkFramePosition(1));
            foreach (int position in new[] { 30, 10, 20 })
            {
                bookmarks.CreateBookmark(position);
            }

            bookmarks.UpdateCurrentBookmark(30);
            Assert.Equal(10, bookmarks.GetNextBookmarkFramePosition(1));
            Assert.Equal(20, bookmarks.GetNextBookmarkFramePosition(-1));

            bookmarks.DeleteBookmark(10);
            bookmarks.UpdateCurrentBookmark(30);
            Assert.Equal(20, bookmarks.GetNextBookmarkFramePosition(1));
            Assert.Equal(2, bookmarks.Count);
        }
    }
}
