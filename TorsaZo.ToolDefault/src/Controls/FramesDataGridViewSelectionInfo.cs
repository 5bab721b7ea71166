namespace TorsaZo.ToolDefault.Controls
{
	/// <summary>
	/// The first and last selected row of a FramesDataGridView; both are -1 while no row is
	/// selected.
	/// </summary>
	public class FramesDataGridViewSelectionInfo
	{
		public int FirstSelectedRowIndex = -1;

		public int LastSelectedRowIndex = -1;
	}
}
