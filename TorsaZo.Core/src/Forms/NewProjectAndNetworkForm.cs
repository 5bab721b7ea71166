/*
 * A two-page wizard dialog: the user first picks an existing project or fills in a new one, then
 * fills in a network for that project and saves it. Each page is driven by a SelectedOption that
 * wraps a ProjState or NetworkState; ValidateFields advances the project state and only moves on
 * to the network state once the project step reports it is done, while the Previous button steps
 * both back. The states share the form's content panel, the Previous button's visibility, the OK
 * button text, m_editableEntity and the static LastUsedProject. Initialize must run before the
 * form loads or is translated, because it creates the controls and states they use.
 */
using System;
using System.Windows.Forms;
using TorsaZo.Core.Controls;
using TorsaZo.Core.CustomEventArgs;
using TorsaZo.Resources;
using TorsaZo.Core;

namespace TorsaZo.Core.Forms
{
    public partial class NewProjectAndNetworkForm : BaseOkCancelForm
    {
        /// <summary>
        /// Static, so the value outlives one dialog instance: Initialize preselects it in the list,
        /// ProjState.Next clears it when a new project is chosen, and NetworkState.Next sets it to
        /// the chosen existing project.
        /// </summary>
        public static Project LastUsedProject;
        #region Variables
        private ExistingProjectsControl m_existingProjectsCtrl;
        private ProjectDetailsControl m_addProjectCtrl;
        private NetworkDetailsControl m_addNetworkCtrl;

        /// <summary>
        /// Project page state, advanced first by ValidateFields.
        /// </summary>
        private SelectedOption m_projSelection;
        /// <summary>
        /// Network page state, advanced only after the project state's Next returned true.
        /// </summary>
        private SelectedOption m_netwSelection;
        /// <summary>
        /// NotSelected is the start value; Selected follows a row pick or a return to the list; New
        /// means the new-project details page is showing; NewSaved means those details passed
        /// validation and were handed to the projects list.
        /// </summary>
        public enum ProjOption
        {
            NotSelected,
            Selected,
            New,
            NewSaved
        }
        /// <summary>
        /// NotSelected means the network page is not showing; New means it is, so the next Next
        /// validates and saves.
        /// </summary>
        public enum NetworkOption
        {
            NotSelected,
            New
        }
        #endregion

        /// <summary>
        /// Besides the designer setup, btnPrevious is moved into column 0 of the OK/Cancel table
        /// and given Cancel's margin and height so the three buttons line up.
        /// </summary>
        public NewProjectAndNetworkForm()
        {
            InitializeComponent();


            #region Previous button setup
            // Temporarily suspend the layouts in order to merge the previous button into the ok/cancel panel
            pnlButtons.SuspendLayout();
            tblOkCancelButtons.SuspendLayout();
            SuspendLayout();

            // Add the previous button
            tblOkCancelButtons.Controls.Add(btnPrevious, 0, 0);

            // Set some properties
            btnPrevious.Margin = btnCancel.Margin;
            btnPrevious.Height = btnCancel.Height;

            // Resume the layouts, effectively updating their order
            pnlButtons.ResumeLayout(false);
            // ResumeLayout(false) does not lay out again, so PerformLayout applies the added
            // button's position now.
            pnlButtons.PerformLayout();

            tblOkCancelButtons.ResumeLayout(false);
            tblOkCancelButtons.PerformLayout();

            ResumeLayout(false);
            #endregion
        }

        /// <summary>
        /// Reads the network control's Network, which NetworkState.Next assigns when the network
        /// page opens, so it is null or stale before that.
        /// </summary>
        public Network Network
        {
            get { return m_addNetworkCtrl.Network; }
        }

        /// <summary>
        /// Dereferences m_existingProjectsCtrl, so Initialize must have run. OK is labelled Next
        /// because it moves the wizard forward until the network page relabels it Save.
        /// </summary>
        public override void Translate()
        {
            base.Translate();
            Text = Translation.StartPgNewProjectAndNetworkTlt;
            m_existingProjectsCtrl.Translate();
            btnPrevious.Text = Translation.BtnPrevTxt;
            btnOk.Text = Translation.BtnNextTxt;
        }

