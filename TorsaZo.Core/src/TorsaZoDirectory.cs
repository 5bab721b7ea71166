using System;
using System.Collections.Generic;
using System.IO;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using TorsaZo.Core.CustomEventArgs;
using TorsaZo.Logger;
using TorsaZo.Resources;
using TorsaZo.Configuration.Definitions;

namespace TorsaZo.Core
{
	/// <summary>
	/// Provides a wrapper for the DirectoryInfo System class.
	/// This implementation allows to track the changes made to files and directories
	/// making easier the designing of tree views or any other elements displaying
	/// changing information.
	/// 
	/// An instance of this class represents a directory with its contained files and subdirectories.
	/// Using any of the events exposed it allows to interact and interpret accordingly the changes
	/// that occur to the directory information.
	/// </summary>
	public class TorsaZoDirectory : IDisposable 
	{
		private const int MaximumVisibleFiles = 40000;

		private delegate void ShowFilesAmountMsg();

        /// <summary>
        ///  The <see cref="TorsaZoFile"/> FileAdded event handler. 
        /// </summary>
		public event EventHandler<EventArgs<TorsaZoFile>> FileAdded;
        /// <summary>
        ///  The <see cref="TorsaZoFile"/> FileDeleted event handler. 
        /// </summary>
		public event EventHandler<EventArgs<TorsaZoFile>> FileDeleted;
        /// <summary>
        ///  The <see cref="TorsaZoFile"/> FileRenamed event handler. 
        /// </summary>
		public event EventHandler<EventArgs<TorsaZoFile>> FileRenamed;
        /// <summary>
        /// The <see cref="TorsaZoDirectory"/> DirectoryAdded event handler.
        /// </summary>
		public event EventHandler<EventArgs<TorsaZoDirectory>> DirectoryAdded;
        /// <summary>
        ///  The <see cref="TorsaZoDirectory"/> DirectoryDeleted event handler. 
        /// </summary>
		public event EventHandler<EventArgs<TorsaZoDirectory>> DirectoryDeleted;
        /// <summary>
        ///  The <see cref="TorsaZoDirectory"/> DirectoryRenamed event handler. 
        /// </summary>
		public event EventHandler<EventArgs<TorsaZoDirectory>> DirectoryRenamed;

		private static readonly ExceptionPublisher m_logger = new ExceptionPublisher(typeof (TorsaZoDirectory));
		private Regex m_fileTypes;
		private ShowFilesAmountMsg m_showFilesAmountMsg = ShowFilesAmountReached;
		private bool m_showFilesNumberLimitMsg = false;

		/// <summary>
		/// Shared by all instances; it maps lower-cased full paths to the single object for each
		/// folder.
		/// </summary>
		private static readonly Dictionary<string, TorsaZoDirectory> m_directoriesCache = new Dictionary<string, TorsaZoDirectory>();
		protected FileActions m_defaultFileActions;
		protected DirectoryActions m_defaultSubDirectoryActions;
		protected Dictionary<string, TorsaZoDirectory> m_directories;
		protected DirectoryActions m_directoryActions;
		protected DirectoryInfo m_directoryInfo;
		private bool m_disposed = false;
		protected Dictionary<string, TorsaZoFile> m_files;
		protected FileSystemWatcher m_fileWatcher;
		private bool m_initialized = false;
		protected TorsaZoDirectory m_parent;
		protected object m_tag;
        private FolderDefinition m_folderDefinition;

        private TorsaZoDirectory(DirectoryInfo directoryInfo)
		{
			m_files = new Dictionary<string, TorsaZoFile>();
			m_directories = new Dictionary<string, TorsaZoDirectory>();
			m_directoryActions = DirectoryActions.ExpandAll;
			m_directoryInfo = directoryInfo;
		}

        /// <summary>
        /// Initializes the <see cref="TorsaZoDirectory"/> instance.
        /// Using <see cref="DirectoryActions.ExpandAll"/> as default subdirectories action and <see cref="FileActions.All"/> as default file action.
        /// </summary>
		public void Initialize()
		{
			Initialize(DirectoryActions.ExpandAll, FileActions.All);
		}

