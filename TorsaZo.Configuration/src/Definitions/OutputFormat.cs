/*
 * Two-value choice of output format: plain text or XML.
 */
using System.Xml;
using System.Xml.Serialization;

namespace TorsaZo.Configuration.Definitions
{
	public enum OutputFormat
	{
		PlainText,
		Xml
	}
}
