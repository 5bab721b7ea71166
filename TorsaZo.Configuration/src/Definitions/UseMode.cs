using System;
using System.CodeDom.Compiler;
using System.Xml.Serialization;

namespace TorsaZo.Configuration.Definitions
{
    [Serializable]
    [GeneratedCode("xsd", "4.0.30319.1")]
    public enum UseMode
    {
        Standard,
        Expert,
        TroubleShooting
    }
}
