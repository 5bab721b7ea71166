/*
 * Form editing modes with fixed int values 0 to 3, Edit through AddCopy.
 */
namespace TorsaZo.Core.Forms
{
     public enum EditMode : int
	{
		Edit = 0,
		Add = 1,
		View = 2,
		AddCopy = 3
	}
}
