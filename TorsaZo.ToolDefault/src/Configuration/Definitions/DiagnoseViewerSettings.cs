namespace TorsaZo.ToolDefault.Configuration.Definitions
{
   using System;
   using System.CodeDom.Compiler;
   using System.Collections.Generic;
   using System.ComponentModel;
   using System.Diagnostics;
   using System.IO;
   using System.Xml;
   using System.Xml.Serialization;
   using TorsaZo.Configuration.Definitions;
   using TorsaZo.Logger;
   using TorsaZo.ToolDefault.Settings;

   /// <summary>
   /// DiagnoseViewerSettings.
   /// </summary>
   [Serializable]
   [System.Xml.Serialization.XmlRootAttribute(Namespace = "", IsNullable = false)]
   [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
   [System.ComponentModel.DesignerCategoryAttribute("code")]
   [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.312")]
   public class DiagnoseViewerSettings
   {
      /// <summary>
      /// m_logger 
      /// </summary>
      private static readonly ExceptionPublisher m_logger = new ExceptionPublisher(typeof(DiagnoseViewerSettings));

      private static DiagnoseViewerSettings m_instance;

      /// <remarks/>
      private SegmentSettings segmentSettingsField;

      /// <remarks/>
      private MasterSettings masterSettingsField;

      /// <remarks/>
      private SlaveSettings slaveSettingsField;

      /// <remarks/>
      private string versionField;

      /// <summary>
      /// Initializes a new instance of the <see cref="DiagnoseViewerSettings"/> class.
      /// </summary>
      private DiagnoseViewerSettings()
      {
      }

      /// <remarks/>
      public SegmentSettings SegmentSettings
      {
         get
         {
            return this.segmentSettingsField;
         }

         set
         {
            this.segmentSettingsField = value;
         }
      }

      /// <remarks/>
      public MasterSettings MasterSettings
      {
         get
         {
            return this.masterSettingsField;
         }

         set
         {
            this.masterSettingsField = value;
         }
      }

      /// <remarks/>
      public SlaveSettings SlaveSettings
      {
         get
         {
            return this.slaveSettingsField;
         }

         set
         {
            this.slaveSettingsField = value;
         }
      }

      /// <remarks/>
      [System.Xml.Serialization.XmlAttributeAttribute()]
      public string version
      {
         get
         {
            return this.versionField;
         }

         set
         {
            this.versionField = value;
         }
      }

      /// <summary>
      /// Gets the instance.
      /// </summary>
      public static DiagnoseViewerSettings Instance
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
      /// Initialize the DiagnoseViewerSettings object  
      /// </summary>
      private void Initialize()
      {
      }

      /// <summary>
      /// Saves this instance.
      /// </summary>
      public static void Save()
      {
         System.Xml.Serialization.XmlSerializer serializer = new System.Xml.Serialization.XmlSerializer(typeof(DiagnoseViewerSettings));
         XmlWriterSettings settings = new XmlWriterSettings();
         settings.Indent = true;
         using (XmlWriter writer = XmlWriter.Create(SettingsConfiguration.CustomDiagnoseViewerFile, settings))
         {
            serializer.Serialize(writer, m_instance);
         }
      }

      /// <summary>
      /// Loads this instance.
      /// </summary>
      public static void Load()
      {
         if (File.Exists(SettingsConfiguration.CustomDiagnoseViewerFile))
         {
            DiagnoseViewerSettings defaultInstance = LoadFromFile(SettingsConfiguration.DefaultDiagnoseViewerFile);
            m_instance = LoadFromFile(SettingsConfiguration.CustomDiagnoseViewerFile);
            if (!HasSubSettings(m_instance))
            {
               m_instance = defaultInstance;
            }
            else if (HasSubSettings(defaultInstance))
            {
               m_instance.Merge(defaultInstance);
            }
         }
         else
         {
            LoadDefault();
         }
      }

      /// <summary>
      /// Checks whether the settings contain all sub-settings.
      /// </summary>
      /// <param name="settings">the settings</param>
      /// <returns>true if all sub-settings are present</returns>
      private static bool HasSubSettings(DiagnoseViewerSettings settings)
      {
         return settings.SegmentSettings != null && settings.MasterSettings != null && settings.SlaveSettings != null;
      }

      /// <summary>
      /// Merge new Categories with the old ones
      /// </summary>
      /// <param name="defaultInstance">new Categories added in the xml file</param>
      private void Merge(DiagnoseViewerSettings defaultInstance)
      {
         this.SegmentSettings.InfoSettings.Merge(defaultInstance.SegmentSettings.InfoSettings.Categories);
         this.SegmentSettings.ErrorsSettings.Merge(defaultInstance.SegmentSettings.ErrorsSettings.Categories);

         this.MasterSettings.InfoSettings.Merge(defaultInstance.MasterSettings.InfoSettings.Categories);

         this.SlaveSettings.InfoSettings.Merge(defaultInstance.SlaveSettings.InfoSettings.Categories);
         this.SlaveSettings.CyclicIOSettings.Merge(defaultInstance.SlaveSettings.CyclicIOSettings.Categories);
         this.SlaveSettings.AcyclicIOSettings.Merge(defaultInstance.SlaveSettings.AcyclicIOSettings.Categories);
         this.SlaveSettings.StatisticsSettings.Merge(defaultInstance.SlaveSettings.StatisticsSettings.Categories);
      }
      
      /// <summary>
      /// Loads the default.
      /// </summary>
      public static void LoadDefault()
      {
         m_instance = LoadFromFile(SettingsConfiguration.DefaultDiagnoseViewerFile);
      }

      /// <summary>
      /// loads the settings from an XML file
      /// </summary>
      /// <param name="fileName">file name</param>
      /// <returns>the settings</returns>
      private static DiagnoseViewerSettings LoadFromFile(string fileName)
      {
         try
         {
            System.Xml.Serialization.XmlSerializer serializer = new System.Xml.Serialization.XmlSerializer(typeof(DiagnoseViewerSettings));
            using (StreamReader sr = new StreamReader(fileName))
            {
               using (XmlTextReader reader = new XmlTextReader(sr))
               {
                  reader.XmlResolver = null;
                  DiagnoseViewerSettings settings = ((DiagnoseViewerSettings)(serializer.Deserialize(reader)));
                  // initialize the object after deserialization
                  settings.Initialize();
                  return settings;
               }
            }
         }
         catch (Exception ep)
         {
            m_logger.Publish(ep, ExceptionTraceLevel.Error, TraceClass.BCTraceApplicationLevel);
         }

         // will be reached in case of exception only
         return new DiagnoseViewerSettings();
      }
   }

   /// <remarks/>
   [GeneratedCodeAttribute("xsd", "2.0.50727.312")]
   [DesignerCategoryAttribute("code")]
   [DebuggerStepThroughAttribute()]
   [SerializableAttribute()]
   public class SegmentSettings : ICloneable
   {
      /// <remarks/>
      private TabSettings infoSettingsField;
      
      /// <remarks/>
      private TabSettings errorsSettingsField;

      /// <remarks/>
      public TabSettings InfoSettings
      {
         get
         {
            return this.infoSettingsField;
         }

         set
         {
            this.infoSettingsField = value;
         }
      }

      /// <remarks/>
      public TabSettings ErrorsSettings
      {
         get
         {
            return this.errorsSettingsField;
         }

         set
         {
            this.errorsSettingsField = value;
         }
      }

      /// <summary>
      /// Clone the Segment settings
      /// </summary>
      /// <returns>new instance</returns>
      public object Clone()
      {
         return new SegmentSettings() { InfoSettings = infoSettingsField.Clone() as TabSettings, ErrorsSettings = errorsSettingsField.Clone() as TabSettings };
      }
   }

   /// <remarks/>
   [GeneratedCodeAttribute("xsd", "2.0.50727.312")]
   [DesignerCategoryAttribute("code")]
   [DebuggerStepThroughAttribute()]
   [SerializableAttribute()]
   public class TabSettings : ICloneable
   {
      /// <remarks/>
      private Category[] categoriesField;

      /// <remarks/>
      [XmlArrayItem(IsNullable = false)]
      public Category[] Categories
      {
         get
         {
            return this.categoriesField;
         }

         set
         {
            this.categoriesField = value;
         }
      }

      /// <summary>
      /// Gets the <see cref="Category"/> with the specified key.
      /// </summary>
      public Category this[string categoryKey]
      {
         get
         {
            return Array.Find(categoriesField, category => category.key == categoryKey);
         }
      }

      /// <summary>
      /// Clone the Tab settings
      /// </summary>
      /// <returns>new instance</returns>
      public object Clone()
      {
         TabSettings tabSettings = new TabSettings();
         tabSettings.categoriesField = new Category[categoriesField.Length];
         for (int i = 0; i < categoriesField.Length; i++)
         {
            tabSettings.categoriesField[i] = categoriesField[i].Clone() as Category;
         }

         return tabSettings;
      }

      /// <summary>
      /// Copy settings from another source, copies only visibility state of each indentifier
      /// </summary>
      /// <param name="sourceSettings">settings to copy from</param>
      public void Copy(TabSettings sourceSettings)
      {
         // Assume that properties are initialized and identical 
         // with Property UI.
         // Copy only content, with keys
         if (Categories.Length == sourceSettings.Categories.Length)
         {
            for (int i = 0; i < Categories.Length; i++)
            {
               if (Categories[i].key == sourceSettings.Categories[i].key &&
                   Categories[i].PropertyVisibilities.Length == sourceSettings.Categories[i].PropertyVisibilities.Length)
               {
                  for (int j = 0; j < Categories[i].PropertyVisibilities.Length; j++)
                  {
                     Categories[i].PropertyVisibilities[j].IsVisible = sourceSettings.Categories[i].PropertyVisibilities[j].IsVisible;
                  }
               }
            }
         }
      }

      /// <summary>
      /// Merges the specified default categories with the already defined ones
      /// </summary>
      /// <param name="defaultCategories">default categories</param>
      public void Merge(Category[] defaultCategories)
      {
         List<Category> result = new List<Category>();
         foreach (Category category in defaultCategories)
         {
            Category existingCategory = Array.Find(Categories, categ => categ.key == category.key);
            if (existingCategory != null)
            {
               existingCategory.Merge(category.PropertyVisibilities);
               result.Add(existingCategory);
            }
            else
            {
               result.Add(category);
            }
         }

         Categories = result.ToArray();
      }
   }

   /// <remarks/>
   [GeneratedCodeAttribute("xsd", "2.0.50727.312")]
   [DesignerCategoryAttribute("code")]
   [DebuggerStepThroughAttribute()]
   [SerializableAttribute()]
   public class Category : ICloneable
   {
      /// <remarks/>
      private string keyField;

      /// <remarks/>
      private Calrito.Controls.PropertyPage.PropertyVisibility[] m_propertyVisibilitiesField;

      /// <remarks/>
      [System.Xml.Serialization.XmlAttributeAttribute()]
      public string key
      {
         get
         {
            return this.keyField;
         }

         set
         {
            this.keyField = value;
         }
      }

      /// <remarks/>
      [System.Xml.Serialization.XmlElementAttribute("PropertyVisibility")]
      public Calrito.Controls.PropertyPage.PropertyVisibility[] PropertyVisibilities
      {
         get
         {
            return this.m_propertyVisibilitiesField;
         }
         set
         {
            this.m_propertyVisibilitiesField = value;
         }
      }

      /// <summary>
      /// Gets the PropertyVisibility with the specified key.
      /// </summary>
      public Calrito.Controls.PropertyPage.PropertyVisibility this[string nameKey]
      {
         get
         {
            return Array.Find(m_propertyVisibilitiesField, propVisibility => propVisibility.NameKey == nameKey);
         }
      }

      /// <summary>
      /// Clone the settings
      /// </summary>
      /// <returns>new instance</returns>
      public object Clone()
      {
         Category category = new Category();
         category.keyField = keyField;
         category.m_propertyVisibilitiesField = new Calrito.Controls.PropertyPage.PropertyVisibility[m_propertyVisibilitiesField.Length];
         for (int i = 0; i < m_propertyVisibilitiesField.Length; i++)
         {
            category.m_propertyVisibilitiesField[i] = m_propertyVisibilitiesField[i].Clone() as Calrito.Controls.PropertyPage.PropertyVisibility;
         }

         return category;
      }

      /// <summary>
      /// Merges the specified curretn properties with the default ones.
      /// </summary>
      /// <remarks>This method is useful when a new property will be added in the configuration file.</remarks>
      public void Merge(Calrito.Controls.PropertyPage.PropertyVisibility[] defaultProps)
      {
          List<Calrito.Controls.PropertyPage.PropertyVisibility> result = new List<Calrito.Controls.PropertyPage.PropertyVisibility>();
          foreach (Calrito.Controls.PropertyPage.PropertyVisibility propertyVis in defaultProps)
          {
              Calrito.Controls.PropertyPage.PropertyVisibility prop = Array.Find(this.PropertyVisibilities, propVis => propVis.NameKey == propertyVis.NameKey);
              if (prop != null)
              {
                result.Add(prop);
              }
              else
              {
                result.Add(propertyVis);
              }
          }

         this.PropertyVisibilities = result.ToArray();
      }
    }

   /// <remarks/>
   [GeneratedCodeAttribute("xsd", "2.0.50727.312")]
   [DesignerCategoryAttribute("code")]
   [DebuggerStepThroughAttribute()]
   [SerializableAttribute()]
   public class SlaveSettings : ICloneable
   {
      /// <remarks/>
      private TabSettings infoSettingsField;

      /// <remarks/>
      private TabSettings cyclicIOSettingsField;

      /// <remarks/>
      private TabSettings acyclicIOSettingsField;

      /// <remarks/>
      private TabSettings statisticsSettingsField;

      /// <remarks/>
      public TabSettings InfoSettings
      {
         get
         {
            return this.infoSettingsField;
         }

         set
         {
            this.infoSettingsField = value;
         }
      }

      /// <remarks/>
      public TabSettings CyclicIOSettings
      {
         get
         {
            return this.cyclicIOSettingsField;
         }

         set
         {
            this.cyclicIOSettingsField = value;
         }
      }

      /// <remarks/>
      public TabSettings AcyclicIOSettings
      {
         get
         {
            return this.acyclicIOSettingsField;
         }

         set
         {
            this.acyclicIOSettingsField = value;
         }
      }

      /// <remarks/>
      public TabSettings StatisticsSettings
      {
         get
         {
            return this.statisticsSettingsField;
         }

         set
         {
            this.statisticsSettingsField = value;
         }
      }

      /// <summary>
      /// Clone the slave settings
      /// </summary>
      /// <returns>new instance</returns>
      public object Clone()
      {
         return new SlaveSettings() { 
            InfoSettings = infoSettingsField.Clone() as TabSettings, 
            CyclicIOSettings = cyclicIOSettingsField.Clone() as TabSettings,
            AcyclicIOSettings = acyclicIOSettingsField.Clone() as TabSettings,
            StatisticsSettings = statisticsSettingsField.Clone() as TabSettings
         };
      }
   }

   /// <remarks/>
   [GeneratedCodeAttribute("xsd", "2.0.50727.312")]
   [DesignerCategoryAttribute("code")]
   [DebuggerStepThroughAttribute()]
   [SerializableAttribute()]
   public class MasterSettings : ICloneable
   {
      /// <remarks/>
      private TabSettings infoSettingsField;

      /// <remarks/>
      public TabSettings InfoSettings
      {
         get
         {
            return this.infoSettingsField;
         }

         set
         {
            this.infoSettingsField = value;
         }
      }

      /// <summary>
      /// Clone the master settings
      /// </summary>
      /// <returns>new instance</returns>
      public object Clone()
      {
         return new MasterSettings() { InfoSettings = infoSettingsField.Clone() as TabSettings };
      }
   }  
}
