// Stand-in for the COM GSD parser's result objects: the station, its modules, parameters and
// diagnosis entries as read by ParseGsdFileClass.
namespace pgsd
{
    using System.Collections;
    using System.Collections.Generic;

    using PARSEGSDLib;

    /// <summary>
    ///     A parsed GSD file.
    /// </summary>
    internal class GsdStation : IDP_Station, IDP_Slave, IDP_Slave3
    {
        public readonly Dictionary<string, string> Keys = new Dictionary<string, string>();

        public readonly List<Module> Modules = new List<Module>();

        public readonly ParamCollection Parameters = new ParamCollection();

        public readonly DiagnosticCollection Diagnostics = new DiagnosticCollection();

        public int Ident_Number => this.Number("ident_number");

        public string Vendor_Name => this.Text("vendor_name");

        public string Model_Name => this.Text("model_name");

        public string Bitmap_Device => this.Text("bitmap_device");

        public string Bitmap_Diag => this.Text("bitmap_diag");

        public string Bitmap_SF => this.Text("bitmap_sf");

        public string SlaveFamily => this.Text("slave_family");

        public int MaxModule => this.Number("max_module");

        public int ModularStation => this.Number("modular_station");

        public int LenUserParams => this.Number("user_prm_data_len");

        public bool IsDPV1Slave => this.Number("dpv1_slave") == 1;

        public IEnumerable ModuleCollection => this.Modules;

        public IExtUserParamCollection ExtUserParamCollection => this.Parameters;

        public IDiagnosticInfoCollection DiagnosticCollection => this.Diagnostics;

        private string Text(string key)
        {
            string value;
            return this.Keys.TryGetValue(key, out value) ? value.Trim('"') : string.Empty;
        }

        private int Number(string key)
        {
            string value = this.Text(key);
            return value.Length == 0 ? 0 : ParseGsdFileClass.ToInt(value);
        }
    }

    /// <summary>
    ///     A Module … EndModule block.
    /// </summary>
    internal class Module : IModule, IModule2
    {
        public readonly ParamCollection Parameters = new ParamCollection();

        public string ModName { get; set; }

        public object ConfigBytes { get; set; }

        public int HasExtUserParam => this.LenUserParams > 0 || this.Parameters.Count > 0 ? 1 : 0;

        public int LenUserParams { get; set; }

        public IExtUserParamCollection ExtUserParamCollection => this.Parameters;
    }

    /// <summary>
    ///     An ExtUserPrmData definition, or a copy of it placed at an offset.
    /// </summary>
    internal class ExtUserParam : IExtUserParam, IExtUserParam2
    {
        private List<KeyValuePair<int, string>> m_texts;

        public int Offset { get; private set; }

        public string Description { get; set; }

        public int IsConstantParam { get; set; }

        public int IsBitArea { get; set; }

        public int BitAreaStart { get; set; }

        public int BitAreaLength { get; set; }

        public int IsVariableEnumParam => this.IsConstantParam == 0 && (this.IsValueList || this.m_texts != null) ? 1 : 0;

        public int IsVariableMinMaxParam => this.IsConstantParam == 0 && this.IsVariableEnumParam == 0 ? 1 : 0;

        public tagGSDDatatype Datatype { get; set; }

        public bool IsValueList { get; set; }

        public int TextRef { get; set; } = -1;

        public ExtUserParam PlaceAt(int offset, List<KeyValuePair<int, string>> texts)
        {
            var placed = (ExtUserParam)this.MemberwiseClone();
            placed.Offset = offset;
            placed.m_texts = texts;
            return placed;
        }

        public void NamedEnumValues(out object values, out object descriptions)
        {
            var texts = this.m_texts ?? new List<KeyValuePair<int, string>>();
            values = texts.ConvertAll(t => t.Key).ToArray();
            descriptions = texts.ConvertAll(t => t.Value).ToArray();
        }
    }

    /// <summary>
    ///     A Unit_Diag_Bit, Unit_Diag_Not_Bit, Unit_Diag_Area or Channel_Diag entry.
    /// </summary>
    internal class DiagnosticInfo : IDiagnosticInfo
    {
        private readonly List<int> m_values = new List<int>();

        private readonly List<string> m_texts = new List<string>();

        public DiagnosticInfo(tagDiagType type, int start, int end)
        {
            this.DiagnosticType = type;
            this.BitAreaStart = start;
            this.BitAreaEnd = end;
        }

        public DiagnosticInfo(tagDiagType type, int start, int end, int value, string text)
            : this(type, start, end)
        {
            this.Add(value, text);
        }

        public tagDiagType DiagnosticType { get; }

        public int BitAreaStart { get; }

        public int BitAreaEnd { get; }

        public void Add(int value, string text)
        {
            this.m_values.Add(value);
            this.m_texts.Add(text);
        }

        public object get_Values(out object values)
        {
            values = this.m_values.ToArray();
            return this.m_texts.ToArray();
        }
    }

    internal class ParamCollection : List<ExtUserParam>, IExtUserParamCollection
    {
    }

    internal class DiagnosticCollection : List<DiagnosticInfo>, IDiagnosticInfoCollection
    {
    }
}
