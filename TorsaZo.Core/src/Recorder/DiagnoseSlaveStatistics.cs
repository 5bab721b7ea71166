/*
 * Holds per-slave diagnostic counters and the latest invalid or negative service types, and
 * formats them as display strings through DiagnoseUtils. Callers update values through the
 * properties, and the ...Data methods only read the backing fields. Counters are formatted in two
 * ways: the invalid request, negative response and invalid response counters use N0 directly,
 * while the state and retry counters go through ToStringValueOrZero, which returns the constant
 * "0" for zero. A service type with no enum member is shown as an empty string.
 */
using System;

namespace TorsaZo.Core.Recorder
{
  public class DiagnoseSlaveStatistics
  {
    #region c'tor
    #endregion

    #region get'er & set'er
    public uint StateDiag1Counter
    {
      get { return m_stateDiag1Counter; }
      set { m_stateDiag1Counter = value; }
    }
    public uint StatePrmCounter
    {
      get { return m_statePrmCounter; }
      set { m_statePrmCounter = value; }
    }
    public uint StateExtPrmCounter
    {
      get { return m_stateExtPrmCounter; }
      set { m_stateExtPrmCounter = value; }
    }
    public uint StateChkCfgCounter
    {
      get { return m_stateChkCfgCounter; }
      set { m_stateChkCfgCounter = value; }
    }
    public uint StateDiag2Counter
    {
      get { return m_stateDiag2Counter; }
      set { m_stateDiag2Counter = value; }
    }
    public uint StateDataExchangeCounter
    {
      get { return m_stateDataExchangeCounter; }
      set { m_stateDataExchangeCounter = value; }
    }
    public uint DataExchangeDHCounter
    {
      get { return m_dataExchangeDHCounter; }
      set { m_dataExchangeDHCounter = value; }
    }
    public uint InvalidRequestCounter
    {
      get { return m_invalidRequestCounter; }
      set { m_invalidRequestCounter = value; }
    }
    /// <summary>
    /// Service type of the invalid request, kept alongside InvalidRequestCounter; only the last
    /// value assigned is held.
    /// </summary>
    public FDL_SERVICE_TYPE InvalidFdlRequestType
    {
      get { return m_invalidFdlRequestType; }
      set { m_invalidFdlRequestType = value; }
    }
    public DP_SERVICE_TYPE InvalidDpRequestType
    {
      get { return m_invalidDpRequestType; }
      set { m_invalidDpRequestType = value; }
    }
    public uint NegativeResponseCounter
    {
      get { return m_negativeResponseCounter; }
      set { m_negativeResponseCounter = value; }
    }
    public FDL_SERVICE_TYPE NegativeResponseType
    {
      get { return m_negativeResponseType; }
      set { m_negativeResponseType = value; }
    }
    public uint InvalidResponseCounter
    {
      get { return m_invalidResponseCounter; }
      set { m_invalidResponseCounter = value; }
    }
    public DP_SERVICE_TYPE InvalidResponseType
    {
      get { return m_invalidResponseType; }
      set { m_invalidResponseType = value; }
    }
    public uint RetryCounter
    {
      get { return m_retryCounter; }
      set { m_retryCounter = value; }
    }
    /// <summary>
    /// Retry values for a poll cycle are ushort, unlike the uint counters; the Data methods widen
    /// them to UInt32 or pass them to the UInt16 min/max formatter.
    /// </summary>
    public ushort RetriesInPollCycle
    {
      get { return m_retriesInPollCycle; }
      set { m_retriesInPollCycle = value; }
    }
    public ushort MaxRetriesPerPollCycle
    {
      get { return m_maxRetriesPerPollCycle; }
      set { m_maxRetriesPerPollCycle = value; }
    }
    public ushort MinRetriesPerPollCycle
    {
      get { return m_minRetriesPerPollCycle; }
      set { m_minRetriesPerPollCycle = value; }
    }
    #endregion

    #region methods

    public String InvalidRequestCounterData()
    {
      // N0 gives digit grouping without decimals, e.g. 1234567 becomes 1,234,567 in an English
      // culture; zero prints as 0 here as well.
      return (m_invalidRequestCounter).ToString("N0");
    }

