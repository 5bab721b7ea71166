/*
 * Test location mode, Edit or Select; Edit is zero and so the default.
 */
namespace TorsaZo.Core.Forms
{
	public enum TestLocMode
	{
		Edit,
		Select
	}
}
