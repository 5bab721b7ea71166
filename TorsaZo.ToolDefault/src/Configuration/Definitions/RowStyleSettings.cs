namespace TorsaZo.ToolDefault.Configuration.Definitions
{
   using System;
   using System.Drawing;
   using System.Xml.Serialization;

   /// <summary>
   /// Fore and back colour of the frames grid rows of one service name; the colours are kept in the
   /// settings file in HTML notation.
   /// </summary>
   [Serializable]
   public class RowStyleSettings
   {
      /// <remarks/>
      [XmlAttribute]
      public string StyleName { get; set; }

      /// <remarks/>
      [XmlIgnore]
      public Color ForeColor { get; set; }

      /// <remarks/>
      [XmlIgnore]
      public Color BackColor { get; set; }

      /// <remarks/>
      [XmlAttribute("ForeColor")]
      public string ForeColorHtml
      {
         get { return ColorTranslator.ToHtml(ForeColor); }
         set { ForeColor = ColorTranslator.FromHtml(value); }
      }

      /// <remarks/>
      [XmlAttribute("BackColor")]
      public string BackColorHtml
      {
         get { return ColorTranslator.ToHtml(BackColor); }
         set { BackColor = ColorTranslator.FromHtml(value); }
      }
   }
}
