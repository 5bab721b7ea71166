using System.ComponentModel;

namespace TorsaZo.Core.Tracer
{
    /// <summary>
    /// The Option entity
    /// </summary>
    public class Option : NotifyPropertyChanged, IDataErrorInfo
    {
        // The option name
        private OptionCategory _name;
        // The option info
        private string _info;
        // Ic the option checked
        private bool _checked;

        /// <summary>
        /// Instantiate an option
        /// </summary>
        /// <param name="name">the name of the Category</param>
        /// <param name="info">the info associated with the Category</param>
        public Option(OptionCategory name, string info)
        {
            _name = name;
            _info = info;
        }
        /// <summary>
        /// Returns the option name
        /// </summary>
        public OptionCategory Name
        {
            get { return _name; }
        }
        /// <summary>
        /// Returs the option Info
        /// </summary>
        public string Info
        {
            get { return _info; }
        }
        /// <summary>
        /// returns TRUE if this option are checked
        /// </summary>
        public bool Checked
        {
            get { return _checked; }
            set
            {
                // Raising the event only on a real change avoids extra refresh loops with the
                // bound view.
                if (_checked != value)
                {
                    _checked = value;
                    OnPropertyChanged("Checked");
                }
            }
        }


        #region interface IDataErrorInfo

        /// <summary>
        /// Always empty, so the option as a whole never shows an error.
        /// </summary>
        public string Error
        {
            get { return ""; }
        }
        string IDataErrorInfo.this[string columnName]
        {
            get
            {
                // Validation hook for Checked; it currently yields no message, so every column
                // validates without error.
                if (columnName == "Checked")
                {
                    return string.Empty;
                }
                return string.Empty;
            }
        }

        #endregion
    }
}