        /// <summary>
        /// Initializes the <see cref="TorsaZoDirectory"/> instance.
        /// </summary>
        /// <param name="defaultSubDirectoryActions">Action to apply to subdirectories.</param>
        /// <param name="defaultFileActions">Action to apply to files.</param>
		public void Initialize(DirectoryActions defaultSubDirectoryActions, FileActions defaultFileActions)
		{
			// Runs once per instance. Instances are shared through the cache, so a later call with
			// different actions is ignored.
			if (m_initialized) return;
			m_initialized = true;
			m_defaultSubDirectoryActions = defaultSubDirectoryActions;
			m_defaultFileActions = defaultFileActions;

			if (m_directoryInfo.Exists)
			{
				foreach (FileInfo fileInfo in m_directoryInfo.GetFiles())
				{
				    if (!IsFileVisible(fileInfo)) continue;

				    var torsaZoFile = new TorsaZoFile(fileInfo, this);
				    torsaZoFile.FileActions = defaultFileActions;
				    m_files.Add(fileInfo.Name.ToLower(), torsaZoFile);
                }

                foreach (DirectoryInfo subDirectoryInfo in m_directoryInfo.GetDirectories())
				{
					// Hidden subdirectories are left out of the model; files are filtered only by
					// type.
					if ((subDirectoryInfo.Attributes & FileAttributes.Hidden) != FileAttributes.Hidden)
					{
						// Recursion builds the whole subtree now, and each folder gets its own
						// watcher.
						var torsaZoDirectory = GetInstance(subDirectoryInfo);
						if (m_fileTypes != null) torsaZoDirectory.m_fileTypes = m_fileTypes;
						torsaZoDirectory.Initialize(m_defaultSubDirectoryActions, m_defaultFileActions);
						// Initialize does not set DirectoryActions, so it is assigned here after
						// the subtree is built.
						torsaZoDirectory.DirectoryActions = m_defaultSubDirectoryActions;
						torsaZoDirectory.Parent = this;
						m_directories.Add(subDirectoryInfo.Name.ToLower(), torsaZoDirectory);
					}
				}
			}

			m_fileWatcher = new FileSystemWatcher(m_directoryInfo.FullName);
			// 64 KB buffer, so a burst of changes is less likely to overflow the buffer and lose
			// events.
			m_fileWatcher.InternalBufferSize = 65536;
			// Mono reports last access as every read of a file, so a reader watching its own file would
			// reload it without end; last access is watched only where it is not so.
			m_fileWatcher.NotifyFilter = NotifyFilters.FileName | NotifyFilters.DirectoryName | NotifyFilters.LastWrite | (WeifenLuo.WinFormsUI.Docking.Win32Helper.IsRunningOnMono ? 0 : NotifyFilters.LastAccess);
			m_fileWatcher.Created += m_fileWatcher_Created;
			m_fileWatcher.Deleted += m_fileWatcher_Deleted;
			m_fileWatcher.Renamed += m_fileWatcher_Renamed;
			m_fileWatcher.Disposed += m_fileWatcher_Disposed;
			// Matches every name; type filtering is done by IsFileVisible instead.
			m_fileWatcher.Filter = "*.*";
			// Raising is enabled only after both dictionaries are filled. Handlers run on
			// thread-pool threads, because no SynchronizingObject is set.
			m_fileWatcher.EnableRaisingEvents = true;
		}

        /// <summary>
        /// Gets or sets the parent directory of this instance.
        /// </summary>
		/// <value>The parent directory.</value>
		public TorsaZoDirectory Parent
		{
			get { return m_parent; }
			set { m_parent = value; }
		}

        /// <summary>
        /// Gets a collection of files contained in this directory.
        /// </summary>
		/// <value>A collection of files.</value>
		public Dictionary<string, TorsaZoFile> Files
		{
			get { return m_files; }
		}

        /// <summary>
        /// Gets a collection of directories contained in this directory.
        /// </summary>
		/// <value>A collection of directories.</value>
		public Dictionary<string, TorsaZoDirectory> Directories
		{
			get { return m_directories; }
		}

