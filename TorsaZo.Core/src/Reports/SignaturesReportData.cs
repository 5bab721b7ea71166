/*
 * Carries what the signatures and remarks part of a report shows. It takes one of two forms:
 * screen options with tester and customer names, or a single remark with its number and message.
 * Visibility flags and names are returned only in the screen-options form. In the remark form
 * every flag is false and every name is an empty string.
 */
using TorsaZo.Configuration.Definitions;

namespace TorsaZo.Core.Reports
{
  public class SignaturesReportData
  {
    #region members
    /// <summary>
    /// Starts as an empty string, so the screen-options form returns "" for RemarkNumber, while
    /// RemarkMsg stays null.
    /// </summary>
    private string m_remarkNumber = string.Empty;
    private string m_remarkMsg;
    private CommonScreenOptions m_screenOptions;
    private string m_testerName;
    private string m_testerFirma;
    private string m_customerFirma;

    #endregion

    #region ctors
    public SignaturesReportData(CommonScreenOptions screenOptions, string testerName, string testerFirma, string customerFirma)
    {
      m_screenOptions = screenOptions;
      m_testerName = testerName;
      m_testerFirma = testerFirma;
      m_customerFirma = customerFirma;
    }

    public SignaturesReportData(string remarkNumber, string remarkMsg)
    {
      m_remarkNumber = remarkNumber;
      m_remarkMsg = remarkMsg;
    }
    #endregion

    /// <summary>
    /// All three visibility flags return false when no screen options were given; otherwise they
    /// return the matching option.
    /// </summary>
    public bool IsVisibleRemarks
    {
      get
      {
        if (m_screenOptions != null)
        {
          return m_screenOptions.Remarks;
        }

        return false;
      }
    }

    public bool IsVisibleConclusions
    {
      get
      {
        if (m_screenOptions != null)
        {
          return m_screenOptions.Conclusions;
        }

        return false;
      }
    }

    public bool IsVisibleSignatures
    {
      get
      {
        if (m_screenOptions != null)
        {
          return m_screenOptions.Signatures;
        }

        return false;
      }
    }

    public string RemarkNumber
    {
      get
      {
        return m_remarkNumber;
      }
    }

    public string RemarkMsg
    {
      get
      {
        return m_remarkMsg;
      }
    }

    /// <summary>
    /// In the remark form this returns "" even though the field is null. In the screen-options form
    /// a null name passed in is returned as null.
    /// </summary>
    public string TesterName
    {
      get
      {
        if (m_screenOptions != null)
        {
          return m_testerName;
        }
        return string.Empty;
      }
    }

    public string TesterFirma
    {
      get
      {
        if (m_screenOptions != null)
        {
          return m_testerFirma;
        }
        return string.Empty;
      }
    }

    public string CustomerFirma
    {
      get
      {
        if (m_screenOptions != null)
        {
          return m_customerFirma;
        }
        return string.Empty;
      }
    }
  }
}
