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
            // Mono counts itself not interactive and ends the program on an exception that a window
            // procedure passes on (e.g. a viewer's Load, which it raises while creating the window);
            // as .NET does, the exception dialog is shown instead and the program goes on.
            if (WeifenLuo.WinFormsUI.Docking.Win32Helper.IsRunningOnMono)
            {
                Application.ThreadException += delegate(object sender, System.Threading.ThreadExceptionEventArgs e) { new ThreadExceptionDialog(e.Exception).ShowDialog(); };
            }
            Application.Run(new TorsaZoApplicationContext(args));
        }
    }
}