        /// <summary>
        /// Gets or sets the underlying <see cref="DirectoryInfo"/> instance containing 
        /// directory information of this <see cref="TorsaZoDirectory"/> instance.
        /// </summary>
		/// <value>The directory info.</value>
		public DirectoryInfo DirectoryInfo
		{
			get { return m_directoryInfo; }
			set { m_directoryInfo = value; }
		}

		public object Tag
		{
			get { return m_tag; }
			set { m_tag = value; }
		}

        /// <summary>
        /// Gets or sets the <see cref="DirectoryActions">action</see> to be taken on this directory.
        /// </summary>
		public DirectoryActions DirectoryActions
		{
			get { return m_directoryActions; }
			set { m_directoryActions = value; }
		}

        /// <summary>
        /// Gets or sets the <see cref="DirectoryActions">action</see> to be taken on subdirectories. 
        /// </summary>
		public DirectoryActions DefaultSubDirectoryActions
		{
			get { return m_defaultSubDirectoryActions; }
			set { m_defaultSubDirectoryActions = value; }
		}

        /// <summary>
        /// Gets or sets the <see cref="FileActions">action</see> to be taken on files contained in this directory.
        /// </summary>
		public FileActions DefaultFileActions
		{
			get { return m_defaultFileActions; }
			set { m_defaultFileActions = value; }
		}

        /// <summary>
        /// Gets the <see cref="FileSystemWatcher">watcher</see> attached to this instance.
        /// </summary>
		public FileSystemWatcher FileWatcher
		{
			get { return m_fileWatcher; }
		}

        /// <summary>
        /// Gets or sets the <see cref="FolderDefinition"/> attached to this instance.
        /// </summary>
        public FolderDefinition FolderDefinition
        {
            get { return m_folderDefinition; }
            set { m_folderDefinition = value; }
        }

        /// <summary>
        /// Releases all resources used by this <see cref="TorsaZoDirectory"/>.
        /// </summary>
		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

        /// <summary>
        /// Releases unmanaged and - optionally - managed resources used by this object.
        /// </summary>
        /// <param name="disposing"><c>true</c> to release both managed and unmanaged resources; false to release only unmanaged resources.</param>
		protected virtual void Dispose(bool disposing)
		{
			if (!m_disposed)
			{
				if (disposing)
				{
					// Disposing the watcher raises its Disposed event, which removes this folder
					// from the cache; children are disposed recursively.
					if (m_fileWatcher != null) m_fileWatcher.Dispose();
					foreach( TorsaZoDirectory di in m_directories.Values)
					{
						di.Dispose();
					}
				}
			}
			m_disposed = true;
		}

        /// <summary>
        /// Destructor of the instance.
        /// </summary>
		~TorsaZoDirectory()
		{
			// The finalizer passes false, so it never touches the watcher or children, which may
			// already be finalized.
			Dispose(false);
		}

		private void m_fileWatcher_Renamed(object sender, RenamedEventArgs e)
		{
			// Rename events do not say whether the item is a file or a folder, so the new path is
			// checked on disk.
			if (File.Exists(e.FullPath))
			{
				TorsaZoFile torsaZoFile;
				if (m_files.ContainsKey(e.OldName.ToLower()))
				{
					torsaZoFile = m_files[e.OldName.ToLower()];
					torsaZoFile.FileInfo = new FileInfo(e.FullPath);
					m_files.Remove(e.OldName.ToLower());
                    // A rename that takes a file out of the filter is reported as a deletion; one
                    // that brings a file into the filter is reported as an addition.
                    if (IsFileVisible(torsaZoFile.FileInfo))
                    {
                        // Add throws if the lower-cased new name is already a key.
                        m_files.Add(e.Name.ToLower(), torsaZoFile);
                        OnFileRenamed(new EventArgs<TorsaZoFile>(torsaZoFile));
                    }
                    else OnFileDeleted(new EventArgs<TorsaZoFile>(torsaZoFile));
				}
				else
				{
                    FileInfo fileInfo = new FileInfo(e.FullPath);
                    if (IsFileVisible(fileInfo))
                    {
                        torsaZoFile = new TorsaZoFile(fileInfo, this);
                        torsaZoFile.FileActions = m_defaultFileActions;
                        m_files.Add(e.Name.ToLower(), torsaZoFile);
                        OnFileAdded(new EventArgs<TorsaZoFile>(torsaZoFile));
                    }
				}
			}
			else if (m_directories.ContainsKey(e.OldName.ToLower()))
			{
				TorsaZoDirectory torsaZoDirectory = m_directories[e.OldName.ToLower()];
				torsaZoDirectory.SetFileWatcherActive(false);
				torsaZoDirectory.DirectoryInfo = new DirectoryInfo(e.FullPath);
				torsaZoDirectory.ChangeParentPath(m_directoryInfo.FullName);
				torsaZoDirectory.SetFileWatcherActive(true);
				m_directories.Remove(e.OldName.ToLower());
				m_directories.Add(e.Name.ToLower(), torsaZoDirectory);
				OnDirectoryRenamed(new EventArgs<TorsaZoDirectory>(torsaZoDirectory));
			}
		}

