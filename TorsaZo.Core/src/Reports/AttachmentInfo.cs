/*
 * Wraps a TorsaZoFile for report attachment selection, exposing its file name and full path, a
 * free comment and a selection flag whose setter raises SelectedChanged.
 */
using System;

namespace TorsaZo.Core.Reports
{
	public class AttachmentInfo
	{
		#region Member

		private bool m_isSelected;
		private TorsaZoFile m_file;
		private String m_comment;

		#endregion // Member

		#region Events

		public event EventHandler SelectedChanged;

		#endregion // Events

		#region Constructors

		/// <summary>
		/// Leaves m_file null, so Name and Path would throw a NullReferenceException on an instance
		/// created this way.
		/// </summary>
		private AttachmentInfo()
		{
		} // class constructor

		public AttachmentInfo(TorsaZoFile file)
		{
			this.m_file = file;
		} // class constructor

		#endregion // Constructors

		#region Properties

		public bool IsSelected
		{
			get
			{
				return this.m_isSelected;
			}
			set
			{
				if (this.m_isSelected != value)
				{
					this.m_isSelected = value;
				}
				this.OnSelectedChanged();
			}
		} // property IsSelected

		/// <summary>
		/// Read from the wrapped file's FileInfo on every access, not cached.
		/// </summary>
		public String Name
		{
			get
			{
				return m_file.FileInfo.Name;
			}
		} // property Name

		public String Path
		{
			get
			{
				return m_file.FileInfo.FullName;
			}
		} // property Path

		public String Comment
		{
			get
			{
				return m_comment;
			}
			set
			{
				m_comment = value;
			}
		} // property Comment

		public TorsaZoFile File
		{
			get
			{
				return m_file;
			}
		} // property File

		#endregion // Properties

		#region Events handler

		private void OnSelectedChanged()
		{
			if (this.SelectedChanged != null)
			{
				this.SelectedChanged(this, new EventArgs());
			}
		} // method OnSelectedChanged

		#endregion // Events handler
	} // class AttachmentInfo
} // namespace TorsaZo.Core.Reports
