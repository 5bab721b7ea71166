using System;
using System.CodeDom.Compiler;

namespace TorsaZo.Configuration.Definitions
{
	[Serializable]
	[GeneratedCode("xsd", "4.0.30319.1")]
	public enum DEVICE_CHANNEL_TYPE
	{
		DP,
		PA
	}
}
