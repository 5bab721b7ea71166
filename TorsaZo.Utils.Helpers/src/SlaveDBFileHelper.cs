/*
 * Reads and writes per-device properties kept in INI files, with one section per 16-bit ident
 * number and one key per EntryOption name. Lookups try a user file under
 * TorsaZoConfiguration.GsdsRootPath first and then fall back to slave_db.ini in the program
 * folder, while writes go only to the user file. The static constructor fixes both paths once, and
 * all INI access goes through the PrivateProfile forwarding methods.
 */
using System;
using System.Text;
using System.Runtime.InteropServices;
using System.Diagnostics;
using System.IO;
using TorsaZo.Configuration;

namespace TorsaZo.Utils.Helpers
{
    public class SlaveDBFileHelper
    {
        #region enums
        /// <summary>
        /// The member names serve as INI key names, so renaming one changes which key is read and
        /// written; Family is 0 and the rest follow as 1 to 6.
        /// </summary>
        public enum EntryOption { Family=0, Vendor, Model, Gsd, Device, Diag, SF };
        #endregion enums

        #region declarations
        private const string SLAVE_DB_INI_FILE = "slave_db.ini";
        private const string SLAVE_DB_INI_FILE_USER = "slave_db_user.ini";

        //use this ini file
        private static readonly string m_slaveDBIniFile;
        /// <summary>
        /// This path is set once in the static constructor and is the only file WriteProperty
        /// writes to.
        /// </summary>
        private static readonly string m_slaveDBIniFileUser;
        #endregion declarations

        static SlaveDBFileHelper()
        {
            m_slaveDBIniFile = string.Empty;
            m_slaveDBIniFileUser = string.Empty;

            // The program's own folder (under Mono the process's main module is the mono runtime).
            string moduleFolder = AppDomain.CurrentDomain.BaseDirectory;

            m_slaveDBIniFile = Path.Combine(moduleFolder, SLAVE_DB_INI_FILE);
            m_slaveDBIniFileUser = Path.Combine(TorsaZoConfiguration.GsdsRootPath, SLAVE_DB_INI_FILE_USER);
        }

        #region public methods

        public static bool ReadProperty(UInt16 IdentNo, EntryOption entryOption, string iniFile, ref string property)
        {
            bool ret = false;
            StringBuilder sb = new StringBuilder(256);
            property = string.Empty;

            // An undefined value, such as (EntryOption)99, returns false and leaves property
            // empty.
            if (Enum.IsDefined(typeof(EntryOption), entryOption))
            {
                // IdentNo 0x80A gives the section name "0x080A"; WriteProperty builds its sections
                // the same way.
                string sec = "0x" + String.Format("{0:X4}", IdentNo);
                // "notexisting" is the default text for a missing key, and the buffer's capacity
                // of 256 is passed as its size.
                int size = SlaveDBFileHelper.GetPrivateProfileString(sec, entryOption.ToString(), "notexisting", sb, sb.Capacity, iniFile);
                if (size > 0)
                {
                    property = sb.ToString();
                }

                // Getting the default back means the key is absent, so a stored value that is
                // literally "notexisting" also reads as missing; a zero-length result still counts
                // as found.
                if (property != "notexisting")
                {
                    ret = true;
                }
                else
                {
                    property = "";
                }
            }

            return ret;
        }

        public static string ReadProperty(UInt16 IdentNo, EntryOption entryOption)
        {
            string propValue = string.Empty;
            
            //first from user ini slave file
            if (ReadProperty(IdentNo, entryOption,  m_slaveDBIniFileUser, ref propValue))
            {
                return propValue;
            }

            //and then from fix db
            ReadProperty(IdentNo, entryOption, m_slaveDBIniFile, ref propValue);
            // If neither file has the key, the result is the empty string.
            return propValue;
        }

        public static bool WriteProperty(UInt16 IdentNo, EntryOption entryOption, string sValue)
        {
            if (Enum.IsDefined(typeof(EntryOption), entryOption))
            {
                string sec = "0x" + String.Format("{0:X4}", IdentNo);
                // Any positive result from the write call counts as success.
                if (SlaveDBFileHelper.WritePrivateProfileString(sec, entryOption.ToString(), sValue, m_slaveDBIniFileUser) > 0)
                    return true;
            }
            return false;
        }  

        #endregion public methods

        #region dll imports

        // KERNEL32.DLL's INI functions are missing under Mono: the stand-in in stubs/PrivateProfile does their work.
        protected internal static int GetPrivateProfileString(String lpAppName, String lpKeyName,
                                                                    String lpDefault, System.Text.StringBuilder lpReturnedString,
                                                                    int nSize, String lpFileName)
            => PrivateProfile.GetPrivateProfileString(lpAppName, lpKeyName, lpDefault, lpReturnedString, nSize, lpFileName);

        protected internal static int WritePrivateProfileString(String lpAppName, String lpKeyName,
                                                                       String lpString, String lpFileName)
            => PrivateProfile.WritePrivateProfileString(lpAppName, lpKeyName, lpString, lpFileName);
        #endregion dll imports
    }
}
