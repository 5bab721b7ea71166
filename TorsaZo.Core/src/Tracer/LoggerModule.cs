/*
 * Exposes a LoggerRegistry's logger settings as bindable properties and re-raises its change
 * notifications. It also wraps them in an edit session. BeginEdit takes a cloned backup as the
 * baseline. IsChanged and the indexer compare the live object against that backup. CancelEdit
 * restores from the backup. EndEdit persists the live values and refreshes the backup. Until
 * BeginEdit has run there is no backup, so nothing reports as changed and EndEdit writes nothing.
 */
using System;
using System.Collections.Generic;
using TorsaZo.Logger;
using TorsaZo.Resources;
using System.Windows.Forms;

namespace TorsaZo.Core.Tracer
{
    public class LoggerModule : Module
    {
        public LoggerModule(String moduleName, LoggerRegistry loggerRegistry) : base(moduleName)
        {
            // With a null registry nothing is subscribed and the field stays null, so the edit
            // methods skip their work.
            if(null != loggerRegistry)
            {
                _loggerRegistry = loggerRegistry;
                // Registry changes are re-raised from this module under the same property name.
                _loggerRegistry.PropertyChanged += LoggerRegistryChangedEventHandler;
            }
        }

        #region Properties
        private LoggerRegistry _loggerRegistry;
        /// <summary>
        /// Holds the baseline for change detection; it stays null until the first BeginEdit.
        /// </summary>
        private LoggerRegistry _bkpLoggerRegistry;
        
        public List<Option> Options
        {
            get
            {
                return _loggerRegistry.Options;
            }
        }

        private Boolean _isValidated;
        public override Boolean IsValidated
        {
            get => _isValidated;
            set => _isValidated = value;
        }

        public Boolean Enabled
        {
            get
            {
                // Enabled is stored as a string, so "1" reads as true and "0" as false. A null
                // string also converts to 0 and reads as false.
                return Convert.ToInt32(_loggerRegistry.Enabled) == 1;
            }
            set
            {
                _loggerRegistry.Enabled = value ? "1" : "0";
                // This setter notifies even when the value is unchanged, unlike OptionsMask and
                // MaxFileSize.
                OnPropertyChanged("Enabled");
            }
        }
        
        public String OptionsMask
        {
            get
            {
                return _loggerRegistry.OptionsMask;
            }
            set
            {
                if(_loggerRegistry.OptionsMask != value)
                {
                    _loggerRegistry.OptionsMask = value;
                    OnPropertyChanged("OptionsMask");
                }
            }
        }

        public String MaxFileSize
        {
            get
            {
                return _loggerRegistry.MaxFileSize;
            }
            set
            {
                if(_loggerRegistry.MaxFileSize != value)
                {
                    _loggerRegistry.MaxFileSize = value;
                    OnPropertyChanged("MaxFileSize");
                }
            }
        }

        /// <summary>
        /// Enabled is compared as integers, so "01" and "1" count as equal.
        /// </summary>
        public override Boolean IsChanged
        {
            get
            {
                // OptionsMask, MaxFileSize and Enabled are compared against the backup.
                if (  (null != _bkpLoggerRegistry)
                    &&(null != _loggerRegistry)
                    &&(   (_loggerRegistry.OptionsMask   != _bkpLoggerRegistry.OptionsMask)
                        ||(_loggerRegistry.MaxFileSize   != _bkpLoggerRegistry.MaxFileSize)
                        ||(Convert.ToInt32(_loggerRegistry.Enabled) != 
                           Convert.ToInt32(_bkpLoggerRegistry.Enabled))))
                {
                    return true;
                }
                return false;
            }
        }

        public Boolean this[String propName]
        {
            get
            {
                if((null != _bkpLoggerRegistry) && (null != _loggerRegistry))
                {
                    // Only Enabled and OptionsMask are tracked here. Any other name, including
                    // MaxFileSize, yields false.
                    switch(propName)
                    {
                        case "Enabled":
                            return Convert.ToInt32(_loggerRegistry.Enabled) != 
                                   Convert.ToInt32(_bkpLoggerRegistry.Enabled);
                        case "OptionsMask":
                            return _loggerRegistry.OptionsMask   != _bkpLoggerRegistry.OptionsMask;
                    }
                }
                return false;
            }
        }
        #endregion Properties
        #region Methods

        #region Methods - Common
        public override void BeginEdit()
        {
            // The backup is created only once, so repeated BeginEdit calls keep the first baseline
            // rather than resetting it to the current values.
            if ((null != _loggerRegistry) && (null == _bkpLoggerRegistry))
            {
                _bkpLoggerRegistry = (LoggerRegistry)_loggerRegistry.Clone();
            }
            if ((null != _loggerRegistry) && (null != _bkpLoggerRegistry))
            {
                OnPropertyChanged("SelectedModule");
            }

        }

        public override void CancelEdit()
        {
            if ((null != _loggerRegistry) && (null != _bkpLoggerRegistry))
            {
                // Replaces the live object with a clone and moves the PropertyChanged handler
                // attached in the constructor to the new instance.
                _loggerRegistry.PropertyChanged -= LoggerRegistryChangedEventHandler;
                // A clone is used so the backup remains intact for any later cancel.
                _loggerRegistry = (LoggerRegistry)_bkpLoggerRegistry.Clone();
                _loggerRegistry.PropertyChanged += LoggerRegistryChangedEventHandler;
                OnPropertyChanged("SelectedModule");
            }
        }

        public override void EndEdit()
        {
            // Writing needs both a validated state and a real difference from the backup.
            // IsValidated is cleared afterwards, so the next save needs fresh validation.
            if(IsValidated && IsChanged)
            {
                if ((null != _loggerRegistry) && (null != _bkpLoggerRegistry))
                {
                    _loggerRegistry.Write();
                    // Re-cloning after the write makes IsChanged false until the next edit.
                    _bkpLoggerRegistry = (LoggerRegistry)_loggerRegistry.Clone();
                }
                IsValidated = false;
            }
        }

        public void ReadRegistry()
        {
            if (null != _loggerRegistry)
            {
                // Only the live object is reloaded; the backup keeps its earlier values, so
                // IsChanged may then report differences.
                _loggerRegistry.Read();
            }
        }

        public void WriteRegistry()
        {
            // Forces validation around EndEdit, but it still writes only if BeginEdit has created
            // a backup and the values differ from it.
            IsValidated = true;
            EndEdit();
            IsValidated = false;
            OnPropertyChanged("SelectedModule");
        }
        #endregion Methods - Common
        #region Methods - EventHandler
        /// <summary>
        /// Occurs when a property value changes.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">A PropertyChangedEventArgs that contains the event data.</param>
        public void LoggerRegistryChangedEventHandler(Object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            OnPropertyChanged(e.PropertyName);
        }
        #endregion Methods - EventHandler
        #endregion Methods
    }
}
