using System;

namespace TorsaZo.Configuration
{
    /// <summary>
    /// see "E_CELLTYPE" in dlldatabase.h
    /// </summary>
    public enum ColumnType 
    {
        /// <summary>
        /// input (E_INPUT)
        /// </summary>
        TYPE_INPUT, 

        /// <summary>
        /// output (E_OUTPUT)
        /// </summary>
        TYPE_OUTPUT
    }

    /// <summary>
    /// see "E_DATATYPE" in dlldatabase.h
    /// </summary>
    public enum ColumnDataType
    {
        /// <summary>
        /// 8 Bit value
        /// </summary>
        DATA_TYPE_UINT8,
        
        /// <summary>
        /// 16 Bit value
        /// </summary>
        DATA_TYPE_UINT16,

        /// <summary>
        /// 32 Bit value
        /// </summary>
        DATA_TYPE_UINT32
    }

    /// <summary>
    /// see "E_FILTER" in dlldatabase.h
    /// </summary>
    public enum ColumnOperator
    {
        /// <summary>
        /// accept value if value matches range (E_FIL_IN_RNG)
        /// </summary>
        OPERATOR_IN_RANGE, 

        /// <summary>
        /// accept value if value doesn't match range (E_FIL_OUT_RNG)
        /// </summary>
        OPERATOR_OUT_OF_RANGE
    }

    /// <summary>
    /// columns of the settings/filter data grid
    /// 
    /// devexpress sets the column background size n(255+SIZE_OFFSET_COLSPANX+n*SIZE_OFFSET_SEPERATOR),
    /// so don't set it explicitly but use the COLSPANX.
    /// </summary>
    public enum UserDataGridColumns
    {
        #region non-used

        /// <summary>
        /// width of row-number column (null if disabled)
        /// </summary>
        X = 25,

        #endregion

        /// <summary>
        /// if column is active for filter process
        /// </summary>
        Active = 55,

        /// <summary>
        /// 8,16 or 32 Bit data
        /// </summary>
        DataType = 120,

        /// <summary>
        /// operator (i.e from (inclusive), until (inclusive), exact value, outside "from-until" etc)
        /// </summary>
        Operator = 100,

        /// <summary>
        /// byte offset of the bit column within a frame
        /// </summary>
        Offset = 60,

        /// <summary>
        /// Input/Output/NotUsed
        /// </summary>
        Type = 70,

        /// <summary>
        /// values (i.e exact value, from-until, tristate or custom list)
        /// </summary>
        Values = 205
    }

    /// <summary>
    /// see "T_FILTER" in dlldatabase.h
    /// </summary>
    public struct T_SETTING_DATA
    {
        /// <summary>
        /// activity of the cells (active/inactive)
        /// </summary>
        public byte[] ActPosition;

        /// <summary>
        /// the actual values
        /// </summary>
        public ushort[,] Data;
        
        /// <summary>
        /// length of the each column
        /// </summary>
        public byte[] Length;
        
        /// <summary>
        /// current number of lines
        /// </summary>
        public byte NumberLines;
        
        /// <summary>
        /// input or output
        /// </summary>
        public byte[] Type;
    }

    /// <summary>
    /// filter mode (recording/display/view)
    /// </summary>
    [Flags]
    public enum FilterMode
	{
	    /// <summary>
	    /// Values are distinct bits, so one filter can serve recording, display and view together.
	    /// </summary>
	    Recording = 1,
        Display = 2,
        View = 4
	}

    /// <summary>
    /// see "TRACE_LOG_FILE_LEVEL" in bustrace.h
    /// </summary>
    public enum TraceLogLevel
    {
        /// <summary>
        /// don't write logfile
        /// </summary>
        Unex = -1,

        /// <summary>
        /// internal trace system
        /// </summary>
        System = 0,

        /// <summary>
        /// error (i.e could not open device)
        /// </summary>
        Error = 1,

        /// <summary>
        /// warning (i.e illegal parameters)
        /// </summary>
        Warning = 2,

        /// <summary>
        /// info (i.e device initialized)
        /// </summary>
        Info = 3,

        /// <summary>
        /// debug (i.e entering function(), leaving function() with errorcode etc)
        /// </summary>
        Debug = 4
    }

    /// <summary>
    /// common trigger modes for start, stop and view
    /// </summary>
    [Flags]
    public enum TriggerMode
    {
        /// <summary>
        /// Distinct bits let one trigger cover start, stop and view at the same time.
        /// </summary>
        Start = 1,
        Stop = 2,
        View = 4
    }

	/// <summary>
	/// Values are device type codes and are not in ascending order, so BC_600 and BC_700 (69, 70)
	/// sit after the 169 to 171 group.
	/// </summary>
	public enum DEVICE_ID_TYPE : ushort
	{
		/// <summary>
		/// Zero marks a device whose type could not be detected.
		/// </summary>
		DIAGDEV_HW_TYPE_NOT_DETECTED	= 0,

        DIAGDEV_HW_TYPE_PBT3    = 5,

        /// <summary>
        /// device is of BC_FILE
        /// </summary>
        DIAGDEV_HW_TYPE_BC_FILE     = 65,

        /// <summary>
        /// device is of BC_400/BC-PCI
        /// </summary>
        DIAGDEV_HW_TYPE_BC_PCI      = 66,

        /// <summary>
        /// device is of BC_400
        /// </summary>
        DIAGDEV_HW_TYPE_BC_400_PB       = 67,

