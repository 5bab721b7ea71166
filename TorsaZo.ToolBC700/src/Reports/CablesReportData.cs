/*
 * Turns the result of a cable test read by a CableLoggerFileReader into display strings for a
 * report: segment name, open-line and terminator status, length, impedance, damage text, damage
 * distance and start time. Every instance property walks the reader's chain (header, or
 * CableTestResult with its Status, OpenSummary and TermSummary) and returns a dash placeholder or
 * a not-tested text when any link is null, so a report can also bind to an instance built with the
 * parameterless constructor. The public static helpers map error and damage enums to Translation
 * texts and work without an instance. OpenCableNote, TermCableNote and Distance delegate to them.
 */
using TorsaZo.Core.Recorder;
using TorsaZo.ToolBC700.Resources;
using TorsaZo.ToolBC700.Viewers.Cable;

namespace TorsaZo.ToolBC700.Reports
{
	/// <summary>
	/// Holds no state beyond the reader, so each property recomputes its text from the reader's
	/// current data on every read.
	/// </summary>
	public class CablesReportData
	{
		/// <summary>
		/// Null after the parameterless constructor; every property checks it before use.
		/// </summary>
		private CableLoggerFileReader m_logFileReader;

        #region CableMaxLength enum
        /// <summary>
        /// Cable length limits chosen per baudrate index by GetMaxLineLengthForBaudrate; the
        /// underlying int value is what goes into the cable-too-long message.
        /// </summary>
        private enum CableMaxLength
        {
            MAXLENGTH_1200 = 1200,
            MAXLENGTH_1000 = 1000,
            MAXLENGTH_400 = 400,
            MAXLENGTH_200 = 200,
            MAXLENGTH_100 = 100
        }
        #endregion

        public CablesReportData()
		{
		}

        public CablesReportData(CableLoggerFileReader logFileReader)
        {
            m_logFileReader = logFileReader;
        }


        public string SegmentName
        {
            get
            {
                // Each link of the chain is checked in order, so a missing header yields "-"
                // instead of a NullReferenceException.
                if (m_logFileReader != null && m_logFileReader.LoggerFileHeader != null && m_logFileReader.LoggerFileHeader.Header != null)
                {
                    return m_logFileReader.LoggerFileHeader.Header.SegmentName;
                }
                return "-";
            }
        }

        public string OpenStatus
        {
            get
            {
                if (m_logFileReader != null && m_logFileReader.CableTestResult != null && m_logFileReader.CableTestResult.Status != null)
                {
                    // The open-line test counts as OK when the run got past step 0 or Status
                    // reports passed; only a run still at step 0 that did not pass yields the
                    // error text.
                    return (m_logFileReader.CableTestResult.Status.u8CurrentStep > 0 || m_logFileReader.CableTestResult.Status.bPassed) ?
                        Translation.CTResvwOpenStatusOK : Translation.CTResvwOpenStatusErr;
                }
                return "-";
            }
        }
        public string Length
        {
            get
            {
                // The DONT_SHOW_CABLE_LENGTH flag (bit 0x01) suppresses the length; with it set the
                // report shows "- m" instead of a number.
                if (m_logFileReader != null && m_logFileReader.CableTestResult != null && m_logFileReader.CableTestResult.OpenSummary != null && 
                    ((m_logFileReader.CableTestResult.OpenSummary.u8Flags & CT_FLAGS.DONT_SHOW_CABLE_LENGTH) != CT_FLAGS.DONT_SHOW_CABLE_LENGTH))
                {
                    // N0 rounds to a whole number with the current culture's group separator, e.g.
                    // an fCableLength of 1234.6 gives "1,235 m" under an English culture.
                    return string.Format("{0:N0} m", m_logFileReader.CableTestResult.OpenSummary.fCableLength);
                }
                return "- m";
            }
        }
        public string Impedance
        {
            get
            {
                if (m_logFileReader != null && m_logFileReader.CableTestResult != null && m_logFileReader.CableTestResult.OpenSummary != null)
                {
                    // u16Impedance is printed as a whole number with group separators, followed by
                    // the fixed "(aprox.)" suffix.
                    return string.Format("{0:N0} ohm (aprox.)", m_logFileReader.CableTestResult.OpenSummary.u16Impedance);
                }
                return "- m";
            }
        }
        public string OpenCableNote
        {
            get
            {
                string note = "-";
                if (m_logFileReader != null && m_logFileReader.CableTestResult != null)
                {
                    // The null check on CableTestResult is needed here because GetDamageType
                    // dereferences its argument without checking it.
                    note = GetDamageType(m_logFileReader.CableTestResult);
                }
                return note;
            }
        }
        public string Distance
        {
            get
            {
                // IsDistanceShown also confirms that OpenSummary is non-null, which the next line
                // depends on.
                if (m_logFileReader != null && m_logFileReader.CableTestResult != null && IsDistanceShown(m_logFileReader.CableTestResult))
                {
                    return string.Format("{0:N0} m", m_logFileReader.CableTestResult.OpenSummary.fDamageLength);
                }
                return "- m";
            }
        }

