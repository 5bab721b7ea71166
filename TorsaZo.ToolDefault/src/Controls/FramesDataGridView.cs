/*
 * A DataGridView for frame lists that runs in virtual mode with full-row selection and caps how
 * many rows can be selected. The cap is MaximumNumberOfClipboardRows. Before letting the base grid
 * act, mouse clicks, mouse drags, shift-arrow and paging keys, and scroll-bar drags each estimate
 * the selection size that would result. InitializeColumns builds columns tagged with
 * FrameColumnType, and Translate uses those tags to set localized headers. Selection changes
 * update a current and previous row index and raise CurrentRowChanged. On Mono, extra code
 * rebuilds scroll events, scrolling and context menus as .NET would give them.
 */
using System;
using System.Windows.Forms;
using Calrito.Controls;
using TorsaZo.Core.MultiLanguage;
using TorsaZo.ToolDefault.Resources;
using TorsaZo.ToolDefault.Viewers;

namespace TorsaZo.ToolDefault.Controls
{
	public class FramesDataGridView : DataGridView, IMultiLanguage
	{
		public event EventHandler CurrentRowChanged;
		/// <summary>
		/// Only the Mono runtime defines the Mono.Runtime type, so this is true only there.
		/// </summary>
		private static readonly bool IsRunningOnMono = Type.GetType("Mono.Runtime") != null;
		/// <summary>
		/// The selection cap, shared by the mouse, keyboard, scroll and clipboard checks below.
		/// </summary>
		private int m_maximumNumberOfClipboardRows = 200;
		/// <summary>
		/// Applied to column 0 only if columns exist when it is set, so set it after
		/// InitializeColumns.
		/// </summary>
		private ContextMenuStrip m_bookmarksMenuStrip;
		/// <summary>
		/// The grid's own context menu, kept the first time a right click swaps ContextMenuStrip to
		/// a column's menu.
		/// </summary>
		private ContextMenuStrip m_gridMenuStrip;
		/// <summary>
		/// Anchor row for shift-range estimates, updated only when a click or key passes the cap
		/// check.
		/// </summary>
		private int m_lastSelectedRow;
		private int m_oldCurrentRowIndex = -1;
		private int m_currentRowIndex = -1;
		/// <summary>
		/// When the last click used Control, the range checks skip the current selection count, or
		/// skip the check entirely for keys.
		/// </summary>
		private bool m_wasLastModifierKeyControl;
		
		public FramesDataGridView()
		{
			InitializeComponent();
		}
		
		/// <summary>
		/// Scans every selected row for the lowest and highest index. With no selection it returns
		/// the info object's initial values.
		/// </summary>
		public FramesDataGridViewSelectionInfo SelectionInfo
		{
			get{
				FramesDataGridViewSelectionInfo selectionInfo = new FramesDataGridViewSelectionInfo();
				foreach(DataGridViewRow row in SelectedRows)
				{
					if(row.Index > selectionInfo.LastSelectedRowIndex)
					{
						selectionInfo.LastSelectedRowIndex = row.Index;
					}
					if(selectionInfo.FirstSelectedRowIndex < 0 || row.Index < selectionInfo.FirstSelectedRowIndex)
					{
						selectionInfo.FirstSelectedRowIndex = row.Index;
					}
				}
				return selectionInfo;
			}
		}
		
		/// <summary>
		/// -1 when no row is selected.
		/// </summary>
		public int CurrentRowIndex
		{
			get{
				return m_currentRowIndex;
			}
		}
		
		/// <summary>
		/// -1 when the selection changed but the current cell stayed on the same row.
		/// </summary>
		public int OldCurrentRowIndex
		{
			get{
				return m_oldCurrentRowIndex;
			}
		}
		
		[System.ComponentModel.DefaultValue(200)]
		public int MaximumNumberOfClipboardRows 
		{
			get{
				return m_maximumNumberOfClipboardRows;
			}
			set{
				m_maximumNumberOfClipboardRows = value;
			}
		}
				
		public ContextMenuStrip BookmarksMenuStrip 
		{
			get{
				return m_bookmarksMenuStrip;
			}
			set{
				m_bookmarksMenuStrip = value;
				if(Columns.Count > 0)
				{
					Columns[0].ContextMenuStrip = m_bookmarksMenuStrip;
				}
			}
		}
		
