/*
 * Holds one oscilloscope recording: its sample buffers, trigger and acquisition settings, capture
 * time, display state (zoom, cursors, scroll, axis limits) and descriptive text. The sample
 * buffers live in an OsciDataWaves object and the trigger settings in an OsciParam object. Both
 * are created in the constructor and exposed without setters, so callers change their contents but
 * never swap the objects. Data, DataChan1, DataChan2, SourceAddress and TriggerPos forward into
 * these objects. TriggerPos and MaxOsciPoints depend on the current trigger mode and channel mode,
 * so set those in OsciParam before reading or writing either property.
 */
using System;
using TorsaZo.Common.Resources;
using TorsaZo.Configuration;

namespace TorsaZo.Core.Recorder
{
	public class OsciData
	{
		#region Private members

		/// <summary>
		/// Created up front so UpdateTimeStamp can write into it directly; the Timestamp setter can
		/// still replace the whole object.
		/// </summary>
		private DiagTimeStamp m_timestamp = new DiagTimeStamp();
		private DateTime m_startTime;
		/// <summary>
		/// The getter returns this for any trigger mode other than address, voltage or external.
		/// The setter writes it only under OTM_None, so a write under any other unlisted mode is
		/// dropped.
		/// </summary>
		private ushort m_triggerPos = 0;
		private OsciDataWaves m_osciDataWaves;
		private OsciParam m_osciParam;
		private RecorderToolType m_lastConnectedTool;

		/// <summary>
		/// Cursor positions and axis limits are stored as given, with no range or ordering check
		/// between min and max.
		/// </summary>
		private UInt32 m_courserPosition1;
		private UInt32 m_courserPosition2;
		private string m_filePath;
		private string m_measPointDesignation;
		private string m_stationName;
		private string m_projectName;
		private UInt32 m_xAxisMaxValue;
		private UInt32 m_xAxisMinValue;
		private UInt32 m_yAxisMaxValue;
		private UInt32 m_yAxisMinValue;
		private UInt16 m_zoomFactor;

		/// <summary>
		/// Kept separately from m_sampligRate; the two are read and written independently and
		/// nothing here keeps them in step.
		/// </summary>
		private OsciSamplingRate m_samplingRateHz;
		private UInt32 m_networkBaudrate;
		private Single m_voltageZoom;
		private double m_voltageTriggerValue;
		private bool m_voltageCursorsVisible;
		private double m_voltageCursor1Value;
		private double m_voltageCursor2Value;
		private Single m_voltageScrollPosition;
		private Single m_timeInterval;
		private Single m_timeZoom;
		private Single m_timeTriggerPosition;
		private bool m_timeCursorsVisible;
		private Single m_timeCursor1Position;
		private Single m_timeCursor2Position;
		private Single m_timeScrollPosition;

		private String m_author = CoreConstants.Author;
		private String m_copyright = CoreConstants.Copyright;
		private String m_version = "1.1";
		private Single m_sampligRate = 192;

		#endregion

		#region Public methods

		/// <summary>
		/// The forwarding properties dereference these two objects without null checks, so they
		/// must exist from construction on.
		/// </summary>
		public OsciData()
		{
			m_osciDataWaves = new OsciDataWaves();
			m_osciParam = new OsciParam();
		}

		public OsciDataWaves OsciDataWaves
		{
			get { return m_osciDataWaves; }
		}

		public OsciParam OsciParam
		{
			get { return m_osciParam; }
		}

		/// <summary>
		/// The single-channel buffer. DataChan1 and DataChan2 are the two buffers used in
		/// two-channel mode. Which of them is meaningful follows OsciParam.Mode, as MaxOsciPoints
		/// shows.
		/// </summary>
		public short[] Data
		{
			get { return m_osciDataWaves.Mode1C; }
			set { m_osciDataWaves.Mode1C = value; }
		}

		public short[] DataChan1
		{
			get { return m_osciDataWaves.Mode2C_ChannelA; }
			set { m_osciDataWaves.Mode2C_ChannelA = value; }
		}

		public short[] DataChan2
		{
			get { return m_osciDataWaves.Mode2C_ChannelB; }
			set { m_osciDataWaves.Mode2C_ChannelB = value; }
		}

