/*
 * Formats one station's signal values, as seen from one measuring point, for a report row. The
 * constructor stores the point and station information, the selected station address, the
 * SignalData and the raw DC voltage and limit values; each property turns one of them into display
 * text. Raw ushort values of 65535 (and, for the signal levels, also 65534) are treated like
 * missing data and become a not-measured text. SignalEvaluation combines the signal level with the
 * lower and upper limits through BarDecoratorLevel to pick an evaluation text.
 */
using System;
using TorsaZo.Core.MultiLanguage;
using TorsaZo.Core.Recorder;
using TorsaZo.Core.Recorder.SignalLevelData;
using TorsaZo.ToolBC700.Resources;
using TorsaZo.ToolBC700.Viewers.Network;

namespace TorsaZo.ToolBC700.Reports
{
    public class SignalLevelDataStationByMesPoints
    {
        /// <summary>
        /// 24-hour time that MeasStartTime and MeasStopTime append to the culture's short date
        /// pattern.
        /// </summary>
        private const string MEAS_POINT_TIME_FORMAT = "HH:mm:ss";
        #region fields

        private MeasuringPointInformation m_mesPointInfo;
        private StationInformation m_stationInfo;
        private ushort? m_selectedStationAddress;
        /// <summary>
        /// May be null. Every signal property then returns the not-measured text, except
        /// SignalEvaluation, which returns OK.
        /// </summary>
        private SignalData m_signalData;
        private ushort m_dcVoltage;
        /// <summary>
        /// Passed unchanged to BarDecoratorLevel when SignalEvaluation grades the signal level.
        /// </summary>
        private ushort m_lowerLimit;
        private ushort m_upperLimit;

        #endregion fields

        #region Constructor

        public SignalLevelDataStationByMesPoints(MeasuringPointInformation mesPointInfo, StationInformation stationInfo, 
            ushort? selectedStationAddress, SignalData signalData, ushort dcVoltage, 
            ushort lowerLimit, ushort upperLimit)
        {
            m_mesPointInfo = mesPointInfo;
            m_stationInfo = stationInfo;
            m_selectedStationAddress = selectedStationAddress;
            m_signalData = signalData;
            m_dcVoltage = dcVoltage;
            m_lowerLimit = lowerLimit;
            m_upperLimit = upperLimit;
        }

        #endregion

        #region public properties

        public ushort ID
        {
            get { return m_mesPointInfo.Id; }
        }

        public string Designation
        {
            get
            {
                // Null and empty designations both come back as an empty string.
                return (!String.IsNullOrEmpty(m_mesPointInfo.Designation)) ? m_mesPointInfo.Designation : String.Empty;
            }
        }

        public string Location
        {
            get
            {
                if (m_mesPointInfo.Location.HasValue)
                {
                    return (m_mesPointInfo.Location.Value == 65535) ? Common.Resources.Translation.RepParamNotMeasured : m_mesPointInfo.Location.Value.ToString();
                }
                return Common.Resources.Translation.RepParamNotMeasured;
            }
        }

        public string MeasStartTime
        {
            get
            {
                // SetCurrentLanguage runs before CurrentCulture is read, so any culture it sets
                // decides the date pattern.
                MultiLanguageManager.SetCurrentLanguage();
                // DateTime.MinValue marks an unset start time and gives "-"; otherwise the result
                // is the culture's short date followed by hours, minutes and seconds.
                return (m_mesPointInfo.QualStartTime != DateTime.MinValue) ? m_mesPointInfo.QualStartTime.ToString(System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.ShortDatePattern + " " + MEAS_POINT_TIME_FORMAT) : "-";
            }
        }

        public string MeasStopTime
        {
            get
            {
                MultiLanguageManager.SetCurrentLanguage();
                return (m_mesPointInfo.QualStopTime != DateTime.MinValue) ? m_mesPointInfo.QualStopTime.ToString(System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.ShortDatePattern + " " + MEAS_POINT_TIME_FORMAT) : "-";
            }
        }

        #region station
        public ushort Address
        {
            get
            {
                if (m_stationInfo != null && m_stationInfo.Address.HasValue)
                {
                    return m_stationInfo.Address.Value;
                }
                // A null station or a missing address returns 65535 rather than throwing.
                return 65535;
            }
        }

