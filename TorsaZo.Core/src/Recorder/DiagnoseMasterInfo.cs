/*
 * Keeps the diagnostic values recorded for one master station and turns them into display text
 * through DiagnoseUtils. The caller fills the properties and the public timestamp fields. The
 * ...Data methods read the backing fields at call time and return formatted strings, with the
 * translated not-detected text in place of unset values. No method changes state, so they can be
 * called in any order once the values are set.
 */
using System;
using TorsaZo.Resources;

namespace TorsaZo.Core.Recorder
{
  public class DiagnoseMasterInfo
  {
    #region attributes
    public String StationType
    {
      get { return m_stationType; }
      set { m_stationType = value; }
    }
    public String MasterName
    {
      get { return m_masterName; }
      set { m_masterName = value; }
    }
    public String Vendor
    {
      get { return m_vendor; }
      set { m_vendor = value; }
    }
    public String Model
    {
      get { return m_model; }
      set { m_model = value; }
    }
    public Byte StationAddress
    {
      get { return m_stationAddress; }
      set { m_stationAddress = value; }
    }
    public UInt32 PollCycleNumber
    {
      get { return m_pollCycleNumber; }
      set { m_pollCycleNumber = value; }
    }
    public UInt16 MinIdle1Time
    {
      get { return m_minIdle1Time; }
      set { m_minIdle1Time = value; }
    }
    public UInt16 MaxIdle1Time
    {
      get { return m_maxIdle1Time; }
      set { m_maxIdle1Time = value; }
    }
    public UInt16 MinIdle2Time
    {
      get { return m_minIdle2Time; }
      set { m_minIdle2Time = value; }
    }
    public UInt16 MaxIdle2Time
    {
      get { return m_maxIdle2Time; }
      set { m_maxIdle2Time = value; }
    }
    public UInt16 MinSlotTime
    {
      get { return m_minSlotTime; }
      set { m_minSlotTime = value; }
    }
    public UInt16 MaxSlotTime
    {
      get { return m_maxSlotTime; }
      set { m_maxSlotTime = value; }
    }
    public OPERATION_MODE OperationMode
    {
      get { return m_operationMode; }
      set { m_operationMode = value; }
    }
    public UInt16 HSA
    {
      get { return m_HSA; }
      set { m_HSA = value; }
    }
    #endregion

    #region member variables
    //station info
    private String m_stationType;
    private String m_masterName;

    // duration
    public DiagTimeStamp AvgPollCycleDuration;

    private UInt16 m_HSA;
    private UInt16 m_maxIdle1Time;
    private UInt16 m_maxIdle2Time;
    private UInt16 m_maxSlotTime;
    private UInt16 m_minIdle1Time;
    private UInt16 m_minIdle2Time;
    private UInt16 m_minSlotTime;
    private String m_model;
    private UInt32 m_pollCycleNumber;
    /// <summary>
    /// Starts as OP_MODE_NOT_DETECTED, so a master whose mode was never assigned still hands a
    /// named enum member to OperationModeData.
    /// </summary>
    private OPERATION_MODE m_operationMode = OPERATION_MODE.OP_MODE_NOT_DETECTED;
    private Byte m_stationAddress;
    private String m_vendor;

    // duration
    public DiagTimeStamp MaxPollCycleDuration;
    public DiagTimeStamp MinPollCycleDuration;
    public DiagTimeStamp PollCycleDuration;
    #endregion

    #region public methods
    public String StationTypeData()
    {
      // Returns a fixed quoted literal and does not read m_stationType.
      return "\"Master\"";
    }
    public String PollCycleNumberData()
    {
      // A poll cycle number of 0 is shown as the not-detected text; other values get digit
      // grouping, e.g. 12345 becomes 12,345 in an English culture.
      return DiagnoseUtils.ToStringValueOrNotDetected(m_pollCycleNumber);
    }

    public String PollCycleDurationData()
    {
      return DiagnoseUtils.ToStringDuration(PollCycleDuration);
    }

    public String MinAvgMaxPollCycleDurationData()
    {
      // All three durations are shown in milliseconds; the not-detected text appears only when all
      // three are zero.
      return DiagnoseUtils.ToStringMinAvgMaxDuration(MinPollCycleDuration, AvgPollCycleDuration, MaxPollCycleDuration);
    }

    public String OperationModeData()
    {
      return DiagnoseUtils.OperationModeData(m_operationMode);
    }
    public String IdleTime1Data()
    {
      // A min of 65535 or a max of 0 counts as unset and gives the not-detected text; 11 and 40
      // give 11...40 followed by the bit-times unit.
      return DiagnoseUtils.ToStringMinMaxBitTimes(m_minIdle1Time, m_maxIdle1Time);
    }

    public String IdleTime2Data()
    {
      return DiagnoseUtils.ToStringMinMaxBitTimes(m_minIdle2Time, m_maxIdle2Time);
    }

    public String SlotTimeData()
    {
      return DiagnoseUtils.ToStringMinMaxBitTimes(m_minSlotTime, m_maxSlotTime);
    }
    #endregion
  }
}
