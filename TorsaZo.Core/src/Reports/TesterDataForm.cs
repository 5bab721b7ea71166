/*
 * Edits a TesterData object's seven text fields by binding each text box to one of its properties,
 * so typing writes straight into that object. The public constructor first runs the private one,
 * which lays out the controls, sets the form as its own editable entity and resizes the font, and
 * only then binds the controls. BeginEdit clones the object as a snapshot, IsChanged compares the
 * seven properties with it, CancelEdit passes the live object to the snapshot's Copy, and EndEdit
 * saves through ReportCommonSettings.Instance. Until BeginEdit has run, IsChanged returns false
 * and CancelEdit and EndEdit change nothing.
 */
using System.Drawing;
using System.Windows.Forms;
using TorsaZo.Configuration.Definitions;
using TorsaZo.Resources;
using TorsaZo.Core.Reports;
using TorsaZo.Core.Forms;

namespace TorsaZo.Core.Reports
{
    /// <summary>
    /// Pops up a form that will be used to fill the Tester Data settings
    /// </summary>
    public class TesterDataForm : BaseOkCancelForm, IEditableEntity
    {
        /// <summary>
        /// True from BeginEdit until CancelEdit or EndEdit; it stops a second BeginEdit from
        /// replacing the snapshot and keeps IsChanged from reading a snapshot that was never taken.
        /// </summary>
        private bool m_isInEdit;
        /// <summary>
        /// Edited in place by the bindings; when null, no text box is bound.
        /// </summary>
        private TesterData m_testerData;
        /// <summary>
        /// Snapshot taken by BeginEdit; it stays null until the first BeginEdit and is kept after
        /// the edit ends.
        /// </summary>
        private TesterData m_bkpTesterData;

        private GroupBox gbTesterData;
        private TableLayoutPanel tableLayoutPanel1;
        private Label lblFirma;
        private TextBox txtEmail;
        private TextBox txtTester;
        private Label lblEmail;
        private TextBox txtFirma;
        private TextBox txtTelephone;
        private Label lblTester;
        private Label lblTelephone;
        private Label lblStreetAndNumber;
        private TextBox txtCountry;
        private TextBox txtStreetAndNumber;
        private Label lblCountry;
        private Label lblPostalCode;
        private TextBox txtPostalCode;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private TesterDataForm()
        {
            InitializeComponent();
            // Points the base form's m_editableEntity at this form, so the base can reach the
            // IEditableEntity members below.
            m_editableEntity = this;
            // Runs after InitializeComponent so it replaces the font the designer code set.
            SystemFontChanged();
        }

        /// <summary>
        /// Constructor. Gets the Tester Data to be edited.
        /// </summary>
        /// <param name="testerData">The tester data to edit</param>
        public TesterDataForm(TesterData testerData) : this()
        {
            m_testerData = testerData;
            // Needs m_testerData assigned first, because BindControls binds nothing when it is
            // null.
            BindControls();
        }

        /// <summary>
        /// Returns the confirmation message when user exits the form in edit mode
        /// </summary>
        public override string ConfirmCancelEditMsg
        {
            get { return Translation.MsgDiscardChanges; }
        }

        /// <summary>
        /// Returns the caption to be used by the confirmation message when user exits
        /// the form in edit mode
        /// </summary>
        public override string ConfirmCaption
        {
            get { return Translation.MsgConfirmCaption; }
        }

        #region IEditableEntity Members

        /// <summary>
        /// Indicates if data in the entity has changed
        /// </summary>
        bool IEditableEntity.IsChanged
        {
            get
            {
                // Outside an edit there is nothing to compare against, and the snapshot may still
                // be null.
                if (!m_isInEdit)
                    return false;

                // One comparison per bound text box; if, for example, only Email differs from the
                // snapshot, the last term alone makes the result true.
                return m_testerData.Firma != m_bkpTesterData.Firma
                    || m_testerData.Tester != m_bkpTesterData.Tester
                    || m_testerData.StreetNumber != m_bkpTesterData.StreetNumber
                    || m_testerData.CityZIPCode != m_bkpTesterData.CityZIPCode
                    || m_testerData.Country != m_bkpTesterData.Country
                    || m_testerData.Telephone != m_bkpTesterData.Telephone
                    || m_testerData.Email != m_bkpTesterData.Email;
            }
        }

