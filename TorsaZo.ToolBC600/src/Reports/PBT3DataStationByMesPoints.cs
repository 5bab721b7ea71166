/*
 * Exposes one measuring point, one station's details and that station's quality, disturbance and
 * quality-logger results as read-only properties for a report template. The constructor only
 * stores the references, and each getter works its value out again on every read. The availability
 * flags pick the flag entry whose station address matches the station. The value getters turn the
 * raw values 0xFFFF and 0xFFFE into the translated not-measured text. The time getters call
 * MultiLanguageManager.SetCurrentLanguage before they format or parse with the current culture.
 */
using System;
using System.IO.IsolatedStorage;

using TorsaZo.Common;
using TorsaZo.Common.Resources;
using TorsaZo.Core.MultiLanguage;
using TorsaZo.Core.Recorder;
using TorsaZo.ToolBC600.Configuration.Definitions;
using TorsaZo.ToolBC600.Viewers.Network;

namespace TorsaZo.ToolBC600.Reports
{
  /// <summary>
  /// One row of the report for a station at a measuring point. Most getters dereference
  /// m_mesPointInfo, m_qualityData or m_disturbData without a null check, so those objects must be
  /// supplied; the station and the logger data may be null.
  /// </summary>
  public class PBT3DataStationByMesPoints
  {
    #region Private variables
    /// <summary>
    /// Fixed 24-hour time part, appended to the culture's short date pattern in MeasStartTime and
    /// MeasStopTime.
    /// </summary>
    private const string MEAS_POINT_TIME_FORMAT = "HH:mm:ss";

    private MeasuringPointInformation m_mesPointInfo;
    private StationInformation m_stationInfo;
    /// <summary>
    /// Nullable; SelectedAddress reports null as 0xFFFF.
    /// </summary>
    private ushort? m_selectedStationAddress;
    /// <summary>
    /// Used only by QualityEvaluation, where a Quality strictly below this value is rated BAD.
    /// </summary>
    private ushort m_qualityThreshold;

    private QualityData m_qualityData;
    private DisturbData m_disturbData;

    private QualityLoggerDataMesPoint m_qualityLoggerDataMesPoint;
    #endregion 

    #region Constructor
    /// <summary>
    /// Stores the arguments without copying or validating them, so later changes to the passed
    /// objects show up in the getters.
    /// </summary>
    public PBT3DataStationByMesPoints(MeasuringPointInformation mesPointInfo, StationInformation stationInfo, ushort? selectedStationAddress,
                                      ushort qualityThreshold, QualityData qualityData, DisturbData disturbData, QualityLoggerDataMesPoint qualityLoggerDataMesPoint)
    {
      m_mesPointInfo = mesPointInfo;

      m_stationInfo = stationInfo;
      m_selectedStationAddress = selectedStationAddress;
      m_qualityThreshold = qualityThreshold;

      m_qualityData = qualityData;
      m_disturbData = disturbData;

      m_qualityLoggerDataMesPoint = qualityLoggerDataMesPoint;
    }
    #endregion 

    #region Public Properties
    /// <summary>
    /// True when any flag entry of the measuring point has IsQuality set, whatever its station
    /// address; compare IsQualityDataAvailable, which checks only this station's entry.
    /// </summary>
    public bool IsQualityMeasured
    {
      get
      {
        foreach (PBT3MeasurementFlags pbt3MesFlags in m_mesPointInfo.TakenMeasurements.FlagsArray)
        {
          if (pbt3MesFlags.IsQuality)
          {
            return true;
          }
        }
        return false;
      } //get
    } // public bool IsQualityMeasured

    /// <summary>
    /// Same scan as IsQualityMeasured but tests IsDisturb on any station's entry.
    /// </summary>
    public bool IsDisturbMeasured
    {
      get
      {
        foreach (PBT3MeasurementFlags pbt3MesFlags in m_mesPointInfo.TakenMeasurements.FlagsArray)
        {
          if (pbt3MesFlags.IsDisturb)
          {
            return true;
          }
        }
        return false;
      } //get
    } // public bool IsDisturbMeasured

    /// <summary>
    /// Same scan as IsQualityMeasured but tests IsLogger on any station's entry.
    /// </summary>
    public bool IsLoggerMeasured 
    {
      get
      {
        foreach (PBT3MeasurementFlags pbt3MesFlags in m_mesPointInfo.TakenMeasurements.FlagsArray)
        {
          if (pbt3MesFlags.IsLogger)
          {
            return true;
          }
        }

        return false; 
      } // get
    } // public bool IsLoggerMeasured 