		/// <summary>
		/// These overrides hide the base properties only to attach designer default values. Get and
		/// set pass straight through to the base.
		/// </summary>
		[System.ComponentModel.DefaultValue(false)]
		public new bool AllowUserToAddRows 
		{
			get{
				return base.AllowUserToAddRows;
			}
			set{
				base.AllowUserToAddRows = value;
			}
		}
		
		[System.ComponentModel.DefaultValue(false)]
		public new bool AllowUserToDeleteRows 
		{
			get{
				return base.AllowUserToDeleteRows;
			}
			set{
				base.AllowUserToDeleteRows = value;
			}
		}
		
		[System.ComponentModel.DefaultValue(true)]
		public new bool AllowUserToOrderColumns 
		{
			get{
				return base.AllowUserToOrderColumns;
			}
			set{
				base.AllowUserToOrderColumns = value;
			}
		}

		[System.ComponentModel.DefaultValue(false)]
		public new bool RowHeadersVisible 
		{
			get{
				return base.RowHeadersVisible;
			}
			set{
				base.RowHeadersVisible = value;
			}
		}
		
		[System.ComponentModel.DefaultValue(true)]
		public new bool VirtualMode 
		{
			get{
				return base.VirtualMode;
			}
			set{
				base.VirtualMode = value;
			}
		}
		
		[System.ComponentModel.DefaultValue(DataGridViewAutoSizeColumnsMode.Fill)]
		public new DataGridViewAutoSizeColumnsMode AutoSizeColumnsMode 
		{
			get{
				return base.AutoSizeColumnsMode;
			}
			set{
				base.AutoSizeColumnsMode = value;
			}
		}

		[System.ComponentModel.DefaultValue(BorderStyle.None)]
		public new BorderStyle BorderStyle 
		{
			get{
				return base.BorderStyle;
			}
			set{
				base.BorderStyle = value;
			}
		}

		[System.ComponentModel.DefaultValue(DataGridViewEditMode.EditProgrammatically)]
		public new DataGridViewEditMode EditMode 
		{
			get{
				return base.EditMode;
			}
			set{
				base.EditMode = value;
			}
		}
		
		[System.ComponentModel.DefaultValue(DataGridViewSelectionMode.FullRowSelect)]
		public new DataGridViewSelectionMode SelectionMode 
		{
			get{
				return base.SelectionMode;
			}
			set{
				base.SelectionMode = value;
			}
		}
		
		/// <summary>
		/// Relies on each column's Tag holding a FrameColumnType, as InitializeColumns sets.
		/// GraphicStyle has no case, so that column keeps its empty header.
		/// </summary>
		public void Translate()
		{
			foreach( DataGridViewColumn column in Columns)
			{
				switch((FrameColumnType)column.Tag)
				{
					case FrameColumnType.FrameNumber:
						column.HeaderText = Translation.FrvwDGVColumnFrameNumberHeaderTxt;
						column.ToolTipText = Translation.FrvwDGVColumnFrameNumberTlt;
						break;
					case FrameColumnType.TimeStamp:
						column.HeaderText = Translation.FrvwDGVColumnTimeStampHeaderTxt;
						column.ToolTipText = Translation.FrvwDGVColumnTimeStampTlt;
						break;
					case FrameColumnType.Address:
						column.HeaderText = Translation.FrvwDGVColumnAddressHeaderTxt;
						column.ToolTipText = Translation.FrvwDGVColumnAddressTlt;
						break;
					case FrameColumnType.Protocol:
						column.HeaderText = Translation.FrvwDGVColumnProtocoHeaderTxt;
						column.ToolTipText = Translation.FrvwDGVColumnProtocolTlt;
						break;
					case FrameColumnType.Primitive:
						column.HeaderText = Translation.FrvwDGVColumnPrimitiveHeaderTxt;
						column.ToolTipText = Translation.FrvwDGVColumnPrimitiveTlt;
						break;
					case FrameColumnType.Service:
						column.HeaderText = Translation.FrvwDGVColumnServiceHeaderTxt;
						column.ToolTipText = Translation.FrvwDGVColumnServiceTlt;
						break;
					case FrameColumnType.Data:
						column.HeaderText = Translation.FrvwDGVColumnDataHeaderTxt;
						column.ToolTipText = Translation.FrvwDGVColumnDataTlt;
						break;
				}
			}
			Invalidate();
		}
		
