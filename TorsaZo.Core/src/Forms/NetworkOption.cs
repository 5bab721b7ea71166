/*
 * Network choice option; AllAvailable is zero and thus the default.
 */
namespace TorsaZo.Core.Forms
{
	public enum NetworkOption
	{
		AllAvailable,
		WithStateFile
	}
}
