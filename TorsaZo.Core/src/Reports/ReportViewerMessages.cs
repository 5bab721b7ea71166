/*
 * Every visible viewer string is read from the Translation class each time the viewer asks for it,
 * so this class stores no text of its own. Resource keys use the RptVwr prefix, end in Tlt for
 * tooltips and Txt for button or menu text, and keep the plain message name otherwise. Prompts for
 * credentials, parameters, boolean and null values, progress and the view-report button return an
 * empty string instead of a resource lookup.
 */
namespace TorsaZo.Core.Reports
{
  /// <summary>
  /// This class implements the Reporting IReportViewerMessages interface
  /// in order to provide messages to the ReportViewer controls. The
  /// messages are culture-specific.
  /// </summary>
  public class ReportViewerMessages : Microsoft.Reporting.WinForms.IReportViewerMessages
  {
    /// <summary>
    /// Back navigation has two entries, the toolbar tooltip and the menu item text, each with its
    /// own key. The same tooltip/menu pairing is used for document map, export, page setup, print
    /// layout, print, refresh, stop and zoom.
    /// </summary>
    public string BackButtonToolTip
    {
      get
      {
        return TorsaZo.Resources.Translation.RptVwrBackButtonTlt;
      }
    }

    public string BackMenuItemText
    {
      get
      {
        return TorsaZo.Resources.Translation.RptVwrBackMenuItemTxt;
      }
    }

    /// <summary>
    /// Returns an empty string rather than a translated value, so there is no resource key for
    /// credential changing.
    /// </summary>
    public string ChangeCredentialsText
    {
      get
      {
        return "";
      }
    }

    public string CurrentPageTextBoxToolTip
    {
      get
      {
        return TorsaZo.Resources.Translation.RptVwrCurrentPageTlt;
      }
    }

    public string DocumentMapButtonToolTip
    {
      get
      {
        return TorsaZo.Resources.Translation.RptVwrDocumentMapTlt;
      }
    }

    public string DocumentMapMenuItemText
    {
      get
      {
        return TorsaZo.Resources.Translation.RptVwrDocumentMapMenuItemTxt;
      }
    }

    public string ExportButtonToolTip
    {
      get
      {
        return TorsaZo.Resources.Translation.RptVwrExportButtonTlt;
      }
    }

    public string ExportMenuItemText
    {
      get
      {
        return TorsaZo.Resources.Translation.RptVwrExportMenuItemTxt;
      }
    }

    /// <summary>
    /// FalseValueText, TrueValueText and NullValueText all return an empty string, so no
    /// translation exists for boolean or null values.
    /// </summary>
    public string FalseValueText
    {
      get
      {
        return "";
      }
    }

    /// <summary>
    /// The find feature uses four translated keys, text and tooltip for both Find and Find Next.
    /// NoMoreMatches and TextNotFound supply its result messages.
    /// </summary>
    public string FindButtonText
    {
      get
      {
        return TorsaZo.Resources.Translation.RptVwrFindButtonTxt;
      }
    }

    public string FindButtonToolTip
    {
      get
      {
        return TorsaZo.Resources.Translation.RptVwrFindButtonTlt;
      }
    }

    public string FindNextButtonText
    {
      get
      {
        return TorsaZo.Resources.Translation.RptVwrFindNextButtonTxt;
      }
    }

    public string FindNextButtonToolTip
    {
      get
      {
        return TorsaZo.Resources.Translation.RptVwrFindNextButtonTlt;
      }
    }

    public string FirstPageButtonToolTip
    {
      get
      {
        return TorsaZo.Resources.Translation.RptVwrFirstPageButtonTlt;
      }
    }

    public string LastPageButtonToolTip
    {
      get
      {
        return TorsaZo.Resources.Translation.RptVwrLastPageButtonTlt;
      }
    }

    public string NextPageButtonToolTip
    {
      get
      {
        return TorsaZo.Resources.Translation.RptVwrNextPageButtonTlt;
      }
    }

    /// <summary>
    /// Message text, not a tooltip, so its key has no Tlt or Txt suffix; TextNotFound follows the
    /// same pattern.
    /// </summary>
    public string NoMoreMatches
    {
      get
      {
        return TorsaZo.Resources.Translation.RptVwrNoMoreMatches;
      }
    }

    /// <summary>
    /// Both null-checkbox strings are empty, like the other parameter-entry strings such as
    /// ParameterAreaButtonToolTip.
    /// </summary>
    public string NullCheckBoxText
    {
      get
      {
        return "";
      }
    }

    public string NullCheckBoxToolTip
    {
      get
      {
        return "";
      }
    }

    public string NullValueText
    {
      get
      {
        return "";
      }
    }

    /// <summary>
    /// Plain-named key like NoMoreMatches; it is neither a tooltip nor a menu text.
    /// </summary>
    public string PageOf
    {
      get
      {
        return TorsaZo.Resources.Translation.RptVwrPageOf;
      }
    }

