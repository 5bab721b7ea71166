/*
 * Holds the diagnostic snapshot data for one recording: per-segment bus info and frame-error
 * counters, per-slave identity and timing, cyclic input/output buffers, and the last acyclic read,
 * write and alarm-acknowledge exchanges of a slave. Most classes are plain mutable holders whose
 * properties store raw values. The formatting methods turn those values into display strings,
 * mostly through DiagnoseUtils helpers. Timestamps are DiagTimeStamp values with Seconds and
 * NanoSeconds parts, and they become clock times only when added to a start DateTime passed in by
 * the caller. Reference-typed members such as request/response records and I/O data start as null,
 * so callers assign them before using the formatters that read them.
 */
using System;
using System.Collections.Generic;

namespace TorsaZo.Core.Recorder
{
	/// <summary>
	/// Diagnostic state of a slave's acyclic class-1 traffic: counters for polls, invalid and
	/// negative traffic and retries, plus the last request and response records for alarm
	/// acknowledge, read and write, each with its own timestamp. Its formatting methods do not
	/// create the request/response objects; each one that reads SlotNumber, Type, Specifier, Index
	/// or Length needs the matching record to be assigned first, or it throws a
	/// NullReferenceException.
	/// </summary>
	public class DiagnoseC1SlaveData
	{
		#region member variables 

		#region private members
		
		/// <summary>
		/// Public fields holding the timestamp of each exchange, relative to the recording start;
		/// the matching ...TimeStampData methods pass them to TimeStampFormat together with that
		/// start time.
		/// </summary>
		public DiagTimeStamp AlarmAckReqTimeStamp; 
		public DiagTimeStamp AlarmAckResTimeStamp; 
		public DiagTimeStamp ReadReqTimeStamp; 
		public DiagTimeStamp ReadResTimeStamp; 
		public DiagTimeStamp WriteReqTimeStamp; 
		public DiagTimeStamp WriteResTimeStamp;
		
		private uint m_alarmAckPollCounter;
		/// <summary>
		/// Alarm-acknowledge request and response use the same record type, so both expose
		/// SlotNumber, Type and Specifier for the paired formatters below.
		/// </summary>
		private DiagnoseSlaveAlarmAcknowledge m_alarmAckReq;
		private DiagnoseSlaveAlarmAcknowledge m_alarmAckRes;
		/// <summary>
		/// The invalid-request case keeps two type fields, one for the FDL service and one for the
		/// DP service, while invalid responses keep only a DP type.
		/// </summary>
		private DP_SERVICE_TYPE m_invalidDpRequestType;
		private FDL_SERVICE_TYPE m_invalidFdlRequestType;
		private uint m_invalidRequestCounter;
		private uint m_invalidResponseCounter;
		private DP_SERVICE_TYPE m_invalidResponseType;
		/// <summary>
		/// Maximum and minimum retries seen in a single poll cycle; RetriesPerPollCycleData prints
		/// them as one combined value, while m_retriesInPollCycle holds the count for the current
		/// cycle.
		/// </summary>
		private ushort m_maxRetriesPerPollCycle;
		private ushort m_minRetriesPerPollCycle;
		private uint m_negativeResponseCounter;
		private FDL_SERVICE_TYPE m_negativeResponseType;
		private uint m_readPollCounter;
		/// <summary>
		/// A read request carries only the header (slot, index, length) and its response carries
		/// data; for writes this is reversed, so m_writeReq has data and m_writeRes does not.
		/// </summary>
		private DiagnoseSlaveReadWrite m_readReq;
		private DiagnoseSlaveReadWriteWithData m_readRes;
		private ushort m_retriesInPollCycle;
		private uint m_retryCounter;
		private SLAVE_STATE m_state;
		private uint m_writePollCounter;
		private DiagnoseSlaveReadWriteWithData m_writeReq;
		private DiagnoseSlaveReadWrite m_writeRes;
		
		#endregion 		
		#region public members
		
		public SLAVE_STATE State
		{
			get
			{
				return this.m_state;
			}
			set
			{
				this.m_state = value;
			}
		}


		public uint AlarmAckPollCounter
		{
			get
			{
				return this.m_alarmAckPollCounter;
			}
			set
			{
				this.m_alarmAckPollCounter = value;
			}
		}


		public uint ReadPollCounter
		{
			get
			{
				return this.m_readPollCounter;
			}
			set
			{
				this.m_readPollCounter = value;
			}
		}


		public uint WritePollCounter
		{
			get
			{
				return this.m_writePollCounter;
			}
			set
			{
				this.m_writePollCounter = value;
			}
		}


		public DiagnoseSlaveAlarmAcknowledge AlarmAckReq
		{
			get
			{
				return this.m_alarmAckReq;
			}
			set
			{
				this.m_alarmAckReq = value;
			}
		}


		public DiagnoseSlaveAlarmAcknowledge AlarmAckRes
		{
			get
			{
				return this.m_alarmAckRes;
			}
			set
			{
				this.m_alarmAckRes = value;
			}
		}


		public DiagnoseSlaveReadWrite ReadReq
		{
			get
			{
				return this.m_readReq;
			}
			set
			{
				this.m_readReq = value;
			}
		}


