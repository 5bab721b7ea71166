/*
 * Shows the measurements to upload in a grid, one row per Measurement, and lets the user pick an
 * action, network and test location for each row. SetColumns builds the columns and binds each one
 * by property name. The formatting and edit handlers then keep the network and test location cells
 * blank or locked to match the row's active state, its Action and whether a network is chosen. The
 * selection methods open the base dialogs and keep m_usedTestLocations current per network.
 * UpdateProgress and GetErrorCode turn a Measurement's status into display text and error records.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Windows.Forms;
using TorsaZo.Common.Resources;
using TorsaZo.Core;
using TorsaZo.Core.Recorder;
using TorsaZo.Core.UploadMeasurements;
using TorsaZo.Logger;
using TorsaZo.Utils.Helpers;
using TorsaZo.Wrappers.UploadMeasurements;

namespace TorsaZo.ToolBC600.UploadMeasurements
{
	/// <summary>
	/// Fixes the generic upload form to Measurement; its protected parameterless constructor lets a
	/// derived form be built without a view model.
	/// </summary>
	public class CustomUploadMeasurementsForm : UploadMeasurementsForm<Measurement>
	{
		protected CustomUploadMeasurementsForm()
		{
		}

		public CustomUploadMeasurementsForm(IUploadMeasurementViewModel<Measurement> importViewModel) : base(importViewModel)
		{
		}
	}

	public class BC600UploadMeasurementsForm : CustomUploadMeasurementsForm
	{
		/// <summary>
		/// Only this private constructor runs InitializeComponent; the public one leaves components
		/// null, and Dispose skips it in that case.
		/// </summary>
		private BC600UploadMeasurementsForm()
		{
			this.InitializeComponent();
		}

		public BC600UploadMeasurementsForm(IUploadMeasurementViewModel<Measurement> importViewModel)
			: base(importViewModel)
		{
		}

		#region interface implementation

		/// <summary>
		/// Builds the columns before the base binds the grid: network and test location cells
		/// open their selection dialog when clicked.
		/// </summary>
		protected override void SetColumns()
		{
			// Turned off so the grid shows only the eight columns added below, not one per bound
			// property.
			this.dgvMeasurements.AutoGenerateColumns = false;
			this.m_statusColumn = new DataGridViewColumnStatus();
			this.m_nameColumn = new DataGridViewTextBoxColumn();
			this.m_beginColumn = new DataGridViewTextBoxColumn();
			this.m_durationColumn = new DataGridViewTextBoxColumn();
			this.m_actionColumn = new DataGridViewComboBoxColumnAction();
			// The cell shows each entry's Label but stores its MeasurementActionType, so the bound
			// Action property receives the enum value.
			this.m_actionColumn.DataSource = GetActionTypes();
			this.m_actionColumn.LimitedDataSource = GetLimitedActionTypes();
			this.m_actionColumn.DisplayMember = "Label";
			this.m_actionColumn.ValueMember = "MeasurementActionType";
			this.m_networkColumn = new DataGridViewColumnDelegateSelection<Measurement>();
			this.m_networkColumn.SelectionHandler = SelectMeasurementNetwork;
			this.m_projectColumn = new DataGridViewTextBoxColumn();
			this.m_testLocationColumn = new DataGridViewColumnDelegateSelection<Measurement>();
			this.m_testLocationColumn.SelectionHandler = SelectMeasurementTestLocation;

			// AddColumn gives each column the property name as its Name too, so lookups such as
			// Columns["Action"] and Cells["Network"] elsewhere depend on these exact strings.
			this.AddColumn(this.m_statusColumn, "Status", string.Empty);
			this.AddColumn(this.m_nameColumn, "Name", TorsaZo.Resources.Translation.UplMeasDlgNameColTxt);
			this.AddColumn(this.m_beginColumn, "Begin", TorsaZo.Resources.Translation.UplMeasDlgBeginColTxt);
			this.AddColumn(this.m_durationColumn, "Duration", Resources.Translation.OvervwDurationRow);
			this.AddColumn(this.m_actionColumn, "Action", TorsaZo.Resources.Translation.UplMeasDlgActionColTxt);
			this.AddColumn(this.m_networkColumn, "Network", TorsaZo.Resources.Translation.UplMeasDlgNetworkColTxt);
			this.AddColumn(this.m_projectColumn, "ProjectName", TorsaZo.Resources.Translation.UplMeasDlgProjectColTxt);
			this.AddColumn(this.m_testLocationColumn, "TestLocation", TorsaZo.Resources.Translation.UplMeasDlgTestLocationColTxt);

			base.SetColumns();
		}

		private void AddColumn(DataGridViewColumn column, string propertyName, string headerText)
		{
			column.Name = column.DataPropertyName = propertyName;
			column.HeaderText = headerText;
			this.dgvMeasurements.Columns.Add(column);
		}

		protected override void CellFormatting(DataGridViewCellFormattingEventArgs e)
		{
			// Formatting can run before SetColumns has built the columns; the network column
			// serves as the marker that they exist.
			if (this.m_networkColumn == null)
			{
				return;
			}

			var meas = (Measurement)this.dgvMeasurements.Rows[e.RowIndex].DataBoundItem;

			if (meas == null)
			{
				return;
			}

			// An inactive row gets InactiveStyle and is read-only as a whole, and none of the
			// per-cell rules below, including the date blanking, apply to it.
			if (!meas.IsActive)
			{
				this.dgvMeasurements.Rows[e.RowIndex].DefaultCellStyle = InactiveStyle;
				this.dgvMeasurements.Rows[e.RowIndex].ReadOnly = true;
			}
			else
			{
				// Action is a flag set. A row without the Import flag shows nothing in network,
				// project and test location, and its network and test location cells are locked.
				if ((meas.Action & MeasurementActionType.Import) != MeasurementActionType.Import)
				{
					if ((this.m_networkColumn != null && this.m_networkColumn.Index == e.ColumnIndex) || 
						(this.m_projectColumn != null && this.m_projectColumn.Index == e.ColumnIndex) ||
						(this.m_testLocationColumn != null && this.m_testLocationColumn.Index == e.ColumnIndex))
					{
						e.Value = string.Empty;
					}

					if (this.m_networkColumn != null && this.m_networkColumn.Index == e.ColumnIndex)
					{
						this.dgvMeasurements.Rows[e.RowIndex].Cells["Network"].ReadOnly = true;
					}

					if (this.m_testLocationColumn != null && this.m_testLocationColumn.Index == e.ColumnIndex)
					{
						this.dgvMeasurements.Rows[e.RowIndex].Cells["TestLocation"].ReadOnly = true;
					}
				}
				else
				{
					// With the Import flag set, the network cell is unlocked, and a missing
					// network shows a single space instead of the bound value.
					if (this.m_networkColumn != null && this.m_networkColumn.Index == e.ColumnIndex)
					{
						this.dgvMeasurements.Rows[e.RowIndex].Cells["Network"].ReadOnly = false;
						if (meas.Network == null)
						{
							e.Value = " ";
						}
					}

					if (this.m_testLocationColumn != null && this.m_testLocationColumn.Index == e.ColumnIndex)
					{
						// Unterscheidung der netze mit/ohne testlocation
						this.dgvMeasurements.Rows[e.RowIndex].Cells["TestLocation"].ReadOnly = meas.Network == null;

						if (meas.Network == null)
						{
							e.Value = "";
						}
						else
						{
							e.Value = " ";
						}

						// Gui-938: mouse over die Zelle test location soll mit dem Wert zugekürzer Name-Wert gefüllt werden
						// und nicht die ganze Messstellendesignation
						if (meas.TestLocation != null
							&& (meas.TestLocation.Location + "" != "" && meas.TestLocation.Location + "" != "255"))
						{
							this.dgvMeasurements.Rows[e.RowIndex].Cells["TestLocation"].ToolTipText =
								string.Format("{0}-{1}",
									meas.TestLocation.Designation,
									meas.TestLocation.Location);
						}
					}
				}
				
				// An unset date such as DateTime.MinValue in Begin shows as an empty cell instead
				// of the minimum date.
				if (e.Value is DateTime && (DateTime)e.Value == DateTime.MinValue)
				{
					e.Value = "";
				}
			}
		}

		protected override void CellClick(int columnIndex)
		{
			if (this.m_actionColumn != null && columnIndex == this.m_actionColumn.Index)
			{
				// A single click on an action cell starts editing with the text selected and, if
				// the editor is a ComboBox, opens its drop-down at once.
				dgvMeasurements.BeginEdit(true);
				var ctrl = this.dgvMeasurements.EditingControl as ComboBox;
				if (ctrl != null)
				{
					ctrl.DroppedDown = true;
				}
			}
		}

		protected override void CellMouseClick(int columnIndex)
		{
			if (this.m_actionColumn != null && columnIndex == this.m_actionColumn.Index)
			{
				dgvMeasurements.BeginEdit(true);
			}
		}

		protected override void CurrentCellDirtyStateChanged()
		{
			// Commits Action and Network edits as soon as the cell turns dirty, so
			// CellValueChanged runs now and not when the user leaves the cell. Refresh then reruns
			// CellFormatting to reapply the locks and blanks.
			if (this.dgvMeasurements.CurrentCell.ColumnIndex == this.dgvMeasurements.Columns["Action"].Index
				|| this.dgvMeasurements.CurrentCell.ColumnIndex == this.dgvMeasurements.Columns["Network"].Index)
			{
				dgvMeasurements.EndEdit();
				this.dgvMeasurements.Refresh();
			}
		}

		protected override void CellValueChanged(DataGridViewCellEventArgs e)
		{
			// GUI-832
			if (e.ColumnIndex == this.dgvMeasurements.Columns["Action"].Index)
			{
				// Wenn die Aktion ausgewählt wird, soll die weitere Messstelle verfügbar sein
				bool isAdded = ((IMeasurement)this.dgvMeasurements.Rows[e.RowIndex].DataBoundItem).Action == MeasurementActionType.Import;
				// Network is editable only when the action is exactly Import. CellFormatting instead
				// tests the Import flag.
				this.dgvMeasurements.Rows[e.RowIndex].Cells["Network"].ReadOnly = !isAdded;
			}

			// Gui-938: Wenn die weitere Messstelle ausgewählt wird, soll testlocatin verfügbar sein.
			if (e.ColumnIndex == this.dgvMeasurements.Columns["Network"].Index)
			{
				// A network counts as set only if the cell value is non-null and its string form
				// is non-empty; a value that converts to "" leaves test location locked.
				var bSet = this.dgvMeasurements.Rows[e.RowIndex].Cells["Network"].Value != null
					&& Convert.ToString(this.dgvMeasurements.Rows[e.RowIndex].Cells["Network"].Value) != "";

				//network can be ""
				this.dgvMeasurements.Rows[e.RowIndex].Cells["TestLocation"].ReadOnly = !bSet;
			}

			// Disable OK button if no measurement is selected.
			if (this.m_importViewModel != null && this.m_importViewModel.Measurements != null)
			{
				// Start is re-evaluated after every cell change, so it stays disabled while no
				// measurement is selected.
				this.btnStart.Enabled = this.m_importViewModel.IsAnyMeasurementSelected();
			}
		}

		protected override string UpdateProgress<T>(int percentage, T meas)
		{
			// The base update comes first; invalidating the status column makes the grid repaint
			// the new status for the row.
			base.UpdateProgress(percentage, meas);
			this.dgvMeasurements.InvalidateColumn(this.m_statusColumn.Index);

			var measurement = meas as Measurement;
			if (measurement != null)
			{
				// The status enum name is the resource key, so each status value needs a matching
				// entry in the resource manager. A non-Measurement argument yields an empty
				// string.
				return Translation.UplMeasDlgMeasurementStatusTxtFormat(measurement.Name,
					TranslationHelper.GetResourceString(TorsaZo.Resources.Translation.ResourceManager, measurement.Status.ToString()));
			}

			return string.Empty;
		}
		#endregion interface implementation

		protected override Network SelectMeasurementNetwork<T>(T meas)
		{
			try
			{
				var measurement = meas as Measurement;
				if (measurement != null)
				{
					// The row's current test location is taken out of its old network's used list
					// before the dialog opens, so it counts as free again whatever network is
					// picked.
					if (measurement.Network != null && this.m_usedTestLocations.ContainsKey(measurement.Network))
					{
						this.m_usedTestLocations[measurement.Network].Remove(measurement.TestLocation);
					}
					Cursor.Current = Cursors.WaitCursor;
					return base.SelectMeasurementNetwork(measurement.Network);
				}
				return null;
			}
			finally
			{
				// Runs on return and on exceptions, so the wait cursor never outlives the dialog.
				Cursor.Current = Cursors.Default;
			}
		}

		protected override MeasuringPointInformation SelectMeasurementTestLocation<T>(T meas)
		{
			try
			{
				Cursor.Current = Cursors.WaitCursor;
				var measurement = meas as Measurement;
				if (measurement != null && measurement.Network != null)
				{
					// Frees the row's current location in its network's list and makes sure that
					// network has a list before the dialog opens. A row without a network returns
					// null with no dialog.
					if (this.m_usedTestLocations.ContainsKey(measurement.Network) && measurement.TestLocation != null)
					{
						this.m_usedTestLocations[measurement.Network].Remove(measurement.TestLocation);
					}
					if (!this.m_usedTestLocations.ContainsKey(measurement.Network))
					{
						this.m_usedTestLocations.Add(measurement.Network, new List<MeasuringPointInformation>());
					}

					return base.SelectMeasurementTestLocation(measurement.Network, measurement.Type, measurement.TestLocation);
				}
				return null;
			}
			finally
			{
				// The test location column is repainted even when no dialog was shown, so the
				// displayed value and tooltip match the row.
				this.dgvMeasurements.InvalidateColumn(this.m_testLocationColumn.Index);
				Cursor.Current = Cursors.Default;
			}
		}

		protected override ErrorMeasurement GetErrorCode<T>(T meas)
		{
			var m = meas as Measurement;
			if (m != null)
			{
				// The error record uses the measurement's status, name and RecResultErrorCode;
				// other item types give null.
				return new ErrorMeasurement(m.Status, m.Name, m.RecResultErrorCode);
			}

			return null;
		}

		#region standard winforms implementation

		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (this.components != null))
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Vom Windows Form-Designer generierter Code

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.AutoScaleMode = AutoScaleMode.Font;
			this.Text = "BC600UploadMeasurementsForm";
		}
		#endregion
		#endregion standard winforms implementation
		/// <summary>
		/// These columns are created in SetColumns and stay null until then, which is why the
		/// formatting and click handlers check them.
		/// </summary>
		private DataGridViewColumnStatus m_statusColumn;
		private DataGridViewTextBoxColumn m_nameColumn;
		private DataGridViewTextBoxColumn m_beginColumn;
		private DataGridViewTextBoxColumn m_durationColumn;
		private DataGridViewComboBoxColumnAction m_actionColumn;
		private DataGridViewColumnDelegateSelection<Measurement> m_networkColumn;
		private DataGridViewTextBoxColumn m_projectColumn;
		private DataGridViewColumnDelegateSelection<Measurement> m_testLocationColumn;
		private System.ComponentModel.IContainer components = null;
	}
}