		/// <summary>
		/// Raises CurrentRowChanged on every selection change, even when the row is the same.
		/// </summary>
		protected override void OnSelectionChanged( EventArgs e )
		{
			base.OnSelectionChanged( e );
			if(SelectedRows.Count == 0)
			{
				m_oldCurrentRowIndex = m_currentRowIndex;
				m_currentRowIndex = -1;
				OnCurrentRowChanged(new EventArgs());
			}else{
				// If the current cell is still on the stored row, only the selection changed, so
				// there is no previous row to report.
				if(CurrentCell != null && CurrentCell.RowIndex == m_currentRowIndex)
				{
					m_oldCurrentRowIndex = -1;
				}else{
					m_oldCurrentRowIndex = m_currentRowIndex;
				}
				m_currentRowIndex = SelectedRows[0].Index;
				OnCurrentRowChanged(new EventArgs());
			}
		}
		
		protected override bool ProcessDataGridViewKey( KeyEventArgs e )
		{
			switch(e.KeyCode)
			{
				// Returning true marks the key as handled, so the base grid never acts on A,
				// including Ctrl+A select-all.
				case Keys.A:
				{
					return true;
				}
				case Keys.Home:
				{
					// Setting CurrentCell and then breaking lets the base grid also process the
					// key.
					if(RowCount > 0)
					{
						CurrentCell = Rows[0].Cells[0];
					}
					break;
				}
				case Keys.End:
				{
					if(RowCount > 0)
					{
						CurrentCell = Rows[RowCount - 1].Cells[0];
					}
					break;
				}
				case Keys.PageUp:
				{
					// Returning false leaves the key unhandled, so a shift-page that would pass
					// the cap does nothing.
					if(!CanProcessPageUpKey(e.KeyData))
					{
						return false;
					}
					break;
				}
				case Keys.PageDown:
				{
					if(!CanProcessPageDownKey(e.KeyData))
					{
						return false;
					}
					break;
				}
				case Keys.Up:
				{
					if(!CanProcessUpKey(e.KeyData))
					{
						return false;
					}
					break;
				}
				case Keys.Down:
				{
					if(!CanProcessDownKey(e.KeyData))
					{
						return false;
					}
					break;
				}
				case Keys.Left:
				{
					break;
				}
				case Keys.Right:
				{
					break;
				}
			}
			return base.ProcessDataGridViewKey(e);
		}
		
		public override DataObject GetClipboardContent()
		{
			// Over the cap, a message box is shown and null is returned instead of any data.
			if (SelectedRows.Count > m_maximumNumberOfClipboardRows) 
			{
				System.Windows.Forms.MessageBox.Show(ToolDefault.Resources.Translation.FrvwDGVMessageCannotCopyToClipboard, TorsaZo.Resources.Translation.MsgInfoCaption,MessageBoxButtons.OK,MessageBoxIcon.Asterisk);
				return null;
			} 
			else 
			{
				return base.GetClipboardContent();
			}
		}
		
		protected override void OnCellMouseDown( DataGridViewCellMouseEventArgs e )
		{
			// Mono shows only the grid's own menu: a column's menu (the bookmarks) takes its place
			// for a right click in that column, as .NET shows the column's menu there.
			if(e.Button == MouseButtons.Right && e.ColumnIndex > -1)
			{
				// The ?? keeps the first menu seen as the grid's own, so later swaps can restore
				// it for columns without a menu.
				m_gridMenuStrip = m_gridMenuStrip ?? ContextMenuStrip;
				ContextMenuStrip = Columns[e.ColumnIndex].ContextMenuStrip ?? m_gridMenuStrip;
			}
			if(e.RowIndex < 0)
			{
				base.OnCellMouseDown( e );
			}else{
				// sel is the change in selection count: -1 when clicking a selected row
				// (deselect), +1 otherwise.
				int sel = Rows[e.RowIndex].Selected ? -1 : 1;
				int multi = m_wasLastModifierKeyControl ? 0 : SelectedRows.Count;
				
				if((ModifierKeys & Keys.Shift) != 0)
				{
					// Shift scales sel by the distance from the anchor. For example, anchor 5 and
					// an unselected row 300 give sel = 295, added to the current count.
					sel *= Math.Abs(m_lastSelectedRow - e.RowIndex);
				}else if((ModifierKeys & Keys.Control) == 0)
				{
					// A plain click replaces the selection with one row, so it always passes when
					// the cap is at least 1.
					multi = 0;
					sel = 1;
				}
				m_wasLastModifierKeyControl = (ModifierKeys & Keys.Control) != 0;
				
				// Over the cap, the base handler is skipped, so the click is ignored and the
				// anchor stays.
				if(multi + sel <= m_maximumNumberOfClipboardRows)
				{
					m_lastSelectedRow = e.RowIndex;				
					base.OnCellMouseDown( e );
				}
			}
		}
		
