/*
 * Holds one measuring point's data for a paged signal-level report: page numbers, the point's
 * information, the ID of the selected point and a signal-level image. The constructor stores all
 * values as given and every property reads them back, so ID, Designation, Location and
 * IsQualityMeasured need a non-null MeasuringPointInformation.
 */
using TorsaZo.Core.Recorder;

namespace TorsaZo.ToolBC700.Reports
{
	public class SignalLevelDataMesPoints
	{
        private int m_page;
        private int m_totalPages;
        private MeasuringPointInformation m_mesPointInfo;
        private ushort m_selectedID;
        private byte[] m_signalLevelImg;

		/// <summary>
		/// The private parameterless constructor means the class can only be created with all
		/// values supplied.
		/// </summary>
		private SignalLevelDataMesPoints() {}

        public SignalLevelDataMesPoints(int page, int totalPages,
            MeasuringPointInformation mesPointInfo, ushort selectedID, byte[] signalLevelImg)
        {
            m_page = page;
            m_totalPages = totalPages;
            m_mesPointInfo = mesPointInfo;
            m_selectedID = selectedID;
            m_signalLevelImg = signalLevelImg;
        }

        public bool IsQualityMeasured
        {
            get
            {
                // Returns true at the first flag marked as quality; an empty FlagsArray gives
                // false.
                foreach (PBT3MeasurementFlags flag in m_mesPointInfo.TakenMeasurements.FlagsArray)
                {
                    if (flag.IsQuality)
                    {
                        return true;
                    }
                }
                return false;
            }
        }

        public int Page
        {
            get { return m_page; }
        }

        public int TotalPages
        {
            get { return m_totalPages; }
        }

        public ushort ID
        {
            get { return m_mesPointInfo.Id; }
        }

        public ushort SelectedID
        {
            get { return m_selectedID; }
        }

        public string Designation
        {
            get { return m_mesPointInfo.Designation; }
        }

        public string Location
        {
            get
            {
                if (m_mesPointInfo.Location.HasValue)
                {
                    // 65535 is shown as "---", the same as a missing value.
                    return (m_mesPointInfo.Location.Value == 65535) ? "---" : m_mesPointInfo.Location.Value.ToString();
                }
                return "---";
            }
        }

        public byte[] SignalLevelImg
        {
            get { return m_signalLevelImg; }
        }
	}
}