    /// <summary>
    /// Needs a station with an address. Only the first flag entry whose StationAddress matches is
    /// checked, so a later entry for the same address with IsQuality set is ignored.
    /// </summary>
    public bool IsQualityDataAvailable
    {
      get
      {
        if ((m_stationInfo != null) && (m_stationInfo.Address != null))
        {
          // Array.Find returns null when no entry matches, which the next check turns into false.
          PBT3MeasurementFlags isQuality = Array.Find(m_mesPointInfo.TakenMeasurements.FlagsArray, delegate(PBT3MeasurementFlags pbt3MesFlags) 
          {
            return pbt3MesFlags.StationAddress == m_stationInfo.Address.Value;
          });

          if ((isQuality != null) && isQuality.IsQuality)
          {
            return true;
          }
        }        
        return false;
      }
    } // public bool IsQualityDataAvailable

    /// <summary>
    /// Same lookup as IsQualityDataAvailable, but the matched entry is tested for IsDisturb.
    /// </summary>
    public bool IsDisturbDataAvailable
    {
      get
      {
        if ((m_stationInfo != null) && (m_stationInfo.Address != null))
        {
          PBT3MeasurementFlags isQuality = Array.Find(m_mesPointInfo.TakenMeasurements.FlagsArray, delegate(PBT3MeasurementFlags pbt3MesFlags) 
          {
            return pbt3MesFlags.StationAddress == m_stationInfo.Address.Value;
          });

          if (isQuality != null && isQuality.IsDisturb)
          {
            return true;
          }
        }
        return false;
      }
    } // public bool IsDisturbDataAvailable

    /// <summary>
    /// Unlike the quality and disturb checks, this one also requires the station to be visible.
    /// </summary>
    public bool IsLoggerDataAvailable
    {
      get
      {
        if ((m_stationInfo != null) && (m_stationInfo.Address != null) && m_stationInfo.IsVisible)
        {
          PBT3MeasurementFlags isLogger = Array.Find(m_mesPointInfo.TakenMeasurements.FlagsArray, delegate(PBT3MeasurementFlags pbt3MesFlags)
          {
            return pbt3MesFlags.StationAddress == m_stationInfo.Address.Value;
          });

          if (isLogger != null && isLogger.IsLogger)
          {
            return true;
          }
        }
        return false;
      }
    } // public bool IsLoggerDataAvailable

    /// <summary>
    /// True whenever logger data was passed in, whether or not it holds an entry for this station.
    /// </summary>
    public bool IsQualityLoggerAvailable
    {
      get
      {
        return (m_qualityLoggerDataMesPoint != null);
      }
    } // public bool IsQualityLoggerAvailable
    #endregion 

    #region Template Propeties
    public ushort ID
    {
      get
      {
        return m_mesPointInfo.Id;
      }
    }

    public string Designation
    {
      get
      {
        // Never returns null: a null or empty designation becomes string.Empty.
        return (!string.IsNullOrEmpty(m_mesPointInfo.Designation)) ? m_mesPointInfo.Designation : string.Empty;
      }
    }

    public string Location
    {
      get
      {
        // A missing Location or the value 0xFFFF both give the not-measured text; any other value
        // is printed as a number.
        return (m_mesPointInfo.Location.HasValue) ? (m_mesPointInfo.Location.Value == 0xFFFF ? Translation.RepParamNotMeasured : m_mesPointInfo.Location.ToString()) : Translation.RepParamNotMeasured;
      }
    }

