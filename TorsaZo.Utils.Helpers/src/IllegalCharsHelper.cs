/*
 * Checks names and single characters against two fixed sets: the nine characters that Windows file
 * names cannot hold, and the five characters that XML escapes as entities.
 */
using System;

namespace TorsaZo.Utils.Helpers
{
    public class IllegalCharsHelper
    {
        private static char[] m_pathIllegalChars = { '<', '>', '"', ':', '/', '\\', '|', '?', '*' };
        private static char[] m_xmlIllegalChars = { '&', '>', '<', '\"', '\'' };

        public static bool HasPathIllegalChars(string name)
        {
            foreach (char c in m_pathIllegalChars)
            {
                // An ordinal substring test runs for each character, so a name holding any one of
                // the nine returns true.
                if (name.Contains(c.ToString()))
                {
                    return true;
                }
            }
            return false;
        }

        public static bool IsPathIllegalChar(char c)
        {
            return Array.Exists<char>(m_pathIllegalChars, ch => c == ch);
        }

        public static bool IsXmlIllegalChar(char c)
        {
            return Array.Exists<char>(m_xmlIllegalChars, ch => c == ch);
        }
    }
}
