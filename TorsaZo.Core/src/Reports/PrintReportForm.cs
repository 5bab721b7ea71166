/*
 * Shows a local RDLC report in a ReportViewer hosted by a fixed dialog form, and takes over parts
 * of the viewer's export toolbar. A caller builds the form with a caption and calls one
 * RefreshReport or RefreshReportExtended overload before showing it; Load then either switches to
 * print layout or refreshes the view. Export requests pass through the viewer's ReportExport
 * event. For the frames report, a CSV entry added to the export menu writes the frames directly.
 * When an export path is configured, the viewer's own export is cancelled and redone through a
 * save dialog and a WaitingForm task that renders the bytes. Closing clears the data sources, and
 * disposing deletes older report temp files.
 */
using System;
using System.ComponentModel;
using System.Reflection;
using System.Resources;
using System.Windows.Forms;
using TorsaZo.Common.Resources;
using TorsaZo.Configuration;
using TorsaZo.Configuration.Definitions;
using TorsaZo.Core.Forms;
using TorsaZo.Logger;
using Microsoft.Reporting.WinForms;
using TorsaZo.Utils.Helpers;
using System.IO;
using Calrito.Controls.CustomEventArgs;
using ReportResources = TorsaZo.Resources.Translation;
using ReportImages = TorsaZo.Resources.Images;
using System.Drawing;

namespace TorsaZo.Core.Reports
{
    /// <summary>
    /// This class will result in a form to be used to show report
    /// </summary>
    public class PrintReportForm : Form
    {
        #region Member variables
        /// <summary>
        /// Used by the catch blocks to publish exceptions as warnings before, or instead of,
        /// showing a message box.
        /// </summary>
        private readonly ExceptionPublisher m_logger = new ExceptionPublisher(typeof(PrintReportForm));

        /// <summary>
        /// Report parameter names looked up in ReplaceHeaderFooterInfo; a report that does not
        /// define one of them simply skips that override.
        /// </summary>
        private const String  REP_PARAM_HEADER_TITLE              = "RepParamHeaderTitle";
        private const String  REP_PARAM_HEADER_TOOL_LOGO_IMG      = "RepParamHeaderToolLogoImg";
        private const String  REP_PARAM_HEADER_COMPANY_LOGO_IMG   = "RepParamHeaderCompanyLogoImg";
        private const String  REP_PARAM_LOCATION_INFO             = "RepParamLocationInfo";

        /// <summary>
        /// Extensions used for save-dialog defaults and file names; the Excel and PDF ones are also
        /// matched in the filter switch of ReportExportOnPathHandler.
        /// </summary>
        private const String  REP_EXPORT_EXCEL_EXTENSION          = "xls";
        private const String  REP_EXPORT_PDF_EXTENSION            = "pdf";
        private const String  REP_EXPORT_CSV_EXTENSION            = "csv";

        /// <summary>
        /// Any report path containing this file name turns on the CSV export menu entry and keeps
        /// the bound values as frames.
        /// </summary>
        private const String  PRINT_FRAMES_REPORT                 = "Frames.rdlc";

        /// <summary>
        /// Set by every refresh path; the second RefreshReport overload stores null, which turns
        /// off both the export-path redirect and the default CSV file name.
        /// </summary>
        private ReportInfo m_reportInfo;
        /// <summary>
        /// Only the overloads taking a display mode set this; Load compares it with PrintLayout to
        /// pick between print layout and a plain refresh.
        /// </summary>
        private DisplayMode m_displayMode;

        /// <summary>
        /// True only after InitializeCSVExport found the export button and hooked it; gates the CSV
        /// and Excel row checks in the export handler.
        /// </summary>
        private Boolean m_hasCSV;
        /// <summary>
        /// Null when the bound values are not an IPrintFrame array; ExportToCSVFile returns at once
        /// in that case.
        /// </summary>
        private IPrintFrame[] m_csvFrames;

        /// <summary>
        /// Written by the save dialog on the UI thread and read by OnGenerateContentTask when it
        /// writes the rendered bytes.
        /// </summary>
        String m_saveFileName;
        /// <summary>
        /// Kept so the background render task can reuse the extension and device info of the export
        /// the viewer asked for.
        /// </summary>
        ReportExportEventArgs m_repExportEventArgs;

        /// <summary>
        /// Used both to start the export-path handling asynchronously and to marshal it back onto
        /// the viewer's thread.
        /// </summary>
        delegate void ReportExportOnPath(ReportExportEventArgs e, ReportInfo reportInfo);
        #endregion

        #region Constructor & Destructor
        /// <summary>
        /// Builds the controls and sets the icon; only reachable through the caption constructor,
        /// so every instance goes through it.
        /// </summary>
        private PrintReportForm()
        {
            InitializeComponent();

            Icon = ReportImages.PrintIcon;
        }

        public PrintReportForm(String caption) : this()
        {
            // Set the form title
            Text = caption;
        }
        #endregion

        #region Public methods
        
