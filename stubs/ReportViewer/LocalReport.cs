// Stand-in for Microsoft.Reporting.WinForms.LocalReport (Microsoft's WinForms ReportViewer): a
// plain renderer. It reads the .rdlc report definition for its parameters, data sets and
// subreports, and renders them as text: each parameter with its value, then each data set's rows
// (the public properties of each row), subreports in their turn. Every export format gets that
// same text.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Xml.Linq;

namespace Microsoft.Reporting.WinForms
{
    public class LocalReport
    {
        #region Member variables
        private readonly ReportDataSourceCollection m_dataSources = new ReportDataSourceCollection();
        private readonly Dictionary<String, IList<String>> m_parameterValues = new Dictionary<String, IList<String>>(StringComparer.OrdinalIgnoreCase);
        private readonly RenderingExtension[] m_renderingExtensions =
        {
            new RenderingExtension("Excel", "xls"),
            new RenderingExtension("PDF", "pdf"),
            new RenderingExtension("Word", "doc")
        };
        private String m_reportPath;
        private String m_displayName;
        #endregion

        internal LocalReport()
        {
        }

        #region Public members
        public event SubreportProcessingEventHandler SubreportProcessing;

        /// <summary>
        /// Kept for the caller; the text renderer shows image paths as text.
        /// </summary>
        public bool EnableExternalImages { get; set; }

        /// <summary>
        /// Embedded report definitions are not supported; only ReportPath is rendered.
        /// </summary>
        public String ReportEmbeddedResource { get; set; }

        /// <summary>
        /// The .rdlc file. Setting it drops the parameter values given for the previous one.
        /// </summary>
        public String ReportPath
        {
            get { return m_reportPath; }
            set
            {
                m_reportPath = value;
                m_parameterValues.Clear();
            }
        }

        public String DisplayName
        {
            get { return m_displayName ?? Path.GetFileNameWithoutExtension(m_reportPath ?? String.Empty); }
            set { m_displayName = value; }
        }

        public ReportDataSourceCollection DataSources
        {
            get { return m_dataSources; }
        }

        public ReportParameterInfoCollection GetParameters()
        {
            var parameters = new List<ReportParameterInfo>();
            foreach (XElement parameter in Descendants(LoadDefinition(m_reportPath), "ReportParameter"))
            {
                String name = (String)parameter.Attribute("Name");
                IList<String> values;
                if (!m_parameterValues.TryGetValue(name, out values))
                {
                    values = Descendants(parameter, "Value").Select(v => v.Value).ToList();
                }

                parameters.Add(new ReportParameterInfo(name, values));
            }

            return new ReportParameterInfoCollection(parameters);
        }

        /// <summary>
        /// Sets the values of parameters that the report declares; a name it does not declare is
        /// refused.
        /// </summary>
        public void SetParameters(IEnumerable<ReportParameter> parameters)
        {
            ReportParameterInfoCollection declared = GetParameters();
            foreach (ReportParameter parameter in parameters)
            {
                if (declared[parameter.Name] == null)
                {
                    throw new ArgumentException(String.Format("The report '{0}' declares no parameter '{1}'.", m_reportPath, parameter.Name));
                }

                m_parameterValues[parameter.Name] = new List<String>(parameter.Values);
            }
        }

        public RenderingExtension[] ListRenderingExtensions()
        {
            return m_renderingExtensions;
        }

        /// <summary>
        /// Renders the report in the named format: the report's text, UTF-8 encoded.
        /// </summary>
        public byte[] Render(String format, String deviceInfo, out String mimeType, out String encoding,
            out String fileNameExtension, out String[] streams, out Warning[] warnings)
        {
            RenderingExtension extension = m_renderingExtensions.FirstOrDefault(re => String.Equals(re.Name, format, StringComparison.OrdinalIgnoreCase));
            if (extension == null)
            {
                throw new ArgumentException(String.Format("The rendering format '{0}' is not supported.", format));
            }

            mimeType = "text/plain";
            encoding = Encoding.UTF8.WebName;
            fileNameExtension = extension.FileNameExtension;
            streams = new String[0];
            warnings = new Warning[0];
            return Encoding.UTF8.GetBytes(RenderText());
        }
        #endregion

