using System;

namespace TorsaZo.ToolBC700.Viewers.Network
{
	public enum STATUSTYPES
	{
		OK,
		WARNING,
		ERROR,
		UNKNOWN
	}

	public enum SignalDisplayType
	{
		Squares,
		Bars
	}

}

namespace TorsaZo.ToolBC700.Viewers.Cable
{
    /// <summary>
    /// Backed by a byte, so this enum has room for at most eight single-bit flags.
    /// </summary>
    [Flags]
	public enum CT_FLAGS : byte
	{
        DONT_SHOW_CABLE_LENGTH = 0x01 // dont show cable length
	};

    public enum ToolType
    {
        None	= 0,
        BC700	= 1
    }

    public enum CableState
    {
        /// <summary>
        /// Values run 0, 1, 2 in declaration order, so adding a state in the middle renumbers the
        /// later ones.
        /// </summary>
        CTS_INIT = 0,
        CTS_RUNNING,
        CTS_STOPPED
    };

    public enum DamageType
    {
        NO_ERR = 0,
        UNKNOWN,
        BREAK_A,
        BREAK_B,
        /// <summary>
        /// The explicit 4 and 12 match the implicit count, so the values stay 0 to 12 with no gaps.
        /// Reordering the implicit members would break the numbered comments.
        /// </summary>
        BREAK_SHIELD = 4,
        SHORT_AB,
        SHORT_ASHIELD,    // Shield is in every case connected to corpus // 6
        SHORT_BSHIELD,                                                     // 7
        SHORT_ABSHIELD,
        CAP_AB,        // Capacitance AB -> Wrong impedance.         // 9
        TERM_ON,    // Term disconnected. Check termination terminal. // 10
        IDLEVOLTAGE_TOOHIGH,                                // 11
        CABLE_TOOLONG = 12
    }

    public enum CableError
    {
        CT_OK = 0x0,        //  0

        /// <summary>
        /// Codes start at 0xE01 and count up by one, so the trailing comments list the decimal
        /// values. Moving or inserting members changes the numbers the device reports.
        /// </summary>
        CT_ERR_SDCARD = 0xE01,        //  3585
        CT_ERR_ACTIVEBUS,   //  3586
        CT_ERR_CMDUNKNOWN,  //  3587
        CT_ERR_NOLICENCE,   //  3588
        CT_ERR_NODIRECTORY, //  3589
        CT_ERR_CMDNOTALLOWED,//  3590
        CT_ERR_INTERNAL,    //  3591
        CT_ERR_STARTMEAS,   //  3592   could not start measurement
        CT_ERR_READMEAS,    //  3593
        CT_ERR_NOPULSE,     //  3594   No echo found: likely to be an  error on the A/B line or termination missing (short or break), damage close to the tool
        CT_ERR_NOREFLECTION,//  3595
        /// <summary>
        /// Skips 3596, so the members after it continue from 3597: CT_ERR_NEARENDTERMINATOR is 3598
        /// and CT_ERR_CANCEL is 3599. Inserting a member above this point shifts every later code.
        /// </summary>
        CT_ERR_NOLENGTH = 3597,//3597
        CT_ERR_NEARENDTERMINATOR,
        CT_ERR_CANCEL
    }

    public enum TermError
    {
        CTERR_TERM_OK	= 0,  // Term on ab line found
        CTERR_NO_TERM_DETECTED, // only Vp (+5V) measured
        CTERR_TERM_NOT_POWERED,   // no 5V found 
        CTERR_WRONG_TERM,    // Vp2 (+3V) measured 
        CTERR_ABLINE_MIXED,   // capa too high indicationg mixed or rather wrong balanced cables
        CTERR_TERM_ATNEAREND,
        CTERR_CABLE_ERROR
    };

    public enum TermAdditionalInfo
    {
        CT_TERM_ADDINFO_DISCONNECTED = 0,  // also for other errors
        CT_TERM_ADDINFO_INTERNAL5V
    };
}