		private void m_fileWatcher_Deleted(object sender, FileSystemEventArgs e)
		{
			// The item is already gone from disk, so the lookup is done by name in both
			// dictionaries.
			if (m_files.ContainsKey(e.Name.ToLower()))
			{
				TorsaZoFile torsaZoFile = m_files[e.Name.ToLower()];
				// Raised before removal, so handlers can still find the file in Files.
				OnFileDeleted(new EventArgs<TorsaZoFile>(torsaZoFile));
				m_files.Remove(e.Name.ToLower());

                // Triggers ShowFilesAmountReached() only when directory is empty
                if (m_files.Count == 0)
                {
                    // Count is zero here, so this sets the flag back to false and lets the limit
                    // warning show again once the folder fills past the limit.
                    m_showFilesNumberLimitMsg = m_files.Count > 0;
                }
			}
			else if (m_directories.ContainsKey(e.Name.ToLower()))
			{
				TorsaZoDirectory torsaZoDirectory = m_directories[e.Name.ToLower()];
				OnDirectoryDeleted(new EventArgs<TorsaZoDirectory>(torsaZoDirectory));
				m_directories.Remove(e.Name.ToLower());
				// Disposing stops the subtree's watchers, and their Disposed events drop them from
				// the cache.
				torsaZoDirectory.Dispose();
			}
		}

		private void m_fileWatcher_Changed(object sender, FileSystemEventArgs e)
		{
		}

		private void m_fileWatcher_Created(object sender, FileSystemEventArgs e)
		{
            // Added to avoid duplication of TorsaZoFile instances as it is managed within the m_files collection
            if (File.Exists(e.FullPath) && !m_files.ContainsKey(e.Name.ToLower()))
			{
			    var fileInfo = new FileInfo(e.FullPath);
                if (IsFileVisible(fileInfo))
                {
                    TorsaZoFile torsaZoFile = new TorsaZoFile(fileInfo, this);
                    torsaZoFile.FileActions = m_defaultFileActions;
                    m_files.Add(e.Name.ToLower(), torsaZoFile);
                    OnFileAdded(new EventArgs<TorsaZoFile>(torsaZoFile));

                    // Triggers a message to the user if maximum of files is reached
                    if ((m_files.Count > MaximumVisibleFiles) && (!m_showFilesNumberLimitMsg))
                    {
                        m_showFilesNumberLimitMsg = true;
                        // BeginInvoke runs the message box on a thread-pool thread, so the watcher
                        // handler returns without waiting for the user to press OK.
                        m_showFilesAmountMsg.BeginInvoke(null, null);
                    }
                }
			}
			else if (Directory.Exists(e.FullPath))
			{
				DirectoryInfo subDirectoryInfo = new DirectoryInfo(e.FullPath);
				if ((subDirectoryInfo.Attributes & FileAttributes.Hidden) == FileAttributes.Hidden) return;
				// May return a cached, already initialized instance, in which case Initialize does
				// nothing.
				TorsaZoDirectory torsaZoDirectory = GetInstance(subDirectoryInfo);
				if (m_fileTypes != null) torsaZoDirectory.m_fileTypes = m_fileTypes;
				torsaZoDirectory.Initialize(m_defaultSubDirectoryActions, m_defaultFileActions);
				torsaZoDirectory.DirectoryActions = m_defaultSubDirectoryActions;
				torsaZoDirectory.Parent = this;
				// Add throws if the lower-cased name is already a key.
				m_directories.Add(e.Name.ToLower(), torsaZoDirectory);
				OnDirectoryAdded(new EventArgs<TorsaZoDirectory>(torsaZoDirectory));
			}
		}