    public string MeasStartTime
    {
      get
      {
        // Runs before CurrentCulture is read below, so the date pattern follows whatever culture
        // this call sets.
        MultiLanguageManager.SetCurrentLanguage();

        // DateTime.MinValue means no start time and prints "-". The format is the culture's short
        // date plus HH:mm:ss; for en-US that gives "M/d/yyyy HH:mm:ss", e.g. "3/5/2021 14:07:09".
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

    public ushort Address
    {
      get
      {
        // 0xFFFF is returned when there is no station or it has no address.
        return ((m_stationInfo != null) && (m_stationInfo.Address != null)) ? m_stationInfo.Address.Value : (ushort)0xFFFF;
      }
    }

    public ushort SelectedAddress
    {
      get
      {
        // A null selected address is returned as 0xFFFF.
        return (m_selectedStationAddress != null) ? m_selectedStationAddress.Value : (ushort)0xFFFF;
      }
    }

    public string StationDesignation
    {
      get
      {
        return (m_stationInfo != null) ? m_stationInfo.Designation : string.Empty;
      }
    }

    public bool IsMaster
    {
      get
      {
        return (m_stationInfo != null) ? m_stationInfo.IsMaster : false;
      }
    }

    public string MinQuality
    {
      get
      {
        // This getter and the ones below for quality and disturbance values share one rule: 0xFFFF
        // and 0xFFFE give the not-measured text, and any other value is printed as a number.
        return (m_qualityData.MinQuality != 0xFFFF) && (m_qualityData.MinQuality != 0xFFFE) ? m_qualityData.MinQuality.ToString() : Translation.RepParamNotMeasured;
      }
    }

    public string Quality
    {
      get
      {
        return (m_qualityData.Quality != 0xFFFF) && (m_qualityData.Quality != 0xFFFE) ? m_qualityData.Quality.ToString() : Translation.RepParamNotMeasured;
      }
    }

    public string MaxQuality
    {
      get
      {
        return (m_qualityData.MaxQuality != 0xFFFF) && (m_qualityData.MaxQuality != 0xFFFE) ? m_qualityData.MaxQuality.ToString() : Translation.RepParamNotMeasured;
      }
    }

    public string ErrorsGlitch
    {
      get
      {
        return (m_qualityData.ErrorsGlitch != 0xFFFF) && (m_qualityData.ErrorsGlitch != 0xFFFE) ? m_qualityData.ErrorsGlitch.ToString() : Translation.RepParamNotMeasured;
      }
    }

    public string ErrorsEdge
    {
      get
      {
        return (m_qualityData.ErrorsEdge != 0xFFFF) && (m_qualityData.ErrorsEdge != 0xFFFE) ? m_qualityData.ErrorsEdge.ToString() : Translation.RepParamNotMeasured;
      }
    }

    public string ErrorsLevel
    {
      get
      {        
        return (m_qualityData.ErrorsLevel != 0xFFFF) && (m_qualityData.ErrorsLevel != 0xFFFE) ? m_qualityData.ErrorsLevel.ToString() : Translation.RepParamNotMeasured;
      }
    }

    public string QualityEvaluation
    {
      get
      {
        // OK is the starting result, so every measured Quality at or above the threshold stays OK.
        string eval = TorsaZo.Common.Resources.Translation.RepParamEvaluation_OK;

        switch (m_qualityData.Quality)
        {
          case 0xFFFF: // -> NM (NotMeasured)
            eval = TorsaZo.ToolBC600.Resources.Translation.RepParamEvaluation_NM;
            break;
          case 0xFFFE: // -> TO (TimeOut)
            eval = TorsaZo.ToolBC600.Resources.Translation.RepParamEvaluation_TO;
            break;
          default:
            // Example: with a threshold of 50, a Quality of 49 gives BAD and 50 gives OK.
            if (m_qualityData.Quality < m_qualityThreshold)
            {
              eval = TorsaZo.ToolBC600.Resources.Translation.RepParamEvaluation_BAD;
            }
            break;
        }
        return eval;        
      }
    }

    public string MinSignalNoise
    {
      get
      {
        return (m_disturbData.MinSignalNoise != 0xFFFF) && (m_disturbData.MinSignalNoise != 0xFFFE) ? m_disturbData.MinSignalNoise.ToString() : Translation.RepParamNotMeasured;
      }
    }

    public string SignalNoise
    {
      get
      {
        return (m_disturbData.SignalNoise != 0xFFFF) && (m_disturbData.SignalNoise != 0xFFFE) ? m_disturbData.SignalNoise.ToString() : Translation.RepParamNotMeasured;
      }
    }

    public string MaxSignalNoise
    {
      get
      {
        return (m_disturbData.MaxSignalNoise != 0xFFFF) && (m_disturbData.MaxSignalNoise != 0xFFFE) ? m_disturbData.MaxSignalNoise.ToString() : Translation.RepParamNotMeasured;
      }
    }

    public string EdgeRising
    {
      get
      {
        return (m_disturbData.EdgeRising != 0xFFFF) && (m_disturbData.EdgeRising != 0xFFFE) ? m_disturbData.EdgeRising.ToString() : Translation.RepParamNotMeasured;
      }
    }

    public string EdgeFalling
    {
      get
      {
        return (m_disturbData.EdgeFalling != 0xFFFF) && (m_disturbData.EdgeFalling != 0xFFFE) ? m_disturbData.EdgeFalling.ToString() : Translation.RepParamNotMeasured;
      }
    }

    public string DisturbanceEvaluation
    {
      get
      {
        // BAD is the starting result here, the reverse of QualityEvaluation, so a measured value
        // becomes OK only if every criterion below holds.
        string eval = TorsaZo.ToolBC600.Resources.Translation.RepParamEvaluation_BAD;

        switch (m_disturbData.SignalNoise)
        {
          case 0xFFFF: // -> NM (NotMeasured)
            eval = TorsaZo.ToolBC600.Resources.Translation.RepParamEvaluation_NM;
            break;
          case 0xFFFE: // -> TO (TimeOut)
            eval = TorsaZo.ToolBC600.Resources.Translation.RepParamEvaluation_TO;
            break;
          default:
            // CritDisturbance is multiplied by 1000 before it is compared with MinSignalNoise;
            // with CritDisturbance 3, MinSignalNoise must exceed 3000. Both edge counts must be
            // strictly below CritEdge.
            if (m_disturbData.MinSignalNoise > StationViewerSettings.Instance.CritDisturbance.Value * 1000 &&
                m_disturbData.EdgeRising < StationViewerSettings.Instance.CritEdge.Value && 
                m_disturbData.EdgeFalling < StationViewerSettings.Instance.CritEdge.Value)
            {
              eval = TorsaZo.Common.Resources.Translation.RepParamEvaluation_OK;
            }
            break;
        }
        return eval;
      }
    }

    public string StartTime
    {
      get
      {
        MultiLanguageManager.SetCurrentLanguage();

        // Returns the logger's start time text as stored; it is not reformatted here.
        return m_qualityLoggerDataMesPoint != null ? m_qualityLoggerDataMesPoint.StartTime : string.Empty;
      }
    }

    public string EndTime
    {
      get
      {
        MultiLanguageManager.SetCurrentLanguage();

        return m_qualityLoggerDataMesPoint != null ? m_qualityLoggerDataMesPoint.EndTime : string.Empty;
      }
    }

    /// <summary>
    /// The stored start and end texts are parsed back with the current culture, so they must be in
    /// a form DateTime.TryParse accepts after SetCurrentLanguage runs.
    /// </summary>
    public string Duration
    {
      get
      {
        if (m_qualityLoggerDataMesPoint != null)
        {
          MultiLanguageManager.SetCurrentLanguage();

          DateTime startTime = DateTime.MinValue;
          DateTime endTime = DateTime.MinValue;

          // If either text fails to parse, control falls through and "00:00:00" is returned.
          if (DateTime.TryParse(m_qualityLoggerDataMesPoint.StartTime, out startTime) && 
              DateTime.TryParse(m_qualityLoggerDataMesPoint.EndTime, out endTime))
          {
            TimeSpan duration = endTime.Subtract(startTime);

            // Takes the absolute value so that swapped times still give a positive span: start
            // 10:00:00 and end 09:30:00 give -00:30:00, which becomes "00:30:00".
            duration = duration.Duration();

            return duration.ToString();
          }
        }
        return TimeSpan.Zero.ToString();
      }
    }

    public string LoggerInterval
    {
      get
      {
        return m_qualityLoggerDataMesPoint != null ? m_qualityLoggerDataMesPoint.LoggerInterval : string.Empty;
      }
    }

    public long NoOfMeasurements
    {
      get
      {
        // -1 signals that no logger data was passed in.
        return m_qualityLoggerDataMesPoint != null ? m_qualityLoggerDataMesPoint.NoOfMeasurements : -1;
      }
    }

    /// <summary>
    /// This getter and the next three read the per-station logger entry keyed by this station's
    /// address. Missing logger data, station, address or key all give the same fallback.
    /// </summary>
    public string LoggerMaxQuality
    {
      get
      {
        if ((m_qualityLoggerDataMesPoint != null) && (m_qualityLoggerDataMesPoint.StationsData != null))
        {
          if ((m_stationInfo != null) && (m_stationInfo.Address != null))
          {
            if (m_qualityLoggerDataMesPoint.StationsData.ContainsKey(m_stationInfo.Address.Value))
            {
              ushort qlValue = m_qualityLoggerDataMesPoint.StationsData[m_stationInfo.Address.Value].MaxQualityValue;

              return (qlValue != 0xFFFF) && (qlValue != 0xFFFE) ? qlValue.ToString() : Translation.RepParamNotMeasured;
            }
          }
        }
        return Translation.RepParamNotMeasured;
      }
    }

    public string LoggerQuality
    {
      get
      {
        if ((m_qualityLoggerDataMesPoint != null) && (m_qualityLoggerDataMesPoint.StationsData != null))
        {
          if ((m_stationInfo != null) && (m_stationInfo.Address != null))
          {
            if (m_qualityLoggerDataMesPoint.StationsData.ContainsKey(m_stationInfo.Address.Value))
            {
              // Convert.ToUInt16 throws OverflowException for a numeric average outside 0..65535.
              // After conversion the same 0xFFFF and 0xFFFE rule applies.
              ushort qlValue = Convert.ToUInt16(m_qualityLoggerDataMesPoint.StationsData[m_stationInfo.Address.Value].AvgQualityValue);

              return (qlValue != 0xFFFF) && (qlValue != 0xFFFE) ? qlValue.ToString() : Translation.RepParamNotMeasured;
            }
          }
        }
        return Translation.RepParamNotMeasured;
      }
    }

    public string LoggerMinQuality
    {
      get
      {
        if ((m_qualityLoggerDataMesPoint != null) && (m_qualityLoggerDataMesPoint.StationsData != null))
        {
          if ((m_stationInfo != null) && (m_stationInfo.Address != null))
          {
            if (m_qualityLoggerDataMesPoint.StationsData.ContainsKey(m_stationInfo.Address.Value))
            {
              ushort qlValue = m_qualityLoggerDataMesPoint.StationsData[m_stationInfo.Address.Value].MinQualityValue;

              return (qlValue != 0xFFFF) && (qlValue != 0xFFFE) ? qlValue.ToString() : Translation.RepParamNotMeasured;
            }
          }
        }
        return Translation.RepParamNotMeasured;
      }
    }

    public string LoggerEvaluation
    {
      get
      {
        if ((m_qualityLoggerDataMesPoint != null) && (m_qualityLoggerDataMesPoint.StationsData != null))
        {
          if ((m_stationInfo != null) && (m_stationInfo.Address != null))
          {
            if (m_qualityLoggerDataMesPoint.StationsData.ContainsKey(m_stationInfo.Address.Value))
            {
              // Returns the stored evaluation text, whereas a missing entry gives string.Empty
              // rather than the not-measured text.
              return m_qualityLoggerDataMesPoint.StationsData[m_stationInfo.Address.Value].QualLoggerEvaluation;
            }
          }
        }
        return string.Empty; 
      }
    }

    /// <summary>
    /// Returns null unless logger data, a visible station with an address and a stored image for
    /// that address all exist.
    /// </summary>
    public byte[] LoggerImg 
    {
      get
      {
        if (m_qualityLoggerDataMesPoint != null && m_qualityLoggerDataMesPoint.StationsData != null)
        {
          if ((m_stationInfo != null) && (m_stationInfo.Address != null) && m_stationInfo.IsVisible)
          {
            if (m_qualityLoggerDataMesPoint.StationsData.ContainsKey(m_stationInfo.Address.Value))
            {
              // The stored image is passed through PBT3SettingsControl.UpdateImage before it is
              // returned, and a null image stays null.
              return m_qualityLoggerDataMesPoint.StationsData[m_stationInfo.Address.Value].QualLoggerImage != null 
                     ? PBT3SettingsControl.UpdateImage(m_qualityLoggerDataMesPoint.StationsData[m_stationInfo.Address.Value].QualLoggerImage)
                     : null;
            }
          }
        }
        return null;
      }
    }

    public byte[] OsziImg
    {
      get
      {
        // The oscilloscope image is rendered only for a visible station that has recorded
        // oscilloscope samples.
        return (m_disturbData != null && m_stationInfo != null && m_stationInfo.IsVisible && m_disturbData.OsziData.Length > 0) 
               ? PBT3SettingsControl.UpdateImage(Calrito.Controls.OscilloscopeImageRenderer.RenderImage(m_disturbData.OsziData)) : null;
      }
    }
    #endregion
  }
}