        public string StartDate
        {
            get
            {
                if (m_logFileReader != null && m_logFileReader.CableTestResult != null)
                {
                    // Both parts use the current culture's short patterns and are joined by one
                    // space.
                    return string.Format("{0} {1}", 
                        m_logFileReader.CableTestResult.StartTime.ToShortDateString(), 
                        m_logFileReader.CableTestResult.StartTime.ToShortTimeString());
                }
                return "--/--/----";
            }
        }

        public string StartTime
        {
            get
            {
                if (m_logFileReader != null && m_logFileReader.CableTestResult != null)
                {
                    return m_logFileReader.CableTestResult.StartTime.ToShortTimeString();
                }
                return "--/--/--";
            }
        }

        public string TermStatus
        {
            get
            {
                if (m_logFileReader != null && m_logFileReader.CableTestResult != null && m_logFileReader.CableTestResult.Status != null
                    && m_logFileReader.CableTestResult.TermSummary != null)
                {
                    // Terminator results are reported only once the test has gone beyond step 0. A
                    // run at step 0, or one with any null summary, reports not tested.
                    if(m_logFileReader.CableTestResult.Status.u8CurrentStep > 0)
                    {
                        return (m_logFileReader.CableTestResult.TermSummary.eTerminatorError == TermError.CTERR_TERM_OK) ?
                                Translation.CTResvwTermStatusOK : Translation.CTResvwTermStatusErr;
                    }
                }
                return Translation.CTResvwNotTested;
            }
        }

        public string TermCableNote
        {
            get
            {
                string note = "-";
                if (m_logFileReader != null && m_logFileReader.CableTestResult != null && m_logFileReader.CableTestResult.Status != null
                    && m_logFileReader.CableTestResult.TermSummary != null)
                {
                    // Uses the same step gate as TermStatus, so the note stays "-" whenever the
                    // status reads not tested.
                    if (m_logFileReader.CableTestResult.Status.u8CurrentStep > 0)
                    {
                        note = GetTerminatorError(m_logFileReader.CableTestResult);
                    }
                }
                return note;
            }
        }

        /// <summary>
        /// Maps the last internal error to a text. CT_OK keeps "-", and any value not listed falls
        /// back to the generic test-failed text.
        /// </summary>
        public static string GetInternalError(CableError eCableError)
        {
            string text = "-";
            switch (eCableError)
            {
                case CableError.CT_OK: { break; }
                case CableError.CT_ERR_ACTIVEBUS: { text = Translation.CTResvwCableBusActiveMsg; break; }
                case CableError.CT_ERR_NOPULSE: { text = Translation.CTResvwErrNoPulseExp; break; }
                case CableError.CT_ERR_NOREFLECTION: { text = Translation.CTResvwErrNoReflectionExp; break; }
                case CableError.CT_ERR_NEARENDTERMINATOR: { text = Translation.CTResvwErrTermAtNearEnd; break; }
                case CableError.CT_ERR_CANCEL: { text = Translation.CTResvwErrCanceledByUser; break; }
                default: { text = Translation.CTResvwTestFailed; break; }
            }
            return text;
        }

