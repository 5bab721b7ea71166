/*
 * Tests four groups of helpers: ZipArchiver round trips of a project folder, SlaveDBFileHelper
 * lookups across a fixed and a user ini file, ExceptionPublisher filtering and its file and mail
 * outputs, and AppStatusPublisher level filtering. Each test works under its own temporary root,
 * which Dispose removes. Tests that change shared files or the TraceConfiguration singleton save
 * the old values first and restore them in a finally block, so later tests see the original state.
 */
using System;
using System.IO;
using System.Linq;
using log4net;
using log4net.Appender;
using TorsaZo.Configuration;
using TorsaZo.Configuration.Definitions;
using TorsaZo.Logger;
using TorsaZo.Utils.Helpers;
using Xunit;

namespace TorsaZo.Tests
{
    /// <summary>
    /// xUnit creates one instance per test and disposes it afterward, so every test gets a fresh
    /// m_root and has it deleted when it ends.
    /// </summary>
    public class LoggerHelpersTests : IDisposable
    {
        /// <summary>
        /// The "N" format gives the Guid as 32 hex digits without hyphens, which keeps the folder
        /// name unique and free of separators.
        /// </summary>
        private readonly string m_root = Path.Combine(Path.GetTempPath(), "LoggerHelpersTests_" + Guid.NewGuid().ToString("N"));

        public void Dispose()
        {
            // The check covers tests that never create the folder; the recursive delete removes
            // everything under it.
            if (Directory.Exists(m_root))
                Directory.Delete(m_root, true);
        }

        /// <summary>
        /// A project folder as ProjectsManager archives it: files, a subfolder, an empty folder and an ini file.
        /// </summary>
        private string MakeProject()
        {
            // The folder is named Proj because AssertRestored expects that name to come back as a
            // subfolder of the output.
            string project = Path.Combine(m_root, "src", "Proj");
            Directory.CreateDirectory(Path.Combine(project, "sub"));
            Directory.CreateDirectory(Path.Combine(project, "empty"));
            File.WriteAllText(Path.Combine(project, "a.txt"), "alpha");
            // Bytes 0 and 255 show that binary content comes back unchanged, not just text.
            File.WriteAllBytes(Path.Combine(project, "sub", "b.bin"), new byte[] { 0, 1, 2, 255 });
            // The ini file is created only so that AssertRestored can check it is left out of the
            // archive.
            File.WriteAllText(Path.Combine(project, "settings.ini"), "[x]");
            return project;
        }

        private void AssertRestored(string outputFolder)
        {
            Assert.Equal("alpha", File.ReadAllText(Path.Combine(outputFolder, "Proj", "a.txt")));
            Assert.Equal(new byte[] { 0, 1, 2, 255 }, File.ReadAllBytes(Path.Combine(outputFolder, "Proj", "sub", "b.bin")));
            Assert.True(Directory.Exists(Path.Combine(outputFolder, "Proj", "empty")));
            // The ini file from MakeProject must not come back after extraction.
            Assert.False(File.Exists(Path.Combine(outputFolder, "Proj", "settings.ini")));
        }

        [Fact]
        public void ZipArchiver_RoundTrip_WithoutPassword_RestoresFilesAndEmptyFolders_SkipsIni()
        {
            string zip = Path.Combine(m_root, "p.zip");
            // The stop flag is passed by ref and left false.
            bool stop = false;
            ZipArchiver.ZipFiles(MakeProject(), zip, null, null, ref stop);

            string output = Path.Combine(m_root, "out");
            // With true as the last argument, the test expects the archive file to be gone
            // afterward, as the final assertion checks.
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
            // For an encrypted archive, a null password counts as invalid, just like a wrong one.
            Assert.False(ZipArchiver.IsValidPassword(zip, null));
            // Any exception type is accepted. A separate target folder keeps the later good
            // extraction apart from whatever the failed one may leave behind.
            Assert.ThrowsAny<Exception>(() => ZipArchiver.UnZipFiles(zip, Path.Combine(m_root, "bad"), "wrong", false));

            string output = Path.Combine(m_root, "out");
            ZipArchiver.UnZipFiles(zip, output, "secret", false);
            AssertRestored(output);
        }