		public DiagnoseSlaveReadWriteWithData ReadRes
		{
			get
			{
				return this.m_readRes;
			}
			set
			{
				this.m_readRes = value;
			}
		}


		public DiagnoseSlaveReadWriteWithData WriteReq
		{
			get
			{
				return this.m_writeReq;
			}
			set
			{
				this.m_writeReq = value;
			}
		}


		public DiagnoseSlaveReadWrite WriteRes
		{
			get
			{
				return this.m_writeRes;
			}
			set
			{
				this.m_writeRes = value;
			}
		}


		public uint InvalidRequestCounter
		{
			get
			{
				return this.m_invalidRequestCounter;
			}
			set
			{
				this.m_invalidRequestCounter = value;
			}
		}


		public FDL_SERVICE_TYPE InvalidFdlRequestType
		{
			get
			{
				return this.m_invalidFdlRequestType;
			}
			set
			{
				this.m_invalidFdlRequestType = value;
			}
		}


		public DP_SERVICE_TYPE InvalidDpRequestType
		{
			get
			{
				return this.m_invalidDpRequestType;
			}
			set
			{
				this.m_invalidDpRequestType = value;
			}
		}


		public uint NegativeResponseCounter
		{
			get
			{
				return this.m_negativeResponseCounter;
			}
			set
			{
				this.m_negativeResponseCounter = value;
			}
		}


		public FDL_SERVICE_TYPE NegativeResponseType
		{
			get
			{
				return this.m_negativeResponseType;
			}
			set
			{
				this.m_negativeResponseType = value;
			}
		}
		
		
		public uint InvalidResponseCounter
		{
			get
			{
				return this.m_invalidResponseCounter;
			}
			set
			{
				this.m_invalidResponseCounter = value;
			}
		}


		public DP_SERVICE_TYPE InvalidResponseType
		{
			get
			{
				return this.m_invalidResponseType;
			}
			set
			{
				this.m_invalidResponseType = value;
			}
		}


		public uint RetryCounter
		{
			get
			{
				return this.m_retryCounter;
			}
			set
			{
				this.m_retryCounter = value;
			}
		}


		public ushort RetriesInPollCycle
		{
			get
			{
				return this.m_retriesInPollCycle;
			}
			set
			{
				this.m_retriesInPollCycle = value;
			}
		}


		public ushort MaxRetriesPerPollCycle
		{
			get
			{
				return this.m_maxRetriesPerPollCycle;
			}
			set
			{
				this.m_maxRetriesPerPollCycle = value;
			}
		}


		public ushort MinRetriesPerPollCycle
		{
			get
			{
				return this.m_minRetriesPerPollCycle;
			}
			set
			{
				this.m_minRetriesPerPollCycle = value;
			}
		}
		

		#endregion   
		#endregion    
		
		#region public functions 
		    
		/// <summary>
		/// Poll counters and bus cycle numbers use the not-detected variant of the helper, while
		/// the error and retry counters further down use ToStringValueOrZero instead.
		/// </summary>
		public string AlarmAckPollCounterData()
		{
			return DiagnoseUtils.ToStringValueOrNotDetected(this.m_alarmAckPollCounter);
		}


		/// <summary>
		/// Converts the relative alarm-acknowledge request timestamp into a time of day, measured
		/// from startDateTime.
		/// </summary>
		public string AlarmAckReqTimeStampData(DateTime startDateTime)
		{
			return TimeStampFormat(startDateTime,this.AlarmAckReqTimeStamp);
		}
		
		
		/// <summary>
		/// Each byte of a record is rendered through DiagnoseUtils.ConvertByteToString. The same
		/// helper is used for every slot, type, specifier, index and length value in this class.
		/// </summary>
		public string AlarmAckReqSlotNumberData()
		{
			return DiagnoseUtils.ConvertByteToString(this.m_alarmAckReq.SlotNumber);
		}
		
		
		public string AlarmAckReqTypeData()
		{
			return DiagnoseUtils.ConvertByteToString(this.m_alarmAckReq.Type);
		}
		
		
		public string AlarmAckReqSpecifierData()
		{
			return DiagnoseUtils.ConvertByteToString(this.m_alarmAckReq.Specifier);
		}
		
		
		public string AlarmAckResTimeStampData(DateTime startDateTime)
		{
			return TimeStampFormat(startDateTime,this.AlarmAckResTimeStamp);
		}
		
		
		public string AlarmAckResSlotNumberData()
		{
			return DiagnoseUtils.ConvertByteToString(this.m_alarmAckRes.SlotNumber);
		}
		
		
		public string AlarmAckResTypeData()
		{
			return DiagnoseUtils.ConvertByteToString(this.m_alarmAckRes.Type);
		}


		public string AlarmAckResSpecifierData()
		{
			return DiagnoseUtils.ConvertByteToString(this.m_alarmAckRes.Specifier);
		}