		/// <summary>
		/// Always reads and writes the address-trigger options, whatever trigger mode is active.
		/// </summary>
		public byte SourceAddress
		{
			get { return OsciParam.TriggerOpts.Address.DevAddress; }
			set { OsciParam.TriggerOpts.Address.DevAddress = value; }
		}

		public DateTime StartTime
		{
			get { return m_startTime; }
			set { m_startTime = value; }
		}

		public DiagTimeStamp Timestamp
		{
			get { return m_timestamp; }
			set { m_timestamp = value; }
		}

		/// <summary>
		/// Routes to the trigger position of the active trigger mode. For example, setting 100
		/// while in OTM_Voltage stores it in Voltage.TriggerPos. After switching to OTM_Address,
		/// reading returns Address.TriggerPos, not 100.
		/// </summary>
		public ushort TriggerPos
		{
			get
			{
				switch (m_osciParam.TriggerMode)
				{
					case OsciTriggerMode.OTM_Address: return m_osciParam.TriggerOpts.Address.TriggerPos;
					case OsciTriggerMode.OTM_Voltage: return m_osciParam.TriggerOpts.Voltage.TriggerPos;
					case OsciTriggerMode.OTM_External: return m_osciParam.TriggerOpts.ExtTrigger.TriggerPos;
					default: return m_triggerPos;
				}
			}
			set
			{
				switch (m_osciParam.TriggerMode)
				{
					case OsciTriggerMode.OTM_None: m_triggerPos = value; break;
					case OsciTriggerMode.OTM_Address: m_osciParam.TriggerOpts.Address.TriggerPos = value; break;
					case OsciTriggerMode.OTM_Voltage: m_osciParam.TriggerOpts.Voltage.TriggerPos = value; break;
					case OsciTriggerMode.OTM_External: m_osciParam.TriggerOpts.ExtTrigger.TriggerPos = value; break;
				}
			}
		}

		/// <summary>
		/// Sample count of the buffer that the channel mode uses. In OM_1Chan it is the length of
		/// Data; in OM_2Chan it is the length of DataChan1 only, so a 4096-sample channel A gives
		/// 4096. A null buffer or any other mode gives 0.
		/// </summary>
		public int MaxOsciPoints
		{
			get
			{
				switch (m_osciParam.Mode)
				{
					case OsciMode.OM_1Chan: return ((Data != null) ? Data.Length : 0);
					case OsciMode.OM_2Chan: return ((DataChan1 != null) ? DataChan1.Length : 0);
					default: return 0;
				}
			}
		}

		public string FilePath
		{
			get { return m_filePath; }
			set { m_filePath = value; }
		}

		public UInt32 CourserPosition1
		{
			get { return m_courserPosition1; }
			set { m_courserPosition1 = value; }
		}

		public UInt32 CourserPosition2
		{
			get { return m_courserPosition2; }
			set { m_courserPosition2 = value; }
		}

		public string MeasPointDesignation
		{
			get { return m_measPointDesignation; }
			set { m_measPointDesignation = value; }
		}

		public RecorderToolType LastConnectedTool
		{
			get { return m_lastConnectedTool; }
			set { m_lastConnectedTool = value; }
		}

		public string StationName
		{
			get { return m_stationName; }
			set { m_stationName = value; }
		}

		public UInt16 ZoomFactor
		{
			get { return m_zoomFactor; }
			set { m_zoomFactor = value; }
		}

		public UInt32 YAxisMinValue
		{
			get { return m_yAxisMinValue; }
			set { m_yAxisMinValue = value; }
		}

		public UInt32 YAxisMaxValue
		{
			get { return m_yAxisMaxValue; }
			set { m_yAxisMaxValue = value; }
		}

		public UInt32 XAxisMinValue
		{
			get { return m_xAxisMinValue; }
			set { m_xAxisMinValue = value; }
		}

		public UInt32 XAxisMaxValue
		{
			get { return m_xAxisMaxValue; }
			set { m_xAxisMaxValue = value; }
		}


		public string ProjectName
		{
			get { return m_projectName; }
			set { m_projectName = value; }
		}

		public String Version
		{
			get
			{
				return m_version;
			}
			set
			{
				m_version = value;
			}
		}

