namespace TorsaZo.Configuration.Definitions
{
    using System;
    using System.IO;

    /// <summary>
    /// The file names of the recording and display filters, start and stop triggers and search last
    /// used; the ...Path members give them in their folders.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class LastUsedFiles : ICloneable
    {
        /// <remarks/>
        public string RecordingFilter { get; set; }

        /// <remarks/>
        public string DisplayFilter { get; set; }

        /// <remarks/>
        public string StartTrigger { get; set; }

        /// <remarks/>
        public string StopTrigger { get; set; }

        /// <remarks/>
        public string Search { get; set; }

        /// <remarks/>
        public string RecordingFilterPath
        {
            get { return Path.Combine(TorsaZoConfiguration.FiltersRootPath, RecordingFilter ?? string.Empty); }
        }

        /// <remarks/>
        public string DisplayFilterPath
        {
            get { return Path.Combine(TorsaZoConfiguration.FiltersRootPath, DisplayFilter ?? string.Empty); }
        }

        /// <remarks/>
        public string StartTriggerPath
        {
            get { return Path.Combine(TorsaZoConfiguration.TriggersRootPath, StartTrigger ?? string.Empty); }
        }

        /// <remarks/>
        public string StopTriggerPath
        {
            get { return Path.Combine(TorsaZoConfiguration.TriggersRootPath, StopTrigger ?? string.Empty); }
        }

        /// <remarks/>
        public string SearchPath
        {
            get { return Path.Combine(TorsaZoConfiguration.SearchesRootPath, Search ?? string.Empty); }
        }

        /// <remarks/>
        public object Clone()
        {
            return MemberwiseClone();
        }
    }
}
