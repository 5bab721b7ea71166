namespace TorsaZo.Core.Reports
{
   using System;
   using System.ComponentModel;
   using System.Drawing;
   using System.Windows.Forms;
   using TorsaZo.Core.Forms;

   /// <summary>
   /// Form that hosts a <see cref="ViewerReport"/>.
   /// </summary>
   public class ReportSettingsForm : BaseOkCancelForm, IEditableEntity
   {
      private bool m_isInEdit;
      private readonly ViewerReport m_viewerReport;
      private IContainer components = null;

      #region Constructors(s) & Destructors(s)

      /// <summary>
      /// Default constructor for <see cref="Designer"/> use only!
      /// </summary>
      private ReportSettingsForm()
      {
         // Leaves m_viewerReport null, which the guard in OnClosed allows for.
         InitializeComponent();
      }

      /// <summary>
      /// Default constructor for <see cref="ReportSettingsForm"/>.
      /// </summary>
      /// <param name="viewerReport">the report that we are editing</param>
      public ReportSettingsForm(ViewerReport viewerReport)
         : this()
      {
         m_viewerReport = viewerReport;
         m_editableEntity = this;

         SystemFontChanged();
      }

      #endregion

      #region Public Instance Properties

      #region IEditableEntity Members

      /// <summary>
      /// Gets the message asking to confirm discarding the changes.
      /// </summary>
      public override string ConfirmCancelEditMsg
      {
         get
         {
            return Resources.Translation.MsgDiscardChanges;
         }
      }

      /// <summary>
      /// Gets the confirm caption.
      /// </summary>
      public override string ConfirmCaption
      {
         get
         {
            return Resources.Translation.MsgConfirmCaption;
         }
      }

      /// <summary>
      /// Gets a value indicating whether this instance is changed.
      /// </summary>
      /// <returns>The changed state</returns>
      bool IEditableEntity.IsChanged
      {
         get
         {
            // Reports a change only while an edit is open, so after EndEdit or CancelEdit the form
            // counts as unchanged even if the report still holds edits.
            return m_isInEdit && m_viewerReport.IsChanged;
         }
      }

      #endregion

      #endregion

      #region Public Instance Method(s)

      #region IEditableEntity Members

      /// <summary>
      /// Invoked when the <see cref="BaseForm"/> is attempting to begin edit mode.
      /// </summary>
      public void BeginEdit()
      {
         if (!m_isInEdit)
         {
            m_isInEdit = true;
            // The report's BeginEdit runs once per edit; further calls do nothing until the edit
            // ends or is cancelled.
            m_viewerReport.BeginEdit();
         }
      }

      /// <summary>
      /// Invoked when the <see cref="BaseForm"/> is attempting to end edit mode.
      /// </summary>
      /// <returns>Should edit end be cancelled</returns>
      public bool EndEdit()
      {
         if (m_isInEdit)
         {
            m_isInEdit = false;
            m_viewerReport.EndEdit();
         }
         // Always false, so ending an edit is never refused.
         return false;
      }

      /// <summary>
      /// Invoked when the <see cref="BaseForm"/> is attepting to cancel edit mode.
      /// </summary>
      public void CancelEdit()
      {
         if (m_isInEdit)
         {
            m_isInEdit = false;
            // Edits are rolled back only if an edit was begun. EndEdit keeps them and ends the
            // report's edit.
            m_viewerReport.CancelEdit();
         }
      }

      #endregion

      /// <summary>
      /// Translates the control and subcontrols to the specified language.
      /// </summary>
      public override void Translate()
      {
         base.Translate();

         m_viewerReport.Translate();
         // The report is translated first so the caption takes its translated text.
         Text = m_viewerReport.Text;

         btnOk.Text = Resources.Translation.StgContinue;
         btnCancel.Text = Resources.Translation.Close;
      }

      /// <summary>
      /// Validates All Fields Of The Form
      /// </summary>
      /// <returns>true if and only if all fields are valid, otherwise false.</returns>
      public override bool ValidateFields()
      {
         // If the report's fields fail, the base validation is skipped.
         if (!m_viewerReport.ValidateFields())
         {
            return false;
         }

         // Processes pending window messages before the base validation runs.
         Application.DoEvents();
         return base.ValidateFields();
      }

      #endregion

      #region Private Instance Methods

      private void ReportSettingsForm_Load(object sender, EventArgs e)
      {
         Icon = Icon.FromHandle(Resources.Images.ReportSettings.GetHicon());

         HostControl(m_viewerReport);

         AutoScaleMode = AutoScaleMode.Font;
      }

      /// <summary>
      /// Raises the <see cref="Form.Closed"/> event.
      /// </summary>
      /// <param name="e">An <see cref="System.EventArgs" /> that contains the event data.</param>
      protected override void OnClosed(EventArgs e)
      {
         // clean-up
         base.OnClosed(e);

         // dispose of the recorder if they did not select it from settings or config
          
          if (m_viewerReport != null &&
              m_viewerReport.ReportInfo != null &&
              !m_viewerReport.ReportInfo.IsSharedRecorderChannel &&
              m_viewerReport.ReportInfo.RecorderChannel != null &&
              !m_viewerReport.ReportInfo.RecorderChannel.IsDisposed)
          {
             // Only a channel that is not shared is stopped and released here. Running
             // measurements are stopped before Dispose, and the IsDisposed check keeps a second
             // close from releasing it again.
             m_viewerReport.ReportInfo.RecorderChannel.StopRunningMeasurements();
             m_viewerReport.ReportInfo.RecorderChannel.Dispose();
          }
         
      }

      /// <summary>
      /// Occurs when the <see cref="SystemFontChanged"/> is raised.
      /// </summary>
      protected override void SystemFontChanged()
      {
         // A menu font under 10pt is used as is; anything from 10pt up becomes 11pt. For example,
         // 9pt stays 9pt and 12pt becomes 11pt.
         Font = new Font(Font.Name, SystemFonts.MenuFont.Size < 10F ? SystemFonts.MenuFont.Size : 11F,
                         Font.Style);
      }

      /// <summary>
      /// Clean up any resources being used.
      /// </summary>
      /// <param name="disposing">if set to <c>true</c> to dispose managed resources.</param>
      protected override void Dispose(bool disposing)
      {
         if (disposing && (components != null))
         {
            components.Dispose();
         }
         base.Dispose(disposing);
      }

      private void InitializeComponent()
      {
         ((ISupportInitialize)(errorProvider)).BeginInit();
         SuspendLayout();

         // 
         // pnlContent
         // 
         pnlContent.Size = new Size(477, 447);
         // 
         // pnlButtons
         // 
         pnlButtons.Location = new Point(0, 447);
         pnlButtons.Size = new Size(477, 39);

         // 
         // ReportSettingsForm
         // 

         AutoScaleDimensions = new SizeF(6F, 13F);
         AutoScaleMode = AutoScaleMode.Font;
         ClientSize = new Size(477, 486);
         MinimumSize = new Size(483, 518);
         Name = "ReportSettingsForm";
         ShowInTaskbar = false;
         Text = "<Report Base Form>";
         Load += ReportSettingsForm_Load;
         // 
         // errorProvider
         // 
         ((ISupportInitialize)(errorProvider)).EndInit();
         ResumeLayout(false);
      }

      #endregion
   }
}
