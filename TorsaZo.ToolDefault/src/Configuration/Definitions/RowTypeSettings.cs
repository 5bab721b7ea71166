namespace TorsaZo.ToolDefault.Configuration.Definitions
{
   using System;
   using System.Xml.Serialization;

   /// <summary>
   /// The row styles (colours by service name) of one row type of the frames grid.
   /// </summary>
   [Serializable]
   public class RowTypeSettings
   {
      /// <remarks/>
      [XmlAttribute]
      public RowType rowType { get; set; }

      /// <remarks/>
      [XmlArrayItem("RowStyleSettings", IsNullable = false)]
      public RowStyleSettings[] RowStyles { get; set; }
   }
}
