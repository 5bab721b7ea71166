/*
 * Fills the base ReportInfo fields for an oscilloscope report from either a tool's assigned
 * network or a file. The tool path wins when it has a network with a NetworkDirectory; otherwise a
 * non-null file supplies the title and Network.FindNetwork locates the export folder; with
 * neither, the fields keep what base() set.
 */
namespace TorsaZo.ToolBC600.Reports {
  using System.Windows.Forms;
  using TorsaZo.Core;
  using TorsaZo.Core.Reports;

  public class ReportInfoOscilloscope : ReportInfo {
    #region [Init/Cleanup]

    /// <summary>
    /// Initializes a new instance ReportInfoOscilloscope class.
    /// </summary>
    /// <param name="tool"></param>
    /// <param name="file"></param>
    /// <param name="headerTitle"></param>
    public ReportInfoOscilloscope(Tool tool, TorsaZoFile file, string headerTitle)
        : base() {

      m_headerTitle = headerTitle;

      if (tool != null && tool.AssignedNetwork != null && tool.AssignedNetwork.NetworkDirectory != null) {
        // Requires NetworkDirectory.Tag to hold a TreeNode; any other non-null object throws
        // InvalidCastException.
        m_screenTitle = ((TreeNode)tool.AssignedNetwork.NetworkDirectory.Tag).Text;
        m_exportPath = tool.AssignedNetwork.ReportsDirectory.DirectoryInfo.FullName;
      } else if (file != null) {
        m_screenTitle = file.FileInfo.FullName;
        m_exportPath = Network.FindNetwork(file).ReportsDirectory.DirectoryInfo.FullName;
      }

      // Set after both branches, so the source info always matches the screen title.
      m_sourceInfo = m_screenTitle;
    }

    #endregion
  }
}
