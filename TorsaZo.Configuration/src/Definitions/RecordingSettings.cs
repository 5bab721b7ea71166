namespace TorsaZo.Configuration.Definitions
{
    using System;
    using System.Xml.Serialization;

    /// <summary>
    /// The frame viewer's recording settings: instant (buffer) recording, long term (file)
    /// recording and the filter, trigger and search files last used.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class RecordingSettings : ICloneable
    {
        /// <remarks/>
        public RecordingSettings()
        {
            InstantRecording = new InstantRecording();
            LongTermRecording = new LongTermRecording();
            LastUsedFiles = new LastUsedFiles();
        }

        /// <remarks/>
        public InstantRecording InstantRecording { get; set; }

        /// <remarks/>
        public LongTermRecording LongTermRecording { get; set; }

        /// <remarks/>
        public LastUsedFiles LastUsedFiles { get; set; }

        /// <summary>
        /// Copy whose three parts are copies too.
        /// </summary>
        public object Clone()
        {
            RecordingSettings clone = new RecordingSettings();
            clone.InstantRecording = (InstantRecording)InstantRecording.Clone();
            clone.LongTermRecording = (LongTermRecording)LongTermRecording.Clone();
            clone.LastUsedFiles = (LastUsedFiles)LastUsedFiles.Clone();
            return clone;
        }
    }
}
