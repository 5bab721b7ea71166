namespace TorsaZo.Configuration.Definitions
{
    using System.IO;
    using System.Xml;
    using System.Xml.Serialization;

    /// <summary>
    /// Reads and writes the xsd-style settings classes as indented XML files.
    /// </summary>
    internal static class XmlSettingsFile
    {
        /// <summary>
        /// Reads a settings object; a missing or unreadable file gives null.
        /// </summary>
        public static T Read<T>(string fileName) where T : class
        {
            if (string.IsNullOrEmpty(fileName) || !File.Exists(fileName))
            {
                return null;
            }
            try
            {
                using (XmlTextReader reader = new XmlTextReader(fileName))
                {
                    reader.XmlResolver = null;
                    return new XmlSerializer(typeof(T)).Deserialize(reader) as T;
                }
            }
            catch (System.InvalidOperationException)
            {
                return null;
            }
            catch (XmlException)
            {
                return null;
            }
        }

        /// <summary>
        /// Writes a settings object, replacing the file.
        /// </summary>
        public static void Write<T>(T settings, string fileName)
        {
            XmlWriterSettings writerSettings = new XmlWriterSettings();
            writerSettings.Indent = true;
            using (XmlWriter writer = XmlWriter.Create(fileName, writerSettings))
            {
                new XmlSerializer(typeof(T)).Serialize(writer, settings);
            }
        }
    }
}
