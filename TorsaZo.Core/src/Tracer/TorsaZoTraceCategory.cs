/*
 * Defines tracer options: trace categories, severity levels, log rotation by size, by date or by
 * both, and file size units. OptionCategory reuses four category values.
 */
namespace TorsaZo.Core.Tracer
{
    /// <summary>
    /// Each value is a distinct single bit from 0x1 to 0x200000, so categories can be OR-ed into
    /// one mask and tested with AND, though the enum has no Flags attribute.
    /// </summary>
    public enum TraceCategory
    {
	    ERROR = 0x0001,
	    INFO = 0x0002,
	    UNEX = 0x0004,
	    WARN = 0x0008,
	    COMM = 0x0010,
	    COMMIN = 0x0020,
	    COMMOUT = 0x0040,
	    PUBL = 0x0080,
	    PUBLIN = 0x0100,
	    PUBLOUT = 0x0200,
	    PRIV = 0x0400,
	    PRIVIN = 0x0800,
	    PRIVOUT = 0x1000,
	    GLOB = 0x2000,
	    GLOBIN = 0x4000,
	    GLOBOUT = 0x8000,
	    LOCAL = 0x10000,
	    LOCALIN = 0x20000,
	    LOCALOUT = 0x40000,
	    TCRIT = 0x80000,
	    TCRITIN = 0x100000,
	    TCRITOUT = 0x200000
    }

    /// <summary>
    /// Implicit values run ERROR 0, WARN 1, INFO 2, DEBUG 3.
    /// </summary>
    public enum CategoryLevel
    {
        ERROR,
        WARN,
        INFO,
        DEBUG
    }

    public enum RotationType
    {
        Size,
        Date,
        Composite
    }

    public enum RotationDateType
    {
        Minutely,
        Hourly,
        Daily,
        Monthly,
        Yearly
    }

    public enum FileSizeUnit
    {
        KB,
        MB
    }

    /// <summary>
    /// Each member is cast from TraceCategory, so OptionCategory.WARN and TraceCategory.WARN are
    /// both 0x8 and convert through int without loss.
    /// </summary>
    public enum OptionCategory
    {
        ERROR = (int)TraceCategory.ERROR,
        INFO = (int)TraceCategory.INFO,
        UNEX = (int)TraceCategory.UNEX,
        WARN = (int)TraceCategory.WARN
    }
}