        [Fact]
        public void SlaveDBFileHelper_ReadsUserFileFirst_ThenFixedFile_WritesOnlyUserFile()
        {
            const ushort ident = 0xFE01;
            // The fixed file sits beside the test binaries, while the user file lives under
            // GsdsRootPath.
            string fixedFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "slave_db.ini");
            string userFile = Path.Combine(TorsaZo.Configuration.TorsaZoConfiguration.GsdsRootPath, "slave_db_user.ini");
            // A null backup means the file did not exist before the test, so Restore deletes it
            // instead of rewriting it.
            string fixedBackup = File.Exists(fixedFile) ? File.ReadAllText(fixedFile) : null;
            string userBackup = File.Exists(userFile) ? File.ReadAllText(userFile) : null;
            try
            {
                // The leading newline starts the section header on its own line even when the
                // existing file lacks a trailing newline.
                File.AppendAllText(fixedFile, "\n[0xFE01]\nVendor=FixedVendor\nModel=FixedModel\n");
                Assert.Equal("FixedVendor", SlaveDBFileHelper.ReadProperty(ident, SlaveDBFileHelper.EntryOption.Vendor));

                Assert.True(SlaveDBFileHelper.WriteProperty(ident, SlaveDBFileHelper.EntryOption.Vendor, "UserVendor"));
                Assert.Equal("UserVendor", SlaveDBFileHelper.ReadProperty(ident, SlaveDBFileHelper.EntryOption.Vendor));
                // The user file holds only Vendor, so Model still falls back to the fixed file.
                // The fallback happens per property, not per section.
                Assert.Equal("FixedModel", SlaveDBFileHelper.ReadProperty(ident, SlaveDBFileHelper.EntryOption.Model));
                // A property found in neither file reads as an empty string.
                Assert.Equal("", SlaveDBFileHelper.ReadProperty(ident, SlaveDBFileHelper.EntryOption.Gsd));
                Assert.DoesNotContain("UserVendor", File.ReadAllText(fixedFile));
            }
            finally
            {
                Restore(fixedFile, fixedBackup);
                Restore(userFile, userBackup);
            }
        }

        private static void Restore(string file, string content)
        {
            // File.Delete does not throw when the file is missing.
            if (content == null)
                File.Delete(file);
            else
                File.WriteAllText(file, content);
        }

        [Fact]
        public void ExceptionPublisher_LogsOnlyWhenLevelAndClassAreBothAllowed_UnknownClassFallsBackToDefault()
        {
            // The config is the shared singleton, so its two fields are saved before the test and
            // restored in finally.
            TraceConfigurationExceptionPublisher config = TraceConfiguration.Instance.ExceptionPublisher;
            string traceLevel = config.traceLevel, traceClass = config.traceClass;
            ExceptionPublisher publisher = new ExceptionPublisher(typeof(LoggerHelpersTests));
            MemoryAppender memory = new MemoryAppender();
            // The cast to the hierarchy Logger gives access to AddAppender. The MemoryAppender
            // captures exactly what the publisher sends to "ExceptionLogger".
            log4net.Repository.Hierarchy.Logger logger = (log4net.Repository.Hierarchy.Logger)LogManager.GetLogger("ExceptionLogger").Logger;
            logger.AddAppender(memory);
            try
            {
                config.traceLevel = "Error";
                config.traceClass = "BCTraceDiag";
                publisher.Publish(new Exception("a"), ExceptionTraceLevel.Error, TraceClass.BCTraceDiagCall);
                // The test expects only "a" to pass. "b" is below the Error level, "c" has a class
                // that is not allowed, and "d" combines an allowed class with one that is not.
                publisher.Publish(new Exception("b"), ExceptionTraceLevel.Warning, TraceClass.BCTraceDiagCall);
                publisher.Publish(new Exception("c"), ExceptionTraceLevel.Error, TraceClass.BCTraceFrameCall);
                publisher.Publish(new Exception("d"), ExceptionTraceLevel.Error, TraceClass.BCTraceDiagCall | TraceClass.BCTraceFrameCall);
                // PopAllEvents also empties the buffer, so the next part starts with no events.
                Assert.Equal(new[] { "a" }, memory.PopAllEvents().Select(e => e.ExceptionObject.Message));

                // With an unknown class name, the publisher logs a Fatal event naming it, resets
                // traceClass to the default name, and then logs "e".
                config.traceClass = "NoSuchClass";
                publisher.Publish(new Exception("e"), ExceptionTraceLevel.Error, TraceClass.BCTraceFrameCall);
                log4net.Core.LoggingEvent[] events = memory.PopAllEvents();
                Assert.Equal(log4net.Core.Level.Fatal, events[0].Level);
                Assert.Contains("NoSuchClass", events[0].RenderedMessage);
                Assert.Equal("e", events[1].ExceptionObject.Message);
                Assert.Equal(TraceConfiguration.DefaultTraceClassName, config.traceClass);
            }
            finally
            {
                // The appender is removed and the config restored even when an assertion fails, so
                // later tests are unaffected.
                logger.RemoveAppender(memory);
                config.traceLevel = traceLevel;
                config.traceClass = traceClass;
            }
        }