        /// <summary>
        /// Returns true only when the network was saved. Example with an existing project selected:
        /// first call, projV is true and the network state opens its page and returns false; second
        /// call, projV is again true and the network state validates, saves and returns true.
        /// </summary>
        public override bool ValidateFields()
        {
            bool projV = m_projSelection.Next(); //project selection
            if(projV)
            {
                bool netwV = m_netwSelection.Next(); //network Selection
                return netwV;
            }
            return false;
        }

        /// <summary>
        /// Returns false, leaving the states created but the list empty, when the existing-projects
        /// control rejects the project list from ProjectsManager.
        /// </summary>
        public bool Initialize()
        {
            //Existing
            m_existingProjectsCtrl = new ExistingProjectsControl();
            m_existingProjectsCtrl.ProjectsRowSelected +=
                OnProjectsRowSelected;
            m_existingProjectsCtrl.ProjectsSelectionEnded += m_existingProjectsCtrl_ProjectsSelectionEnded;

           
            //New project
            m_addProjectCtrl = new ProjectDetailsControl();

            //New Network
            m_addNetworkCtrl = new NetworkDetailsControl();
            

            // The enum type of the value decides which state class SelectedOption builds.
            m_projSelection = new SelectedOption(this, ProjOption.NotSelected);
            m_netwSelection = new SelectedOption(this, NetworkOption.NotSelected);

            if (!m_existingProjectsCtrl.Initialize(ProjectsManager.Instance.Projects.ToArray()))
            {
                return false;
            }
            // May be null, for example after a new project was chosen last time.
            m_existingProjectsCtrl.SelectedProject = LastUsedProject;
            return true;
        }

        #region OptionStates
        /// <summary>
        /// Holds the form so each state can swap the content panel, toggle Previous and share the
        /// form's m_editableEntity.
        /// </summary>
        public abstract class OptionState
        {
            protected readonly NewProjectAndNetworkForm m_newProjAndNetwork;
            public abstract void Init();
            public abstract void Previous(); //return previous State
            public abstract bool Next(); //check current and return next
            protected OptionState(NewProjectAndNetworkForm newProjAndNetwork)
            {
                m_newProjAndNetwork = newProjAndNetwork;
            }

            /// <summary>
            /// No-op here; only ProjState overrides it.
            /// </summary>
            public virtual void Select()
            {
                // For use in ProjState
            } 
        }

        public class ProjState : OptionState
        {
            private ProjOption m_projOption;
            /// <summary>
            /// The value must be a boxed ProjOption; unboxing another type throws
            /// InvalidCastException.
            /// </summary>
            public ProjState(NewProjectAndNetworkForm newProjAndNetwork, ValueType valueType)
                : base(newProjAndNetwork)
            {
                m_projOption = (ProjOption) valueType;
            }


            /// <summary>
            /// First page: the projects list with Previous hidden, since there is nothing to go
            /// back to.
            /// </summary>
            public override void Init()
            {
                m_newProjAndNetwork.pnlContent.Controls.Clear();
                m_newProjAndNetwork.m_existingProjectsCtrl.Dock = DockStyle.Fill;
                m_newProjAndNetwork.pnlContent.Controls.Add(m_newProjAndNetwork.m_existingProjectsCtrl);
                m_newProjAndNetwork.btnPrevious.Visible = false;
                m_newProjAndNetwork.m_existingProjectsCtrl.Focus();
            }

            public override void Select()
            {
                m_projOption = ProjOption.Selected;
            }