		/// <summary>
		/// The read, write and alarm timestamp methods differ only in which timestamp field they
		/// hand to TimeStampFormat.
		/// </summary>
		public string ReadReqTimeStampData(DateTime startDateTime)
		{
			return TimeStampFormat(startDateTime,this.ReadReqTimeStamp);
		}
		
		
		public string ReadReqSlotNumberData()
		{
			return DiagnoseUtils.ConvertByteToString(this.m_readReq.SlotNumber);
		}
		
		
		public string ReadReqIndexData()
		{
			return DiagnoseUtils.ConvertByteToString(this.m_readReq.Index);
		}
		
		
		public string ReadReqLengthData()
		{
			return DiagnoseUtils.ConvertByteToString(this.m_readReq.Length);
		}
		
		
		public string ReadResTimeStampData(DateTime startDateTime)
		{
			return TimeStampFormat(startDateTime,this.ReadResTimeStamp);
		}
		
		
		public string ReadResSlotNumberData()
		{
			return DiagnoseUtils.ConvertByteToString(this.m_readRes.SlotNumber);
		}
		
		
		public string ReadResIndexData()
		{
			return DiagnoseUtils.ConvertByteToString(this.m_readRes.Index);
		}
		
		
		public string ReadResLengthData()
		{
			return DiagnoseUtils.ConvertByteToString(this.m_readRes.Length);
		}
		
		
		public string WriteReqTimeStampData(DateTime startDateTime)
		{
			return TimeStampFormat(startDateTime,this.WriteReqTimeStamp);
		}
		
		
		public string WriteReqSlotNumberData()
		{
			return DiagnoseUtils.ConvertByteToString(this.m_writeReq.SlotNumber);
		}
		
		
		public string WriteReqIndexData()
		{
			return DiagnoseUtils.ConvertByteToString(this.m_writeReq.Index);
		}
		
		
		public string WriteReqLengthData()
		{
			return DiagnoseUtils.ConvertByteToString(this.m_writeReq.Length);
		}
		
		
		public string WriteResTimeStampData(DateTime startDateTime)
		{
			return TimeStampFormat(startDateTime,this.WriteResTimeStamp);
		}
		
		
		public string WriteResSlotNumberData()
		{
			return DiagnoseUtils.ConvertByteToString(this.m_writeRes.SlotNumber);
		}
		
		
		public string WriteResIndexData()
		{
			return DiagnoseUtils.ConvertByteToString(this.m_writeRes.Index);
		}
		
		
		public string WriteResLengthData()
		{
			return DiagnoseUtils.ConvertByteToString(this.m_writeRes.Length);
		}


		/// <summary>
		/// Error and retry counters are formatted with ToStringValueOrZero, unlike the poll
		/// counters above.
		/// </summary>
		public string InvalidRequestCounterData()
		{
			return DiagnoseUtils.ToStringValueOrZero(this.m_invalidRequestCounter);
		}
		
		
		/// <summary>
		/// An enum value of zero counts as "no type recorded" and yields an empty string; any
		/// positive value prints the enum's name, or its number if no member matches.
		/// </summary>
		public string InvalidFdlRequestTypeData()
		{
			return this.m_invalidFdlRequestType > 0 ? this.m_invalidFdlRequestType.ToString() : string.Empty;
		}
		
		
		public string InvalidDpRequestTypeData()
		{
			return this.m_invalidDpRequestType > 0 ? this.m_invalidDpRequestType.ToString() : string.Empty;
		}


		public string InvalidResponseCounterData()
		{
			return DiagnoseUtils.ToStringValueOrZero(this.m_invalidResponseCounter);
		}


		public string InvalidResponseTypeData()
		{
			return this.m_invalidResponseType > 0 ? this.m_invalidResponseType.ToString() : string.Empty;
		}


		public string NegativeResponseCounterData()
		{
			return DiagnoseUtils.ToStringValueOrZero(this.m_negativeResponseCounter);
		}


		/// <summary>
		/// The negative response type is shown only once NegativeResponseCounter is above zero, so
		/// a nonzero type with a zero counter still produces an empty string.
		/// </summary>
		public string NegativeResponseTypeData()
		{
			return this.m_negativeResponseCounter > 0 ? this.m_negativeResponseType.ToString() : string.Empty;
		}


		public string RetryCounterData()
		{
			return DiagnoseUtils.ToStringValueOrZero(this.m_retryCounter);
		}


		public string RetriesInPollCycleData()
		{
			return DiagnoseUtils.ToStringValueOrZero(this.m_retriesInPollCycle);
		}
		
		
		/// <summary>
		/// Minimum and maximum retries per poll cycle are handed together to one helper, which
		/// builds a single display string from them.
		/// </summary>
		public string RetriesPerPollCycleData()
		{
			return DiagnoseUtils.ToStringMinMax(this.m_minRetriesPerPollCycle,this.m_maxRetriesPerPollCycle);
		}
		
		
		/// <summary>
		/// Builds a clock time by adding a relative timestamp to startDateTime. Seconds are added
		/// first, then NanoSeconds divided by 100 as ticks, since one DateTime tick is 100 ns; any
		/// remainder below 100 ns is truncated. Only TimeOfDay is kept, so the date is dropped, and
		/// a result past midnight wraps to the next day's clock time. The last character of the
		/// TimeSpan text is cut off. For example, a start of 10:00:00 with Seconds 5 and
		/// NanoSeconds 123456700 gives 1234567 ticks, then "10:00:05.1234567", which is returned as
		/// "10:00:05.123456".
		/// </summary>
		public string TimeStampFormat(DateTime startDateTime, DiagTimeStamp dataTimeStamp)
		{
			startDateTime = startDateTime.AddSeconds(dataTimeStamp.Seconds);
			startDateTime = startDateTime.AddTicks(dataTimeStamp.NanoSeconds / 100);
			String timeString = startDateTime.TimeOfDay.ToString();
			return timeString.Substring(0,timeString.Length-1);
		}

