namespace TorsaZo.ToolDefault.Configuration.Definitions
{
   using System;
   using System.IO;
   using System.Xml;
   using System.Xml.Serialization;
   using TorsaZo.Configuration.Definitions;
   using TorsaZo.Logger;
   using TorsaZo.ToolDefault.Settings;

   /// <summary>
   /// FrameViewerSettings: the frame viewer's recording settings, time format, decoding level,
   /// hexadecimal display and the grid's row colours, read from the custom file when there is one,
   /// else from the default file.
   /// </summary>
   [Serializable]
   [XmlRoot(Namespace = "", IsNullable = false)]
   [XmlType(AnonymousType = true)]
   [System.ComponentModel.DesignerCategoryAttribute("code")]
   public class FrameViewerSettings
   {
      /// <summary>
      /// m_logger 
      /// </summary>
      private static readonly ExceptionPublisher m_logger = new ExceptionPublisher(typeof(FrameViewerSettings));

      private static FrameViewerSettings m_instance;

      /// <summary>
      /// Initializes a new instance of the <see cref="FrameViewerSettings"/> class.
      /// </summary>
      private FrameViewerSettings()
      {
         RecordingSettings = new RecordingSettings();
         TimeFormat = "TimeOfDay";
         DecodingLevel = "DP";
         GridSettings = new RowTypeSettings[0];
      }

      /// <remarks/>
      public RecordingSettings RecordingSettings { get; set; }

      /// <remarks/>
      public string TimeFormat { get; set; }

      /// <remarks/>
      public string DecodingLevel { get; set; }

      /// <remarks/>
      public bool IsHexadecimalDisplay { get; set; }

      /// <remarks/>
      [XmlArrayItem("RowTypeSettings", IsNullable = false)]
      public RowTypeSettings[] GridSettings { get; set; }

      /// <remarks/>
      [XmlAttribute]
      public string version { get; set; }

      /// <summary>
      /// Gets the instance.
      /// </summary>
      public static FrameViewerSettings Instance
      {
         get
         {
            if (m_instance == null)
            {
               Load();
            }

            return m_instance;
         }
      }

      /// <summary>
      /// Gets the row styles of a row type; an empty array when the settings have none.
      /// </summary>
      public RowStyleSettings[] GetRowStyleSettings(RowType rowType)
      {
         RowTypeSettings settings = Array.Find(GridSettings, rowTypeSettings => rowTypeSettings.rowType == rowType);
         return settings != null ? settings.RowStyles : new RowStyleSettings[0];
      }

      /// <summary>
      /// Saves this instance.
      /// </summary>
      public static void Save()
      {
         XmlSerializer serializer = new XmlSerializer(typeof(FrameViewerSettings));
         XmlWriterSettings settings = new XmlWriterSettings();
         settings.Indent = true;
         using (XmlWriter writer = XmlWriter.Create(SettingsConfiguration.CustomFrameViewerFile, settings))
         {
            serializer.Serialize(writer, m_instance);
         }
      }

      /// <summary>
      /// Loads this instance.
      /// </summary>
      public static void Load()
      {
         if (File.Exists(SettingsConfiguration.CustomFrameViewerFile))
         {
            m_instance = LoadFromFile(SettingsConfiguration.CustomFrameViewerFile);
         }
         else
         {
            LoadDefault();
         }
      }

      /// <summary>
      /// Loads the default.
      /// </summary>
      public static void LoadDefault()
      {
         m_instance = LoadFromFile(SettingsConfiguration.DefaultFrameViewerFile);
      }

      /// <summary>
      /// loads the settings from an XML file
      /// </summary>
      /// <param name="fileName">file name</param>
      /// <returns>the settings</returns>
      private static FrameViewerSettings LoadFromFile(string fileName)
      {
         try
         {
            XmlSerializer serializer = new XmlSerializer(typeof(FrameViewerSettings));
            using (StreamReader sr = new StreamReader(fileName))
            {
               using (XmlTextReader reader = new XmlTextReader(sr))
               {
                  reader.XmlResolver = null;
                  return (FrameViewerSettings)serializer.Deserialize(reader);
               }
            }
         }
         catch (Exception ep)
         {
            m_logger.Publish(ep, ExceptionTraceLevel.Error, TraceClass.BCTraceApplicationLevel);
         }

         // will be reached in case of exception only
         return new FrameViewerSettings();
      }
   }
}