            /// <summary>
            /// From NewSaved (network page reached via a new project) it reopens the new-project
            /// details. From any other option it returns to the list, cancels the pending edit on
            /// m_editableEntity and marks the step Selected, so going back from the details page
            /// also lands on the list.
            /// </summary>
            public override void Previous()
            {
                if (m_projOption.Equals(ProjOption.NewSaved))
                {
                    New();
                    m_projOption = ProjOption.New;
                }
                else
                {
                    m_newProjAndNetwork.pnlContent.Controls.Clear();
                    m_newProjAndNetwork.pnlContent.Controls.Add(m_newProjAndNetwork.m_existingProjectsCtrl);
                    m_newProjAndNetwork.m_existingProjectsCtrl.Dock = DockStyle.Fill;
                    m_newProjAndNetwork.btnPrevious.Visible = false;
                    m_projOption = ProjOption.Selected;
                    m_newProjAndNetwork.Text = Translation.StartPgNewProjectAndNetworkTlt;
                    if (m_newProjAndNetwork.m_editableEntity != null)
                    {
                        m_newProjAndNetwork.m_editableEntity.CancelEdit();
                    }
                }
                m_newProjAndNetwork.btnOk.Text = Translation.BtnNextTxt;
            }

            /// <summary>
            /// Trace: "new project" chosen with Selected calls New, shows the details page and
            /// returns false; the next call sees New, takes the else branch, saves and returns true
            /// as NewSaved; later calls with NewSaved return true at once. An existing project with
            /// Selected returns true, and NotSelected always returns false.
            /// </summary>
            public override bool Next()
            {
                //refresh lastUsed
                if (m_newProjAndNetwork.m_existingProjectsCtrl.IsNewProject)
                {
                    // Keeps a later dialog from preselecting an old project after the user chose
                    // to create one.
                    NewProjectAndNetworkForm.LastUsedProject = null;
                }

                //If new is selected and then the user presses next
                if (m_newProjAndNetwork.m_existingProjectsCtrl.IsNewProject && m_projOption != ProjOption.New)
                {
                    switch (m_projOption)
                    {
                        case ProjOption.Selected:
                            New();
                            break;
                        case ProjOption.NewSaved:
                            return true;
                    }
                }
                else
                {
                    switch (m_projOption)
                    {
                        case ProjOption.Selected:
                            return true;
                        case ProjOption.New:
                            if (Save())
                            {
                                m_projOption = ProjOption.NewSaved;
                                return true;
                            }
                            break;
                    }
                }

                return false;
            }

            /// <summary>
            /// Reuses a copy of the project already handed to the list when it has a name, so
            /// coming back from the network page keeps the entries; otherwise starts from an empty
            /// Project. BeginEdit lets Previous undo the details with CancelEdit.
            /// </summary>
            private void New()
            {
                m_projOption = ProjOption.New;
                m_newProjAndNetwork.pnlContent.Controls.Clear();
                m_newProjAndNetwork.pnlContent.Controls.Add(m_newProjAndNetwork.m_addProjectCtrl);
                m_newProjAndNetwork.m_addProjectCtrl.Dock = DockStyle.Fill;
                m_newProjAndNetwork.btnPrevious.Visible = true;
                m_newProjAndNetwork.m_addProjectCtrl.Focus();

                m_newProjAndNetwork.Text = Translation.PrjAddTxt;

                if (!string.IsNullOrEmpty(m_newProjAndNetwork.m_existingProjectsCtrl.NewProject.Name))
                {
                    m_newProjAndNetwork.m_addProjectCtrl.Project = m_newProjAndNetwork.m_existingProjectsCtrl.NewProjectCopy();
                }
                else
                {
                    m_newProjAndNetwork.m_addProjectCtrl.Project = new Project();
                }



                if (m_newProjAndNetwork.m_addProjectCtrl.Project != null)
                {
                    m_newProjAndNetwork.m_editableEntity = m_newProjAndNetwork.m_addProjectCtrl;
                    m_newProjAndNetwork.m_editableEntity.BeginEdit();
                }
            }

            /// <summary>
            /// Needs valid fields and a non-empty name; the project is only passed to the list
            /// control here, and creating it on disk is left to NetworkState.Save.
            /// </summary>
            private bool Save()
            {
                if (m_newProjAndNetwork.m_addProjectCtrl.ValidateFields())
                {
                    Project proj = m_newProjAndNetwork.m_addProjectCtrl.Project;

                    if (proj != null && !string.IsNullOrEmpty(proj.Name))
                    {
                        m_newProjAndNetwork.m_existingProjectsCtrl.UpdateNewProject(proj);
                        return true;
                    }
                }
                return false;
            }
        }

