using System;
using System.Windows.Forms;
using System.ComponentModel;

namespace Calrito.Controls
{
    /// <summary>
    /// Combo box column whose editor accepts typed text. New entries are added to the list on
    /// validation, or reported through DataSourceUpdate when the column is data-bound.
    /// </summary>
    public class DataGridViewComboBoxColumnEx : DataGridViewComboBoxColumn
    {
        /// <summary>
        /// Raised in place of adding the item when the column has a DataSource. Handlers receive
        /// the typed text and the column, and are expected to extend the bound source themselves.
        /// </summary>
        public event EventHandler<DataSourceEventArgs> DataSourceUpdate;
	
        private int m_maxTextLength;
        /// <summary>
        /// Copied to the editing ComboBox's MaxLength each time editing starts. The default of 0
        /// leaves the typed length unlimited.
        /// </summary>
        public int MaxTextLength
        {
            get { return m_maxTextLength; }
            set { m_maxTextLength = value; }
        }

	/// <summary>
        /// In this method, we hook into the 
        /// <code>EditingControlShowing</code> event of the grid 
        /// view so that we can hook into the events raised 
        /// by the <code>ComboBox</code> (which will be created later).
        /// We use this method because the grid view isn't available
        /// when the this column's cell template is being constructed.
        /// </summary>
        protected override void OnDataGridViewChanged()
        {
            // Be sure to call the base class's OnDataGridViewChanged
            // method.
            base.OnDataGridViewChanged();

            // Verify whether the grid view is set.
            if (this.DataGridView == null)
            {
                // Do nothing.
                return;
            }

            // Attach to the EditingControlShowing event of the 
            // grid view so that we can act whenever the cell 
            // switches to edit mode.
            this.DataGridView.EditingControlShowing +=
                new DataGridViewEditingControlShowingEventHandler(HandleControlShowing);
        }


        /// <summary>
        /// In this method, the edit control has been shown 
        /// so it's an opportune time for us to attach 
        /// event handlers to it.
        /// </summary>
        /// <param name="sender">This represents the grid view itself.</param>
        /// <param name="e">Provides information about the event.</param>
        private void HandleControlShowing(object sender,
            DataGridViewEditingControlShowingEventArgs e)
        {
            // Attempt to cast the edit control to a ComboBox.
            ComboBox comboBox = e.Control as ComboBox;
            if (comboBox == null)
            {
                // Do nothing.
                return;
            }

            // The grid shares its editing control between combo box columns, so only act for ours.
            if (this.DataGridView.CurrentCell.OwningColumn != this)
            {
                comboBox.Validating -=
                    new CancelEventHandler(HandleComboBoxValidating);
                return;
            }

            // Change the drop down style.
            comboBox.DropDownStyle = ComboBoxStyle.DropDown;

            // Attach to possibly override the ComboBox Validating
            // event that is defined by the DataGridView control.
            comboBox.Validating -=
                new CancelEventHandler(HandleComboBoxValidating);
            // Removing the handler first keeps a reused editing control from collecting a second
            // handler each time it is shown.
            comboBox.Validating +=
                new CancelEventHandler(HandleComboBoxValidating);

            // Limit the text that the user can type to the combobox
            comboBox.MaxLength = MaxTextLength;
        }

	/*
	ComboBox's ValueMember Datasource problem workaround (http://stackoverflow.com/questions/1101185/datagridviewcomboboxcolumn-valuemember-and-datasource) : we update the DATAGRIDVIEW COMBOBOX COLUMN datasource otherwise the newly entered item is not added to it
	*/
        private void HandleComboBoxValidating(object sender, CancelEventArgs e)
        {
            // Test for our assumptions: a DataGridViewComboBoxEditingControl 
            // as sender and the CurrentCell beeing the 'our' column of that grid.
            DataGridViewComboBoxEditingControl cbe = sender as DataGridViewComboBoxEditingControl;
            if (cbe == null) return;
            // Text already in the editor's list needs no action; only newly typed entries go on.
            if (!cbe.Items.Contains(cbe.Text))
            {
                DataGridViewComboBoxColumn cbColumn = this.DataGridView.Columns[this.DataGridView.CurrentCell.ColumnIndex] as DataGridViewComboBoxColumn;
                // A bound column's Items cannot be added to, so the new text is handed out through
                // DataSourceUpdate instead.
                if (cbColumn.DataSource != null) //	ComboBox's ValueMember Datasource problem
                {
                    cbe.CausesValidation = true;
                    OnDataSourceUpdate(new DataSourceEventArgs(cbe.Text, cbColumn));
                }
                else
                {
                    // The text goes into both the editor and the column so it is a valid cell
                    // value and stays listed after the editor closes.
                    cbe.Items.Add(cbe.Text);
                    cbColumn.Items.Add(cbe.Text);
                    this.DataGridView.CurrentCell.Value = cbe.Text;
                }
            }
        }

        /// <summary>
        /// Raises DataSourceUpdate; nothing happens when there are no subscribers.
        /// </summary>
        protected void OnDataSourceUpdate(DataSourceEventArgs e)
        {
            if (DataSourceUpdate != null)
                DataSourceUpdate( this, e);
        }
    }
}
