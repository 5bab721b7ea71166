/*
 * Reads an oscilloscope recording stored as XML and turns it into an OsciData. Before parsing, it
 * rewrites the file on disk with bare ampersands escaped, then deserializes it into OsciFileData
 * and copies the header fields across. SaveToFile writes an OsciFileData back out. Both directions
 * share one cached XmlSerializer whose root element is overridden to "Oscilloscope", so files
 * written by SaveToFile use the root name that ReadFile expects.
 */
using System;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using System.Xml;
using System.Xml.Serialization;
using TorsaZo.Core.Recorder;

namespace TorsaZo.ToolBC600.Viewers.Network
{
    public class OsciFileReader
    {
        private const string FILE_HEADER_ROOT_ELEMENT_NAME = "Oscilloscope";

        /// <summary>
        /// Built lazily by CreateFileHeaderSerializer and then shared by every read and save call.
        /// </summary>
        private static XmlSerializer fileHeaderSerializer;

        public static OsciData ReadFile(string fileName)
        {
            string fileContent = null;
            // FileShare.ReadWrite lets the file be opened even while another handle still has it
            // open for writing.
            using (TextReader reader = new StreamReader(new FileStream(fileName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite), Encoding.UTF8))
            {
                fileContent = reader.ReadToEnd();
                // Only ampersands that do not start an entity or character reference are escaped,
                // so "&amp;" stays "&amp;" and a bare "&" becomes "&amp;".
                fileContent = Regex.Replace(fileContent, "&(?!(?:amp|lt|gt|quot|apos|#[0-9]+|#x[0-9A-Fa-f]+);)", "&amp;");
            }

            // The escaped text replaces the file's contents in place, because FileMode.Truncate
            // empties the existing file. The file on disk therefore stays changed even if
            // deserialization below throws.
            using (TextWriter writer = new StreamWriter(new FileStream(fileName, FileMode.Truncate, FileAccess.ReadWrite, FileShare.ReadWrite), Encoding.UTF8))
                writer.Write(fileContent);

            using (var reader = new StreamReader(new FileStream(fileName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite), Encoding.UTF8))
            {
                XmlSerializer serializer =  CreateFileHeaderSerializer();
                // DOCTYPE declarations are skipped and no resolver is set, so no external
                // resources are fetched while parsing.
                var readerSettings = new XmlReaderSettings { DtdProcessing = DtdProcessing.Ignore, XmlResolver = null };
                // Deserialize throws on malformed XML. A null result falls through to the final
                // return null.
                var osciFileData = serializer.Deserialize(XmlReader.Create(reader, readerSettings)) as OsciFileData;

                if (osciFileData != null)
                {
                    OsciData osciData = osciFileData.GetOsciData();

                    // An empty or missing header start time becomes DateTime.MinValue, and
                    // StartTimeDateTime is not read in that case.
                    osciData.StartTime = string.IsNullOrEmpty(osciFileData.Header.StartTime) ? DateTime.MinValue : osciFileData.Header.StartTimeDateTime;

                    osciData.UpdateTimeStamp(osciFileData.TriggerTime);

                    osciData.FilePath = fileName;
                    osciData.MeasPointDesignation = osciFileData.MeasurementPointName;
                    osciData.LastConnectedTool = osciFileData.LastConnectedTool;
                    osciData.StationName = osciFileData.StationName;
                    osciData.SourceAddress = osciFileData.StationAddress;
                    osciData.ZoomFactor = osciFileData.ZoomFactor;
                    osciData.XAxisMinValue = (uint)osciFileData.XAxisMinValue;

                    return osciData;
                }
            }
            return null;
        }

        public static void SaveToFile(string fileName, OsciFileData osciFileData)
        {
            // FileMode.Create overwrites any existing file of that name or creates a new one.
            using (TextWriter writer = new StreamWriter(new FileStream(fileName, FileMode.Create, FileAccess.Write, FileShare.ReadWrite), Encoding.UTF8))
            {
                var serializer = CreateFileHeaderSerializer();
                if (serializer != null)
                    serializer.Serialize(writer, osciFileData);
            }
        }

        /// <summary>
        /// Overrides the root element name of OsciFileData to "Oscilloscope", taking precedence
        /// over any root attribute on the type. Serializers built with overrides are not cached by
        /// the framework, so the instance is stored and reused to avoid generating a new one on
        /// every call.
        /// </summary>
        internal static XmlSerializer CreateFileHeaderSerializer()
        {
            if (fileHeaderSerializer != null)
                return fileHeaderSerializer;

            XmlAttributes xmlAttributes = new XmlAttributes();
            XmlRootAttribute xmlRootAttribute = new XmlRootAttribute();
            xmlRootAttribute.ElementName = FILE_HEADER_ROOT_ELEMENT_NAME;
            xmlAttributes.XmlRoot = xmlRootAttribute;

            XmlAttributeOverrides xmlOverrides = new XmlAttributeOverrides();
            xmlOverrides.Add(typeof(OsciFileData), xmlAttributes);

            XmlSerializer serializer = new XmlSerializer(typeof(OsciFileData), xmlOverrides);
            fileHeaderSerializer = serializer;
            return serializer;
        }
    }
}
