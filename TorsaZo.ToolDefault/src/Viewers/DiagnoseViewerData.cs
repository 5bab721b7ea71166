/*
 * Builds seven localizable property descriptors for the master, segment and slave diagnostic views
 * from the singleton DiagnoseViewerSettings. The constructor first points the static translation
 * lookup at the Translation resources. It then walks each settings section's categories and adds
 * one LocalizableProperty per PropertyVisibility, grouped under that category's key. Every
 * descriptor is filled in the same way and differs only in which settings section supplies its
 * categories.
 */
namespace TorsaZo.ToolDefault.Viewers
{
    using TorsaZo.ToolDefault.Configuration.Definitions;
    using TorsaZo.ToolDefault.Resources;

    using Calrito.Controls.PropertyPage;

    public class DiagnoseViewerData
    {
        /// <summary>
        /// Filled from MasterSettings.InfoSettings; like every field here, it is null until the
        /// constructor reaches its assignment.
        /// </summary>
        public LocalizableTypeDescriptor MasterInfo;

        public LocalizableTypeDescriptor SegmentErrorFrames;

        public LocalizableTypeDescriptor SegmentInfo;

        /// <summary>
        /// Filled from SlaveSettings.AcyclicIOSettings, while SlaveCyclicIO below uses
        /// CyclicIOSettings from the same slave section.
        /// </summary>
        public LocalizableTypeDescriptor SlaveAcyclicIO;

        public LocalizableTypeDescriptor SlaveCyclicIO;

        public LocalizableTypeDescriptor SlaveInfo;

        public LocalizableTypeDescriptor SlaveStatistics;

        /// <summary>
        /// Initializes a new instance of the DiagnoseViewerData class.
        /// </summary>
        public DiagnoseViewerData()
        {
            // Any exception during building is swallowed, so every descriptor assigned after the
            // failing step stays null while the earlier ones remain filled.
            try
            {
                // The resource manager is static, so this assignment affects every
                // LocalizablePropertyDescriptor in the process, not only this instance.
                LocalizablePropertyDescriptor.TranslationResourceManager = Translation.ResourceManager;
                LocalizablePropertyDescriptor.TranslationResourceManager.IgnoreCase = true;

                this.SegmentInfo = new LocalizableTypeDescriptor();
                // A category with no PropertyVisibilities adds nothing, and an empty category list
                // leaves the descriptor empty but not null.
                foreach (Category c in DiagnoseViewerSettings.Instance.SegmentSettings.InfoSettings.Categories)
                {
                    foreach (PropertyVisibility p in c.PropertyVisibilities)
                    {
                        // The category comes from c.key and the description key is the name key
                        // plus a suffix; for example, NameKey "FrameCount" gives
                        // "FrameCount_DESCRIPTION".
                        this.SegmentInfo.Add(new LocalizableProperty(p, c.key, p.NameKey + "_DESCRIPTION"));
                    }
                }

                this.SegmentErrorFrames = new LocalizableTypeDescriptor();
                foreach (Category c in DiagnoseViewerSettings.Instance.SegmentSettings.ErrorsSettings.Categories)
                {
                    foreach (PropertyVisibility p in c.PropertyVisibilities)
                    {
                        this.SegmentErrorFrames.Add(new LocalizableProperty(p, c.key, p.NameKey + "_DESCRIPTION"));
                    }
                }

                this.MasterInfo = new LocalizableTypeDescriptor();
                foreach (Category c in DiagnoseViewerSettings.Instance.MasterSettings.InfoSettings.Categories)
                {
                    foreach (PropertyVisibility p in c.PropertyVisibilities)
                    {
                        this.MasterInfo.Add(new LocalizableProperty(p, c.key, p.NameKey + "_DESCRIPTION"));
                    }
                }

                this.SlaveInfo = new LocalizableTypeDescriptor();
                foreach (Category c in DiagnoseViewerSettings.Instance.SlaveSettings.InfoSettings.Categories)
                {
                    foreach (PropertyVisibility p in c.PropertyVisibilities)
                    {
                        this.SlaveInfo.Add(new LocalizableProperty(p, c.key, p.NameKey + "_DESCRIPTION"));
                    }
                }

                this.SlaveCyclicIO = new LocalizableTypeDescriptor();
                foreach (Category c in DiagnoseViewerSettings.Instance.SlaveSettings.CyclicIOSettings.Categories)
                {
                    foreach (PropertyVisibility p in c.PropertyVisibilities)
                    {
                        this.SlaveCyclicIO.Add(new LocalizableProperty(p, c.key, p.NameKey + "_DESCRIPTION"));
                    }
                }

                this.SlaveAcyclicIO = new LocalizableTypeDescriptor();
                foreach (Category c in DiagnoseViewerSettings.Instance.SlaveSettings.AcyclicIOSettings.Categories)
                {
                    foreach (PropertyVisibility p in c.PropertyVisibilities)
                    {
                        this.SlaveAcyclicIO.Add(new LocalizableProperty(p, c.key, p.NameKey + "_DESCRIPTION"));
                    }
                }

                // Statistics is built last, so a failure in any earlier section leaves it null.
                this.SlaveStatistics = new LocalizableTypeDescriptor();
                foreach (Category c in DiagnoseViewerSettings.Instance.SlaveSettings.StatisticsSettings.Categories)
                {
                    foreach (PropertyVisibility p in c.PropertyVisibilities)
                    {
                        this.SlaveStatistics.Add(new LocalizableProperty(p, c.key, p.NameKey + "_DESCRIPTION"));
                    }
                }
            }
            catch
            {
            }
        }
    }
}