        /// <summary>
        /// Begins editing of the entity
        /// </summary>
        public void BeginEdit()
        {
            if (!m_isInEdit)
            {
                m_isInEdit = true;
                // Clone returns object, hence the cast.
                m_bkpTesterData = (TesterData)m_testerData.Clone();
            }
        }

        /// <summary>
        /// Cancel the current editing status, reverting any changes in the tester data.
        /// </summary>
        public void CancelEdit()
        {
            if (m_isInEdit)
            {
                m_isInEdit = false;
                // The snapshot is not cleared, so the next BeginEdit replaces it with a fresh
                // clone.
                m_bkpTesterData.Copy(m_testerData);
            }
        }

        /// <summary>
        /// Ends editing of the entity
        /// </summary>
        public bool EndEdit()
        {
            if (m_isInEdit)
            {
                m_isInEdit = false;
                // The object itself is not saved here; saving goes through the shared settings
                // instance.
                ReportCommonSettings.Instance.Save();
            }
            // Returns true whether or not an edit was open.
            return true;
        }

        #endregion

        /// <summary>
        /// Translate the current form to the current language
        /// </summary>
        public override void Translate()
        {
            // Base strings are set first so the lines below take precedence for this form's
            // controls.
            base.Translate();
            this.Text = Translation.TesterFrmTitle;
            gbTesterData.Text = Translation.TesterFrmTitle;
            lblFirma.Text = Translation.TesterFrmFirma;
            lblTester.Text = Translation.TesterFrmTesterName;
            lblStreetAndNumber.Text = Translation.TesterFrmStreetNumber;
            lblPostalCode.Text = Translation.TesterFrmCityZip;
            lblCountry.Text = Translation.TesterFrmCountry;
            lblTelephone.Text = Translation.TesterFrmPhone;
            lblEmail.Text = Translation.TesterFrmEmail;
        }

        /// <summary>
        /// The system font has been changed.  Forms need to keep their font size
        /// in line with the system font size, so in Windows 7, they don't look so small.
        /// </summary>
        protected override void SystemFontChanged()
        {
            // Keeps the current font name and style and takes only the size from the system menu
            // font.
            this.Font = new Font(this.Font.Name, SystemFonts.MenuFont.Size, this.Font.Style);
        }

        private void BindControls()
        {
            if (m_testerData != null)
            {
                // The names are matched to TesterData properties only at run time, so renaming a
                // property breaks its binding without a compile error.
                BindTextBox(txtFirma, "Firma");
                BindTextBox(txtTester, "Tester");
                BindTextBox(txtStreetAndNumber, "StreetNumber");
                BindTextBox(txtPostalCode, "CityZIPCode");
                BindTextBox(txtCountry, "Country");
                BindTextBox(txtTelephone, "Telephone");
                BindTextBox(txtEmail, "Email");
            }
        }

