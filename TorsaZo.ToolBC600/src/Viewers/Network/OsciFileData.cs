namespace TorsaZo.ToolBC600.Viewers.Network
{
    #region Using Directives

    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.Text;
    using System.Xml.Serialization;

    using TorsaZo.Configuration;
    using TorsaZo.Core.Recorder;
    using TorsaZo.Wrappers;

    #endregion

    #region Classes

    /// <summary>
    /// This class defines the OSCI file data.
    /// </summary>
    [Serializable]
    public class OsciFileData
    {
        private Header            m_header                    = null;
        private long              m_baudrate                  = 0;
        private byte              m_stationAddress            = 0;
        private float             m_samplingRate              = 0;
        private int               m_courserPosition1          = 0;
        private int               m_courserPosition2          = 0;
        private int               m_xAxisMinValue             = 0;
        private int               m_xAxisMaxValue             = 0;
        private int               m_yAxisMinValue             = 0;
        private int               yAxisMaxValue               = 0;
        private ushort            m_zoomFactor                = 0;
        private double            m_triggerTime               = 0;
        private ushort            m_triggerIndex              = 0;
        private int               m_triggerCondition          = 0;
        private int               m_osciDataLength            = 0;
        private string            m_osciData                  = null;
        private string            m_measurementPointName      = null;
        private RecorderToolType  m_lastConnectedTool         = default(RecorderToolType);
        private string            m_stationName               = null;
        private OsciData          m_realOsciData              = null;

        /// <summary>
        /// Gets or sets the header.
        /// </summary>
        /// <value>The header.</value>
        public Header Header
        {
            get { return this.m_header; }
            set { this.m_header = value; }
        }

        /// <summary>
        /// Gets or sets the baudrate.
        /// </summary>
        /// <value>The baudrate.</value>
        public long Baudrate
        {
            get { return this.m_baudrate; }
            set { this.m_baudrate = value; }
        }

        /// <summary>
        /// Gets or sets the name of the station.
        /// </summary>
        /// <value>The name of the station.</value>
        public string StationName
        {
            get { return this.m_stationName; }
            set { this.m_stationName = value; }
        }

        /// <summary>
        /// Gets or sets the station address.
        /// </summary>
        /// <value>The station address.</value>
        public byte StationAddress
        {
            get { return this.m_stationAddress; }
            set { this.m_stationAddress = value; }
        }

        /// <summary>
        /// Gets or sets the name of the measurement point.
        /// </summary>
        /// <value>The name of the measurement point.</value>
        public string MeasurementPointName
        {
            get { return this.m_measurementPointName; }
            set { this.m_measurementPointName = value; }
        }

        /// <summary>
        /// Gets or sets the last connected tool.
        /// </summary>
        /// <value>The last connected tool.</value>
        public RecorderToolType LastConnectedTool
        {
            get { return this.m_lastConnectedTool; }
            set { this.m_lastConnectedTool = value; }
        }

        /// <summary>
        /// Gets or sets the trigger condition.
        /// </summary>
        /// <value>The trigger condition.</value>
        public int TriggerCondition
        {
            get { return this.m_triggerCondition; }
            set { this.m_triggerCondition = value; }
        }

        /// <summary>
        /// Gets or sets the index of the trigger.
        /// </summary>
        /// <value>The index of the trigger.</value>
        public ushort TriggerIndex
        {
            get { return this.m_triggerIndex; }
            set { this.m_triggerIndex = value; }
        }

        /// <summary>
        /// Gets or sets the trigger time.
        /// </summary>
        /// <value>The trigger time.</value>
        public double TriggerTime
        {
            get { return this.m_triggerTime; }
            set { this.m_triggerTime = value; }
        }

        /// <summary>
        /// Gets or sets the max value of the Y axis.
        /// </summary>
        /// <value>The max value of the Y axis.</value>
        public int YAxisMaxValue
        {
            get { return this.yAxisMaxValue; }
            set { this.yAxisMaxValue = value; }
        }

        /// <summary>
        /// Gets or sets the min value of the Y axis.
        /// </summary>
        /// <value>The min value of the Y axis.</value>
        public int YAxisMinValue
        {
            get { return this.m_yAxisMinValue; }
            set { this.m_yAxisMinValue = value; }
        }

        /// <summary>
        /// Gets or sets the max value of the X axis.
        /// </summary>
        /// <value>The max value of the X axis.</value>
        public int XAxisMaxValue
        {
            get { return this.m_xAxisMaxValue; }
            set { this.m_xAxisMaxValue = value; }
        }

        /// <summary>
        /// Gets or sets the min value of the X axis.
        /// </summary>
        /// <value>The min value of the X axis.</value>
        public int XAxisMinValue
        {
            get { return this.m_xAxisMinValue; }
            set { this.m_xAxisMinValue = value; }
        }

        /// <summary>
        /// Gets or sets the coursor position2.
        /// </summary>
        /// <value>The coursor position2.</value>
        public int CourserPosition2
        {
            get { return this.m_courserPosition2; }
            set { this.m_courserPosition2 = value; }
        }

        /// <summary>
        /// Gets or sets the coursor position1.
        /// </summary>
        /// <value>The coursor position1.</value>
        public int CourserPosition1
        {
            get { return this.m_courserPosition1; }
            set { this.m_courserPosition1 = value; }
        }

        /// <summary>
        /// Gets or sets the sampling rate.
        /// </summary>
        /// <value>The sampling rate.</value>
        public float SamplingRate
        {
            get { return this.m_samplingRate; }
            set { this.m_samplingRate = value; }
        }

        /// <summary>
        /// physical Sampling Rate in Hz
        /// </summary>
        public OsciSamplingRate SamplingRateHz { get; set; }

        /// <summary>
        /// Gets or sets the zoom factor.
        /// </summary>
        /// <value>The zoom factor.</value>
        public ushort ZoomFactor
        {
            get { return this.m_zoomFactor; }
            set { this.m_zoomFactor = value; }
        }

        /// <summary>
        /// Gets or sets the mode.
        /// </summary>
        /// <value>The mode.</value>
        public OsciMode Mode { get; set; }

        /// <summary>
        /// Gets or sets the network baudrate.
        /// </summary>
        /// <value>The network baudrate.</value>
        public uint NetworkBaudrate { get; set; }

        /// <summary>
        /// Gets or sets the TriggerMode.
        /// </summary>
        /// <value>The TriggerMode.</value>
        public OsciTriggerMode TriggerMode { get; set; }

        /// <summary>
        /// Gets or sets the VoltageZoom.
        /// </summary>
        /// <value>The VoltageZoom.</value>
        public float VoltageZoom { get; set; }

        /// <summary>
        /// Gets or sets the VoltageTriggerValue.
        /// </summary>
        /// <value>The VoltageTriggerValue.</value>
        public double VoltageTriggerValue { get; set; }

        /// <summary>
        /// Gets or sets the VoltageCursorsVisible.
        /// </summary>
        /// <value>The VoltageCursorsVisible.</value>
        public bool VoltageCursorsVisible { get; set; }

        /// <summary>
        /// Gets or sets the VoltageCursor1Value.
        /// </summary>
        /// <value>The VoltageCursor1Value.</value>
        public double VoltageCursor1Value { get; set; }

        /// <summary>
        /// Gets or sets the VoltageCursor2Value.
        /// </summary>
        /// <value>The VoltageCursor2Value.</value>
        public double VoltageCursor2Value { get; set; }

        /// <summary>
        /// Gets or sets the VoltageScrollPosition.
        /// </summary>
        /// <value>The VoltageScrollPosition.</value>
        public float VoltageScrollPosition { get; set; }

        /// <summary>
        /// Gets or sets the TotalTimeInterval.
        /// </summary>
        /// <value>The TotalTimeInterval.</value>
        public float TotalTimeInterval { get; set; }

        /// <summary>
        /// Gets or sets the TimeZoom.
        /// </summary>
        /// <value>The TimeZoom.</value>
        public float TimeZoom { get; set; }

        /// <summary>
        /// Gets or sets the TimeTriggerValue.
        /// </summary>
        /// <value>The TimeTriggerValue.</value>
        public float TimeTriggerValue { get; set; }

        /// <summary>
        /// Gets or sets the TimeCursorsVisible.
        /// </summary>
        /// <value>The TimeCursorsVisible.</value>
        public bool TimeCursorsVisible { get; set; }

        /// <summary>
        /// Gets or sets the TimeCursor1Value.
        /// </summary>
        /// <value>The TimeCursor1Value.</value>
        public float TimeCursor1Value { get; set; }

        /// <summary>
        /// Gets or sets the TimeCursor2Value.
        /// </summary>
        /// <value>The TimeCursor2Value.</value>
        public float TimeCursor2Value { get; set; }

        /// <summary>
        /// Gets or sets the TimeScrollPosition.
        /// </summary>
        /// <value>The TimeScrollPosition.</value>
        public float TimeScrollPosition { get; set; }
            
        /// <summary>
        /// Gets or sets the osci data length.
        /// </summary>
        /// <value>The osci data length.</value>
        public int OsciDataLength
        {
            get { return this.m_osciDataLength; }
            set { this.m_osciDataLength = value; }
        }

        /// <summary>
        /// Gets or sets the Calibrated state.
        /// </summary>
        /// <value>The Calibrated state.</value>
        public uint Calibrated { get; set; }

        /// <summary>
        /// Gets or sets the osci data.
        /// </summary>
        /// <value>The osci data.</value>
        public string OsciData
        {
            get { return this.m_osciData; }
            set { this.m_osciData = value; }
        }

        /// <summary>
        /// Gets the data of wave 1.
        /// </summary>
        public string OsciDataChan1 { get; set; }

        /// <summary>
        /// Gets the data of wave 2.
        /// </summary>
        public string OsciDataChan2 { get; set; }

        /// <summary>
        /// Gets the osci data.
        /// </summary>
        /// <returns></returns>
        public OsciData GetOsciData()
        {
            // The result is built on the first call and cached. Later changes to this object's
            // properties or to the saved sample text do not reach the OsciData already returned.
            if (this.m_realOsciData != null)
                return this.m_realOsciData;

            this.m_realOsciData                  = new OsciData();
            // Casting through ushort keeps only the low 16 bits of the cursor. For example, -1
            // becomes 65535 and 70000 becomes 4464.
            this.m_realOsciData.CourserPosition1 = (uint)(ushort)this.m_courserPosition1;
            this.m_realOsciData.CourserPosition2 = (uint)(ushort)this.m_courserPosition2;
            this.m_realOsciData.SourceAddress    = this.m_stationAddress;
            this.m_realOsciData.OsciParam.Mode   = this.Mode;
            this.m_realOsciData.SamplingRate     = this.SamplingRate;
            this.m_realOsciData.SamplingRateHz   = this.SamplingRateHz;
            this.m_realOsciData.OsciParam.TriggerMode = this.TriggerMode;
            this.m_realOsciData.TriggerPos       = this.m_triggerIndex;

            this.m_realOsciData.VoltageZoom              = this.VoltageZoom;
            this.m_realOsciData.VoltageTriggerValue      = this.VoltageTriggerValue;
            this.m_realOsciData.VoltageCursorsVisible    = this.VoltageCursorsVisible;
            this.m_realOsciData.VoltageCursor1Value      = this.VoltageCursor1Value;
            this.m_realOsciData.VoltageCursor2Value      = this.VoltageCursor2Value;
            this.m_realOsciData.VoltageScrollPosition    = this.VoltageScrollPosition;

            this.m_realOsciData.TotalTimeInterval    = this.TotalTimeInterval;
            this.m_realOsciData.TimeZoom             = this.TimeZoom;
            this.m_realOsciData.TimeTriggerPosition  = this.TimeTriggerValue;
            this.m_realOsciData.TimeCursorsVisible   = this.TimeCursorsVisible;
            this.m_realOsciData.TimeCursor1Position  = this.TimeCursor1Value;
            this.m_realOsciData.TimeCursor2Position  = this.TimeCursor2Value;
            this.m_realOsciData.TimeScrollPosition   = this.TimeScrollPosition;

            // m_header must be set before this call, because its Version is read here. Any version
            // other than "", "1.0" and "2.10" leaves the samples and NetworkBaudrate unset.
            switch (this.m_header.Version)
            {
                // An empty version string is handled the same way as "1.0".
                case "":
                case "1.0":
                    this.m_realOsciData.Data                      = this.GetOsciData(this.m_osciData);
                    // In these versions Baudrate holds an index into the wrapper's baud rate
                    // table, not a rate.
                    this.m_realOsciData.NetworkBaudrate           = this.GetBaudrateByIndex(this.Baudrate);
                    // This overrides the TriggerMode copied above. The address trigger takes its
                    // position from TriggerIndex and its device from StationAddress.
                    this.m_realOsciData.OsciParam.TriggerMode     = OsciTriggerMode.OTM_Address;
                    this.m_realOsciData.OsciParam.TriggerOpts.Address.TriggerPos = this.TriggerIndex;
                    this.m_realOsciData.OsciParam.TriggerOpts.Address.DevAddress = this.StationAddress;
                    break;

                case "2.10":
                    // A Mode other than OM_1Chan or OM_2Chan loads no samples.
                    switch (this.Mode)
                    {
                        case OsciMode.OM_1Chan:
                            this.m_realOsciData.Data = this.GetOsciData(this.m_osciData);
                            break;
                        case OsciMode.OM_2Chan:
                            // Dual-channel recordings keep each channel in its own property;
                            // OsciData is not read in this mode.
                            this.m_realOsciData.DataChan1 = this.GetOsciData(this.OsciDataChan1);
                            this.m_realOsciData.DataChan2 = this.GetOsciData(this.OsciDataChan2);
                            break;
                    }
                    this.m_realOsciData.NetworkBaudrate              = this.NetworkBaudrate;
                    // The value is scaled by 1000 and the fraction is cut off toward zero. For
                    // example, 1.5 becomes 1500 and 1.2345 becomes 1234.
                    this.m_realOsciData.OsciParam.TriggerOpts.Voltage.VoltLevel1         = (short)(this.VoltageTriggerValue * 1000);
                    break;
            }
            // Version is copied for every version, including ones the switch does not handle.
            this.m_realOsciData.Version = this.m_header.Version;

            return this.m_realOsciData;
        }

        /// <summary>
        /// Sets the wave data. Integer Array is converted to string
        /// </summary>
        /// <param name="waves">The wave which contains values as Integer Array.</param>
        public void SetOsciWavesData(List<short[]> waves)
        {
            // waves must hold at least one array, and two for OM_2Chan. Any other Mode leaves
            // the stored sample text unchanged. An OsciData already built by GetOsciData is not
            // rebuilt by this call.
            switch (this.Mode)
            {
                case OsciMode.OM_1Chan:
                    this.OsciDataLength = waves[0].Length;
                    this.OsciData       = this.SetWaveData(waves[0]);
                    break;
                case OsciMode.OM_2Chan:
                    // The recorded length is that of channel 1 only; channel 2 is not checked
                    // against it.
                    this.OsciDataLength = waves[0].Length;
                    this.OsciDataChan1  = this.SetWaveData(waves[0]);
                    this.OsciDataChan2  = this.SetWaveData(waves[1]);
                    break;
            }
        }

        private short[] GetOsciData(string osciDataStr)
        {
            // A null or empty string gives an empty array, never null.
            short[] oscidata = new short[0];
            if (!String.IsNullOrEmpty(osciDataStr))
            {
                // Each piece between semicolons becomes one sample, so the array has as many
                // entries as the split yields, empty pieces included.
                string[] tempOsciDataStr = osciDataStr.Split(new char[] { ';' });
                oscidata = new short[tempOsciDataStr.Length];
                for (int i = 0; i < tempOsciDataStr.Length; i++)
                {
                    int tempData;
                    // NumberStyles.HexNumber allows leading and trailing spaces, so " 00FF"
                    // parses. A piece that fails to parse (empty, not hex, or more than eight hex
                    // digits) leaves tempData at 0, so it becomes a zero sample rather than being
                    // dropped.
                    bool result = Int32.TryParse(tempOsciDataStr[i], NumberStyles.HexNumber, null, out tempData);
                    // The cast keeps only the low 16 bits. "FFFF" parses as 65535 and becomes -1,
                    // which matches how SetWaveData writes negative samples.
                    oscidata[i] = (short)tempData;
                }

            }
            return oscidata;
        }

        private string SetWaveData(short[] waveData)
        {
            StringBuilder sb = new StringBuilder();
            foreach (short number in waveData)
            {
                // X4 pads to at least four hex digits, and a short is written in its two-byte
                // form. So 10 is written as "000A" and -1 as "FFFF".
                sb.Append(String.Format(sb.Length > 0 ? "; {0:X4}" : "{0:X4}", number));
            }

            return sb.ToString();
        }

        private uint GetBaudrateByIndex(long index)
        {
            // Only indexes 0 to 14 are looked up. Any other index, including negatives, gives 0.
            if (index >= 0 && index < 15)
                return PBWrapper.Baudrate[index];
            return 0;
        }

    }

    #endregion
}
