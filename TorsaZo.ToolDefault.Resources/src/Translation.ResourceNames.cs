namespace TorsaZo.ToolDefault.Resources
{
	/// <summary>
	///	 Strongly-typed and parameterized string resources.
	/// </summary>
	public partial class Translation
	{
		#region ResourceNames

		public partial class ResourceNames
		{

		}
		#endregion

	}
}