        /// <summary>
        /// device is of BC_450_DP
        /// </summary>
        DIAGDEV_HW_TYPE_BC_450_PB       = 68,

        /// <summary>
        /// device is of BC_502
        /// </summary>
        DIAGDEV_HW_TYPE_BC_502_PB       = 104,

        /// <summary>
        /// device is of Inspektor
        /// </summary>
        DIAGDEV_HW_TYPE_INSPEKTOR_PB       = 163,

        /// <summary>
        /// device is of BC_PROFI_TM_DP
        /// </summary>
        DIAGDEV_HW_TYPE_PROFI_TM_DP        = 169,

        /// <summary>
        /// Consecutive with the DP code 169, so DP and DP/PA variants of this tester differ by one.
        /// </summary>
        DIAGDEV_HW_TYPE_PROFI_TM_DP_PA = 170,

        DIAGDEV_HW_TYPE_PROFI_TM_PROF        = 171,

        /// <summary>
        /// device is of BC_600_PB
        /// </summary>
        DIAGDEV_HW_TYPE_BC_600_PB       = 69,

        /// <summary>
        /// device is of BC_700_PB
        /// </summary>
        DIAGDEV_HW_TYPE_BC_700_PB       = 70,

        /// <summary>
        /// 0xFFFF is the largest ushort value, so it cannot clash with any device code above.
        /// </summary>
        DIAGDEV_HW_TYPE_LOOKUP_START	= 0xFFFF

	}
	
	/// <summary>
    /// Enumeration of the rotation types by datetime
    /// </summary>
    public enum ROTATION_BY_DATETIME:int
	{
		/// <summary>
		/// Starts at 1, so a zero value matches no rotation period.
		/// </summary>
		DATE_MINUTELY = 1,
		DATE_HOURLY,
		DATE_DAILY,
		DATE_WEEKLY,
		DATE_MONTHLY,
		DATE_YEARLY
    }

    /// <summary>
    /// record settings - how new files are created
    /// </summary>
    public enum REC_SETTINGS_ROTATION_TYPE : int
    {
        /// <summary>
        /// SINGLE writes one file; the other two start new files by size or by date.
        /// </summary>
        SINGLE      = 0,
        BY_SIZE     = 1,
        BY_DATE     = 2
    }

    /// <summary>
    /// record settings - size unit
    /// </summary>
    public enum SIZE_UNITS : int
    {
        /// <summary>
        /// Starts at 1, so zero is not a valid unit.
        /// </summary>
        KB          = 1,
        MB          = 2
    }

    /// <summary>
    /// diagnosis log - rotation type
    /// </summary>
    public enum DIAG_LOG_ROTATION_TYPE : int
    {
        /// <summary>
        /// BY_BOTH equals BY_DATE | BY_SIZE (1 | 2 = 3), although the enum carries no Flags
        /// attribute.
        /// </summary>
        BY_DATE     = 1,
        BY_SIZE     = 2,
        BY_BOTH     = 3
    }

    /// <summary>
    /// method to search
    /// </summary>
    [Flags]
    public enum SearchMode
    {
        /// <summary>
        /// Distinct bits, so a search may also update the view.
        /// </summary>
        Search = 1,
        View = 2
    }

    /// <summary>
    /// special flags for the log file write process
    /// </summary>
    [Flags()]
    public enum RunningMeasurement
    {
        /// <summary>
        /// Each measurement has its own bit, so several can run at once; None (0) means no bit is
        /// set.
        /// </summary>
        None = 0x00,
        MasterSimulator = 0x01,
        Topology = 0x02,
        StationScan = 0x04,
        Trace = 0x08,
        Diagnose = 0x10,
        SignalQuality = 0x20,
        Trend = 0x40,
        Osci = 0x80,
        /// <summary>
        /// Bits 0x0100, 0x0200 and 0x0400 continue the sequence after Osci (0x80).
        /// </summary>
        BaudrateScan = 0x0100,
        SignalLevel = 0x0200,
        Orange2Cable = 0x0400
    }

    /// <summary>
    /// Enumeration of all the supported Recorder Tools
    /// </summary>
    public enum RecorderToolType
    {
        /// <summary>
        /// Values are single bits with gaps (0x10 to 0x80, 0x800, 0x2000 to 0x8000 unused), so
        /// tools can be combined into a mask; they are not the DEVICE_ID_TYPE codes.
        /// </summary>
        Tool_NOT_DETECTED = 0x00,
        Tool_BC_PCI = 0x01,
        Tool_BC_400_PB = 0x02,
        Tool_BC_450_PB_DP = 0x04,
        Tool_BC_450_PB_PA = 0x08,
        Tool_BC_600_PB = 0x100,
        Tool_BC_700_PB_DP = 0x200,
        Tool_BC_700_PB_PA = 0x400,
        Tool_PBT3 = 0x1000,
        Tool_BC_502_PB = 0x10000,
        Tool_INSPEKTOR_PB = 0x20000,
        Tool_FILE_TYPE = 0x40000
    }

    /// <summary>
    /// Zero means no file type is assigned.
    /// </summary>
    public enum FileType : int
    {
        None = 0,
        LogFile = 1,
        RecordsFile = 2,
        SnapshotFile = 3,
        XlsFile = 4,
        PdfFile = 5,
        CsvFile = 6,
        TrendFile = 7,
        OsciFile = 8,
        CableFile = 9
    }
    public enum PriorityLevel
    {
        /// <summary>
        /// A lower number means a higher priority, so sorting ascending puts High first.
        /// </summary>
        Low = 3, Medium = 2, High = 1
    }
}
