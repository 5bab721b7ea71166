using TorsaZo.Resources;
using System.ComponentModel;
using System.Drawing;

namespace TorsaZo.Core.Tracer
{
    /// <summary>
    /// Class that represents a tracer category (refers to each relevant category in the code)
    /// </summary>
    public class Category : NotifyPropertyChanged, IDataErrorInfo
    {

        #region Properties

        private TraceCategory m_name;

        /// <summary>
        /// Category name
        /// </summary>
        public TraceCategory Name
        {
            get { return m_name; }
        }

        private string m_info;

        /// <summary>
        /// Category additional information (this is used to write automatically the line on the panel)
        /// </summary>
        public string Info
        {
            get { return m_info; }
        }

        private string toolTip;

        /// <summary>
        /// Category tooltip in the panel
        /// </summary>
        public string ToolTip
        {
            get { return toolTip; }
            private set { toolTip = value;  }
        }

        /// <summary>
        /// If the category is checked or not (mandatory or optional)
        /// </summary>
        private bool m_checked;

        /// <summary>
        /// If the category is checked or not (mandatory or optional)
        /// </summary>
        public bool Checked
        {
            get
            {
                return m_checked;
            }
            set
            {
                if (m_checked != value)
                {
                    m_checked = value;
                    // The tooltip shows only while the value differs from the saved state, so
                    // returning to the saved value clears it again.
                    if (m_checked != BkpChecked)
                    {
                        ToolTip = string.Format("The '{0}' flag has changed", Name);
                    }
                    else
                    {
                        ToolTip = string.Empty;
                    }
                    // The event fires only on a real change, which also makes the binding query
                    // the error indexer again and refresh the image.
                    OnPropertyChanged("Checked");
                }
            }
        }

        private bool bkpChecked;

        /// <summary>
        /// Backup checked state (used to compare that nothing changed)
        /// </summary>
        public bool BkpChecked
        {
            get { return bkpChecked; }
            // Setting the saved state does not refresh the tooltip or raise a change, so the next
            // change of Checked is compared with the new value.
            set { bkpChecked = value; }
        }

        private Image image;

        /// <summary>
        /// Image to be placed in the panel with the checked state
        /// </summary>
        public Image Image
        {
            get { return image; }
            set { image = value; }
        }

        private string error;

        /// <summary>
        /// Error description
        /// </summary>
        public string Error
        {
            get { return error; }
            private set { error = value; }
        }

        /// <summary>
        /// On DataError in XAML
        /// </summary>
        /// <param name="columnName">The column that had the error</param>
        /// <returns>Always empty.</returns>
        string IDataErrorInfo.this[string columnName]
        {
            // In the case that this control has an error - that is the checked checkbox has changed.
            // Could be implemented in all columns, but this aren't necessary and wouldn't make any sense to the user.
            get
            {
                // Validation is used only to swap the status image; the empty return means the
                // binding never reports an error.
                if (columnName == "Checked")
                {
                    if (m_checked != BkpChecked)
                    {
                        Image = Images.StatusError; //warning
                    }
                    else
                    {
                        // A blank 16 by 16 bitmap keeps the image space the same size as the
                        // warning icon when nothing has changed.
                        Image = new Bitmap(16, 16);
                    }
                }
                return string.Empty;
            }
        }

        #endregion
        
        #region Constructor

        /// <summary>
        /// Constructor
        /// </summary>
        public Category(TraceCategory name, string info)
        {
            this.m_name = name;
            this.m_info = info;
        }

        #endregion
    }
}
