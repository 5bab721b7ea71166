using System;
using System.Windows.Forms;

namespace TorsaZo.Core.UploadMeasurements
{
  /// <summary>
  /// Used to represent a status column in the measurements grid view.
  /// </summary>
#if !DEBUGONLY
  [System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
#endif
  public class DataGridViewColumnStatus : DataGridViewColumn
  {
    MeasurementStatus m_DefaultStatus = MeasurementStatus.UplMeasDlgMeasurementStatusEmpty;

    /// <summary>
    /// Indicates what the default status of any cells in this column should be
    /// treated as, when those cells have not been explicitly required with another
    /// status.
    /// </summary>
    public MeasurementStatus DefaultStatus 
    { 
      get 
      { 
        return m_DefaultStatus;
      } 
      set 
      {
        m_DefaultStatus = value;
      } 
    }

    public override object Clone()
    {
      DataGridViewColumnStatus newColumn = base.Clone() as DataGridViewColumnStatus;
      newColumn.DefaultStatus = m_DefaultStatus;

      return newColumn;
    }

    /// <summary>
    /// Constructor
    /// </summary>
    public DataGridViewColumnStatus()
      : base(new DataGridViewCellStatus())
    {
    }

    /// <summary>
    /// Gets or sets a custom cell type for use as a template when creating new rows.
    /// </summary>
    public override DataGridViewCell CellTemplate
    {
      get
      {
        return base.CellTemplate;
      }
      set
      {
        // Ensure that user attempts to assign cell-template as a cell of the proper type.
        if (value == null || !(value is DataGridViewCellStatus))
        {
          throw new System.ArgumentException("Invalid cell type, StatusColumns can only contain StatusCells");
        }
        base.CellTemplate = value;
      }
    }

  }

}