		public String Copyright
		{
			get
			{
				return m_copyright;
			}
			set
			{
				m_copyright = value;
			}
		}

		public String Author
		{
			get
			{
				return m_author;
			}
			set
			{
				m_author = value;
			}
		}

		/// <summary>
		/// The float value kept in m_sampligRate, separate from the enum-typed SamplingRateHz.
		/// </summary>
		public Single SamplingRate
		{
			get
			{
				return m_sampligRate;
			}
			set
			{
				m_sampligRate = value;
			}
		}

		public OsciSamplingRate SamplingRateHz
		{
			get
			{
				return m_samplingRateHz;
			}
			set
			{
				m_samplingRateHz = value;
			}
		}

		public UInt32 NetworkBaudrate
		{
			get
			{
				return m_networkBaudrate;
			}
			set
			{
				m_networkBaudrate = value;
			}
		}

		public Single VoltageZoom
		{
			get
			{
				return m_voltageZoom;
			}
			set
			{
				m_voltageZoom = value;
			}
		}

		public double VoltageTriggerValue
		{
			get
			{
				return m_voltageTriggerValue;
			}
			set
			{
				m_voltageTriggerValue = value;
			}
		}

		public bool VoltageCursorsVisible
		{
			get
			{
				return m_voltageCursorsVisible;
			}
			set
			{
				m_voltageCursorsVisible = value;
			}
		}

		public double VoltageCursor1Value
		{
			get
			{
				return m_voltageCursor1Value;
			}
			set
			{
				m_voltageCursor1Value = value;
			}
		}

		public double VoltageCursor2Value
		{
			get
			{
				return m_voltageCursor2Value;
			}
			set
			{
				m_voltageCursor2Value = value;
			}
		}

		public Single VoltageScrollPosition
		{
			get
			{
				return m_voltageScrollPosition;
			}
			set
			{
				m_voltageScrollPosition = value;
			}
		}

		public Single TotalTimeInterval
		{
			get
			{
				return m_timeInterval;
			}
			set
			{
				m_timeInterval = value;
			}
		}

		public Single TimeZoom
		{
			get
			{
				return m_timeZoom;
			}
			set
			{
				m_timeZoom = value;
			}
		}

		public Single TimeTriggerPosition
		{
			get
			{
				return m_timeTriggerPosition;
			}
			set
			{
				m_timeTriggerPosition = value;
			}
		}

		public bool TimeCursorsVisible
		{
			get
			{
				return m_timeCursorsVisible;
			}
			set
			{
				m_timeCursorsVisible = value;
			}
		}

		public Single TimeCursor1Position
		{
			get
			{
				return m_timeCursor1Position;
			}
			set
			{
				m_timeCursor1Position = value;
			}
		}

		public Single TimeCursor2Position
		{
			get
			{
				return m_timeCursor2Position;
			}
			set
			{
				m_timeCursor2Position = value;
			}
		}

		public Single TimeScrollPosition
		{
			get
			{
				return m_timeScrollPosition;
			}
			set
			{
				m_timeScrollPosition = value;
			}
		}

		#endregion

		#region Public methods

		/// <summary>
		/// Splits fractional seconds into whole seconds and nanoseconds. For example, 12.25 gives
		/// Seconds 12 and NanoSeconds 250000000. Convert.ToUInt32 rounds to the nearest integer and
		/// throws OverflowException for values outside the UInt32 range, so a negative timeStamp
		/// throws: Floor(-0.5) is -1.
		/// </summary>
		public void UpdateTimeStamp(double timeStamp)
		{
			double seconds = Math.Floor(timeStamp);
			m_timestamp.Seconds = Convert.ToUInt32(seconds);
			m_timestamp.NanoSeconds = (Convert.ToUInt32((timeStamp - seconds) * Math.Pow(10, 9)));
		}

		/// <summary>
		/// Drops only the sample buffers; trigger, display and metadata settings stay. Afterwards
		/// MaxOsciPoints returns 0 in either channel mode.
		/// </summary>
		public void ClearWavesData()
		{
			Data = null;
			DataChan1 = null;
			DataChan2 = null;
		}

		#endregion
	}
}
