/*
 * Extends an OK/Cancel base form with Apply and Default buttons placed in the inherited button
 * table, and forwards their clicks to public events. The constructor builds the buttons, inserts
 * them into the table and sizes them like the Cancel button. Each click disables its own button
 * before raising its event, and this class never enables either button again. Translate sets both
 * captions from resources and then defers to the base captions.
 */
namespace TorsaZo.Core.Forms
{
    using System;

    /// <summary>
    /// Base form with apply and default buttons.
    /// </summary>
    public class BaseApplyDefaultForm : BaseOkCancelForm
    {
        /// <summary>
        /// Button to apply changes.
        /// </summary>
        protected System.Windows.Forms.Button btnApply;

        /// <summary>
        /// Button to restore defaults.
        /// </summary>
        protected System.Windows.Forms.Button btnDefault;

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Initializes a new instance of the BaseApplyDefaultForm class.
        /// </summary>
        public BaseApplyDefaultForm()
        {
            // Must run first so that btnApply and btnDefault exist before they are added to the
            // inherited table.
            this.InitializeComponent();

            // append button to table panel     
            this.pnlButtons.SuspendLayout();
            this.tblOkCancelButtons.SuspendLayout();
            this.SuspendLayout();
            // Places Apply in column 0 and Default in column 1 of the table's first row.
            this.tblOkCancelButtons.Controls.Add(this.btnApply, 0, 0);
            this.tblOkCancelButtons.Controls.Add(this.btnDefault, 1, 0);

            // layout button panel
            this.btnApply.Margin = this.btnCancel.Margin;
            // Copying from btnCancel gives every button the same margin and height, overriding the
            // designer values of 6 and 30.
            this.btnApply.Height = this.btnCancel.Height;
            this.btnDefault.Margin = this.btnCancel.Margin;
            this.btnDefault.Height = this.btnCancel.Height;
            // Resuming with false and then calling PerformLayout applies the deferred layout once,
            // after all changes are made.
            this.pnlButtons.ResumeLayout(false);
            this.pnlButtons.PerformLayout();
            this.tblOkCancelButtons.ResumeLayout(false);
            this.tblOkCancelButtons.PerformLayout();

            this.ResumeLayout(false);
        }


        #region # events # 
        /// <summary>
        /// Private backing delegate; the public accessors only forward to it, and it is raised only
        /// through OnApplyPressed.
        /// </summary>
        private event EventHandler ApplyPressedCore;

        /// <summary>
        /// Event for apply.
        /// </summary>
        public event EventHandler ApplyPressed
        {
            add { this.ApplyPressedCore += value; }
            remove { this.ApplyPressedCore -= value; }
        }

        private event EventHandler DefaultPressedCore;

        /// <summary>
        /// Event for restore defaults.
        /// </summary>
        public event EventHandler DefaultPressed
        {
            add { this.DefaultPressedCore += value; }
            remove { this.DefaultPressedCore -= value; }
        }
        #endregion

        /// <summary>
        /// Translate GUI texts.
        /// </summary>
        public override void Translate()
        {
            this.btnDefault.Text = TorsaZo.Resources.Translation.BtnDefaultTxt;
            this.btnApply.Text = TorsaZo.Resources.Translation.BtnApplyTxt;
            base.Translate();
        }

        /// <summary>
        /// Calls all subscribers of ApplyPressed event.
        /// </summary>
        /// <param name="e">event-args.</param>
        protected virtual void OnApplyPressed(EventArgs e)
        {
            // With no subscribers the delegate is null, and invoking it would throw
            // NullReferenceException.
            if (this.ApplyPressedCore != null)
            {
                this.ApplyPressedCore(this, e);
            }
        }

        /// <summary>
        /// Calls all subscribers of DefaultPressed event.
        /// </summary>
        /// <param name="e">event-args.</param>
        protected virtual void OnDefaultPressed(EventArgs e)
        {
            if (this.DefaultPressedCore != null)
            {
                this.DefaultPressedCore(this, e);
            }
        }

        private void btnApply_Click(object sender, EventArgs e)
        {
            // The button is disabled before the event is raised, so a second click cannot raise it
            // again while handling; the designer also creates Apply disabled.
            this.btnApply.Enabled = false;
            this.OnApplyPressed(EventArgs.Empty);
        }

        private void btnDefault_Click(object sender, EventArgs e)
        {
            // Same pattern as Apply, except that Default starts enabled.
            this.btnDefault.Enabled = false;
            this.OnDefaultPressed(EventArgs.Empty);
        }

        /// <summary>
        /// Releases the resources that are used by the object.
        /// </summary>
        /// <param name="disposing">bool.</param>
        protected override void Dispose(bool disposing)
        {
            // InitializeComponent never assigns components, so it stays null in this class and
            // only base disposal runs.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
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
            this.btnApply = new System.Windows.Forms.Button();
            this.btnDefault = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlContent
            // 
            this.pnlContent.Size = new System.Drawing.Size(594, 250);
            // 
            // btnApply
            // 
            this.btnApply.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.btnApply.AutoSize = true;
            this.btnApply.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowOnly;
            this.btnApply.Enabled = false;
            this.btnApply.Location = new System.Drawing.Point(174, 0);
            this.btnApply.Margin = new System.Windows.Forms.Padding(6);
            this.btnApply.Name = "btnApply";
            this.btnApply.Size = new System.Drawing.Size(100, 30);
            this.btnApply.TabIndex = 0;
            this.btnApply.Text = "Apply";
            this.btnApply.UseVisualStyleBackColor = true;
            this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
            // 
            // btnDefault
            // 
            this.btnDefault.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.btnDefault.AutoSize = true;
            this.btnDefault.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowOnly;
            this.btnDefault.Location = new System.Drawing.Point(0, 0);
            this.btnDefault.Margin = new System.Windows.Forms.Padding(0, 6, 6, 6);
            this.btnDefault.Name = "btnDefault";
            this.btnDefault.Size = new System.Drawing.Size(100, 30);
            this.btnDefault.TabIndex = 1;
            this.btnDefault.Text = "Default";
            this.btnDefault.UseVisualStyleBackColor = true;
            this.btnDefault.Click += new System.EventHandler(this.btnDefault_Click);
            // 
            // BaseApplyDefaultForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.ClientSize = new System.Drawing.Size(594, 310);
            this.Name = "BaseApplyDefaultForm";
            this.Text = "BaseApplyDefaultForm";
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
