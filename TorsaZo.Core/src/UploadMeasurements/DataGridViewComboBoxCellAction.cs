using System;
using System.Windows.Forms;
using System.Drawing;

namespace TorsaZo.Core.UploadMeasurements
{
  /// <summary>
  /// Subclass of our standard combo box cell, adapted for random access of
  /// the data source.
  /// </summary>
#if !DEBUGONLY
  [System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
#endif
  public class DataGridViewComboBoxCellAction : DataGridViewComboBoxCell
  {
    /// <summary>
    /// Default construtor.
    /// </summary>
    public DataGridViewComboBoxCellAction()
    {
    }

    /// <summary>
    /// Paints the combo box cell,
    /// </summary>
    protected override void Paint(Graphics graphics, Rectangle clipBounds, Rectangle cellBounds, int rowIndex, DataGridViewElementStates elementState, object value, object formattedValue, string errorText, DataGridViewCellStyle cellStyle, DataGridViewAdvancedBorderStyle advancedBorderStyle, DataGridViewPaintParts paintParts)
    {
      base.Paint(graphics, clipBounds, cellBounds, rowIndex, elementState,
         value, formattedValue, errorText, cellStyle, advancedBorderStyle,
         paintParts);

      // Reposition cell bounds (to fit button).
      Rectangle newBounds = new Rectangle(
         cellBounds.X, cellBounds.Y, cellBounds.Width,
         cellBounds.Height - 1);

      // If value is string.empty, don't draw a button.
      if ((formattedValue != null) &&
           (formattedValue.ToString() == String.Empty))
      {
        // No-op, there is nothing to do here.
      }
      else
      {
        // Adjust parameters for cell bounds.
        Rectangle displayBounds = new Rectangle(
                 1 + newBounds.X,
                 1 + newBounds.Y,
                 newBounds.Width - 18 - 1,
                 newBounds.Height - 2);
        Rectangle buttonBounds = new Rectangle(
                 displayBounds.Right + 1,
                 newBounds.Y + 1,
                 17,
                 newBounds.Height - 1);

        if (ComboBoxRenderer.IsSupported)
        {
          // Draw displayed button.
          // We'll use visual-style comboboxes wherever possible.
          ComboBoxRenderer.DrawDropDownButton(
            graphics, buttonBounds, System.Windows.Forms.VisualStyles.ComboBoxState.Normal);
        }
        else
        {
          // But if visual styles are not available, use a classic
          // style combobox.
          ControlPaint.DrawComboButton(graphics, buttonBounds, ButtonState.Normal);
        }
      }
    }

    /// <summary>
    /// Customizes the appearance and behavior of the cell by installing
    /// a different data source before user interaction begins.
    /// </summary>
    public override void InitializeEditingControl(int rowIndex, Object initialFormattedValue, DataGridViewCellStyle dataGridViewCellStyle)
    {
      base.InitializeEditingControl(rowIndex, initialFormattedValue, dataGridViewCellStyle);

      // Fetch by-reference references to the environment, so we can decide
      // which list to use for a datasource.
      DataGridViewComboBoxColumnAction actionColumn = OwningColumn as DataGridViewComboBoxColumnAction;
      IMeasurement measurement = this.OwningRow.DataBoundItem as IMeasurement;

      if (actionColumn != null && measurement != null)
      {
        ComboBox editor = DataGridView.EditingControl as ComboBox;

        if (editor != null)
        {
          if (measurement.Status == MeasurementStatus.UplMeasDlgMeasurementStatusCorrupted)
          {
            editor.DataSource = actionColumn.LimitedDataSource;
          }
          else
          {
            editor.DataSource = actionColumn.DataSource;
          }
        }
      }
    }

    /// <summary>
    /// The value of the item chosen in the editor. Mono's cell converts the chosen label itself to
    /// the value's type, which refuses every label, so no action could be chosen.
    /// </summary>
    public override object ParseFormattedValue(object formattedValue, DataGridViewCellStyle cellStyle, System.ComponentModel.TypeConverter formattedValueTypeConverter, System.ComponentModel.TypeConverter valueTypeConverter)
    {
      ComboBox editor = DataGridView.EditingControl as ComboBox;
      return editor != null && editor.SelectedItem != null ? editor.SelectedValue : base.ParseFormattedValue(formattedValue, cellStyle, formattedValueTypeConverter, valueTypeConverter);
    }

  }
}
