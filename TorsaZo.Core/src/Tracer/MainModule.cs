/*
 * Runs an edit session over the shared trace-file settings in
 * TraceConfiguration.Instance.AppStatusPublisher, keeping the live object alongside a cloned
 * backup. BeginEdit captures both. The bindable properties write straight into the live object and
 * raise change notifications. IsChanged and the string indexer compare the live object against the
 * backup. EndEdit writes the live object back and saves only when IsValidated and IsChanged are
 * both true, then re-clones the backup; CancelEdit swaps in a clone of the backup. The properties
 * dereference the live object directly, so they need a BeginEdit that found a configuration
 * instance.
 */
using System;
using System.ComponentModel;

using TorsaZo.Configuration.Definitions;

namespace TorsaZo.Core.Tracer
{
    public class MainModule : Module
    {
        /// <summary>
        /// Live settings object, the same instance held by TraceConfiguration.Instance once
        /// BeginEdit runs; setters mutate it in place, so edits reach the configuration before any
        /// save.
        /// </summary>
        private TraceConfigurationAppStatusPublisher m_traceFileConfig = null;
        /// <summary>
        /// Baseline snapshot taken at BeginEdit and after each successful save; every change
        /// comparison is made against it.
        /// </summary>
        private TraceConfigurationAppStatusPublisher m_bkpTraceFileConfig = null;

        public MainModule(string moduleName)
            : base(moduleName)
        {
        }

        // The trace configuration has changed
        public override bool IsChanged
        {
            get
            {
                if (m_traceFileConfig != null && m_bkpTraceFileConfig != null)
                {
                    // Enabled is compared after boolean conversion, so "True" against "true" gives
                    // true on both sides and counts as unchanged; a null string converts to false.
                    return Convert.ToBoolean(m_traceFileConfig.enabled) != Convert.ToBoolean(m_bkpTraceFileConfig.enabled) ||
                        m_traceFileConfig.traceLevel != m_bkpTraceFileConfig.traceLevel ||
                        m_traceFileConfig.priorityLevel != m_bkpTraceFileConfig.priorityLevel ||
                        m_traceFileConfig.rotationType != m_bkpTraceFileConfig.rotationType ||
                        m_traceFileConfig.fileDateTime != m_bkpTraceFileConfig.fileDateTime ||
                        m_traceFileConfig.fileSize != m_bkpTraceFileConfig.fileSize ||
                        m_traceFileConfig.fileUnitSize != m_bkpTraceFileConfig.fileUnitSize ||
                        m_traceFileConfig.numberOfFilesLimit != m_bkpTraceFileConfig.numberOfFilesLimit;
                }
                // Until BeginEdit has captured both objects, nothing is reported as changed.
                return false;
            }
        }

