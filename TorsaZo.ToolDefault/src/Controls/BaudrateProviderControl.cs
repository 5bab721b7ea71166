/*
 * A WinForms user control that lets the user pick a baud rate from a table of radio buttons and
 * reports the choice as a BaudrateIndex value. Each radio button carries its BaudrateIndex in its
 * Tag. The CheckedChanged handler copies the clicked button's tag into m_selectedBaudrate, and
 * SelectBaudrate does the reverse by checking the button whose tag matches the field.
 * Initialize(int, bool) loads a starting value. BeginEdit, CancelEdit and EndEdit keep a backup
 * copy so that a cancel can restore the earlier choice.
 */
using System;
using System.Windows.Forms;

using TorsaZo.Core;
using TorsaZo.Core.MultiLanguage;
using TorsaZo.Common.Resources;
using TorsaZo.Configuration;
using TorsaZo.ToolDefault.Resources;
using Translation = TorsaZo.ToolDefault.Resources.Translation;
using CommonTranslation = TorsaZo.Common.Resources.Translation;
using BaseTranslation = TorsaZo.Resources.Translation;

namespace TorsaZo.ToolDefault.Controls
{
    public partial class BaudrateProviderControl : System.Windows.Forms.UserControl, IMultiLanguage, IEditableEntity, IBaudrateProvider
    {
        /// <summary>
        /// True between BeginEdit and EndEdit or CancelEdit; while it is false, IsChanged reports
        /// false and CancelEdit does nothing.
        /// </summary>
        private bool m_isInEdit = false;
        /// <summary>
        /// The current choice. Both the radio handler and the Initialize overload that takes an
        /// index write to it.
        /// </summary>
        private BaudrateIndex m_selectedBaudrate;
        /// <summary>
        /// Snapshot taken by BeginEdit, used by IsChanged for comparison and by CancelEdit for
        /// restoring.
        /// </summary>
        private BaudrateIndex m_bkpSelectedBaudrate;
        private uint[] baudrates = new uint[] {};
        #region Constructor

        public BaudrateProviderControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Puts the BaudrateIndex on each radio button's Tag. SelectBaudrate and the CheckedChanged
        /// handler both depend on these tags being present.
        /// </summary>
        public void Initialize()
        {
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
            rad11.Tag = BaudrateIndex.KBAUD_57_6;
            rad12.Tag = BaudrateIndex.KBAUD_62_5;
            rad13.Tag = BaudrateIndex.KBAUD_375;
            rad14.Tag = BaudrateIndex.KBAUD_750;
        }
        #endregion

        #region Private Methods

        /// <summary>
        /// Checks the radio button whose tag equals m_selectedBaudrate. If no tag matches, for
        /// example an index cast from an int that no button carries, nothing is checked here and
        /// the previous button stays checked.
        /// </summary>
        private void SelectBaudrate()
        {
            // Sets the tags first, so the comparison below never runs against untagged buttons.
            Initialize();

            BaudrateIndex tag;
            // Only direct children of the table are searched, and controls without a tag are
            // skipped.
            foreach (Control c in tblBaudrates.Controls)
            {
                if (c is RadioButton)
                {
                    if (c.Tag != null)
                    {
                        tag = (BaudrateIndex)c.Tag;

                        if (m_selectedBaudrate == tag)
                        {
                            ((RadioButton)c).Checked = true;
                            // Radio buttons are mutually exclusive, so the search can stop at the
                            // first match.
                            break;
                        }
                    }
                }
            }
        }
        #endregion

        #region Events

        /// <summary>
        /// Stores the sender's tag. It does not test Checked, so the button being unchecked also
        /// writes its tag here.
        /// </summary>
        private void rad_CheckedChanged(object sender, EventArgs e)
        {
            RadioButton rad = sender as RadioButton;

            if (rad != null)
            {
                if (rad.Tag != null)
                {
                    m_selectedBaudrate = (BaudrateIndex)rad.Tag;
                }
            }

        }
        #endregion

        #region IEditableEntity Members

        /// <summary>
        /// Example: BeginEdit while KBAUD_500 is selected, then the user clicks rad8. The field
        /// becomes MBAUD_3, which differs from the backup, so this returns true.
        /// </summary>
        public bool IsChanged
        {
            get
            {
                bool result = false;

                if (m_isInEdit)
                {
                    result = (m_selectedBaudrate != m_bkpSelectedBaudrate);
                }

                return result;
            }
        }

        /// <summary>
        /// A second BeginEdit call is ignored, so the first snapshot is kept.
        /// </summary>
        public void BeginEdit()
        {
            if (!m_isInEdit)
            {
                m_isInEdit = true;
                m_bkpSelectedBaudrate = m_selectedBaudrate;
            }
        }

