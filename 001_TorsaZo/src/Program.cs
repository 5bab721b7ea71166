using System;
using System.Windows.Forms;

namespace TorsaZo
{
    /// <summary>
    /// Entry point of TorsaZo.exe.
    /// </summary>
    internal static class Program
    {
        /// <summary>
        /// Starts the application; TorsaZoApplicationContext holds the rest of the start.
        /// </summary>
        [STAThread]
        private static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.Run(new TorsaZoApplicationContext(args));
        }
    }
}
