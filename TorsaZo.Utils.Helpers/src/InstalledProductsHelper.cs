/*
 * Detects installed software by scanning the DisplayName values under the Uninstall key of
 * HKEY_LOCAL_MACHINE for a product-name substring; the class has only static members and a private
 * constructor.
 */
using System;
using Microsoft.Win32;

namespace TorsaZo.Utils.Helpers
{
    public class InstalledProductsHelper
    {
        private InstalledProductsHelper()
        {
        
        }

        private static string m_uninstallPath = @"SOFTWARE\Microsoft\Windows\CurrentVersion\Uninstall";
        private static string DISPLAY_NAME_KEY = "DisplayName";
        private static string MS_OFFICE = "Microsoft Office";
        private static string ADOBE_ACROBAT_READER = "Adobe Reader";

        public static bool IsMSOfficeInstalled()
        {
            return IsInstalled(MS_OFFICE);
        }

        public static bool IsAdobeInstalled()
        {
            return IsInstalled(ADOBE_ACROBAT_READER);
        }

        private static bool IsInstalled(string productName)
        {
            using (RegistryKey rk = Registry.LocalMachine.OpenSubKey(m_uninstallPath))
            {
                foreach (string name in rk.GetSubKeyNames())
                {
                    // The first matching subkey ends the scan, and the remaining subkeys are never
                    // opened.
                    RegistryKey sk = rk.OpenSubKey(name);
                    try
                    {
                        if (sk.GetValue(DISPLAY_NAME_KEY) != null)
                        {
                            string strProductName = sk.GetValue(DISPLAY_NAME_KEY).ToString();
                            // This is a case-sensitive substring match, so a DisplayName such as
                            // "Microsoft Office Professional" counts for "Microsoft Office".
                            if (!String.IsNullOrEmpty(strProductName) && strProductName.Contains(productName))
                            {
                                return true;
                            }
                        }
                    }
                    finally
                    {
                        // Each subkey is disposed here, including when a match returns early from
                        // inside the loop.
                        if (sk != null)
                            sk.Dispose();
                    }
                }
            }

            return false;
        }

    }
}
