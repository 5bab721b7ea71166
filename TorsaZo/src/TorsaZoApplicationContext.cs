using System;
using System.Text;
using System.Windows.Forms;
using TorsaZo.Logger;
using TorsaZo.Configuration.Definitions;

namespace TorsaZo
{
    /// <summary>
    /// Handles what happens when you run the application.
    /// </summary>
    public class TorsaZoApplicationContext : ApplicationContext
    {
        /// <summary> Publisher for errors and other log activity </summary>
        private static AppStatusPublisher m_logger = new AppStatusPublisher();

        /// <summary>
        /// Builds the main form while a splash screen is showing, then shows the form; the message
        /// loop keeps running until that form closes. Only args[0] is used as the config path, and
        /// any further arguments are only logged.
        /// </summary>
        public TorsaZoApplicationContext(string[] args)
		{
            SplashImageForm splash = new SplashImageForm();
            splash.ShowAsSplashScreen();
            MainForm form = null;

            StringBuilder sb = new StringBuilder();
            // Each argument is logged on its own line after the count, so no arguments gives the
            // count line alone.
            sb.AppendFormat("Application started with {0} command line parameters: ", args.Length);
            foreach (string arg in args)
            {
                sb.Append(Environment.NewLine);
                sb.Append(arg);
            }

            m_logger.Publish(sb.ToString(), AppStatusTraceLevel.Debug, TraceClass.BCTraceApplicationLevel);

            if (args.Length > 0)
            {
                // Config file submitted for MainForm to open after start up.
                form = new MainForm(args[0]);
            }
            else
            {
                // No config file listed as a command-line parameter.
                form = new MainForm();
            }
            splash.CloseSplashScreen();

            // The start happens after the window load since we should output the last loaded
            // configuration after the main window loaded.
            form.Start();
            // The handler is attached before Show so that closing the form always ends the
            // context's message loop.
            form.FormClosed += new FormClosedEventHandler(mainForm_FormClosed);
            form.Show();
        }

        private void mainForm_FormClosed(Object sender, FormClosedEventArgs e)
        {
            // Ends this thread's message loop, so Application.Run returns and the program exits.
            this.ExitThread();
        }
    }
}