		protected override void OnScroll( ScrollEventArgs e )
		{
			// Mono raises a vertical scroll as horizontal, with the scroll bar's offset in pixels, and
			// keeps FirstDisplayedScrollingRowIndex as last set; .NET gives and keeps the first row.
			int firstRow = !IsRunningOnMono ? -1 : HitTest(ClientSize.Width / 2, ColumnHeadersHeight + 1).RowIndex;
			if(firstRow > -1 && firstRow != FirstDisplayedScrollingRowIndex)
			{
				// Rebuilds the event as vertical, with the old and new first-row indices, so the
				// check below and the base grid see .NET-style values.
				e = new ScrollEventArgs(e.Type, FirstDisplayedScrollingRowIndex, firstRow, ScrollOrientation.VerticalScroll);
				FirstDisplayedScrollingRowIndex = firstRow;
			}
			if(MouseButtons == MouseButtons.Left && e.ScrollOrientation == ScrollOrientation.VerticalScroll)
			{
				int index = e.NewValue;
				if(e.NewValue > e.OldValue)
				{
					// When scrolling down, the row to test is past the bottom of the view. For
					// example, top 40 with 20 rows shown tests row 61.
					index = index + DisplayedRowCount(true) + 1;
				}
				if(index > -1 && index < Rows.Count && 
				   !Rows[index].Selected && SelectedRows.Count >= m_maximumNumberOfClipboardRows)
				{
					// At the cap, a scroll that would reach an unselected row is undone by keeping
					// the old top row.
					e.NewValue = e.OldValue;
					FirstDisplayedScrollingRowIndex = e.OldValue;
				}
			}
			base.OnScroll( e );
		}
		
		/// <summary>
		/// Scrolls the row to the top. Mono only keeps FirstDisplayedScrollingRowIndex: it shows the rows
		/// at its scroll bar's offset, which its resize handling takes over (raising Scroll).
		/// </summary>
		public void ScrollToRow( int rowIndex )
		{
			FirstDisplayedScrollingRowIndex = rowIndex;
			if(IsRunningOnMono)
			{
				// Converts the row to a pixel offset, e.g. row 50 at 16 px per row gives 800,
				// clamped to the scroll bar's Maximum.
				VerticalScrollBar.Value = Math.Min(rowIndex * RowTemplate.Height, VerticalScrollBar.Maximum);
				base.OnResize( EventArgs.Empty );
			}
		}
		
		protected override void OnCellMouseMove( DataGridViewCellMouseEventArgs e )
		{
			if(e.Button == MouseButtons.Left && e.RowIndex > -1)
			{
				// During a left-button drag, moving onto an unselected row at the cap is
				// swallowed, so the drag selection cannot grow.
				if(!Rows[e.RowIndex].Selected && SelectedRows.Count >= m_maximumNumberOfClipboardRows)
				{
					return;
				}
			}
			base.OnCellMouseMove( e );
		}
		
		protected override void OnResize( EventArgs e )
		{
			base.OnResize( e );			
			// Layout and column-width changes both re-run the fill, keeping the last column
			// reaching the right edge.
			UpdateColumnsWidth();
		}
		
		protected override void OnColumnWidthChanged( DataGridViewColumnEventArgs e )
		{
			base.OnColumnWidthChanged( e );			
			UpdateColumnsWidth();
		}
		
		protected virtual void OnCurrentRowChanged( EventArgs e )
		{
			if(CurrentRowChanged != null)
			{
				CurrentRowChanged(this,e);
			}
		}
		
