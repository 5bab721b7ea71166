/*
 * Carries one selected attachment into the attachments report as its position number, plus the
 * name and comment read from the wrapped AttachmentInfo each time a property is read.
 */
namespace TorsaZo.ToolBC600.Reports
{
    using TorsaZo.Core.Reports;

    public class AttachmentsReportData
    {
        private int m_position;
        private AttachmentInfo m_attachmentInfo;

        public AttachmentsReportData(int position,AttachmentInfo attachmentInfo)
        {
            m_position = position;
            m_attachmentInfo = attachmentInfo;
        }
        
        public int Position
        {
            get { return m_position; }
        }

        public string Name
        {
            get { return m_attachmentInfo.Name; }
        }

        public string Comment
        {
            get { return m_attachmentInfo.Comment; }
        }
    }
}
