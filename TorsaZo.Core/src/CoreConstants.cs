namespace TorsaZo.Core
{
    using System.Security;
    using System.Security.Principal;

    /// <summary>
    /// Core constants
    /// </summary>
    public class CoreConstants
    {
        public const string Version = "1.1";
        /// <summary>
        /// String format for date and time
        /// </summary>
        public static string DATE_TIME_FORMAT = "MM/dd/yyyy HH:mm:ss";

        /// <summary>
        /// Escaped so the text can be put into XML without breaking it.
        /// </summary>
        public static readonly string Copyright = SecurityElement.Escape("(c) 2010 Calrito AG. All rights reserved");

        public static readonly string Author = WindowsIdentity.GetCurrent().Name;
    }
}
