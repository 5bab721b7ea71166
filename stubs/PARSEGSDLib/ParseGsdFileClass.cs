// Stand-in for the COM GSD parser's entry class (pgsd.ParseGsdFileClass): reads a PROFIBUS GSD
// text file and hands back the station it describes.
namespace pgsd
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.IO;
    using System.Text;
    using System.Text.RegularExpressions;

    using PARSEGSDLib;

    /// <summary>
    ///     Parses GSD files: Key = value lines, PrmText, ExtUserPrmData, Module and
    ///     Unit_Diag_Area blocks, Unit_Diag_(Not_)Bit and Channel_Diag texts.
    /// </summary>
    public class ParseGsdFileClass
    {
        private static readonly Regex KeyLine = new Regex(@"^([#\w]+)\s*(?:\(\s*([^)]*?)\s*\))?\s*(?:=\s*(.*))?$");

        private static readonly Regex TypeLine = new Regex(@"^(\w+)\s*(?:\(\s*([^)]*?)\s*\))?\s+(\S+)\s+(.+)$");

        /// <summary>
        ///     Parses the given GSD file.
        /// </summary>
        /// <param name="fileName">Path of the file.</param>
        /// <returns>The station, which also implements IDP_Slave and IDP_Slave3.</returns>
        public IDP_Station ParseFile2(string fileName)
        {
            var station = new GsdStation();
            var texts = new Dictionary<int, List<KeyValuePair<int, string>>>();
            var definitions = new Dictionary<int, ExtUserParam>();
            var references = new List<KeyValuePair<List<ExtUserParam>, KeyValuePair<int, int>>>();
            List<KeyValuePair<int, string>> text = null;
            ExtUserParam definition = null;
            Module module = null;
            DiagnosticInfo area = null;
            bool isGsd = false;

            foreach (string line in ReadLines(fileName))
            {
                if (definition != null && line.IndexOf('=') < 0 && TypeLine.IsMatch(line))
                {
                    ReadType(definition, TypeLine.Match(line));
                    continue;
                }

                Match match = KeyLine.Match(line);
                if (!match.Success)
                {
                    continue;
                }

                string key = match.Groups[1].Value.ToLowerInvariant();
                string arg = match.Groups[2].Value;
                string value = match.Groups[3].Value.Trim();
                switch (key)
                {
                    case "#profibus_dp":
                        isGsd = true;
                        break;
                    case "prmtext":
                        text = new List<KeyValuePair<int, string>>();
                        texts[ToInt(value)] = text;
                        break;
                    case "text":
                        text?.Add(new KeyValuePair<int, string>(ToInt(arg), Unquote(value)));
                        break;
                    case "endprmtext":
                        text = null;
                        break;
                    case "extuserprmdata":
                        int quote = value.IndexOf('"');
                        definition = new ExtUserParam { Description = Unquote(value.Substring(quote)) };
                        definitions[ToInt(value.Substring(0, quote))] = definition;
                        break;
                    case "prm_text_ref":
                        if (definition != null)
                        {
                            definition.TextRef = ToInt(value);
                        }
                        break;
                    case "changeable":
                        if (definition != null)
                        {
                            definition.IsConstantParam = ToInt(value) == 0 ? 1 : 0;
                        }
                        break;
                    case "endextuserprmdata":
                        definition = null;
                        break;
                    case "module":
                        int end = value.IndexOf('"', 1);
                        module = new Module { ModName = value.Substring(1, end - 1), ConfigBytes = ToBytes(value.Substring(end + 1)) };
                        station.Modules.Add(module);
                        break;
                    case "ext_module_prm_data_len":
                        if (module != null)
                        {
                            module.LenUserParams = ToInt(value);
                        }
                        break;
                    case "ext_user_prm_data_ref":
                        var target = module != null ? module.Parameters : station.Parameters;
                        references.Add(new KeyValuePair<List<ExtUserParam>, KeyValuePair<int, int>>(target, new KeyValuePair<int, int>(ToInt(arg), ToInt(value))));
                        break;
                    case "endmodule":
                        module = null;
                        break;
                    case "unit_diag_bit":
                    case "unit_diag_not_bit":
                        int bit = ToInt(arg);
                        station.Diagnostics.Add(new DiagnosticInfo(key == "unit_diag_bit" ? tagDiagType.DiagBitArea : tagDiagType.DiagInvertedCheckBox, bit, bit, 1, Unquote(value)));
                        break;
                    case "channel_diag":
                        station.Diagnostics.Add(new DiagnosticInfo(tagDiagType.DiagCheckBox, 0, 0, ToInt(arg), Unquote(value)));
                        break;
                    case "unit_diag_area":
                        string[] range = value.Split('-');
                        area = new DiagnosticInfo(tagDiagType.DiagDropDown, ToInt(range[0]), ToInt(range[1]));
                        station.Diagnostics.Add(area);
                        break;
                    case "value":
                        area?.Add(ToInt(arg), Unquote(value));
                        break;
                    case "unit_diag_area_end":
                        area = null;
                        break;
                    default:
                        if (module == null && definition == null && text == null && area == null)
                        {
                            station.Keys[key] = value;
                        }
                        break;
                }
            }

            if (!isGsd)
            {
                throw new FormatException(string.Format("{0} is not a GSD file (#Profibus_DP is missing).", fileName));
            }

            foreach (var reference in references)
            {
                ExtUserParam referenced;
                if (!definitions.TryGetValue(reference.Value.Value, out referenced))
                {
                    throw new FormatException(string.Format("{0}: ExtUserPrmData {1} is not defined.", fileName, reference.Value.Value));
                }

                List<KeyValuePair<int, string>> named;
                texts.TryGetValue(referenced.TextRef, out named);
                reference.Key.Add(referenced.PlaceAt(reference.Value.Key, named));
            }

            return station;
        }

        /// <summary>
        ///     Reads the logical lines of the file: comments (;) dropped, lines ending in \ joined.
        /// </summary>
        private static IEnumerable<string> ReadLines(string fileName)
        {
            var builder = new StringBuilder();
            foreach (string raw in File.ReadAllLines(fileName, Encoding.GetEncoding("iso-8859-1")))
            {
                bool quoted = false;
                int length = 0;
                while (length < raw.Length && (quoted || raw[length] != ';'))
                {
                    quoted ^= raw[length++] == '"';
                }

                string line = raw.Substring(0, length).Trim();
                if (line.EndsWith("\\"))
                {
                    builder.Append(line, 0, line.Length - 1).Append(' ');
                    continue;
                }

                builder.Append(line);
                yield return builder.ToString().Trim();
                builder.Length = 0;
            }

            if (builder.Length > 0)
            {
                yield return builder.ToString().Trim();
            }
        }

        /// <summary>
        ///     Reads the data type line of an ExtUserPrmData block: type, default, min-max or a value list.
        /// </summary>
        private static void ReadType(ExtUserParam definition, Match match)
        {
            string type = match.Groups[1].Value.ToLowerInvariant();
            string arg = match.Groups[2].Value;
            switch (type)
            {
                case "bit":
                    definition.Datatype = tagGSDDatatype.Boolean;
                    definition.IsBitArea = 1;
                    definition.BitAreaStart = ToInt(arg);
                    definition.BitAreaLength = 1;
                    break;
                case "bitarea":
                    string[] bits = arg.Split('-');
                    definition.Datatype = tagGSDDatatype.U1;
                    definition.IsBitArea = 1;
                    definition.BitAreaStart = ToInt(bits[0]);
                    definition.BitAreaLength = ToInt(bits[1]) - definition.BitAreaStart + 1;
                    break;
                case "unsigned8":
                    definition.Datatype = tagGSDDatatype.U1;
                    break;
                case "unsigned16":
                    definition.Datatype = tagGSDDatatype.U2;
                    break;
                case "unsigned32":
                    definition.Datatype = tagGSDDatatype.U4;
                    break;
                case "signed8":
                    definition.Datatype = tagGSDDatatype.I1;
                    break;
                case "signed16":
                    definition.Datatype = tagGSDDatatype.I2;
                    break;
                case "signed32":
                    definition.Datatype = tagGSDDatatype.I4;
                    break;
                default:
                    throw new FormatException("Unknown ExtUserPrmData data type: " + match.Groups[1].Value);
            }

            definition.IsValueList = match.Groups[4].Value.IndexOf(',') >= 0;
        }

        /// <summary>
        ///     Reads a decimal or 0x hexadecimal number.
        /// </summary>
        internal static int ToInt(string value)
        {
            value = value.Trim();
            if (value.StartsWith("0x", StringComparison.OrdinalIgnoreCase))
            {
                return int.Parse(value.Substring(2), NumberStyles.HexNumber, CultureInfo.InvariantCulture);
            }

            return int.Parse(value, NumberStyles.Integer, CultureInfo.InvariantCulture);
        }

        private static byte[] ToBytes(string list)
        {
            var bytes = new List<byte>();
            foreach (string item in list.Split(new[] { ',', ' ' }, StringSplitOptions.RemoveEmptyEntries))
            {
                bytes.Add((byte)ToInt(item));
            }

            return bytes.ToArray();
        }

        private static string Unquote(string value)
        {
            value = value.Trim();
            return value.Length >= 2 && value[0] == '"' && value[value.Length - 1] == '"' ? value.Substring(1, value.Length - 2) : value;
        }
    }
}