        /// <summary>
        /// Restores the snapshot and checks its radio button. Continuing the example above,
        /// KBAUD_500 comes back and rad6 is checked again.
        /// </summary>
        public void CancelEdit()
        {
            if (m_isInEdit)
            {
                m_isInEdit = false;
                m_selectedBaudrate = m_bkpSelectedBaudrate;
                SelectBaudrate();
                // Checking a button inside SelectBaudrate fires the handler, including for the
                // button being unchecked. That can leave a different tag in the field, so the
                // backup is assigned again here.
                m_selectedBaudrate = m_bkpSelectedBaudrate;
            }
        }

        /// <summary>
        /// Keeps the current selection as the result. It always returns true, whether or not an
        /// edit was open.
        /// </summary>
        public bool EndEdit()
        {
            if (m_isInEdit)
            {
                m_isInEdit = false;
            }

            return true;
        }
        #endregion

        #region IBaudrateProvider Members

        /// <summary>
        /// The enum value as an int, in the same form that Initialize(int, bool) accepts.
        /// </summary>
        public int BaudrateIntIndex
        {
            get { return (int)m_selectedBaudrate; }
        }

        public void Initialize(int baudrateIntIndex, bool isEnabled)
        {
            // The int is cast without a range check, so a value that is not a defined member leads
            // to no button being checked.
            m_selectedBaudrate = (BaudrateIndex)baudrateIntIndex;

            // Disabling the table disables the radio buttons inside it, so the value is shown but
            // cannot be changed.
            tblBaudrates.Enabled = isEnabled;

            SelectBaudrate();
        }
        #endregion

        #region IMultiLanguage Members

        /// <summary>
        /// Sets the captions and unit labels. Rates 1.5 to 12 use the Mbit/s unit and the rest use
        /// kbit/s. The tags are set again here as well.
        /// </summary>
        public void Translate()
        {
            gbBaudrate.Text = Translation.Baudrate;
            radAuto.Text = BaseTranslation.BaudrateAutoDetect;

            radAuto.Tag = BaudrateIndex.AUTO_BAUD;
            rad1.Tag = BaudrateIndex.KBAUD_9_6;
            lblUnit1.Text = CommonTranslation.BaudrateKbitPerSec;
            lblMsg1.Text = string.Empty;
            rad2.Tag = BaudrateIndex.KBAUD_19_2;
            lblUnit2.Text = CommonTranslation.BaudrateKbitPerSec;
            lblMsg2.Text = string.Empty;
            rad3.Tag = BaudrateIndex.KBAUD_45_45;
            lblUnit3.Text = CommonTranslation.BaudrateKbitPerSec;
            lblMsg3.Text = string.Empty;
            rad4.Tag = BaudrateIndex.KBAUD_93_75;
            lblUnit4.Text = CommonTranslation.BaudrateKbitPerSec;
            lblMsg4.Text = string.Empty;
            rad5.Tag = BaudrateIndex.KBAUD_187_5;
            lblUnit5.Text = CommonTranslation.BaudrateKbitPerSec;
            lblMsg5.Text = string.Empty;
            rad6.Tag = BaudrateIndex.KBAUD_500;
            lblUnit6.Text = CommonTranslation.BaudrateKbitPerSec;
            lblMsg6.Text = string.Empty;
            rad7.Tag = BaudrateIndex.MBAUD_1_5;
            lblUnit7.Text = CommonTranslation.BaudrateMbitPerSec;
            lblMsg7.Text = string.Empty;
            rad8.Tag = BaudrateIndex.MBAUD_3;
            lblUnit8.Text = CommonTranslation.BaudrateMbitPerSec;
            lblMsg8.Text = string.Empty;
            rad9.Tag = BaudrateIndex.MBAUD_6;
            lblUnit9.Text = CommonTranslation.BaudrateMbitPerSec;
            lblMsg9.Text = string.Empty;
            rad10.Tag = BaudrateIndex.MBAUD_12;
            lblUnit10.Text = CommonTranslation.BaudrateMbitPerSec;
            lblMsg10.Text = string.Empty;
            rad11.Tag = BaudrateIndex.KBAUD_57_6;
            lblUnit11.Text = CommonTranslation.BaudrateKbitPerSec;
            // Only rad11 to rad14 get the non-standard note; the message labels for the other
            // rates are cleared.
            lblMsg11.Text = Translation.BaudrateNonStandard;
            rad12.Tag = BaudrateIndex.KBAUD_62_5;
            lblUnit12.Text = CommonTranslation.BaudrateKbitPerSec;
            lblMsg12.Text = Translation.BaudrateNonStandard;
            rad13.Tag = BaudrateIndex.KBAUD_375;
            lblUnit13.Text = CommonTranslation.BaudrateKbitPerSec;
            lblMsg13.Text = Translation.BaudrateNonStandard;
            rad14.Tag = BaudrateIndex.KBAUD_750;
            lblUnit14.Text = CommonTranslation.BaudrateKbitPerSec;
            lblMsg14.Text = Translation.BaudrateNonStandard;
        }
        #endregion
    }
}
