using System.Windows.Forms;

namespace TorsaZo.Core.UploadMeasurements
{
  /// <summary>
  /// Adapted to react to data in the row.
  /// </summary>
#if !DEBUGONLY
  [System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
#endif
  public class DataGridViewComboBoxColumnAction : DataGridViewComboBoxColumn
  {
    object m_limitedDataSource;

    /// <summary>
    /// Default constructor
    /// </summary>
    public DataGridViewComboBoxColumnAction()
    {
      System.Windows.Forms.DataGridViewComboBoxCell cell = new TorsaZo.Core.UploadMeasurements.DataGridViewComboBoxCellAction();
      this.CellTemplate = cell;
    }

    /// <summary>
    /// Secondary datasource to be used in the case of corrupt measurements.
    /// </summary>
    public object LimitedDataSource
    {
      get { return m_limitedDataSource; }
      set { m_limitedDataSource = value; }
    }

  }
}
