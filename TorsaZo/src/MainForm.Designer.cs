using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;

using TorsaZo.Resources;
using TorsaZo.Common.Resources;
using TorsaZo.Core.MultiLanguage;

using Microsoft.Win32;
using WeifenLuo.WinFormsUI.Docking;
using TorsaZo.Utils.Helpers;
using TorsaZo.Configuration;
using Calrito.Controls;

namespace TorsaZo
{
    partial class MainForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// This method is required for Windows Forms designer support
        /// Do not change the contents of this method with the code editor
        /// </summary>
        private void InitializeComponent()
        {
            this.msMain = new System.Windows.Forms.MenuStrip();
            this.tsMenuItemFile = new System.Windows.Forms.ToolStripMenuItem();
            this.tsMenuItemFileOpen = new System.Windows.Forms.ToolStripMenuItem();
            this.tsSeparatorFile1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsMenuItemFileUploadMeasurements = new System.Windows.Forms.ToolStripMenuItem();
            this.tsSeparatorFile2 = new System.Windows.Forms.ToolStripSeparator();
            this.tsMenuItemFileImportGSD = new System.Windows.Forms.ToolStripMenuItem();
            this.tsMenuItemProject = new System.Windows.Forms.ToolStripMenuItem();
            this.tsMenuItemProjectNewProject = new System.Windows.Forms.ToolStripMenuItem();
            this.tsMenuItemProjectOpenProject = new System.Windows.Forms.ToolStripMenuItem();
            this.tsProjectSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsMenuItemProjectCloseProject = new System.Windows.Forms.ToolStripMenuItem();
            this.tsMenuItemProjectDeleteProject = new System.Windows.Forms.ToolStripMenuItem();
            this.tsMenuItemProjectAchiveProject = new System.Windows.Forms.ToolStripMenuItem();
            this.tsProjectSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.tsMenuItemProjectNewNetwork = new System.Windows.Forms.ToolStripMenuItem();
            this.tsSeparatorFile3 = new System.Windows.Forms.ToolStripSeparator();
            this.tsMenuItemFileExit = new System.Windows.Forms.ToolStripMenuItem();
            this.tsMenuItemEdit = new System.Windows.Forms.ToolStripMenuItem();
            this.tsMenuItemEditCut = new System.Windows.Forms.ToolStripMenuItem();
            this.tsMenuItemEditCopy = new System.Windows.Forms.ToolStripMenuItem();
            this.tsMenuItemEditPaste = new System.Windows.Forms.ToolStripMenuItem();
            this.tsSeparatorEdit = new System.Windows.Forms.ToolStripSeparator();
            this.tsMenuItemEditSearch = new System.Windows.Forms.ToolStripMenuItem();
            this.tsMenuItemEditGoTo = new System.Windows.Forms.ToolStripMenuItem();
            this.tsMenuItemMeasurement = new System.Windows.Forms.ToolStripMenuItem();
            this.tsMenuItemMeasurementStartInstMes = new System.Windows.Forms.ToolStripMenuItem();
            this.tsMenuItemMeasurementStart = new System.Windows.Forms.ToolStripMenuItem();
            this.tsMenuItemMeasurementStop = new System.Windows.Forms.ToolStripMenuItem();
            this.tsMenuItemMeasurementSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsMenuItemMeasurementSaveNetworkState = new System.Windows.Forms.ToolStripMenuItem();
            this.tsMenuItemMeasurementLoadNetworkState = new System.Windows.Forms.ToolStripMenuItem();
            this.tsMenuItemMeasurementResetNetworkState = new System.Windows.Forms.ToolStripMenuItem();
            this.tsMenuItemMeasurementSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.tsMenuItemMeasurementSetBaudrate = new System.Windows.Forms.ToolStripMenuItem();
            this.tsMenuItemMeasurementSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.tsMenuItemMeasurementScanStation = new System.Windows.Forms.ToolStripMenuItem();
            this.tsMenuItemMeasurementMastersimulator = new System.Windows.Forms.ToolStripMenuItem();
            this.tsMenuItemSettings = new System.Windows.Forms.ToolStripMenuItem();
            this.tsMenuItemSettingsLanguage = new System.Windows.Forms.ToolStripMenuItem();
            this.tsSeparatorSettings1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsMenuItemSettingsUseMode = new System.Windows.Forms.ToolStripMenuItem();
            this.tsMenuItemSettingsUseModeStandard = new System.Windows.Forms.ToolStripMenuItem();
            this.tsMenuItemSettingsUseModeExpert = new System.Windows.Forms.ToolStripMenuItem();
            this.tsMenuItemSettingsUseModeTroubleShooting = new System.Windows.Forms.ToolStripMenuItem();
            this.tsSeparatorSettings2 = new System.Windows.Forms.ToolStripSeparator();
            this.tsMenuItemSettingsColorScheme = new System.Windows.Forms.ToolStripMenuItem();
            this.tsSeparatorSettings3 = new System.Windows.Forms.ToolStripSeparator();
            this.tsMenuItemSettingsBCTools = new System.Windows.Forms.ToolStripMenuItem();
            this.tsMenuItemWindow = new System.Windows.Forms.ToolStripMenuItem();
            this.tsMenuItemWindowCloseAllButThis = new System.Windows.Forms.ToolStripMenuItem();
            this.tsMenuItemWindowCloseAll = new System.Windows.Forms.ToolStripMenuItem();
            this.tsSeparatorWindow1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsMenuItemWindowStartPage = new System.Windows.Forms.ToolStripMenuItem();
            this.tsSeparatorWindow2 = new System.Windows.Forms.ToolStripSeparator();
            this.tsMenuItemWindowWindows = new System.Windows.Forms.ToolStripMenuItem();
            this.tsMenuItemHelp = new System.Windows.Forms.ToolStripMenuItem();
            this.tsMenuItemHelpContents = new System.Windows.Forms.ToolStripMenuItem();
            this.tsMenuItemHelpIndex = new System.Windows.Forms.ToolStripMenuItem();
            this.tsMenuItemHelpSearch = new System.Windows.Forms.ToolStripMenuItem();
            this.tsSeparatorHelp1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsMenuItemHelpAbout = new System.Windows.Forms.ToolStripMenuItem();
            this.tsSeparatorHelp2 = new System.Windows.Forms.ToolStripSeparator();
            this.tsMenuItemHelpHardwareInfo = new System.Windows.Forms.ToolStripMenuItem();
            this.tsMenuItemHardwareManuals = new System.Windows.Forms.ToolStripMenuItem();
            this.tsMenuItemHidden = new System.Windows.Forms.ToolStripMenuItem();
            this.tsMenuItemRefresh = new System.Windows.Forms.ToolStripMenuItem();
            this.tsMenuItemF6 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsMenuItemF7 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsMenuItemF8 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsMenuItemToggleTracing = new System.Windows.Forms.ToolStripMenuItem();
            this.ssMain = new System.Windows.Forms.StatusStrip();
            this.toolStripContainer1 = new System.Windows.Forms.ToolStripContainer();
            this.bkgLoadDevices = new System.ComponentModel.BackgroundWorker();
            this.dockPanel = new TorsaZo.Controls.ViewersDockPanel();
            this.msMain.SuspendLayout();
            this.toolStripContainer1.ContentPanel.SuspendLayout();
            this.toolStripContainer1.SuspendLayout();
            this.SuspendLayout();
            // 
            // msMain
            // 
            this.msMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsMenuItemFile,
            this.tsMenuItemEdit,
            this.tsMenuItemMeasurement,
            this.tsMenuItemSettings,
            this.tsMenuItemWindow,
            this.tsMenuItemHelp,
            this.tsMenuItemHidden});
            this.msMain.Location = new System.Drawing.Point(0, 0);
            this.msMain.Name = "msMain";
            this.msMain.Size = new System.Drawing.Size(918, 24);
            this.msMain.TabIndex = 6;
            this.msMain.Text = "msMain";
            // 
            // tsMenuItemFile
            // 
            this.tsMenuItemFile.AccessibleName = "";
            this.tsMenuItemFile.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsMenuItemFileOpen,
            this.tsSeparatorFile1,
            this.tsMenuItemFileUploadMeasurements,
            this.tsSeparatorFile2,
            this.tsMenuItemFileImportGSD,
            this.tsMenuItemProject,
            this.tsSeparatorFile3,
            this.tsMenuItemFileExit});
            this.tsMenuItemFile.Name = "tsMenuItemFile";
            this.tsMenuItemFile.Size = new System.Drawing.Size(53, 20);
            this.tsMenuItemFile.Text = "<&File>";
            this.tsMenuItemFile.DropDownOpening += new System.EventHandler(this.tsMenuItemFile_DropDownOpening);
            // 
            // tsMenuItemFileOpen
            // 
            this.tsMenuItemFileOpen.Name = "tsMenuItemFileOpen";
            this.tsMenuItemFileOpen.Size = new System.Drawing.Size(246, 22);
            this.tsMenuItemFileOpen.Text = "<Open File>";
            // 
            // tsSeparatorFile1
            // 
            this.tsSeparatorFile1.Name = "tsSeparatorFile1";
            this.tsSeparatorFile1.Size = new System.Drawing.Size(243, 6);
            // 
            // tsMenuItemFileUploadMeasurements
            // 
            this.tsMenuItemFileUploadMeasurements.Enabled = false;
            this.tsMenuItemFileUploadMeasurements.Name = "tsMenuItemFileUploadMeasurements";
            this.tsMenuItemFileUploadMeasurements.Size = new System.Drawing.Size(246, 22);
            this.tsMenuItemFileUploadMeasurements.Text = "<Upload Measurement>";
            this.tsMenuItemFileUploadMeasurements.Click += new System.EventHandler(this.tsMenuItemFileUploadMeasurements_Click);
            // 
            // tsSeparatorFile2
            // 
            this.tsSeparatorFile2.Name = "tsSeparatorFile2";
            this.tsSeparatorFile2.Size = new System.Drawing.Size(243, 6);
            // 
            // tsMenuItemFileImportGSD
            // 
            this.tsMenuItemFileImportGSD.Name = "tsMenuItemFileImportGSD";
            this.tsMenuItemFileImportGSD.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Shift)
                        | System.Windows.Forms.Keys.I)));
            this.tsMenuItemFileImportGSD.Size = new System.Drawing.Size(246, 22);
            this.tsMenuItemFileImportGSD.Text = "<GSD &importieren>";
            this.tsMenuItemFileImportGSD.Click += new System.EventHandler(this.tsMenuItemFileImportGSD_Click);
            // 
            // tsMenuItemProject
            // 
            this.tsMenuItemProject.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsMenuItemProjectNewProject,
            this.tsMenuItemProjectOpenProject,
            this.tsProjectSeparator1,
            this.tsMenuItemProjectCloseProject,
            this.tsMenuItemProjectDeleteProject,
            this.tsMenuItemProjectAchiveProject,
            this.tsProjectSeparator2,
            this.tsMenuItemProjectNewNetwork});
            this.tsMenuItemProject.Name = "tsMenuItemProject";
            this.tsMenuItemProject.Size = new System.Drawing.Size(246, 22);
            this.tsMenuItemProject.Text = "<Project>";
            // 
            // tsMenuItemProjectNewProject
            // 
            this.tsMenuItemProjectNewProject.MergeAction = System.Windows.Forms.MergeAction.Replace;
            this.tsMenuItemProjectNewProject.Name = "tsMenuItemProjectNewProject";
            this.tsMenuItemProjectNewProject.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Shift)
                        | System.Windows.Forms.Keys.P)));
            this.tsMenuItemProjectNewProject.Size = new System.Drawing.Size(277, 22);
            this.tsMenuItemProjectNewProject.Text = "<New &Project>";
            this.tsMenuItemProjectNewProject.Click += new System.EventHandler(this.tsMenuItemProjectNewProject_Click);
            // 
            // tsMenuItemProjectOpenProject
            // 
            this.tsMenuItemProjectOpenProject.MergeAction = System.Windows.Forms.MergeAction.Replace;
            this.tsMenuItemProjectOpenProject.Name = "tsMenuItemProjectOpenProject";
            this.tsMenuItemProjectOpenProject.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Shift)
                        | System.Windows.Forms.Keys.O)));
            this.tsMenuItemProjectOpenProject.Size = new System.Drawing.Size(277, 22);
            this.tsMenuItemProjectOpenProject.Text = "<&Open Existing Project>";
            this.tsMenuItemProjectOpenProject.Click += new System.EventHandler(this.tsMenuItemProjectOpenProject_Click);
            // 
            // tsProjectSeparator1
            // 
            this.tsProjectSeparator1.MergeAction = System.Windows.Forms.MergeAction.Replace;
            this.tsProjectSeparator1.Name = "tsProjectSeparator1";
            this.tsProjectSeparator1.Size = new System.Drawing.Size(274, 6);
            // 
            // tsMenuItemProjectCloseProject
            // 
            this.tsMenuItemProjectCloseProject.Enabled = false;
            this.tsMenuItemProjectCloseProject.MergeAction = System.Windows.Forms.MergeAction.Replace;
            this.tsMenuItemProjectCloseProject.Name = "tsMenuItemProjectCloseProject";
            this.tsMenuItemProjectCloseProject.Size = new System.Drawing.Size(277, 22);
            this.tsMenuItemProjectCloseProject.Text = "<&Close Project>";
            // 
            // tsMenuItemProjectDeleteProject
            // 
            this.tsMenuItemProjectDeleteProject.Enabled = false;
            this.tsMenuItemProjectDeleteProject.MergeAction = System.Windows.Forms.MergeAction.Replace;
            this.tsMenuItemProjectDeleteProject.Name = "tsMenuItemProjectDeleteProject";
            this.tsMenuItemProjectDeleteProject.Size = new System.Drawing.Size(277, 22);
            this.tsMenuItemProjectDeleteProject.Text = "<&Delete Project>";
            // 
            // tsMenuItemProjectAchiveProject
            // 
            this.tsMenuItemProjectAchiveProject.Enabled = false;
            this.tsMenuItemProjectAchiveProject.MergeAction = System.Windows.Forms.MergeAction.Replace;
            this.tsMenuItemProjectAchiveProject.Name = "tsMenuItemProjectAchiveProject";
            this.tsMenuItemProjectAchiveProject.Size = new System.Drawing.Size(277, 22);
            this.tsMenuItemProjectAchiveProject.Text = "<&Archive Project>";
            // 
            // tsProjectSeparator2
            // 
            this.tsProjectSeparator2.MergeAction = System.Windows.Forms.MergeAction.Replace;
            this.tsProjectSeparator2.Name = "tsProjectSeparator2";
            this.tsProjectSeparator2.Size = new System.Drawing.Size(274, 6);
            // 
            // tsMenuItemProjectNewNetwork
            // 
            this.tsMenuItemProjectNewNetwork.Enabled = false;
            this.tsMenuItemProjectNewNetwork.MergeAction = System.Windows.Forms.MergeAction.Replace;
            this.tsMenuItemProjectNewNetwork.Name = "tsMenuItemProjectNewNetwork";
            this.tsMenuItemProjectNewNetwork.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Shift)
                        | System.Windows.Forms.Keys.N)));
            this.tsMenuItemProjectNewNetwork.Size = new System.Drawing.Size(277, 22);
            this.tsMenuItemProjectNewNetwork.Text = "<&New Network...>";
            // 
            // tsSeparatorFile3
            // 
            this.tsSeparatorFile3.Name = "tsSeparatorFile3";
            this.tsSeparatorFile3.Size = new System.Drawing.Size(243, 6);
            // 
            // tsMenuItemFileExit
            // 
            this.tsMenuItemFileExit.Name = "tsMenuItemFileExit";
            this.tsMenuItemFileExit.Size = new System.Drawing.Size(246, 22);
            this.tsMenuItemFileExit.Text = "<E&xit>";
            this.tsMenuItemFileExit.Click += new System.EventHandler(this.tsMenuItemFileExit_Click);
            // 
            // tsMenuItemEdit
            // 
            this.tsMenuItemEdit.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsMenuItemEditCut,
            this.tsMenuItemEditCopy,
            this.tsMenuItemEditPaste,
            this.tsSeparatorEdit,
            this.tsMenuItemEditSearch,
            this.tsMenuItemEditGoTo});
            this.tsMenuItemEdit.Name = "tsMenuItemEdit";
            this.tsMenuItemEdit.Size = new System.Drawing.Size(55, 20);
            this.tsMenuItemEdit.Text = "<Edit>";
            // 
            // tsMenuItemEditCut
            // 
            this.tsMenuItemEditCut.Enabled = false;
            this.tsMenuItemEditCut.Name = "tsMenuItemEditCut";
            this.tsMenuItemEditCut.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.X)));
            this.tsMenuItemEditCut.Size = new System.Drawing.Size(174, 22);
            this.tsMenuItemEditCut.Text = "<C&ut>";
            // 
            // tsMenuItemEditCopy
            // 
            this.tsMenuItemEditCopy.Enabled = false;
            this.tsMenuItemEditCopy.Name = "tsMenuItemEditCopy";
            this.tsMenuItemEditCopy.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.C)));
            this.tsMenuItemEditCopy.Size = new System.Drawing.Size(174, 22);
            this.tsMenuItemEditCopy.Text = "<&Copy>";
            // 
            // tsMenuItemEditPaste
            // 
            this.tsMenuItemEditPaste.Enabled = false;
            this.tsMenuItemEditPaste.Name = "tsMenuItemEditPaste";
            this.tsMenuItemEditPaste.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.V)));
            this.tsMenuItemEditPaste.Size = new System.Drawing.Size(174, 22);
            this.tsMenuItemEditPaste.Text = "<&Paste>";
            // 
            // tsSeparatorEdit
            // 
            this.tsSeparatorEdit.Name = "tsSeparatorEdit";
            this.tsSeparatorEdit.Size = new System.Drawing.Size(171, 6);
            // 
            // tsMenuItemEditSearch
            // 
            this.tsMenuItemEditSearch.Enabled = false;
            this.tsMenuItemEditSearch.MergeAction = System.Windows.Forms.MergeAction.MatchOnly;
            this.tsMenuItemEditSearch.Name = "tsMenuItemEditSearch";
            this.tsMenuItemEditSearch.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.F)));
            this.tsMenuItemEditSearch.Size = new System.Drawing.Size(174, 22);
            this.tsMenuItemEditSearch.Text = "<&Search...>";
            // 
            // tsMenuItemEditGoTo
            // 
            this.tsMenuItemEditGoTo.Enabled = false;
            this.tsMenuItemEditGoTo.Name = "tsMenuItemEditGoTo";
            this.tsMenuItemEditGoTo.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.G)));
            this.tsMenuItemEditGoTo.Size = new System.Drawing.Size(174, 22);
            this.tsMenuItemEditGoTo.Text = "<&Go To...>";
            // 
            // tsMenuItemMeasurement
            // 
            this.tsMenuItemMeasurement.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsMenuItemMeasurementStartInstMes,
            this.tsMenuItemMeasurementStart,
            this.tsMenuItemMeasurementStop,
            this.tsMenuItemMeasurementSeparator1,
            this.tsMenuItemMeasurementSaveNetworkState,
            this.tsMenuItemMeasurementLoadNetworkState,
            this.tsMenuItemMeasurementResetNetworkState,
            this.tsMenuItemMeasurementSeparator2,
            this.tsMenuItemMeasurementSetBaudrate,
            this.tsMenuItemMeasurementSeparator3,
            this.tsMenuItemMeasurementScanStation,
            this.tsMenuItemMeasurementMastersimulator});
            this.tsMenuItemMeasurement.Name = "tsMenuItemMeasurement";
            this.tsMenuItemMeasurement.Size = new System.Drawing.Size(108, 20);
            this.tsMenuItemMeasurement.Text = "<Measurement>";
            // 
            // tsMenuItemMeasurementStartInstMes
            // 
            this.tsMenuItemMeasurementStartInstMes.Enabled = false;
            this.tsMenuItemMeasurementStartInstMes.Name = "tsMenuItemMeasurementStartInstMes";
            this.tsMenuItemMeasurementStartInstMes.ShortcutKeys = System.Windows.Forms.Keys.F6;
            this.tsMenuItemMeasurementStartInstMes.Size = new System.Drawing.Size(236, 22);
            this.tsMenuItemMeasurementStartInstMes.Text = "<Start Shorttime>";
            // 
            // tsMenuItemMeasurementStart
            // 
            this.tsMenuItemMeasurementStart.Enabled = false;
            this.tsMenuItemMeasurementStart.Name = "tsMenuItemMeasurementStart";
            this.tsMenuItemMeasurementStart.ShortcutKeys = System.Windows.Forms.Keys.F7;
            this.tsMenuItemMeasurementStart.Size = new System.Drawing.Size(236, 22);
            this.tsMenuItemMeasurementStart.Text = "<Start>";
            // 
            // tsMenuItemMeasurementStop
            // 
            this.tsMenuItemMeasurementStop.Enabled = false;
            this.tsMenuItemMeasurementStop.Name = "tsMenuItemMeasurementStop";
            this.tsMenuItemMeasurementStop.ShortcutKeys = System.Windows.Forms.Keys.F8;
            this.tsMenuItemMeasurementStop.Size = new System.Drawing.Size(236, 22);
            this.tsMenuItemMeasurementStop.Text = "<Stop>";
            // 
            // tsMenuItemMeasurementSeparator1
            // 
            this.tsMenuItemMeasurementSeparator1.Name = "tsMenuItemMeasurementSeparator1";
            this.tsMenuItemMeasurementSeparator1.Size = new System.Drawing.Size(233, 6);
            // 
            // tsMenuItemMeasurementSaveNetworkState
            // 
            this.tsMenuItemMeasurementSaveNetworkState.Enabled = false;
            this.tsMenuItemMeasurementSaveNetworkState.Name = "tsMenuItemMeasurementSaveNetworkState";
            this.tsMenuItemMeasurementSaveNetworkState.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.S)));
            this.tsMenuItemMeasurementSaveNetworkState.Size = new System.Drawing.Size(236, 22);
            this.tsMenuItemMeasurementSaveNetworkState.Text = "<Save Network State>";
            // 
            // tsMenuItemMeasurementLoadNetworkState
            // 
            this.tsMenuItemMeasurementLoadNetworkState.Enabled = false;
            this.tsMenuItemMeasurementLoadNetworkState.Name = "tsMenuItemMeasurementLoadNetworkState";
            this.tsMenuItemMeasurementLoadNetworkState.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.L)));
            this.tsMenuItemMeasurementLoadNetworkState.Size = new System.Drawing.Size(236, 22);
            this.tsMenuItemMeasurementLoadNetworkState.Text = "<Load Network State>";
            // 
            // tsMenuItemMeasurementResetNetworkState
            // 
            this.tsMenuItemMeasurementResetNetworkState.Enabled = false;
            this.tsMenuItemMeasurementResetNetworkState.Name = "tsMenuItemMeasurementResetNetworkState";
            this.tsMenuItemMeasurementResetNetworkState.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.R)));
            this.tsMenuItemMeasurementResetNetworkState.Size = new System.Drawing.Size(236, 22);
            this.tsMenuItemMeasurementResetNetworkState.Text = "<Reset Network State>";
            // 
            // tsMenuItemMeasurementSeparator2
            // 
            this.tsMenuItemMeasurementSeparator2.Name = "tsMenuItemMeasurementSeparator2";
            this.tsMenuItemMeasurementSeparator2.Size = new System.Drawing.Size(233, 6);
            // 
            // tsMenuItemMeasurementSetBaudrate
            // 
            this.tsMenuItemMeasurementSetBaudrate.Enabled = false;
            this.tsMenuItemMeasurementSetBaudrate.Name = "tsMenuItemMeasurementSetBaudrate";
            this.tsMenuItemMeasurementSetBaudrate.Size = new System.Drawing.Size(236, 22);
            this.tsMenuItemMeasurementSetBaudrate.Text = "<Set Baudrate …>";
            // 
            // tsMenuItemMeasurementSeparator3
            // 
            this.tsMenuItemMeasurementSeparator3.Name = "tsMenuItemMeasurementSeparator3";
            this.tsMenuItemMeasurementSeparator3.Size = new System.Drawing.Size(233, 6);
            // 
            // tsMenuItemMeasurementScanStation
            // 
            this.tsMenuItemMeasurementScanStation.Enabled = false;
            this.tsMenuItemMeasurementScanStation.Name = "tsMenuItemMeasurementScanStation";
            this.tsMenuItemMeasurementScanStation.Size = new System.Drawing.Size(236, 22);
            this.tsMenuItemMeasurementScanStation.Text = "<Scan Station>";
            // 
            // tsMenuItemMeasurementMastersimulator
            // 
            this.tsMenuItemMeasurementMastersimulator.Enabled = false;
            this.tsMenuItemMeasurementMastersimulator.Name = "tsMenuItemMeasurementMastersimulator";
            this.tsMenuItemMeasurementMastersimulator.Size = new System.Drawing.Size(236, 22);
            this.tsMenuItemMeasurementMastersimulator.Text = "<Mastersimulator …>";
            // 
            // tsMenuItemSettings
            // 
            this.tsMenuItemSettings.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsMenuItemSettingsLanguage,
            this.tsSeparatorSettings1,
            this.tsMenuItemSettingsUseMode,
            this.tsSeparatorSettings2,
            this.tsMenuItemSettingsColorScheme,
            this.tsSeparatorSettings3,
            this.tsMenuItemSettingsBCTools});
            this.tsMenuItemSettings.Name = "tsMenuItemSettings";
            this.tsMenuItemSettings.Size = new System.Drawing.Size(77, 20);
            this.tsMenuItemSettings.Text = "<&Settings>";
            // 
            // tsMenuItemSettingsLanguage
            // 
            this.tsMenuItemSettingsLanguage.Name = "tsMenuItemSettingsLanguage";
            this.tsMenuItemSettingsLanguage.Size = new System.Drawing.Size(173, 22);
            this.tsMenuItemSettingsLanguage.Text = "<&Language>";
            // 
            // tsSeparatorSettings1
            // 
            this.tsSeparatorSettings1.Name = "tsSeparatorSettings1";
            this.tsSeparatorSettings1.Size = new System.Drawing.Size(170, 6);
            // 
            // tsMenuItemSettingsUseMode
            // 
            this.tsMenuItemSettingsUseMode.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsMenuItemSettingsUseModeStandard,
            this.tsMenuItemSettingsUseModeExpert,
            this.tsMenuItemSettingsUseModeTroubleShooting});
            this.tsMenuItemSettingsUseMode.Name = "tsMenuItemSettingsUseMode";
            this.tsMenuItemSettingsUseMode.Size = new System.Drawing.Size(173, 22);
            this.tsMenuItemSettingsUseMode.Text = "<Use Mode>";
            this.tsMenuItemSettingsUseMode.DropDownOpening += new System.EventHandler(this.tsMenuItemSettingsUseMode_DropDownOpening);
            // 
            // tsMenuItemSettingsUseModeStandard
            // 
            this.tsMenuItemSettingsUseModeStandard.Name = "tsMenuItemSettingsUseModeStandard";
            this.tsMenuItemSettingsUseModeStandard.Size = new System.Drawing.Size(179, 22);
            this.tsMenuItemSettingsUseModeStandard.Text = "<&Standard>";
            this.tsMenuItemSettingsUseModeStandard.Click += new System.EventHandler(this.tsMenuItemSettingsUseModeStandard_Click);
            // 
            // tsMenuItemSettingsUseModeExpert
            // 
            this.tsMenuItemSettingsUseModeExpert.Name = "tsMenuItemSettingsUseModeExpert";
            this.tsMenuItemSettingsUseModeExpert.Size = new System.Drawing.Size(179, 22);
            this.tsMenuItemSettingsUseModeExpert.Text = "<&Expert>";
            this.tsMenuItemSettingsUseModeExpert.Click += new System.EventHandler(this.tsMenuItemSettingsUseModeExpert_Click);
            // 
            // tsMenuItemSettingsUseModeTroubleShooting
            // 
            this.tsMenuItemSettingsUseModeTroubleShooting.Name = "tsMenuItemSettingsUseModeTroubleShooting";
            this.tsMenuItemSettingsUseModeTroubleShooting.Size = new System.Drawing.Size(179, 22);
            this.tsMenuItemSettingsUseModeTroubleShooting.Text = "<&TroubleShooting>";
            this.tsMenuItemSettingsUseModeTroubleShooting.Visible = false;
            this.tsMenuItemSettingsUseModeTroubleShooting.Click += new System.EventHandler(this.tsMenuItemSettingsUseModeTroubleShooting_Click);
            // 
            // tsSeparatorSettings2
            // 
            this.tsSeparatorSettings2.Name = "tsSeparatorSettings2";
            this.tsSeparatorSettings2.Size = new System.Drawing.Size(170, 6);
            this.tsSeparatorSettings2.Visible = false;
            // 
            // tsMenuItemSettingsColorScheme
            // 
            this.tsMenuItemSettingsColorScheme.Enabled = false;
            this.tsMenuItemSettingsColorScheme.Name = "tsMenuItemSettingsColorScheme";
            this.tsMenuItemSettingsColorScheme.Size = new System.Drawing.Size(173, 22);
            this.tsMenuItemSettingsColorScheme.Text = "<Color Scheme...>";
            this.tsMenuItemSettingsColorScheme.Visible = false;
            // 
            // tsSeparatorSettings3
            // 
            this.tsSeparatorSettings3.Name = "tsSeparatorSettings3";
            this.tsSeparatorSettings3.Size = new System.Drawing.Size(170, 6);
            this.tsSeparatorSettings3.Visible = false;
            // 
            // tsMenuItemSettingsBCTools
            // 
            this.tsMenuItemSettingsBCTools.Name = "tsMenuItemSettingsBCTools";
            this.tsMenuItemSettingsBCTools.Size = new System.Drawing.Size(173, 22);
            this.tsMenuItemSettingsBCTools.Text = "<BC Tools>";
            this.tsMenuItemSettingsBCTools.Visible = false;
            this.tsMenuItemSettingsBCTools.Click += new System.EventHandler(this.tsMenuItemSettingsBCTools_Click);
            // 
            // tsMenuItemWindow
            // 
            this.tsMenuItemWindow.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsMenuItemWindowCloseAllButThis,
            this.tsMenuItemWindowCloseAll,
            this.tsSeparatorWindow1,
            this.tsMenuItemWindowStartPage,
            this.tsSeparatorWindow2,
            this.tsMenuItemWindowWindows});
            this.tsMenuItemWindow.Name = "tsMenuItemWindow";
            this.tsMenuItemWindow.Size = new System.Drawing.Size(84, 20);
            this.tsMenuItemWindow.Text = "<&Windows>";
            this.tsMenuItemWindow.DropDownOpening += new System.EventHandler(this.tsMenuItemWindow_DropDownOpening);
            // 
            // tsMenuItemWindowCloseAllButThis
            // 
            this.tsMenuItemWindowCloseAllButThis.Name = "tsMenuItemWindowCloseAllButThis";
            this.tsMenuItemWindowCloseAllButThis.Size = new System.Drawing.Size(177, 22);
            this.tsMenuItemWindowCloseAllButThis.Text = "<&Close all but this>";
            this.tsMenuItemWindowCloseAllButThis.Click += new System.EventHandler(this.tsMenuItemWindowCloseAllButThis_Click);
            // 
            // tsMenuItemWindowCloseAll
            // 
            this.tsMenuItemWindowCloseAll.Name = "tsMenuItemWindowCloseAll";
            this.tsMenuItemWindowCloseAll.Size = new System.Drawing.Size(177, 22);
            this.tsMenuItemWindowCloseAll.Text = "<Close &All>";
            this.tsMenuItemWindowCloseAll.Click += new System.EventHandler(this.tsMenuItemWindowCloseAll_Click);
            // 
            // tsSeparatorWindow1
            // 
            this.tsSeparatorWindow1.Name = "tsSeparatorWindow1";
            this.tsSeparatorWindow1.Size = new System.Drawing.Size(174, 6);
            // 
            // tsMenuItemWindowStartPage
            // 
            this.tsMenuItemWindowStartPage.Name = "tsMenuItemWindowStartPage";
            this.tsMenuItemWindowStartPage.Size = new System.Drawing.Size(177, 22);
            this.tsMenuItemWindowStartPage.Text = "<Start &Page>";
            this.tsMenuItemWindowStartPage.Visible = false;
            this.tsMenuItemWindowStartPage.Click += new System.EventHandler(this.tsMenuItemWindowStartPage_Click);
            // 
            // tsSeparatorWindow2
            // 
            this.tsSeparatorWindow2.Name = "tsSeparatorWindow2";
            this.tsSeparatorWindow2.Size = new System.Drawing.Size(174, 6);
            this.tsSeparatorWindow2.Visible = false;
            // 
            // tsMenuItemWindowWindows
            // 
            this.tsMenuItemWindowWindows.Name = "tsMenuItemWindowWindows";
            this.tsMenuItemWindowWindows.Size = new System.Drawing.Size(177, 22);
            this.tsMenuItemWindowWindows.Text = "<&Windows...>";
            this.tsMenuItemWindowWindows.Click += new System.EventHandler(this.tsMenuItemWindowWindows_Click);
            // 
            // tsMenuItemHelp
            // 
            this.tsMenuItemHelp.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsMenuItemHelpContents,
            this.tsMenuItemHelpIndex,
            this.tsMenuItemHelpSearch,
            this.tsSeparatorHelp1,
            this.tsMenuItemHelpAbout,
            this.tsSeparatorHelp2,
            this.tsMenuItemHelpHardwareInfo,
            this.tsMenuItemHardwareManuals});
            this.tsMenuItemHelp.Name = "tsMenuItemHelp";
            this.tsMenuItemHelp.Size = new System.Drawing.Size(60, 20);
            this.tsMenuItemHelp.Text = "<&Help>";
            // 
            // tsMenuItemHelpContents
            // 
            this.tsMenuItemHelpContents.Name = "tsMenuItemHelpContents";
            this.tsMenuItemHelpContents.ShortcutKeys = System.Windows.Forms.Keys.F1;
            this.tsMenuItemHelpContents.Size = new System.Drawing.Size(189, 22);
            this.tsMenuItemHelpContents.Text = "<&Contents>";
            this.tsMenuItemHelpContents.Click += new System.EventHandler(this.tsMenuItemHelpContents_Click);
            // 
            // tsMenuItemHelpIndex
            // 
            this.tsMenuItemHelpIndex.Name = "tsMenuItemHelpIndex";
            this.tsMenuItemHelpIndex.Size = new System.Drawing.Size(189, 22);
            this.tsMenuItemHelpIndex.Text = "<&Index>";
            this.tsMenuItemHelpIndex.Click += new System.EventHandler(this.tsMenuItemHelpIndex_Click);
            // 
            // tsMenuItemHelpSearch
            // 
            this.tsMenuItemHelpSearch.Name = "tsMenuItemHelpSearch";
            this.tsMenuItemHelpSearch.Size = new System.Drawing.Size(189, 22);
            this.tsMenuItemHelpSearch.Text = "<&Search>";
            this.tsMenuItemHelpSearch.Click += new System.EventHandler(this.tsMenuItemHelpSearch_Click);
            // 
            // tsSeparatorHelp1
            // 
            this.tsSeparatorHelp1.Name = "tsSeparatorHelp1";
            this.tsSeparatorHelp1.Size = new System.Drawing.Size(186, 6);
            // 
            // tsMenuItemHelpAbout
            // 
            this.tsMenuItemHelpAbout.Name = "tsMenuItemHelpAbout";
            this.tsMenuItemHelpAbout.Size = new System.Drawing.Size(189, 22);
            this.tsMenuItemHelpAbout.Text = "<&About>";
            this.tsMenuItemHelpAbout.Click += new System.EventHandler(this.tsMenuItemHelpAbout_Click);
            // 
            // tsSeparatorHelp2
            // 
            this.tsSeparatorHelp2.Name = "tsSeparatorHelp2";
            this.tsSeparatorHelp2.Size = new System.Drawing.Size(186, 6);
            // 
            // tsMenuItemHelpHardwareInfo
            // 
            this.tsMenuItemHelpHardwareInfo.Name = "tsMenuItemHelpHardwareInfo";
            this.tsMenuItemHelpHardwareInfo.Size = new System.Drawing.Size(189, 22);
            this.tsMenuItemHelpHardwareInfo.Text = "<&Hardware Info>";
            this.tsMenuItemHelpHardwareInfo.Click += new System.EventHandler(this.tsMenuItemHelpHardwareInfo_Click);
            // 
            // tsMenuItemHardwareManuals
            // 
            this.tsMenuItemHardwareManuals.Name = "tsMenuItemHardwareManuals";
            this.tsMenuItemHardwareManuals.Size = new System.Drawing.Size(189, 22);
            this.tsMenuItemHardwareManuals.Text = "<Hardware Manuals>";
            this.tsMenuItemHardwareManuals.Click += new System.EventHandler(this.tsMenuItemHardwareManuals_Click);
            // 
            // tsMenuItemHidden
            // 
            this.tsMenuItemHidden.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsMenuItemRefresh,
            this.tsMenuItemF6,
            this.tsMenuItemF7,
            this.tsMenuItemF8,
            this.tsMenuItemToggleTracing});
            this.tsMenuItemHidden.Name = "tsMenuItemHidden";
            this.tsMenuItemHidden.Size = new System.Drawing.Size(58, 20);
            this.tsMenuItemHidden.Text = "Hidden";
            this.tsMenuItemHidden.Visible = false;
            // 
            // tsMenuItemRefresh
            // 
            this.tsMenuItemRefresh.Name = "tsMenuItemRefresh";
            this.tsMenuItemRefresh.ShortcutKeys = System.Windows.Forms.Keys.F5;
            this.tsMenuItemRefresh.Size = new System.Drawing.Size(224, 22);
            this.tsMenuItemRefresh.Text = "RefreshContent";
            this.tsMenuItemRefresh.Click += new System.EventHandler(this.tsMenuItemRefresh_Click);
            // 
            // tsMenuItemF6
            // 
            this.tsMenuItemF6.Name = "tsMenuItemF6";
            this.tsMenuItemF6.ShortcutKeys = System.Windows.Forms.Keys.F6;
            this.tsMenuItemF6.Size = new System.Drawing.Size(224, 22);
            this.tsMenuItemF6.Text = "F6";
            this.tsMenuItemF6.Click += new System.EventHandler(this.tsMenuItemF6_Click);
            // 
            // tsMenuItemF7
            // 
            this.tsMenuItemF7.Name = "tsMenuItemF7";
            this.tsMenuItemF7.ShortcutKeys = System.Windows.Forms.Keys.F7;
            this.tsMenuItemF7.Size = new System.Drawing.Size(224, 22);
            this.tsMenuItemF7.Text = "F7";
            this.tsMenuItemF7.Click += new System.EventHandler(this.tsMenuItemF7_Click);
            // 
            // tsMenuItemF8
            // 
            this.tsMenuItemF8.Name = "tsMenuItemF8";
            this.tsMenuItemF8.ShortcutKeys = System.Windows.Forms.Keys.F8;
            this.tsMenuItemF8.Size = new System.Drawing.Size(224, 22);
            this.tsMenuItemF8.Text = "F8";
            this.tsMenuItemF8.Click += new System.EventHandler(this.tsMenuItemF8_Click);
            // 
            // tsMenuItemToggleTracing
            // 
            this.tsMenuItemToggleTracing.Name = "tsMenuItemToggleTracing";
            this.tsMenuItemToggleTracing.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Shift)
                        | System.Windows.Forms.Keys.T)));
            this.tsMenuItemToggleTracing.Size = new System.Drawing.Size(224, 22);
            this.tsMenuItemToggleTracing.Text = "ToggleTracing";
            this.tsMenuItemToggleTracing.Click += new System.EventHandler(this.tsMenuItemToggleTracing_Click);
            // 
            // ssMain
            // 
            this.ssMain.GripMargin = new System.Windows.Forms.Padding(3);
            this.ssMain.GripStyle = System.Windows.Forms.ToolStripGripStyle.Visible;
            this.ssMain.Location = new System.Drawing.Point(0, 672);
            this.ssMain.Name = "ssMain";
            this.ssMain.ShowItemToolTips = true;
            this.ssMain.Size = new System.Drawing.Size(918, 22);
            this.ssMain.TabIndex = 11;
            this.ssMain.Text = "statusStrip2";
            // 
            // toolStripContainer1
            // 
            // 
            // toolStripContainer1.BottomToolStripPanel
            // 
            this.toolStripContainer1.BottomToolStripPanelVisible = false;
            // 
            // toolStripContainer1.ContentPanel
            // 
            this.toolStripContainer1.ContentPanel.Controls.Add(this.dockPanel);
            this.toolStripContainer1.ContentPanel.Size = new System.Drawing.Size(918, 623);
            this.toolStripContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            // 
            // toolStripContainer1.LeftToolStripPanel
            // 
            this.toolStripContainer1.LeftToolStripPanelVisible = false;
            this.toolStripContainer1.Location = new System.Drawing.Point(0, 24);
            this.toolStripContainer1.Name = "toolStripContainer1";
            // 
            // toolStripContainer1.RightToolStripPanel
            // 
            this.toolStripContainer1.RightToolStripPanelVisible = false;
            this.toolStripContainer1.Size = new System.Drawing.Size(918, 648);
            this.toolStripContainer1.TabIndex = 15;
            this.toolStripContainer1.Text = "toolStripContainer1";
            // 
            // bkgLoadDevices
            // 
            this.bkgLoadDevices.WorkerReportsProgress = true;
            this.bkgLoadDevices.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bkgLoadDevices_DoWork);
            this.bkgLoadDevices.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.bkgLoadDevices_ProgressChanged);
            this.bkgLoadDevices.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bkgLoadDevices_RunWorkerCompleted);
            // 
            // dockPanel
            // 
            this.dockPanel.ActiveAutoHideContent = null;
            this.dockPanel.AllowEndUserDocking = false;
            this.dockPanel.AllowEndUserNestedDocking = false;
            this.dockPanel.DefaultFloatWindowSize = new System.Drawing.Size(600, 500);
            this.dockPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dockPanel.DockLeftPortion = 300D;
            this.dockPanel.DocumentStyle = WeifenLuo.WinFormsUI.Docking.DocumentStyle.DockingWindow;
            this.dockPanel.Location = new System.Drawing.Point(0, 0);
            this.dockPanel.Name = "dockPanel";
            this.dockPanel.ShowDocumentIcon = true;
            this.dockPanel.Size = new System.Drawing.Size(918, 623);
            this.dockPanel.TabIndex = 10;
            this.dockPanel.ActiveContentChanged += new System.EventHandler(this.dockPanel_ActiveContentChanged);
            // 
            // MainForm
            // 
            this.AllowDrop = true;
            this.ClientSize = new System.Drawing.Size(918, 694);
            this.Controls.Add(this.toolStripContainer1);
            this.Controls.Add(this.msMain);
            this.Controls.Add(this.ssMain);
            this.KeyPreview = true;
            this.MainMenuStrip = this.msMain;
            this.Name = "MainForm";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "TorsaZo";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm_FormClosing);
            this.DragDrop += new System.Windows.Forms.DragEventHandler(this.MainForm_DragDrop);
            this.DragEnter += new System.Windows.Forms.DragEventHandler(this.MainForm_DragEnter);
            this.msMain.ResumeLayout(false);
            this.msMain.PerformLayout();
            this.toolStripContainer1.ContentPanel.ResumeLayout(false);
            this.toolStripContainer1.ResumeLayout(false);
            this.toolStripContainer1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        private System.Windows.Forms.StatusStrip ssMain;
        private System.Windows.Forms.ToolStripMenuItem tsMenuItemFile;
        private System.Windows.Forms.ToolStripSeparator tsSeparatorFile1;
        private System.Windows.Forms.ToolStripMenuItem tsMenuItemFileExit;
        private System.Windows.Forms.ToolStripMenuItem tsMenuItemSettings;
        private System.Windows.Forms.ToolStripMenuItem tsMenuItemSettingsUseMode;
        private System.Windows.Forms.ToolStripMenuItem tsMenuItemSettingsUseModeStandard;
        private System.Windows.Forms.ToolStripMenuItem tsMenuItemSettingsUseModeExpert;
        private System.Windows.Forms.ToolStripMenuItem tsMenuItemSettingsUseModeTroubleShooting;
        private System.Windows.Forms.ToolStripMenuItem tsMenuItemSettingsLanguage;
        private System.Windows.Forms.ToolStripMenuItem tsMenuItemHelp;
        private System.Windows.Forms.ToolStripMenuItem tsMenuItemHelpContents;
        private System.Windows.Forms.ToolStripMenuItem tsMenuItemHelpIndex;
        private System.Windows.Forms.ToolStripMenuItem tsMenuItemHelpAbout;
        private System.Windows.Forms.ToolStripMenuItem tsMenuItemHelpHardwareInfo;
        private System.Windows.Forms.MenuStrip msMain;
        private System.Windows.Forms.ToolStripMenuItem tsMenuItemEdit;
        private System.Windows.Forms.ToolStripMenuItem tsMenuItemEditCopy;
        private System.Windows.Forms.ToolStripMenuItem tsMenuItemEditPaste;
        private System.Windows.Forms.ToolStripMenuItem tsMenuItemEditCut;
        private System.Windows.Forms.ToolStripSeparator tsSeparatorEdit;
        private System.Windows.Forms.ToolStripMenuItem tsMenuItemEditSearch;
        private System.Windows.Forms.ToolStripMenuItem tsMenuItemEditGoTo;
        private System.Windows.Forms.ToolStripMenuItem tsMenuItemFileImportGSD;
        private System.Windows.Forms.ToolStripSeparator tsSeparatorFile3;
        private ToolStripSeparator tsSeparatorSettings1;
        private System.Windows.Forms.ToolStripMenuItem tsMenuItemHelpSearch;
        private System.Windows.Forms.ToolStripSeparator tsSeparatorHelp1;
        private System.Windows.Forms.ToolStripSeparator tsSeparatorHelp2;
        private System.Windows.Forms.ToolStripMenuItem tsMenuItemWindow;
        private System.Windows.Forms.ToolStripMenuItem tsMenuItemWindowCloseAllButThis;
        private System.Windows.Forms.ToolStripMenuItem tsMenuItemWindowCloseAll;
        private System.Windows.Forms.ToolStripSeparator tsSeparatorWindow1;
        private System.Windows.Forms.ToolStripMenuItem tsMenuItemWindowStartPage;
        private System.Windows.Forms.ToolStripSeparator tsSeparatorWindow2;
        private System.Windows.Forms.ToolStripMenuItem tsMenuItemWindowWindows;
        private ToolStripSeparator tsSeparatorSettings2;
        private System.Windows.Forms.ToolStripMenuItem tsMenuItemSettingsColorScheme;
        private ToolStripSeparator tsSeparatorSettings3;
        private System.Windows.Forms.ToolStripMenuItem tsMenuItemSettingsBCTools;
        private ToolStripMenuItem tsMenuItemFileOpen;
        private ToolStripMenuItem tsMenuItemMeasurement;
        private ToolStripMenuItem tsMenuItemMeasurementStartInstMes;
        private ToolStripMenuItem tsMenuItemMeasurementStart;
        private ToolStripMenuItem tsMenuItemMeasurementStop;
        private ToolStripSeparator tsMenuItemMeasurementSeparator1;
        private ToolStripMenuItem tsMenuItemMeasurementSaveNetworkState;
        private ToolStripSeparator tsMenuItemMeasurementSeparator2;
        private ToolStripMenuItem tsMenuItemMeasurementSetBaudrate;
        private ToolStripSeparator tsMenuItemMeasurementSeparator3;
        private ToolStripMenuItem tsMenuItemMeasurementMastersimulator;
        private ToolStripMenuItem tsMenuItemMeasurementResetNetworkState;
        private ToolStripContainer toolStripContainer1;
        private TorsaZo.Controls.ViewersDockPanel dockPanel;
        private ToolStripMenuItem tsMenuItemMeasurementLoadNetworkState;
        private ToolStripMenuItem tsMenuItemHidden;
        private ToolStripMenuItem tsMenuItemRefresh;
        private ToolStripMenuItem tsMenuItemProject;
        private ToolStripMenuItem tsMenuItemProjectNewProject;
        private ToolStripMenuItem tsMenuItemProjectOpenProject;
        private ToolStripSeparator tsProjectSeparator1;
        private ToolStripMenuItem tsMenuItemProjectCloseProject;
        private ToolStripMenuItem tsMenuItemProjectDeleteProject;
        private ToolStripMenuItem tsMenuItemProjectAchiveProject;
        private ToolStripSeparator tsProjectSeparator2;
        private ToolStripMenuItem tsMenuItemProjectNewNetwork;
        private ToolStripMenuItem tsMenuItemMeasurementScanStation;
        private ToolStripMenuItem tsMenuItemF7;
        private ToolStripMenuItem tsMenuItemF6;
        private ToolStripMenuItem tsMenuItemF8;
        private ToolStripMenuItem tsMenuItemHardwareManuals;
        private ToolStripMenuItem tsMenuItemFileUploadMeasurements;
        private ToolStripSeparator tsSeparatorFile2;
        private ToolStripMenuItem tsMenuItemToggleTracing;
        private System.ComponentModel.BackgroundWorker bkgLoadDevices;
    }
}
