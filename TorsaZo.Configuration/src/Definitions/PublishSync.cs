/*
 * Seven choices: All, three single letters, and each pair of them.
 */
namespace TorsaZo.Configuration.Definitions
{
	public enum PublishSync
	{
		All,
		W,
		L,
		S,
		WL,
		WS,
		LS
	}
}
