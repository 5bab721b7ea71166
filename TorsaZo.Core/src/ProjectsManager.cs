/*
 * Keeps the application's single list of open projects and raises events when projects are added
 * or removed. At construction it loads the projects listed in the saved recent data. After that,
 * projects are opened from settings files, created on disk, deleted, closed, archived to a zip or
 * restored from one. The list and the recent data are updated together, the event is raised after
 * both, and a removed project is disposed only after its event has run.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using TorsaZo.Configuration;
using TorsaZo.Configuration.Definitions;
using TorsaZo.Core.CustomEventArgs;
using TorsaZo.Resources;
using TorsaZo.Utils.Helpers;
using Calrito.Controls.CustomEventArgs;

namespace TorsaZo.Core
{
    public class ProjectsManager
    {
        /// <summary>
        /// Created on first access to Instance, and its constructor then loads the projects
        /// straight away.
        /// </summary>
        private static ProjectsManager m_instance;
        private readonly List<Project> m_projects;

        private EventHandler<EventArgs<Project>> m_projectAdded;
        public event EventHandler<EventArgs<Project>> ProjectAdded
        {
            add { m_projectAdded += value; }
            remove { m_projectAdded -= value; }
        }
        private EventHandler<EventArgs<Project>> m_projectRemoved;
        public event EventHandler<EventArgs<Project>> ProjectRemoved
        {
            add { m_projectRemoved += value; }
            remove { m_projectRemoved -= value; }
        }

        private Network m_currentNetwork;
        public Network CurrentNetwork { get { return m_currentNetwork; } set { m_currentNetwork = value; } }

        private ProjectsManager()
        {
            m_projects = new List<Project>();
            LoadProjects();
        }

        public static ProjectsManager Instance
        {
            get
            {
                if (m_instance == null)
                    m_instance = new ProjectsManager();

                return m_instance;
            }
        }

        public List<Project> Projects { get { return m_projects; } }
        /// <summary>
        /// Rebuilt on every read: the default network first, then the networks of every open
        /// project in list order.
        /// </summary>
        public Network[] Networks {
            get
            {
                List<Network> networks = new List<Network>();
                networks.Add(Network.NetworkDefault);
                foreach (Project project in ProjectsManager.Instance.Projects)
                {
                    foreach (Network network in project.Networks)
                    {
                        networks.Add(network);
                    }
                }
                return networks.ToArray();
            }
        }

        private void LoadProjects()
        {
            foreach (ProjectDefinition project in TorsaZoConfiguration.RecentData.Projects)
            {
                // Definitions saved without a file name fall back to the project name plus ".bc6".
                if (string.IsNullOrEmpty(project.ProjectFileName))
                    project.ProjectFileName = project.Name + ".bc6";

                // The settings file is expected at DataRootPath\Path\Name\ProjectFileName. Entries
                // whose folder or file is missing are dropped silently, and startup loading raises
                // no ProjectAdded events.
                string projectSettingsFileName = Path.Combine(Path.Combine(Path.Combine(TorsaZoConfiguration.DataRootPath, project.Path), project.Name), project.ProjectFileName);
                Project p = LoadProject(projectSettingsFileName, project);
            }
        }

        private Project LoadProject(string projectSettingsFileName, ProjectDefinition projectDefinition)
        {
            DirectoryInfo projectDir = new DirectoryInfo(Path.GetDirectoryName(projectSettingsFileName));

            // Returns null when the folder or file is missing or the folder has no parent. A
            // duplicate also returns null, but only after the user is shown a message.
            if (projectDir.Exists && projectDir.Parent != null && File.Exists(projectSettingsFileName))
            {
                Project project = new Project(projectDir, Path.GetFileName(projectSettingsFileName), projectDefinition);

                if (!FindProject(project))
                {
                    m_projects.Add(project);
                    return project;
                }
                else
                {
                    ExceptionMessageBox.ShowFriendlyMessage(Translation.PrjTabMsgExistProject, Translation.PrjTabMsgExistProjectInList, MessageBoxIcon.Exclamation);
                }
            }
            return null;
        }

        private bool FindProject(Project project)
        {
            // Two projects count as the same when their name and project path match, ignoring
            // case.
            if (null == m_projects.Find(projectObj => { return (projectObj.Name.ToLower() == project.Name.ToLower() && projectObj.PathProject.ToLower() == project.PathProject.ToLower()); }))
                return false;
            else
                return true;
        }

        public Project OpenExistingProject(string projectFileName)
        {
            // No definition is passed here, so the project is built from its file alone.
            // Subscribers are told only when the load succeeds.
            Project project = LoadProject(projectFileName, null);
            if (project != null)
                OnProjectAdded(new EventArgs<Project>(project));
            return project;
        }

        public bool CreateProjectOnFileSystem(Project project)
        {
            bool blAdded = false;
            DirectoryInfo diProjectPath = new DirectoryInfo(project.PathProject);
            // Nothing is created when the parent folder is missing, and the method returns false.
            if (diProjectPath.Exists)
            {
                DirectoryInfo diProject = diProjectPath.CreateSubdirectory(project.Name);
                // The settings file is named after the new subfolder, so for a project "Alpha" it
                // is written to PathProject\Alpha\Alpha.bc6.
                ProjectSettings.Write(Path.Combine(diProject.FullName, diProject.Name + ".bc6"), project.ProjectSettings);
                //Add to list of projects and save the config status
                m_projects.Add(project);
                // The stored path is relative to the data root. For example, with DataRootPath
                // "C:\Data" and PathProject "C:\Data\Team", the saved path is "\Team".
                ProjectDefinition projectDefinition = new ProjectDefinition(project.Name, diProjectPath.FullName.Replace(TorsaZoConfiguration.DataRootPath,""));
                project.ProjectDefinition = projectDefinition;
                RecentData.Instance.AddProject(projectDefinition);
                OnProjectAdded(new EventArgs<Project>(project));

                blAdded = true;
            }
            
            return blAdded;
        }

        public void DeleteProjectOnFileSystem(Project project)
        {
            string projectPath = Path.Combine(project.PathProject, project.Name);
            //Delete project and save the config status
            if (Directory.Exists(projectPath))
            {
                // Each network is deleted through its own Delete before the folder tree is removed
                // recursively.
                foreach (var network in project.Networks)
                {
                    network.Delete();
                }
                Directory.Delete(projectPath, true);
                RecentData.Instance.DeleteProject(project.ProjectDefinition);
                m_projects.Remove(project);
                OnProjectRemoved(new EventArgs<Project>(project));
                // Disposal comes after the event, so handlers can still read the project.
                project.Dispose();
            }
        }

        /// <summary>
        /// Unlike deleting, this removes the project from the list and the recent data but leaves
        /// its files on disk.
        /// </summary>
        public void CloseProject(Project project)
        {
            RecentData.Instance.DeleteProject(project.ProjectDefinition);
            m_projects.Remove(project);
            OnProjectRemoved(new EventArgs<Project>(project));
            project.Dispose();
        }


        public void ArchiveProject(string projectPath, string zipFilePath, string password, WaitingEventArgs e)
        {
            DirectoryInfo projectDir = new DirectoryInfo(projectPath);
            if (projectDir.Exists)
            {
                // The event args supply the background worker task and pass their IsAbort field by
                // reference to the zip routine.
                ZipArchiver.ZipFiles(projectDir.FullName, zipFilePath, password, e.BkgWorkerTask, ref e.IsAbort);
            }
        }

        public Project RestoreProject(string zipPathAndFile, string outputFolder, string password, bool deleteZipFile)
        {
            ZipArchiver.UnZipFiles(zipPathAndFile, outputFolder, password, deleteZipFile);

            // The zip is expected to hold a folder named after the zip file. For example,
            // "Alpha.zip" is searched for *.bc6 files in outputFolder\Alpha, and the first one
            // found is opened.
            string projectName = Path.GetFileNameWithoutExtension(zipPathAndFile);
            string[] files = Directory.GetFiles(Path.Combine(outputFolder, projectName) + "\\", "*.bc6");
            if (files != null && files.Length > 0)
            {
                return OpenExistingProject(files[0]);
            }

            return null;
        }

        protected virtual void OnProjectAdded(EventArgs<Project> e)
        {
            // The event is raised only when there are subscribers; with none it is silently
            // skipped.
            if (m_projectAdded != null)
                m_projectAdded(this, e);
        }

        protected virtual void OnProjectRemoved(EventArgs<Project> e)
        {
            if (m_projectRemoved != null)
                m_projectRemoved(this, e);
        }

    }
}
