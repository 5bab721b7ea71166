 using System.Collections.Generic;

namespace TorsaZo.Core.Tracer
{
    /// <summary>
    /// Gestore per le entità Module
    /// Effettua una gestione in caching delle operazioni
    /// sui moduli.
    /// </summary>
    /// <remarks>
    /// La gestione in caching evita di dover effettuare
    /// alcuni controlli, necessari invece nel caso di gestione diretta.
    /// </remarks>
    public class ModulesManager
    {
        // Instance of this class
        static ModulesManager m_instance = null;
        // A list of modules
        private List<Module> m_modules = null;


        /// <summary>
        /// Private constructor
        /// We use the factory pattern (to avoid that other object creates istances of this class)
        /// </summary>
        private ModulesManager()
        {
            // The list is created once and LoadModules only clears it, so references taken from
            // Modules stay valid across reloads.
            m_modules = new List<Module>();
        }
        
        /// <summary>
        /// Returns the instance of the ModulesManager
        /// create it at first request
        /// </summary>
        public static ModulesManager Instance
        {
            get
            {
                // Lazy creation without locking, so it expects all access to come from one thread.
                if (m_instance == null)
                {
                    m_instance = new ModulesManager();
                }
                return m_instance;
            }
        }
        /// <summary>
        /// Returns the modules list
        /// </summary>
        public List<Module> Modules
        {
            get { return m_modules; }
        }
        /// <summary>
        /// Returns true if any module has changed
        /// </summary>
        public bool IsChanged
        {
            get
            {
                return m_modules.Exists(module => module.IsChanged);
            }
        }
        ///<summary>
        ///  Load modules 
        ///</summary>
        public void LoadModules()
        {
            try
            {
                // The list is cleared before rebuilding, so a reload replaces the modules instead
                // of adding duplicates.
                m_modules.Clear();
                m_modules.Add(new MainModule("Main"));

                LoggerRegistry recorderConfig = new LoggerRegistry("RecLogger");
                // A constructor never returns null, so these checks always pass; a module is
                // skipped only if its constructor throws.
                if (recorderConfig != null) m_modules.Add(new LoggerModule("RecLogger", recorderConfig));

                TraceRegistry recTrace = new TraceRegistry("Recorder");
                if (recTrace != null) m_modules.Add(new RegistryModule("Recorder", recTrace));

                TraceRegistry saTrace = new TraceRegistry("SignalAnalyzer");
                if (saTrace != null) m_modules.Add(new RegistryModule("SignalAnalyzer", saTrace));

                TraceRegistry protocolTrace = new TraceRegistry("pbdiag");
                // The display name differs from the registry key it reads.
                if (protocolTrace != null) m_modules.Add(new RegistryModule("Protocol", protocolTrace));

                TraceRegistry driverTrace = new TraceRegistry("bcpb");
                if (driverTrace != null) m_modules.Add(new RegistryModule("Driver", driverTrace));

                // Main is not listed here, so it reads its settings only in BeginEdit.
                foreach (Module module in m_modules)
                {
                    if (module is RegistryModule)
                    {
                        ((RegistryModule)module).ReadRegistry();
                    }
                    else if (module is LoggerModule)
                    {
                        ((LoggerModule)module).ReadRegistry();
                    }
                }
            }
            catch
            {
                throw;
            }
        }
    }
}
