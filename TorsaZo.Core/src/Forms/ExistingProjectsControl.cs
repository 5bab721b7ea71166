using System;
using System.Drawing;
using System.Windows.Forms;

using TorsaZo.Configuration.Definitions;
using TorsaZo.Core.CustomEventArgs;
using TorsaZo.Core.MultiLanguage;
using TorsaZo.Resources;

namespace TorsaZo.Core.Forms
{
    /// <summary>
    /// First page of the new project and network wizard: the existing projects, with a first row
    /// that stands for a new project. Selecting a row raises ProjectsRowSelected with its index,
    /// a double click raises ProjectsSelectionEnded. The new project row shows the name of the
    /// project entered on the next page (UpdateNewProject).
    /// </summary>
    public class ExistingProjectsControl : UserControl, IMultiLanguage
    {
        private const int NEW_PROJECT_ROW = 0;

        private DataGridView dgvProjects;
        private DataGridViewTextBoxColumn m_colName;
        private DataGridViewTextBoxColumn m_colPath;
        private Project[] m_projects = new Project[0];
        private Project m_newProject = new Project();

        /// <summary>
        /// The selected row index, -1 for none.
        /// </summary>
        public event EventHandler<EventArgs<int>> ProjectsRowSelected;

        public event EventHandler ProjectsSelectionEnded;

        public ExistingProjectsControl()
        {
            InitializeComponent();
        }

        #region Properties

        /// <summary>
        /// True while the new project row is selected.
        /// </summary>
        public bool IsNewProject
        {
            get { return dgvProjects.CurrentRow != null && dgvProjects.CurrentRow.Index == NEW_PROJECT_ROW; }
        }

        /// <summary>
        /// The project to create when the new project row is chosen.
        /// </summary>
        public Project NewProject
        {
            get { return m_newProject; }
        }

        /// <summary>
        /// The selected existing project; null for the new project row. Setting a project that
        /// is not listed selects the new project row.
        /// </summary>
        public Project SelectedProject
        {
            get
            {
                if (dgvProjects.CurrentRow == null || dgvProjects.CurrentRow.Index == NEW_PROJECT_ROW)
                    return null;
                return m_projects[dgvProjects.CurrentRow.Index - 1];
            }
            set
            {
                int index = value != null ? Array.IndexOf(m_projects, value) + 1 : NEW_PROJECT_ROW;
                if (index < dgvProjects.Rows.Count)
                {
                    dgvProjects.CurrentCell = dgvProjects.Rows[index].Cells[0];
                }
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Lists the projects after the new project row; false when there is nothing to list.
        /// </summary>
        public bool Initialize(Project[] projects)
        {
            if (projects == null)
                return false;

            m_projects = projects;
            dgvProjects.Rows.Clear();
            dgvProjects.Rows.Add(NewProjectText, m_newProject.PathProject);
            foreach (Project project in m_projects)
            {
                dgvProjects.Rows.Add(project.Name, project.PathProject);
            }
            return true;
        }

        /// <summary>
        /// A copy of the new project for the details page, so that going back leaves it as it was.
        /// </summary>
        public Project NewProjectCopy()
        {
            return Copy(m_newProject);
        }

        /// <summary>
        /// Takes a copy of the project entered on the details page as the new project, so that the
        /// page's edit, cancelled when the wizard moves on to the network, leaves it as entered.
        /// </summary>
        public void UpdateNewProject(Project project)
        {
            m_newProject = Copy(project);
            if (dgvProjects.Rows.Count > NEW_PROJECT_ROW)
            {
                dgvProjects.Rows[NEW_PROJECT_ROW].SetValues(NewProjectText, m_newProject.PathProject);
            }
        }

        public void Translate()
        {
            m_colName.HeaderText = Translation.PrjProjectNameTxt;
            m_colPath.HeaderText = Translation.PrjProjectPathTxt;
            if (dgvProjects.Rows.Count > NEW_PROJECT_ROW)
            {
                dgvProjects.Rows[NEW_PROJECT_ROW].Cells[0].Value = NewProjectText;
            }
        }

        private static Project Copy(Project project)
        {
            Project copy = new Project();
            copy.Name = project.Name;
            copy.PathProject = project.PathProject;
            copy.ProjectSettings = (ProjectSettings)project.ProjectSettings.Clone();
            return copy;
        }

        private string NewProjectText
        {
            get { return string.IsNullOrEmpty(m_newProject.Name) ? Translation.PrjAddTxt : m_newProject.Name; }
        }

        #endregion

        #region Event handlers

        private void dgvProjects_SelectionChanged(object sender, EventArgs e)
        {
            // Only while the list is on the wizard's page: Mono's grid also reports its current row
            // while the page is taken off, which would turn the new project's details page back to
            // the list's choice.
            if (ProjectsRowSelected != null && Parent != null)
            {
                ProjectsRowSelected(this, new EventArgs<int>(dgvProjects.CurrentRow != null ? dgvProjects.CurrentRow.Index : -1));
            }
        }

        private void dgvProjects_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0 && ProjectsSelectionEnded != null)
            {
                ProjectsSelectionEnded(this, EventArgs.Empty);
            }
        }

        #endregion

        private void InitializeComponent()
        {
            dgvProjects = new DataGridView();
            m_colName = new DataGridViewTextBoxColumn();
            m_colPath = new DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)dgvProjects).BeginInit();
            SuspendLayout();

            m_colName.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            m_colName.ReadOnly = true;
            m_colPath.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            m_colPath.ReadOnly = true;
            dgvProjects.Columns.AddRange(new DataGridViewColumn[] { m_colName, m_colPath });
            dgvProjects.AllowUserToAddRows = false;
            dgvProjects.AllowUserToDeleteRows = false;
            dgvProjects.AllowUserToResizeRows = false;
            dgvProjects.MultiSelect = false;
            dgvProjects.ReadOnly = true;
            dgvProjects.RowHeadersVisible = false;
            dgvProjects.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dgvProjects.BackgroundColor = SystemColors.Window;
            dgvProjects.Dock = DockStyle.Fill;
            dgvProjects.Name = "dgvProjects";
            dgvProjects.SelectionChanged += dgvProjects_SelectionChanged;
            dgvProjects.CellDoubleClick += dgvProjects_CellDoubleClick;

            Controls.Add(dgvProjects);
            Name = "ExistingProjectsControl";
            Size = new Size(550, 296);
            ((System.ComponentModel.ISupportInitialize)dgvProjects).EndInit();
            ResumeLayout(false);
        }
    }
}
