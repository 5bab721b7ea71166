/*
 * Topology scope: None as the zero default, Global or Other.
 */
namespace TorsaZo.Core.Forms
{
	public enum TopologyMode
	{
		None,
		Global,
		Other
	}
}