        /// <summary>
        /// Builds the terminator note from up to two parts: first names the end or the problem,
        /// second gives an explanation. For NO_TERM_DETECTED, TERM_NOT_POWERED and WRONG_TERM, step
        /// 1 picks the far-end text and any other step picks the near-end text. Example:
        /// NO_TERM_DETECTED at step 1 gives "&lt;far-end text&gt; &lt;no-terminator text&gt;." with
        /// a trailing period. Cases that set only first return it unchanged, and a null input
        /// returns "-".
        /// </summary>
        public static string GetTerminatorError(CableTestResult cableTestResult)
        {
            string first = "-";
            string second = string.Empty;
            if (cableTestResult != null && cableTestResult.TermSummary != null && cableTestResult.Status != null)
            {
                switch (cableTestResult.TermSummary.eTerminatorError)
                {
                    // When the terminator is OK, the note comes from the additional-info bit field
                    // instead of an error text.
                    case TermError.CTERR_TERM_OK: { first = GetAdditionalInfo(cableTestResult.TermSummary.u16AdditionalInfo); break; }
                    case TermError.CTERR_NO_TERM_DETECTED:
                        {
                            first = (cableTestResult.Status.u8CurrentStep == 1) ? Translation.CTResvwFarEndTerminator : Translation.CTResvwNearEndTerminator;
                            second = Translation.CTResvwErrNoTermDetectLong;
                            break;
                        }
                    case TermError.CTERR_TERM_NOT_POWERED:
                        {
                            first = (cableTestResult.Status.u8CurrentStep == 1) ? Translation.CTResvwFarEndTerminator : Translation.CTResvwNearEndTerminator;
                            second = Translation.CTResvwErrTermNotPowLong;
                            break;
                        }
                    case TermError.CTERR_WRONG_TERM:
                        {
                            first = (cableTestResult.Status.u8CurrentStep == 1) ? Translation.CTResvwFarEndTerminator : Translation.CTResvwNearEndTerminator;
                            second = Translation.CTResvwErrWrongTermLong;
                            break;
                        }
                    case TermError.CTERR_ABLINE_MIXED:
                        {
                            first = Translation.CTResvwErrABLineMix;
                            break;
                        }
                    case TermError.CTERR_TERM_ATNEAREND:
                        {
                            first = Translation.CTResvwErrTermAtNearEnd;
                            break;
                        }
                    case TermError.CTERR_CABLE_ERROR:
                        {
                            first = Translation.CTResvwErrCTCableError;
                            break;
                        }
                    default:
                        {
                            first = Translation.CTResvwUnknownError;
                            break;
                        }
                }
            }
            string message = first;
            // Only the three end-specific cases set second, so only they get the combined form.
            if (!string.IsNullOrEmpty(second))
            {
                message = string.Format("{0} {1}.", first, second);
            }
            return message;
        }

        /// <summary>
        /// Only bit 0 is examined: 0x0003 yields the internal 5 V text, while 0x0002 yields "-".
        /// All other bits are ignored.
        /// </summary>
        private static string GetAdditionalInfo(ushort u16AdditionalInfo)
        {
            string info = "-";
            if ((u16AdditionalInfo & 0x01) == 0x01)
            {
                info = Translation.CTResvwInternal5VApplied;
            }
            return info;
        }

