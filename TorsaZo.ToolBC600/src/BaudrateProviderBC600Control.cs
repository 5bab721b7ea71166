/*
 * Shows a fixed list of baudrate radio buttons and tracks which one is selected as a
 * BaudrateIndex, read and set as an int through BaudrateIntIndex and Initialize(int, bool). Each
 * radio button carries its BaudrateIndex in Tag, and rad_CheckedChanged copies that tag into
 * m_selectedBaudrate whenever a button's state changes. SelectBaudrate goes the other way and
 * checks the button whose tag equals m_selectedBaudrate. BeginEdit saves the selection, CancelEdit
 * restores it to both the field and the buttons, and EndEdit keeps the current one.
 */
using System;
using System.Windows.Forms;
using TorsaZo.Configuration;
using TorsaZo.Core;
using TorsaZo.Core.MultiLanguage;

namespace TorsaZo.ToolBC600
{
  public partial class BaudrateProviderBC600Control : UserControl, IMultiLanguage, IEditableEntity, IBaudrateProvider
  {
    #region Data members

    private        uint[]         baudrates           = new uint[0];
    private        bool           m_isInEdit          = false;
    /// <summary>
    /// Current selection, written by rad_CheckedChanged and by Initialize(int, bool), and compared
    /// with m_bkpSelectedBaudrate in IsChanged.
    /// </summary>
    private        BaudrateIndex  m_selectedBaudrate;
    private        BaudrateIndex  m_bkpSelectedBaudrate;

    #endregion

    #region Constructor / Destructor

    public BaudrateProviderBC600Control() : base()
    {
      InitializeComponent();
    }

    #endregion

    #region Public Methods

    /// <summary>
    /// Sets the same tags as Initialize(). Only the Auto button gets translated text; the others
    /// keep their numeric designer text. The unit label reads kbit/s for buttons 1 to 6 and Mbit/s
    /// for 7 to 10, and every message label is cleared.
    /// </summary>
    public void Translate()
    {
      gbBaudrate       .Text = Resources.Translation.Baudrate;

      radAuto.Text = TorsaZo.Resources.Translation.BaudrateAutoDetect;
      radAuto.Tag  = BaudrateIndex.AUTO_BAUD;
      
      rad1    .Tag = BaudrateIndex.KBAUD_9_6;
      lblUnit1.Text = Common.Resources.Translation.BaudrateKbitPerSec;
      lblMsg1 .Text = string.Empty;

      rad2    .Tag = BaudrateIndex.KBAUD_19_2;
      lblUnit2.Text = Common.Resources.Translation.BaudrateKbitPerSec;
      lblMsg2 .Text = string.Empty;

      rad3    .Tag = BaudrateIndex.KBAUD_45_45;
      lblUnit3.Text = Common.Resources.Translation.BaudrateKbitPerSec;
      lblMsg3 .Text = string.Empty;

      rad4    .Tag = BaudrateIndex.KBAUD_93_75;
      lblUnit4.Text = Common.Resources.Translation.BaudrateKbitPerSec;
      lblMsg4 .Text = string.Empty;

      rad5    .Tag = BaudrateIndex.KBAUD_187_5;
      lblUnit5.Text = Common.Resources.Translation.BaudrateKbitPerSec;
      lblMsg5 .Text = string.Empty;

      rad6    .Tag = BaudrateIndex.KBAUD_500;
      lblUnit6.Text = Common.Resources.Translation.BaudrateKbitPerSec;
      lblMsg6 .Text = string.Empty;

      rad7    .Tag = BaudrateIndex.MBAUD_1_5;
      lblUnit7.Text = Common.Resources.Translation.BaudrateMbitPerSec;
      lblMsg7 .Text = string.Empty;

      rad8    .Tag = BaudrateIndex.MBAUD_3;
      lblUnit8.Text = Common.Resources.Translation.BaudrateMbitPerSec;
      lblMsg8 .Text = string.Empty;

      rad9    .Tag = BaudrateIndex.MBAUD_6;
      lblUnit9.Text = Common.Resources.Translation.BaudrateMbitPerSec;
      lblMsg9 .Text = string.Empty;

      rad10    .Tag = BaudrateIndex.MBAUD_12;
      lblUnit10.Text = Common.Resources.Translation.BaudrateMbitPerSec;
      lblMsg10 .Text = string.Empty;

    }

