/*
 * A dialog that edits a report settings object's remarks lines in a multiline text box bound to
 * its Remarks property. The public constructor binds the box. BeginEdit snapshots the remarks
 * array, CancelEdit puts the snapshot back, and EndEdit saves ReportCommonSettings.Instance.
 * IsChanged compares the live array with the snapshot, but only while an edit is open.
 */
using System;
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
    public class RemarksForm : BaseOkCancelForm, IEditableEntity
    {
        private TextBox txtBoxComments;
        private bool m_isInEdit;
        private ReportCommonSettings m_bcrDataSettings;
        private string[] m_bkpRemarksData;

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

        private RemarksForm()
        {
            // Required for Windows Form Designer support
            InitializeComponent();

            // Registers this form as its own editable entity with the base form.
            m_editableEntity = this;
            SystemFontChanged();
        }

        /// <summary>
        /// Binding happens here rather than in the private constructor because it needs the
        /// settings object.
        /// </summary>
        public RemarksForm(ReportCommonSettings bcrDataSettings) : this()
        {
            m_bcrDataSettings = bcrDataSettings;

            BindControls();
        }

        bool IEditableEntity.IsChanged
        {
            // Outside an edit this is always false; inside, any difference found by the private
            // Equals counts as a change.
            get { return m_isInEdit && !Equals(m_bcrDataSettings.Remarks, m_bkpRemarksData); }
        }

        public void BeginEdit()
        {
            if (!m_isInEdit)
            {
                m_isInEdit = true;
                // The clone is a separate array, so the backup keeps the remarks as they were when
                // editing began.
                m_bkpRemarksData = (string[]) m_bcrDataSettings.Remarks.Clone();
            }
        }

        public bool EndEdit()
        {
            if (m_isInEdit)
            {
                m_isInEdit = false;
                ReportCommonSettings.Instance.Save();
            }

            // Always reports success, whether or not an edit was open.
            return true;
        }

        public void CancelEdit()
        {
            if (m_isInEdit)
            {
                m_isInEdit = false;
                // Assigns the backup array itself back to Remarks; a second BeginEdit takes a
                // fresh clone.
                m_bcrDataSettings.Remarks = m_bkpRemarksData;
            }
        }

        public override void Translate()
        {
            base.Translate();

            Text = Translation.FrmEnterRemarksTitle;
        }

        protected override void SystemFontChanged()
        {
            // Keeps the form's font name and style but takes the size from the system menu font.
            Font = new Font(Font.Name, SystemFonts.MenuFont.Size, Font.Style);
        }

        private void BindControls()
        {
            BindingSource bs = new BindingSource(m_bcrDataSettings, null);
            txtBoxComments.DataBindings.Clear();
            // The text box's Lines array is bound to Remarks, so edits in the box flow to the
            // settings as one string per line.
            txtBoxComments.DataBindings.Add("Lines", bs, "Remarks");
        }

        /// <summary>
        /// Returns false only when both arrays exist and their lengths differ. Otherwise it checks
        /// that each source string appears somewhere in the backup, so order is ignored: {"a","b"}
        /// equals {"b","a"}.
        /// </summary>
        private bool Equals(string[] srcArray, string[] bkpArray)
        {
            if (srcArray != null && bkpArray != null && srcArray.Length != bkpArray.Length)
            {
                return false;
            }

            bool bEquals = true;

            Array.ForEach(srcArray,
                          srcStr =>
                          {
                              if (!Array.Exists(bkpArray, bkpStr => srcStr == bkpStr))
                              {
                                  bEquals = false;
                              }
                          });

            return bEquals;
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
            this.txtBoxComments = new System.Windows.Forms.TextBox();
            this.pnlContent.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize) (this.errorProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlContent
            // 
            this.pnlContent.Controls.Add(this.txtBoxComments);
            this.pnlContent.Size = new System.Drawing.Size(422, 355);
            // 
            // pnlButtons
            // 
            this.pnlButtons.Location = new System.Drawing.Point(0, 355);
            this.pnlButtons.Size = new System.Drawing.Size(422, 39);
            // 
            // txtBoxComments
            // 
            this.txtBoxComments.AcceptsReturn = true;
            this.txtBoxComments.Location = new System.Drawing.Point(8, 24);
            this.txtBoxComments.Multiline = true;
            this.txtBoxComments.Name = "txtBoxComments";
            this.txtBoxComments.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.txtBoxComments.Size = new System.Drawing.Size(405, 323);
            this.txtBoxComments.TabIndex = 1;
            // 
            // RemarksForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(422, 394);
            this.Name = "RemarksForm";
            this.Text = "<Remarks Form>";
            this.pnlContent.ResumeLayout(false);
            this.pnlContent.PerformLayout();
            ((System.ComponentModel.ISupportInitialize) (this.errorProvider)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