        /// <summary>
        /// Requires a non-null cableTestResult, since it is dereferenced before any check; a
        /// missing OpenSummary, Status or InputParam yields "-". A failed test gets the detailed
        /// Translation texts. A passed one gets shorter texts built from generic words such as
        /// cable break or short circuit, plus the affected lines.
        /// </summary>
        public static string GetDamageType(CableTestResult cableTestResult)
        {
            string damage = "-";
            if (cableTestResult.OpenSummary != null && cableTestResult.Status != null && cableTestResult.InputParam != null)
            {
                if (!cableTestResult.Status.bPassed) // Error has happened
                {
                    // This switch has no default, so a damage value not listed here leaves "-" for
                    // a failed test. The passed branch instead maps unlisted values to the
                    // unknown-error text.
                    switch (cableTestResult.OpenSummary.Damage)
                    {
                        case DamageType.NO_ERR:
                            // A failed test without a detected damage reports the internal error
                            // from Status instead.
                            damage = GetInternalError(cableTestResult.Status.eLastError); break;
                        case DamageType.UNKNOWN: { damage = Translation.CTResvwUnknownError; break; }
                        case DamageType.BREAK_A: { damage = Translation.CTResvwBreakA; break; }
                        case DamageType.BREAK_B: { damage = Translation.CTResvwBreakB; break; }
                        case DamageType.BREAK_SHIELD: { damage = Translation.CTResvwBreakShield; break; }
                        case DamageType.SHORT_AB: { damage = Translation.CTResvwShortAB; break; }
                        case DamageType.SHORT_ABSHIELD: { damage = Translation.CTResvwShortABShield; break; }
                        case DamageType.SHORT_ASHIELD: { damage = Translation.CTResvwShortAShield; break; }
                        case DamageType.SHORT_BSHIELD: { damage = Translation.CTResvwShortBShield; break; }
                        case DamageType.CAP_AB: { damage = Translation.CTResvwCapacitiveLoad; break; }
                        case DamageType.TERM_ON: { damage = Translation.CTResvwErrCTTermOn; break; }
                        case DamageType.IDLEVOLTAGE_TOOHIGH: { damage = Translation.CTResvwErrCTVoltTooHigh; break; }
                        // The message is filled with the baudrate text from DiagnoseUtils and the
                        // length limit for the same baudrate index, e.g. index 5 gives 400.
                        case DamageType.CABLE_TOOLONG: { damage = Translation.CTResvwCableTooLongFormat(Translation.CTResvwCableTooLongForBaudrate, DiagnoseUtils.BaudrateData((uint)cableTestResult.InputParam.u8Baudrate), GetMaxLineLengthForBaudrate(cableTestResult.InputParam.u8Baudrate)); break; }
                    }
                }
                else
                {
                    switch (cableTestResult.OpenSummary.Damage)
                    {
                        // A passed test without damage keeps "-".
                        case DamageType.NO_ERR: { break; }
                        case DamageType.BREAK_A: { damage = string.Format("{0} A", Translation.CTResvwCableBreak); break; }
                        case DamageType.BREAK_B: { damage = string.Format("{0} B", Translation.CTResvwCableBreak); break; }
                        case DamageType.BREAK_SHIELD: { damage = string.Format("{0} {1}", Translation.CTResvwCableBreak, Translation.CTResvwShield); break; }
                        case DamageType.SHORT_AB: { damage = string.Format("{0} A-B", Translation.CTResvwShortCircuit); break; }
                        case DamageType.SHORT_ASHIELD: { damage = string.Format("{0} A-{1}", Translation.CTResvwShortCircuit, Translation.CTResvwShield); break; }
                        case DamageType.SHORT_BSHIELD: { damage = string.Format("{0} B-{1}", Translation.CTResvwShortCircuit, Translation.CTResvwShield); break; }
                        case DamageType.SHORT_ABSHIELD: { damage = string.Format("{0} A,B-{1}", Translation.CTResvwShortCircuit, Translation.CTResvwShield); break; }
                        case DamageType.CAP_AB: { damage = Translation.CTResvwCapacitiveLoad; break; }
                        case DamageType.TERM_ON: { damage = Translation.CTResvwErrCTTermOn; break; }
                        case DamageType.IDLEVOLTAGE_TOOHIGH: { damage = Translation.CTResvwErrCTVoltTooHigh; break; }
                        case DamageType.CABLE_TOOLONG: { damage = Translation.CTResvwCableTooLongForBaudrate; break; }
                        default: { damage = Translation.CTResvwUnknownError; break; }
                    }
                }
            }
            return damage;
        }

        /// <summary>
        /// Returns false for no damage, terminator on, idle voltage too high and cable too long,
        /// and also for a null input or a null OpenSummary. Every other damage value, UNKNOWN
        /// included, returns true and lets Distance print fDamageLength.
        /// </summary>
        public static bool IsDistanceShown(CableTestResult cableResult)
        {
            if (cableResult != null && cableResult.OpenSummary != null)
            {
                switch (cableResult.OpenSummary.Damage)
                {
                    case DamageType.NO_ERR:
                    case DamageType.TERM_ON:
                    case DamageType.IDLEVOLTAGE_TOOHIGH:
                    case DamageType.CABLE_TOOLONG:
                        {
                            return false;
                        }
                    default:
                        {
                            return true;
                        }
                }
            }
            return false;
        }

        /// <summary>
        /// Indices 0 to 3 share 1200, 4 gives 1000, 5 gives 400, 6 gives 200 and 7 to 9 give 100.
        /// Any other index falls back to 200.
        /// </summary>
        private static int GetMaxLineLengthForBaudrate(ushort u8Baudrate)
        {
            switch (u8Baudrate)
            {
                case 0: { return (int)CableMaxLength.MAXLENGTH_1200; }
                case 1: { return (int)CableMaxLength.MAXLENGTH_1200; }
                case 2: { return (int)CableMaxLength.MAXLENGTH_1200; }
                case 3: { return (int)CableMaxLength.MAXLENGTH_1200; }
                case 4: { return (int)CableMaxLength.MAXLENGTH_1000; }
                case 5: { return (int)CableMaxLength.MAXLENGTH_400; }
                case 6: { return (int)CableMaxLength.MAXLENGTH_200; }
                case 7: { return (int)CableMaxLength.MAXLENGTH_100; }
                case 8: { return (int)CableMaxLength.MAXLENGTH_100; }
                case 9: { return (int)CableMaxLength.MAXLENGTH_100; }
                default: { return (int)CableMaxLength.MAXLENGTH_200; }
            }
        }
	}
}