        // Show amount of files reached
        private static void ShowFilesAmountReached()
        {
            MessageBox.Show(Translation.PrjTabFilesLimitReachedMsg, Translation.PrjTabFilesNumberLimitMsg, MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        // disposal of the remaining file/directory watchers instances
		private void m_fileWatcher_Disposed(object sender, EventArgs e)
		{
			FileSystemWatcher directoryWatcher = sender as FileSystemWatcher;
			if (directoryWatcher != null)
			{
				// remove instance from cache
				string key = directoryWatcher.Path.ToLower();
				lock (m_directoriesCache) { if (m_directoriesCache.ContainsKey(key)) m_directoriesCache.Remove(key); }
			}
		}

        #region Events invokation methods

        /// <summary>
        /// Raises the <see cref="FileAdded"/> event.
        /// </summary>
        protected virtual void OnFileAdded(EventArgs<TorsaZoFile> e)
		{
			// Raised on the watcher's thread, not the UI thread; handlers that touch controls must
			// marshal the call themselves.
			if (FileAdded != null) FileAdded(this, e);
		}

        /// <summary>
        /// Raises the <see cref="FileDeleted"/> event.
        /// </summary>
        protected virtual void OnFileDeleted(EventArgs<TorsaZoFile> e)
		{
			if (FileDeleted != null) FileDeleted(this, e);
		}

        /// <summary>
        /// Raises the <see cref="FileRenamed"/> event.
        /// </summary>
        protected virtual void OnFileRenamed(EventArgs<TorsaZoFile> e)
		{
			if (FileRenamed != null) FileRenamed(this, e);
		}
        
        /// <summary>
        /// Raises the <see cref="DirectoryAdded"/> event.
        /// </summary>
        protected virtual void OnDirectoryAdded(EventArgs<TorsaZoDirectory> e)
		{
			if (DirectoryAdded != null) DirectoryAdded(this, e);
		}

        /// <summary>
        /// Raises the <see cref="DirectoryDeleted"/> event.
        /// </summary>
        protected virtual void OnDirectoryDeleted(EventArgs<TorsaZoDirectory> e)
		{
			if (DirectoryDeleted != null) DirectoryDeleted(this, e);
		}

        /// <summary>
        /// Raises the <see cref="DirectoryRenamed"/> event.
        /// </summary>
        protected virtual void OnDirectoryRenamed(EventArgs<TorsaZoDirectory> e)
		{
			if (DirectoryRenamed != null) DirectoryRenamed(this, e);
		}
        #endregion

        /// <summary>
        /// Returns the <see cref="TorsaZoFile">file</see> instance 
        /// corresponding to the given file name.
        /// </summary>
        /// <param name="fileName">Name of the file to be searched.</param>
        /// <returns>
        /// A <see cref="TorsaZoFile">TorsaZoFile instance</see> corresponding to the given file name; <see langword="null"/> 
        /// if search is not successful.
        /// </returns>
		public TorsaZoFile FindFile(string fileName)
		{
			// The lookup ignores case; fileName must not be null.
			if (m_files.ContainsKey(fileName.ToLower()))
				   return m_files[fileName.ToLower()];
			return null;
		}

        /// <summary>
        /// Moves this instance to the given path.
        /// </summary>
        /// <param name="newPath">New directory path.</param>
		public void MoveTo(string newPath)
		{
			// Any file that cannot be opened for writing throws here, before anything is moved.
			CheckLockedFiles();
			// Watchers are off during the move so the move's own delete and create events are not
			// applied to the model; finally turns them back on even if the move throws.
			SetFileWatcherActive(false);
			try
			{
				m_directoryInfo.MoveTo(newPath);
				// A fresh DirectoryInfo so Name and FullName reflect the new location.
				m_directoryInfo = new DirectoryInfo(newPath);
				m_fileWatcher.Path = newPath;
				foreach (string fi in m_files.Keys)
				{
					m_files[fi].ChangeParentPath(newPath);
				}
				foreach (TorsaZoDirectory di in m_directories.Values)
				{
					di.ChangeParentPath(newPath);
				}
			}
			finally
			{
				SetFileWatcherActive(true);
			}
		}

        /// <summary>
        /// Checks if all files contained by this instance are available for a move operation.
        /// </summary>
		public void CheckLockedFiles()
		{
			string[] fileList = Directory.GetFiles(m_directoryInfo.FullName, "*.*",SearchOption.AllDirectories);
			foreach (string file in fileList)
			{
				// OpenWrite opens existing files for writing, which throws if another process
				// holds the file or it is read-only. It covers every file under the tree, hidden
				// or filtered ones included.
				using (Stream stream = File.OpenWrite(file))
				{
					stream.Close();
				}
			}
		}

        /// <summary>
        /// Clears this instance.
        /// </summary>
		public void Clear()
		{
			// Iterates over snapshots, so deletions can change the dictionaries during the loop.
			// Only tracked items are deleted, which leaves hidden folders and filtered files in
			// place.
			foreach ( TorsaZoFile file in new List<TorsaZoFile>(m_files.Values))
			{
				file.Delete();
			}
			foreach (TorsaZoDirectory directory in new List<TorsaZoDirectory>(m_directories.Values))
			{
				directory.Delete();
			}
		}

        /// <summary>
        /// Creates a subdirectory with the given name.
        /// </summary>
        /// <param name="subDirectoryName">The name of the sub directory.</param>
		public void CreateSubDirectory(string subDirectoryName)
		{
			// No model entry is added here; the watcher's Created handler adds it.
			m_directoryInfo.CreateSubdirectory(subDirectoryName);
		}

        /// <summary>
        /// Deletes this instance.
        /// </summary>
		public void Delete()
		{
			// Watchers stop first so the recursive delete's events are not applied, and the tree
			// leaves the cache before it is disposed.
			SetFileWatcherActive(false);
			try
			{
				m_directoryInfo.Delete(true);
			}
			catch
			{
				ResumeRemaining();
				throw;
			}
			Dispose();
		}

		// Drops what a partial delete removed and watches what is left again.
		private void ResumeRemaining()
		{
			foreach (string name in new List<string>(m_files.Keys))
			{
				TorsaZoFile torsaZoFile = m_files[name];
				if (File.Exists(torsaZoFile.FileInfo.FullName)) continue;
				OnFileDeleted(new EventArgs<TorsaZoFile>(torsaZoFile));
				m_files.Remove(name);
			}
			foreach (string name in new List<string>(m_directories.Keys))
			{
				TorsaZoDirectory torsaZoDirectory = m_directories[name];
				if (Directory.Exists(torsaZoDirectory.m_directoryInfo.FullName))
				{
					torsaZoDirectory.ResumeRemaining();
					continue;
				}
				OnDirectoryDeleted(new EventArgs<TorsaZoDirectory>(torsaZoDirectory));
				m_directories.Remove(name);
				torsaZoDirectory.Dispose();
			}
			m_fileWatcher.EnableRaisingEvents = true;
			lock (m_directoriesCache) m_directoriesCache[m_directoryInfo.FullName.ToLower()] = this;
		}

        /// <summary>
        /// Gets a new instance of the TorsaZoDirectory class. It prevents creation of duplicated new objects by using cache.
        /// </summary>
        /// <param name="directoryInfo">The DirectoryInfo instance.</param>
        /// <returns>
        /// A new instance of the TorsaZoDirectory.
        /// </returns>
		public static TorsaZoDirectory GetInstance(DirectoryInfo directoryInfo)
		{
			// The key is the lower-cased full path, so paths differing only in case share one
			// instance, which may already be initialized.
			string key = directoryInfo.FullName.ToLower();
			lock (m_directoriesCache)
			{
				if ( m_directoriesCache.ContainsKey(key))
				{
					return m_directoriesCache[key];
				}
				TorsaZoDirectory torsaZoDirectory = new TorsaZoDirectory(directoryInfo);
				m_directoriesCache.Add(key, torsaZoDirectory);
				return torsaZoDirectory;
			}
		}

        /// <summary>
        /// Gets a new instance of the TorsaZoDirectory class and limits the file types displayed.
        /// </summary>
        /// <param name="directoryInfo">The DirectoryInfo instance.</param>
		/// <param name="fileTypes">Regular expression of files to be included/handled. Those not included will be filtered from this directory and its subdirectories.</param>
        /// <returns>
        /// A TorsaZoDirectory instance.
        /// </returns>
        public static TorsaZoDirectory GetInstance(DirectoryInfo directoryInfo, string fileTypes)
		{
			TorsaZoDirectory torsaZoDirectory = GetInstance(directoryInfo);
			if (!string.IsNullOrEmpty(fileTypes))
			{
			    var key = directoryInfo.FullName.ToLower();
                // The regex goes onto the cached instance and replaces any earlier filter; null or
                // empty keeps the current one. Set it before Initialize, because files already
                // loaded are not filtered again.
                m_directoriesCache[key].m_fileTypes = new Regex(fileTypes);
			}
			return torsaZoDirectory;
		}

        /// <summary>
        /// Releases all resources used by all <see cref="TorsaZoDirectory"/> instances.
        /// </summary>
		public static void DisposeAll()
		{
			TorsaZoDirectory[] instances = new TorsaZoDirectory[m_directoriesCache.Values.Count];
			// Disposing a watcher raises its Disposed event, which removes entries from the cache,
			// so the loop walks a copied array rather than the live dictionary.
			m_directoriesCache.Values.CopyTo(instances, 0);
			foreach (TorsaZoDirectory di in instances)
			{
				di.Dispose();
			}
			m_directoriesCache.Clear();
		}

        /// <summary>
        /// Changes the parent path.
        /// </summary>
        /// <param name="newParentPath">The new parent path.</param>
		internal void ChangeParentPath(string newParentPath)
		{
			// Keeps this folder's own name under the new parent path; applied recursively, so
			// every descendant and file path follows the move.
			string newPath = Path.Combine(newParentPath, m_directoryInfo.Name);
			m_directoryInfo = new DirectoryInfo(newPath);
			m_fileWatcher.Path = newPath;
			foreach (string fi in m_files.Keys)
			{
				m_files[fi].ChangeParentPath(newPath);
			}
			foreach (TorsaZoDirectory di in m_directories.Values)
			{
				di.ChangeParentPath(newPath);
			}
		}

        /// <summary>
        /// Sets the file watcher active state.
        /// This will cause all the folders in the tree being watched to release their file handles.
        /// </summary>
        /// <param name="enabled">if set to <c>true</c> this instance is enabled.</param>
		internal void SetFileWatcherActive(bool enabled)
		{
            var key = m_directoryInfo.FullName.ToLower();
			// Dropping the entry on disable and re-adding it on enable below rekeys the cache
			// under the current path, so after a move the instance is found by its new location.
			lock (m_directoriesCache)
			{
				if (!enabled && m_directoriesCache.ContainsKey(key))
				{
					m_directoriesCache.Remove(key);
				}
			}

			m_fileWatcher.EnableRaisingEvents = enabled;
			foreach (TorsaZoDirectory di in m_directories.Values)
			{
				di.SetFileWatcherActive(enabled);
			}
			lock (m_directoriesCache)
			{
				if (enabled && !m_directoriesCache.ContainsKey(key))
				{
					m_directoriesCache.Add(key, this);
				}
			}
		}

        /// <summary>
        /// Determines whether the specified <see cref="FileInfo"/> should be visible within the directory tree.
        /// </summary>
        /// <param name="fileInfo">The file info.</param>
        /// <returns>
        ///   <c>true</c> if the Path extension is contained in the <see cref="TorsaZoDirectory"/> file types; otherwise, <c>false</c>.
        /// </returns>
        private bool IsFileVisible(FileInfo fileInfo)
        {
            // The extension includes the leading dot and is lower-cased, e.g. "Report.TXT" gives
            // ".txt"; a name without an extension gives "". The pattern is not anchored here, so
            // "txt" matches ".txt" and also ".txtx".
            return (m_fileTypes == null || m_fileTypes.IsMatch(fileInfo.Extension.ToLower()));
        }
	}
}
