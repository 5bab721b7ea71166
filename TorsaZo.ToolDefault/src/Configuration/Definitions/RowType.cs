namespace TorsaZo.ToolDefault.Configuration.Definitions
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.312")]
    [System.SerializableAttribute()]
    public enum RowType
    {
        
        ServiceFdl,
        
        ServiceDP,
    }
}
