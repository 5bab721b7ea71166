/*
 * Holds the summary figures of a recording as named rows, each of which can be tied to a
 * DataGridView row so that assigning a value updates the grid cell at once. OverviewData carries
 * three status fields and a set of RowInfo rows, each created eagerly with a fixed name. Once
 * SetActiveRow attaches a grid row, the Value setter writes into the row's second cell, swapping
 * sentinel numbers for the NotMeasured or NotDetected text, and ResetColor paints that cell red
 * and bold or black and regular. Before a row is attached, setting values or colours changes only
 * the stored fields.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using TorsaZo.Resources;

namespace TorsaZo.Core.Recorder
{
    public class OverviewData
    {
        /// <summary>
        /// The three status values are plain fields with no grid row behind them, so setting them
        /// changes nothing on screen by itself.
        /// </summary>
        private NetworkStatus m_networkStatus;
        private DEVICE_COLOURS m_protocolStatus;
        private DEVICE_COLOURS m_physicalStatus;

        public NetworkStatus NetworkStatus { get { return m_networkStatus; } set { m_networkStatus = value; } }
        public DEVICE_COLOURS ProtocolStatus { get { return m_protocolStatus; } set { m_protocolStatus = value; } }
        public DEVICE_COLOURS PhysicalStatus { get { return m_physicalStatus; } set { m_physicalStatus = value; } }
        /// <summary>
        /// Each setter swaps the whole RowInfo; a replacement has no grid row until SetActiveRow is
        /// called on it, so later values would no longer reach the grid.
        /// </summary>
        public RowInfo<string> Measured { get { return m_measured; } set { m_measured = value; } }
        public RowInfo<string> Status { get { return m_status; } set { m_status = value; } }
        public RowInfo<string> Date { get { return m_date; } set { m_date = value; } }
        public RowInfo<string> StartTime { get { return m_startTime; } set { m_startTime = value; } }
        public RowInfo<string> Duration { get { return m_duration; } set { m_duration = value; } }
        public RowInfo<string> Baudrate { get { return m_baudrate; } set { m_baudrate = value; } }
        public RowInfo<Int32> TotalNumberOfMasters { get { return m_totalNumberOfMasters; } set { m_totalNumberOfMasters = value; } }
        public RowInfo<Int32> TotalNumberOfSlaves { get { return m_totalNumberOfSlaves; } set { m_totalNumberOfSlaves = value; } }
        public RowInfo<Int32> SlavesNotResponding { get { return m_slavesNotResponding; } set { m_slavesNotResponding = value; } }
        public RowInfo<Int32> StationsNotInDPCycle { get { return m_stationsNotInDPCycle; } set { m_stationsNotInDPCycle = value; } }
        public RowInfo<UInt16> SlavesWithConfigParamErr { get { return m_slavesWithConfigParamErr; } set { m_slavesWithConfigParamErr = value; } }
        public RowInfo<UInt32> FrameErrorCounter { get { return m_frameErrorCounter; } set { m_frameErrorCounter = value; } }
        public RowInfo<UInt32> RestartCounter { get { return m_restartCounter; } set { m_restartCounter = value; } }
        public RowInfo<UInt32> RetryCounter { get { return m_retryCounter; } set { m_retryCounter = value; } }
        public RowInfo<UInt32> DiagCounter { get { return m_diagCounter; } set { m_diagCounter = value; } }
        public RowInfo<string> MinQualityValue { get { return m_minQualityValue; } set { m_minQualityValue = value; } }
        public RowInfo<string> AverageQualityValue { get { return m_averageQualityValue; } set { m_averageQualityValue = value; } }
        public RowInfo<string> MaxQualityValue { get { return m_maxQualityValue; } set { m_maxQualityValue = value; } }
        public RowInfo<UInt16> NumThreshold { get { return m_numThreshold; } set { m_numThreshold = value; } }
        public RowInfo<string> NumBellowThresholds { get { return m_numBellowThresholds; } set { m_numBellowThresholds = value; } }
        public RowInfo<UInt16> StationsInTimeout { get { return m_stationsInTimeout; } set { m_stationsInTimeout = value; } }
        public RowInfo<string> TopologyMesTime { get { return m_topologyMesTime; } set { m_topologyMesTime = value; } }
        
        /// <summary>
        /// Every row starts with its fixed name, the default value of its type and no grid row.
        /// </summary>
        private RowInfo<string> m_measured = new RowInfo<string>("OvervwMeasuredRow");
        private RowInfo<string> m_status = new RowInfo<string>("OvervwStatusRow");
        private RowInfo<string> m_date = new RowInfo<string>("OvervwDateRow");
        private RowInfo<string> m_startTime = new RowInfo<string>("OvervwStartTimeRow");
        private RowInfo<string> m_duration = new RowInfo<string>("OvervwDurationRow");
        private RowInfo<string> m_baudrate = new RowInfo<string>("OvervwBaudrateRow");
        private RowInfo<Int32> m_totalNumberOfMasters = new RowInfo<Int32>("OvervwTotalNumberOfMastersRow");
        private RowInfo<Int32> m_totalNumberOfSlaves = new RowInfo<Int32>("OvervwTotalNumberOfSlavesRow");
        private RowInfo<Int32> m_slavesNotResponding = new RowInfo<Int32>("OvervwSlavesNotRespondingRow");
        private RowInfo<UInt16> m_slavesWithConfigParamErr = new RowInfo<UInt16>("OvervwSlavesWithConfigParamErr");
        private RowInfo<Int32> m_stationsNotInDPCycle = new RowInfo<Int32>("OvervwStationsNotInDPCycleRow");
        private RowInfo<UInt32> m_frameErrorCounter = new RowInfo<UInt32>("OvervwFrameErrorCounterRow");
        private RowInfo<UInt32> m_restartCounter = new RowInfo<UInt32>("OvervwRestartCounterRow");
        private RowInfo<UInt32> m_retryCounter = new RowInfo<UInt32>("OvervwRetryCounterRow");
        private RowInfo<UInt32> m_diagCounter = new RowInfo<UInt32>("OvervwDiagCounterRow");
        private RowInfo<string> m_minQualityValue = new RowInfo<string>("OvervwMinQualityValueRow");
        private RowInfo<string> m_averageQualityValue = new RowInfo<string>("OvervwAverageQualityValueRow");
        private RowInfo<string> m_maxQualityValue = new RowInfo<string>("OvervwMaxQualityValueRow");
        private RowInfo<UInt16> m_numThreshold = new RowInfo<UInt16>("OvervwNumThresholdsRow");
        private RowInfo<string> m_numBellowThresholds = new RowInfo<string>("OvervwNumBellowThresholdsRow");
        private RowInfo<UInt16> m_stationsInTimeout = new RowInfo<UInt16>("OvervwStationsInTimeoutRow");
        private RowInfo<string> m_topologyMesTime = new RowInfo<string>("OvervwTopologyMesTimeRow");

        /// <summary>
        /// Pairs a named value with an optional grid row; column index 1 of that row receives the
        /// displayed value and the colour.
        /// </summary>
        public class RowInfo<T>
        {
            private string m_name;
            private T m_value;
            private DataGridViewRow m_row;
            private Color m_color;

            /// <summary>
            /// Being private, this keeps every instance created outside the class tied to a name.
            /// </summary>
            private RowInfo()
            {
            }

            public RowInfo(string name)
            {
                m_name = name;
            }

            /// <summary>
            /// Sets the field directly, not through Value, so no grid cell is touched here.
            /// </summary>
            public RowInfo(string name, T value)
                : this(name)
            {
                m_value = value;
            }

            public string Name { get { return m_name; } }

            public T Value
            {
                get { return m_value; }
                set 
                {
                    // The field is stored before any grid work, so Value reads back the raw number
                    // even when the cell shows a text instead.
                    m_value = value;
                    if (m_row != null)
                    {
                        // A string equal to the NotMeasured text is shown as is and forced black
                        // and regular; any other string fails every numeric type test below and is
                        // written unchanged.
                        if (m_value is string && value.ToString() == Translation.NotMeasured)
                        {
                            m_row.Cells[1].Value = value;
                            ResetColor(false);
                        }
                        else
                        {
                            // Sentinels for "not measured": an Int32 of -1, a UInt32 or a UInt16
                            // equal to 65535. For example, setting a UInt16 row to 65535 shows the
                            // NotMeasured text in black, while Value still returns 65535.
                            if ((m_value is int && Convert.ToInt32(value) == -1)
                                || (m_value is uint && Convert.ToUInt32(value) == UInt16.MaxValue)
                                || (m_value is ushort && Convert.ToUInt16(value) == UInt16.MaxValue))
                            {
                                m_row.Cells[1].Value = Translation.NotMeasured;
                                ResetColor(false);
                            }
                            else if ((m_value is ushort && Convert.ToUInt16(value) == UInt16.MaxValue - 1))
                            {
                                m_row.Cells[1].Value = Translation.NotDetected;
                                ResetColor(false);
                            }
                            else
                            {
                                // Ordinary values are written without touching the colour;
                                // ResetColor is what updates it.
                                m_row.Cells[1].Value = value;
                            }
                        }
                    }
                }
            }

            public Color Color { get { return m_color; } }

            /// <summary>
            /// Replaces any earlier row; passing null detaches the grid so later updates touch only
            /// the fields.
            /// </summary>
            public void SetActiveRow(DataGridViewRow row) { m_row = row; }
            
            public void ResetColor()
            {
                // Colour comes from the sign of the hash code. For Int32 and UInt16 the hash
                // equals the value, so a count of 3 turns red and 0 stays black; for Int32 the -1
                // sentinel gives black.
                m_color = m_value.GetHashCode() > 0 ? Color.Red : Color.Black;
                if (m_row != null)
                {
                    m_row.Cells[1].Style.ForeColor = m_color;
                    // A new Font is built on each call from the row's own font, so only the style
                    // changes between bold and regular; RowFont reads m_row, which is why it sits
                    // inside the null check.
                    m_row.Cells[1].Style.Font = m_color == Color.Red ? new Font(RowFont, FontStyle.Bold) : new Font(RowFont, FontStyle.Regular);
                }
            }

            public void ResetColor(bool bReset)
            {
                // True gives red and bold, false black and regular, whatever the stored value is.
                m_color = bReset ? Color.Red : Color.Black;
                if (m_row != null)
                {
                    m_row.Cells[1].Style.ForeColor = m_color;
                    m_row.Cells[1].Style.Font = m_color == Color.Red ? new Font(RowFont, FontStyle.Bold) : new Font(RowFont, FontStyle.Regular);
                }
            }

            // Mono's inherited row style carries no font; the grid's is the one it inherits.
            private Font RowFont { get { return m_row.InheritedStyle.Font ?? m_row.DataGridView.Font; } }
        }
    }
}
