/*
 * Contract for reporting missing files as a list of strings.
 */
using System.Collections.Generic;

namespace TorsaZo.Configuration
{
    public interface IConfigurationValidator
    {
        List<string> GetMissingFiles();
    }
}