        /// <summary>
        /// This function will refresh the report view
        /// </summary>
        public void RefreshReport(String reportPath, String headerTitle, 
            String dataSourceName, Object values, ResourceManager paramTranslationResManager, ReportInfo reportInfo)
        {
            // Drops the previous report definition, data sources and parameters so that the same
            // form can be refreshed again without stacking old data.
            reportViewer.Reset();

            // Create the (only) relevant set (a list of rows) for the report once
            var dataSource = new ReportDataSource();
            // The name has to match the dataset name the RDLC expects, otherwise the report finds
            // no rows.
            dataSource.Name        = dataSourceName;
            dataSource.Value       = values;
            // Allows image parameters that hold file paths, such as the logo paths set in
            // ReplaceHeaderFooterInfo, to be shown.
            reportViewer.LocalReport.EnableExternalImages = true;
            // The path has to be set before the parameter pass below, because GetParameters reads
            // the parameter list from the loaded definition.
            reportViewer.LocalReport.ReportPath = reportPath;
            reportViewer.LocalReport.DataSources.Add(dataSource);

            // Translates every parameter, then overrides the header title and logos; the location
            // info is set to an empty string on this path.
            this.ReplaceParametersValues(paramTranslationResManager, headerTitle);
            reportViewer.Messages = new ReportViewerMessages();

            // Subreports get their data from the main report's data source collection through this
            // handler.
            reportViewer.LocalReport.SubreportProcessing += new SubreportProcessingEventHandler(LocalReport_SubreportProcessing);

            // Stored after the parameters are set, so only export handling reads it, never the
            // parameter pass.
            this.m_reportInfo = reportInfo;

            // For example, a path ending in "Reports\Frames.rdlc" matches and enables CSV export;
            // any other report leaves m_hasCSV and m_csvFrames as they were.
            if (reportPath.Contains(PRINT_FRAMES_REPORT))
            {
                // Needs the viewer's toolbar, which FindControl searches for inside reportViewer.
                m_hasCSV = InitializeCSVExport();
                // The as-cast yields null for any other value type, which makes ExportToCSVFile a
                // no-op.
                m_csvFrames = values as IPrintFrame[];
            }
        }
        public void RefreshReport(String reportPath, String headerTitle, 
            String dataSourceName, Object values, ResourceManager paramTranslationResManager,
            ZoomMode zoomMode, DisplayMode displayMode)
        {
            reportViewer.Reset();

            // The display mode is a field, so it survives the Reset done in the inner
            // RefreshReport call and is read later by Load.
            this.m_displayMode = displayMode;
            this.reportViewer.ZoomMode = zoomMode;

            // Passes a null ReportInfo, so exports from this form use the viewer's own export flow
            // with no redirect to an export path.
            this.RefreshReport(reportPath, headerTitle, dataSourceName, values, paramTranslationResManager, null);
        }
        
        /// <summary>
        /// Binds a report whose data comes from several named data sources plus subreports, all
        /// added to the main report's collection so that the subreport handler can find them by
        /// name.
        /// </summary>
        public void RefreshReportExtended(String reportPath, ReportDataSettings reportDataSettings)
        {
            reportViewer.Reset();

            reportViewer.LocalReport.EnableExternalImages = true;
            reportViewer.LocalReport.ReportPath = reportPath;

            // The ReportInfo is also read for DisplayName at the end of this method, so it is
            // expected to be set even though the header pass tolerates null.
            this.m_reportInfo = reportDataSettings.ReportInfo;
            // add all main datasource for the report once

            this.AddDataSources(reportViewer.LocalReport.DataSources, reportDataSettings.DataSourceArray);

            // create all the subreports
            foreach(ReportDataSettings subreport in reportDataSettings.Subreports)
            {
                // Each subreport contributes its own named source plus its extra sources. Its
                // translation pass runs over the main report's parameter list and sets those
                // parameters; the later pass with the main resource manager runs last, so it
                // decides the final values.
                ReportDataSource dataSource = new ReportDataSource();
                dataSource.Name = subreport.DataSourceName;
                dataSource.Value = subreport.DataSourceValue;
                reportViewer.LocalReport.DataSources.Add(dataSource);

                // add all the subreport datasource to the main datasource
                this.AddDataSources(reportViewer.LocalReport.DataSources, subreport.DataSourceArray);

                // replace all subreport parameters with their translated value
                this.ReplaceParametersValuesExtended(subreport.TranslationResManager);
            }

            // Subreports request their data sources by name at render time, and this handler hands
            // them out from the collection filled above.
            reportViewer.LocalReport.SubreportProcessing += new SubreportProcessingEventHandler(LocalReport_SubreportProcessing);
            // Translates the parameters, then applies the title, logos and location info from
            // ReportInfo; a null ReportInfo skips this whole pass.
            this.ReplaceParametersValuesExtended(reportDataSettings.TranslationResManager, reportDataSettings.ReportInfo);
            reportViewer.Messages = new ReportViewerMessages();
            // The device type becomes the report's display name, which the viewer uses as the
            // report's name, for example as the default name of its own export files.
            reportViewer.LocalReport.DisplayName = reportDataSettings.ReportInfo.DeviceType;
        }

