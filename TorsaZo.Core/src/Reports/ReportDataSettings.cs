/*
 * Holds the inputs for one report or subreport. It uses one of two forms: a list of data source
 * descriptions with their ReportInfo, or a single named data source value. Each form also carries
 * a translation ResourceManager and its own list of nested subreport settings, so subreports can
 * form a tree.
 */
using System.Collections.Generic;
using System.Linq;
using TorsaZo.Resources;
using TorsaZo.Common.Resources;
using System.Resources;

namespace TorsaZo.Core.Reports
{
  public class ReportDataSettings
  {
    #region Members
    /// <summary>
    /// The first constructor replaces this list with its argument. The second constructor keeps the
    /// empty list, so DataSourceArray is empty for the name/value form.
    /// </summary>
    private List<DataSourceInfo> m_dataSourceList = new List<DataSourceInfo>();
    private string m_dataSourceName;
    private object m_dataSourceValue;
    private ReportInfo m_reportInfo; 
    private ResourceManager m_translationResManager;
    private List<ReportDataSettings> m_subreports;
    #endregion

    #region Constructors
    public ReportDataSettings(List<DataSourceInfo> dataSourceList, ReportInfo reportInfo, ResourceManager translationResManager)
    {
      m_dataSourceList = dataSourceList;
      m_reportInfo = reportInfo;
      m_translationResManager = translationResManager;
      m_subreports = new List<ReportDataSettings>();
    }

    /// <summary>
    /// In this form ReportInfo stays null, and DataSourceName and DataSourceValue carry the data
    /// instead.
    /// </summary>
    public ReportDataSettings(string dataSourceName, object dataSourceValue, ResourceManager translationResManager)
    {
      m_dataSourceName = dataSourceName;
      m_dataSourceValue = dataSourceValue;     
      m_translationResManager = translationResManager;
      m_subreports = new List<ReportDataSettings>();
    }
    #endregion

    public string DataSourceName
    {
      get
      {
        return m_dataSourceName;
      }
    }

    public object DataSourceValue
    {
      get
      {
        return m_dataSourceValue;
      }
    }

    /// <summary>
    /// ToArray returns a new array, so changing the returned array does not change these settings.
    /// </summary>
    public DataSourceInfo[] DataSourceArray
    {
      get
      {
        return m_dataSourceList.ToArray();
      }
    }

    public ReportInfo ReportInfo
    {
      get
      {
        return m_reportInfo;
      }
    }

    /// <summary>
    /// Returns a copy of the list; AddSubreportDataSettings is the only way to add to it.
    /// </summary>
    public ReportDataSettings[] Subreports
    {
      get
      {
        return m_subreports.ToArray();
      }
    }

    public ResourceManager TranslationResManager
    {
      get
      {
        return m_translationResManager;
      }
      set
      {
        m_translationResManager = value;
      }
    }

    public void AddSubreportDataSettings(ReportDataSettings reportDataSettings)
    {
      m_subreports.Add(reportDataSettings);
    }
  }
}
