/*
 * Static helpers that link a settings form's check boxes to a ProtocolSettings byte table, and
 * that show localized text and file dialogs for settings files. Each check box's Tag holds an enum
 * value. RefreshDataToControls uses that value as the index into the settings to set the box's
 * state. TranslateControls and GetString use the value's name as a resource key, looking first in
 * the application's translation resources and then in the common ones. Open and SaveAs pick a file
 * filter and start folder by SettingsType and return the chosen path, or an empty string when the
 * dialog is not confirmed.
 */
using System;
using System.Windows.Forms;
using Calrito.Controls;
using TorsaZo.Utils.Helpers;

namespace TorsaZo.Core.Settings
{
    public class ProtocolHelper
    {
        /// <summary>
        /// Only the direct children in the collection are visited, so boxes inside nested
        /// containers need their own call. A box is filled only when its Tag is exactly of
        /// enumType, which leaves boxes tagged with another enum alone. Convert.ToBoolean makes any
        /// nonzero byte checked: a stored 0 clears the box, while 1 or 2 checks it.
        /// </summary>
        public static void RefreshDataToControls(Control.ControlCollection controls, ProtocolSettings dataArray, Type enumType)
        {
            foreach (Control control in controls)
            {
                if (control is CheckBox && control.Tag != null)
                {
                    if (control.Tag.GetType() == enumType)
                    {
                        ((CheckBox)control).Checked = Convert.ToBoolean(dataArray[(ValueType)control.Tag]);
                    }
                }
            }
        }
        /// <summary>
        /// As in RefreshDataToControls, only direct check-box children with a Tag get new text;
        /// every other control keeps its text.
        /// </summary>
        public static void TranslateControls(Control.ControlCollection controls)
        {
            foreach (Control control in controls)
            {
                if (control is CheckBox && control.Tag != null)
                {
                    control.Text = TranslationHelper.GetResourceString(TorsaZo.Resources.Translation.ResourceManager, control.Tag.ToString());
                    // If the first lookup gives back the key unchanged, the key is looked up again
                    // in the common translation resources, and the box shows whatever that second
                    // lookup returns.
                    if (control.Text == control.Tag.ToString())
                        control.Text = TranslationHelper.GetResourceString(TorsaZo.Common.Resources.Translation.ResourceManager, control.Tag.ToString());
                }
            }
        }
        /// <summary>
        /// Gives an enum value's display text by the same two-step lookup as TranslateControls, for
        /// callers that hold the value instead of a check box.
        /// </summary>
        public static string GetString(Enum enumValue)
        {
            string name = TranslationHelper.GetResourceString(TorsaZo.Resources.Translation.ResourceManager, enumValue.ToString());
            if (name == enumValue.ToString())
                name = TranslationHelper.GetResourceString(TorsaZo.Common.Resources.Translation.ResourceManager, enumValue.ToString());
            
            return name;
        }
        public static string Open(SettingsType settingsType, Control parentControl)
        {
            string item = string.Empty;
            string filter = string.Empty;
            string initialDirectory = string.Empty;
            // A SettingsType not listed here leaves the filter and start folder as empty strings.
            switch(settingsType)
            {
                case SettingsType.Filter:
                    filter = TorsaZo.Resources.Translation.StgFilterDefaultFiltering;
                    initialDirectory = TorsaZo.Configuration.TorsaZoConfiguration.FiltersRootPath;
                    break;
                case SettingsType.Trigger:
                    filter = TorsaZo.Resources.Translation.StgTriggerDefaultFiltering;
                    initialDirectory = TorsaZo.Configuration.TorsaZoConfiguration.TriggersRootPath;
                    break;
                case SettingsType.Search:
                    filter = TorsaZo.Resources.Translation.StgSearchDefaultFiltering;
                    initialDirectory = TorsaZo.Configuration.TorsaZoConfiguration.SearchesRootPath;
                    break;
            }
            try
            {
                using (OpenFileDlg fileDialog = new OpenFileDlg(TorsaZo.Resources.Translation.StgFrmMsgAttention, TorsaZo.Resources.Translation.StgFrmMsgOpenPool))
                {
                    // CheckFileExists limits confirmation to files that already exist.
                    fileDialog.CheckFileExists = true;
                    fileDialog.RestoreDirectory = true;
                    fileDialog.Filter = filter;
                    fileDialog.InitialDirectory = initialDirectory;

                    // Any result other than OK leaves item empty, so an empty return means nothing
                    // was picked.
                    if (fileDialog.ShowDialog(parentControl) == DialogResult.OK)
                    {
                        item = fileDialog.FileName;
                    }
                }
            }
            finally
            {
                // Runs after the dialog has been disposed, even if showing it threw: a full
                // collection followed by a wait for pending finalizers.
                GC.Collect();
                GC.WaitForPendingFinalizers();
            }
            return item;
        }
        public static string SaveAs(SettingsType settingsType, Control parentControl)
        {
            string item = string.Empty;
            string defaultExt = string.Empty;
            string filter = string.Empty;
            string initialDirectory = string.Empty;
            // Each settings type gets its own extension, filter and start folder, and unlisted
            // types keep all three empty.
            switch(settingsType)
            {
                case SettingsType.Filter:
                    defaultExt = ".fil";
                    filter = TorsaZo.Resources.Translation.StgFilterDefaultFiltering;
                    initialDirectory = TorsaZo.Configuration.TorsaZoConfiguration.FiltersRootPath;
                    break;
                case SettingsType.Trigger:
                    defaultExt = ".tri";
                    filter = TorsaZo.Resources.Translation.StgTriggerDefaultFiltering;
                    initialDirectory = TorsaZo.Configuration.TorsaZoConfiguration.TriggersRootPath;
                    break;
                case SettingsType.Search:
                    defaultExt = ".srch";
                    filter = TorsaZo.Resources.Translation.StgSearchDefaultFiltering;
                    initialDirectory = TorsaZo.Configuration.TorsaZoConfiguration.SearchesRootPath;
                    break;
            }
            try
            {
                using (SaveFileDlg fileDialog = new SaveFileDlg(TorsaZo.Resources.Translation.StgFrmMsgAttention, TorsaZo.Resources.Translation.StgFrmMsgSavePool))
                {
                    fileDialog.AddExtension = true;
                    // Unlike Open, CheckFileExists is off here, so a name for a new file can be
                    // given.
                    fileDialog.CheckFileExists = false;
                    fileDialog.DefaultExt = defaultExt;
                    fileDialog.RestoreDirectory = true;
                    fileDialog.ValidateNames = true;
                    fileDialog.Filter = filter;
                    fileDialog.InitialDirectory = initialDirectory;

                    if (fileDialog.ShowDialog(parentControl) == DialogResult.OK)
                    {
                        item = fileDialog.FileName;
                    }
                }
            }
            finally
            {
                // The same forced collection as in Open, after the dialog is disposed.
                GC.Collect();
                GC.WaitForPendingFinalizers();
            }
            return item;
        }
    }
}