        /// <summary>
        /// Zoom is set only after the inner call, whose Reset would otherwise run after it.
        /// </summary>
        public void RefreshReportExtended(String reportPath, ReportDataSettings reportDataSettings,
            ZoomMode zoomMode, DisplayMode displayMode)
        {
            reportViewer.Reset();

            this.m_displayMode = displayMode;
            this.RefreshReportExtended(reportPath, reportDataSettings);
            this.reportViewer.ZoomMode = zoomMode;
        }
        #endregion

        #region Private methods
        /// <summary>
        /// Replace report parameters with translation string
        /// </summary>
        /// <param name="resourceManager"></param>
        private ReportParameter[] ReplaceParametersValues(ResourceManager resourceManager)
        {
            // The parameter list comes from the current report definition, so ReportPath must
            // already be set.
            ReportParameterInfoCollection repParamCol = reportViewer.LocalReport.GetParameters();
            
            // The array index matches the order of GetParameters, which ReplaceHeaderFooterInfo
            // relies on when it overwrites entries by index.
            ReportParameter[] reportParameters = new ReportParameter[repParamCol.Count];
            for (int i = 0; i < repParamCol.Count; i++)
            {
                // Each parameter gets the resource string keyed by its own name; for example,
                // "RepParamHeaderTitle" receives whatever the manager holds under that key.
                reportParameters[i] = new ReportParameter(repParamCol[i].Name,
                    TranslationHelper.GetResourceString(resourceManager, repParamCol[i].Name));
            }

            // Associate new title to report header parameter
            reportViewer.LocalReport.SetParameters(reportParameters);

            // Returned so the caller can override single entries and set the whole array again.
            return reportParameters;
        }

        private void ReplaceParametersValues(ResourceManager resourceManager, String headerTitle)
        {
            // Parameters are set twice: once with plain translations, then again after the header,
            // logo and location entries have been replaced.
            ReportParameter[] reportParameters = this.ReplaceParametersValues(resourceManager);
            // The non-extended path has no source info, so the location parameter, if present,
            // becomes an empty string.
            ReplaceHeaderFooterInfo(reportParameters, headerTitle, String.Empty);
            reportViewer.LocalReport.SetParameters(reportParameters);
        }

        /// <summary>
        /// Adds one ReportDataSource per entry; the array must not be null, and an empty array adds
        /// nothing.
        /// </summary>
        private void AddDataSources(ReportDataSourceCollection repDataSources, DataSourceInfo[] dataSourcesArray)
        {
            foreach(DataSourceInfo dataSource in dataSourcesArray)
            {
                ReportDataSource reportDataSource = new ReportDataSource();
                reportDataSource.Name  = dataSource.DataSourceName;
                reportDataSource.Value = dataSource.DataSourceValue;
                repDataSources.Add(reportDataSource);
            }
        }

        /// <summary>
        /// Same per-parameter pass as ReplaceParametersValues, but it keeps a report's own default
        /// value when the resource lookup gives back the parameter name unchanged.
        /// </summary>
        private ReportParameter[] ReplaceParametersValuesExtended(ResourceManager resourceManager)
        {
            ReportParameterInfoCollection repParamCol = reportViewer.LocalReport.GetParameters();

            ReportParameter[] reportParameters = new ReportParameter[repParamCol.Count];
            for (int i = 0; i < repParamCol.Count; i++)
            {
                String str = TranslationHelper.GetResourceString(resourceManager, repParamCol[i].Name);

                // A result different from the name is taken as a translation. For example,
                // "RepParamUnit" mapped to "Units" gives "Units"; with no differing string and a
                // default of "kg", "kg" is kept.
                if (String.Compare(str, repParamCol[i].Name) != 0)
                {
                    reportParameters[i] = new ReportParameter(repParamCol[i].Name, str);
                }
                else if (repParamCol[i].Values.Count > 0)
                {
                    // Only the first default value is kept, and a non-string default becomes null
                    // through the as-cast.
                    reportParameters[i] = new ReportParameter(repParamCol[i].Name, repParamCol[i].Values[0] as String);
                }
                else
                {
                    // Reached when no translation differs and the report has no default, so the
                    // value is the string returned by the lookup.
                    reportParameters[i] = new ReportParameter(repParamCol[i].Name, str);
                }
            }

            // Associate new title to report header parameter
            reportViewer.LocalReport.SetParameters(reportParameters);

            return reportParameters;
        }

        private void ReplaceParametersValuesExtended(ResourceManager resourceManager, ReportInfo reportInfo)
        {
            // With no ReportInfo there is no title or source info to apply, so even the
            // translation pass is skipped.
            if (reportInfo == null) return;

            // Associate new title to report header parameter
            ReportParameter[] reportParameters = this.ReplaceParametersValuesExtended(resourceManager);
            // Overrides the title, the logos and the location info with values from ReportInfo
            // before setting the parameters again.
            ReplaceHeaderFooterInfo(reportParameters, reportInfo.HeaderTitle, reportInfo.SourceInfo);
            reportViewer.LocalReport.SetParameters(reportParameters);
        }