        private static string ReadShared(string file)
        {
            // FileShare.ReadWrite lets the file be read while the logger still holds it open for
            // writing.
            using (StreamReader reader = new StreamReader(new FileStream(file, FileMode.Open, FileAccess.Read, FileShare.ReadWrite)))
                return reader.ReadToEnd();
        }

        [Fact]
        public void ExceptionPublisher_WritesToTheExceptionsFileThatTraceConfigurationNames()
        {
            TraceConfiguration config = TraceConfiguration.Instance;
            string marker = Guid.NewGuid().ToString("N");
            new ExceptionPublisher(typeof(LoggerHelpersTests)).Publish(new Exception(marker));

            // The expected path is DataRootPath, then appDataPath, logsPath and exceptionsPath,
            // then the exceptions file name.
            string file = Path.Combine(TorsaZoConfiguration.DataRootPath, config.Paths.appDataPath, config.Paths.logsPath,
                                       config.Paths.exceptionsPath, config.ExceptionPublisher.exceptionsFile);
            Assert.Contains(marker, ReadShared(file));
        }

        [Fact]
        public void ExceptionPublisher_MailOutput_SendsAnExceptionWhenItIsPublished()
        {
            // The publisher's e-mail output, pointed at a listener on this machine; one exception is appended.
            var listener = new System.Net.Sockets.TcpListener(System.Net.IPAddress.Loopback, 0);
            // Port 0 lets the operating system pick a free port. The appender is pointed at that
            // port below.
            listener.Start();
            try
            {
                // A new TraceConfiguration, not Instance, is used so the shared settings stay
                // untouched.
                TraceConfiguration config = new TraceConfiguration
                {
                    OtherAttributes = new TraceConfigurationOtherAttributes { applicationName = "Test", receiverMail = "to@localhost", senderMail = "from@localhost", IPMail = "localhost" }
                };
                var layout = new log4net.Layout.PatternLayout("%m");
                // A log4net layout must be activated before it can format anything.
                layout.ActivateOptions();
                // The appender factory is private and static, so it is reached through reflection
                // with the test config and layout.
                SmtpAppender mail = (SmtpAppender)typeof(ExceptionPublisher).GetMethod("CreateSmtpLogAppender", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static)
                    .Invoke(null, new object[] { config, layout });
                mail.Port = ((System.Net.IPEndPoint)listener.LocalEndpoint).Port;
                // The test checks only that a connection arrives, not the mail content. The
                // accepted client is simply closed.
                var accepted = listener.AcceptTcpClientAsync().ContinueWith(t => t.Result.Close());
                mail.DoAppend(new log4net.Core.LoggingEvent(GetType(), LogManager.GetRepository(GetType().Assembly), "test", log4net.Core.Level.Error, "failed", new InvalidOperationException()));
                // Wait returns false if no connection is accepted within 5000 ms.
                Assert.True(accepted.Wait(5000));
            }
            finally
            {
                // Stopping the listener frees the port even when the assertion fails.
                listener.Stop();
            }
        }

        [Fact]
        public void AppStatusPublisher_WritesUpToTheConfiguredLevel_ToTheStatusFileThatTraceConfigurationNames()
        {
            TraceConfiguration config = TraceConfiguration.Instance;
            // A clone is saved because the fields below are changed on the live object. The
            // finally block puts the clone back.
            TraceConfigurationAppStatusPublisher saved = (TraceConfigurationAppStatusPublisher)config.AppStatusPublisher.Clone();
            config.AppStatusPublisher.enabled = "true";
            config.AppStatusPublisher.traceLevel = "WARN";
            config.AppStatusPublisher.rotationType = "Size";
            try
            {
                string marker = Guid.NewGuid().ToString("N");
                AppStatusPublisher publisher = new AppStatusPublisher();
                publisher.Publish(TraceLogLevel.Warning, marker + " kept");
                // Info is below the configured WARN level, so only the Warning line should reach
                // the file.
                publisher.Publish(TraceLogLevel.Info, marker + " dropped");
                // Flushing NLog writes buffered lines to disk before the file is read.
                NLog.LogManager.Flush();

                // The trace file sits under the directory of AppStatusFilePath, then logsPath and
                // appStatusPath, and takes that path's base name with a ".trc" extension.
                string file = Path.Combine(Path.GetDirectoryName(config.AppStatusFilePath), config.Paths.logsPath, config.Paths.appStatusPath,
                                           Path.GetFileNameWithoutExtension(config.AppStatusFilePath) + ".trc");
                string text = ReadShared(file);
                Assert.Contains(marker + " kept", text);
                Assert.DoesNotContain(marker + " dropped", text);
            }
            finally
            {
                config.AppStatusPublisher = saved;
            }
        }
    }
}
