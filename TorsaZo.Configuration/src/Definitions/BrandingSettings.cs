namespace TorsaZo.Configuration.Definitions
{
    using System;
    using System.Drawing;
    using System.Globalization;
    using System.IO;
    using System.Threading;
    using System.Windows.Forms;
    using System.Xml.Serialization;

    /// <summary>
    /// Branding (BrandingSettings.cfg, CustomBrandingSettings.cfg first when present): per
    /// language the application title, icon, help file, manuals and report logos and titles, and
    /// the size of toolbar icons.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class BrandingSettings
    {
        private static readonly string FILE_NAME = Path.Combine(TorsaZoConfiguration.ConfigRootPath, "Custom" + ConfigurationConstants.CFG_FILE_NAME_BRANDING);

        private static BrandingSettings m_instance;

        /// <remarks/>
        [XmlAttribute]
        public string version { get; set; }

        /// <summary>
        /// Width and height in pixels of toolbar images.
        /// </summary>
        public int IconSize { get; set; }

        /// <remarks/>
        [XmlElement("Language")]
        public BrandingLanguage[] Language { get; set; }

        /// <summary>
        /// The branding read from the config folder; null when it cannot be read.
        /// </summary>
        public static BrandingSettings Instance
        {
            get
            {
                if (m_instance == null)
                {
                    m_instance = XmlSettingsFile.Read<BrandingSettings>(File.Exists(FILE_NAME) ? FILE_NAME : TorsaZoConfiguration.BrandingFile);
                }
                return m_instance;
            }
        }

        /// <summary>
        /// The language entry of the current UI culture ("de-DE", else "de"), else the first one.
        /// </summary>
        public BrandingLanguage GetBrandingLanguage()
        {
            CultureInfo culture = Thread.CurrentThread.CurrentUICulture;
            BrandingLanguage language = Array.Find(Language, lang => string.Equals(lang.name, culture.Name, StringComparison.OrdinalIgnoreCase));
            if (language == null)
            {
                language = Array.Find(Language, lang => string.Equals(lang.name, culture.TwoLetterISOLanguageName, StringComparison.OrdinalIgnoreCase));
            }
            return language ?? Language[0];
        }

        /// <summary>
        /// Gives a tool strip the branded image size.
        /// </summary>
        public void SetIconSize(ToolStrip toolStrip)
        {
            if (toolStrip != null && IconSize > 0)
            {
                toolStrip.ImageScalingSize = new Size(IconSize, IconSize);
            }
        }
    }

    /// <summary>
    /// The branding of one language.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class BrandingLanguage
    {
        private Icon m_icon;

        /// <summary>
        /// Culture name ("en", "de-DE").
        /// </summary>
        [XmlAttribute]
        public string name { get; set; }

        /// <remarks/>
        public string ApplicationTitle { get; set; }

        /// <summary>
        /// Icon file in the images folder.
        /// </summary>
        public string IconImg { get; set; }

        /// <remarks/>
        public BrandingFile HelpFile { get; set; }

        /// <remarks/>
        public BrandingFile Manuals { get; set; }

        /// <remarks/>
        public BrandingReports Reports { get; set; }

        /// <summary>
        /// The application icon read from IconImg; the system's application icon when it cannot be
        /// read.
        /// </summary>
        [XmlIgnore]
        public Icon Icon
        {
            get
            {
                if (m_icon == null)
                {
                    try
                    {
                        m_icon = new Icon(Path.Combine(TorsaZoConfiguration.ImagesRootPath, IconImg));
                    }
                    catch (Exception)
                    {
                        m_icon = SystemIcons.Application;
                    }
                }
                return m_icon;
            }
        }
    }

    /// <summary>
    /// A file named by its path (src).
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class BrandingFile
    {
        /// <remarks/>
        [XmlAttribute]
        public string src { get; set; }
    }

    /// <summary>
    /// The logos of the report header and the reports' titles.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class BrandingReports
    {
        /// <remarks/>
        public ReportHeader Header { get; set; }

        /// <remarks/>
        [XmlElement("Report")]
        public Report[] Report { get; set; }
    }

    /// <summary>
    /// Logo image files (in the images folder) of the report header.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class ReportHeader
    {
        /// <remarks/>
        public string CompanyLogoImg { get; set; }

        /// <remarks/>
        public string ToolLogoImg { get; set; }
    }

    /// <summary>
    /// A report definition file (Draft, "Frames.rdlc") with its title and fieldbus logo.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class Report
    {
        /// <remarks/>
        [XmlAttribute]
        public string Draft { get; set; }

        /// <remarks/>
        public string Title { get; set; }

        /// <remarks/>
        public string FieldbusLogoImg { get; set; }
    }
}