        private void ReplaceHeaderFooterInfo(ReportParameter[] reportParameters, String headerTitle, String sourceInfo)
        {
            // Associate new title to report header parameter
            ReportParameterInfoCollection repParamCol = reportViewer.LocalReport.GetParameters();

            // The -1 check skips each parameter the report does not define; a found index also
            // addresses the same parameter in reportParameters, since both arrays follow
            // GetParameters order.
            Int32 nIndex = repParamCol.IndexOf(repParamCol[REP_PARAM_HEADER_TITLE]);
            if (nIndex != -1)
            {
                reportParameters[nIndex] = new ReportParameter(repParamCol[nIndex].Name, headerTitle);
            }

	        // Associate logo path to report header parameter
            nIndex = repParamCol.IndexOf(repParamCol[REP_PARAM_HEADER_TOOL_LOGO_IMG]);
            if (nIndex != -1)
            {
                // The logo falls back to an empty path unless branding settings exist and the
                // combined image file is present on disk.
                bool useDefault = true;

                if (BrandingSettings.Instance != null)
                {
                    // The image name from branding is joined to the images root; for example, root
                    // "C:\Img" and "tool.png" give "C:\Img\tool.png", which is then checked with
                    // File.Exists.
                    String imgPath = Path.Combine(TorsaZoConfiguration.ImagesRootPath, BrandingSettings.Instance.GetBrandingLanguage().Reports.Header.ToolLogoImg);
                    if (File.Exists(imgPath))
                    {
                        reportParameters[nIndex] = new ReportParameter(repParamCol[nIndex].Name, imgPath);
                        useDefault = false;
                    }
                }

                if (useDefault)
                {
                    reportParameters[nIndex] = new ReportParameter(repParamCol[nIndex].Name, String.Empty);
                }
            }

	        // Associate logo path to report header parameter
            nIndex = repParamCol.IndexOf(repParamCol[REP_PARAM_HEADER_COMPANY_LOGO_IMG]);
            if (nIndex != -1)
            {
                // Same fallback rule as the tool logo, using the company logo name from branding.
                bool useDefault = true;

                if (BrandingSettings.Instance != null)
                {
                    String imgPath = Path.Combine(TorsaZoConfiguration.ImagesRootPath, BrandingSettings.Instance.GetBrandingLanguage().Reports.Header.CompanyLogoImg);
                    if (File.Exists(imgPath))
                    {
                        reportParameters[nIndex] = new ReportParameter(repParamCol[nIndex].Name, imgPath);
                        useDefault = false;
                    }
                }

                if (useDefault)
                {
                    reportParameters[nIndex] = new ReportParameter(repParamCol[nIndex].Name, String.Empty);
                }
            }

            // Receives the ReportInfo source info on the extended path and an empty string on the
            // plain path.
            nIndex = repParamCol.IndexOf(repParamCol[REP_PARAM_LOCATION_INFO]);
            if (nIndex != -1)
            {
                reportParameters[nIndex] = new ReportParameter(repParamCol[nIndex].Name, sourceInfo);
            }
        }

        /// <summary>
        /// This function will clean up isolation storage
        /// </summary>
        private void CleanUpIsolationStorage()
        {
            // Clean up IsolatedStorage
            String isolatedStoragePath = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData);
            // Searches the IsolatedStorage folder under local application data, including all
            // subfolders.
            isolatedStoragePath = Path.Combine(isolatedStoragePath, "IsolatedStorage");

            if (Directory.Exists(isolatedStoragePath))
            {
                // Only files matching the ReportPageTempFile- prefix are considered.
                String[] tempFilesList = Directory.GetFiles(isolatedStoragePath, "ReportPageTempFile-*", SearchOption.AllDirectories);

                foreach (String fileName in tempFilesList)
                {
                    // Deletes files last written before midnight today, so files from the current
                    // day are kept; for example, a file written yesterday at 23:59 goes, one
                    // written today at 00:01 stays. Exceptions from File.Delete are not caught
                    // here and reach Dispose.
                    if (File.GetLastWriteTime(fileName) < DateTime.Today)
                    {
                        File.Delete(fileName);
                    }
                }
            }
        }