    public string PageSetupButtonToolTip
    {
      get
      {
        return TorsaZo.Resources.Translation.RptVwrPageSetupButtonTlt;
      }
    }

    public string PageSetupMenuItemText
    {
      get
      {
        return TorsaZo.Resources.Translation.RptVwrPageSetupMenuItemTxt;
      }
    }

    /// <summary>
    /// Empty, even though SelectAValue and SelectAll further down do come from Translation.
    /// </summary>
    public string ParameterAreaButtonToolTip
    {
      get
      {
        return "";
      }
    }

    /// <summary>
    /// PasswordPrompt and UserNamePrompt both return an empty string; this class has no translated
    /// login prompt.
    /// </summary>
    public string PasswordPrompt
    {
      get
      {
        return "";
      }
    }

    public string PreviousPageButtonToolTip
    {
      get
      {
        return TorsaZo.Resources.Translation.RptVwrPreviousPageButtonTlt;
      }
    }

    public string PrintButtonToolTip
    {
      get
      {
        return TorsaZo.Resources.Translation.RptVwrPrintButtonTlt;
      }
    }

    public string PrintLayoutButtonToolTip
    {
      get
      {
        return TorsaZo.Resources.Translation.RptVwrPrintLayoutButtonTlt;
      }
    }

    public string PrintLayoutMenuItemText
    {
      get
      {
        return TorsaZo.Resources.Translation.RptVwrPrintLayoutMenuItemTxt;
      }
    }

    public string PrintMenuItemText
    {
      get
      {
        return TorsaZo.Resources.Translation.RptVwrPrintMenuItemTxt;
      }
    }

    /// <summary>
    /// Empty, so no translated progress text is supplied.
    /// </summary>
    public string ProgressText
    {
      get
      {
        return "";
      }
    }

    public string RefreshButtonToolTip
    {
      get
      {
        return TorsaZo.Resources.Translation.RptVwrRefreshButtonTlt;
      }
    }

    public string RefreshMenuItemText
    {
      get
      {
        return TorsaZo.Resources.Translation.RptVwrRefreshMenuItemTxt;
      }
    }

    public string SearchTextBoxToolTip
    {
      get
      {
        return TorsaZo.Resources.Translation.RptVwrSearchTextBoxTlt;
      }
    }

    /// <summary>
    /// SelectAValue and SelectAll are two of the few non-tooltip strings read from resources, keyed
    /// by their plain names.
    /// </summary>
    public string SelectAValue
    {
      get
      {
        return TorsaZo.Resources.Translation.RptVwrSelectAValue;
      }
    }

    public string SelectAll
    {
      get
      {
        return TorsaZo.Resources.Translation.RptVwrSelectAll;
      }
    }

    public string StopButtonToolTip
    {
      get
      {
        return TorsaZo.Resources.Translation.RptVwrStopButtonTlt;
      }
    }

    public string StopMenuItemText
    {
      get
      {
        return TorsaZo.Resources.Translation.RptVwrStopMenuItemTxt;
      }
    }

    public string TextNotFound
    {
      get
      {
        return TorsaZo.Resources.Translation.RptVwrTextNotFound;
      }
    }

    /// <summary>
    /// Unlike CurrentPageTextBoxToolTip and the page navigation buttons, this tooltip has no menu
    /// counterpart.
    /// </summary>
    public string TotalPagesToolTip
    {
      get
      {
        return TorsaZo.Resources.Translation.RptVwrTotalPagesTlt;
      }
    }

    public string TrueValueText
    {
      get
      {
        return "";
      }
    }

    public string UserNamePrompt
    {
      get
      {
        return "";
      }
    }

    /// <summary>
    /// The view-report button gets an empty string for both its text and its tooltip.
    /// </summary>
    public string ViewReportButtonText
    {
      get
      {
        return "";
      }
    }

    public string ViewReportButtonToolTip
    {
      get
      {
        return "";
      }
    }

    public string ZoomControlToolTip
    {
      get
      {
        return TorsaZo.Resources.Translation.RptVwrZoomControlTlt;
      }
    }

    public string ZoomMenuItemText
    {
      get
      {
        return TorsaZo.Resources.Translation.RptVwrZoomMenuItemTxt;
      }
    }

    /// <summary>
    /// The two zoom preset texts use plain-named keys, separate from ZoomControlToolTip and
    /// ZoomMenuItemText.
    /// </summary>
    public string ZoomToPageWidth
    {
      get
      {
        return TorsaZo.Resources.Translation.RptVwrZoomToPageWidth;
      }
    }

    public string ZoomToWholePage
    {
      get
      {
        return TorsaZo.Resources.Translation.RptVwrZoomToWholePage;
      }
    }
  }
}