		/// <summary>
		/// Widens the last column by any gap between the summed column widths and the control
		/// width. For example, Width 1000 with a sum of 940 adds 60. It never shrinks a column.
		/// </summary>
		private void UpdateColumnsWidth()
		{
			if(ColumnCount > 0)
			{
				int width = 0;
				foreach(DataGridViewColumn column in Columns)
				{
					width += column.Width;
				}
				if(width < Width)
				{
					Columns[ColumnCount - 1].Width += Width - width;
				}
			}
		}
		
		private bool CanProcessUpKey(Keys keyData)
		{
			if(CurrentRow != null)			
			{
				// Only a shift press without a preceding Control click is checked. Moving onto a
				// selected row counts -1 because it deselects.
				if(!m_wasLastModifierKeyControl && CurrentRow.Index > 0 && (keyData & Keys.Shift) != 0)
				{
					if(SelectedRows.Count + (Rows[CurrentRow.Index - 1].Selected ? -1 : 1) <= m_maximumNumberOfClipboardRows)
					{
						m_lastSelectedRow = CurrentRow.Index - 1;
						return true;
					}
					return false;
				}
			}
			return true;
		}
		
		private bool CanProcessDownKey(Keys keyData)
		{
			if(CurrentRow != null)			
			{
				if(!m_wasLastModifierKeyControl && CurrentRow.Index < Rows.Count-1 && (keyData & Keys.Shift) != 0)
				{
					if(SelectedRows.Count + (Rows[CurrentRow.Index + 1].Selected ? -1 : 1) <= m_maximumNumberOfClipboardRows)
					{
						m_lastSelectedRow = CurrentRow.Index + 1;
						return true;
					}
					return false;
				}
			}
			return true;
		}
		
		private bool CanProcessPageUpKey(Keys keyData)
		{
			if(CurrentRow != null)			
			{				
				// Estimates the page target as one page up, clamped at row 0. The count changes by
				// the distance, negative if the target row is already selected.
				int index = Math.Max(0,CurrentRow.Index - DisplayedRowCount(true) + 1);
				if(!m_wasLastModifierKeyControl && (keyData & Keys.Shift) != 0)
				{
					if(SelectedRows.Count + (Rows[index].Selected ? -1 : 1) * (CurrentRow.Index - index) <= m_maximumNumberOfClipboardRows)
					{
						m_lastSelectedRow = index;
						return true;
					}
					return false;
				}
			}
			return true;
		}
		
		private bool CanProcessPageDownKey(Keys keyData)
		{
			if(CurrentRow != null)			
			{
				// Example: current row 10, 20 rows shown, 100 rows gives target 29. With 190
				// selected and row 29 unselected, 190 + 19 = 209 exceeds a cap of 200, so the key
				// is refused.
				int index = Math.Min(Rows.Count - 1,CurrentRow.Index + DisplayedRowCount(true) - 1);
				if(!m_wasLastModifierKeyControl && (keyData & Keys.Shift) != 0)
				{
					if(SelectedRows.Count + (Rows[index].Selected ? -1 : 1) * (index - CurrentRow.Index) <= m_maximumNumberOfClipboardRows)
					{
						m_lastSelectedRow = index;
						return true;
					}
					return false;
				}
			}
			return true;
		}
		
