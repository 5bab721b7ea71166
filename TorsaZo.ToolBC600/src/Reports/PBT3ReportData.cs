/*
 * Exposes report section visibility and a creation date for a PBT3 report. Each IsVisible property
 * reads one boolean from the ReportPBT3SettingsScreenOptions object taken in the constructor and
 * falls back to false when there is none, so the parameterless constructor gives a report with
 * every section hidden. CreationDateTime is computed anew on each read from the current clock and
 * culture.
 */
namespace TorsaZo.ToolBC600.Reports {
  using System.Globalization;
  using System.Windows.Forms;
  using TorsaZo.ToolBC600.Configuration.Definitions;

  public class PBT3ReportData {
    #region [Fields]

    /// <summary>
    /// Null after the parameterless constructor, which is why every visibility getter checks it
    /// before use.
    /// </summary>
    private ReportPBT3SettingsScreenOptions m_screenOptions;

    #endregion

    #region [Init/Cleanup]

    public PBT3ReportData() {
    }

    public PBT3ReportData(ReportPBT3SettingsScreenOptions screenOptions) {
      // Stores the object returned by Clone() rather than the argument itself; a null
      // screenOptions throws NullReferenceException here.
      m_screenOptions = (ReportPBT3SettingsScreenOptions)screenOptions.Clone();
    }

    #endregion

    #region [Properties]

    /// <summary>
    /// IsVisibleSegmentOverview
    /// </summary>
    public bool IsVisibleSegmentOverview {
      get {
        if (m_screenOptions != null) {
          return m_screenOptions.SegmentOverview;
        }
        return false;
      }
    }

    /// <summary>
    /// IsVisibleStationList 
    /// </summary>
    public bool IsVisibleStationList {
      get {
        if (m_screenOptions != null) {
          return m_screenOptions.Stations;
        }
        return false;
      }
    }

    /// <summary>
    /// IsVisibleMeasuringPointList 
    /// </summary>
    public bool IsVisibleMeasuringPointList {
      get {
        if (m_screenOptions != null) {
          return m_screenOptions.MeasuringPoints;
        }
        return false;
      }
    }

    /// <summary>
    /// IsVisibleQualityLevelAndErrors
    /// </summary>
    public bool IsVisibleQualityLevelAndErrors {
      get {
        if (m_screenOptions != null) {
          return m_screenOptions.QualityLevelAndErrors;
        }
        return false;
      }
    }

    /// <summary>
    /// IsVisibleDisturbanceEdges
    /// </summary>
    public bool IsVisibleDisturbanceEdges {
      get {
        if (m_screenOptions != null) {
          return m_screenOptions.DisturbanceEdges;
        }
        return false;
      }
    }

    /// <summary>
    /// IsVisibleMeasurementLogger
    /// </summary>
    public bool IsVisibleMeasurementLogger {
      get {
        if (m_screenOptions != null) {
          // Reads QualityLevelLogger, not a field named after measurement loggers; the graphics
          // variant below likewise reads GraphicsQualityLevelLogger.
          return m_screenOptions.QualityLevelLogger;
        }
        return false;
      }
    }

    /// <summary>
    /// IsVisibleGraphicsTopology
    /// </summary>
    public bool IsVisibleGraphicsTopology {
      get {
        if (m_screenOptions != null) {
          return m_screenOptions.GraphicsTopology;
        }
        return false;
      }
    }

    /// <summary>
    /// IsVisibleGraphicsQualityLevel
    /// </summary>
    public bool IsVisibleGraphicsQualityLevel {
      get {
        if (m_screenOptions != null) {
          return m_screenOptions.GraphicsQualityLevel;
        }
        return false;
      }
    }

    /// <summary>
    /// IsVisibleGraphicsMeasurementLogger
    /// </summary>
    public bool IsVisibleGraphicsMeasurementLogger {
      get {
        if (m_screenOptions != null) {
          return m_screenOptions.GraphicsQualityLevelLogger;
        }
        return false;
      }
    }

    /// <summary>
    /// IsVisibleGraphicsOszi
    /// </summary>
    public bool IsVisibleGraphicsOszi {
      get {
        if (m_screenOptions != null) {
          return m_screenOptions.GraphicsOszi;
        }
        return false;
      }
    }

    /// <summary>
    /// IsVisibleGraphicsStatisticsQualityLevel
    /// </summary>
    public bool IsVisibleGraphicsStatisticsQualityLevel {
      get {
        if (m_screenOptions != null) {
          return m_screenOptions.GraphicsStatsQualityLevel;
        }
        return false;
      }
    }

    /// <summary>
    /// IsVisibleGraphicsStatisticsDisturbance
    /// </summary>
    public bool IsVisibleGraphicsStatisticsDisturbance {
      get {
        if (m_screenOptions != null) {
          return m_screenOptions.GraphicsStatsDisturbance;
        }
        return false;
      }
    }

    /// <summary>
    /// IsVisibleGraphicsStatisticsEdges
    /// </summary>
    public bool IsVisibleGraphicsStatisticsEdges {
      get {
        if (m_screenOptions != null) {
          return m_screenOptions.GraphicsStatsEdges;
        }
        return false;
      }
    }

    /// <summary>
    /// Creation date.
    /// </summary>
    public string CreationDateTime {
      get {
        string datePartStr = "";
        // ToString(IFormatProvider) uses the general "G" pattern, so the text is the short date, a
        // space, then the long time, formatted with a culture rebuilt from the current culture's
        // name.
        string dateTimeStr = System.DateTime.Now.ToString(new CultureInfo(CultureInfo.CurrentCulture.ToString()).DateTimeFormat);
        
        string[] dateTimeStrArray = new string[2];
        // The date is taken as the text before the first space; if the culture's short date
        // pattern itself contains spaces, only its first token is returned.
        dateTimeStrArray = dateTimeStr.Split(' ');

        // The first token is empty only when the formatted text starts with a space; then the
        // short date string is returned instead.
        if (!dateTimeStrArray[0].Equals(string.Empty)) {
          datePartStr = dateTimeStrArray[0];
          return datePartStr;
        } else {
          return System.DateTime.Now.ToShortDateString();
        }
      }
    }

    #endregion
  }
}