        // Indexer name (required by BidingSource to recognize the indexer)
        public bool this[string propName]
        {
            get
            {
                // Lets a binding ask per field whether it differs from the baseline; the name must
                // match a property name exactly, including case, and any other name yields false.
                if (m_traceFileConfig != null && m_bkpTraceFileConfig != null)
                {
                    // Uses the same boolean conversion as IsChanged, so only a real true/false
                    // difference counts.
                    if (propName == "Enabled") return Convert.ToBoolean(m_traceFileConfig.enabled) != Convert.ToBoolean(m_bkpTraceFileConfig.enabled);
                    if (propName == "TraceLevel") return m_traceFileConfig.traceLevel != m_bkpTraceFileConfig.traceLevel;
                    if (propName == "PriorityLevel") return m_traceFileConfig.priorityLevel != m_bkpTraceFileConfig.priorityLevel;
                    if (propName == "RotationType") return m_traceFileConfig.rotationType != m_bkpTraceFileConfig.rotationType;
                    if (propName == "FileDateTime") return m_traceFileConfig.fileDateTime != m_bkpTraceFileConfig.fileDateTime;
                    if (propName == "FileSize") return m_traceFileConfig.fileSize != m_bkpTraceFileConfig.fileSize;
                    if (propName == "FileUnitSize") return m_traceFileConfig.fileUnitSize != m_bkpTraceFileConfig.fileUnitSize;
                    if (propName == "NumberOfFilesLimit") return m_traceFileConfig.numberOfFilesLimit != m_bkpTraceFileConfig.numberOfFilesLimit;
                }
                return false;
            }
        }
        [Bindable(true)]
        public string Enabled
        {
            get { return m_traceFileConfig.enabled; }
            set
            {
                if (m_traceFileConfig.enabled != value)
                {
                    m_traceFileConfig.enabled = value;
                    OnPropertyChanged("Enabled");
                }
            }
        }
        [Bindable(true)]
        public string TraceLevel
        {
            get { return m_traceFileConfig.traceLevel; }
            set
            {
                if (m_traceFileConfig.traceLevel != value)
                {
                    m_traceFileConfig.traceLevel = value;
                    OnPropertyChanged("TraceLevel");
                }
            }
        }
        [Bindable(true)]
        public string PriorityLevel
        {
            get { return m_traceFileConfig.priorityLevel; }
            set
            {
                if (m_traceFileConfig.priorityLevel != value)
                {
                    m_traceFileConfig.priorityLevel = value;
                    OnPropertyChanged("PriorityLevel");
                }
            }
        }
        public string RotationType
        {
            get { return m_traceFileConfig.rotationType; }
            set
            {
                if(m_traceFileConfig.rotationType != value)
                {
                    m_traceFileConfig.rotationType = value;
                    OnPropertyChanged("RotationType");
                }
            }
        }
        public string FileDateTime
        {
            get { return m_traceFileConfig.fileDateTime; }
            set
            {
                if(m_traceFileConfig.fileDateTime != value)
                {
                    m_traceFileConfig.fileDateTime = value;
                    OnPropertyChanged("FileDateTime");
                }
            }
        }
        public byte FileSize
        {
            get { return m_traceFileConfig.fileSize; }
            set
            {
                if(m_traceFileConfig.fileSize != value)
                {
                    m_traceFileConfig.fileSize = value;
                    OnPropertyChanged("FileSize");
                }
            }
        }
        public string FileUnitSize
        {
            get { return m_traceFileConfig.fileUnitSize; }
            set
            {
                if(m_traceFileConfig.fileUnitSize != value)
                {
                    m_traceFileConfig.fileUnitSize = value;
                    OnPropertyChanged("FileUnitSize");
                }
            }
        }
        public byte NumberOfFilesLimit
        {
            get { return m_traceFileConfig.numberOfFilesLimit; }
            set
            {
                if(m_traceFileConfig.numberOfFilesLimit != value)
                {
                    m_traceFileConfig.numberOfFilesLimit = value;
                    OnPropertyChanged("NumberOfFilesLimit");
                }
            }
        }
        public override void BeginEdit()
        {
            // The null check on the live object makes capture happen only on the first BeginEdit;
            // later calls keep the existing pair, so pending edits and the baseline survive.
            if (TraceConfiguration.Instance != null && m_traceFileConfig == null)
            {
                m_traceFileConfig = TraceConfiguration.Instance.AppStatusPublisher;
                m_bkpTraceFileConfig = (TraceConfigurationAppStatusPublisher)m_traceFileConfig.Clone();
            }
            if (m_traceFileConfig != null && m_bkpTraceFileConfig != null)
            {
                // Raised on every BeginEdit once the pair exists, so bound views refresh even when
                // nothing was newly captured.
                OnPropertyChanged("SelectedModule");
            }
        }
        public override void CancelEdit()
        {
            if (m_traceFileConfig != null && m_bkpTraceFileConfig != null)
            {
                // A fresh clone is installed instead of the backup itself, so later edits cannot
                // alter the baseline; the configuration is repointed so both references stay the
                // same object.
                m_traceFileConfig = (TraceConfigurationAppStatusPublisher)m_bkpTraceFileConfig.Clone();
                TraceConfiguration.Instance.AppStatusPublisher = m_traceFileConfig;
            }
        }
        public override void EndEdit()
        {
            // Saving needs both flags; IsValidated is then cleared, so the next EndEdit requires a
            // new validation even if nothing was saved this time.
            if (IsValidated && IsChanged)
            {
                if (m_traceFileConfig != null && m_bkpTraceFileConfig != null)
                {
                    TraceConfiguration.Instance.AppStatusPublisher = m_traceFileConfig;
                    TraceConfiguration.Save();
                    // Re-baselines to the saved state, so IsChanged returns false until the next
                    // edit.
                    m_bkpTraceFileConfig = (TraceConfigurationAppStatusPublisher)m_traceFileConfig.Clone();
                }
                IsValidated = false;
            }
        }

        public void Save()
        {
            // Sets the flag so EndEdit saves when something changed, then clears it; the
            // SelectedModule notification fires whether or not a save happened.
            IsValidated = true;
            EndEdit();
            IsValidated = false;
            OnPropertyChanged("SelectedModule");
        }

        public void RollbackSize()
        {
            // Restores size and unit together, since one size value depends on its unit; these are
            // field writes, so no property notifications are raised and bound views are not told.
            m_traceFileConfig.fileSize = m_bkpTraceFileConfig.fileSize;
            m_traceFileConfig.fileUnitSize = m_bkpTraceFileConfig.fileUnitSize;
        }

        public void RollbackDate()
        {
            // Restores only the rotation date from the baseline, again without raising a
            // notification.
            m_traceFileConfig.fileDateTime = m_bkpTraceFileConfig.fileDateTime;
        }
    }
}
