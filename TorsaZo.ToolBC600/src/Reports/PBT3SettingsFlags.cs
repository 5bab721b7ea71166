/*
 * Derives nine summary flags for the Quality, Disturb and Logger settings from the per-station
 * PBT3MeasurementFlags records of measuring points. The two public Update overloads pick one of
 * four helpers by whether one point or an array is given and whether a station is given, and the
 * results are left in the fields for the get-only properties. For each setting, OneTrue means at
 * least one considered record has it set, AllData that every one has, and AllPartial that none
 * has, worked out through the private Equals membership test. Fields start false and keep their
 * previous values when an update finds nothing to write.
 */
namespace TorsaZo.ToolBC600.Reports {
  using System;
  using System.Collections.Generic;
  using TorsaZo.Core.Recorder;

  public class PBT3SettingsFlags {
    #region [Fields]
    private bool m_bIsQualityAllOneTrue = false;
    private bool m_bIsDisturbAllOneTrue = false;
    private bool m_bIsLoggerAllOneTrue = false;

    private bool m_bIsQualityAllPartial = false;
    private bool m_bIsDisturbAllPartial = false;
    private bool m_bIsLoggerAllPartial = false;

    private bool m_bIsQualityAllData = false;
    private bool m_bIsDisturbAllData = false;
    private bool m_bIsLoggerAllData = false;

    #endregion

    #region [Properties]
    /// <summary>
    /// IsQualityAllOneTrue
    /// </summary>
    public bool IsQualityAllOneTrue {
      get {
        return m_bIsQualityAllOneTrue;
      }
    }

    /// <summary>
    /// IsQualityAllPartial
    /// </summary>
    public bool IsQualityAllPartial {
      get {
        return m_bIsQualityAllPartial;
      }
    }

    /// <summary>
    /// IsQualityAllData
    /// </summary>
    public bool IsQualityAllData {
      get {
        return m_bIsQualityAllData;
      }
    }

    /// <summary>
    /// IsDisturbAllOneTrue
    /// </summary>
    public bool IsDisturbAllOneTrue {
      get {
        return m_bIsDisturbAllOneTrue;
      }
    }

    /// <summary>
    /// IsDisturbAllPartial
    /// </summary>
    public bool IsDisturbAllPartial {
      get {
        return m_bIsDisturbAllPartial;
      }
    }

    /// <summary>
    /// IsDisturbAllData
    /// </summary>
    public bool IsDisturbAllData {
      get {
        return m_bIsDisturbAllData;
      }
    }

    /// <summary>
    /// IsLoggerAllOneTrue
    /// </summary>
    public bool IsLoggerAllOneTrue {
      get {
        return m_bIsLoggerAllOneTrue;
      }
    }

    /// <summary>
    /// IsLoggerAllPartial
    /// </summary>
    public bool IsLoggerAllPartial {
      get {
        return m_bIsLoggerAllPartial;
      }
    }

    /// <summary>
    /// IsLoggerAllData
    /// </summary>
    public bool IsLoggerAllData {
      get {
        return m_bIsLoggerAllData;
      }
    }

    #endregion

    #region [Methods]
    /// <summary>
    /// With a null station, every station record of the point is summarized; with a station whose
    /// Address is null, nothing is updated and all nine flags keep their prior values.
    /// </summary>
    public void Update(MeasuringPointInformation measuringPointInfo, StationInformation stationInfo) {
      if (stationInfo == null) {
        UpdateOneMesPointAndAllStations(measuringPointInfo);
      } else {
        if (stationInfo.Address.HasValue) {
          UpdateOneMesPointAndOneStation(measuringPointInfo, stationInfo.Address.Value);
        }
      }
    }

    /// <summary>
    /// Same dispatch for an array of points; with a station, only each point's record for that
    /// station address is considered.
    /// </summary>
    public void Update(MeasuringPointInformation[] measuringPointInfos, StationInformation stationInfo) {
      if (stationInfo == null) {
        UpdateAllMesPointsAndAllStations(measuringPointInfos);
      } else {
        if (stationInfo.Address.HasValue) {
          UpdateAllMesPointsAndOneStation(measuringPointInfos, stationInfo.Address.Value);
        }
      }
    }

