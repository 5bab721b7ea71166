using System;

namespace TorsaZo.Core.UploadMeasurements
{
  /// <summary>
  /// Represents a column whose cells determine their selection through a delegate.
  /// </summary>
#if !DEBUGONLY
  [System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
#endif
  public class DataGridViewColumnDelegateSelection<T> : System.Windows.Forms.DataGridViewColumn
  {
    /// <summary>
    /// Defines the signature and return value of the SelectionHandler delegate.
    /// </summary>
    /// 
    /// <param name="measurement">The measurement associated with the row that contains the cell the handler is called for.</param>
    /// 
    /// <returns>The selection object to be used as the formatted value in the cell.</returns>
    public delegate object SelectionHandlerDelegate(T measurement);

    /// <summary>
    /// Provides a pointer to user code that knows how to determine the selection for the selection-cells contained in this column.
    /// </summary>
    public SelectionHandlerDelegate SelectionHandler;

    /// <summary>
    /// Default constructor
    /// </summary>
    public DataGridViewColumnDelegateSelection()
      : base(new DataGridViewCellDelegateSelection<T>())
    {

    }

    /// <summary>
    /// Gets or sets a custom cell type for use as a template when creating new rows.
    /// </summary>
    public override System.Windows.Forms.DataGridViewCell CellTemplate
    {
      get
      {
        return base.CellTemplate;
      }
      set
      {
        // Ensure that user attempts to assign cell-template as a cell of the proper type.
        if (value != null &&
          !value.GetType().IsAssignableFrom(typeof(DataGridViewCellDelegateSelection<T>)))
        {
          throw new InvalidCastException("Must be a custom combobox cell");
        }
        base.CellTemplate = value;
      }
    }

  }
}
