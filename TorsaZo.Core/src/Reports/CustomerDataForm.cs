/*
 * Lets the user edit five text fields of a CustomerData object. The constructor binds each text
 * box to one property, so typed values go straight into that object. The base form reaches the
 * edit cycle through m_editableEntity. BeginEdit clones a snapshot, and IsChanged compares the
 * live object with it. EndEdit saves the report settings, and CancelEdit copies the snapshot back.
 * Each of the three checks m_isInEdit, so each takes effect at most once per edit.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using TorsaZo.Common.Resources;
using TorsaZo.Configuration.Definitions;
using TorsaZo.Core.Forms;
using TorsaZo.Resources;
using Translation = TorsaZo.Resources.Translation;

namespace TorsaZo.Core.Reports
{
    #region Class CustomerDataForm

    /// <summary>
    /// Dialog for editing the customer fields of a report: it snapshots them when editing begins,
    /// detects changes against that snapshot, restores them on cancel and saves the shared report
    /// settings on confirm.
    /// </summary>
    public class CustomerDataForm : BaseOkCancelForm, IEditableEntity
    {
        private GroupBox gbCustomerData;
        private TableLayoutPanel tableLayoutPanel1;
        private Label lblFirma;
        private TextBox txtName;
        private TextBox txtFirma;
        private Label lblName;
        private TextBox txtCountry;
        private Label lblCountry;
        private TextBox txtPostalCode;
        private Label lblPostalCode;
        private TextBox txtStreetAndNumber;
        private Label lblStreetAndNumber;
        /// <summary>
        /// BeginEdit sets this, and EndEdit or CancelEdit clears it; while it is false, IsChanged
        /// reports false and those two methods do nothing.
        /// </summary>
        private bool m_isInEdit;
        /// <summary>
        /// The constructor stores the caller's reference here, so the bindings write into the
        /// caller's object itself.
        /// </summary>
        private CustomerData m_customerData;
        /// <summary>
        /// Holds the values from the start of the current edit; it stays set after the edit ends
        /// until the next BeginEdit replaces it.
        /// </summary>
        private CustomerData m_bkpCustomerData;

        public override string ConfirmCancelEditMsg
        {
            get { return Translation.MsgDiscardChanges; }
        }

        public override string ConfirmCaption
        {
            get { return Translation.MsgConfirmCaption; }
        }
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private IContainer components = null;

        private CustomerDataForm()
        {
            // Required for Windows Form Designer support
            InitializeComponent();

            // Hands this form to the base class as its editable entity, so the base's edit
            // handling calls the IEditableEntity members below.
            m_editableEntity = this;
            // Runs after InitializeComponent, so the designer's font does not override the
            // menu-font size.
            SystemFontChanged();
        }

        public CustomerDataForm(CustomerData customerData) : this()
        {
            // If this is null, BindControls leaves every text box unbound.
            m_customerData = customerData;

            BindControls();
        }

        /// <summary>
        /// Only true during an edit. A new CustomerData field must be compared here as well as
        /// bound in BindControls.
        /// </summary>
        bool IEditableEntity.IsChanged
        {
            get
            {
                // For example, if Firma was "A" at BeginEdit and is now "B", this returns true;
                // after EndEdit it returns false even though the value still differs from the
                // snapshot.
                return m_isInEdit && (m_customerData.Firma != m_bkpCustomerData.Firma ||
                       m_customerData.Name != m_bkpCustomerData.Name ||
                       m_customerData.StreetNumber != m_bkpCustomerData.StreetNumber ||
                       m_customerData.CityZIPCode != m_bkpCustomerData.CityZIPCode ||
                       m_customerData.Country != m_bkpCustomerData.Country);
            }
        }

        public void BeginEdit()
        {
            // A repeated BeginEdit keeps the first snapshot, so values already typed are never
            // taken as the originals.
            if (!m_isInEdit)
            {
                m_isInEdit = true;
                // The snapshot must be a separate object because the bound object changes as the
                // user types; comparing an object with itself would never show a change.
                m_bkpCustomerData = (CustomerData) m_customerData.Clone();
            }
        }

        public bool EndEdit()
        {
            if (m_isInEdit)
            {
                m_isInEdit = false;
                // The text boxes write straight into m_customerData, so there is nothing to copy
                // back; only the shared settings are persisted.
                ReportCommonSettings.Instance.Save();
            }

            // Returns true whether or not an edit was open, so this form never reports a failed
            // end of edit.
            return true;
        }

        public void CancelEdit()
        {
            if (m_isInEdit)
            {
                m_isInEdit = false;
                // Writes the values taken by BeginEdit back into the bound object.
                m_bkpCustomerData.Copy(m_customerData);
            }
        }

        public override void Translate()
        {
            base.Translate();

            // The same translated title goes to both the window caption and the group box.
            Text = Translation.CustFrmTitle;
            gbCustomerData.Text = Translation.CustFrmTitle;
            lblFirma.Text = Translation.CustFrmFirma;
            lblName.Text = Translation.CustFrmName;
            lblStreetAndNumber.Text = Translation.CustFrmStreetNumber;
            lblPostalCode.Text = Translation.CustFrmCityZip;
            lblCountry.Text = Translation.CustFrmCountry;
        }

        protected override void SystemFontChanged()
        {
            // Only the size comes from the system menu font; the form keeps its own font family
            // and style.
            Font = new Font(Font.Name, SystemFonts.MenuFont.Size, Font.Style);
        }

        private void BindControls()
        {
            if (m_customerData != null)
            {
                // Property names are plain strings; renaming a CustomerData property breaks the
                // binding only at run time.
                BindTextBox(txtFirma, "Firma");
                BindTextBox(txtName, "Name");
                BindTextBox(txtStreetAndNumber, "StreetNumber");
                BindTextBox(txtPostalCode, "CityZIPCode");
                BindTextBox(txtCountry, "Country");
            }
        }

        private void BindTextBox(TextBox txtBox, string propertyName)
        {
            // A null data member makes the source wrap the CustomerData object itself, so
            // propertyName names one of its properties; each text box gets its own source over
            // that same object.
            BindingSource bs = new BindingSource(m_customerData, null);
            // Adding a second binding for the same control property throws, so any earlier one is
            // removed first.
            txtBox.DataBindings.Clear();
            txtBox.DataBindings.Add("Text", bs, propertyName);
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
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
            this.gbCustomerData = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.lblFirma = new System.Windows.Forms.Label();
            this.txtCountry = new System.Windows.Forms.TextBox();
            this.txtName = new System.Windows.Forms.TextBox();
            this.lblCountry = new System.Windows.Forms.Label();
            this.txtFirma = new System.Windows.Forms.TextBox();
            this.txtPostalCode = new System.Windows.Forms.TextBox();
            this.lblName = new System.Windows.Forms.Label();
            this.lblPostalCode = new System.Windows.Forms.Label();
            this.lblStreetAndNumber = new System.Windows.Forms.Label();
            this.txtStreetAndNumber = new System.Windows.Forms.TextBox();
            this.pnlContent.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize) (this.errorProvider)).BeginInit();
            this.gbCustomerData.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlContent
            // 
            this.pnlContent.Controls.Add(this.gbCustomerData);
            this.pnlContent.Size = new System.Drawing.Size(416, 182);
            // 
            // pnlButtons
            // 
            this.pnlButtons.Location = new System.Drawing.Point(0, 182);
            this.pnlButtons.Size = new System.Drawing.Size(416, 39);
            // 
            // gbCustomerData
            // 
            this.gbCustomerData.Controls.Add(this.tableLayoutPanel1);
            this.gbCustomerData.Location = new System.Drawing.Point(8, 8);
            this.gbCustomerData.Margin = new System.Windows.Forms.Padding(0);
            this.gbCustomerData.Name = "gbCustomerData";
            this.gbCustomerData.Padding = new System.Windows.Forms.Padding(0);
            this.gbCustomerData.Size = new System.Drawing.Size(398, 165);
            this.gbCustomerData.TabIndex = 1;
            this.gbCustomerData.TabStop = false;
            this.gbCustomerData.Text = "<Customer Data>";
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.AutoSize = true;
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.Controls.Add(this.lblFirma, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.txtCountry, 1, 4);
            this.tableLayoutPanel1.Controls.Add(this.txtName, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.lblCountry, 0, 4);
            this.tableLayoutPanel1.Controls.Add(this.txtFirma, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.txtPostalCode, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.lblName, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.lblPostalCode, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.lblStreetAndNumber, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.txtStreetAndNumber, 1, 2);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(8, 24);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 5;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.Size = new System.Drawing.Size(382, 140);
            this.tableLayoutPanel1.TabIndex = 11;
            // 
            // lblFirma
            // 
            this.lblFirma.Location = new System.Drawing.Point(0, 0);
            this.lblFirma.Margin = new System.Windows.Forms.Padding(0, 0, 8, 8);
            this.lblFirma.Name = "lblFirma";
            this.lblFirma.Size = new System.Drawing.Size(100, 17);
            this.lblFirma.TabIndex = 1;
            this.lblFirma.Text = "<Firma>";
            this.lblFirma.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtCountry
            // 
            this.txtCountry.Location = new System.Drawing.Point(123, 112);
            this.txtCountry.Margin = new System.Windows.Forms.Padding(0, 0, 8, 8);
            this.txtCountry.Name = "txtCountry";
            this.txtCountry.Size = new System.Drawing.Size(251, 20);
            this.txtCountry.TabIndex = 10;
            // 
            // txtName
            // 
            this.txtName.Location = new System.Drawing.Point(123, 28);
            this.txtName.Margin = new System.Windows.Forms.Padding(0, 0, 8, 8);
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(251, 20);
            this.txtName.TabIndex = 4;
            // 
            // lblCountry
            // 
            this.lblCountry.Location = new System.Drawing.Point(0, 112);
            this.lblCountry.Margin = new System.Windows.Forms.Padding(0, 0, 8, 8);
            this.lblCountry.Name = "lblCountry";
            this.lblCountry.Size = new System.Drawing.Size(99, 17);
            this.lblCountry.TabIndex = 9;
            this.lblCountry.Text = "<Country>";
            this.lblCountry.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtFirma
            // 
            this.txtFirma.Location = new System.Drawing.Point(123, 0);
            this.txtFirma.Margin = new System.Windows.Forms.Padding(0, 0, 8, 8);
            this.txtFirma.Name = "txtFirma";
            this.txtFirma.Size = new System.Drawing.Size(251, 20);
            this.txtFirma.TabIndex = 2;
            // 
            // txtPostalCode
            // 
            this.txtPostalCode.Location = new System.Drawing.Point(123, 84);
            this.txtPostalCode.Margin = new System.Windows.Forms.Padding(0, 0, 8, 8);
            this.txtPostalCode.Name = "txtPostalCode";
            this.txtPostalCode.Size = new System.Drawing.Size(251, 20);
            this.txtPostalCode.TabIndex = 8;
            // 
            // lblName
            // 
            this.lblName.Location = new System.Drawing.Point(0, 28);
            this.lblName.Margin = new System.Windows.Forms.Padding(0, 0, 8, 8);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(100, 17);
            this.lblName.TabIndex = 3;
            this.lblName.Text = "<Name>";
            this.lblName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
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
            // lblStreetAndNumber
            // 
            this.lblStreetAndNumber.Location = new System.Drawing.Point(0, 56);
            this.lblStreetAndNumber.Margin = new System.Windows.Forms.Padding(0, 0, 8, 8);
            this.lblStreetAndNumber.Name = "lblStreetAndNumber";
            this.lblStreetAndNumber.Size = new System.Drawing.Size(101, 17);
            this.lblStreetAndNumber.TabIndex = 5;
            this.lblStreetAndNumber.Text = "<Street and no.>";
            this.lblStreetAndNumber.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtStreetAndNumber
            // 
            this.txtStreetAndNumber.Location = new System.Drawing.Point(123, 56);
            this.txtStreetAndNumber.Margin = new System.Windows.Forms.Padding(0, 0, 8, 8);
            this.txtStreetAndNumber.Name = "txtStreetAndNumber";
            this.txtStreetAndNumber.Size = new System.Drawing.Size(251, 20);
            this.txtStreetAndNumber.TabIndex = 6;
            // 
            // CustomerDataForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.ClientSize = new System.Drawing.Size(416, 221);
            this.Name = "CustomerDataForm";
            this.Text = "<Customer Data Form>";
            this.pnlContent.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize) (this.errorProvider)).EndInit();
            this.gbCustomerData.ResumeLayout(false);
            this.gbCustomerData.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion
    }

    #endregion Class CustomerDataForm
}