        /// <summary>
        /// Returns false when the viewer toolbar has no "export" drop-down, leaving CSV export off.
        /// Otherwise it hooks the drop-down so the CSV entry is added when the menu first opens.
        /// </summary>
        private Boolean InitializeCSVExport()
        {
            ToolStripDropDownButton menu = ToolStrip.Items["export"] as ToolStripDropDownButton;
            // Captured once here and used later inside the handler, when the menu opens.
            RenderingExtension[] renderingExtensions = reportViewer.LocalReport.ListRenderingExtensions();

            if (menu != null)
            {
                menu.DropDownOpened +=
                    delegate(object sender, EventArgs e)
                    {
                        ToolStripDropDownButton rpt_menu = sender as ToolStripDropDownButton;
                        if (rpt_menu == null)
                        {
                            return;
                        }

                        // The handler runs on every opening, so the search by text keeps the CSV
                        // entry from being added twice.
                        Boolean found = false;

                        foreach (ToolStripItem item in rpt_menu.DropDownItems)
                        {
                            if (item.Text == Translation.PrnRptExportCSV)
                            {
                                found = true;
                                break;
                            }
                        }

                        if (!found)
                        {
                            ToolStripMenuItem export_menu = new ToolStripMenuItem(Translation.PrnRptExportCSV);
                            // The entry carries the first rendering extension in its Tag.
                            export_menu.Tag = renderingExtensions[0];
                            // The click goes to RepotExport_Handler, which checks the text again
                            // before writing the CSV file.
                            export_menu.Click += RepotExport_Handler;
                            rpt_menu.DropDownItems.Add(export_menu);
                        }
                    };

                return true;
            }

            return false;
        }

        /// <summary>
        /// Returns the first highlighted entry of the export drop-down, or null when none is
        /// selected; the export handler uses it to tell whether the CSV entry was clicked.
        /// </summary>
        private ToolStripMenuItem GetSelectedExportEntry(ToolStripDropDownButton exportButton)
        {
            foreach (ToolStripItem item in exportButton.DropDownItems)
            {
                if (item.Selected)
                {
                    return (item as ToolStripMenuItem);
                }
            }

            return null;
        }

        /// <summary>
        /// Depth-first search that returns the control itself when it is of type T, else the first
        /// match among its children in order, or null.
        /// </summary>
        private T FindControl<T>(Control control) where T: Control
        {
            if (control == null)
            {
                return null;
            }

            if (control is T)
            {
                return control as T;
            }

            foreach (Control c1 in control.Controls)
            {
                T control2 = FindControl<T>(c1);
                if (control2 != null) return control2;
            }

            return null;
        }

        private ToolStrip ToolStrip
        {
            // Searched again on each access; returns the first ToolStrip found inside the viewer's
            // control tree.
            get { return FindControl<ToolStrip>(reportViewer); }
        }

        private void ExportToCSVFile()
        {
            // Nothing to write when the report was not the frames report or holds no frames.
            if (m_csvFrames == null || m_csvFrames.Length == 0)
            {
                return;
            }

            SaveFileDialog setFileDlg = null;

            try
            {
                setFileDlg = new SaveFileDialog();
                setFileDlg.RestoreDirectory = true;
                setFileDlg.AddExtension = true;
                setFileDlg.DefaultExt = REP_EXPORT_CSV_EXTENSION;
                setFileDlg.CheckFileExists = false;
                setFileDlg.ValidateNames = true;
                if (this.m_reportInfo != null)
                {
                    setFileDlg.InitialDirectory = this.m_reportInfo.ExportPath;
                    // For example, a screen title "Frames.view" gives "Frames_<timestamp>.csv",
                    // built from the title without its extension and the configured timestamp.
                    setFileDlg.FileName = String.Format("{0}_{1}.{2}", Path.GetFileNameWithoutExtension(m_reportInfo.ScreenTitle), TorsaZoConfiguration.TimeStampForFileName, REP_EXPORT_CSV_EXTENSION);
                }
                setFileDlg.Filter = ReportResources.PrnRptCSVFilter;

                // The dialog is owned by the viewer; a cancel or an empty name writes nothing.
                if (setFileDlg.ShowDialog(this.reportViewer) == DialogResult.OK)
                {
                    if (String.IsNullOrEmpty(setFileDlg.FileName) == false)
                    {
                        SaveToCSVFile(setFileDlg.FileName);
                    }
                }
            }
            finally
            {
                if (setFileDlg != null)
                {
                    ((IDisposable)setFileDlg).Dispose();
                }

                setFileDlg = null;

                // The dialog is disposed and a full collection and finalizer pass are forced
                // whether or not the dialog succeeded.
                GC.Collect();
                GC.WaitForPendingFinalizers();
            }
        }