		#endregion 	
	}
        
	
	
	/// <summary>
	/// Container for a list of log states. The list is created in the constructor and never
	/// replaced.
	/// </summary>
	public class DiagnoseLogStatesData
	{
		#region member variables 
		
		#region private members
	
		/// <summary>
		/// Readonly and always non-null after construction. The getter returns this same instance,
		/// so callers add or remove entries directly on it.
		/// </summary>
		private readonly List<DiagnoseLogStateData> m_logStatesList;

		#endregion
		#region  public members  
		
		public List<DiagnoseLogStateData> DiagLogStatesData
		{
			get
			{
				return this.m_logStatesList;
			}
		}         
		

		#endregion 
		#endregion

		#region public functions   
		
		public DiagnoseLogStatesData()
		{
			this.m_logStatesList = new List<DiagnoseLogStateData>();
		}
	
		#endregion 
	}



	/// <summary>
	/// Per-segment counters, one for each kind of frame error. It is a plain holder with no
	/// formatting methods; each counter is a uint read and written through its property.
	/// </summary>
	public class DiagnoseSegmentFrameErrors
	{
		#region member variables 
		#region private members 
		
		private uint m_AEBitAtDSAPCounter;
		private uint m_AEBitAtSSAPCounter;
		private uint m_bitErrorCounter;
		private uint m_frameTooLongCounter;
		private uint m_frameTooShortCounter;
		private uint m_noSyncTimeCounter;
		private uint m_otherCounter;
		private uint m_parityErrorCounter;
		private uint m_spikeCounter;
		private uint m_sSlipErrorCounter;
		private uint m_stopBitErrorCounter;
		private uint m_wrongEDCounter;
		private uint m_wrongFCSCounter;
		private uint m_wrongLECounter;
		private uint m_wrongLERCounter;
		private uint m_wrongSDCounter;
		private uint m_wrongSDRCounter;
		private uint m_wWrongDAEBitCounter;
		private uint m_wWrongSAEBitCounter;
#endregion

#region public members


		public uint SpikeCounter
		{
			get
			{
				return this.m_spikeCounter;
			}
			set
			{
				this.m_spikeCounter = value;
			}
		}


		public uint BitErrorCounter
		{
			get
			{
				return this.m_bitErrorCounter;
			}
			set
			{
				this.m_bitErrorCounter = value;
			}
		}


		public uint ParityErrorCounter
		{
			get
			{
				return this.m_parityErrorCounter;
			}
			set
			{
				this.m_parityErrorCounter = value;
			}
		}


		public uint StopBitErrorCounter
		{
			get
			{
				return this.m_stopBitErrorCounter;
			}
			set
			{
				this.m_stopBitErrorCounter = value;
			}
		}


		/// <summary>
		/// The property name drops the extra "s" that the backing field m_sSlipErrorCounter has.
		/// The same applies to WrongDAEBitCounter and WrongSAEBitCounter, whose fields start with
		/// m_w.
		/// </summary>
		public uint SlipErrorCounter
		{
			get
			{
				return this.m_sSlipErrorCounter;
			}
			set
			{
				this.m_sSlipErrorCounter = value;
			}
		}


		public uint WrongSDCounter
		{
			get
			{
				return this.m_wrongSDCounter;
			}
			set
			{
				this.m_wrongSDCounter = value;
			}
		}


		public uint WrongSDRCounter
		{
			get
			{
				return this.m_wrongSDRCounter;
			}
			set
			{
				this.m_wrongSDRCounter = value;
			}
		}


		public uint WrongLERCounter
		{
			get
			{
				return this.m_wrongLERCounter;
			}
			set
			{
				this.m_wrongLERCounter = value;
			}
		}


		public uint WrongFCSCounter
		{
			get
			{
				return this.m_wrongFCSCounter;
			}
			set
			{
				this.m_wrongFCSCounter = value;
			}
		}


		public uint WrongEDCounter
		{
			get
			{
				return this.m_wrongEDCounter;
			}
			set
			{
				this.m_wrongEDCounter = value;
			}
		}
		
		
		public uint FrameTooShortCounter
		{
			get
			{
				return this.m_frameTooShortCounter;
			}
			set
			{
				this.m_frameTooShortCounter = value;
			}
		}
		
		
		public uint FrameTooLongCounter
		{
			get
			{
				return this.m_frameTooLongCounter;
			}
			set
			{
				this.m_frameTooLongCounter = value;
			}
		}
		
		
		public uint WrongLECounter
		{
			get
			{
				return this.m_wrongLECounter;
			}
			set
			{
				this.m_wrongLECounter = value;
			}
		}



