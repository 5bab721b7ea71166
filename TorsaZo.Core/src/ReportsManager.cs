/*
 * Builds report viewer objects from a snapshot file, a records file, or one channel of a connected
 * tool. Each path creates the report from the configured report type, attaches a ReportInfo and
 * calls Initialize, returning null when a step fails. File loads that need a newly created
 * recorder channel run through a WaitingForm, whose handler does the loading with the worker. The
 * public call and its worker share state through m_viewerReport, m_file and m_snapshotVersion on
 * the single instance. The public method returns m_viewerReport after StartWithoutAbort and
 * DoEvents, so the result is whatever the worker stored.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.IO;
using System.Windows.Forms;
using TorsaZo.Configuration.Definitions;
using TorsaZo.Core.Recorder;
using TorsaZo.Logger;
using TorsaZo.Core.Forms;
using TorsaZo.Resources;
using Microsoft.Reporting.WinForms;
using Calrito.Controls.CustomEventArgs;
using TorsaZo.Configuration;
using TorsaZo.Utils.Helpers;
using TorsaZo.Core.Reports;

namespace TorsaZo.Core
{
  /// <summary>
  /// ReportsManager  singeleton class. Creates reports from snapshot files, record files or a connected tool.
  /// </summary>
  public class ReportsManager
  {
    #region Members
    private const long FILE_SIZE_LIMIT = 1048576L;
    private static ReportsManager m_instance;
    private readonly static ExceptionPublisher m_logger = new ExceptionPublisher(typeof(ReportsManager)); 
    private ViewerReport m_viewerReport;
    private TorsaZoFile m_file;
    /// <summary>
    /// Set to Ok at the start of every snapshot load. Only a failed header read replaces it, with
    /// the version the channel reports, and that value picks the warning shown.
    /// </summary>
    private SnapshotVersionCheck m_snapshotVersion = SnapshotVersionCheck.Unknown;
    #endregion

    private ReportsManager()
    {
    }

    /// <summary>
    /// Created on first read and reused after that, so the fields below carry over between calls.
    /// </summary>
    public static ReportsManager Instance
    {
      get
      {
        if (m_instance == null)
        {
          m_instance = new ReportsManager();
        }

        return m_instance;
      }
    }

    // Create report from snapshot file.
    public ViewerReport CreateSnapshotFileReport(ReportLink reportLink, TorsaZoFile file)
    {
      // A report name with no configured definition, or a type that is not a ViewerReport, yields
      // null here and null overall.
      ViewerReport viewerReport = CreateReport(reportLink);
      if (viewerReport != null)
      {
        // A file that already has a channel reuses it (shared flag true) without a waiting form. A
        // failed Initialize disposes the report, and the method ends with null.
        if (file != null && file.RecorderChannel != null)
        {
          IRecorderChannel recorderChannel = file.RecorderChannel;
          viewerReport.ReportInfo = new ReportInfoOffline(recorderChannel, true, file);
          if (viewerReport.Initialize())
          {
            return viewerReport;
          }
          viewerReport.Dispose();
        }
        else
        {
          // The returned value is ignored; the worker may replace m_viewerReport with null, so the
          // field is read instead.
          LoadLargeSnapshot(viewerReport, file);
          // A null report with status still Ok shows no message. That covers a missing channel
          // definition, no channel, or a failed Initialize. Only Unknown, Old and New show a
          // warning.
          if (m_viewerReport == null)
          {
            switch (m_snapshotVersion)
            {
              case SnapshotVersionCheck.Unknown:
                ExceptionMessageBox.ShowFriendlyMessage(Translation.StgFrmMsgAttention, Translation.PDSUnknowVersionMsg, MessageBoxIcon.Exclamation);
                break;

              case SnapshotVersionCheck.Old:
                ExceptionMessageBox.ShowFriendlyMessage(Translation.StgFrmMsgAttention, Translation.PDSOldVersionMsg, MessageBoxIcon.Exclamation);
                break;

              case SnapshotVersionCheck.New:
                ExceptionMessageBox.ShowFriendlyMessage(Translation.StgFrmMsgAttention, Translation.PDSNewVersionMsg, MessageBoxIcon.Exclamation);
                break;
            }
          }

          return m_viewerReport;
        }
      }

      return null;
    }

    // Create report from records file.
    public ViewerReport CreateRecordsFileReport(ReportLink reportLink, TorsaZoFile file)
    {
      ViewerReport viewerReport = CreateReport(reportLink);
      if (viewerReport != null)
      {
        // Records files always use the background load, whether or not the file already carries a
        // channel.
        return LoadLargeRecordFile(viewerReport, file);
      }

      return null;
    }

    // Create report from a connected tool.
    public ViewerReport CreateOnlineReport(ReportLink reportLink, Tool tool, DEVICE_CHANNEL_TYPE channelType)
    {
      // An unknown channel type returns null before any report object is created.
      if (tool.ToolRecorderChannels.ContainsKey(channelType))
      {
        IRecorderChannel recorderChannel = tool.ToolRecorderChannels[channelType];

        ViewerReport viewerReport = CreateReport(reportLink);
        if (viewerReport != null && recorderChannel != null)
        {
          viewerReport.ReportInfo = new ReportInfoOnline(recorderChannel, true, tool);
          if (viewerReport.Initialize())
          {
            return viewerReport;
          }
          viewerReport.Dispose();
        }
      }
      return null;
    }

    #region Background events
    protected void OnLoadingSnapshotReportTask(object sender, WaitingEventArgs e)
    {
      // Invoked through WaitingProc; the worker is passed on so the load can report progress to
      // the form.
      LoadLargeSnapshot(e.BkgWorkerTask);
    }

    protected void OnLoadingRecordsReportTask(object sender, WaitingEventArgs e)
    {
      LoadLargeRecordFile(e.BkgWorkerTask);
    }
    #endregion


    #region Local methods
    private ViewerReport CreateReport(ReportLink reportLink)
    {
      ViewerReport viewerReport = null;
      // The report type is instantiated with its parameterless constructor.
      ReportDefinition reportDefinition = TorsaZoConfiguration.Core.GetReportDefinition(reportLink.reportName);
      if (reportDefinition != null)
      {
        return Activator.CreateInstance(reportDefinition.Type) as ViewerReport;
      }

      return viewerReport;
    }

    private ViewerReport LoadLargeSnapshot(ViewerReport report, TorsaZoFile file)
    {
      m_viewerReport = report;
      m_file = file;
      m_snapshotVersion = SnapshotVersionCheck.Ok;

      WaitingForm waitingForm = new WaitingForm(Translation.LoadingMsg, Translation.LoadingReportDataMsg, Translation.BtnAbortText,
         BrandingSettings.Instance.GetBrandingLanguage().Icon, Resources.Images.bc_logo, 100, WaitingControlSelected.Progress);
      waitingForm.WaitingProc += OnLoadingSnapshotReportTask;
      waitingForm.StartWithoutAbort();
      Application.DoEvents();

      return m_viewerReport;
    }

    private void LoadLargeSnapshot(BackgroundWorker bkgWorkerTask)
    {
      ChannelDefinition toolChannelDefinition = TorsaZoConfiguration.Core.GetChannelDefinitionByExtension(m_file.FileInfo.Extension);
      if (toolChannelDefinition != null)
      {
        // Progress runs 25, 50, 75 (reported twice), then 100 at the end on every path.
        bkgWorkerTask.ReportProgress(25);
        IRecorderChannel recorderChannel = ToolsManager.Instance.DefaultTool.RecorderManager.GetRecorderChannel(m_file.FileInfo.FullName);
        if (recorderChannel != null)
        {
          recorderChannel.Network = Network.FindNetwork(m_file);
          bkgWorkerTask.ReportProgress(50);

          recorderChannel.ChannelDefinition = toolChannelDefinition;
          // A null header means the file could not be loaded as a snapshot. The version is read
          // from the channel before it is disposed, so the caller can warn about an old, new or
          // unknown format.
          DiagnoseSnapshotHeader snapshotHeader = ((IRecorderChannelDiagnose)recorderChannel).LoadSnapshot(m_file.FileInfo.FullName);
          if (snapshotHeader != null)
          {
            bkgWorkerTask.ReportProgress(75);
            // The shared flag is false because this channel was created here for the snapshot, not
            // taken from the file.
            m_viewerReport.ReportInfo = new ReportInfoOffline(recorderChannel, false, m_file);
            bkgWorkerTask.ReportProgress(75);
            if (!m_viewerReport.Initialize())
            {
              // On failure the channel created here is disposed and the report dropped, so the
              // caller sees null.
              recorderChannel.Dispose();
              m_viewerReport = null;
            }
          }
          else
          {
            m_snapshotVersion = recorderChannel.GetSnapshotVersion();
            recorderChannel.Dispose();
            m_viewerReport = null;
          }
        }
        else
        {
          m_viewerReport = null;
        }
      }
      else
      {
        m_viewerReport = null;
      }
      bkgWorkerTask.ReportProgress(100);
    }

    private ViewerReport LoadLargeRecordFile(ViewerReport report, TorsaZoFile file)
    {
      m_viewerReport = report;
      m_file = file;

      WaitingForm waitingForm = new WaitingForm(Translation.LoadingMsg, Translation.LoadingReportDataMsg, Translation.BtnAbortText, 
        BrandingSettings.Instance.GetBrandingLanguage().Icon, Resources.Images.bc_logo, 100, WaitingControlSelected.Progress);
      waitingForm.WaitingProc += OnLoadingRecordsReportTask;
      waitingForm.StartWithoutAbort();
      Application.DoEvents();

      return m_viewerReport;
    }

    private void LoadLargeRecordFile(BackgroundWorker bkgWorkerTask)
    {
      IRecorderChannel recorderChannel = null;
      bool isSharedRecorderChannel = false;
      // A channel already attached to the file is reused and marked shared; this path sets no
      // network and starts no trace.
      if (m_file != null && m_file.RecorderChannel != null)
      {
        recorderChannel = m_file.RecorderChannel;
        isSharedRecorderChannel = true;
      }
      else
      {
        ChannelDefinition toolChannelDefinition = TorsaZoConfiguration.Core.GetChannelDefinitionByExtension(m_file.FileInfo.Extension);
        if (toolChannelDefinition != null)
        {
          recorderChannel = ToolsManager.Instance.DefaultTool.RecorderManager.GetRecorderChannel(m_file.FileInfo.FullName);
          if (recorderChannel != null)
          {
            recorderChannel.Network = Network.FindNetwork(m_file);
            recorderChannel.ChannelDefinition = toolChannelDefinition;
            bkgWorkerTask.ReportProgress(50);
            // Tracing starts only when a network was found for the file.
            if (recorderChannel.Network != null)
            {
              recorderChannel.StartTrace();
            }
          }
        }
      }

      if (recorderChannel != null)
      {
        int i = 0;
        // A negative frame limit is replaced with 0x05F5E100 (100,000,000 in decimal), so the
        // buffer-full wait has a positive limit.
        if (recorderChannel.MaxFramesCount < 0)
        {
          recorderChannel.MaxFramesCount = 0x05F5E100;
        }
        // Polls every 300 ms until the buffer is full. i cycles 1..49 then 0, so progress shows
        // 51..99, drops to 50 and repeats.
        while (!recorderChannel.IsBufferFull())
        {
          i = ++i % 50;
          bkgWorkerTask.ReportProgress(50 + i);
          recorderChannel.GetFramesCount();
          System.Threading.Thread.Sleep(300);
        }
        // The ReportInfo is built only after the buffer is full, so it sees the complete set of
        // loaded frames.
        m_viewerReport.ReportInfo = new ReportInfoOffline(recorderChannel, isSharedRecorderChannel, m_file);
        bkgWorkerTask.ReportProgress(75);
        // A failed Initialize makes the public call return null.
        if (!m_viewerReport.Initialize())
        {
          m_viewerReport = null;
        }
      }
      bkgWorkerTask.ReportProgress(100);
    }
    #endregion
  }
}