        #region Rendering
        internal void Reset()
        {
            ReportPath = null;
            m_displayName = null;
            EnableExternalImages = false;
            m_dataSources.Clear();
        }

        /// <summary>
        /// The report as text: title, parameters, then the rows of each data set and subreport.
        /// </summary>
        internal String RenderText()
        {
            XElement report = LoadDefinition(m_reportPath);
            var text = new StringBuilder();
            text.AppendLine(DisplayName);
            text.AppendLine();

            foreach (ReportParameterInfo parameter in GetParameters())
            {
                text.AppendLine(String.Format("{0}: {1}", parameter.Name, String.Join(", ", parameter.Values)));
            }

            foreach (String dataSetName in DataSetNames(report))
            {
                AppendRows(text, dataSetName, m_dataSources[dataSetName]);
            }

            foreach (XElement subreport in Descendants(report, "Subreport"))
            {
                String reportName = Descendants(subreport, "ReportName").First().Value;
                String subreportPath = Path.Combine(Path.GetDirectoryName(m_reportPath), reportName + ".rdlc");
                var e = new SubreportProcessingEventArgs(DataSetNames(LoadDefinition(subreportPath)).ToList());
                if (SubreportProcessing != null)
                {
                    SubreportProcessing(this, e);
                }

                foreach (String dataSetName in e.DataSourceNames)
                {
                    AppendRows(text, dataSetName, e.DataSources[dataSetName]);
                }
            }

            return text.ToString();
        }

        /// <summary>
        /// The data set's name, then a line of column names and a line for each row; a data set
        /// whose data source was not supplied says so.
        /// </summary>
        private static void AppendRows(StringBuilder text, String dataSetName, ReportDataSource dataSource)
        {
            text.AppendLine().AppendLine(dataSetName);
            if (dataSource == null)
            {
                text.AppendLine("(no data source was supplied)");
                return;
            }

            Object value = dataSource.Value;
            IEnumerable rows = value is IEnumerable && !(value is String) ? (IEnumerable)value : new[] { value };
            bool header = true;
            foreach (Object row in rows)
            {
                if (row == null || row is String || row.GetType().IsPrimitive)
                {
                    text.AppendLine(FormatValue(row));
                    continue;
                }

                PropertyInfo[] properties = row.GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance)
                    .Where(p => p.CanRead && p.GetIndexParameters().Length == 0).ToArray();
                if (header)
                {
                    text.AppendLine(String.Join("\t", properties.Select(p => p.Name)));
                    header = false;
                }

                text.AppendLine(String.Join("\t", properties.Select(p => FormatValue(GetValue(p, row)))));
            }
        }

        private static Object GetValue(PropertyInfo property, Object row)
        {
            try
            {
                return property.GetValue(row, null);
            }
            catch (TargetInvocationException)
            {
                // As the report shows an expression that fails.
                return "#Error";
            }
        }

        private static String FormatValue(Object value)
        {
            byte[] bytes = value as byte[];
            if (bytes != null)
            {
                return String.Format("({0} bytes)", bytes.Length);
            }

            return Convert.ToString(value, CultureInfo.CurrentCulture);
        }

        private static XElement LoadDefinition(String reportPath)
        {
            if (String.IsNullOrEmpty(reportPath))
            {
                throw new InvalidOperationException("The report definition has not been specified.");
            }

            return XDocument.Load(reportPath).Root;
        }

        private static IEnumerable<String> DataSetNames(XElement report)
        {
            return Descendants(report, "DataSet").Select(d => (String)d.Attribute("Name"));
        }

        /// <summary>
        /// Elements by local name, whichever RDL schema version the file names.
        /// </summary>
        private static IEnumerable<XElement> Descendants(XElement element, String localName)
        {
            return element.Descendants().Where(d => d.Name.LocalName == localName);
        }
        #endregion
    }
}