    #endregion
    #region [Helpers]

    /// <summary>
    /// check settings for all stations and for all measuring points.
    /// </summary>
    /// <param name="measuringPointInfos"></param>
    private void UpdateAllMesPointsAndAllStations(MeasuringPointInformation[] measuringPointInfos) {
      // Gathers one FlagsState triple per measuring point; the helper always assigns new objects,
      // so the three lists end up with one entry per point and equal counts, which lets the
      // disturb and logger loops reuse bTrueeArray sized from the quality list.
      List<FlagsState> qualityStateFlagList = new List<FlagsState>();
      List<FlagsState> disturbStateFlagList = new List<FlagsState>();
      List<FlagsState> loggerStateFlagList = new List<FlagsState>();
      FlagsState qualityStateFlags, disturbStateFlags, loggerStateFlags;

      foreach (MeasuringPointInformation measuringPoint in measuringPointInfos) {
        qualityStateFlags = null;
        disturbStateFlags = null;
        loggerStateFlags = null;
        UpdateMesPointAndAllStations(measuringPoint, out qualityStateFlags, out disturbStateFlags, out loggerStateFlags);
        if ( qualityStateFlags != null )
          qualityStateFlagList.Add(qualityStateFlags);
        if (disturbStateFlags != null)
          disturbStateFlagList.Add(disturbStateFlags);
        if (loggerStateFlags != null)
          loggerStateFlagList.Add(loggerStateFlags);
      }

      // Quality flags
      bool[] bKOnekArray = new bool[qualityStateFlagList.Count];
      bool[] bKPartialArray = new bool[qualityStateFlagList.Count];
      bool[] bKDataArray = new bool[qualityStateFlagList.Count];
      bool[] bTrueeArray = new bool[qualityStateFlagList.Count];
      int index = 0;
      // A point counts as AllData only if all its own records were set, so the combined AllData is
      // true only when every record of every point is set; e.g. points with Quality [true,true]
      // and [true,false] give AllData false, AllPartial false and OneTrue true.
      foreach (FlagsState qualityStateFlag in qualityStateFlagList) {
        qualityStateFlags = qualityStateFlag;
        bKPartialArray[index] = qualityStateFlags.IsAllPartial;
        bKDataArray[index] = qualityStateFlags.IsAllData;
        bKOnekArray[index] = qualityStateFlags.IsOneTrue;
        bTrueeArray[index] = true;
        index++;
      }
      // Equals only asks whether every source value occurs in the reference, so all-true arrays
      // give true, and an empty list gives true for AllData and AllPartial. OneTrue needs one set entry.
      m_bIsQualityAllOneTrue = Array.Exists<bool>(bKOnekArray, delegate(bool bOnek) { return bOnek; });
      m_bIsQualityAllData = Equals(bKDataArray, bTrueeArray);
      m_bIsQualityAllPartial = Equals(bKPartialArray, bTrueeArray);
      
      // Disturb flags
      bool[] bSKOnekArray = new bool[disturbStateFlagList.Count];
      bool[] bSKDataArray = new bool[disturbStateFlagList.Count];
      bool[] bSKPartialArray = new bool[disturbStateFlagList.Count];
      index = 0;
      foreach (FlagsState disturbStateFlag in disturbStateFlagList) {
        disturbStateFlags = disturbStateFlag;
        bSKPartialArray[index] = disturbStateFlags.IsAllPartial;
        bSKDataArray[index] = disturbStateFlags.IsAllData;
        bSKOnekArray[index] = disturbStateFlags.IsOneTrue;
        // Rewrites entries that are already true, so bTrueeArray stays all true.
        bTrueeArray[index] = true;
        index++;
      }
      m_bIsDisturbAllOneTrue = Array.Exists<bool>(bSKOnekArray, delegate(bool bOnek) { return bOnek; });
      m_bIsDisturbAllData = Equals(bSKDataArray, bTrueeArray);
      m_bIsDisturbAllPartial = Equals(bSKPartialArray, bTrueeArray);

      // Logger flags
      bool[] bLKOnekArray = new bool[loggerStateFlagList.Count];
      bool[] bLKDataArray = new bool[loggerStateFlagList.Count];
      bool[] bLKPartialArray = new bool[loggerStateFlagList.Count];
      index = 0;
      foreach (FlagsState loggerStateFlag in loggerStateFlagList) {
        loggerStateFlags = loggerStateFlag;
        bLKPartialArray[index] = loggerStateFlags.IsAllPartial;
        bLKDataArray[index] = loggerStateFlags.IsAllData;
        bLKOnekArray[index] = loggerStateFlags.IsOneTrue;
        bTrueeArray[index] = true;
        index++;
      }
      m_bIsLoggerAllOneTrue = Array.Exists<bool>(bLKOnekArray, delegate(bool bOnek) { return bOnek; });
      m_bIsLoggerAllData = Equals(bLKDataArray, bTrueeArray);
      m_bIsLoggerAllPartial = Equals(bLKPartialArray, bTrueeArray);
    }
    /// <summary>
    /// check settings for one station and all measuring points.
    /// </summary>
    /// <param name="measuringPointInfos"></param>
    /// <param name="stationAddress"></param>
    private void UpdateAllMesPointsAndOneStation(MeasuringPointInformation[] measuringPointInfos, ushort stationAddress) {
      bool[] bQKArray, bSKArray, bLKArray, bPartialArray, bTrueArray;
      PBT3MeasurementFlags pbt3MesFlags;
      int index = 0;

      // Sized for every point and shrunk to the matched count after the loop; bPartialArray is
      // never resized, but its length never changes a result because it is all false and non-empty
      // whenever any record matched.
      bQKArray = new bool[measuringPointInfos.Length];
      bSKArray = new bool[measuringPointInfos.Length];
      bLKArray = new bool[measuringPointInfos.Length];
      bPartialArray = new bool[measuringPointInfos.Length];
      bTrueArray = new bool[measuringPointInfos.Length];

      // Reset here because the loop below only ever sets these flags to true.
      m_bIsQualityAllOneTrue = false;
      m_bIsDisturbAllOneTrue = false;
      m_bIsLoggerAllOneTrue = false;
      foreach (MeasuringPointInformation mesPointInfo in measuringPointInfos) {
        // Measuring points without a record for this station are skipped and not counted.
        pbt3MesFlags = Array.Find<PBT3MeasurementFlags>(mesPointInfo.TakenMeasurements.FlagsArray, delegate(PBT3MeasurementFlags pbt3MesFlags1) { return pbt3MesFlags1.StationAddress == stationAddress; });
        if (pbt3MesFlags != null) {
          /// write all flags in a bool array
          bQKArray[index] = pbt3MesFlags.IsQuality;
          bSKArray[index] = pbt3MesFlags.IsDisturb;
          bLKArray[index] = pbt3MesFlags.IsLogger;
          // Only matched points are written, so bTrueArray holds true values only.
          bTrueArray[index] = true;

          /// check, if there is at least one true flag in all arrays for current state
          if (pbt3MesFlags.IsQuality)
            m_bIsQualityAllOneTrue = true;
          if (pbt3MesFlags.IsDisturb)
            m_bIsDisturbAllOneTrue = true;
          if (pbt3MesFlags.IsLogger)
            m_bIsLoggerAllOneTrue = true;
          index++;
        }
      }
      // Trimming bTrueArray removes its unwritten false slots; left in, any false flag would be
      // found there and AllData would come out true. Example: three points, two matched with
      // Quality true and false, give bQKArray [true,false] against [true,true], so AllData false,
      // AllPartial false, OneTrue true. With no match, all arrays are empty and AllData and
      // AllPartial both become true.
      Array.Resize<bool>(ref bQKArray, index);
      Array.Resize<bool>(ref bSKArray, index);
      Array.Resize<bool>(ref bLKArray, index);
      Array.Resize<bool>(ref bTrueArray, index);
      m_bIsQualityAllData = Equals(bQKArray, bTrueArray);
      m_bIsQualityAllPartial = Equals(bQKArray, bPartialArray);
      m_bIsDisturbAllData = Equals(bSKArray, bTrueArray);
      m_bIsDisturbAllPartial = Equals(bSKArray, bPartialArray);
      m_bIsLoggerAllData = Equals(bLKArray, bTrueArray);
      m_bIsLoggerAllPartial = Equals(bLKArray, bPartialArray);
    }
    /// <summary>
    /// check settings for all stations and one measuring point.
    /// </summary>
    /// <param name="measuringPointInfo"></param>
    private void UpdateOneMesPointAndAllStations(MeasuringPointInformation measuringPointInfo) {
      // The helper always returns three new objects, so the null checks pass and all nine fields
      // are overwritten from this one point's records.
      FlagsState qualityStateFlags = null;
      FlagsState disturbStateFlags = null;
      FlagsState loggerStateFlags = null;

      UpdateMesPointAndAllStations(measuringPointInfo, out qualityStateFlags, out disturbStateFlags, out loggerStateFlags);
      if (qualityStateFlags != null) {
        m_bIsQualityAllOneTrue = qualityStateFlags.IsOneTrue;
        m_bIsQualityAllData = qualityStateFlags.IsAllData;
        m_bIsQualityAllPartial = qualityStateFlags.IsAllPartial;
      }
      if (disturbStateFlags != null) {
        m_bIsDisturbAllOneTrue = disturbStateFlags.IsOneTrue;
        m_bIsDisturbAllData = disturbStateFlags.IsAllData;
        m_bIsDisturbAllPartial = disturbStateFlags.IsAllPartial;
      }
      if (loggerStateFlags != null) {
        m_bIsLoggerAllOneTrue = loggerStateFlags.IsOneTrue;
        m_bIsLoggerAllData = loggerStateFlags.IsAllData;
        m_bIsLoggerAllPartial = loggerStateFlags.IsAllPartial;
      }
    }
    /// <summary>
    /// check settings for one station and one measuring point.
    /// </summary>
    /// <param name="measuringPointInfo"></param>
    /// <param name="stationAddress"></param>
    private void UpdateOneMesPointAndOneStation(MeasuringPointInformation measuringPointInfo, ushort stationAddress) {
      PBT3MeasurementFlags pbt3MesFlags;

      // Array.Find yields the first record with this StationAddress, or null, in which case every
      // flag keeps its previous value.
      pbt3MesFlags = Array.Find<PBT3MeasurementFlags>(measuringPointInfo.TakenMeasurements.FlagsArray, delegate(PBT3MeasurementFlags pbt3MesFlags1) { return pbt3MesFlags1.StationAddress == stationAddress; });
      if (pbt3MesFlags != null) {
        // One record acts as a one-element list: OneTrue and AllData both equal the flag and
        // AllPartial is its negation, matching what the all-stations helper gives for [flag].
        m_bIsQualityAllOneTrue = pbt3MesFlags.IsQuality;
        m_bIsQualityAllData = pbt3MesFlags.IsQuality;
        m_bIsQualityAllPartial = !pbt3MesFlags.IsQuality;

        m_bIsDisturbAllOneTrue = pbt3MesFlags.IsDisturb;
        m_bIsDisturbAllData = pbt3MesFlags.IsDisturb;
        m_bIsDisturbAllPartial = !pbt3MesFlags.IsDisturb;

        m_bIsLoggerAllOneTrue = pbt3MesFlags.IsLogger;
        m_bIsLoggerAllData = pbt3MesFlags.IsLogger;
        m_bIsLoggerAllPartial = !pbt3MesFlags.IsLogger;
      }
    }
    private void UpdateMesPointAndAllStations(MeasuringPointInformation measuringPointInfo, out FlagsState qualityStateFlags, out FlagsState disturbStateFlags, out FlagsState loggerStateFlags) {
      bool bKOnek = false;
      bool bKPartial = false;
      bool bKData = false;
      bool bSKOnek = false;
      bool bSKPartial = false;
      bool bSKData = false;
      bool bLKOnek = false;
      bool bLKPartial = false;
      bool bLKData = false;

      PBT3MeasurementFlags[] pbt3MesFlagsArray = measuringPointInfo.TakenMeasurements.FlagsArray;
      bool[] bKArray = new bool[pbt3MesFlagsArray.Length];
      bool[] bSKArray = new bool[pbt3MesFlagsArray.Length];
      bool[] bLKArray = new bool[pbt3MesFlagsArray.Length];
      // bPartialArray is never written, so it stays all false, while bTrueArray becomes all true;
      // comparing against them tests whether every flag is false or every flag is true.
      bool[] bPartialArray = new bool[pbt3MesFlagsArray.Length];
      bool[] bTrueArray = new bool[pbt3MesFlagsArray.Length];
      int index = 0;
      
      foreach (PBT3MeasurementFlags pbt3MesFlags in pbt3MesFlagsArray) {
        /// write all flags in a bool array
        bKArray[index] = pbt3MesFlags.IsQuality;
        bSKArray[index] = pbt3MesFlags.IsDisturb;
        bLKArray[index] = pbt3MesFlags.IsLogger;
        bTrueArray[index] = true;

        /// check, if there is at least one true flag in all arrays for current state
        if (pbt3MesFlags.IsQuality)
          bKOnek = true;
        if (pbt3MesFlags.IsDisturb)
          bSKOnek = true;
        if (pbt3MesFlags.IsLogger)
          bLKOnek = true;
        
        index++;
      }
      // Example with Quality records [true,false]: OneTrue true, Partial false because true is
      // missing from the all-false array, Data false because false is missing from the all-true
      // one. With no records every array is empty, so Partial and Data are both true and OneTrue
      // false.
      bKPartial = Equals(bKArray, bPartialArray);
      bKData = Equals(bKArray, bTrueArray);

      bSKPartial = Equals(bSKArray, bPartialArray);
      bSKData = Equals(bSKArray, bTrueArray);

      bLKPartial = Equals(bLKArray, bPartialArray);
      bLKData = Equals(bLKArray, bTrueArray);

      // FlagsState receives the values positionally as one-true, partial, data; callers read them
      // back as IsOneTrue, IsAllPartial and IsAllData.
      qualityStateFlags = new FlagsState(bKOnek, bKPartial, bKData);
      disturbStateFlags = new FlagsState(bSKOnek, bSKPartial, bSKData);
      loggerStateFlags = new FlagsState(bLKOnek, bLKPartial, bLKData);
    }
    /// <summary>
    /// check array with passed src array with passed backup array, items of the src array are checked on the existence in the backup array.
    /// </summary>
    /// <param name="srcArray"></param>
    /// <param name="bkpArray"></param>
    /// <returns></returns>
    private bool Equals(bool[] srcArray, bool[] bkpArray) {
      bool bEquals = true;    // for on type arrays this bool var must be init with 'true'.

      // Returns true when every value of srcArray occurs somewhere in bkpArray; order and counts
      // are ignored, so [false,false] against [true,false] is true, and an empty srcArray is true
      // for any bkpArray. The calls above bind to this overload over static object.Equals(object,
      // object) because the argument types match exactly; if this signature stops matching, those
      // calls would fall back to reference comparison of the arrays.
      Array.ForEach<bool>(srcArray, delegate(bool srcStr) {
                                      if (!Array.Exists<bool>(bkpArray, delegate(bool bkpStr) { return srcStr == bkpStr; }))
                                        bEquals = false;
                                    }
      );

      return bEquals;
    }

    #endregion
  }
}
