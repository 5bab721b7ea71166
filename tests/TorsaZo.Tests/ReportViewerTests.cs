/*
 * Tests exporting a frames report to Excel through the report form. Each test instance gets its
 * own temporary export folder, which the constructor creates and Dispose deletes with its
 * contents. ExportFrames fills the form with generated frames and starts a timer whose
 * AnswerDialogs handler clicks Save and records and closes message boxes. It then clicks the Excel
 * export item and pumps messages until the export settles. The tests check the written file's text
 * or the recorded messages.
 */
extern alias core;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using core::TorsaZo.Core.Reports;
using Microsoft.Reporting.WinForms;
using Xunit;
using Translation = TorsaZo.Resources.Translation;

namespace TorsaZo.Tests
{
    public class ReportViewerTests : IDisposable
    {
        /// <summary>
        /// A new GUID per instance keeps each test's folder apart, so the file checks see only that
        /// test's exports.
        /// </summary>
        private readonly string m_exportPath = Path.Combine(Path.GetTempPath(), "ReportViewerTests" + Guid.NewGuid().ToString("N"));
        // Text of each message box that was answered.
        private readonly List<string> m_messages = new List<string>();

        public ReportViewerTests()
        {
            Directory.CreateDirectory(m_exportPath);
        }

        public void Dispose()
        {
            Directory.Delete(m_exportPath, true);
        }

        /// <summary>
        /// Sets the base class's fields so the report carries the title "Frames" and exports into
        /// the test's folder.
        /// </summary>
        private class TempReportInfo : ReportInfo
        {
            public TempReportInfo(string exportPath)
            {
                m_screenTitle = "Frames";
                m_exportPath = exportPath;
            }
        }

        private class Frame : IPrintFrame
        {
            public uint FrameNumber { get; set; }
            /// <summary>
            /// Frame 1 gives "12:00:01", the timestamp the expected first row contains.
            /// </summary>
            public string TimeStamp { get { return "12:00:0" + FrameNumber; } }
            public string Address { get { return "3 -> " + FrameNumber; } }
            public string Protocol { get { return "DP"; } }
            public string Primitive { get { return "SRD"; } }
            public string Service { get { return "Data_Exchange"; } }
            public string Data { get { return "0A 0B"; } }
        }

        private static T Find<T>(Control control) where T : Control
        {
            // Depth-first search: returns the control itself if it is a T, else the first match
            // among its children in order, or null when none matches.
            return control as T ?? control.Controls.Cast<Control>().Select(Find<T>).FirstOrDefault(c => c != null);
        }

        // Answers the modal dialogs as a user would: Save in the file dialog, OK in a message box.
        private void AnswerDialogs(object sender, EventArgs e)
        {
            foreach (Form form in Application.OpenForms.Cast<Form>().ToArray())
            {
                // Message boxes are recognised by their form type's name, and their text is read
                // from a private field. Each is recorded as "title: text", the form the refusal
                // test compares against.
                if (form.GetType().Name == "MessageBoxForm")
                {
                    FieldInfo text = form.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                    m_messages.Add(form.Text + ": " + text.GetValue(form));
                    form.Close();
                }
                else
                {
                    // Mnemonic marks are stripped, so "&Save" also matches. This clicks Save in
                    // any open form that has such a button, not only a file dialog.
                    Button save = form.Controls.Cast<Control>().OfType<Button>().FirstOrDefault(b => b.Text.Replace("&", "") == "Save");
                    if (save != null)
                    {
                        save.PerformClick();
                    }
                }
            }
        }

        // Fills a frames report as the frame viewer does, shows it and chooses Excel in its export
        // menu; returns the files written to the export folder once the dialogs are done.
        private string[] ExportFrames(int count)
        {
            Frame[] frames = Enumerable.Range(1, count).Select(n => new Frame { FrameNumber = (uint)n }).ToArray();
            using (PrintReportForm form = new PrintReportForm("Frames"))
            using (Timer timer = new Timer { Interval = 100 })
            {
                form.RefreshReport(ConfigurationTests.ShippedData("reports", "Frames.rdlc"), "Line 1 frames", "ReportFrames", frames, Translation.ResourceManager, new TempReportInfo(m_exportPath));
                timer.Tick += AnswerDialogs;
                timer.Start();
                form.Show();

                ToolStrip toolStrip = Find<ToolStrip>(Find<ReportViewer>(form));
                ToolStripDropDownButton export = (ToolStripDropDownButton)toolStrip.Items["export"];
                export.DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == "Excel").PerformClick();

                // The form exports asynchronously; wait until the waiting form (or message box)
                // has closed again.
                Stopwatch watch = Stopwatch.StartNew();
                // Keeps pumping while any form besides the report form is open, or while neither a
                // message nor a file has appeared. After 30 seconds it stops anyway, and the
                // assertions then fail.
                while (watch.Elapsed.TotalSeconds < 30 && (Application.OpenForms.Count > 1 || (m_messages.Count == 0 && Directory.GetFiles(m_exportPath).Length == 0)))
                {
                    Application.DoEvents();
                    System.Threading.Thread.Sleep(10);
                }
                form.Close();
            }
            return Directory.GetFiles(m_exportPath);
        }

        [Fact]
        public void PrintReportForm_ExportExcel_WritesParametersAndRows()
        {
            string[] files = ExportFrames(2);

            Assert.Empty(m_messages);
            string file = Assert.Single(files);
            Assert.EndsWith(".xls", file);
            string text = File.ReadAllText(file);
            Assert.Contains("RepParamHeaderTitle: Line 1 frames", text);
            Assert.Contains("RepParamPageOf: " + Translation.RepParamPageOf, text);
            Assert.Contains("1\t12:00:01\t3 -> 1\tDP\tSRD\tData_Exchange\t0A 0B", text);
            Assert.Contains("2\t12:00:02\t3 -> 2\tDP\tSRD\tData_Exchange\t0A 0B", text);
        }

        [Fact]
        public void PrintReportForm_ExportExcel_RefusesMoreThan65535Frames()
        {
            // 65536 frames is one over the limit, so no file may be written and exactly one
            // message, the aborted title with the limit text, is expected.
            string[] files = ExportFrames(65536);

            Assert.Empty(files);
            Assert.Equal(new[] { Translation.PrnRptAborted + ": " + Translation.PrnRptExcelLimitExceeded }, m_messages);
        }
    }
}
