/*
 * Provides static entry points for the project tree's actions: editing filter, trigger and search
 * settings through modal forms, importing GSD files, and opening the report settings dialog. The
 * settings actions share one pattern. They obtain a settings object (the last used one for a new
 * file, or one read from an existing file), build the form, continue only if Initialize succeeds,
 * and save only when the dialog returns OK. The GSD import parses each chosen file and copies it
 * into TorsaZoConfiguration.GsdsRootPath. It then passes the copied file names to the slave
 * database update, which re-parses each copy, reads the entry stored for its ident number, and
 * rewrites that entry when any field differs. Parse and copy failures are published to the class
 * logger as warnings rather than thrown.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using TorsaZo.Configuration;
using TorsaZo.Configuration.Definitions;
using TorsaZo.Core;
using TorsaZo.Core.Viewers;
using TorsaZo.Logger;
using TorsaZo.Resources;
using TorsaZo.Utils.Helpers;
using Calrito.Controls;

namespace TorsaZo.DockContents
{
    internal class ProjectTreeViewController
    {
        #region Fields
        /// <summary>
        /// Shared by every method here; parse, copy and directory failures in the GSD import are
        /// published through it at warning level.
        /// </summary>
        private static readonly ExceptionPublisher m_logger = new ExceptionPublisher(typeof(ProjectTreeViewController));
        #endregion

        #region Filter
        /// <summary>
        /// Passes default.fil to GetLastUsedFilter to seed the new filter; when that returns null
        /// the method does nothing and no dialog is shown.
        /// </summary>
        public static void AddNewFilterFile()
        {
            FilterSettings filterSettings = FilterSettings.GetLastUsedFilter("default.fil");
            if (filterSettings != null)
            {
                // Add mode receives no file path, unlike the Edit constructor used in
                // EditFilterFile.
                using (Core.Settings.FilterSettingsForm filterSettingsForm = new Core.Settings.FilterSettingsForm(filterSettings, Core.Forms.EditMode.Add))
                {
                    // The dialog is shown only when Initialize reports success; otherwise the
                    // using block just disposes the form.
                    if (filterSettingsForm.Initialize())
                    {
                        if (filterSettingsForm.ShowDialog() == DialogResult.OK)
                        {
                            // Saving happens only on OK; Cancel or closing the dialog discards the
                            // edits.
                            filterSettingsForm.SaveToFilterFile();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Edits an existing filter file. A null argument, a file missing on disk or a null result
        /// from ReadData each make this a no-op.
        /// </summary>
        public static void EditFilterFile(TorsaZoFile filterFile)
        {
            if (filterFile != null && filterFile.FileInfo.Exists)
            {
                FilterSettings filterSettings = FilterSettings.ReadData(filterFile.FileInfo.FullName);
                if (filterSettings != null)
                {
                    // The full path is passed along with Edit mode, so the form has the location
                    // of the file being edited.
                    using (Core.Settings.FilterSettingsForm filterSettingsForm = new Core.Settings.FilterSettingsForm(filterSettings, filterFile.FileInfo.FullName, Core.Forms.EditMode.Edit))
                    {
                        if (filterSettingsForm.Initialize())
                        {
                            if (filterSettingsForm.ShowDialog() == DialogResult.OK)
                            {
                                filterSettingsForm.SaveToFilterFile();
                            }
                        }
                    }
                }
            }
        }
        #endregion

        #region Trigger
        /// <summary>
        /// Same flow as AddNewFilterFile with trigger settings seeded through default.tri. Null
        /// settings, a failed Initialize or a non-OK result leave nothing saved.
        /// </summary>
        public static void AddNewTriggerFile()
        {
            TriggerSettings triggerSettings = TriggerSettings.GetLastUsedTrigger("default.tri");
            if (triggerSettings != null)
            {
                using (Core.Settings.TriggerSettingsForm triggerSettingsForm = new Core.Settings.TriggerSettingsForm(triggerSettings, Core.Forms.EditMode.Add))
                {
                    if (triggerSettingsForm.Initialize())
                    {
                        if (triggerSettingsForm.ShowDialog() == DialogResult.OK)
                        {
                            triggerSettingsForm.SaveToTriggerFile();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Same guards as EditFilterFile: the file must be non-null and exist, and ReadData must
        /// return settings, before the form opens on its full path.
        /// </summary>
        public static void EditTriggerFile(TorsaZoFile triggerFile)
        {
            if (triggerFile != null && triggerFile.FileInfo.Exists)
            {
                TriggerSettings triggerSettings = TriggerSettings.ReadData(triggerFile.FileInfo.FullName);
                if (triggerSettings != null)
                {
                    Core.Settings.TriggerSettingsForm triggerSettingsForm = new Core.Settings.TriggerSettingsForm(triggerSettings, triggerFile.FileInfo.FullName, Core.Forms.EditMode.Edit);
                    if (triggerSettingsForm.Initialize())
                    {
                        if (triggerSettingsForm.ShowDialog() == DialogResult.OK)
                        {
                            triggerSettingsForm.SaveToTriggerFile();
                        }
                    }
                }
            }
        }
        #endregion

        #region Search
        /// <summary>
        /// Search counterpart of AddNewFilterFile, seeded with default.srch; SaveToSearchFile runs
        /// only after Initialize succeeds and the dialog returns OK.
        /// </summary>
        public static void AddNewSearchFile()
        {
            SearchSettings searchSettings = SearchSettings.GetLastUsedSearch("default.srch");
            if (searchSettings != null)
            {
                using (Core.Settings.SearchSettingsForm searchSettingsForm = new Core.Settings.SearchSettingsForm(searchSettings, Core.Forms.EditMode.Add))
                {
                    if (searchSettingsForm.Initialize())
                    {
                        if (searchSettingsForm.ShowDialog() == DialogResult.OK)
                        {
                            searchSettingsForm.SaveToSearchFile();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Search counterpart of EditFilterFile: the settings are read from the file's full path,
        /// and that same path is handed to the form in Edit mode.
        /// </summary>
        public static void EditSearchFile(TorsaZoFile searchFile)
        {
            if (searchFile != null && searchFile.FileInfo.Exists)
            {
                SearchSettings searchSettings = SearchSettings.ReadData(searchFile.FileInfo.FullName);
                if (searchSettings != null)
                {
                    using (Core.Settings.SearchSettingsForm searchSettingsForm = new Core.Settings.SearchSettingsForm(searchSettings, searchFile.FileInfo.FullName, Core.Forms.EditMode.Edit))
                    {
                        if (searchSettingsForm.Initialize())
                        {
                            if (searchSettingsForm.ShowDialog() == DialogResult.OK)
                            {
                                searchSettingsForm.SaveToSearchFile();
                            }
                        }
                    }
                }
            }
        }
        #endregion

        #region GSD
        /// <summary>
        /// Sorts each picked file into one of three lists. These are: already present in
        /// GsdsRootPath (compared by file name only), imported, or rejected because parsing failed
        /// or the ident number is negative. A file whose directory creation or copy throws is
        /// logged and lands in no list. The slave database is then updated for the imported names,
        /// and one information box summarizes the lists.
        /// </summary>
        public static void ImportGsd()
        {
            using (OpenFileDialog openFileDialog = new OpenFileDialog())
            {
                openFileDialog.RestoreDirectory = true;
                openFileDialog.Title = Translation.PrjTabOfdImportGSDTitle;
                openFileDialog.Filter = Translation.PrjTabOfdImportGSDFilter;
                openFileDialog.Multiselect = true;
                // FileOk fires before the dialog closes and can cancel it, so the folder check
                // below runs while the user can still pick again.
                openFileDialog.FileOk += new System.ComponentModel.CancelEventHandler(OnImportGS_FileOk);
                if (openFileDialog.ShowDialog() == DialogResult.OK)
                {
                    string[] asFileNamesSelected = openFileDialog.FileNames;
                    List<string> fileNamesImported = new List<string>();
                    List<string> fileNamesPNOZero = new List<string>();
                    List<string> fileNamesExists = new List<string>();

                    for (int i = 0; i < asFileNamesSelected.Length; i++)
                    {
                        // Destination is the GSD root plus the bare file name, so two sources with
                        // the same name in different folders collide: the first is copied, the
                        // second is reported as existing.
                        string sCopyPath = System.IO.Path.Combine(TorsaZoConfiguration.GsdsRootPath, System.IO.Path.GetFileName(asFileNamesSelected[i]));
                        if (!System.IO.File.Exists(sCopyPath))
                        {
                            try
                            {
                                // Created inside the try, so a failure here is logged for this
                                // file and the loop moves on to the next.
                                if (!System.IO.Directory.Exists(TorsaZoConfiguration.GsdsRootPath))
                                {
                                    System.IO.Directory.CreateDirectory(TorsaZoConfiguration.GsdsRootPath);
                                }
                                GsdStationInfo gsdStationInfo = new GsdStationInfo();
                                // Parsing uses the source path from the dialog, before any copy
                                // exists; only a successful parse with ident number 0 or above is
                                // copied.
                                if (ReadSlaveDbInfoFromGsdFile(asFileNamesSelected[i], gsdStationInfo) && gsdStationInfo.m_iIdentNo >= 0)
                                {
                                    System.IO.File.Copy(asFileNamesSelected[i], sCopyPath);
                                    // Only the file name is kept, because the later slave database
                                    // update resolves non-rooted names against GsdsRootPath, where
                                    // the copy now lives.
                                    fileNamesImported.Add(System.IO.Path.GetFileName(asFileNamesSelected[i]));
                                }
                                else
                                {
                                    // Reached when ReadSlaveDbInfoFromGsdFile returned false or
                                    // the ident number is negative; the file is not copied.
                                    fileNamesPNOZero.Add(System.IO.Path.GetFileName(asFileNamesSelected[i]));
                                }
                            }
                            catch (Exception exception)
                            {
                                m_logger.Publish(exception, ExceptionTraceLevel.Warning, TraceClass.BCTraceApplicationLevel);
                            }
                        }
                        else
                        {
                            fileNamesExists.Add(System.IO.Path.GetFileName(asFileNamesSelected[i]));

                        }
                    }
                    // Runs after the loop, so every name resolves to a copy already in the GSD
                    // root.
                    UpdateSlaveDbIni(fileNamesImported);

                    // Sections appear in a fixed order (existing, imported, rejected), each only
                    // when its list is non-empty. Names are joined with a quote, comma, space,
                    // quote separator, so a.gsd and b.gsd become a.gsd", "b.gsd before going into
                    // the translated format.
                    System.Text.StringBuilder stringBuilder = new System.Text.StringBuilder();
                    if (fileNamesExists.Count != 0)
                    {
                        stringBuilder.Append(Translation.PrjTabMsgGSDAlreadyExistsFormat(string.Join("\", \"", fileNamesExists.ToArray())));
                        stringBuilder.Append("\n\n");
                    }
                    if (fileNamesImported.Count != 0)
                    {
                        stringBuilder.Append(Translation.PrjTabMsgGSDImportFormat(string.Join("\", \"", fileNamesImported.ToArray())));
                        stringBuilder.Append("\n\n");
                    }
                    if (fileNamesPNOZero.Count != 0)
                    {
                        stringBuilder.Append(Translation.PrjTabMsgWrongPNOFormat(string.Join("\", \"", fileNamesPNOZero.ToArray())));
                    }
                    MessageBox.Show(stringBuilder.ToString(), Translation.MsgInfoCaption, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
        }

        /// <summary>
        /// Shows an information message and cancels the dialog when the directory of FileName (the
        /// first selection when several are chosen) equals GsdsRootPath as a string.
        /// </summary>
        private static void OnImportGS_FileOk(object sender, System.ComponentModel.CancelEventArgs e)
        {
            OpenFileDialog openFileDialog = sender as OpenFileDialog;
            if (openFileDialog != null && System.IO.Path.GetDirectoryName(openFileDialog.FileName) == TorsaZoConfiguration.GsdsRootPath)
            {
                MessageBox.Show(Translation.PrjTabMsgGSDInvalidFolder, Translation.MsgInfoCaption, MessageBoxButtons.OK, MessageBoxIcon.Information);
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Applies UpdateSlaveDbIniFromGsdFile to each name in order; an empty list does nothing.
        /// </summary>
        private static void UpdateSlaveDbIni(List<string> Files)
        {
            foreach (string File in Files)
            {
                UpdateSlaveDbIniFromGsdFile(File);
            }
        }

        /// <summary>
        /// Holds one slave database entry, either parsed from a GSD file or read back from the
        /// database, so the two can be compared field by field.
        /// </summary>
        public class GsdStationInfo
        {
            public int m_iIdentNo;
            public string m_sGsdFileName;
            public int m_iSlaveFamily;
            public string m_sVendorName;
            public string m_sModelName;
            public string m_sBitmapDevice;
            public string m_sBitmapDiag;
            public string m_sBitmapSF;
            /// <summary>
            /// Compares all eight fields, with strings compared by content; used to skip rewriting
            /// an entry that already matches. It overloads rather than overrides object.Equals.
            /// </summary>
            public Boolean Equals(GsdStationInfo gsdInfoOther)
            {
                if (m_iIdentNo != gsdInfoOther.m_iIdentNo) return false;
                if (m_sGsdFileName != gsdInfoOther.m_sGsdFileName) return false;
                if (m_iSlaveFamily != gsdInfoOther.m_iSlaveFamily) return false;
                if (m_sVendorName != gsdInfoOther.m_sVendorName) return false;
                if (m_sModelName != gsdInfoOther.m_sModelName) return false;
                if (m_sBitmapDevice != gsdInfoOther.m_sBitmapDevice) return false;
                if (m_sBitmapDiag != gsdInfoOther.m_sBitmapDiag) return false;
                if (m_sBitmapSF != gsdInfoOther.m_sBitmapSF) return false;
                return true;
            }
        }

        /// <summary>
        /// Reads a leading integer: an optional '-' as the very first character, then digits, with
        /// spaces skipped anywhere and the scan stopping at any other character. For example "-4
        /// 2x" gives 4, then 42, stops at x and returns -42. "" and "-" return 0, and " -5" returns
        /// 0 because the space is skipped and '-' then ends the scan.
        /// </summary>
        public static int StringToInt(String s)
        {
            Int32 iLength = s.Length;
            Int32 iMagnitude = 0;
            Int32 iMultiplier = 0;
            Int32 iCr = 0;
            Boolean bSign = false;
            Int32 iStart = 0;

            if (iLength == 0) return iCr;

            if (s[0] == '-')
            {
                bSign = true;
                iStart = 1;
            }

            for (iMagnitude = iStart; iMagnitude < iLength; iMagnitude++)
            {
                if (s[iMagnitude] == ' ') continue;
                if ((s[iMagnitude] >= '0') && (s[iMagnitude] <= '9'))
                {
                    iCr = s[iMagnitude] - '0';
                    // On the first digit iMultiplier is still 0, so this multiply has no effect;
                    // afterwards it shifts the accumulated value one decimal place.
                    if (iMagnitude > 0) iMultiplier = iMultiplier * 10;
                    iMultiplier = iMultiplier + iCr;
                }
                else
                {
                    break;
                }
            }

            if (bSign) iMultiplier = -1 * iMultiplier;
            return iMultiplier;
        }

        /// <summary>
        /// Parses the copied GSD file, reads the current database entry for its ident number, and
        /// writes the parsed values only when the two differ. A missing entry leaves gsdInfoSlaveDb
        /// at its defaults, so a successfully parsed file differs from it and gets written.
        /// </summary>
        private static void UpdateSlaveDbIniFromGsdFile(string fileName)
        {
            GsdStationInfo gsdInfoFile = new GsdStationInfo();
            GsdStationInfo gsdInfoSlaveDb = new GsdStationInfo();

            // The result is ignored; after a failed parse gsdInfoFile keeps its default values,
            // starting with ident number 0.
            ReadSlaveDbInfoFromGsdFile(fileName, gsdInfoFile);
            ReadSlaveDbInfo(gsdInfoFile.m_iIdentNo, gsdInfoSlaveDb);
            // The ident number check keeps negative values out of the UInt16 cast in
            // WriteGsdInfoToSlaveDbIni.
            if (!gsdInfoSlaveDb.Equals(gsdInfoFile) && gsdInfoFile.m_iIdentNo >= 0)
            {
                WriteGsdInfoToSlaveDbIni(gsdInfoFile);
            }
        }

        /// <summary>
        /// Fills gsdInfo from a parsed GSD file and returns true, or publishes the exception and
        /// returns false, possibly with gsdInfo partly filled. A non-rooted name is resolved
        /// against GsdsRootPath, which is how the bare names from ImportGsd reach their copies.
        /// </summary>
        private static Boolean ReadSlaveDbInfoFromGsdFile(string fileName, GsdStationInfo gsdInfo)
        {
            try
            {
                //check, if path of selected file is rooted
                String sFullPath = fileName;
                if (!System.IO.Path.IsPathRooted(sFullPath))
                {
                    sFullPath = System.IO.Path.Combine(TorsaZoConfiguration.GsdsRootPath, System.IO.Path.GetFileName(fileName));
                }
                PARSEGSDLib.IDP_Station oStation;

                pgsd.ParseGsdFileClass oParse = new pgsd.ParseGsdFileClass();
                oStation = oParse.ParseFile2(sFullPath);
                // A station that is not an IDP_Slave leaves oSlave null, so reading SlaveFamily
                // throws and the method returns false through the catch.
                PARSEGSDLib.IDP_Slave oSlave = oStation as PARSEGSDLib.IDP_Slave;

                gsdInfo.m_iIdentNo = oStation.Ident_Number;
                gsdInfo.m_iSlaveFamily = StringToInt(oSlave.SlaveFamily);
                gsdInfo.m_sVendorName = oStation.Vendor_Name;
                // Stores the name as passed rather than sFullPath, so the bare file name from the
                // import is what goes into the database entry.
                gsdInfo.m_sGsdFileName = fileName;
                gsdInfo.m_sModelName = oStation.Model_Name;
                gsdInfo.m_sBitmapDevice = oStation.Bitmap_Device;
                gsdInfo.m_sBitmapDiag = oStation.Bitmap_Diag;
                gsdInfo.m_sBitmapSF = oStation.Bitmap_SF;
                // Empty bitmap entries get defaults before any comparison. Device falls back to
                // default.bmp, and Diag and SF to the possibly defaulted Device bitmap, so three
                // empty entries all become default.bmp.
                if (gsdInfo.m_sBitmapDevice == "")
                {
                    gsdInfo.m_sBitmapDevice = "default.bmp";
                }
                if (gsdInfo.m_sBitmapDiag == "")
                {
                    gsdInfo.m_sBitmapDiag = gsdInfo.m_sBitmapDevice;
                }
                if (gsdInfo.m_sBitmapSF == "")
                {
                    gsdInfo.m_sBitmapSF = gsdInfo.m_sBitmapDevice;
                }
            }
            catch (Exception exception)
            {
                m_logger.Publish(exception, ExceptionTraceLevel.Warning, TraceClass.BCTraceApplicationLevel);
                return false;
            }
            return true;
        }

        private static Boolean ReadSlaveDbInfo(int identNo, GsdStationInfo gsdInfo)
        {
            // Converts to the UInt16 key that SlaveDBFileHelper is called with for every property
            // of the entry.
            UInt16 iIdentNo = (UInt16)identNo;
            string s = SlaveDBFileHelper.ReadProperty(iIdentNo, SlaveDBFileHelper.EntryOption.Gsd); //read PNO;
            // An empty Gsd property counts as no entry for this ident number: false is returned
            // and gsdInfo is left untouched.
            if (s == "")
            {
                return false;
            }
            String sFamily = SlaveDBFileHelper.ReadProperty(iIdentNo, SlaveDBFileHelper.EntryOption.Family);
            gsdInfo.m_iSlaveFamily = StringToInt(sFamily);
            // Copied from the argument rather than read back, so it matches the parsed file's
            // ident number when called from UpdateSlaveDbIniFromGsdFile.
            gsdInfo.m_iIdentNo = identNo;
            gsdInfo.m_sGsdFileName = s;
            gsdInfo.m_sVendorName = SlaveDBFileHelper.ReadProperty(iIdentNo, SlaveDBFileHelper.EntryOption.Vendor); //read Name
            gsdInfo.m_sModelName = SlaveDBFileHelper.ReadProperty(iIdentNo, SlaveDBFileHelper.EntryOption.Model); //read ModelName
            gsdInfo.m_sBitmapDevice = SlaveDBFileHelper.ReadProperty(iIdentNo, SlaveDBFileHelper.EntryOption.Device); //read BitmapDevice
            gsdInfo.m_sBitmapDiag = SlaveDBFileHelper.ReadProperty(iIdentNo, SlaveDBFileHelper.EntryOption.Diag); //read BitmapDiag
            gsdInfo.m_sBitmapSF = SlaveDBFileHelper.ReadProperty(iIdentNo, SlaveDBFileHelper.EntryOption.SF); //read BitmapSF
            return true;
        }

        /// <summary>
        /// Overwrites all seven properties of the entry keyed by the 16-bit ident number; the ident
        /// number is the key and is not written as a property.
        /// </summary>
        private static void WriteGsdInfoToSlaveDbIni(GsdStationInfo gsdInfo)
        {
            UInt16 iIdentNo = (UInt16)gsdInfo.m_iIdentNo;
            SlaveDBFileHelper.WriteProperty(iIdentNo, SlaveDBFileHelper.EntryOption.Family, gsdInfo.m_iSlaveFamily.ToString()); //write family
            SlaveDBFileHelper.WriteProperty(iIdentNo, SlaveDBFileHelper.EntryOption.Vendor, gsdInfo.m_sVendorName); //write Name
            SlaveDBFileHelper.WriteProperty(iIdentNo, SlaveDBFileHelper.EntryOption.Model, gsdInfo.m_sModelName); //write ModelName
            SlaveDBFileHelper.WriteProperty(iIdentNo, SlaveDBFileHelper.EntryOption.Gsd, gsdInfo.m_sGsdFileName); //write PNO
            SlaveDBFileHelper.WriteProperty(iIdentNo, SlaveDBFileHelper.EntryOption.Device, gsdInfo.m_sBitmapDevice); //write BitmapDevice
            SlaveDBFileHelper.WriteProperty(iIdentNo, SlaveDBFileHelper.EntryOption.Diag, gsdInfo.m_sBitmapDiag); //write BitmapDiag
            SlaveDBFileHelper.WriteProperty(iIdentNo, SlaveDBFileHelper.EntryOption.SF, gsdInfo.m_sBitmapSF); //write BitmapSF
        }
        #endregion

        #region Reports
        /// <summary>
        /// Opens the report settings form modally for the given report; the dialog result is not
        /// used.
        /// </summary>
        public static void PrintReport(Core.Reports.ViewerReport report)
        {
            Core.Reports.ReportSettingsForm form = new Core.Reports.ReportSettingsForm(report);
            form.ShowDialog();
        }
        #endregion
    }
}