    public String InvalidFdlRequestTypeData()
    {
      // ToStringEnum checks Enum.IsDefined on the boxed value, so a value with no named member
      // yields an empty string rather than a number.
      return DiagnoseUtils.ToStringEnum(m_invalidFdlRequestType);
    }

    public String InvalidDpRequestTypeData()
    {
      return DiagnoseUtils.ToStringEnum(m_invalidDpRequestType);
    }

    public String NegativeResponseCounterData()
    {
      return (m_negativeResponseCounter).ToString("N0");
    }

    public String NegativeResponseTypeData()
    {
      return DiagnoseUtils.ToStringEnum(m_negativeResponseType);
    }

    public String InvalidResponseCounterData()
    {
      return (m_invalidResponseCounter).ToString("N0");
    }

    public String InvalidResponseTypeData()
    {
      return DiagnoseUtils.ToStringEnum(m_invalidResponseType);
    }

    public String RetryCounterData()
    {
      // Zero is shown as the constant RecorderConstants.ZERO instead of a culture-formatted
      // number.
      return DiagnoseUtils.ToStringValueOrZero(m_retryCounter);
    }

    public String RetriesInPollCycleData()
    {
      // The ushort field is widened to UInt32 for the shared formatter.
      return DiagnoseUtils.ToStringValueOrZero(m_retriesInPollCycle);
    }

    public String RetriesPerPollCycleData()
    {
      // Empty unless min is not 65535 and max is not 0; min 0 and max 3 give 0...3. Both fields
      // start at 0, so the text stays empty until a non-zero max is stored.
      return DiagnoseUtils.ToStringMinMax(m_minRetriesPerPollCycle, m_maxRetriesPerPollCycle);
    }

    public String StateDiag1CounterData()
    {
      return DiagnoseUtils.ToStringValueOrZero(m_stateDiag1Counter);
    }

    public String StatePrmCounterData()
    {
      return DiagnoseUtils.ToStringValueOrZero(m_statePrmCounter);
    }

    public String StateExtPrmCounterData()
    {
      return DiagnoseUtils.ToStringValueOrZero(m_stateExtPrmCounter);
    }

    public String StateChkCfgCounterData()
    {
      return DiagnoseUtils.ToStringValueOrZero(m_stateChkCfgCounter);
    }

    public String StateDiag2CounterData()
    {
      return DiagnoseUtils.ToStringValueOrZero(m_stateDiag2Counter);
    }

    public String StateDataExchangeCounterData()
    {
      return DiagnoseUtils.ToStringValueOrZero(m_stateDataExchangeCounter);
    }

    public String DataExchangeDHCounterData()
    {
      return DiagnoseUtils.ToStringValueOrZero(m_dataExchangeDHCounter);
    }
    #endregion

    #region member variables
    // statistics
    private DP_SERVICE_TYPE       m_invalidDpRequestType;
    /// <summary>
    /// Last recorded service types for invalid requests, negative responses and invalid responses;
    /// they hold default(enum) until assigned, which ToStringEnum prints only if 0 is a named
    /// member.
    /// </summary>
    private FDL_SERVICE_TYPE      m_invalidFdlRequestType;
    private uint                  m_invalidRequestCounter;
    private uint                  m_invalidResponseCounter;
    private DP_SERVICE_TYPE       m_invalidResponseType;
    private uint                  m_negativeResponseCounter;
    private FDL_SERVICE_TYPE      m_negativeResponseType;

    private ushort m_maxRetriesPerPollCycle;
    private ushort m_minRetriesPerPollCycle;
    private ushort m_retriesInPollCycle;
    private uint m_retryCounter;
    private uint m_dataExchangeDHCounter;
    private uint m_stateChkCfgCounter;
    private uint m_stateDataExchangeCounter;
    private uint m_stateDiag1Counter;
    private uint m_stateDiag2Counter;
    private uint m_stateExtPrmCounter;
    private uint m_statePrmCounter;    
    #endregion
  }
}
