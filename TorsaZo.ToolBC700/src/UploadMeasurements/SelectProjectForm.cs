using System.Windows.Forms;
using TorsaZo.Core;
using TorsaZo.Core.Forms;

namespace TorsaZo.ToolBC700.UploadMeasurements
{
    /// <summary>
    /// Picks one of the open projects for an uploaded measurement; the project named by
    /// ProjectName is selected first. OK needs a selection.
    /// </summary>
    public class SelectProjectForm : BaseOkCancelForm
    {
        private readonly ListBox m_lstProjects = new ListBox();

        public SelectProjectForm()
        {
            m_lstProjects.DisplayMember = "Name";
            m_lstProjects.Size = new System.Drawing.Size(300, 200);
            m_lstProjects.DoubleClick += (sender, e) => AcceptButton.PerformClick();
            HostControl(m_lstProjects);
        }

        /// <summary>
        /// The name of the project to select when the list is filled.
        /// </summary>
        public string ProjectName { get; set; }

        /// <summary>
        /// The selected project, null while none is selected.
        /// </summary>
        public Project Project
        {
            get { return m_lstProjects.SelectedItem as Project; }
        }

        /// <summary>
        /// Fills the list with the open projects.
        /// </summary>
        public void Initalize()
        {
            m_lstProjects.Items.Clear();
            foreach (Project project in ProjectsManager.Instance.Projects)
            {
                m_lstProjects.Items.Add(project);
                if (project.Name == ProjectName)
                {
                    m_lstProjects.SelectedItem = project;
                }
            }
        }

        public override bool ValidateFields()
        {
            return Project != null;
        }

        public override void Translate()
        {
            base.Translate();
            Text = TorsaZo.Resources.Translation.PrjProjectNameTxt;
        }
    }
}
