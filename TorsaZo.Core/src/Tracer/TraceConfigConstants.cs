/*
 * Holds the registry key path used for trace configuration.
 */
namespace TorsaZo.Core.Tracer
{
	public class TraceConfigConstants
	{
		public const string RegistryPath = "Software\\Calrito\\Profibus\\TorsaZo";
	}

}