        /// <summary>
        /// First Next opens and fills the network page; the second validates and saves.
        /// </summary>
        public class NetworkState : OptionState
        {
            private NetworkOption m_netwOption;
            public NetworkState(NewProjectAndNetworkForm newProjAndNetwork, ValueType valueType)
                : base(newProjAndNetwork)
            {
                m_netwOption = (NetworkOption)valueType;
            }
            
            /// <summary>
            /// The network page is never shown on load, so the state always starts at NotSelected.
            /// </summary>
            public override void Init()
            {
                m_netwOption = NetworkOption.NotSelected;
            }

            public override void Previous()
            {
                m_netwOption = NetworkOption.NotSelected;
            }

            public override bool Next()
            {
                m_newProjAndNetwork.m_addNetworkCtrl.Dock = DockStyle.Fill;
                switch (m_netwOption)
                {
                    case NetworkOption.NotSelected:
                        m_newProjAndNetwork.pnlContent.Controls.Clear();
                        m_newProjAndNetwork.pnlContent.Controls.Add(m_newProjAndNetwork.m_addNetworkCtrl);
                        m_newProjAndNetwork.m_addNetworkCtrl.Dock = DockStyle.Fill;
                        m_newProjAndNetwork.btnPrevious.Visible = true;
                        m_newProjAndNetwork.m_addNetworkCtrl.Focus();
                        m_netwOption = NetworkOption.New;

                        // For a new project the network is built against the list control's
                        // NewProject and the title shows its name.
                        if (m_newProjAndNetwork.m_existingProjectsCtrl.IsNewProject)
                        {
                            m_newProjAndNetwork.m_addNetworkCtrl.Network = new Network(m_newProjAndNetwork.m_existingProjectsCtrl.NewProject);
                            m_newProjAndNetwork.Text = 
                                m_newProjAndNetwork.Text = string.Format("{0} ({1}: {2})", Translation.NetwrkAddTxt,
                                                        Translation.TitleInProjectMsg,
                                                        m_newProjAndNetwork.m_existingProjectsCtrl.NewProject.Name);
                        }
                        else
                        {
                            // Stored even when null, which clears the preselection for the next
                            // dialog.
                            Project p = m_newProjAndNetwork.m_existingProjectsCtrl.SelectedProject;
                            LastUsedProject = p;
                            if (p != null)
                            {
                                m_newProjAndNetwork.m_addNetworkCtrl.Network = new Network(p);
                                m_newProjAndNetwork.Text = 
                                    string.Format("{0} ({1}: {2})", Translation.NetwrkAddTxt,
                                                            Translation.TitleInProjectMsg,
                                                            p.Name);
                            }
                            else
                            {
                                m_newProjAndNetwork.Text = Translation.NetwrkAddTxt;
                            }
                        }
                        // Coming from the project details, their edit is cancelled (the data was
                        // already copied by UpdateNewProject) and the network control becomes the
                        // edited entity; any other current entity just gets BeginEdit again.
                        if (m_newProjAndNetwork.m_addNetworkCtrl.Network != null)
                        {
                            if (m_newProjAndNetwork.m_editableEntity != null)
                            {
                                if (m_newProjAndNetwork.m_editableEntity is ProjectDetailsControl)
                                {
                                    m_newProjAndNetwork.m_editableEntity.CancelEdit();
                                    m_newProjAndNetwork.m_editableEntity = m_newProjAndNetwork.m_addNetworkCtrl;
                                }
                                m_newProjAndNetwork.m_editableEntity.BeginEdit();
                            }
                            else
                            {
                                m_newProjAndNetwork.m_editableEntity = m_newProjAndNetwork.m_addNetworkCtrl;
                                m_newProjAndNetwork.m_editableEntity.BeginEdit();
                            }
                        }
                        // The next Next on this page saves, so OK reads Save.
                        m_newProjAndNetwork.btnOk.Text = Translation.BtnSaveTxt;
                        break;
                    case NetworkOption.New:
                        // On failed validation or save it returns false and the page stays open.
                        if (m_newProjAndNetwork.m_addNetworkCtrl.ValidateFields())
                        {
                            return Save();
                        }
                        break;
                }
                return false;
            }

