/*
 * Represents a project stored as a directory whose non-hidden subdirectories are networks,
 * together with a settings file and a project definition kept in the shared RecentData registry.
 * The loading constructor reads the settings and builds one Network per subdirectory. Edits follow
 * BeginEdit, then changes, then EndEdit or CancelEdit. On a rename, EndEdit moves the directory
 * and settings file, repoints networks and the definition, and then saves. AddNetwork,
 * AddNetworkCopy and DeleteNetwork keep m_networks and m_projectDefinition in step and raise
 * NetworkAdded for additions.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using TorsaZo.Common.Resources;
using TorsaZo.Configuration;
using TorsaZo.Configuration.Definitions;
using TorsaZo.Core.CustomEventArgs;
using TorsaZo.Core.Recorder;
using TorsaZo.Resources;
using Translation = TorsaZo.Resources.Translation;
using TorsaZo.Utils.Helpers;

namespace TorsaZo.Core
{
  public class Project : IEditableEntity, IDisposable
  {
    public event EventHandler<System.EventArgs> Changed;

    public event EventHandler<EventArgs<Network>> NetworkAdded;

    /// <summary>
    /// Name captured by BeginEdit. While it is null, EndEdit takes the new-project branch instead
    /// of the edit branch.
    /// </summary>
    private string m_bkpName;

    /// <summary>
    /// Clone taken at BeginEdit. CancelEdit restores only Info, Location, Description and version
    /// from it.
    /// </summary>
    private ProjectSettings m_bkpProjectSettings;

    private bool m_isDisposed;

    /// <summary>
    /// HasValidName and IsChanged only compare against the backups while this is true.
    /// </summary>
    private bool m_isInEdit;

    private string m_name;

    private List<Network> m_networks;

    /// <summary>
    /// Parent folder of the project directory, not the directory itself; the project directory is
    /// Path.Combine(m_path, m_name).
    /// </summary>
    private string m_path;

    private ProjectDefinition m_projectDefinition;

    private ProjectSettings m_projectSettings;

    private object m_tag;

    #region Construction

    public Project()
    {
      m_networks = new List<Network>();
      m_projectSettings = ProjectSettings.GetNewInstance();
      // A new project is placed in the last used project path, or in the projects root when none
      // is recorded.
      m_path = string.IsNullOrEmpty(RecentData.Instance.LastUsedProjectPath) ? TorsaZoConfiguration.ProjectsRootPath : RecentData.Instance.LastUsedProjectPath;
    }

    public Project(DirectoryInfo directoryInfo, string projectSettingsFileName, ProjectDefinition projectDefinition)
    {
      m_projectDefinition = projectDefinition;
      m_networks          = new List<Network>();

      // The settings file path is built from the project directory, so settings are read before
      // the name and path fields are set.
      m_projectSettingsFileName = Path.Combine(directoryInfo.FullName, projectSettingsFileName);
      m_projectSettings         = ProjectSettings.Read(m_projectSettingsFileName);

      m_name = directoryInfo.Name;

      // A root directory has no parent, which leaves m_path null.
      if (directoryInfo.Parent != null)
        m_path = directoryInfo.Parent.FullName;

      // Without a supplied definition, one is created from the path relative to DataRootPath and
      // registered in RecentData. For example, PathProject "D:\Data\P" with DataRootPath "D:\Data"
      // gives "\P".
      if (projectDefinition == null)
      {
        m_projectDefinition = new ProjectDefinition(Name, PathProject.Replace(TorsaZoConfiguration.DataRootPath, ""));
        m_projectDefinition.ProjectFileName = Path.GetFileName(projectSettingsFileName);
        RecentData.Instance.AddProject(m_projectDefinition);
      }

      var directoriesInfo = directoryInfo.GetDirectories();

      foreach (var directoryInfo1 in directoriesInfo)
      {
        // Hidden subdirectories are not networks.
        if ((directoryInfo1.Attributes & FileAttributes.Hidden) == FileAttributes.Hidden)
          continue;
        var network = new Network(this);
        // The definition is added or updated before Initialize, so it stays registered even when
        // Initialize returns false and the network is not added.
        network.NetworkDefinition = m_projectDefinition.AddUpdateNetworkDefinition(directoryInfo1.Name);
        if (network.Initialize(directoryInfo1))
          m_networks.Add(network);
      }
    }

    #endregion

    #region Properties

    public string Name
    {
      get { return m_name; }
      set { m_name = value; }
    }

    public string PathProject
    {
      get { return m_path; }
      set { m_path = value; }
    }

    public object Tag
    {
      get { return m_tag; }
      set { m_tag = value; }
    }

    public List<Network> Networks
    {
      get { return m_networks; }
      set { m_networks = value; }
    }

    public ProjectSettings ProjectSettings
    {
      get { return m_projectSettings; }
      set { m_projectSettings = value; }
    }

    public ProjectDefinition ProjectDefinition
    {
      get { return m_projectDefinition; }
      set { m_projectDefinition = value; }
    }

    #endregion Properties

    #region IEditableEntity Members

    /// <summary>
    /// Gets a value indicating whether [is valid name] of the project.
    /// </summary>
    /// <value>
    ///  <c>true</c> if project name is valid; otherwise, <c>false</c>.
    /// </value>
    public bool HasValidName
    {
      get
      {
        // Outside an edit this is always true. During an edit the name is valid when unchanged, or
        // when no sibling directory of that name exists; renaming to "B" while m_path\B exists
        // yields false.
        return m_isInEdit ? (m_name == m_bkpName) || !Directory.Exists(Path.Combine(m_path, m_name)) : true;
      }
    }

    public string ProjectSettingsFileName
    {
      get { return m_projectSettingsFileName; }
    }

    /// <summary>
    /// Gets a value indicating whether this instance is changed during the last time edit took place.
    /// </summary>
    /// <value>
    ///	  <c>true</c> if this instance is changed; otherwise, <c>false</c>.
    /// </value>
    public bool IsChanged
    {
      // The ordinal comparison is case-sensitive, so renaming "line" to "Line" counts as a change.
      get { return m_isInEdit && ((string.CompareOrdinal(m_bkpName, m_name) != 0) || m_projectSettings.IsPropertyChanged); }
    }

    /// <summary>
    /// Begins the edit of the project.
    /// </summary>
    public void BeginEdit()
    {
      // A second BeginEdit keeps the first snapshot, so CancelEdit reverts to the state before the
      // outermost edit.
      if (!m_isInEdit)
      {
        m_isInEdit = true;
        m_bkpName  = m_name;
        // Cloning keeps the backup independent of later edits to m_projectSettings.
        m_bkpProjectSettings = (ProjectSettings) m_projectSettings.Clone();
      }
    }

    /// <summary>
    /// Cancels the edit of the project.
    /// </summary>
    public void CancelEdit()
    {
      if (m_isInEdit)
      {
        m_name                    = m_bkpName;
        m_projectSettings.Info = m_bkpProjectSettings.Info;
        m_projectSettings.Location = m_bkpProjectSettings.Location;
        m_projectSettings.Description = m_bkpProjectSettings.Description;
        m_projectSettings.version = m_bkpProjectSettings.version;
        // The flag is cleared so a later EndEdit does not rewrite the restored settings.
        m_projectSettings.IsPropertyChanged = false;
        m_isInEdit                = false;
      }
    }

    /// <summary>
    /// Ends the edit of the project by acception all changes.
    /// </summary>
    public bool EndEdit()
    {
      // EndEdit without a prior BeginEdit, or on a project whose name was null at BeginEdit, goes
      // to the new-project branch.
      if (m_isInEdit && m_bkpName != null)
      {
        // Renaming on disk only happens for a project that already has a settings file name, that
        // is one loaded from disk or saved before.
        if ((string.CompareOrdinal(m_name, m_bkpName) != 0) && !string.IsNullOrEmpty(m_projectSettingsFileName))
        {
          // If no directory instance is returned, the move is skipped, but the settings may still
          // be written below under the old file name.
          var torsaZoDirectory = TorsaZoDirectory.GetInstance(new DirectoryInfo(Path.Combine(m_path, m_bkpName)));
          if (torsaZoDirectory != null)
          {
            torsaZoDirectory.Initialize();
            m_name = m_name.Trim();
            var destinationDir = Path.Combine(m_path, m_name);
            torsaZoDirectory.MoveTo(destinationDir);
            // The settings file is renamed after the new project name. Renaming to "Line2" gives
            // "<m_path>\Line2\Line2.bc6".
            var destinationFileName = Path.Combine(destinationDir, string.Format("{0}{1}", m_name, ".bc6"));
            // The whole directory has already moved, so the old file name is looked up inside the
            // new directory.
            var projectSettingFile = new FileInfo(Path.Combine(destinationDir, Path.GetFileName(m_projectSettingsFileName)));
            if (projectSettingFile.Exists)
            {
              projectSettingFile.MoveTo(destinationFileName);
              m_projectSettingsFileName = destinationFileName;
            }

            // Each network is told its new parent directory so its own paths follow the move.
            foreach (var network in m_networks)
            {
              network.ChangeParentPath(destinationDir);
            }

            m_projectDefinition.Name = m_name;
            m_projectDefinition.ProjectFileName = Path.GetFileName(m_projectSettingsFileName);
            RecentData.SaveChanges();
          }
        }

        // Settings are written only when flagged as changed; a project without a file name gets
        // "<m_path>\<name>\<name>.bc6".
        if (m_projectSettings.IsPropertyChanged)
        {
          if (string.IsNullOrEmpty(m_projectSettingsFileName))
          {
            m_projectSettingsFileName = Path.Combine(m_path, Path.Combine(m_name,
                                                                           string.Format("{0}{1}", (m_name), ".bc6")));
          }

          ProjectSettings.Write(m_projectSettingsFileName, m_projectSettings);
        }

        // Changed is raised for every completed edit, even when nothing differed.
        OnChanged(new System.EventArgs());
      }
      else // NewProjectInitation:
      {
        // A new project only gets its file name computed here. Nothing is written, and the path is
        // remembered for the default constructor.
        if (!string.IsNullOrEmpty(m_name) && string.IsNullOrEmpty(m_projectSettingsFileName))
        {
          m_projectSettingsFileName = Path.Combine(m_path, Path.Combine(m_name,
                                                                         string.Format("{0}{1}", (m_name), ".bc6")));
        }

        RecentData.Instance.LastUsedProjectPath = m_path;
        RecentData.SaveChanges();
      }

      m_isInEdit = false;
      // There is no failure path; every call returns true and leaves edit mode.
      return true;
    }

    #endregion IEditableEntity Members

    #region IDisposable Members

    private void Dispose(bool disposing)
    {
      if (!m_isDisposed)
      {
        if (disposing)
        {
          // Networks are disposed only on explicit Dispose, not from the finalizer, where they may
          // already be finalized.
          if (m_networks != null)
          {
            foreach (var network in m_networks)
            {
              network.Dispose();
            }
          }
        }
      }

      // Set on both paths, so a later Dispose after finalization does nothing.
      m_isDisposed = true;
    }

    ~Project()
    {
      Dispose(false);
    }

    /// <summary>
    /// Disposes the project instance.
    /// </summary>
    public void Dispose()
    {
      Dispose(true);
      GC.SuppressFinalize(this);
    }

    #endregion IDisposable Members

    /// <summary>
    /// Raises the <see cref="E:NetworkAdded"/> event.
    /// </summary>
    /// <param name="e">The EventArgs instance containing the event data.</param>
    protected virtual void OnNetworkAdded(EventArgs<Network> e)
    {
      if (NetworkAdded != null)
        NetworkAdded(this, e);
    }

    /// <summary>
    /// Raises the <see cref="E:Changed"/> event.
    /// </summary>
    /// <param name="e">The EventArgs instance containing the event data.</param>
    protected virtual void OnChanged(System.EventArgs e)
    {
      if (Changed != null)
        Changed(this, e);
    }

    /// <summary>
    /// Remains null for a new project until EndEdit computes it.
    /// </summary>
    private string m_projectSettingsFileName;

    /// <summary>
    /// Add a new network to this project
    /// </summary>
    /// <param name="network">The network instance Network Name,Network Description,Network Created Date must set.</param>
    public void AddNetwork(Network network)
    {
      // Nothing is added or raised when persisting fails.
      if (network.Persist())
      {
        m_networks.Add(network);

        // For the first network, the definition array is created from the network's own
        // definition, renamed to the network name. Otherwise, the project's definition for that
        // name replaces it.
        if (m_projectDefinition.NetworkDefinition == null)
        {
          network.NetworkDefinition.Name = network.Name;
          m_projectDefinition.NetworkDefinition = new NetworkDefinition[] { network.NetworkDefinition };
        }
        else
        {
          network.NetworkDefinition = m_projectDefinition.AddUpdateNetworkDefinition(network.Name);
        }

        OnNetworkAdded(new EventArgs<Network>(network));
      }
    }

    /// <summary>
    /// Add a new network to this project from copy
    /// </summary>
    /// <param name="sourceNetwork">The source network</param>
    /// <param name="destNetwork">The destination network</param>
    public void AddNetworkCopy(Network sourceNetwork, Network destNetwork)
    {
      // The copy goes into the project directory under destNetwork's name. destNetwork supplies
      // only that name, Info and Description.
      var netPath = Path.Combine(Path.Combine(PathProject, Name), destNetwork.Name);

      // When the source is attached to the currently connected tool, each recorder channel saves a
      // snapshot first, so the copied files include it.
      if (sourceNetwork.ConnectedTool != null && sourceNetwork.ConnectedTool == ToolsManager.Instance.ConnectedTool &&
                                                  sourceNetwork.ConnectedTool.ToolRecorderChannels != null)
      {
        foreach (IRecorderChannelDiagnose recorderChannelDiagnose in sourceNetwork.ConnectedTool.ToolRecorderChannels.Values)
        {
          recorderChannelDiagnose.SaveSnapshot(sourceNetwork.ConnectedTool, true);
        }  
      }

      // If the destination directory already exists, the method does nothing.
      if (!Directory.Exists(netPath))
      {
        // The source serial number is cleared on disk before copying, so the copy starts with 0.
        // It is put back after a successful initialization.
        var sourceSerialNumber = sourceNetwork.NetworkSettings.SerialDeviceNumber;

        if (sourceSerialNumber != 0)
        {
          sourceNetwork.NetworkSettings.SerialDeviceNumber = 0;
          NetworkSettings.Write(sourceNetwork.NetworkPath, sourceNetwork.NetworkSettings);
        }

        sourceNetwork.NetworkDirectory.DirectoryInfo.CopyTo(netPath, true);

        var network = new Network(this);
        if (network.Initialize(new DirectoryInfo(netPath)))
        {
          // Reset in memory as well, before the copy's settings are written with the destination's
          // Info and Description.
          network.NetworkSettings.SerialDeviceNumber = 0;
          network.NetworkSettings.Info = destNetwork.NetworkSettings.Info;
          network.NetworkSettings.Description = destNetwork.NetworkSettings.Description;
          NetworkSettings.Write(netPath, network.NetworkSettings);
          m_networks.Add(network);

          if (sourceSerialNumber != 0)
          {
            sourceNetwork.NetworkSettings.SerialDeviceNumber = sourceSerialNumber;
            NetworkSettings.Write(sourceNetwork.NetworkPath, sourceNetwork.NetworkSettings);
          }

          OnNetworkAdded(new EventArgs<Network>(network));
        }
        else
        {
          // Raised when the copied directory cannot be initialized as a network; the copied files
          // remain on disk.
          throw new Exception(Translation.MsgPrjCreateNetworkCopyEx);
        }
      }
    }

    /// <summary>
    /// Deletes the specified network.
    /// </summary>
    /// <param name="network">The network.</param>
    public void DeleteNetwork(Network network)
    {
      // The definition is removed by name before the network deletes itself, so the registry no
      // longer lists it.
      m_projectDefinition.DeleteNetworkDefinition(network.Name);
      m_networks.Remove(network);
      network.Delete();
    }
  }
}
