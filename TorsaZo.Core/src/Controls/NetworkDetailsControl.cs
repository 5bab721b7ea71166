/*
 * Shows the parent project's name read-only and binds the network's Name,
 * NetworkSettings.Description and NetworkSettings.Info to three editors through one BindingSource.
 * ReadOnly and IsNetworkDefault together decide whether the name can be typed. Typed path-illegal
 * characters are dropped, the name's length is capped from the project folder path, and
 * ValidateFields checks the final name. A failing EndEdit is logged, shown to the user and
 * reported as false.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

using TorsaZo.Configuration.Definitions;
using TorsaZo.Logger;
using TorsaZo.Resources;
using TorsaZo.Utils.Helpers;

namespace TorsaZo.Core.Controls
{
    /// <summary>
    /// Edits a network's name, description and info; the twin of ProjectDetailsControl. The
    /// default network keeps its name (IsNetworkDefault). Editing goes through the network's own
    /// BeginEdit/EndEdit/CancelEdit, so a new name renames the network folder on EndEdit.
    /// </summary>
    public class NetworkDetailsControl : UserControl, MultiLanguage.IMultiLanguage, IEditableEntity
    {
        /// <summary>
        /// Path length that txtNetworkName_TextChanged keeps the network folder within when it sets
        /// the name's MaxLength.
        /// </summary>
        private const int MaxFilePathLimit = 260;

        private Network m_network;
        private bool m_readOnly;
        private bool m_isNetworkDefault;

        private TableLayoutPanel tblNetwork;
        private Label lblProjectName;
        private TextBox txtProjectName;
        private Label lblNetworkName;
        private TextBox txtNetworkName;
        private Label lblDescription;
        private RichTextBox rtxDescription;
        private Label lblInfo;
        private RichTextBox rtxInfo;
        private ErrorProvider errorProvider;

        private readonly ExceptionPublisher m_logger = new ExceptionPublisher(typeof(NetworkDetailsControl));
        private IContainer components = null;

        public NetworkDetailsControl()
        {
            // Translate writes to the labels, so it can only run after InitializeComponent has
            // created them.
            InitializeComponent();

            Translate();
        }

        public bool ReadOnly
        {
            get { return m_readOnly; }
            set
            {
                m_readOnly = value;
                // IsNetworkDefault applies the same rule, so the order in which the two properties
                // are set doesn't matter.
                txtNetworkName.ReadOnly = m_readOnly || m_isNetworkDefault;
                rtxDescription.ReadOnly = m_readOnly;
                rtxInfo.ReadOnly = m_readOnly;
            }
        }

        /// <summary>
        /// The default network is edited without its name.
        /// </summary>
        [DefaultValue(false), Browsable(false)]
        public bool IsNetworkDefault
        {
            get { return m_isNetworkDefault; }
            set
            {
                m_isNetworkDefault = value;
                txtNetworkName.ReadOnly = m_readOnly || m_isNetworkDefault;
            }
        }

        [DefaultValue(null), Browsable(false)]
        public Network Network
        {
            get { return m_network; }
            set
            {
                // A null value is ignored, leaving the previous network and its bindings in place.
                if (value != null)
                {
                    m_network = value;

                    txtProjectName.Text = m_network.ParentProject != null ? m_network.ParentProject.Name : "";

                    BindingSource bsrc = new BindingSource(m_network, null);
                    // Old bindings go first because binding the same property twice makes
                    // DataBindings.Add throw.
                    txtNetworkName.DataBindings.Clear();
                    txtNetworkName.DataBindings.Add("Text", bsrc, "Name");

                    rtxDescription.DataBindings.Clear();
                    rtxDescription.DataBindings.Add("Text", bsrc, "NetworkSettings.Description");
                    rtxInfo.DataBindings.Clear();
                    rtxInfo.DataBindings.Add("Text", bsrc, "NetworkSettings.Info");
                }
            }
        }

        #region IMultiLanguage Members

        public void Translate()
        {
            lblProjectName.Text = Translation.NetwrkProjectNameTxt;
            lblNetworkName.Text = Translation.NetwrkNameTxt;
            lblDescription.Text = Translation.NetwrkDescriptionTxt;
            lblInfo.Text = Translation.NetwrkInfoTxt;
        }

        #endregion

        #region Utility

        /// <summary>
        /// The name must be given, hold no character a folder name can't hold and not be taken
        /// by another network of the project.
        /// </summary>
        public bool ValidateFields()
        {
            errorProvider.Clear();

            // Trimming makes a name of spaces count as empty; only the first failing check is
            // reported.
            string name = txtNetworkName.Text.Trim();
            string error = null;
            if (name == "")
            {
                error = Translation.NetwrkNoNameTxt;
            }
            else if (IllegalCharsHelper.HasPathIllegalChars(name))
            {
                error = Translation.NetwrkIllegalCharsTxt;
            }
            else if (m_network != null && !m_network.HasValidName)
            {
                error = Translation.NetwrkDuplicateNameTxt;
            }

            if (error != null)
            {
                errorProvider.SetIconAlignment(txtNetworkName, ErrorIconAlignment.MiddleLeft);
                errorProvider.SetError(txtNetworkName, error);
                txtNetworkName.Focus();
                return false;
            }
            return true;
        }

        #endregion Utility

        #region Controls Event Handlers

        private void txtNetworkName_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Only typed characters are dropped here; text that arrives without a key press, such
            // as a paste, is caught by ValidateFields.
            if (IllegalCharsHelper.IsPathIllegalChar(e.KeyChar))
            {
                e.Handled = true;
            }
        }

        private void txtNetworkName_TextChanged(object sender, EventArgs e)
        {
            // The network folder lies in <project path>\<project name>\<network name>.
            if (m_network != null && m_network.ParentProject != null && m_network.ParentProject.PathProject != null)
            {
                // Example: a combined project path and name of 40 characters gives MaxLength (260
                // - 42) / 2 = 109; Math.Max keeps it at least 1, since a TextBox treats 0 as no
                // limit and rejects negative values.
                int pathLength = Path.Combine(m_network.ParentProject.PathProject, m_network.ParentProject.Name ?? "").Length;
                txtNetworkName.MaxLength = Math.Max(1, (MaxFilePathLimit - (pathLength + 2)) / 2);
            }
            // Reaching the cap shows a warning; any other change clears every error on the
            // provider, including one set by ValidateFields.
            if (txtNetworkName.MaxLength == txtNetworkName.Text.Length)
            {
                errorProvider.SetIconAlignment(txtNetworkName, ErrorIconAlignment.MiddleLeft);
                errorProvider.SetError(txtNetworkName, Translation.NetwrkMaxFileNameLimit);
            }
            else
            {
                errorProvider.Clear();
            }
        }

        #endregion Controls Event Handlers

        #region IEditableEntity Members

        public void BeginEdit()
        {
            if (m_network != null)
            {
                m_network.BeginEdit();
            }
        }

        public void CancelEdit()
        {
            if (m_network != null)
            {
                m_network.CancelEdit();
            }
        }

        public bool EndEdit()
        {
            if (m_network != null)
            {
                // With no network there is nothing to save, so the method returns true.
                try
                {
                    m_network.EndEdit();
                }
                catch (Exception ex)
                {
                    m_logger.Publish(ex, ExceptionTraceLevel.Error, TraceClass.BCTraceApplicationLevel);
                    ExceptionMessageBox.ShowFriendlyErrorMessage(Translation.MsgErrorCaption, Translation.MsgNetwrkSaveNameChangesEx);
                    return false;
                }
            }
            return true;
        }

        public bool IsChanged
        {
            get { return (m_network != null) ? m_network.IsChanged : false; }
        }

        #endregion

        protected override void Dispose(bool disposing)
        {
            // components owns the ErrorProvider, so disposing it disposes the provider too.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Each row index also serves as the field's TabIndex, and the description and info rows
        /// share the remaining height evenly; the project name box is read-only and skipped by Tab.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            tblNetwork = new TableLayoutPanel();
            lblProjectName = new Label();
            txtProjectName = new TextBox();
            lblNetworkName = new Label();
            txtNetworkName = new TextBox();
            lblDescription = new Label();
            rtxDescription = new RichTextBox();
            lblInfo = new Label();
            rtxInfo = new RichTextBox();
            errorProvider = new ErrorProvider(components);
            ((ISupportInitialize)errorProvider).BeginInit();
            tblNetwork.SuspendLayout();
            SuspendLayout();

            tblNetwork.ColumnCount = 2;
            tblNetwork.ColumnStyles.Add(new ColumnStyle());
            tblNetwork.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tblNetwork.RowCount = 4;
            tblNetwork.RowStyles.Add(new RowStyle());
            tblNetwork.RowStyles.Add(new RowStyle());
            tblNetwork.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            tblNetwork.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            tblNetwork.Dock = DockStyle.Fill;
            tblNetwork.Name = "tblNetwork";

            Label[] labels = { lblProjectName, lblNetworkName, lblDescription, lblInfo };
            Control[] fields = { txtProjectName, txtNetworkName, rtxDescription, rtxInfo };
            for (int row = 0; row < labels.Length; row++)
            {
                labels[row].AutoSize = true;
                labels[row].Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
                labels[row].Margin = new Padding(8, 10, 8, 0);
                fields[row].Dock = DockStyle.Fill;
                fields[row].Margin = new Padding(0, 8, 24, 0);
                fields[row].TabIndex = row;
                tblNetwork.Controls.Add(labels[row], 0, row);
                tblNetwork.Controls.Add(fields[row], 1, row);
            }
            txtProjectName.ReadOnly = true;
            txtProjectName.TabStop = false;
            txtNetworkName.KeyPress += txtNetworkName_KeyPress;
            txtNetworkName.TextChanged += txtNetworkName_TextChanged;

            errorProvider.ContainerControl = this;

            Controls.Add(tblNetwork);
            Name = "NetworkDetailsControl";
            Size = new Size(467, 162);
            ((ISupportInitialize)errorProvider).EndInit();
            tblNetwork.ResumeLayout(false);
            tblNetwork.PerformLayout();
            ResumeLayout(false);
        }
    }
}
