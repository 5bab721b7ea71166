/*
 * Holds one station's details, a topology flag and three ready-made statistics images, and exposes
 * them as read-only properties for a report template. The images are returned as the same array
 * references that were passed in.
 */
using TorsaZo.Common.Resources;
using TorsaZo.Core.Recorder;

namespace TorsaZo.ToolBC600.Reports
{
  /// <summary>
  /// Designation tolerates a null station, but Address, IDNumber, Distance and IsMaster read
  /// m_stationInfo directly, so they need a station.
  /// </summary>
  public class PBT3DataStations
  {
    #region Private variables
    private StationInformation m_stationInfo;
    private bool m_bTopologyFlag;
    private byte[] m_grStatsQualityLevelImg;
    private byte[] m_grStatsDisturbanceImg;
    private byte[] m_grStatsEdgesImg;
    #endregion

    #region Constructor
    public PBT3DataStations(StationInformation stationInfo, bool bTopologyFlag, byte[] grStatsQualityLevelImg, 
                            byte[] grStatsDisturbanceImg, byte[] grStatsEdgesImg)
    {
      m_stationInfo = stationInfo;
      m_bTopologyFlag = bTopologyFlag;
      m_grStatsQualityLevelImg = grStatsQualityLevelImg;
      m_grStatsDisturbanceImg = grStatsDisturbanceImg;
      m_grStatsEdgesImg = grStatsEdgesImg;
    }
    #endregion

    #region Public Properties
    public bool IsTopologyFlag
    {
      get
      {
        return m_bTopologyFlag;
      }
    }
    #endregion
    #region Template Properties
    public string Designation
    {
      get
      {
        return (m_stationInfo != null) ? m_stationInfo.Designation : string.Empty;
      }
    }

    public ushort Address
    {
      get
      {
        // A station without an address is reported as 0xFFFF.
        return (m_stationInfo.Address != null) ? m_stationInfo.Address.Value : (ushort)0xFFFF;
      }
    }

    public string IDNumber
    {
      get
      {
        // Formats the id as four upper-case hex digits, e.g. 26 becomes "0x001A". A missing id
        // gives an empty string.
        return (m_stationInfo.IdNumber != null) ? string.Format("0x{0:X4}",m_stationInfo.IdNumber.Value) : string.Empty;
      }
    }

    public string Distance
    {
      get
      {
        // A Distance of 0xFFFF gives the translated not-measured text.
        return m_stationInfo.Distance != 0xFFFF ? m_stationInfo.Distance.ToString() : Translation.RepParamNotMeasured;
      }
    }

    public bool IsMaster
    {
      get
      {
        return m_stationInfo.IsMaster;
      }
    }

    public byte[] GRStatsQualityLevelImg
    {
      get
      {
        return m_grStatsQualityLevelImg;
      }
    }

    public byte[] GRStatsDisturbanceImg
    {
      get
      {
        return m_grStatsDisturbanceImg;
      }
    }

    public byte[] GRStatsEdgesImg
    {
      get
      {
        return m_grStatsEdgesImg;
      }
    }
    #endregion
  }
}