		public uint WrongDAEBitCounter
		{
			get
			{
				return this.m_wWrongDAEBitCounter;
			}
			set
			{
				this.m_wWrongDAEBitCounter = value;
			}
		}


		public uint WrongSAEBitCounter
		{
			get
			{
				return this.m_wWrongSAEBitCounter;
			}
			set
			{
				this.m_wWrongSAEBitCounter = value;
			}
		}


		public uint AEBitAtSSAPCounter
		{
			get
			{
				return this.m_AEBitAtSSAPCounter;
			}
			set
			{
				this.m_AEBitAtSSAPCounter = value;
			}
		}


		public uint AEBitAtDSAPCounter
		{
			get
			{
				return this.m_AEBitAtDSAPCounter;
			}
			set
			{
				this.m_AEBitAtDSAPCounter = value;
			}
		}


		public uint OtherCounter
		{
			get
			{
				return this.m_otherCounter;
			}
			set
			{
				this.m_otherCounter = value;
			}
		}


		public uint NoSyncTimeCounter
		{
			get
			{
				return this.m_noSyncTimeCounter;
			}
			set
			{
				this.m_noSyncTimeCounter = value;
			}
		}
#endregion
#endregion
	}




	/// <summary>
	/// Segment-level bus information: name, baud rate, cycle counts, station counts, retry,
	/// diagnostic and restart counters, and bus cycle durations. The durations are public
	/// DiagTimeStamp fields formatted as durations, not as times of day.
	/// </summary>
	public class DiagnoseSegmentInfo
	{
		#region member variables 
		#region private members 
		
		private string m_segmentName;
		private ushort m_lastMesId;
		/// <summary>
		/// The current, average, minimum and maximum bus cycle durations are plain public fields
		/// with no properties. BusCycleDurationData and MinAvgMaxCycleDuration read them directly.
		/// </summary>
		public DiagTimeStamp AvgBusCycleDuration;
		public DiagTimeStamp BusCycleDuration;
		private uint m_baudrate;
		private uint m_busCycleNumber;
		private uint m_diagCounter;
		private uint m_restartCounter;
		private uint m_retryCounter;
		private ushort m_slavesNotResponding;
		private ushort m_slavesWithDiagnostics;
		private ushort m_stationsNotInDPCycle;
		private ushort m_totalNumberOfMasters;
		private ushort m_totalNumberOfSlaves;
		public DiagTimeStamp MaxBusCycleDuration;
		public DiagTimeStamp MinBusCycleDuration;
		
		#endregion
		#region public members
		
		public string SegmentName
		{
			get
			{
				return this.m_segmentName;
			}
			set
			{
				this.m_segmentName = value;
			}
		}


		public ushort LastMesId
		{
			get
			{
				return this.m_lastMesId;
			}
			set
			{
				this.m_lastMesId = value;
			}
		}
		
		
		public uint Baudrate
		{
			get
			{
				return this.m_baudrate;
			}
			set
			{
				this.m_baudrate = value;
			}
		}
		
		
		public uint BusCycleNumber
		{
			get
			{
				return this.m_busCycleNumber;
			}
			set
			{
				this.m_busCycleNumber = value;
			}
		}
		
		
		public ushort TotalNumberOfMasters
		{
			get
			{
				return this.m_totalNumberOfMasters;
			}
			set
			{
				this.m_totalNumberOfMasters = value;
			}
		}
		
		public ushort TotalNumberOfSlaves
		{
			get
			{
				return this.m_totalNumberOfSlaves;
			}
			set
			{
				this.m_totalNumberOfSlaves = value;
			}
		}
		
		
		public ushort SlavesNotResponding
		{
			get
			{
				return this.m_slavesNotResponding;
			}
			set
			{
				this.m_slavesNotResponding = value;
			}
		}
		
		
		public ushort SlavesWithDiagnostics
		{
			get
			{
				return this.m_slavesWithDiagnostics;
			}
			set
			{
				this.m_slavesWithDiagnostics = value;
			}
		}
		
		
		public ushort StationsNotInDPCycle
		{
			get
			{
				return this.m_stationsNotInDPCycle;
			}
			set
			{
				this.m_stationsNotInDPCycle = value;
			}
		}
		
		
		public uint RetryCounter
		{
			get
			{
				return this.m_retryCounter;
			}
			set
			{
				this.m_retryCounter = value;
			}
		}
		
		
		public uint DiagCounter
		{
			get
			{
				return this.m_diagCounter;
			}
			set
			{
				this.m_diagCounter = value;
			}
		}
		
		
		public uint RestartCounter
		{
			get
			{
				return this.m_restartCounter;
			}
			set
			{
				this.m_restartCounter = value;
			}
		}
		#endregion
		#endregion    

