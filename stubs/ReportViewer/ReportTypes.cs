// Stand-in for Microsoft.Reporting.WinForms (Microsoft's WinForms ReportViewer): the data sources,
// parameters, rendering extensions, enums, events and event args that TorsaZo calls. Plain
// replacement, written from TorsaZo's callers; it renders reports as text.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;

namespace Microsoft.Reporting.WinForms
{
    /// <summary>
    /// A named set of rows (any IEnumerable) that fills the report's data set of the same name.
    /// </summary>
    public class ReportDataSource
    {
        public String Name { get; set; }

        public Object Value { get; set; }
    }

    public class ReportDataSourceCollection : Collection<ReportDataSource>
    {
        /// <summary>
        /// The first data source of that name, or null. A subreport handler may have added null
        /// for a name the report was not given.
        /// </summary>
        public ReportDataSource this[String name]
        {
            get
            {
                foreach (ReportDataSource dataSource in this)
                {
                    if (dataSource != null && String.Equals(dataSource.Name, name, StringComparison.OrdinalIgnoreCase))
                    {
                        return dataSource;
                    }
                }

                return null;
            }
        }
    }

    /// <summary>
    /// A value given for one of the parameters that the report definition declares.
    /// </summary>
    public class ReportParameter
    {
        public ReportParameter(String name, String value)
        {
            Name = name;
            Values = new List<String> { value };
        }

        public String Name { get; private set; }

        internal IList<String> Values { get; private set; }
    }

    /// <summary>
    /// A parameter that the report definition declares, with its current values.
    /// </summary>
    public class ReportParameterInfo
    {
        internal ReportParameterInfo(String name, IList<String> values)
        {
            Name = name;
            Values = values;
        }

        public String Name { get; private set; }

        public IList<String> Values { get; private set; }
    }

    public class ReportParameterInfoCollection : ReadOnlyCollection<ReportParameterInfo>
    {
        internal ReportParameterInfoCollection(IList<ReportParameterInfo> parameters) : base(parameters)
        {
        }

        /// <summary>
        /// The parameter of that name, or null when the report declares none.
        /// </summary>
        public ReportParameterInfo this[String name]
        {
            get
            {
                foreach (ReportParameterInfo parameter in this)
                {
                    if (String.Equals(parameter.Name, name, StringComparison.OrdinalIgnoreCase))
                    {
                        return parameter;
                    }
                }

                return null;
            }
        }
    }

    /// <summary>
    /// An export format. The viewer lists only the visible ones in its export menu.
    /// </summary>
    public sealed class RenderingExtension
    {
        private bool m_isVisible = true;

        internal RenderingExtension(String name, String fileNameExtension)
        {
            Name = name;
            FileNameExtension = fileNameExtension;
        }

        public String Name { get; private set; }

        internal String FileNameExtension { get; private set; }

        internal bool IsVisible
        {
            get { return m_isVisible; }
        }
    }

    /// <summary>
    /// A rendering warning; the plain renderer gives none.
    /// </summary>
    public sealed class Warning
    {
    }

    public enum ZoomMode
    {
        FullPage,
        PageWidth
    }

    public enum DisplayMode
    {
        Normal,
        PrintLayout
    }

    /// <summary>
    /// Texts the viewer shows; TorsaZo hands in its translated ones.
    /// </summary>
    public interface IReportViewerMessages
    {
        String ExportButtonToolTip { get; }
    }

    public class ReportExportEventArgs : CancelEventArgs
    {
        internal ReportExportEventArgs(RenderingExtension extension, String deviceInfo)
        {
            Extension = extension;
            DeviceInfo = deviceInfo;
        }

        public RenderingExtension Extension { get; private set; }

        public String DeviceInfo { get; private set; }
    }

    public delegate void ExportEventHandler(Object sender, ReportExportEventArgs e);

    public class RenderingCompleteEventArgs : EventArgs
    {
    }

    public delegate void RenderingCompleteEventHandler(Object sender, RenderingCompleteEventArgs e);

    /// <summary>
    /// Raised for each subreport: the handler adds to DataSources the rows for the data sets named
    /// in DataSourceNames.
    /// </summary>
    public class SubreportProcessingEventArgs : EventArgs
    {
        internal SubreportProcessingEventArgs(IList<String> dataSourceNames)
        {
            DataSourceNames = dataSourceNames;
            DataSources = new ReportDataSourceCollection();
        }

        public IList<String> DataSourceNames { get; private set; }

        public ReportDataSourceCollection DataSources { get; private set; }
    }

    public delegate void SubreportProcessingEventHandler(Object sender, SubreportProcessingEventArgs e);
}
