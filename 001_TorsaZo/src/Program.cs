using System;
using System.Windows.Forms;
using TorsaZo.Core.MultiLanguage;

namespace TorsaZo
{
    /// <summary>
    /// Entry point of TorsaZo.exe.
    /// </summary>
    internal static class Program
    {
        /// <summary>
        /// Starts the application in the language saved in RecentData; TorsaZoApplicationContext
        /// holds the rest of the start.
        /// </summary>
        [STAThread]
        private static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            MultiLanguageManager.SetCurrentLanguage();
            Application.Run(new TorsaZoApplicationContext(args));
        }
    }
}