		#region public functions   
		/// <summary>
		/// Baudrate holds a raw value that is not printed directly. DiagnoseUtils maps it to a
		/// display string here and to a uint in BaudrateValue.
		/// </summary>
		public string BaudrateData()
		{
			return DiagnoseUtils.BaudrateData(this.Baudrate);
		}
		public uint BaudrateValue()
		{
			return DiagnoseUtils.BaudrateValue(this.Baudrate);
		}
		
		/// <summary>
		/// Uses the not-detected variant, the same as the slave-level BusCycleNumberData.
		/// </summary>
		public string BusCycleNumberData()
		{
			return DiagnoseUtils.ToStringValueOrNotDetected(this.BusCycleNumber);
		}
		
		
		public string BusCycleDurationData()
		{
			return DiagnoseUtils.ToStringDuration(this.BusCycleDuration);
		}
		
		
		/// <summary>
		/// Passes the minimum, average and maximum durations in that order to one helper, which
		/// builds a single combined string.
		/// </summary>
		public string MinAvgMaxCycleDuration()
		{
			return DiagnoseUtils.ToStringMinAvgMaxDuration(this.MinBusCycleDuration,this.AvgBusCycleDuration,this.MaxBusCycleDuration);
		}
		#endregion     
	}


	/// <summary>
	/// Wrapper for a slave's acyclic data, holding only the class-1 record. That record is null
	/// until it is assigned.
	/// </summary>
	public class DiagnoseSlaveAcyclicIO
	{
		#region member variables 

		#region private members

		private DiagnoseC1SlaveData m_msacc1Data;
		
		#endregion
		
		#region public members
		
		public DiagnoseC1SlaveData Msacc1Data
		{
			get
			{
				return this.m_msacc1Data;
			}
			set
			{
				this.m_msacc1Data = value;
			}
		}
		
		
		#endregion
		#endregion

		}
        
	
	/// <summary>
	/// One alarm-acknowledge request or response as four bytes. Function is stored here but is not
	/// read by any of DiagnoseC1SlaveData's formatters, which use only SlotNumber, Type and
	/// Specifier.
	/// </summary>
	public class DiagnoseSlaveAlarmAcknowledge
	{
		#region member variables 
		#region private members

		private byte m_function;
		private byte m_slotNumber;
		private byte m_specifier;
		private byte m_type;
		
		#endregion
		#region public members  
		
		public byte Function
		{
			get
			{
				return this.m_function;
			}
			set
			{
				this.m_function = value;
			}
		}

		public byte SlotNumber
		{
			get
			{
				return this.m_slotNumber;
			}
			set
			{
				this.m_slotNumber = value;
			}
		}
		
		public byte Type
		{
			get
			{
				return this.m_type;
			}
			set
			{
				this.m_type = value;
			}
		}
		public byte Specifier
		{
			get
			{
				return this.m_specifier;
			}
			set
			{
				this.m_specifier = value;
			}
		}
		#endregion
		#endregion
	}
        
	
	/// <summary>
	/// A slave's cyclic data, split into input and output buffers of the same type; both are null
	/// until assigned.
	/// </summary>
	public class DiagnoseSlaveCyclicIO
	{
		#region member variables 
		
		#region  private members
		
		
		private DiagnoseSlaveIOData m_inputData;
		private DiagnoseSlaveIOData m_outputData;
		
		#endregion
		
		#region public members
		public DiagnoseSlaveIOData InputData
		{
			get
			{
				return this.m_inputData;
			}
			set
			{
				this.m_inputData = value;
			}
		}
		
		
		public DiagnoseSlaveIOData OutputData
		{
			get
			{
				return this.m_outputData;
			}
			set
			{
				this.m_outputData = value;
			}
		
		}
		
		
		#endregion
		#endregion
		
		}
        
	
	
	/// <summary>
	/// Identity, addressing and timing details of one slave. The station-delay formatters need the
	/// baud rate value, so the only public constructor takes it.
	/// </summary>
	public class DiagnoseSlaveInfo
	{
		#region member variables 
		
		#region  private members
		
		private string m_slaveType;
		private string m_slaveName;
		private string m_GSDFile;
		private string m_model;
		private ushort m_prmIdentNumber;
		private ushort m_realIdentNumber;
		private ushort m_stationAddress;
		private string m_vendor;
		private uint m_busCycleNumber;
		private ushort m_masterAddress;
		private uint m_pollCycleNumber;
		private SLAVE_STATE m_state;
		/// <summary>
		/// The current station delay and its recorded minimum and maximum, in bit times. They are
		/// converted to milliseconds using m_baudrateValue.
		/// </summary>
		private ushort m_stationDelay;
		private ushort m_stationDelayMaximum;
		private ushort m_stationDelayMinimum;
		private string m_bitmapPath;
		/// <summary>
		/// Set only by the constructor and exposed through no property, so a DiagnoseSlaveInfo
		/// keeps the baud rate value it was created with.
		/// </summary>
		private uint m_baudrateValue;


		#endregion
		#region  public members  
		
		
		public string SlaveName
		{
			get
			{
				return this.m_slaveName;
			}
			set
			{
				this.m_slaveName = value;
			}
		}
		
		
		
		public string SlaveType
		{
			get
			{
				return this.m_slaveType;
			}
			set
			{
				this.m_slaveType = value;
			}
		}

