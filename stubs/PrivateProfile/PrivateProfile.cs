// Stand-in for the INI-file functions of Windows' KERNEL32.DLL (GetPrivateProfileString and
// WritePrivateProfileString), which Mono does not have. Compiled into TorsaZo.Utils.Helpers by its
// csproj; SlaveDBFileHelper calls it. Only what that class uses: read one key, add or replace one key.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace TorsaZo.Utils.Helpers
{
    internal static class PrivateProfile
    {
        /// <summary>
        /// Copies the key's value (else lpDefault), cut to nSize - 1 characters, and returns its length.
        /// </summary>
        public static int GetPrivateProfileString(string lpAppName, string lpKeyName, string lpDefault,
                                                  StringBuilder lpReturnedString, int nSize, string lpFileName)
        {
            string value = lpDefault ?? string.Empty;
            if (File.Exists(lpFileName))
            {
                List<string> lines = new List<string>(File.ReadAllLines(lpFileName));
                int index = FindKey(lines, lpAppName, lpKeyName);
                if (index >= 0)
                {
                    value = lines[index].Substring(lines[index].IndexOf('=') + 1).Trim();
                }
            }

            if (value.Length > nSize - 1)
            {
                value = value.Substring(0, Math.Max(0, nSize - 1));
            }
            lpReturnedString.Length = 0;
            lpReturnedString.Append(value);
            return value.Length;
        }

        /// <summary>
        /// Replaces the key's line, or adds it at the end of its section (adding the section when
        /// missing); returns 0 when the file cannot be written.
        /// </summary>
        public static int WritePrivateProfileString(string lpAppName, string lpKeyName, string lpString, string lpFileName)
        {
            try
            {
                List<string> lines = File.Exists(lpFileName) ? new List<string>(File.ReadAllLines(lpFileName)) : new List<string>();
                string entry = lpKeyName + "=" + lpString;
                int index = FindKey(lines, lpAppName, lpKeyName);
                if (index >= 0)
                {
                    lines[index] = entry;
                }
                else
                {
                    int section = lines.FindIndex(line => IsSection(line, lpAppName));
                    if (section < 0)
                    {
                        lines.Add("[" + lpAppName + "]");
                        lines.Add(entry);
                    }
                    else
                    {
                        int end = section + 1;
                        while (end < lines.Count && !lines[end].TrimStart().StartsWith("["))
                        {
                            end++;
                        }
                        lines.Insert(end, entry);
                    }
                }

                File.WriteAllLines(lpFileName, lines.ToArray());
                return 1;
            }
            catch (IOException)
            {
                return 0;
            }
            catch (UnauthorizedAccessException)
            {
                return 0;
            }
        }

        private static bool IsSection(string line, string name)
        {
            return string.Equals(line.Trim(), "[" + name + "]", StringComparison.OrdinalIgnoreCase);
        }

        private static int FindKey(List<string> lines, string section, string key)
        {
            bool inSection = false;
            for (int i = 0; i < lines.Count; i++)
            {
                string line = lines[i].Trim();
                if (line.StartsWith("["))
                {
                    inSection = IsSection(line, section);
                }
                else if (inSection && line.IndexOf('=') > 0 &&
                         string.Equals(line.Substring(0, line.IndexOf('=')).Trim(), key, StringComparison.OrdinalIgnoreCase))
                {
                    return i;
                }
            }
            return -1;
        }
    }
}