            /// <summary>
            /// Wait cursor is reset in finally even if creating the project throws. A new project
            /// is written to the file system inside BeginEdit/EndEdit before the network is added;
            /// an existing one only gets the network. Returns false when the network has no name or
            /// no project is available.
            /// </summary>
            private bool Save()
            {
                try
                {
                    Application.UseWaitCursor = true;
                    Network network = m_newProjAndNetwork.m_addNetworkCtrl.Network;
                    if (network != null && !string.IsNullOrEmpty(network.Name))
                    {
                        if (m_newProjAndNetwork.m_existingProjectsCtrl.IsNewProject)
                        {
                            var prj = m_newProjAndNetwork.m_existingProjectsCtrl.NewProject;
                            if (prj != null)
                            {
                                m_newProjAndNetwork.m_editableEntity = prj;
                                m_newProjAndNetwork.m_editableEntity.BeginEdit();
                                ProjectsManager.Instance.CreateProjectOnFileSystem(prj);
                                m_newProjAndNetwork.m_editableEntity.EndEdit();
                                prj.AddNetwork(m_newProjAndNetwork.m_addNetworkCtrl.Network);
                                return true;
                            }
                        }
                        else
                        {
                            var prj = m_newProjAndNetwork.m_existingProjectsCtrl.SelectedProject;
                            if (prj != null)
                            {
                                prj.AddNetwork(m_newProjAndNetwork.m_addNetworkCtrl.Network);
                                return true;
                            }
                        }
                    }
                    return false;
                }
                finally
                {
                    Application.UseWaitCursor = false;
                }
            }
        }

        /// <summary>
        /// Only ProjOption or NetworkOption values create a state; every method then forwards to it
        /// without a null check.
        /// </summary>
        public class SelectedOption
        {
            private OptionState m_state; 

            public SelectedOption(NewProjectAndNetworkForm newProjAndNetwork,  ValueType valueType)
            {
                if(valueType is ProjOption)
                {
                    m_state = new ProjState(newProjAndNetwork, valueType);
                }
                else if(valueType is NetworkOption)
                {
                    m_state = new NetworkState(newProjAndNetwork, valueType);
                }
            }

            public void Init()
            {
                m_state.Init();
            }

            public void Select()
            {
                m_state.Select();
            }

            public void Previous()
            {
                m_state.Previous();
            }

            public bool Next()
            {
                return m_state.Next();
            }
        }
        #endregion

        /// <summary>
        /// Shows the projects list first; depends on Initialize having created both selections.
        /// </summary>
        private void NewProjectAndNetworkForm_Load(object sender, EventArgs e)
        {
            m_projSelection.Init();
            m_netwSelection.Init();
        }

        /// <summary>
        /// Both states step back; the network state returns to NotSelected so its next Next reopens
        /// the network page rather than saving.
        /// </summary>
        private void btnPrevious_Click(object sender, EventArgs e)
        {
            m_projSelection.Previous();
            m_netwSelection.Previous();
        }

        /// <summary>
        /// An index of -1 means no row, which leaves the project option unchanged; any other index
        /// marks it Selected.
        /// </summary>
        protected void OnProjectsRowSelected(object sender, EventArgs<int> e)
        {
            if (e.Object != -1)
            {
                m_projSelection.Select();
            }
        }

        /// <summary>
        /// Ending a selection in the list runs the same step logic as ValidateFields, advancing the
        /// wizard without the OK button.
        /// </summary>
        private void m_existingProjectsCtrl_ProjectsSelectionEnded(object sender, EventArgs e)
        {
            ValidateFields();
        }
    }
}