		public ushort StationDelayMaximum
		{
			get
			{
				return this.m_stationDelayMaximum;
			}
			set
			{
				this.m_stationDelayMaximum = value;
			}
		}

		public ushort StationDelayMinimum
		{
			get
			{
				return this.m_stationDelayMinimum;
			}
			set
			{
				this.m_stationDelayMinimum = value;
			}
		}

		public ushort StationDelay
		{
			get
			{
				return this.m_stationDelay;
			}
			set
			{
				this.m_stationDelay = value;
			}
		}


		public ushort RealIdentNumber
		{
			get
			{
				return this.m_realIdentNumber;
			}
			set
			{
				this.m_realIdentNumber = value;
			}
		}


		public ushort PrmIdentNumber
		{
			get
			{
				return this.m_prmIdentNumber;
			}
			set
			{
				this.m_prmIdentNumber = value;
			}
		}


		public string GSDFile
		{
			get
			{
				return this.m_GSDFile;
			}
			set
			{
				this.m_GSDFile = value;
			}
		}


		public string Model
		{
			get
			{
				return this.m_model;
			}
			set
			{
				this.m_model = value;
			}
		}


		public string Vendor
		{
			get
			{
				return this.m_vendor;
			}
			set
			{
				this.m_vendor = value;
			}
		}


		public ushort StationAddress
		{
			get
			{
				return this.m_stationAddress;
			}
			set
			{
				this.m_stationAddress = value;
			}
		}


		public uint BusCycleNumber
		{
			get
			{
				return this.m_busCycleNumber;
			}
			set
			{
				this.m_busCycleNumber = value;
			}
		}


		public uint PollCycleNumber
		{
			get
			{
				return this.m_pollCycleNumber;
			}
			set
			{
				this.m_pollCycleNumber = value;
			}
		}


		public ushort MasterAddress
		{
			get
			{
				return this.m_masterAddress;
			}
			set
			{
				this.m_masterAddress = value;
			}
		}


		public SLAVE_STATE State
		{
			get
			{
				return this.m_state;
			}
			set
			{
				this.m_state = value;
			}
		}

		public string BitmapPath
		{
			get
			{
				return this.m_bitmapPath;
			}
			set
			{
				this.m_bitmapPath = value;
			}
		}
		#endregion
		#endregion
		#region public functions   

		/// <summary>
		/// Returns a fixed text that includes the double quotes, whatever SlaveType holds.
		/// </summary>
		public string SlaveTypeData()
		{
			return "\"Slave\"";
		}



		/// <summary>
		/// The parameterized and real ident numbers go through the same helper, so both display in
		/// the same format.
		/// </summary>
		public string PrmIdentNumberData()
		{
			return DiagnoseUtils.ToStringValueFormat4XOrNotDetected(this.m_prmIdentNumber);
		}
		
		
		public string RealIdentNumberData()
		{
			return DiagnoseUtils.ToStringValueFormat4XOrNotDetected(this.m_realIdentNumber);
		}
		
		
		/// <summary>
		/// The field is unsigned, so the first test always holds. Addresses 0 to 126 are printed as
		/// numbers, while 127 and anything above, such as 255, show the translated NotDetected
		/// text.
		/// </summary>
		public string MasterAddressData()
		{
			if (this.m_masterAddress >= 0 && this.m_masterAddress < 127)
			{
				return this.m_masterAddress.ToString();
			}
			return Resources.Translation.NotDetected;
		}
		
		
		public string BusCycleNumberData()
		{
			return DiagnoseUtils.ToStringValueOrNotDetected(this.m_busCycleNumber);
		}
		
		
		public string PollCycleNumberData()
		{
			return DiagnoseUtils.ToStringValueOrNotDetected(this.m_pollCycleNumber);
		}


		/// <summary>
		/// Converts the last station delay in bit times into a text that also shows milliseconds,
		/// using the baud rate value from the constructor.
		/// </summary>
		public string LastStationDelayData()
		{
            return DiagnoseUtils.ToStringBitTimesAndMS(this.m_stationDelay,this.m_baudrateValue);
		}
		
		
		/// <summary>
		/// Formats the minimum and maximum station delays together, with the same bit-time and
		/// millisecond conversion.
		/// </summary>
		public string StationDelayData()
		{
                        return DiagnoseUtils.ToStringMinMaxBitTimesAndMS(this.m_stationDelayMinimum, this.m_stationDelayMaximum, this.m_baudrateValue);
                }

                /// <summary>
                /// Private so that no code outside the class can create an instance without a baud
                /// rate value.
                /// </summary>
                private DiagnoseSlaveInfo(){
                }

                public DiagnoseSlaveInfo(uint baudrateValue)
                {
                    m_baudrateValue = baudrateValue;
                }


		#endregion
		}
        
	
	/// <summary>
	/// One direction of a slave's cyclic I/O: a raw data buffer and its valid length, the
	/// configured length, the bus cycle number, the I/O cycle count and a timestamp. DataArray
	/// turns the valid part of the buffer into per-byte strings.
	/// </summary>
	public class DiagnoseSlaveIOData
	{
		#region member variables 
		#region private members
		
