using System;
using System.IO;
using TorsaZo.Utils.Helpers;
using Xunit;

namespace TorsaZo.Tests
{
    public class LoggerHelpersTests : IDisposable
    {
        private readonly string m_root = Path.Combine(Path.GetTempPath(), "LoggerHelpersTests_" + Guid.NewGuid().ToString("N"));

        public void Dispose()
        {
            if (Directory.Exists(m_root))
                Directory.Delete(m_root, true);
        }

        /// <summary>
        /// A project folder as ProjectsManager archives it: files, a subfolder, an empty folder and an ini file.
        /// </summary>
        private string MakeProject()
        {
            string project = Path.Combine(m_root, "src", "Proj");
            Directory.CreateDirectory(Path.Combine(project, "sub"));
            Directory.CreateDirectory(Path.Combine(project, "empty"));
            File.WriteAllText(Path.Combine(project, "a.txt"), "alpha");
            File.WriteAllBytes(Path.Combine(project, "sub", "b.bin"), new byte[] { 0, 1, 2, 255 });
            File.WriteAllText(Path.Combine(project, "settings.ini"), "[x]");
            return project;
        }

        private void AssertRestored(string outputFolder)
        {
            Assert.Equal("alpha", File.ReadAllText(Path.Combine(outputFolder, "Proj", "a.txt")));
            Assert.Equal(new byte[] { 0, 1, 2, 255 }, File.ReadAllBytes(Path.Combine(outputFolder, "Proj", "sub", "b.bin")));
            Assert.True(Directory.Exists(Path.Combine(outputFolder, "Proj", "empty")));
            Assert.False(File.Exists(Path.Combine(outputFolder, "Proj", "settings.ini")));
        }

        [Fact]
        public void ZipArchiver_RoundTrip_WithoutPassword_RestoresFilesAndEmptyFolders_SkipsIni()
        {
            string zip = Path.Combine(m_root, "p.zip");
            bool stop = false;
            ZipArchiver.ZipFiles(MakeProject(), zip, null, null, ref stop);

            string output = Path.Combine(m_root, "out");
            ZipArchiver.UnZipFiles(zip, output, null, true);

            AssertRestored(output);
            Assert.False(File.Exists(zip));
        }

        [Fact]
        public void ZipArchiver_RoundTrip_WithPassword_RefusesWrongPassword()
        {
            string zip = Path.Combine(m_root, "p.zip");
            bool stop = false;
            ZipArchiver.ZipFiles(MakeProject(), zip, "secret", null, ref stop);

            Assert.True(ZipArchiver.IsValidPassword(zip, "secret"));
            Assert.False(ZipArchiver.IsValidPassword(zip, "wrong"));
            Assert.False(ZipArchiver.IsValidPassword(zip, null));
            Assert.ThrowsAny<Exception>(() => ZipArchiver.UnZipFiles(zip, Path.Combine(m_root, "bad"), "wrong", false));

            string output = Path.Combine(m_root, "out");
            ZipArchiver.UnZipFiles(zip, output, "secret", false);
            AssertRestored(output);
        }
    }
}