        private void BindTextBox(TextBox txtBox, string propertyName)
        {
            // Each text box gets its own BindingSource, all wrapping the same object.
            BindingSource source = new BindingSource(m_testerData, null);
            // Clearing first lets this run again on the same text box, since WinForms refuses a
            // second binding to the same Text property.
            txtBox.DataBindings.Clear();
            txtBox.DataBindings.Add("Text", source, propertyName);
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // components is only set when the designer creates non-visual components, so it may be
            // null.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.gbTesterData = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.lblFirma = new System.Windows.Forms.Label();
            this.txtEmail = new System.Windows.Forms.TextBox();
            this.txtTester = new System.Windows.Forms.TextBox();
            this.lblEmail = new System.Windows.Forms.Label();
            this.txtFirma = new System.Windows.Forms.TextBox();
            this.txtTelephone = new System.Windows.Forms.TextBox();
            this.lblTester = new System.Windows.Forms.Label();
            this.lblTelephone = new System.Windows.Forms.Label();
            this.lblStreetAndNumber = new System.Windows.Forms.Label();
            this.txtCountry = new System.Windows.Forms.TextBox();
            this.txtStreetAndNumber = new System.Windows.Forms.TextBox();
            this.lblCountry = new System.Windows.Forms.Label();
            this.lblPostalCode = new System.Windows.Forms.Label();
            this.txtPostalCode = new System.Windows.Forms.TextBox();
            this.pnlContent.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.gbTesterData.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlContent
            // 
            this.pnlContent.Controls.Add(this.gbTesterData);
            this.pnlContent.Size = new System.Drawing.Size(414, 241);
            // 
            // pnlButtons
            // 
            this.pnlButtons.Location = new System.Drawing.Point(0, 241);
            this.pnlButtons.Size = new System.Drawing.Size(414, 39);
            // 
            // gbTesterData
            // 
            this.gbTesterData.Controls.Add(this.tableLayoutPanel1);
            this.gbTesterData.Location = new System.Drawing.Point(8, 8);
            this.gbTesterData.Margin = new System.Windows.Forms.Padding(0);
            this.gbTesterData.Name = "gbTesterData";
            this.gbTesterData.Padding = new System.Windows.Forms.Padding(0);
            this.gbTesterData.Size = new System.Drawing.Size(398, 224);
            this.gbTesterData.TabIndex = 1;
            this.gbTesterData.TabStop = false;
            this.gbTesterData.Text = "<Tester Data>";
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.AutoSize = true;
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.Controls.Add(this.lblFirma, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.txtEmail, 1, 6);
            this.tableLayoutPanel1.Controls.Add(this.txtTester, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.lblEmail, 0, 6);
            this.tableLayoutPanel1.Controls.Add(this.txtFirma, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.txtTelephone, 1, 5);
            this.tableLayoutPanel1.Controls.Add(this.lblTester, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.lblTelephone, 0, 5);
            this.tableLayoutPanel1.Controls.Add(this.lblStreetAndNumber, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.txtCountry, 1, 4);
            this.tableLayoutPanel1.Controls.Add(this.txtStreetAndNumber, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.lblCountry, 0, 4);
            this.tableLayoutPanel1.Controls.Add(this.lblPostalCode, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.txtPostalCode, 1, 3);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(8, 24);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 7;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.Size = new System.Drawing.Size(382, 198);
            this.tableLayoutPanel1.TabIndex = 15;
            // 
            // lblFirma
            // 
            this.lblFirma.Location = new System.Drawing.Point(0, 0);
            this.lblFirma.Margin = new System.Windows.Forms.Padding(0, 0, 8, 8);
            this.lblFirma.Name = "lblFirma";
            this.lblFirma.Size = new System.Drawing.Size(108, 17);
            this.lblFirma.TabIndex = 1;
            this.lblFirma.Text = "<Firma>";
            this.lblFirma.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtEmail
            // 
            this.txtEmail.Location = new System.Drawing.Point(123, 168);
            this.txtEmail.Margin = new System.Windows.Forms.Padding(0, 0, 8, 8);
            this.txtEmail.Name = "txtEmail";
            this.txtEmail.Size = new System.Drawing.Size(251, 20);
            this.txtEmail.TabIndex = 14;
            // 
            // txtTester
            // 
            this.txtTester.Location = new System.Drawing.Point(123, 28);
            this.txtTester.Margin = new System.Windows.Forms.Padding(0, 0, 8, 8);
            this.txtTester.Name = "txtTester";
            this.txtTester.Size = new System.Drawing.Size(251, 20);
            this.txtTester.TabIndex = 4;
            // 
            // lblEmail
            // 
            this.lblEmail.Location = new System.Drawing.Point(0, 168);
            this.lblEmail.Margin = new System.Windows.Forms.Padding(0, 0, 8, 8);
            this.lblEmail.Name = "lblEmail";
            this.lblEmail.Size = new System.Drawing.Size(107, 17);
            this.lblEmail.TabIndex = 13;
            this.lblEmail.Text = "<E-Mail>";
            this.lblEmail.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtFirma
            // 
            this.txtFirma.Location = new System.Drawing.Point(123, 0);
            this.txtFirma.Margin = new System.Windows.Forms.Padding(0, 0, 8, 8);
            this.txtFirma.Name = "txtFirma";
            this.txtFirma.Size = new System.Drawing.Size(251, 20);
            this.txtFirma.TabIndex = 2;
            // 
            // txtTelephone
            // 
            this.txtTelephone.Location = new System.Drawing.Point(123, 140);
            this.txtTelephone.Margin = new System.Windows.Forms.Padding(0, 0, 8, 8);
            this.txtTelephone.Name = "txtTelephone";
            this.txtTelephone.Size = new System.Drawing.Size(251, 20);
            this.txtTelephone.TabIndex = 12;
            // 
            // lblTester
            // 
            this.lblTester.Location = new System.Drawing.Point(0, 28);
            this.lblTester.Margin = new System.Windows.Forms.Padding(0, 0, 8, 8);
            this.lblTester.Name = "lblTester";
            this.lblTester.Size = new System.Drawing.Size(108, 17);
            this.lblTester.TabIndex = 3;
            this.lblTester.Text = "<Tester>";
            this.lblTester.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblTelephone
            // 
            this.lblTelephone.Location = new System.Drawing.Point(0, 140);
            this.lblTelephone.Margin = new System.Windows.Forms.Padding(0, 0, 8, 8);
            this.lblTelephone.Name = "lblTelephone";
            this.lblTelephone.Size = new System.Drawing.Size(107, 17);
            this.lblTelephone.TabIndex = 11;
            this.lblTelephone.Text = "<Telephone>";
            this.lblTelephone.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblStreetAndNumber
            // 
            this.lblStreetAndNumber.Location = new System.Drawing.Point(0, 56);
            this.lblStreetAndNumber.Margin = new System.Windows.Forms.Padding(0, 0, 8, 8);
            this.lblStreetAndNumber.Name = "lblStreetAndNumber";
            this.lblStreetAndNumber.Size = new System.Drawing.Size(108, 17);
            this.lblStreetAndNumber.TabIndex = 5;
            this.lblStreetAndNumber.Text = "<Street and no.>";
            this.lblStreetAndNumber.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtCountry
            // 
            this.txtCountry.Location = new System.Drawing.Point(123, 112);
            this.txtCountry.Margin = new System.Windows.Forms.Padding(0, 0, 8, 8);
            this.txtCountry.Name = "txtCountry";
            this.txtCountry.Size = new System.Drawing.Size(251, 20);
            this.txtCountry.TabIndex = 10;
            // 
            // txtStreetAndNumber
            // 
            this.txtStreetAndNumber.Location = new System.Drawing.Point(123, 56);
            this.txtStreetAndNumber.Margin = new System.Windows.Forms.Padding(0, 0, 8, 8);
            this.txtStreetAndNumber.Name = "txtStreetAndNumber";
            this.txtStreetAndNumber.Size = new System.Drawing.Size(251, 20);
            this.txtStreetAndNumber.TabIndex = 6;
            // 
            // lblCountry
            // 
            this.lblCountry.Location = new System.Drawing.Point(0, 112);
            this.lblCountry.Margin = new System.Windows.Forms.Padding(0, 0, 8, 8);
            this.lblCountry.Name = "lblCountry";
            this.lblCountry.Size = new System.Drawing.Size(107, 17);
            this.lblCountry.TabIndex = 9;
            this.lblCountry.Text = "<Country>";
            this.lblCountry.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblPostalCode
            // 
            this.lblPostalCode.Location = new System.Drawing.Point(0, 84);
            this.lblPostalCode.Margin = new System.Windows.Forms.Padding(0, 0, 8, 8);
            this.lblPostalCode.Name = "lblPostalCode";
            this.lblPostalCode.Size = new System.Drawing.Size(115, 19);
            this.lblPostalCode.TabIndex = 7;
            this.lblPostalCode.Text = "<City and ZIP>";
            this.lblPostalCode.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtPostalCode
            // 
            this.txtPostalCode.Location = new System.Drawing.Point(123, 84);
            this.txtPostalCode.Margin = new System.Windows.Forms.Padding(0, 0, 8, 8);
            this.txtPostalCode.Name = "txtPostalCode";
            this.txtPostalCode.Size = new System.Drawing.Size(251, 20);
            this.txtPostalCode.TabIndex = 8;
            // 
            // TesterDataForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(414, 280);
            this.Name = "TesterDataForm";
            this.Text = "<Tester Data Form>";
            this.pnlContent.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.gbTesterData.ResumeLayout(false);
            this.gbTesterData.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
