namespace Calrito.Controls
{
    using System;
    using System.Windows.Forms;

    public class DataSourceEventArgs : EventArgs
    {
        private string _Text;
        
        private DataGridViewComboBoxColumn _ComboColumn;

        ///<summary>
        /// Gets the Text.
        ///</summary>
        public string Text
        {
            get { return this._Text; }
            private set { this._Text = value; }
        }

        ///<summary>
        /// Gets the ComboColumn.
        ///</summary>
        public DataGridViewComboBoxColumn ComboColumn
        {
            get { return this._ComboColumn; }
            // The private setter fixes the column once the instance is constructed, so handlers
            // can adjust its values only through this reference.
            private set { this._ComboColumn = value; }
        }

        ///<summary>
        /// Constructs an instance of this class.
        ///</summary>
        ///<param name="msg">Text<see cref="System.String"/></param>
        ///<param name="comboColumn">ComboColumn<see cref="System.Windows.Forms.DataGridViewComboBoxColumn"/></param>
        public DataSourceEventArgs(String msg, DataGridViewComboBoxColumn comboColumn)
        {
            // Neither argument is checked, so handlers must cope with a null message or a null
            // column.
            this.Text  = msg;
            this.ComboColumn = comboColumn;
        }
    }
}
