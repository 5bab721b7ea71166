/*
 * A Windows Forms user control that edits a bound list of measuring points in a grid. The grid
 * columns are number, designation, segment, station location and three read-only measured flags.
 * Initialize receives the station list and the measuring-point binding list, hooks list changes
 * and builds the columns and bindings through SetDataSource. Edits, deletions and up/down moves
 * all act on the same binding list, renumber its items and set IsChanged. The auto-sort checkbox
 * orders items by location, and selection changes raise SelectedMeasurementChanged. ValidateFields
 * writes error text into empty or duplicated designation cells.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Calrito.Controls;
using TorsaZo.Utils.Helpers;
using TorsaZo.Configuration;
using TorsaZo.Core.Recorder;
using TorsaZo.Core.Forms;
using TorsaZo.Core.Controls;
using TorsaZo.Core.MultiLanguage;
using TorsaZo.Resources;

namespace TorsaZo.Core.Forms
{
	public class MeasuringPointListEditorControl : UserControl, IMultiLanguage
	{
		/// <summary>
		/// Raised only from UpdateSelectedMeasurementInfo, when the grid's current bound item
		/// differs from the stored selection according to MeasuringPointInformation.AreEqual.
		/// </summary>
		public event EventHandler SelectedMeasurementChanged;

		/// <summary>
		/// Row under the most recent right-click. It stays -1 until a right-click happens and is -1
		/// again when the click lands on a header or an empty area. DeleteRowContextMenu_Opening
		/// uses it to decide whether the menu may open.
		/// </summary>
		private Int32 m_rowIndexClicked = -1;

		/// <summary>
		/// Stations passed to Initialize; SetDataSource copies them, after a "-" entry, into the
		/// location combo's list.
		/// </summary>
		private List<StationInformation> m_stationInformationList;
		/// <summary>
		/// The grid's data source. Reordering, sorting and renumbering index into this list
		/// directly, so a grid row index equals the list index for every row except the trailing
		/// new-row placeholder.
		/// </summary>
		private CustomBindingList<MeasuringPointInformation> m_measuringPointList;
		private MeasuringPointInformation m_selectedMeasuringInformation;
		
		private DataGridViewTextBoxColumn m_colCrtNo;
		private DataGridViewTextBoxColumn m_colDesignation;
		private DataGridViewComboBoxColumnEx m_colSegment;
		private DataGridViewComboBoxColumn m_colLocation;
		private DataGridViewTextBoxColumn m_colQL;
		private DataGridViewTextBoxColumn m_colDVandED;
		private DataGridViewTextBoxColumn m_colLog;

		private Boolean m_isEditable;
		/// <summary>
		/// Set to true by list changes, cell edits, moves and deletions; nothing in this control
		/// sets it back to false.
		/// </summary>
		private Boolean m_isChanged;
		/// <summary>
		/// Set by CheckIfDataSorted during Initialize. While true, the next
		/// SortMeasurementsByLocation call skips its work and then clears the flag, so ticking the
		/// checkbox from Initialize does not re-sort data that is already in order.
		/// </summary>
		private Boolean m_isDataInitialySorted;
		/// <summary>
		/// Id of the binding manager's current item, kept up to date by Current_Changed.
		/// </summary>
		private UInt16 m_selectedMesId;
        /// <summary>
        /// Used as MaxInputLength of the designation column, so the grid's text box accepts at most
        /// 40 characters.
        /// </summary>
        private const int desginationMaxCharLength = 40;

		private DataGridViewSpecialEnter dgvMeasuringPoints;
		private TableLayoutPanel tblTop;
		private CheckBox chkAutoSort;
		private Button btnUp;
		private Button btnDown;
		private ToolTip tltMeasurementsList;
		private ContextMenuStrip DeleteRowContextMenu;
		private ToolStripMenuItem tsDeleteRow;

		private IContainer components = null;

		/// <summary>
		/// Builds only the child controls; the grid has no columns or data until Initialize is
		/// called.
		/// </summary>
		public MeasuringPointListEditorControl()
		{
			this.InitializeComponent();
		}

		[Browsable(false)]
		public Boolean IsChanged
		{
			get
			{
				return m_isChanged;
			}
		}

		[Browsable(false)]
		public Boolean IsEditable
		{
			get
			{
				return m_isEditable;
			}
			// Enables or disables the auto-sort checkbox and the grid's editing; the up/down
			// buttons are not changed here.
			set
			{
				this.m_isEditable = value;
				this.chkAutoSort.Enabled = value;
				this.dgvMeasuringPoints.ReadOnly = !value;
			}
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public MeasuringPointInformation SelectedMeasuringInformation
		{
			get
			{
				return m_selectedMeasuringInformation;
			}
			set
			{
				// Lookup is by Id, not by reference. A null value, a value equal to the current
				// selection or an Id absent from the list changes nothing.
				if (!MeasuringPointInformation.AreEqual(value, m_selectedMeasuringInformation))
				{
					Int32 index = this.m_measuringPointList.ItemList.FindIndex((MeasuringPointInformation mi) =>
					{
						if ((value == null) || (mi == null))
						{
							return false;
						}
						else if (mi.Id == value.Id)
						{
							return true;
						}
						else
						{
							return false;
						}
					});
					if (index > -1)
					{
						this.m_selectedMeasuringInformation = this.m_measuringPointList[index];
						this.SelectGridRow(index);
					}
				}
			}
		}

		public UInt16 SelectedMesPointId
		{
			get { return m_selectedMesId; }
			set { m_selectedMesId = value; }
		}

		#region Opperations, overrides
		/// <summary>
		/// Refreshes the segment combo's items and records the Id of the binding manager's current
		/// item. The Id is read only while the grid is bound to a non-empty CustomBindingList.
		/// </summary>
		private void Current_Changed(object sender, EventArgs e)
		{
			if ((m_colSegment.DataSource != null) && ((BindingList<Segment>)m_colSegment.DataSource != null))
			{
				((BindingList<Segment>)m_colSegment.DataSource).ResetBindings();
			}
			if ((this.dgvMeasuringPoints.DataSource != null)
				&& (this.dgvMeasuringPoints.DataSource is CustomBindingList<MeasuringPointInformation>)
				&& (((CustomBindingList<MeasuringPointInformation>)this.dgvMeasuringPoints.DataSource).Count > 0))
			{
				m_selectedMesId = (this.BindingContext[this.dgvMeasuringPoints.DataSource].Current as MeasuringPointInformation).Id;
			}
		}
		
		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);

			try
			{
				// Any exception from the binding lookup or the subscription is swallowed, leaving
				// Current_Changed unattached; so Initialize must run before the control loads for
				// m_selectedMesId to follow the current row.
				this.BindingContext[this.dgvMeasuringPoints.DataSource].CurrentChanged += Current_Changed;
			}
			catch
			{ 
			}
		}
		
		/// <summary>
		/// Must be called before the control is used. It shows disabled arrow images, stores both
		/// lists, subscribes to list changes, builds the grid, then sets the auto-sort checkbox
		/// from the current order. It returns true in every path.
		/// </summary>
		public Boolean Initialize(List<StationInformation> stationInformationList, CustomBindingList<MeasuringPointInformation> measuringPointBindList)
		{
			this.btnUp.BackgroundImage = TorsaZo.Resources.Images.ArrowUpDisabled;
			this.btnDown.BackgroundImage = TorsaZo.Resources.Images.ArrowDownDisabled;

			this.SetOrderButtonsEnableState();

			this.m_stationInformationList = stationInformationList;
			this.m_measuringPointList = measuringPointBindList;

			this.m_measuringPointList.ListChanged += m_measuringPointListBind_ListChanged;
			this.SetDataSource();

			this.CheckIfDataSorted();
			// Setting Checked to true raises chkAutoSort_CheckedChanged, which calls
			// SortMeasurementsByLocation; the flag just computed makes that first call skip
			// sorting.
			this.chkAutoSort.Checked = this.m_isDataInitialySorted;
			return true;
		}
		
		/// <summary>
		/// With AllowUserToAddRows on, the last grid row is the new-row placeholder. This selects
		/// its designation cell (index 1) and starts editing it.
		/// </summary>
		public void SelectLastRowInEdit()
		{
			this.dgvMeasuringPoints.ClearSelection();
			DataGridViewRow row = this.dgvMeasuringPoints.Rows[this.dgvMeasuringPoints.RowCount - 1];
			row.Selected = true;
			DataGridViewCell cell = row.Cells[1];
			cell.Selected = true;
			this.dgvMeasuringPoints.BeginEdit(true);
		}

		/// <summary>
		/// Verify there is at least one measuring designation and there are no duplicated designation.
		/// </summary>
		/// <returns>Wheter or not controls are valid.</returns>
		public Boolean ValidateFields()
		{
			Boolean bRet = true;
			if ((this.m_measuringPointList != null) && (this.m_measuringPointList.ItemList.Exists(meas => (String.IsNullOrEmpty(meas.Designation)))))
			{				
				bRet = false;
			}
			// VerifyDuplicatedTestLocs also writes error text into each empty or duplicated
			// designation cell, so a call here marks those rows in the grid.
			bRet = this.VerifyDuplicatedTestLocs();
			
			return bRet;
		}
		#endregion

		#region Helpers
		/// <summary>
		/// Sets the DataSource.
		/// </summary>
		private void SetDataSource()
		{
			// Remove Handlers from datasource
			this.dgvMeasuringPoints.DataError -= new DataGridViewDataErrorEventHandler(dgvMeasuringPoints_DataError);
			// The handlers are detached while columns and bindings are built so that none of them
			// runs against a half-built grid; removing a handler that was never attached does
			// nothing. They are re-attached at the end.
			this.dgvMeasuringPoints.CurrentCellDirtyStateChanged -= new EventHandler(dgvMeasuringPoints_CurrentCellDirtyStateChanged);
			this.dgvMeasuringPoints.CellValueChanged -= new DataGridViewCellEventHandler(dgvMeasuringPoints_CellValueChanged);
			this.dgvMeasuringPoints.SelectionChanged -= dgvMeasuringPoints_SelectionChanged;
            this.dgvMeasuringPoints.KeyDown -= dgvMeasuringPoints_KeyDown;
			this.dgvMeasuringPoints.MouseDown -= dgvMeasuringPoints_MouseDown;
			this.dgvMeasuringPoints.DataBindingComplete -= dgvMeasuringPoints_DataBindingComplete;

			// Prepare controls
			// The new-row placeholder comes after the columns: Mono's grid fails to size an
			// AllCells column added while that row stands.
			this.dgvMeasuringPoints.AllowUserToAddRows = false;
			this.dgvMeasuringPoints.AllowUserToDeleteRows = true;
			this.dgvMeasuringPoints.AllowUserToOrderColumns = false;
			this.dgvMeasuringPoints.AllowUserToResizeRows = false;
			this.dgvMeasuringPoints.RowHeadersVisible = false;
			this.dgvMeasuringPoints.AutoGenerateColumns = false;
			this.dgvMeasuringPoints.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
			this.dgvMeasuringPoints.MultiSelect = false;

			// Measure point crtNo column
			this.m_colCrtNo = new DataGridViewTextBoxColumn();
			this.m_colCrtNo.DataPropertyName = "Number";
			this.m_colCrtNo.AutoSizeMode = DataGridViewAutoSizeColumnMode.ColumnHeader;
			this.m_colCrtNo.ReadOnly = true;
			this.dgvMeasuringPoints.Columns.Add(this.m_colCrtNo);

			// Measure point designation column
			this.m_colDesignation = new DataGridViewTextBoxColumn();
            this.m_colDesignation.MaxInputLength = desginationMaxCharLength;
			this.m_colDesignation.DataPropertyName = "Designation";
			this.m_colDesignation.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
			this.m_colDesignation.MinimumWidth = 150;
			this.dgvMeasuringPoints.Columns.Add(this.m_colDesignation);

			// Measure point location column
			List<StationInformation> cbxStationList = new List<StationInformation>();
			// First entry has a null address, so a measuring point with no Location maps to the
			// "-" row of the combo.
			cbxStationList.Add(new StationInformation(null, "-", 0F));
			cbxStationList.AddRange(this.m_stationInformationList);

			// Make a copy of the segments already in use by the measurement points
			BindingList<Segment> segments = new BindingList<Segment>();
			// We add an empty item to the beginning of the list because otherwise the comboBox would default to the first item, not appropriate for empty value
			segments.Add(new Segment(255, ""));
			// A membership copy that starts with the blank entry; names are checked against it so
			// each segment name appears once in the combo. For items with segments "A", "A", "B"
			// the combo list becomes "", "A", "B".
			List<Segment> uniqueSegments = new List<Segment>(segments);

			// Iterate through each measurement item and add the segment to the segments only if unique
			foreach (MeasuringPointInformation meas in this.m_measuringPointList.ItemList)
			{
				// Verify if this measurement has any unknown/missing text. If so, add it to the list
				if (meas.Location.HasValue)
				{
					// A Location that matches no known station gets its own entry with an empty
					// name, so the combo can still display the stored address instead of hitting a
					// data error.
					StationInformation stationInfo = cbxStationList.Find(station => (station.Address == meas.Location.Value));
					if (stationInfo == null)
					{
						// If the stationInfo cannot be found, it must be that it is a missing or non-definable stationEntry added from the XML.
						cbxStationList.Add(new StationInformation(meas.Location, "", 0));
					}
				}

				// Verify if thie measurement has any unknown/missing text for segments.
				if (!String.IsNullOrEmpty(meas.SegmentName))
				{
					if (uniqueSegments != null)
					{
						// Names are compared exactly, so "North" and "north" become two separate
						// entries.
						if (!uniqueSegments.Exists((Segment searchSegment) => { return (searchSegment.Name == meas.SegmentName) ; }))
						{
							// If it is not found, added it to both lists.
							uniqueSegments.Add(new Segment(meas.Id, meas.SegmentName));
							segments.Add(new Segment(meas.Id, meas.SegmentName));
						}
					}
					else
					{
						// In the event that for some reason we are not checking for uniqueness in this segment list
						segments.Add(new Segment(meas.Id, meas.SegmentName));
					}
				}
			}

			// Measure point segment column.
			this.m_colSegment = new DataGridViewComboBoxColumnEx();
			this.m_colSegment.DropDownWidth = 20;
			this.m_colSegment.MaxTextLength = 20;
			this.m_colSegment.Name = "Segment";
			this.m_colSegment.HeaderText = "Segment";
			this.m_colSegment.ValueType = typeof(String);
			this.m_colSegment.DataSource = segments;	// Anything already in the list is put in the comboBox
			this.m_colSegment.DisplayMember = "Name";
			this.m_colSegment.ValueMember = "Name";
			this.m_colSegment.DataPropertyName = "SegmentName";
			this.m_colSegment.HeaderCell.Style.WrapMode = DataGridViewTriState.False;
			this.m_colSegment.DisplayStyle = DataGridViewComboBoxDisplayStyle.DropDownButton;
			this.m_colSegment.FlatStyle = FlatStyle.Flat;
			this.m_colSegment.MinimumWidth = 200;
			this.m_colSegment.DataSourceUpdate += OnSegmentDataSourceUpdate;
			this.dgvMeasuringPoints.Columns.Add(this.m_colSegment);

			// Binds the item's nullable Location to a station Address chosen from cbxStationList.
			this.m_colLocation = new DataGridViewComboBoxColumn();
			this.m_colLocation.DropDownWidth = 30;
			this.m_colLocation.ValueType = typeof(UInt16?);
			this.m_colLocation.DataSource = cbxStationList;
			this.m_colLocation.DisplayMember = "Address";
			this.m_colLocation.ValueMember = "Address";
			this.m_colLocation.DataPropertyName = "Location";
			this.m_colLocation.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
			this.m_colLocation.MinimumWidth = 60;
			this.dgvMeasuringPoints.Columns.Add(this.m_colLocation);

			// Measure point QL descriptor column
			this.m_colQL = new DataGridViewTextBoxColumn();
			this.m_colQL.DataPropertyName = "QLMeasured";
			this.m_colQL.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
			this.m_colQL.CellTemplate.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
			this.m_colQL.ReadOnly = true;
			this.dgvMeasuringPoints.Columns.Add(this.m_colQL);

			// Measure point DV and ED meter column
			this.m_colDVandED = new DataGridViewTextBoxColumn();
			this.m_colDVandED.DataPropertyName = "EDMeasured";
			this.m_colDVandED.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
			this.m_colDVandED.CellTemplate.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
			this.m_colDVandED.ReadOnly = true;
			this.dgvMeasuringPoints.Columns.Add(this.m_colDVandED);

			// Measure point Log.avg column
			this.m_colLog = new DataGridViewTextBoxColumn();
			this.m_colLog.DataPropertyName = "TrendMeasured";
			this.m_colLog.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
			this.m_colLog.CellTemplate.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
			this.m_colLog.ReadOnly = true;
			this.dgvMeasuringPoints.Columns.Add(this.m_colLog);
			this.dgvMeasuringPoints.AllowUserToAddRows = true;

			// Set data source
			this.dgvMeasuringPoints.DataSource = this.m_measuringPointList;

			// Called after the columns exist, so their headers receive translated text.
			this.Translate();

			// Add Handlers to datasource
			this.dgvMeasuringPoints.DataError += dgvMeasuringPoints_DataError;
			this.dgvMeasuringPoints.CurrentCellDirtyStateChanged += dgvMeasuringPoints_CurrentCellDirtyStateChanged;
			this.dgvMeasuringPoints.CellValueChanged += dgvMeasuringPoints_CellValueChanged;
			this.dgvMeasuringPoints.SelectionChanged += dgvMeasuringPoints_SelectionChanged;
			this.dgvMeasuringPoints.KeyDown += dgvMeasuringPoints_KeyDown;
			this.dgvMeasuringPoints.MouseDown += dgvMeasuringPoints_MouseDown;
			this.dgvMeasuringPoints.DataBindingComplete += dgvMeasuringPoints_DataBindingComplete;

			// Auto-sort can be ticked only when the list has items.
			this.chkAutoSort.Enabled = (this.m_measuringPointList.Count > 0);
		}

		/// <summary>
		/// Sets the state (enabled/disabled) of up and down buttons based on the current selected row.
		/// </summary>
		private void SetOrderButtonsEnableState()
		{
			// The RowCount - 2 bound excludes the new-row placeholder. With 3 items RowCount is 4,
			// so Down is enabled for rows 0 and 1 and disabled on row 2, the last item. When there
			// is no current row the buttons keep their state.
			if (this.dgvMeasuringPoints.CurrentRow != null)
			{
				this.btnUp.Enabled = (this.dgvMeasuringPoints.CurrentRow.Index > 0);
				this.btnDown.Enabled = (this.dgvMeasuringPoints.CurrentRow.Index < this.dgvMeasuringPoints.RowCount - 2);
			}
		}

		/// <summary>
		/// Sorts the measurements by station location.
		/// </summary>
		/// <param name="bSort">if set to <c>true</c> [b sort].</param>
		private void SortMeasurementsByLocation(Boolean bSort = true)
		{
			// Remembers the current item, unbinds the grid, optionally sorts and renumbers, then
			// rebinds and reselects the same item. With bSort false it only rebinds and reselects.
			// In every case the initial-sorted flag is cleared on exit.
			if (!this.m_isDataInitialySorted)
			{
                // maintain the current selection by storing it before the search and finding it after the update
                MeasuringPointInformation currentSelection = ((dgvMeasuringPoints.CurrentRow != null) && (dgvMeasuringPoints.CurrentRow.DataBoundItem != null)) ? dgvMeasuringPoints.CurrentRow.DataBoundItem as MeasuringPointInformation : null;

				this.dgvMeasuringPoints.SuspendLayout();
				// Detaching the data source keeps the grid from reacting while the list is
				// reordered in place.
				this.dgvMeasuringPoints.DataSource = null;

				if (bSort)
				{
					this.m_measuringPointList.ItemList.Sort((mi1, mi2) =>
					{
						if ((mi1 == null) || (mi2 == null))
						{
							return 0;
						}
                        // The default nullable comparer puts null before any value, so locations
                        // 5, null, 2 sort to null, 2, 5. List.Sort is not stable, so items that
                        // share a location may change their relative order.
                        return Comparer<UInt16?>.Default.Compare(mi1.Location, mi2.Location);
					});

                    // Number is rewritten to match the new positions.
                    UpdateMeasurementNumbers();
                    this.dgvMeasuringPoints.Refresh();
				}

				// Rebinding picks up the new order; the remembered item is then found by AreEqual
				// and reselected.
				this.dgvMeasuringPoints.DataSource = this.m_measuringPointList;
				// Find the new index by using the current selection
				Int32 index = this.m_measuringPointList.ItemList.FindIndex((MeasuringPointInformation mi) =>
				{
					return MeasuringPointInformation.AreEqual(mi, currentSelection);
				});

                if (index > -1)
                {
                    this.SelectGridRow(index);
                }
			
				this.dgvMeasuringPoints.ResumeLayout();
			}
			this.m_isDataInitialySorted = false;
		}

		/// <summary>
		/// Selects row grid
		/// </summary>
		/// <param name="index">row 0 based index</param>
		/// <remarks>If there are no rows in the gridView, a fake one will be added.</remarks>
		public void SelectGridRow(Int32 index)
		{
			// CellValueChanged and SelectionChanged are detached so that moving the current cell
			// does not re-enter those handlers. UpdateSelectedMeasurementInfo is called directly
			// in their place.
			if ((index >= 0) && (index < this.dgvMeasuringPoints.RowCount))
			{
				this.dgvMeasuringPoints.CellValueChanged -= dgvMeasuringPoints_CellValueChanged;
				this.dgvMeasuringPoints.SelectionChanged -= dgvMeasuringPoints_SelectionChanged;

				// Setting CurrentCell to null first means the next assignment always counts as a
				// change of current cell.
				this.dgvMeasuringPoints.CurrentCell = null;
				this.dgvMeasuringPoints.CurrentCell = this.dgvMeasuringPoints.Rows[index].Cells[0];
				this.dgvMeasuringPoints.Rows[index].Selected = true;
				this.UpdateSelectedMeasurementInfo();

				this.dgvMeasuringPoints.CellValueChanged += dgvMeasuringPoints_CellValueChanged;
				this.dgvMeasuringPoints.SelectionChanged += dgvMeasuringPoints_SelectionChanged;
			}
			else
			{
				// Force currentCell != null => set Location+Location_Description columns to visible
				if (this.dgvMeasuringPoints.DataSource != null)
				{
					BindingManagerBase bindManager = this.BindingContext[this.dgvMeasuringPoints.DataSource];
					if (bindManager != null)
					{
						// For an index outside the existing rows, a new item is added through the
						// binding manager and the cell at that index is made current.
						bindManager.AddNew();
						this.dgvMeasuringPoints.CurrentCell = this.dgvMeasuringPoints.Rows[index].Cells[0];
					}
				}
			}
			// While auto-sort is on, both order buttons stay disabled, so their state is
			// recomputed only when it is off.
			if (!this.chkAutoSort.Checked)
			{
				this.SetOrderButtonsEnableState();
			}
		}

		/// <summary>
		/// Updates the selected measurement information.
		/// </summary>
		private void UpdateSelectedMeasurementInfo()
		{
			// The new-row placeholder has no DataBoundItem, so selecting it leaves the stored
			// selection unchanged.
			if ((this.dgvMeasuringPoints.CurrentRow != null) && (this.dgvMeasuringPoints.CurrentRow.DataBoundItem != null))
			{
				MeasuringPointInformation measInfo = this.dgvMeasuringPoints.CurrentRow.DataBoundItem as MeasuringPointInformation;
				if (!MeasuringPointInformation.AreEqual(measInfo, this.m_selectedMeasuringInformation))
				{
					this.m_selectedMeasuringInformation = measInfo;
					this.OnSelectedMeasurementChanged(new EventArgs());
				}
			}
		}

		/// <summary>
		/// Updates all test location numbers in ascending order starting at 1.
		/// </summary>
		private void UpdateMeasurementNumbers()
		{
            // Walks the list in order and bumps any Id already used by an earlier item until it is
            // free; the first holder of an Id keeps it. Ids 3, 3, 4 become 3, 4, 5. Number is set
            // to the 1-based position, giving 1, 2, 3.
            List<UInt16> IDlist = new List<UInt16>();

			for (int i = 0; i < this.m_measuringPointList.Count; i++)
			{
                while (IDlist.Contains(this.m_measuringPointList[i].Id))
				{
					this.m_measuringPointList[i].Id++;
				}
				IDlist.Add(this.m_measuringPointList[i].Id);

				this.m_measuringPointList[i].Number = (UInt32)(i + 1);
			}
		}

		/// <summary>
		/// Set tooltip to cell in order to display the entire designation.
		/// </summary>
		/// <param name="cell"></param>
		private void DisplayCellTooltip(DataGridViewCell cell, String toolTipTxt)
		{
			cell.ToolTipText = toolTipTxt;
		}

		/// <summary>
		/// Check if the data in grid is sorted (by Station)
		/// </summary>
		private void CheckIfDataSorted()
		{
			// Compares each adjacent pair of locations and skips any pair that contains a null. An
			// empty or one-item list counts as sorted, and so does 2, null, 5.
			for (Int32 i = 0; i < (this.m_measuringPointList.Count - 1); i++)
			{
				UInt16? stationAddr1 = this.m_measuringPointList[i].Location;
				UInt16? stationAddr2 = this.m_measuringPointList[i + 1].Location;

				if (stationAddr1 > stationAddr2 && (stationAddr1.HasValue && stationAddr2.HasValue))
				{
					this.m_isDataInitialySorted = false;
					return;
				}
			}
			this.m_isDataInitialySorted = true;
		}

		/// <summary>
		/// Check if a test location (name) is duplicated
		/// </summary>
		/// <returns>True if test locations are duplicated, false otherwise</returns>
		private Boolean IsTestLocDuplicated(String testLoc)
		{
			// Comparison ignores case through ToLower. The count must exceed 1 because the item
			// holding testLoc matches itself, so "Pump" and "pump" flag each other. With no
			// selected measurement it always reports false.
			if (this.SelectedMeasuringInformation != null)
			{
				List<MeasuringPointInformation> meases = this.m_measuringPointList.ItemList.FindAll((meas) =>
				{
					if (!String.IsNullOrEmpty(meas.Designation) && (meas.Designation.ToLower() == testLoc.ToLower()))
					{
						return true;
					}
					return false;
				});

				return (meases.Count > 1);
			}
			return false;
		}

		/// <summary>
		/// Check if test locations are unique
		/// </summary>
		/// <returns>True if test locations are unique, false otherwise</returns>
		private Boolean VerifyDuplicatedTestLocs()
		{
			Boolean isLocUnique = true;
			// Reads designation values from the grid cells (column 1) and stops before the new-row
			// placeholder. Each cell gets an empty-value error, a duplicate error or cleared error
			// text, and the result is false if any row failed.
			for (Int32 i = 0; i < this.dgvMeasuringPoints.RowCount - 1; i++)
			{
				String testLoc = this.dgvMeasuringPoints.Rows[i].Cells[1].Value as String;
				if (String.IsNullOrEmpty(testLoc))
				{
					this.dgvMeasuringPoints.Rows[i].Cells[1].ErrorText = Translation.MeasLstError;
					isLocUnique = false;
				}
				else
				{
					if (this.IsTestLocDuplicated(testLoc))
					{
						this.dgvMeasuringPoints.Rows[i].Cells[1].ErrorText = Translation.MeasLstDuplicatedTestLocError;
						isLocUnique = false;
					}
					else
					{
						this.dgvMeasuringPoints.Rows[i].Cells[1].ErrorText = null;
					}
				}
			}
			return isLocUnique;
		}
		#endregion

		#region Translation
		/// <summary>
		/// The column null checks let this run before SetDataSource has created the columns. The
		/// number header is always "#", and the segment header keeps the text set in SetDataSource.
		/// </summary>
		public void Translate()
		{
			this.chkAutoSort.Text = Translation.MeasLstAutoSortTxt;
			this.tltMeasurementsList.SetToolTip(this.chkAutoSort, Translation.MeasLstAutoSortTlt);
			this.tltMeasurementsList.SetToolTip(this.btnUp, Translation.MeasLstBtnUpTlt);
			this.tltMeasurementsList.SetToolTip(this.btnDown, Translation.MeasLstBtnDownTlt);
			if (this.m_colCrtNo != null)
			{
				this.m_colCrtNo.HeaderText = "#";
			}
			if (this.m_colDesignation != null)
			{
				this.m_colDesignation.HeaderText = Translation.MeasLstColumnDesignationHeaderTxt;
				this.m_colDesignation.ToolTipText = Translation.MeasLstColumnDesignationHeaderTlt;
			}
			if (this.m_colLocation != null)
			{
				this.m_colLocation.HeaderText = Translation.MeasLstColumnLocationHeaderTxt;
				this.m_colLocation.ToolTipText = Translation.MeasLstColumnLocationHeaderTlt;
			}
			if (this.m_colQL != null)
			{
				this.m_colQL.HeaderText = Translation.MeasLstColumnQLHeaderTxt;
				this.m_colQL.ToolTipText = Translation.MeasLstColumnQLHeaderTlt;
			}
			if (this.m_colDVandED != null)
			{
				this.m_colDVandED.HeaderText = Translation.MeasLstColumnDVandEDHeaderTxt;
				this.m_colDVandED.ToolTipText = Translation.MeasLstColumnDVandEDHeaderTlt;
			}
			if (this.m_colLog != null)
			{
				this.m_colLog.HeaderText = Translation.MeasLstColumnLogHeaderTxt;
				this.m_colLog.ToolTipText = Translation.MeasLstColumnLogHeaderTlt;
			}
			this.tsDeleteRow.Text = Translation.MeasLstDeleteRowTestLocationTxt;
		}
		#endregion

		#region Events Handler
		/// <summary>
		/// Keeps the arrow image in step with the button's enabled state; the down button below
		/// does the same.
		/// </summary>
		private void btnUp_EnabledChanged(object sender, EventArgs e)
		{
			if (this.btnUp.Enabled)
			{
				this.btnUp.BackgroundImage = TorsaZo.Resources.Images.ArrowUp;
			}
			else
			{
				this.btnUp.BackgroundImage = TorsaZo.Resources.Images.ArrowUpDisabled;
			}
		}

		private void btnDown_EnabledChanged(object sender, EventArgs e)
		{
			if (this.btnDown.Enabled)
			{
				this.btnDown.BackgroundImage = TorsaZo.Resources.Images.ArrowDown;
			}
			else
			{
				this.btnDown.BackgroundImage = TorsaZo.Resources.Images.ArrowDownDisabled;
			}
		}

		/// <summary>
		/// Ticking sorts at once and locks manual reordering. Unticking keeps the current order and
		/// re-enables the buttons according to the current row.
		/// </summary>
		private void chkAutoSort_CheckedChanged(object sender, EventArgs e)
		{
			if (this.chkAutoSort.Checked)
			{
				this.SortMeasurementsByLocation(true);
				this.btnDown.Enabled = false;
				this.btnUp.Enabled = false;
			}
			else
			{
				this.SetOrderButtonsEnableState();
			}
		}

		private void dgvMeasuringPoints_CurrentCellDirtyStateChanged(Object sender, EventArgs e)
		{
			// A location combo choice is committed as soon as it is picked, so CellValueChanged,
			// and with it auto-sort, runs immediately rather than when the cell loses focus.
			if ((this.m_colLocation != null) && (this.dgvMeasuringPoints.IsCurrentCellDirty) && (this.dgvMeasuringPoints.CurrentCell.ColumnIndex == this.m_colLocation.Index))
			{
				this.dgvMeasuringPoints.CommitEdit(DataGridViewDataErrorContexts.Commit);
			}
		}

		/// <summary>
		/// Remove negative measure message from combobox
		/// </summary>
		private void dgvMeasuringPoints_DataError(Object sender, DataGridViewDataErrorEventArgs e)
		{
			// Because a handler is attached, the grid shows no default error dialog. CancelEdit
			// puts back the cell's last committed value.
			e.Cancel = false;
			this.dgvMeasuringPoints.CancelEdit();
		}

		private void dgvMeasuringPoints_CellValueChanged(Object sender, DataGridViewCellEventArgs e)
		{
			// EndEdit finishes the location edit before the grid is unbound and re-sorted.
			if (this.chkAutoSort.Checked && (this.m_colLocation != null) && (e.ColumnIndex == this.m_colLocation.Index))
			{
				this.dgvMeasuringPoints.EndEdit();
				this.SortMeasurementsByLocation(true);
			}
			if ((this.m_colSegment != null) && (e.ColumnIndex == this.m_colSegment.Index))
			{
				// Only rebinds and reselects, without sorting; this also clears the initial-sorted
				// flag.
				this.SortMeasurementsByLocation(false);
				this.VerifyDuplicatedTestLocs();
				this.m_isChanged = true;
			}
			if ((this.m_colDesignation != null) && (e.ColumnIndex == this.m_colDesignation.Index))
			{
				this.UpdateSelectedMeasurementInfo();
				this.VerifyDuplicatedTestLocs();
				this.m_isChanged = true;
			}
		}

		private void dgvMeasuringPoints_SelectionChanged(Object sender, EventArgs e)
		{
			this.UpdateSelectedMeasurementInfo();
			if (!this.chkAutoSort.Checked)
			{
				this.SetOrderButtonsEnableState();
			}
		}

		private void dgvMeasuringPoints_UserDeletingRow(Object sender, DataGridViewRowCancelEventArgs e)
		{
			// Prevent to remove last row
			if (this.dgvMeasuringPoints.RowCount == 2)
			{
				e.Cancel = true;
			}
		}
		
		/// <summary>
		/// Puts each bound row's full designation into the designation cell's tooltip, since the
		/// column can be narrower than the text. Cells that currently show an error message are
		/// left alone.
		/// </summary>
		private void dgvMeasuringPoints_DataBindingComplete(Object sender, DataGridViewBindingCompleteEventArgs e)
		{
			foreach (DataGridViewRow row in ((DataGridView)sender).Rows)
			{
				foreach (DataGridViewCell cell in row.Cells)
				{
					if (cell.OwningRow.DataBoundItem != null)
					{
                        if (cell.ColumnIndex == 1)
						{
							if (String.IsNullOrEmpty(cell.ErrorText))
							{
								this.DisplayCellTooltip(cell, ((MeasuringPointInformation)cell.OwningRow.DataBoundItem).Designation);
							}
						}
					}
				}
			}
		}

		private void dgvMeasuringPoints_MouseDown(Object sender, MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Right)
			{
				// HitTest returns RowIndex -1 for headers and empty space, which turns off the row
				// check when the menu opens.
				DataGridView.HitTestInfo hitInfo = this.dgvMeasuringPoints.HitTest(e.X, e.Y);
				if (hitInfo != null)
				{
					this.m_rowIndexClicked = hitInfo.RowIndex;
				}
			}
		}

		/// <summary>
		/// Removing a bound row also removes its item from the list; the resulting ItemDeleted
		/// change renumbers the items. The same index is then selected, which now holds the
		/// following row.
		/// </summary>
		private void tsDeleteRow_Click(object sender, EventArgs e)
		{
			if (this.dgvMeasuringPoints.CurrentRow != null)
			{
				Int32 currentIndex = this.dgvMeasuringPoints.CurrentRow.Index;
				if (currentIndex != -1)
				{
					// -1 is invalid selection
					this.dgvMeasuringPoints.Rows.Remove(this.dgvMeasuringPoints.CurrentRow);
					this.dgvMeasuringPoints.Refresh();
					this.SelectGridRow(currentIndex);
					this.m_isChanged = true;
				}
			}
		}

		private void DeleteRowContextMenu_Opening(object sender, CancelEventArgs e)
		{
			// Right-clicking does not change the selection, so the menu opens only over the row
			// that is already selected; the click index is checked only when it is not -1.
			if (m_rowIndexClicked != -1)
			{
				e.Cancel = !this.dgvMeasuringPoints.Rows[m_rowIndexClicked].Selected;
				if (e.Cancel)
				{
					return;
				}
			}
			Int32 nbRealRow = 0;
			foreach (DataGridViewRow row in this.dgvMeasuringPoints.Rows)
			{
				if (!row.IsNewRow)
				{
					nbRealRow++;
				}
			}
			// Always allow at least one row
			this.tsDeleteRow.Enabled = (nbRealRow > 1) && (!this.dgvMeasuringPoints.CurrentRow.IsNewRow);
		}

		private void m_measuringPointListBind_ListChanged(object sender, ListChangedEventArgs e)
		{
			// Additions and deletions renumber the items; every change type, including item edits,
			// marks the control as changed.
			switch (e.ListChangedType)
			{
				case ListChangedType.ItemAdded:
				case ListChangedType.ItemDeleted:
				{
					this.UpdateMeasurementNumbers();
					break;
				}
			}
			this.m_isChanged = true;
		}

		/// <summary>
		/// Swaps the current item with the next one in the list, clears any column sort glyph
		/// because the order is now manual, renumbers, and moves the selection with the item.
		/// </summary>
		private void btnDown_Click(object sender, EventArgs e)
		{
			if (this.dgvMeasuringPoints.CurrentRow != null)
			{
				Int32 currentIndex = this.dgvMeasuringPoints.CurrentRow.Index;
				if (currentIndex < (this.dgvMeasuringPoints.RowCount - 1))
				{
					if (this.dgvMeasuringPoints.SortedColumn != null)
					{
						this.dgvMeasuringPoints.SortedColumn.HeaderCell.SortGlyphDirection = SortOrder.None;
					}
					MeasuringPointInformation temp = this.m_measuringPointList[currentIndex + 1];
					this.m_measuringPointList[currentIndex + 1] = this.m_measuringPointList[currentIndex];
					this.m_measuringPointList[currentIndex] = temp;

					this.UpdateMeasurementNumbers();
					this.m_isChanged = true;
				}
				this.dgvMeasuringPoints.Refresh();
                this.SelectGridRow(currentIndex + 1);
			}
		}

		/// <summary>
		/// Mirror of btnDown_Click: swaps the current item with the previous one and selects it at
		/// its new index.
		/// </summary>
		private void btnUp_Click(object sender, EventArgs e)
		{
			if (this.dgvMeasuringPoints.CurrentRow != null)
			{
				Int32 currentIndex = this.dgvMeasuringPoints.CurrentRow.Index;
				if (currentIndex > 0)
				{
					if (this.dgvMeasuringPoints.SortedColumn != null)
					{
						this.dgvMeasuringPoints.SortedColumn.HeaderCell.SortGlyphDirection = SortOrder.None;
					}
					MeasuringPointInformation temp = this.m_measuringPointList[currentIndex - 1];
					this.m_measuringPointList[currentIndex - 1] = this.m_measuringPointList[currentIndex];
					this.m_measuringPointList[currentIndex] = temp;

					this.UpdateMeasurementNumbers();
					this.m_isChanged = true;
				}
                this.dgvMeasuringPoints.Refresh();
                this.SelectGridRow(currentIndex - 1);
			}
		}
		
		private void OnSelectedMeasurementChanged(EventArgs eventArgs)
		{
			if (this.SelectedMeasurementChanged != null)
			{
				this.SelectedMeasurementChanged(this, eventArgs);
			}
		}

		/// <summary>
		/// Handles text typed into the segment combo. Non-empty text not yet in the combo list is
		/// added once, with 0 as its first constructor argument, and is written to the current
		/// cell. Empty text moves the segment binding to position 0, the blank entry added in
		/// SetDataSource, and copies that entry's name to the selected item, unless that item is
		/// the list's last.
		/// </summary>
		protected void OnSegmentDataSourceUpdate(object sender, DataSourceEventArgs e)
		{
			if (m_colSegment != null && e.ComboColumn.Index == m_colSegment.Index)
			{
				// Must be a bind list
				var list = m_colSegment.DataSource as BindingList<Segment>;
				if (list != null)
				{
					var uniqueSegments = new List<Segment>(list);
					if (uniqueSegments != null)
					{
						if (uniqueSegments.Find((Segment searchSegment) => { return (searchSegment.Name == e.Text); }) == null)
						{
							if (!String.IsNullOrEmpty(e.Text))
							{
								list.Add(new Segment(0, e.Text));
							}
						}
					}
				}
				if (!String.IsNullOrEmpty(e.Text))
				{
					m_colSegment.DataGridView.CurrentCell.Value = e.Text;
				}
				else
				{
					BindingManagerBase bindMan = this.BindingContext[m_colSegment.DataSource];
					if (bindMan != null)
					{
						bindMan.Position = 0;
						if (this.dgvMeasuringPoints.DataSource != null)
						{
							BindingManagerBase bindMan2 = this.BindingContext[this.dgvMeasuringPoints.DataSource];
							if (bindMan2 != null)
							{
								if (this.m_measuringPointList != null)
								{
									if (this.dgvMeasuringPoints.SelectedRows.Count > 0 && this.dgvMeasuringPoints.SelectedRows[0].Index != -1)
									{
										if (this.dgvMeasuringPoints.SelectedRows[0].Index < this.m_measuringPointList.ItemList.Count)
										{
											MeasuringPointInformation mp = this.m_measuringPointList.ItemList[this.dgvMeasuringPoints.SelectedRows[0].Index];
											if (mp != null)
											{
												if (this.dgvMeasuringPoints.SelectedRows[0].Index != this.m_measuringPointList.ItemList.Count - 1)
												{
													mp.SegmentName = (bindMan.Current as Segment).Name;
												}
												else
												{
													// Updating the last item in the list creates a duplicate entry if enter is pressed afterwards
													// To prevent this, we remove the item from the list.
													if (string.IsNullOrEmpty(mp.Designation))
													{
														this.m_measuringPointList.ItemList.Remove(mp);
														this.m_measuringPointList.ResetBindings();
														bindMan.ResumeBinding();
													}
												}
											}
										}
									}
								}
							}
						}
					}
				}
			}
		}
		
		private void dgvMeasuringPoints_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
		{
			// Region : Limit the range of keyboard input
			if ((this.m_colDesignation != null) && (this.dgvMeasuringPoints.CurrentCell != null) && (this.dgvMeasuringPoints.CurrentCell.ColumnIndex == this.m_colDesignation.Index))
			{
				// Guarantee single event handler attachment
				TextBox textBox = e.Control as TextBox;
				if (textBox != null)
				{
					textBox.KeyPress -= textBox_KeyPress;
					textBox.KeyPress += textBox_KeyPress;
				}
			}
		}

		private void textBox_KeyPress(object sender, KeyPressEventArgs e)
		{
			// Any key character that either helper flags as illegal is swallowed, so it never
			// reaches the cell.
			if (IllegalCharsHelper.IsPathIllegalChar(e.KeyChar) || IllegalCharsHelper.IsXmlIllegalChar(e.KeyChar))
			{
				e.Handled = true;
			}
		}

		/// <summary>
		/// Forwards the grid's double-click as the control's own DoubleClick, except while a cell
		/// is being edited, so a double-click that opens a cell editor is not also passed on.
		/// </summary>
		private void dgvMeasuringPoints_DoubleClick(object sender, EventArgs e)
		{
			if (!this.dgvMeasuringPoints.IsCurrentCellInEditMode)
			{
				this.OnDoubleClick(e);
			}
		}
		
		/// <summary>
		/// Handle the Return key, which acts like a double click on the selected measurement
		/// </summary>
		private void dgvMeasuringPoints_KeyDown(object sender, KeyEventArgs e)
		{
			// Return is forwarded as a double-click only when no cell is being edited and a
			// measurement is selected.
			if (e.KeyData == Keys.Return)
			{
				if (!this.dgvMeasuringPoints.IsCurrentCellInEditMode &&
					this.SelectedMeasuringInformation != null)
				{
					this.OnDoubleClick(new EventArgs());
				}
			}
		}
		#endregion

		protected override void Dispose(bool disposing)
		{
			// Detaches from the segment column's event so that the column no longer refers to this
			// control.
			if (m_colSegment != null)
			{
				m_colSegment.DataSourceUpdate -= OnSegmentDataSourceUpdate;
			}
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Lays out a top row with the auto-sort checkbox and the two arrow buttons, and the grid
		/// filling the rest. The checkbox and buttons start disabled. Only the editing,
		/// row-deleting and double-click grid handlers are wired here; SetDataSource wires the
		/// rest.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new Container();
			this.tblTop = new TableLayoutPanel();
			this.chkAutoSort = new CheckBox();
			this.btnUp = new Button();
			this.btnDown = new Button();
			this.tltMeasurementsList = new ToolTip(this.components);
			this.DeleteRowContextMenu = new ContextMenuStrip(this.components);
			this.tsDeleteRow = new ToolStripMenuItem();
			this.dgvMeasuringPoints = new DataGridViewSpecialEnter();
			this.tblTop.SuspendLayout();
			this.DeleteRowContextMenu.SuspendLayout();
			((ISupportInitialize)this.dgvMeasuringPoints).BeginInit();
			this.SuspendLayout();
			// 
			// tblTop
			// 
			this.tblTop.AutoSize = true;
			this.tblTop.ColumnCount = 5;
			this.tblTop.ColumnStyles.Add(new ColumnStyle());
			this.tblTop.ColumnStyles.Add(new ColumnStyle());
			this.tblTop.ColumnStyles.Add(new ColumnStyle());
			this.tblTop.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
			this.tblTop.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 20F));
			this.tblTop.Controls.Add(this.chkAutoSort, 0, 0);
			this.tblTop.Controls.Add(this.btnUp, 1, 0);
			this.tblTop.Controls.Add(this.btnDown, 2, 0);
			this.tblTop.Dock = DockStyle.Top;
			this.tblTop.Location = new Point(0, 0);
			this.tblTop.Name = "tblTop";
			this.tblTop.RowCount = 1;
			this.tblTop.RowStyles.Add(new RowStyle());
			this.tblTop.Size = new Size(620, 35);
			this.tblTop.TabIndex = 4;
			// 
			// chkAutoSort
			// 
			this.chkAutoSort.Anchor = AnchorStyles.Left | AnchorStyles.Right;
			this.chkAutoSort.AutoSize = true;
			this.chkAutoSort.Enabled = false;
			this.chkAutoSort.Location = new Point(4, 11);
			this.chkAutoSort.Margin = new Padding(4, 8, 8, 4);
			this.chkAutoSort.Name = "chkAutoSort";
			this.chkAutoSort.Size = new Size(140, 17);
			this.chkAutoSort.TabIndex = 4;
			this.chkAutoSort.Text = "<Auto Sort by Location>";
			this.chkAutoSort.UseVisualStyleBackColor = true;
			this.chkAutoSort.CheckedChanged += new EventHandler(this.chkAutoSort_CheckedChanged);
			// 
			// btnUp
			// 
			this.btnUp.Anchor = AnchorStyles.Left | AnchorStyles.Right;
			this.btnUp.BackgroundImageLayout = ImageLayout.Center;
			this.btnUp.Enabled = false;
			this.btnUp.Location = new Point(160, 8);
			this.btnUp.Margin = new Padding(8, 8, 0, 4);
			this.btnUp.Name = "btnUp";
			this.btnUp.Size = new Size(23, 23);
			this.btnUp.TabIndex = 2;
			this.btnUp.TextImageRelation = TextImageRelation.ImageAboveText;
			this.btnUp.UseVisualStyleBackColor = true;
			this.btnUp.EnabledChanged += new EventHandler(this.btnUp_EnabledChanged);
			this.btnUp.Click += new EventHandler(this.btnUp_Click);
			// 
			// btnDown
			// 
			this.btnDown.Anchor = AnchorStyles.Left | AnchorStyles.Right;
			this.btnDown.BackgroundImageLayout = ImageLayout.Center;
			this.btnDown.Enabled = false;
			this.btnDown.Location = new Point(191, 8);
			this.btnDown.Margin = new Padding(8, 8, 0, 4);
			this.btnDown.Name = "btnDown";
			this.btnDown.Size = new Size(23, 23);
			this.btnDown.TabIndex = 3;
			this.btnDown.TextImageRelation = TextImageRelation.ImageAboveText;
			this.btnDown.UseVisualStyleBackColor = true;
			this.btnDown.EnabledChanged += new EventHandler(this.btnDown_EnabledChanged);
			this.btnDown.Click += new EventHandler(this.btnDown_Click);
			// 
			// DeleteRowContextMenu
			// 
			this.DeleteRowContextMenu.Items.AddRange(new ToolStripItem[] { this.tsDeleteRow });
			this.DeleteRowContextMenu.Name = "contextMenuStrip1";
			this.DeleteRowContextMenu.Size = new Size(108, 26);
			this.DeleteRowContextMenu.Opening += new CancelEventHandler(this.DeleteRowContextMenu_Opening);
			// 
			// tsDeleteRow
			// 
			this.tsDeleteRow.Name = "tsDeleteRow";
			this.tsDeleteRow.Size = new Size(107, 22);
			this.tsDeleteRow.Text = "Delete";
			this.tsDeleteRow.Click += new EventHandler(this.tsDeleteRow_Click);
			// 
			// dgvMeasuringPoints
			// 
			this.dgvMeasuringPoints.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dgvMeasuringPoints.ContextMenuStrip = this.DeleteRowContextMenu;
			this.dgvMeasuringPoints.Dock = DockStyle.Fill;
			this.dgvMeasuringPoints.Location = new Point(0, 35);
			this.dgvMeasuringPoints.Name = "dgvMeasuringPoints";
			this.dgvMeasuringPoints.Size = new Size(620, 235);
			this.dgvMeasuringPoints.TabIndex = 0;
			this.dgvMeasuringPoints.EditingControlShowing += new DataGridViewEditingControlShowingEventHandler(this.dgvMeasuringPoints_EditingControlShowing);
			this.dgvMeasuringPoints.UserDeletingRow += new DataGridViewRowCancelEventHandler(this.dgvMeasuringPoints_UserDeletingRow);
			this.dgvMeasuringPoints.DoubleClick += new EventHandler(this.dgvMeasuringPoints_DoubleClick);
			// 
			// MeasuringPointListEditorControl
			// 
			this.AutoScaleMode = AutoScaleMode.Inherit;
			this.Controls.Add(this.dgvMeasuringPoints);
			this.Controls.Add(this.tblTop);
			this.Name = "MeasuringPointListEditorControl";
			this.Size = new Size(620, 270);
			this.tblTop.ResumeLayout(false);
			this.tblTop.PerformLayout();
			this.DeleteRowContextMenu.ResumeLayout(false);
			((ISupportInitialize)this.dgvMeasuringPoints).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