        private void SaveToCSVFile(String csvFile)
        {
            try
            {
                // FileMode.Create replaces an existing file of the same name.
                using (StreamWriter writer = new StreamWriter(new FileStream(csvFile, FileMode.Create, FileAccess.Write, FileShare.Write)))
                {
                    // Writes one translated header row, then one comma-separated row per frame
                    // with the same seven fields in the same order.
                    writer.WriteLine(String.Format("{0},{1},{2},{3},{4},{5},{6}", ReportResources.PrnRptExportCSVFrameNumberHeaderTxt, ReportResources.PrnRptExportCSVTimeStampHeaderTxt,
                        ReportResources.PrnRptExportCSVAddressHeaderTxt, ReportResources.PrnRptExportCSVProtocoHeaderTxt, ReportResources.PrnRptExportCSVPrimitiveHeaderTxt,
                        ReportResources.PrnRptExportCSVServiceHeaderTxt, ReportResources.PrnRptExportCSVDataHeaderTxt));

                    foreach (IPrintFrame item in m_csvFrames)
                    {
                        writer.WriteLine(String.Format("{0},{1},{2},{3},{4},{5},{6}", item.FrameNumber, item.TimeStamp, item.Address, item.Protocol, item.Primitive, item.Service, item.Data));
                    }

                    writer.Close();
                }
            }
            catch (Exception ex)
            {
                // Write failures are logged and shown in a message box instead of being thrown to
                // the menu handler.
                m_logger.Publish(ex, ExceptionTraceLevel.Warning, TraceClass.BCTraceApplicationLevel);
                MessageBox.Show(ex.Message, ReportResources.PrnRptAborted, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        #endregion

        #region Event handlers
        private void PrintReportForm_Load(object sender, EventArgs e)
        {
            // Layout is suspended while the display mode or refresh is applied, then resumed
            // without forcing a layout pass.
            this.reportViewer.SuspendLayout();

            // Provide data to the report and refresh the view of the report
            if (m_displayMode == DisplayMode.PrintLayout)
            {
                // Print layout is shown at a fixed 100 percent zoom; any other mode gets a normal
                // refresh.
                this.reportViewer.SetDisplayMode(DisplayMode.PrintLayout);
                this.reportViewer.ZoomPercent = 100;
            }
            else
            {
                this.reportViewer.RefreshReport();
            }

            this.reportViewer.ResumeLayout(false);
        }

        protected override void OnClosing(CancelEventArgs e)
        {
            // Base handlers run first; the cleanup below then releases the bound data.
            base.OnClosing(e);

            // Clear the data to not have any memory leak in data set
            if (m_csvFrames != null)
            {
                // In the frames report this is the same array that is bound as the data source, so
                // its entries are nulled.
                System.Array.Clear(m_csvFrames, 0, m_csvFrames.Length);  
            }

            foreach (ReportDataSource reportDataSource in reportViewer.LocalReport.DataSources)
            {
                if (reportDataSource.Value is Array)
                {
                    // The cast succeeds for arrays of reference types; any other array gives null
                    // and is only detached.
                    Object[] array = reportDataSource.Value as Object[];
                    if (array != null)
                    {
                        Array.Clear(array, 0, array.Length);
                        // Resize swaps the local variable for a new empty array; the data source's
                        // Value is then set to null anyway.
                        Array.Resize(ref array, 0);
                    }

                    reportDataSource.Value = array;
                }

                reportDataSource.Value = null;
            }

            // Removing the sources and clearing, resetting and refreshing the viewer leaves it
            // with no report data attached.
            reportViewer.LocalReport.DataSources.Clear();
			reportViewer.Clear();
            reportViewer.Reset();
            reportViewer.RefreshReport();
        }

        /// <summary>
        /// Gives each subreport the main report's data sources with the names it asks for, so every
        /// such name must have been added by a refresh method.
        /// </summary>
        private void LocalReport_SubreportProcessing(object sender, SubreportProcessingEventArgs e)
        {
            for (Int32 i = 0; i < e.DataSourceNames.Count; i++)
            {
                e.DataSources.Add(reportViewer.LocalReport.DataSources[e.DataSourceNames[i]]);
            }
        }

        /// <summary>
        /// Checks in order: a CSV menu click, the Excel row limit for frames, then the export-path
        /// redirect; anything else proceeds as the viewer's own export.
        /// </summary>
        private void reportViewerFrames_ReportExport(object sender, ReportExportEventArgs e)
        {
            try
            {
                if (m_hasCSV)
                {
                    ToolStripMenuItem menuSelectedByUser = GetSelectedExportEntry(ToolStrip.Items["export"] as ToolStripDropDownButton);
                    if (menuSelectedByUser != null)
                    {
                        if (menuSelectedByUser.Text == Common.Resources.Translation.PrnRptExportCSV)
                        {
                            // The viewer's export is cancelled when the CSV entry is highlighted,
                            // because RepotExport_Handler writes that file itself.
                            e.Cancel = true;
                            return;
                        }
                    }

                    // For example, 70,000 frames exported to Excel show the limit message and
                    // cancel; 65,535 frames pass.
                    if (m_csvFrames.Length > 0xFFFF)
                    {
                        if (e.Extension.Name == "Excel")
                        {
                            MessageBox.Show(ReportResources.PrnRptExcelLimitExceeded, ReportResources.PrnRptAborted, MessageBoxButtons.OK, MessageBoxIcon.Error);
                            e.Cancel = true;
                            return;
                        }
                    }
                }

                // With a configured export path, the viewer's own export is cancelled and repeated
                // through the path-aware handler.
                if (m_reportInfo != null && m_reportInfo.ExportPath != "")
                {
                    e.Cancel = true;

                    // async the handling of the call to let the user select the file
                    ReportExportOnPath asyncRep = new ReportExportOnPath(ReportExportOnPathHandler);
                    // The delegate runs on another thread, so this event handler returns first;
                    // ReportExportOnPathHandler then marshals itself back onto the viewer's
                    // thread.
                    asyncRep.BeginInvoke(e, this.m_reportInfo, null, null);
                    return;
                }
            }
            catch (Exception ex)
            {
                m_logger.Publish(ex, ExceptionTraceLevel.Warning, TraceClass.BCTraceApplicationLevel);
            }
        }

        /// <summary>
        /// Reacts only to the CSV entry added by InitializeCSVExport; errors are logged, not shown.
        /// </summary>
        private void RepotExport_Handler(object sender, EventArgs e)
        {
            try
            {
                ToolStripItem item = sender as ToolStripItem;
                if (item.Text == Translation.PrnRptExportCSV)
                {
                    ExportToCSVFile();
                }
            }
            catch (Exception ex)
            {
                m_logger.Publish(ex, ExceptionTraceLevel.Warning, TraceClass.BCTraceApplicationLevel);
            }
        }

        private void ReportExportOnPathHandler(ReportExportEventArgs e, ReportInfo reportInfo)
        {
            // When called from the asynchronous start, it re-enters itself synchronously on the
            // viewer's thread before touching any dialog or control.
            if (reportViewer.InvokeRequired)
            {
                ReportExportOnPath asyncRep = new ReportExportOnPath(ReportExportOnPathHandler);
                reportViewer.Invoke(asyncRep, e, reportInfo);
                return;
            }

            // Any extension whose name is not "Excel" is saved with the PDF extension and filter.
            String extension = e.Extension.Name == "Excel" ? REP_EXPORT_EXCEL_EXTENSION : REP_EXPORT_PDF_EXTENSION;
            reportViewer.Show();

            try
            {
                SaveFileDialog setFileDlg = null;

                try
                {
                    // Cleared before the dialog, so a cancelled dialog leaves no file name and
                    // nothing is rendered.
                    m_saveFileName = null;
                    setFileDlg = new SaveFileDialog();
                    setFileDlg.RestoreDirectory = true;
                    setFileDlg.AddExtension = true;
                    setFileDlg.DefaultExt = extension;
                    setFileDlg.CheckFileExists = false;
                    setFileDlg.ValidateNames = true;
                    setFileDlg.InitialDirectory = reportInfo.ExportPath;
                    // For example, screen title "Overview.rpt" with an Excel export gives
                    // "Overview_<timestamp>.xls" in the export path.
                    setFileDlg.FileName = String.Format("{0}_{1}.{2}", Path.GetFileNameWithoutExtension(reportInfo.ScreenTitle), TorsaZoConfiguration.TimeStampForFileName, extension.ToLower());

                    switch (extension.ToLower())
                    {
                        case REP_EXPORT_EXCEL_EXTENSION:  setFileDlg.Filter = ReportResources.PrnRptExcelFilter; break;
                        case REP_EXPORT_PDF_EXTENSION:    setFileDlg.Filter = ReportResources.PrnRptPdfFilter;                    break;
                    }

                    if (setFileDlg.ShowDialog(this.reportViewer) == DialogResult.OK)
                    {
                        m_saveFileName = setFileDlg.FileName;
                    }
                }
                finally
                {
                    if (setFileDlg != null)
                    {
                        ((IDisposable)setFileDlg).Dispose();
                    }

                    setFileDlg = null;

                    // The dialog is disposed and a collection is forced even if showing it failed.
                    GC.Collect();
                    GC.WaitForPendingFinalizers();
                }

                reportViewer.Focus();

                // Rendering happens in OnGenerateContentTask under a WaitingForm, which reads the
                // saved event args and file name from fields.
                if (String.IsNullOrEmpty(m_saveFileName) == false)
                {
                    m_repExportEventArgs = e;
					// Create waiting dialog and call worker process
                    WaitingForm wait = new WaitingForm(ReportResources.PrnRptSavingContentMsg, ReportResources.PrnRptSavingWaitMsg, ReportResources.BtnAbortText, BrandingSettings.Instance.GetBrandingLanguage().Icon, ReportImages.bc_logo, 100, WaitingControlSelected.Progress);
                    wait.WaitingProc += OnGenerateContentTask;
                    bool result = wait.Start();
                    Application.DoEvents();
                }
            }
            catch (Exception eEx)
            {
                MessageBox.Show(eEx.Message, ReportResources.PrnRptAborted, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Reports progress at 50, renders the report with the chosen extension and device info,
        /// then reports 75 and writes the bytes to the chosen file.
        /// </summary>
        protected void OnGenerateContentTask(object sender, WaitingEventArgs e)
        {
            try
            {
                // report progress
                e.BkgWorkerTask.ReportProgress(50);
                string mimeType;
                string encoding;
                string extension;
                string[] streams;
                Warning[] warnings;

                var bytes = reportViewer.LocalReport.Render(m_repExportEventArgs.Extension.Name, m_repExportEventArgs.DeviceInfo, out mimeType, out encoding, out extension, out streams, out warnings);
                // report progress
                if (e.IsAbort) return;
                e.BkgWorkerTask.ReportProgress(75);

                // Save file
                System.IO.File.WriteAllBytes(this.m_saveFileName, bytes);
            }
            catch (Exception ex)
            {
                // On failure it logs, reports 100, and shows the message through
                // reportViewer.Invoke.
                m_logger.Publish(ex, ExceptionTraceLevel.Warning, TraceClass.BCTraceApplicationLevel);
                e.BkgWorkerTask.ReportProgress(100);
                reportViewer.Invoke(new MethodInvoker(delegate { MessageBox.Show(ex.Message, ReportResources.PrnRptAborted, MessageBoxButtons.OK, MessageBoxIcon.Error); }));
            }
        }

        /// <summary>
        /// Hides the close box while rendering, and sets the non-public m_isVisible field of each
        /// rendering extension so that only the Excel and PDF exports are visible; names are
        /// compared in lower case.
        /// </summary>
        private void reportViewer_RenderingBegin(object sender, CancelEventArgs e)
        {
            this.ControlBox = false;
            RenderingExtension[] rpt_re = reportViewer.LocalReport.ListRenderingExtensions();
            foreach (RenderingExtension re in rpt_re)
            {
                FieldInfo fieldInfo = re.GetType().GetField("m_isVisible", BindingFlags.NonPublic | BindingFlags.Instance);
                if (re.Name.ToLower() == "excel" || re.Name.ToLower()== REP_EXPORT_PDF_EXTENSION)
                {
                    fieldInfo.SetValue(re, true);
                }
                else
                {
                    fieldInfo.SetValue(re, false);
                }
            }
        }
        /// <summary>
        /// Restores the close box hidden during rendering and hooks the export drop-down. Each
        /// completed rendering adds the hook again; the handler leaves already renamed or hidden
        /// items as they are, so running it several times gives the same menu.
        /// </summary>
        private void reportViewer_RenderingComplete(object sender, RenderingCompleteEventArgs e)
        {
            this.ControlBox = true;
            ToolStripDropDownButton rpt_menu = ToolStrip.Items["export"] as ToolStripDropDownButton;

            if (rpt_menu != null)
            {
                rpt_menu.DropDownOpening += new EventHandler(selectedItem_DropDownOpening);
            }
        }

        /// <summary>
        /// Renames the "PDF" entry and hides the "Word" entry each time the export menu opens.
        /// </summary>
        private void selectedItem_DropDownOpening(object sender, EventArgs e)
        {
            ToolStripDropDownButton btn = sender as ToolStripDropDownButton;
            foreach (ToolStripItem item in btn.DropDownItems)
            {
                if (item.Text == "PDF")
                {
                    item.Text = "Acrobat (PDF) file";
                }
                else if (item.Text == "Word")
                {
                    item.Visible = false;
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            // The viewer is disposed before its temp files are deleted from isolated storage.
            if (disposing && this.reportViewer != null)
            {
                this.reportViewer.Dispose();
                this.CleanUpIsolationStorage();
            }
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);

            // Suppresses finalization of both the viewer and the form once disposal has run.
            GC.SuppressFinalize(this.reportViewer);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Wires the viewer's three rendering and export events and the form's Load. The form
        /// starts without a close box, which RenderingComplete turns on after the first rendering.
        /// </summary>
        private void InitializeComponent()
        {
            this.reportViewer = new ReportViewer();
            this.SuspendLayout();
            // 
            // reportViewer
            // 
            this.reportViewer.AutoScroll = true;
            this.reportViewer.AutoSize = true;
            this.reportViewer.Dock = DockStyle.Fill;
            this.reportViewer.LocalReport.ReportEmbeddedResource = "";
            this.reportViewer.Location = new Point(0, 0);
            this.reportViewer.Margin = new Padding(8);
            this.reportViewer.Name = "reportViewer";
            this.reportViewer.PromptAreaCollapsed = true;
            this.reportViewer.Size = new Size(1016, 708);
            this.reportViewer.TabIndex = 0;
            this.reportViewer.RenderingComplete += new RenderingCompleteEventHandler(reportViewer_RenderingComplete);
            this.reportViewer.RenderingBegin += new CancelEventHandler(reportViewer_RenderingBegin);
            this.reportViewer.ReportExport += new ExportEventHandler(this.reportViewerFrames_ReportExport);
            // 
            // PrintReportForm
            // 
            this.AutoScaleMode = AutoScaleMode.Inherit;
            this.ClientSize = new Size(1016, 708);
            this.ControlBox = false;
            this.Controls.Add(this.reportViewer);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Name = "PrintReportForm";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "PrintReportForm";
            this.Load += new EventHandler(this.PrintReportForm_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        #region Variables
        /// <summary>
        /// Container for designer components, disposed with the form when not null.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// The single viewer docked over the whole client area; every report, toolbar and export
        /// method works through it.
        /// </summary>
        private ReportViewer reportViewer;
        #endregion
    }
}
