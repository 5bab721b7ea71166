/*
 * A viewer for cable test files, built on RecorderViewer. It merges its own toolbar and menu into
 * the inherited ones, hides the inherited measurement commands, and hosts a CableResultControl
 * that loads the current file. Save As copies the inherited m_file to a path picked in a save
 * dialog. Print reloads that file through the result control into a CablesReportData and renders
 * Cables.rdlc in a PrintReportForm. GetCableReportData builds the same data from an attachment,
 * but it first overwrites m_file, which the save and print paths also read.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

using Microsoft.Reporting.WinForms;

using TorsaZo.Configuration;
using TorsaZo.Configuration.Definitions;
using TorsaZo.Core;
using TorsaZo.Core.Reports;
using TorsaZo.Core.Viewers;
using TorsaZo.ToolBC700.Reports;
using TorsaZo.ToolBC700.Resources;
using TorsaZo.ToolBC700.Viewers.Cable;

namespace TorsaZo.ToolBC700.Viewers
{
  /// <summary>
  /// CableViewerControl
  /// </summary>
  /// <date>2022-08-24</date>
  public partial class CableViewerControl : RecorderViewer
  {
    #region Private Constants
    /// <summary>
    /// Report definition name. It is combined with TorsaZoConfiguration.ReportsRootPath for both
    /// the existence check and rendering, and is also the draft key used to look up the branding
    /// header title.
    /// </summary>
    private const string CABLES_REPORT = "Cables.rdlc";
    /// <summary>
    /// Name under which the single CablesReportData item is handed to the report as its data
    /// source.
    /// </summary>
    private const string CABLES_REPORT_DATASET = "CablesReportData";
    #endregion

    #region Protected Fields
    /// <summary>
    /// Files that CheckDependentReportFiles requires under the reports root before printing; the
    /// constructor fills it with the cable report only, and a null array skips the check.
    /// </summary>
    protected String[] m_mandatoryReportFiles;
    #endregion

    #region Private Fields
    /// <summary>
    /// Full path of the file most recently loaded as cable data by UpdateCableReportData.
    /// </summary>
    private string m_currentLogFilePath;
    /// <summary>
    /// Reader returned by the result control for the current cable file; UpdateCableReportData
    /// resets it to null before each load, so a non-cable file leaves no stale reader behind.
    /// </summary>
    private CableLoggerFileReader m_logFileReader;
    #endregion

    #region Constructors
    /// <summary>
    /// Initializes a new instance of the <see cref="T:CableViewerControl"/> class.
    /// </summary>
    /// <date>2022-08-24</date>
    public CableViewerControl()
      : base()
    {
      InitializeComponent();

      // Set after InitializeComponent; printing checks these names against the reports root.
      m_mandatoryReportFiles = new String[] { CABLES_REPORT };
    }
    #endregion

    #region Public Methods
    /// <summary>
    /// Gets the cable report data.
    /// </summary>
    /// <param name="cableAttachmentInfo">The cable attachment info.</param>
    /// <returns></returns>
    /// <date>24.08.2022</date>
    public CablesReportData GetCableReportData(AttachmentInfo cableAttachmentInfo)
    {
      // Both the attachment and its File must be non-null; otherwise null is returned and m_file
      // is left untouched.
      if (cableAttachmentInfo != null && cableAttachmentInfo.File != null)
      {
        // Replaces the viewer's current file, so a later Save As or Print acts on the attachment's
        // file.
        m_file = cableAttachmentInfo.File;

        // Still null when the file's extension is not configured as a cable file type.
        return UpdateCableReportData();
      }

      return null;
    }

    /// <summary>
    /// Translates this instance.
    /// </summary>
    /// <date>2022-08-24</date>
    public override void Translate()
    {
      // Inherited texts are translated first, then the items this control owns or relabels.
      base.Translate();

        tsMenuItemMeasurementSave.Text = Translation.CTResvwSave;
        tsMenuItemMeasurementSave.ToolTipText = Translation.CTResvwSave;
        // The inherited main-toolbar save buttons get the same captions as the cable menu items.
        tsBtnMainSaveNetworkState.Text = Translation.CTResvwSave;
        tsBtnMainSaveNetworkState.ToolTipText = Translation.CTResvwSave;

        tsMenuItemMeasurementSaveAs.Text = Translation.CTResvwSaveAs;
        tsMenuItemMeasurementSaveAs.ToolTipText = Translation.CTResvwSaveAs;
        tsBtnMainSaveAsNetworkState.Text = Translation.CTResvwSaveAs;
        tsBtnMainSaveAsNetworkState.ToolTipText = Translation.CTResvwSaveAs;
        
        tsMenuItemMeasurementPrint.Text = Translation.CTResvwPrint;
        tsMenuItemMeasurementPrint.ToolTipText = Translation.CTResvwPrint;

        // The report settings button is labelled Print because its click handler prints the
        // report.
        tsBtnReportSettings.Text = Translation.CTResvwPrint;
        tsBtnReportSettings.ToolTipText = Translation.CTResvwPrint;

        // The hosted result control translates its own texts.
        cableResultControl.Translate();
    }
    #endregion

    #region Overridden Methods
    /// <summary>
    /// Initialize viewer.
    /// </summary>
    /// <returns></returns>
    ///<exception cref="T:System.Exception">Die Viewerinitialisierung ist fehlgeschlagen.</exception>
    /// <date>2022-08-24</date>
    public override bool Initialize()
    {
      // Points the inherited toolbar reference at the main toolbar, which receives the merged
      // cable button below.
      m_toolStrip = tsMainToolbar;

      // ToolStripManager.Merge moves the items of the hidden cable strip into the main toolbar, so
      // the report button shows up there.
      ToolStripManager.Merge(tsCableViewer, tsMainToolbar);

      // Layout is suspended while the menu items are moved and resumed once afterwards.
      msRecorderViewer.SuspendLayout();
      // tsMenuItemCableMeasurement uses MergeAction.MatchOnly, so it is matched to a target menu
      // item with the same text, and its Save, Save As and Print items are merged into that item's
      // dropdown.
      ToolStripManager.Merge(msCableViewer, msRecorderViewer);
      msRecorderViewer.ResumeLayout();

      // Runs after merging so that the merged strips are already in place when the inherited
      // commands are hidden.
      InitializeToolStrip();

      // Base initialization runs last, and its result is this method's result.
      return base.Initialize();
    }

    /// <summary>
    /// Raises the <see cref="E:DocumentInfoChanged"/> event.
    /// </summary>
    /// <param name="e">An <see cref="T:System.EventArgs"/> that contains the event data.</param>
    /// <date>24.08.2022</date>
    protected override void OnDocumentInfoChanged(EventArgs e)
    {
      base.OnDocumentInfoChanged(e);

      // Only file-backed documents initialize the result control; its designer border is removed
      // here.
      if (this.DocumentInfo is DocumentInfoFile)
      {
        this.cableResultControl.Init(m_file);
        this.cableResultControl.BorderStyle = BorderStyle.None;
      }
    }

    /// <summary>
    /// Sets the state of the button.
    /// </summary>
    /// <remarks>The MainToolbar is refreshed by the parent control</remarks>
    /// <date>9/3/2007</date>
    public override void SetButtonState()
    {
    }

    /// <summary>
    /// Saves the network state as.
    /// </summary>
    /// <remarks>The MainToolbar is refreshed by the parent control</remarks>
    /// <date>9/3/2007</date>
    protected override void SaveNetworkStateAs()
    {
      // The inherited save-as path leads to the same cable file copy as the menu item.
      SaveAsCableFile();
    }
    #endregion

    #region Private Methods
    private void InitializeToolStrip()
    {
      // Replaces the designer image with the shared report settings image.
      this.tsBtnReportSettings.Image = global::TorsaZo.Resources.Images.ReportSettings;
      this.tsBtnMainSaveAsNetworkState.Enabled = true;
      // disable master simulator functionality
      this.tsMenuItemMeasurementSignalSettings.Visible = this.tsBtnSignalSettings.Visible = false;
      // Each chained assignment hides both the menu item and its matching toolbar button.
      this.tsMenuItemMeasurementProtocolSettings.Visible = this.tsBtnProtocolSettings.Visible = false;
      this.tsMenuItemMeasurementScanStation.Visible = this.tsBtnScanStations.Visible = false;
      this.tsMenuItemMeasurementMastersimulator.Visible = this.tsBtnMasterSimulator.Visible = false;
      this.tsMenuItemMeasurementLoadNetworkState.Visible = this.tsBtnMainLoadNetworkState.Visible = false;
      this.tsMenuItemMeasurementStartInstMes.Visible = this.tsBtnMainStartInstMes.Visible = false;
      this.tsMenuItemMeasurementResetNetworkState.Visible = this.tsBtnMainResetNetworkState.Visible = false;
      this.tsMenuItemMeasurementSetBaudrate.Visible = false;
      this.tsMenuItemMeasurementSetPlugVoltage.Visible = false;
      // This item is both disabled and hidden.
      this.tsMenuItemMeasurementSaveNetworkState.Enabled = false;
      this.tsMenuItemMeasurementSaveNetworkState.Visible = false;
      this.tsMenuItemMeasurementSaveAsNetworkState.Visible = false;
      this.tsMenuItemMeasurementSeparator2.Visible = false;
      this.tsMenuItemMeasurementSeparator3.Visible = false;
    }

    /// <summary>
    /// Checks the dependent report files.
    /// </summary>
    /// <exception cref="System.Exception">
    /// File not found exception if report files are missing.
    /// </exception>
    /// <date>28.10.2013</date>
    private void CheckDependentReportFiles()
    {
      if (m_mandatoryReportFiles != null)
      {
        foreach (var reportFile in m_mandatoryReportFiles)
        {
          // For example, the reports root combined with "Cables.rdlc"; the first missing file
          // throws with a localized message naming it, which aborts printing.
          if (!File.Exists(Path.Combine(TorsaZoConfiguration.ReportsRootPath, reportFile)))
          {
            throw new Exception(global::TorsaZo.Resources.Translation.MissingReportFilesMsgFormat(reportFile));
          }
        }
      }
    }

    /// <summary>
    /// Gets the header title.
    /// </summary>
    /// <param name="reportDraft">The report draft.</param>
    /// <returns></returns>
    /// <date>24.08.2022</date>
    protected string GetHeaderTitle(string reportDraft)
    {
      // Linear scan of the branding language's reports: the first exact, case-sensitive Draft
      // match wins, and an empty title is returned when none matches.
      foreach (var report in BrandingSettings.Instance.GetBrandingLanguage().Reports.Report)
      {
        if (report.Draft == reportDraft)
        {
          return report.Title;
        }
      }
      return string.Empty;
    }

    /// <summary>
    /// Updates the cable report data.
    /// </summary>
    /// <returns></returns>
    /// <date>24.08.2022</date>
    private CablesReportData UpdateCableReportData()
    {
      if (m_file != null)
      {
        // Looks up the configured extension by the file's extension string; null means the type is
        // unknown.
        var extension = TorsaZoConfiguration.Core.GetFileExtension(m_file.FileInfo.Extension);
        m_logFileReader = null;
        if (extension != null && extension.FileType == FileType.CableFile)
        {
          m_currentLogFilePath = m_file.FileInfo.FullName;
          // The result control loads the file and returns its reader, which the report data then
          // wraps; m_currentLogFilePath and m_logFileReader always refer to the same load.
          m_logFileReader = this.cableResultControl.LoadCableFile(m_file.FileInfo.FullName);

          return new CablesReportData(m_logFileReader);
        }
      }
      return null;
    }

    /// <summary>
    /// Saves as.
    /// </summary>
    /// <param name="fileName">Name of the file.</param>
    /// <param name="initialDirectory">The initial directory.</param>
    /// <returns></returns>
    /// <date>24.08.2022</date>
    private string SaveAs(string fileName, string initialDirectory)
    {
      // Returns an empty string when the dialog is cancelled and null when no cable extension is
      // configured; callers handle both with IsNullOrEmpty.
      string filePath = string.Empty;
      Extension extension = TorsaZoConfiguration.Core.GetFileExtension(FileType.CableFile);
      if (extension == null) return null;

      try
      {
        using (SaveFileDialog dialog = new SaveFileDialog())
        {
          dialog.AddExtension = true;
          // Lets the user type a new file name, which is what a save target needs.
          dialog.CheckFileExists = false;
          // With AddExtension, the configured cable extension is appended when the typed name has
          // none.
          dialog.DefaultExt = extension.value;
          dialog.RestoreDirectory = true;
          dialog.ValidateNames = true;
          // An empty filter means the dialog shows no file-type choices.
          dialog.Filter = string.Empty;
          dialog.InitialDirectory = initialDirectory;
          dialog.FileName = fileName;

          if (dialog.ShowDialog(this) == DialogResult.OK)
          {
            filePath = dialog.FileName;
          }
        }
      }
      finally
      {
        // Runs in the finally block, so it happens after both a completed and a failed dialog.
        GC.Collect();
        GC.WaitForPendingFinalizers();

        // set focus back to parent form as explained in http://support.microsoft.com/kb/814194/en-us
        if (this.ParentForm != null)
        {
          // Hands focus back to the hosting form once the dialog has closed.
          this.ParentForm.Focus();
        }
      }

      return filePath;
    }

    /// <summary>
    /// Saves the cable file.
    /// </summary>
    /// <date>24.08.2022</date>
    private void SaveAsCableFile()
    {
      Extension extension = TorsaZoConfiguration.Core.GetFileExtension(FileType.CableFile);
      if (extension == null) return;

      // Default name used when neither the online tool nor the directory tree supplies one.
      string networkName = "network";
      IToolInfo docInfo = this.DocumentInfo as IToolInfo;
      if (docInfo != null &&
          docInfo.Tool != null &&
          docInfo.Tool.DeviceDescriptor != null &&
          docInfo.Tool.AssignedNetwork != null)
      {
        // An online tool with a device descriptor and an assigned network names the file after
        // that network.
        networkName = docInfo.Tool.AssignedNetwork.Name;
      }
      else
      {
        // Relies on TorsaZoFile and its ParentDirectory being set here; only Parent is checked
        // for null.
        TorsaZoDirectory parent = this.TorsaZoFile.ParentDirectory.Parent;
        if (parent != null)
        {
          // For example, with TorsaZoFile.ParentDirectory "Cable" under "Net1", the name becomes
          // "Net1".
          networkName = parent.DirectoryInfo.Name;
        }
      }

      // Only file-backed documents are copied, because the source is m_file.
      if (this.DocumentInfo is DocumentInfoFile)
      {
        // For example, networkName "Net1" gives "Net1_", then the configured timestamp, then
        // extension.value with nothing inserted between them.
        string fileName = String.Format("{0}_{1}{2}", networkName, TorsaZoConfiguration.TimeStampForFileName, extension.value);
        string filePath = SaveAs(fileName, m_file.FileInfo.DirectoryName);
        if (!String.IsNullOrEmpty(filePath))
        {
          // Paths are compared in full and case-insensitively; choosing the current file itself
          // skips the copy, since File.Copy onto its own source fails.
          if (!String.Equals(Path.GetFullPath(filePath), m_file.FileInfo.FullName, StringComparison.OrdinalIgnoreCase))
          {
            // Overwrite is allowed; the target name came from the save dialog.
            File.Copy(m_file.FileInfo.FullName, filePath, true);
          }
        }
      }
    }

    /// <summary>
    /// Prints the cable report.
    /// </summary>
    /// <date>24.08.2022</date>
    private void PrintCableReport()
    {
      // check for mandatory files first
      CheckDependentReportFiles();

      // An online tool with a device descriptor gives online report info; otherwise the report is
      // built offline from TorsaZoFile.
      ReportInfo rInfo = null;
      IToolInfo docInfo = this.DocumentInfo as IToolInfo;
      if (docInfo != null && docInfo.Tool != null && docInfo.Tool.DeviceDescriptor != null)
      {
        rInfo = new ReportInfoOnline(this.m_recorderChannel, true, docInfo.Tool);
      }
      else
      {
        rInfo = new ReportInfoOffline(this.m_recorderChannel, true, this.TorsaZoFile);
      }

      if (rInfo != null)
      {
        // The form title comes from the report info, and the form is disposed after its modal
        // dialog closes.
        using (PrintReportForm reportForm = new PrintReportForm(rInfo.ScreenTitle))
        {
          if (reportForm != null)
          {
            string reportPath = Path.Combine(TorsaZoConfiguration.ReportsRootPath, CABLES_REPORT);
            // Stays empty when the branding settings have no report with this draft.
            rInfo.HeaderTitle = this.GetHeaderTitle(CABLES_REPORT);

            // Reloads the file on every print, so the report matches the file's current contents.
            var cablesReportData = UpdateCableReportData();
            if (cablesReportData != null)
            {
              List<DataSourceInfo> dataSourceInfos = new List<DataSourceInfo>();
              // The report receives a one-element array holding the loaded data.
              dataSourceInfos.Add(new DataSourceInfo(CABLES_REPORT_DATASET, new CablesReportData[] { cablesReportData }));
              ReportDataSettings settings = new ReportDataSettings(
                dataSourceInfos,
                rInfo,
                Translation.ResourceManager);

              // Renders at page width in print layout before the form is shown modally.
              reportForm.RefreshReportExtended(reportPath, settings, ZoomMode.PageWidth, DisplayMode.PrintLayout);
              reportForm.ShowDialog();
            }
            else
            {
              // Reached when m_file is null or its extension is not a cable file type.
              MessageBox.Show("Cable test data is not available!");
            }
          }
        }
      }
    }
    #endregion

    #region Event Handlers
    private void tsMenuItemMeasurementSaveAs_Click(object sender, EventArgs e)
    {
      // Same copy path as the inherited save-as command.
      SaveAsCableFile();
    }

    private void tsMenuItemMeasurementPrint_Click(object sender, EventArgs e)
    {
	    // Same print path as the toolbar button.
	    PrintCableReport();
    }

    private void tsBtnReportSettings_Click(object sender, EventArgs e)
    {
	    // Despite its name, this button prints the cable report.
	    PrintCableReport();
    }
    #endregion

    #region IDisposable Members
    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">
    ///  true if managed resources should be disposed; otherwise, false.
    /// </param>
    /// <remarks>The container is just valid for the Form designer</remarks>
    /// <date>11-10-1905</date>
    protected override void Dispose(bool disposing)
    {
      // components only holds designer-created components.
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }
    #endregion

    #region Component Designer generated code

    /// <summary>
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    /// <date>2022-08-24</date>
    private void InitializeComponent()
    {
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CableViewerControl));
        this.tsCableViewer = new System.Windows.Forms.ToolStrip();
        this.tsBtnReportSettings = new System.Windows.Forms.ToolStripButton();
        this.msCableViewer = new System.Windows.Forms.MenuStrip();
        this.tsMenuItemCableMeasurement = new System.Windows.Forms.ToolStripMenuItem();
        this.tsMenuItemMeasurementSave = new System.Windows.Forms.ToolStripMenuItem();
        this.tsMenuItemMeasurementSaveAs = new System.Windows.Forms.ToolStripMenuItem();
        this.tsMenuItemMeasurementPrint = new System.Windows.Forms.ToolStripMenuItem();
        this.cableResultControl = new TorsaZo.ToolBC700.Viewers.Cable.CableResultControl();
        this.tsCableViewer.SuspendLayout();
        this.msCableViewer.SuspendLayout();
        this.SuspendLayout();
        // 
        // tsCableViewer
        // 
        this.tsCableViewer.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsBtnReportSettings});
        this.tsCableViewer.Location = new System.Drawing.Point(0, 49);
        this.tsCableViewer.Name = "tsCableViewer";
        this.tsCableViewer.Size = new System.Drawing.Size(552, 25);
        this.tsCableViewer.TabIndex = 21;
        this.tsCableViewer.Text = "toolStrip1";
        this.tsCableViewer.Visible = false;
        // 
        // tsBtnReportSettings
        // 
        this.tsBtnReportSettings.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
        this.tsBtnReportSettings.Image = ((System.Drawing.Image)(resources.GetObject("tsBtnReportSettings.Image")));
        this.tsBtnReportSettings.ImageTransparentColor = System.Drawing.Color.Magenta;
        this.tsBtnReportSettings.Name = "tsBtnReportSettings";
        this.tsBtnReportSettings.Size = new System.Drawing.Size(23, 22);
        this.tsBtnReportSettings.Text = "<Cable Report Settings>";
        this.tsBtnReportSettings.Click += new System.EventHandler(this.tsBtnReportSettings_Click);
        // 
        // msCableViewer
        // 
        this.msCableViewer.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsMenuItemCableMeasurement});
        this.msCableViewer.Location = new System.Drawing.Point(0, 49);
        this.msCableViewer.Name = "msCableViewer";
        this.msCableViewer.Size = new System.Drawing.Size(552, 24);
        this.msCableViewer.TabIndex = 26;
        this.msCableViewer.Text = "<menu strip Cable>";
        this.msCableViewer.Visible = false;
        // 
        // tsMenuItemCableMeasurement
        // 
        this.tsMenuItemCableMeasurement.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsMenuItemMeasurementSave,
            this.tsMenuItemMeasurementSaveAs,
            this.tsMenuItemMeasurementPrint});
        this.tsMenuItemCableMeasurement.MergeAction = System.Windows.Forms.MergeAction.MatchOnly;
        this.tsMenuItemCableMeasurement.Name = "tsMenuItemCableMeasurement";
        this.tsMenuItemCableMeasurement.Size = new System.Drawing.Size(108, 20);
        this.tsMenuItemCableMeasurement.Text = "<Measurement>";
        // 
        // tsMenuItemMeasurementSave
        // 
        this.tsMenuItemMeasurementSave.Enabled = false;
        this.tsMenuItemMeasurementSave.Name = "tsMenuItemMeasurementSave";
        this.tsMenuItemMeasurementSave.Size = new System.Drawing.Size(130, 22);
        this.tsMenuItemMeasurementSave.Text = "<Save>";
        // 
        // tsMenuItemMeasurementSaveAs
        // 
        this.tsMenuItemMeasurementSaveAs.Name = "tsMenuItemMeasurementSaveAs";
        this.tsMenuItemMeasurementSaveAs.Size = new System.Drawing.Size(130, 22);
        this.tsMenuItemMeasurementSaveAs.Text = "<Save As>";
        this.tsMenuItemMeasurementSaveAs.Click += new System.EventHandler(this.tsMenuItemMeasurementSaveAs_Click);
        // 
        // tsMenuItemMeasurementPrint
        // 
        this.tsMenuItemMeasurementPrint.Name = "tsMenuItemMeasurementPrint";
        this.tsMenuItemMeasurementPrint.Size = new System.Drawing.Size(130, 22);
        this.tsMenuItemMeasurementPrint.Text = "<Print>";
        this.tsMenuItemMeasurementPrint.Click += new System.EventHandler(this.tsMenuItemMeasurementPrint_Click);
        // 
        // cableResultControl
        // 
        this.cableResultControl.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        this.cableResultControl.TorsaZoFile = null;
        this.cableResultControl.IsClosing = false;
        this.cableResultControl.Location = new System.Drawing.Point(8, 8);
        this.cableResultControl.Margin = new System.Windows.Forms.Padding(8);
        this.cableResultControl.Name = "cableResultControl";
        this.cableResultControl.Size = new System.Drawing.Size(675, 380);
        this.cableResultControl.TabIndex = 25;
        // 
        // CableViewerControl
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.Controls.Add(this.cableResultControl);
        this.Controls.Add(this.tsCableViewer);
        this.Controls.Add(this.msCableViewer);
        this.Name = "CableViewerControl";
        this.Size = new System.Drawing.Size(739, 456);
        this.Controls.SetChildIndex(this.msCableViewer, 0);
        this.Controls.SetChildIndex(this.tsCableViewer, 0);
        this.Controls.SetChildIndex(this.cableResultControl, 0);
        this.tsCableViewer.ResumeLayout(false);
        this.tsCableViewer.PerformLayout();
        this.msCableViewer.ResumeLayout(false);
        this.msCableViewer.PerformLayout();
        this.ResumeLayout(false);
        this.PerformLayout();
    }

    private System.Windows.Forms.ToolStrip tsCableViewer;
    private System.Windows.Forms.ToolStripButton tsBtnReportSettings;
    /// <summary>
    /// Hosted control that loads the cable file and supplies the reader for the report data.
    /// </summary>
    private CableResultControl cableResultControl;
    private System.Windows.Forms.MenuStrip msCableViewer;
    private System.Windows.Forms.ToolStripMenuItem tsMenuItemCableMeasurement;
    private System.Windows.Forms.ToolStripMenuItem tsMenuItemMeasurementSave;
    private System.Windows.Forms.ToolStripMenuItem tsMenuItemMeasurementPrint;
    private System.Windows.Forms.ToolStripMenuItem tsMenuItemMeasurementSaveAs;

    #endregion
  }
}
