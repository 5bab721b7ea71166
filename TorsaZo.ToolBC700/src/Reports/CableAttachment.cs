namespace TorsaZo.ToolBC700.Reports {
    using System.Collections.Generic;
    using TorsaZo.Core.Reports;
    using TorsaZo.ToolBC700.Resources;
    using TorsaZo.ToolBC700.Viewers;

    /// <summary>
    /// This calss makes the cabletest module to process the cable report to be passed as a attachment for the fault report
    /// </summary>
    public class CableAttachment : IAttachment
    {
        /// <summary>
        /// This constant CABLES_ATTACH_REPORT_DATASET contais the key to identify the report data to set the report data settings.
        /// </summary>
        private const string CABLES_ATTACH_REPORT_DATASET = "CablesAttachReportData";

        /// <summary>
        /// This CableAttachment is the class constructor. 
        /// </summary>
        public CableAttachment() { 
        }

        /// <summary>
        /// This GetReportSettings is a implementation of the interface.
        /// It returns a report data setting containing the cable test report.
        /// </summary>
        /// <param name="attachments">Parameter attachments is a list of attachments no be processed.</param>
        /// <returns>It returns a report data setting containing the cable test report.</returns>
        public ReportDataSettings GetReportSettings(List<AttachmentInfo> attachments)
        {
            // Collects one row per selected attachment that has cable data; it stays empty when
            // nothing is selected.
            List<CablesAttachReportData> attachmentsCabledata = new List<CablesAttachReportData>();

            CableViewerControl cableViewerControl = new CableViewerControl();
            // A freshly constructed object is never null, so this block always runs.
            if (cableViewerControl != null)
            {
                int position = 1;
                CablesReportData cableReportData;
                foreach (AttachmentInfo attachment in attachments) {
                    if (attachment.IsSelected)
                    {
                        // Each selected attachment is looked up through this control; a null
                        // result means no cable data is available for it and no row is added.
                        cableReportData = cableViewerControl.GetCableReportData(attachment);
                        if (cableReportData != null) {
                            // Position counts every selected attachment, so rows keep their
                            // selection order even when a selected attachment has no cable data
                            // and is left out.
                            attachmentsCabledata.Add(new CablesAttachReportData(position, attachment, cableReportData));
                        }
                        // Incremented outside the null check on purpose: a skipped attachment
                        // still uses up its number, so the numbers in the report can have gaps.
                        position++;
                    }
                }
            }

            // The dataset name must match the one the report definition uses, or the report gets
            // no rows; an empty array still yields a valid, empty dataset.
            return new ReportDataSettings(
                CABLES_ATTACH_REPORT_DATASET, 
                attachmentsCabledata.ToArray(), 
                Translation.ResourceManager);
        }
    }

    /// <summary>
    /// This class CablesAttachReportData make the connection betwen the Report designer variables to the acctual data.
    /// </summary>
    public class CablesAttachReportData {
        /// <summary>
        /// Member variable m_position is used as a reference to check the possition of the cable
        /// in a list or collection of cables.
        /// </summary>
        private int m_position;
        /// <summary>
        /// Member variable m_attachmentInfo is used as a reference to get all attachament data.
        /// </summary>
        private AttachmentInfo m_attachmentInfo;
        /// <summary>
        /// Member variable m_cableReportData is used as a reference to get all relevant data related to
        /// testing the cable.
        /// </summary>
        private CablesReportData m_cableReportData;

        /// <summary>
        /// This CablesAttachReportData is the class constructor
        /// </summary>
        public CablesAttachReportData(int position, AttachmentInfo attachmentInfo, CablesReportData cableReportData) {
            // Either reference may be null; every property below then falls back to placeholder
            // text instead of throwing.
            m_position = position;
            m_attachmentInfo = attachmentInfo;
            m_cableReportData = cableReportData;
        }

        public int Position {
            get {
                return m_position;
            }
        }

        public string Name { 
            get {
                if (m_attachmentInfo != null)
                {
                    return m_attachmentInfo.Name;
                }
                else return "-";
            }
        }

        public string SegmentName {
            get {
                if (m_cableReportData != null)
                {
                    return m_cableReportData.SegmentName;
                }
                else return "-";
            }
        }

        public string OpenStatus { 
            get {
                if (m_cableReportData != null)
                {
                    return m_cableReportData.OpenStatus;
                }
                else return "-";
            }
        }

        /// <summary>
        /// The placeholder keeps the unit so the report column reads the same whether or not the
        /// cable was measured.
        /// </summary>
        public string Length { 
            get {
                if (m_cableReportData != null)
                {
                    return m_cableReportData.Length;
                }
                else return "- m";
            }
        }

        /// <summary>
        /// As with Length, the unit text stays in the placeholder so the column keeps its layout.
        /// </summary>
        public string Impedance { 
            get {
                if (m_cableReportData != null)
                {
                    return m_cableReportData.Impedance;
                }
                else return "- ohm (aprox.)";
            }
        }

        public string OpenCableNote
        {
            get
            {
                if (m_cableReportData != null)
                {
                    return m_cableReportData.OpenCableNote;
                }
                else return "-";
            }
        }

        public string Distance { 
            get {
                if (m_cableReportData != null)
                {
                    return m_cableReportData.Distance;
                }
                else return "- m";
            }
        }

        /// <summary>
        /// The placeholder follows the date layout so the report column stays aligned.
        /// </summary>
        public string StartDate { 
            get {
                if (m_cableReportData != null)
                {
                    return m_cableReportData.StartDate;
                }
                else return "--/--/----";
            }
        }

        /// <summary>
        /// The placeholder here also has a date-like layout, not a time layout.
        /// </summary>
        public string StartTime { 
            get {
                if (m_cableReportData != null)
                {
                    return m_cableReportData.StartTime;
                }
                else return "--/--/--";
            }
        }

        public string TermStatus { 
            get {
                // An untested cable shows the translated "not tested" text rather than a dash, so
                // the report states the cable status outright.
                if (m_cableReportData != null)
                {
                    return m_cableReportData.TermStatus;
                }
                else return Translation.CTResvwNotTested;
            }
        }

        public string TermCableNote {
            get {
                if (m_cableReportData != null)
                {
                    return m_cableReportData.TermCableNote;
                }
                else return "-";
            }
        }
    }
}
