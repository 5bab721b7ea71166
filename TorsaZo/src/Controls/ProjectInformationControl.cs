/*
 * Shows a project's name, path, description and info in four borderless rich text boxes next to
 * caption labels. Setting Project copies the values into the boxes once. The boxes do not track
 * later changes to the project. ReadOnly switches all four boxes together. While the control is
 * read-only, OnBackColorChanged gives the boxes the control's back colour. Translate changes only
 * the captions.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using TorsaZo.Core;
using TorsaZo.Core.MultiLanguage;

namespace TorsaZo.Controls
{
    /// <summary>
    /// Displays general info like name, path, description and info for a project
    /// (the project tree's hover popup); NetworkInformationControl is its counterpart for networks.
    /// </summary>
    public class ProjectInformationControl : UserControl, IMultiLanguage
    {
        #region member variables
        private Project m_project;
        /// <summary>
        /// Starts false, matching the boxes' default, so the boxes stay editable until ReadOnly is
        /// set to true.
        /// </summary>
        private bool m_readOnly = false;

        private TableLayoutPanel tblProject;
        private Label lblProjectName;
        private Label lblProjectPath;
        private Label lblProjectDescription;
        private Label lblProjectInfo;
        private RichTextBox rtbProjectName;
        private RichTextBox rtbProjectPath;
        private RichTextBox rtbProjectDescription;
        private RichTextBox rtbProjectInfo;
        #endregion

        #region constructor and initializing
        public ProjectInformationControl()
        {
            InitializeComponent();
        }
        #endregion

        #region public control properties
        /// <summary>
        /// Gets/Sets a project; null keeps the project shown last
        /// </summary>
        [Browsable(false)]
        public Project Project
        {
            get
            {
                return m_project;
            }
            set
            {
                if (value != null)
                {
                    m_project = value;
                    rtbProjectName.Text = m_project.Name;
                    rtbProjectPath.Text = m_project.PathProject;
                    // A project without ProjectSettings fills the description and info boxes with
                    // null instead of its values.
                    rtbProjectDescription.Text = m_project.ProjectSettings != null ? m_project.ProjectSettings.Description : null;
                    rtbProjectInfo.Text = m_project.ProjectSettings != null ? m_project.ProjectSettings.Info : null;
                }
            }
        }

        /// <summary>
        /// Gets/Sets a flag whether the control should be read-only
        /// </summary>
        public bool ReadOnly
        {
            get
            {
                return m_readOnly;
            }
            set
            {
                // Only a real change is passed on to the boxes, so setting the current value again
                // does nothing.
                if (m_readOnly != value)
                {
                    m_readOnly = value;
                    rtbProjectName.ReadOnly = m_readOnly;
                    rtbProjectPath.ReadOnly = m_readOnly;
                    rtbProjectDescription.ReadOnly = m_readOnly;
                    rtbProjectInfo.ReadOnly = m_readOnly;
                }
            }
        }
        #endregion

        #region IMultiLanguage implementation
        public void Translate()
        {
            lblProjectName.Text = TorsaZo.Resources.Translation.PrjProjectNameTxt;
            lblProjectPath.Text = TorsaZo.Resources.Translation.PrjProjectPathTxt;
            lblProjectDescription.Text = TorsaZo.Resources.Translation.PrjDescriptionTxt;
            lblProjectInfo.Text = TorsaZo.Resources.Translation.PrjInfoTxt;
        }
        #endregion

        protected override void OnBackColorChanged(EventArgs e)
        {
            base.OnBackColorChanged(e);
            // The back colour is copied to the boxes only here. Set ReadOnly before BackColor so
            // that the boxes take the control's colour.
            if (m_readOnly)
            {
                rtbProjectName.BackColor = this.BackColor;
                rtbProjectPath.BackColor = this.BackColor;
                rtbProjectDescription.BackColor = this.BackColor;
                rtbProjectInfo.BackColor = this.BackColor;
            }
        }

        /// <summary>
        /// Rows 0 and 1 (name, path) get boxes 18 px high, and rows 2 and 3 (description, info) get
        /// boxes 40 px high, by the test row &lt; 2.
        /// </summary>
        private void InitializeComponent()
        {
            this.tblProject = new TableLayoutPanel();
            this.lblProjectName = new Label();
            this.lblProjectPath = new Label();
            this.lblProjectDescription = new Label();
            this.lblProjectInfo = new Label();
            this.rtbProjectName = new RichTextBox();
            this.rtbProjectPath = new RichTextBox();
            this.rtbProjectDescription = new RichTextBox();
            this.rtbProjectInfo = new RichTextBox();
            this.tblProject.SuspendLayout();
            this.SuspendLayout();
            // 
            // tblProject
            // 
            this.tblProject.AutoSize = true;
            this.tblProject.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.tblProject.ColumnCount = 2;
            this.tblProject.ColumnStyles.Add(new ColumnStyle());
            this.tblProject.ColumnStyles.Add(new ColumnStyle());
            this.tblProject.Location = new System.Drawing.Point(8, 8);
            this.tblProject.Margin = new Padding(8);
            this.tblProject.Name = "tblProject";
            this.tblProject.RowCount = 4;
            Label[] labels = { lblProjectName, lblProjectPath, lblProjectDescription, lblProjectInfo };
            RichTextBox[] boxes = { rtbProjectName, rtbProjectPath, rtbProjectDescription, rtbProjectInfo };
            for (int row = 0; row < labels.Length; row++)
            {
                this.tblProject.RowStyles.Add(new RowStyle());
                labels[row].AutoSize = true;
                labels[row].Margin = new Padding(0, 4, 8, 4);
                boxes[row].BorderStyle = BorderStyle.None;
                boxes[row].Margin = new Padding(0, 4, 0, 4);
                boxes[row].Size = new System.Drawing.Size(240, row < 2 ? 18 : 40);
                this.tblProject.Controls.Add(labels[row], 0, row);
                this.tblProject.Controls.Add(boxes[row], 1, row);
            }
            // 
            // ProjectInformationControl
            // 
            this.BackColor = System.Drawing.SystemColors.Info;
            this.Controls.Add(this.tblProject);
            this.Name = "ProjectInformationControl";
            this.Padding = new Padding(8);
            this.Size = new System.Drawing.Size(341, 128);
            this.tblProject.ResumeLayout(false);
            this.tblProject.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