		//
		// Colums creation
		//
		public void InitializeColumns()
		{
			
			DoubleBuffered = true;
			// To improve performance we do not create differents cells styles here
			// Cells styles are generated on demand
			DefaultCellStyle = FramesGridRowStylesCache.Instance.DefaultCellStyle;

			DataGridViewGraphicColumn gridGraphicStylecolumn = new DataGridViewGraphicColumn();
			// The tags drive Translate. This frozen 20 px column is column 0, which receives the
			// bookmarks menu.
			gridGraphicStylecolumn.Tag = FrameColumnType.GraphicStyle;
			gridGraphicStylecolumn.Width = 20;
			gridGraphicStylecolumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
			gridGraphicStylecolumn.Resizable = DataGridViewTriState.False;
			gridGraphicStylecolumn.Frozen = true;	
			gridGraphicStylecolumn.ToolTipText = "";
			
			Columns.Add(gridGraphicStylecolumn);
			
			DataGridViewTextBoxColumn textColumn = new DataGridViewTextBoxColumn();
			textColumn.CellTemplate = new DataGridViewFirstTextBoxCell();
			textColumn.Tag = FrameColumnType.FrameNumber;
			textColumn.MinimumWidth = 80;
			textColumn.MaxInputLength = 80;
			// Fill weights share the width left after minimums under the Fill auto-size mode.
			textColumn.FillWeight = 4.72f;
			
			Columns.Add(textColumn);
			
			textColumn = new DataGridViewTextBoxColumn();
			textColumn.MinimumWidth = 120;
			textColumn.FillWeight = 16.66f;
			textColumn.Tag = FrameColumnType.TimeStamp;
			// Mono widens a column to its minimum only when it is added, which then widens it as the
			// last column by the whole gap; the width is set here as .NET sets it with the minimum.
			textColumn.Width = textColumn.MinimumWidth;
			
			Columns.Add(textColumn);
			

			textColumn = new DataGridViewTextBoxColumn();
			textColumn.MinimumWidth = 120;
			textColumn.FillWeight = 15.27f;
			textColumn.Tag = FrameColumnType.Address;
			textColumn.Width = textColumn.MinimumWidth;
			
			Columns.Add(textColumn);
			
			textColumn = new DataGridViewTextBoxColumn();
			textColumn.MinimumWidth = 80;
			textColumn.FillWeight = 8.33f;
			textColumn.Tag = FrameColumnType.Protocol;
			
			Columns.Add(textColumn);
			
			textColumn = new DataGridViewTextBoxColumn();
			textColumn.CellTemplate = new DataGridViewFirstTextBoxCell();
			textColumn.MinimumWidth = 80;
			textColumn.FillWeight = 8.33f;
			textColumn.Tag = FrameColumnType.Primitive;
			
			Columns.Add(textColumn);
			
			textColumn = new DataGridViewTextBoxColumn();
			textColumn.MinimumWidth = 120;
			textColumn.FillWeight = 13.88f;
			textColumn.Tag = FrameColumnType.Service;
			textColumn.Width = textColumn.MinimumWidth;
			
			Columns.Add(textColumn);
			
			textColumn = new DataGridViewTextBoxColumn();
			textColumn.MinimumWidth = 350;
			// With no FillWeight set, the Data column keeps the default weight and so takes the
			// largest share of free width.
			textColumn.Tag = FrameColumnType.Data;
			
			Columns.Add(textColumn);
			
			// Stretches the last (Data) column to close any remaining gap right after the columns
			// are built.
			UpdateColumnsWidth();
		}
		
		#region "Dispose"

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// components stays null unless the designer adds components, so this dispose is
			// conditional.
			if (disposing) {
				if (components != null) {
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
		
		#endregion
		
		#region "Windows Forms Designer generated code"

		/// <summary>
		/// The Designer Form is used to modify the form only with not code tools,
		/// DO NOT USE THE CODE EDITOR TO MODIFY THE FORM.
		/// The Designer can lose form layout if manual changes are made.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		/// <summary>
		/// The values set here match the DefaultValue attributes on the redeclared properties
		/// above. RowTemplate.Height of 16 is also the row height ScrollToRow multiplies by.
		/// </summary>
		private void InitializeComponent()
		{
			((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
			SuspendLayout();
			//
			//AllowUserToAddRows
			//
			this.AllowUserToAddRows = false;
			//
			//AllowUserToDeleteRows
			//
			this.AllowUserToDeleteRows = false;
			//
			//AllowUserToOrderColumns
			//
			this.AllowUserToOrderColumns = true;
			//
			//AllowUserToResizeRows
			//
			this.AllowUserToResizeRows = false;
			//
			//BorderStyle
			//
			this.BorderStyle = BorderStyle.None;
			//
			//EditMode
			//
			this.EditMode = DataGridViewEditMode.EditProgrammatically;
			//
			//RowHeadersVisible
			//
			this.RowHeadersVisible = false;
			//
			//Rows default height
			//
			RowTemplate.Height = 16;
			//
			//SelectionMode
			//
			this.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
			//VirtualMode
			//
			this.VirtualMode = true;
			((System.ComponentModel.ISupportInitialize)(this)).EndInit();
			ResumeLayout(false);
		}
		#endregion
	}
}
