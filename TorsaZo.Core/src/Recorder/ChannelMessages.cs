using System.Xml.Serialization;

using TorsaZo.Configuration.Definitions;
using TorsaZo.Logger;

namespace TorsaZo.Core.Recorder
{
}
