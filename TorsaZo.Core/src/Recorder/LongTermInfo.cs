/*
 * Holds a file name with its size and frame count as a plain mutable record, filled either by the
 * three-argument constructor or through the read-write properties.
 */
namespace TorsaZo.Core.Recorder
{
    public class LongTermInfo
    {
        string m_fileName;
        uint m_fileSize;
        uint m_frameCount;

        /// <summary>
        /// Leaves the name null and both counts zero until the properties are set.
        /// </summary>
        public LongTermInfo()
        {
        }

        public LongTermInfo(string fileName, uint fileSize, uint frameCount)
        {
            m_fileName = fileName;
            m_fileSize = fileSize;
            m_frameCount = frameCount;
        }

        public string FileName
        {
            set { m_fileName = value; }
            get { return m_fileName; }
        }

        public uint FileSize
        {
            set { m_fileSize = value; }
            get { return m_fileSize; }
        }

        public uint FrameCount
        {
            set { m_frameCount = value; }
            get { return m_frameCount; }
        }
    }
}