    public void Initialize()
    {
      // Assign a tag with BaudrateIndex to the display panels
      radAuto.Tag = BaudrateIndex.AUTO_BAUD;

      rad1.Tag = BaudrateIndex.KBAUD_9_6;
      rad2.Tag = BaudrateIndex.KBAUD_19_2;
      rad3.Tag = BaudrateIndex.KBAUD_45_45;
      rad4.Tag = BaudrateIndex.KBAUD_93_75;
      rad5.Tag = BaudrateIndex.KBAUD_187_5;
      rad6.Tag = BaudrateIndex.KBAUD_500;

      rad7.Tag = BaudrateIndex.MBAUD_1_5;
      rad8.Tag = BaudrateIndex.MBAUD_3;
      rad9.Tag = BaudrateIndex.MBAUD_6;
      rad10.Tag = BaudrateIndex.MBAUD_12;
    }

    #endregion

    #region Private methods

    /// <summary>
    /// Initialize() runs first so every button has a tag before the loop compares them. If no tag
    /// matches, nothing is checked here and the previously checked button stays checked.
    /// </summary>
    private void SelectBaudrate()
    {
      BaudrateIndex brIndex;
      Initialize();
      // Loop over all controls in the baudrate table
      foreach (Control ctrl in tblBaudrates.Controls)
      {
        // If this is a radio button ..
        if (ctrl is RadioButton)
        {
          // .. and if a tag with the associated baudrate index exists ..
          if (ctrl.Tag != null)
          {
            // .. select the baudrate as the selected one
            brIndex = (BaudrateIndex)ctrl.Tag;
            if (m_selectedBaudrate == brIndex)
            {
              ((RadioButton)ctrl).Checked = true;
              break;
            }
          }
        }
      }
    }

    #endregion

    #region Event Handlers

    /// <summary>
    /// Runs for both the button being checked and the one being cleared. The tag is stored without
    /// looking at Checked, so the last event raised decides m_selectedBaudrate.
    /// </summary>
    private void rad_CheckedChanged(object sender, EventArgs e)
    {
      RadioButton rad = sender as RadioButton;
      if (rad != null)
      {
        // If there is a tag with the associated baudrate index then save this index.
        // This will be the current baudrate index
        if (rad.Tag != null)
        {
          m_selectedBaudrate = (BaudrateIndex)rad.Tag;
        }
      }
    }
    #endregion

    #region IEditable Members

    public bool IsChanged
    {
      // False outside an edit, so changes made before BeginEdit never count.
      get { return m_isInEdit && !(m_selectedBaudrate == m_bkpSelectedBaudrate); }
    }

    public void BeginEdit()
    {
      // A second BeginEdit without an end or cancel keeps the first backup.
      if (!m_isInEdit)
      {
        m_isInEdit = true;
        m_bkpSelectedBaudrate = m_selectedBaudrate;
      }
    }

    public void CancelEdit()
    {
      if (m_isInEdit)
      {
        m_isInEdit = false;
        m_selectedBaudrate = m_bkpSelectedBaudrate;
        SelectBaudrate();
        // Set again because checking a button in SelectBaudrate raises rad_CheckedChanged for the
        // cleared button too, which can overwrite the restored value.
        m_selectedBaudrate = m_bkpSelectedBaudrate;
      }
    }

    public bool EndEdit()
    {
      if (m_isInEdit)
      {
        m_isInEdit = false;
      }
      // Always succeeds, and the current selection is kept.
      return true;
    }

    #endregion

    #region IBaudrateProvider members

    public int BaudrateIntIndex
    {
      get { return (int)m_selectedBaudrate; }
    }

    public void Initialize(int baudrateIntIndex, bool isEnabled)
    {
      // The int is cast without a range check, and a value that matches no tag leaves the buttons
      // unchanged. Disabling the table disables every radio button in it.
      m_selectedBaudrate = (BaudrateIndex)baudrateIntIndex;
      this.tblBaudrates.Enabled = isEnabled;
      SelectBaudrate();
    }


    #endregion
  }
}
