/*
 * Builds ReportDataSettings from a list of AttachmentInfo entries supplied by the caller.
 */
using System.Collections.Generic;

namespace TorsaZo.Core.Reports
{
    public interface IAttachment
    {
        ReportDataSettings GetReportSettings(List<AttachmentInfo> attachments);
    }
}