        public ushort SelectedAddress
        {
            get
            {
                if (m_selectedStationAddress.HasValue)
                {
                    return m_selectedStationAddress.Value;
                }
                // Returns 65535 when no station address is selected.
                return 65535;
            }
        }

        public string StationDesignation
        {
            get
            {
                if (m_stationInfo != null)
                {
                    return m_stationInfo.Designation;
                }
                return String.Empty;
            }
        }

        public bool IsMaster
        {
            get
            {
                if (m_stationInfo != null)
                {
                    return m_stationInfo.IsMaster;
                }
                return false;
            }
        }

        public string DCVoltage
        {
            // The raw value is divided by 1000 and shown with two decimals, so 12345 gives "12.35
            // V"; 65535 gives "-".
            get { return (m_dcVoltage != 65535) ? String.Format("{0:F2} V", m_dcVoltage / 1000f) : "-"; }
        }

        public string MinSignalLevel
        {
            get
            {
                return (m_signalData != null && (m_signalData.MinSignalLevel != 65535 && m_signalData.MinSignalLevel != 65534)) ? m_signalData.MinSignalLevel.ToString() : Common.Resources.Translation.RepParamNotMeasured;
            }
        }

        public string SignalLevel
        {
            get
            {
                return (m_signalData != null && (m_signalData.SignalLevel != 65535 && m_signalData.SignalLevel != 65534)) ? m_signalData.SignalLevel.ToString() : Common.Resources.Translation.RepParamNotMeasured;
            }
        }

        public string MaxSignalLevel
        {
            get
            {
                // Unlike the other levels, a maximum of 0 also counts as not measured.
                return (m_signalData != null && ((m_signalData.MaxSignalLevel != 65535 && m_signalData.MaxSignalLevel != 0) && m_signalData.MaxSignalLevel != 65534)) ? m_signalData.MaxSignalLevel.ToString() : Common.Resources.Translation.RepParamNotMeasured;
            }
        }

        public string Jitter
        {
            get
            {
                // The raw value is divided by 10, so 37 gives "3.70 %"; 255 means not measured.
                return (m_signalData == null || (m_signalData.Jitter == 255)) ? Common.Resources.Translation.RepParamNotMeasured : String.Format("{0:F2} %", m_signalData.Jitter / 10f);
            }
        }

        public string Polarity
        {
            get
            {
                return (m_signalData != null) ? m_signalData.Polarity.ToString() : Common.Resources.Translation.RepParamNotMeasured;
            }
        }

        public string BitrateDeviation
        {
            get
            {
                // The raw value is divided by 100 and shown with three decimals, so 125 gives
                // "1.250 %". No raw value counts as not measured here; only a null SignalData
                // does.
                return (m_signalData != null) ? String.Format("{0:F3} %", m_signalData.BitrateDev / 100f) : Common.Resources.Translation.RepParamNotMeasured;
            }
        }

        public string SignalEvaluation
        {
            get
            {
                // Starts as OK, so a null SignalData, or a status value the inner switch does not
                // handle, reports OK.
                string eval = Common.Resources.Translation.RepParamEvaluation_OK;
                #region signal evaluation
                if (m_signalData != null)
                {
                    
                    switch (m_signalData.SignalLevel)
                    {
                        case 65535: { eval = Common.Resources.Translation.RepParamEvaluation_NM; break; }
                        case 65534: { eval = Common.Resources.Translation.RepParamEvaluation_NM; break; }
                        default:
                            {
                                // The value 12 and the stored limits are handed to
                                // BarDecoratorLevel, and its status is mapped to text. OK and
                                // UNKNOWN use the common texts, while ERROR and WARNING use the
                                // tool's own Translation texts.
                                switch (BarDecoratorLevel.GetDeviceStatePhyPAInfo(m_signalData, 12, m_lowerLimit, m_upperLimit))
                                {
                                    case STATUSTYPES.OK: { eval = Common.Resources.Translation.RepParamEvaluation_OK; break; }
                                    case STATUSTYPES.UNKNOWN: { eval = Common.Resources.Translation.RepParamEvaluation_NM; break; }
                                    case STATUSTYPES.ERROR: { eval = Translation.RepParamEvaluation_ERR; break; }
                                    case STATUSTYPES.WARNING: { eval = Translation.RepParamEvaluation_WARN; break; }
                                }
                                break;
                            }
                    }
                }
               
                #endregion signal evaluation

                return eval;
            }

        }
        #endregion
        #endregion

    }
}
