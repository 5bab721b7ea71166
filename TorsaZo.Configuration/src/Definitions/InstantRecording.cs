namespace TorsaZo.Configuration.Definitions
{
    using System;

    /// <summary>
    /// Recording into a buffer of BufferSize BufferSizeUnit ("KB" or "MB"), kept as a ring or
    /// stopped when full.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class InstantRecording : ICloneable
    {
        /// <remarks/>
        public uint BufferSize { get; set; }

        /// <remarks/>
        public string BufferSizeUnit { get; set; }

        /// <remarks/>
        public bool RingBuffer { get; set; }

        /// <summary>
        /// The buffer size in bytes.
        /// </summary>
        public uint BufferFullSize()
        {
            if (BufferSizeUnit == Constants.KB_NAME)
            {
                return BufferSize * Constants.KB_SIZE;
            }
            else if (BufferSizeUnit == Constants.MB_NAME)
            {
                return BufferSize * Constants.MB_SIZE;
            }
            return BufferSize;
        }

        /// <summary>
        /// Takes a buffer size in bytes (as a recording header gives it): whole megabytes in MB,
        /// else kilobytes.
        /// </summary>
        public void UpdateSettings(uint bufferSize)
        {
            if (bufferSize != 0 && bufferSize % Constants.MB_SIZE == 0)
            {
                BufferSize = bufferSize / Constants.MB_SIZE;
                BufferSizeUnit = Constants.MB_NAME;
            }
            else
            {
                BufferSize = bufferSize / Constants.KB_SIZE;
                BufferSizeUnit = Constants.KB_NAME;
            }
        }

        /// <remarks/>
        public object Clone()
        {
            return MemberwiseClone();
        }
    }
}
