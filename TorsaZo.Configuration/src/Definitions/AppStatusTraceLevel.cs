namespace TorsaZo.Configuration.Definitions
{
	public enum AppStatusTraceLevel : ushort
	{
		/// <summary>
		/// Levels sit in the high byte; Fatal (0x1000) is not used here.
		/// </summary>
		Warning = 0x0100,
		Info = 0x0200,
		Debug = 0x0400,
		Error = 0x0800,
		SystemTraceLevelError = 0x2000,
		/// <summary>
		/// Warning, Info, Debug and Error together.
		/// </summary>
		AllLevelMask = 0x0F00
	}
}
