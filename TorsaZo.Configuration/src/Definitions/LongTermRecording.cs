namespace TorsaZo.Configuration.Definitions
{
    using System;
    using System.IO;
    using System.Xml.Serialization;

    /// <summary>
    /// Recording into files named FileName in the records folder: one file, or a new file each
    /// FileSize FileSizeUnit ("KB" or "MB") or each FileDateSize FileDatePeriods.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class LongTermRecording : ICloneable
    {
        /// <remarks/>
        public string FileName { get; set; }

        /// <remarks/>
        public REC_SETTINGS_ROTATION_TYPE RotationType { get; set; }

        /// <remarks/>
        public uint FileSize { get; set; }

        /// <remarks/>
        public string FileSizeUnit { get; set; }

        /// <remarks/>
        public uint FileDateSize { get; set; }

        /// <remarks/>
        public ROTATION_BY_DATETIME FileDatePeriod { get; set; }

        /// <remarks/>
        public string Author { get; set; }

        /// <remarks/>
        public string Description { get; set; }

        /// <summary>
        /// The folder the files go to; set by the viewer from its channel.
        /// </summary>
        [XmlIgnore]
        public string RecordsFolder { get; set; }

        /// <summary>
        /// The file size in bytes.
        /// </summary>
        public uint FileFullSize()
        {
            if (FileSizeUnit == Constants.KB_NAME)
            {
                return FileSize * Constants.KB_SIZE;
            }
            else if (FileSizeUnit == Constants.MB_NAME)
            {
                return FileSize * Constants.MB_SIZE;
            }
            return FileSize;
        }

        /// <summary>
        /// The path of the record file: RecordsFolder, FileName and the extension (with its dot).
        /// </summary>
        public string FileFullName(string extension)
        {
            return Path.Combine(RecordsFolder ?? string.Empty, FileName + extension);
        }

        /// <remarks/>
        public object Clone()
        {
            return MemberwiseClone();
        }
    }
}