		/// <summary>
		/// Buffer size used for the default Data array.
		/// </summary>
		public const int PROFIBUS_MAX_TELEGRAM_LENGTH = 244;
		private uint m_busCycleNumber;
		private ushort m_cfgDataLength;
		/// <summary>
		/// Preallocated at full size, and DataLength says how much of it is valid. The Data setter
		/// can replace it with an array of any length, which DataArray allows for.
		/// </summary>
		private byte[] m_data = new byte[PROFIBUS_MAX_TELEGRAM_LENGTH];
		private ushort m_dataLength;
		private uint m_numberIOCycles;
		/// <summary>
		/// Formatted by TimeStampData as a duration, not as a time of day.
		/// </summary>
		public DiagTimeStamp TimeStamp;
		#endregion
		
		#region public members  
		
		public ushort DataLength
		{
			get
			{
				return this.m_dataLength;
			}
			set
			{
				this.m_dataLength = value;
			}
		}
		
		
		public ushort CfgDataLength
		{
			get
			{
				return this.m_cfgDataLength;
			}
			set
			{
				this.m_cfgDataLength = value;
			}
		}
		
		
		public uint BusCycleNumber
		{
			get
			{
				return this.m_busCycleNumber;
			}
			set
			{
				this.m_busCycleNumber = value;
			}
		}
		
		
		public uint NumberIOCycles
		{
			get
			{
				return this.m_numberIOCycles;
			}
			set
			{
				this.m_numberIOCycles = value;
			}
		}
		
		
		public byte[] Data
		{
			get
			{
				return this.m_data;
			}
			set
			{
				this.m_data = value;
			}
		}
		#endregion
		#endregion
		#region public functions   
		
		/// <summary>
		/// The configured length, bus cycle number and I/O cycle count all use the value-or-zero
		/// helper.
		/// </summary>
		public string CfgDataLengthData()
		{
			return DiagnoseUtils.ToStringValueOrZero(this.m_cfgDataLength);
		}
		
		
		public string BusCycleNumberData()
		{
			return DiagnoseUtils.ToStringValueOrZero(this.m_busCycleNumber);
		}
		
		
		public string NumberIOCyclesData()
		{
			return DiagnoseUtils.ToStringValueOrZero(this.m_numberIOCycles);
		}
		
		
		public string TimeStampData()
		{
			return DiagnoseUtils.ToStringDuration(this.TimeStamp);
		}
		
		
		/// <summary>
		/// Copies the first DataLength bytes into a new array and converts each byte to a string.
		/// If DataLength is larger than the buffer, only the buffer's length is copied and the rest
		/// stays zero. For example, DataLength 4 gives four strings, and DataLength 300 with a
		/// 244-byte buffer copies 244 bytes and pads 56 zero bytes, which are still converted.
		/// DataLength 0 returns an empty array.
		/// </summary>
		public string[] DataArray()
		{
			byte[] targetData = new byte[this.m_dataLength];
			int copyLength;
			if (targetData.Length > this.m_data.Length)
				copyLength = this.m_data.Length;
			else
				copyLength = this.m_dataLength;
			Array.Copy(this.m_data,targetData,copyLength);
			return Array.ConvertAll(targetData,DiagnoseUtils.ConvertByteToString);
		}
		#endregion
		
	}

	/// <summary>
	/// Header of an acyclic read or write: function, slot number, index and length, each one byte.
	/// </summary>
	public class DiagnoseSlaveReadWrite
	{
		#region member variables 
		#region private members
		
		private byte m_function;
		private byte m_index;
		private byte m_length;
		
		private byte m_slotNumber;
		#endregion
		
		#region public members  
		public byte Function
		{
			get
			{
				return this.m_function;
			}
			set
			{
				this.m_function = value;
			}
		}

		


		public byte SlotNumber
		{
			get
			{
				return this.m_slotNumber;
			}
			set
			{
				this.m_slotNumber = value;
			}
		}
		
		
		public byte Index
		{
			get
			{
				return this.m_index;
			}
			set
			{
				this.m_index = value;
			}
		}
		
		
		public byte Length
		{
			get
			{
				return this.m_length;
			}
			set
			{
				this.m_length = value;
			}
		}

		#endregion
		#endregion
		
		}
        
	
	/// <summary>
	/// Adds a data buffer to the read/write header. It is the type of a read response and of a
	/// write request.
	/// </summary>
	public class DiagnoseSlaveReadWriteWithData
		:DiagnoseSlaveReadWrite
	{
		#region member variables 
		#region private members
		
		public const int PROFIBUS_DP_MSAC_MAX_LENGTH = 240;
		/// <summary>
		/// Preallocated at the maximum size set by the constant above; the inherited Length byte,
		/// not the array size, tells how much of it is meaningful.
		/// </summary>
		private byte[] m_data = new byte[PROFIBUS_DP_MSAC_MAX_LENGTH];
		#endregion
		public byte[] Data
		{
			get
			{
				return this.m_data;
			}
			set
			{
				this.m_data = value;
			}
		}
		#endregion		
		}
        
}
