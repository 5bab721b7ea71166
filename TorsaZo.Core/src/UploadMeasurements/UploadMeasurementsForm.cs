/*
 * Lists the recordings held on a connected device in a grid and lets the user run an import or
 * delete upload on a background worker through the view model. The public constructor subscribes
 * to device state changes, and OnClosing removes that subscription. OnShown calls SetColumns,
 * which binds the grid and attaches the grid event hooks. Start checks the rows and the choices
 * before launching the worker, and RunWorkerCompleted unlocks the grid and shows the result.
 * Derived forms supply the status text, error lookup, network and location choices and cell
 * behaviour by overriding the virtual hooks; the base versions return null or empty values.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Windows.Forms;
using TorsaZo.Configuration;
using System.Drawing;
using TorsaZo.Core.Recorder;
using TorsaZo.Resources;
using TorsaZo.Core.Forms;
using TorsaZo.Core.Exceptions;

namespace TorsaZo.Core.UploadMeasurements
{
    /// <summary>
    /// The form does not use T directly; T only matches the item type of
    /// IUploadMeasurementViewModel, and the rows are read through IMeasurement casts.
    /// </summary>
    public class UploadMeasurementsForm<T> : TorsaZo.Core.Forms.BaseOkForm
    {
        /// <summary>
        /// Pairs a translated label with a MeasurementActionType; GetActionTypes and
        /// GetLimitedActionTypes build lists of these.
        /// </summary>
        public class ActionType
        {
            MeasurementActionType m_measurementActionType;
            string m_label;
      
            /// <summary>
            /// Both values are stored as given, with no check, so a null label is kept.
            /// </summary>
            public ActionType(string label, MeasurementActionType measurementActionType)
            {
                m_measurementActionType = measurementActionType;
                m_label = label;                                     
            }

            public MeasurementActionType MeasurementActionType
            {
                get { return m_measurementActionType; }
                set { m_measurementActionType = value; }
            }

            public string Label
            {
                get { return m_label; }
                set { m_label = value; }
            }
        }

        /// <summary>
        /// A 24-hour clock time with milliseconds, for example 14:05:09.123.
        /// </summary>
        public const string TIME_LONG_FORMAT = "HH:mm:ss.fff";

        /// <summary>
        /// Set only by the public constructor and null with the protected one; it supplies the
        /// rows, the tool, the counts and the upload calls.
        /// </summary>
        protected IUploadMeasurementViewModel<T> m_importViewModel = null;
        /// <summary>
        /// Private and assigned only in the public constructor; it stays null until a form is built
        /// with a view model.
        /// </summary>
        static DataGridViewCellStyle DefaultCellStyle;
        /// <summary>
        /// Protected so that derived forms can apply the greyed style; null until the first public
        /// constructor runs.
        /// </summary>
        protected static DataGridViewCellStyle InactiveStyle;
        /// <summary>
        /// Holds the network last confirmed in SelectMeasurementNetwork; a later call that passes
        /// null starts the dialog on it.
        /// </summary>
        private Network m_lastSelectedNetwork = null;
        /// <summary>
        /// Belongs to each form instance, keyed by network, and lists every test location confirmed
        /// for that network.
        /// </summary>
        protected Dictionary<Network, List<MeasuringPointInformation>> m_usedTestLocations;

        protected System.Windows.Forms.DataGridView dgvMeasurements;
        protected System.Windows.Forms.Button btnStart;
        private System.Windows.Forms.ProgressBar pbUploadProgress;
        private System.Windows.Forms.Button btnStop;
        private System.Windows.Forms.GroupBox gbHeader;
        private System.Windows.Forms.TextBox txtActiveDevice;
        private System.Windows.Forms.TextBox txtSerialNumber;
        private System.Windows.Forms.Label lblSerialNumber;
        private System.Windows.Forms.Label lblStatus;
        private System.ComponentModel.BackgroundWorker bkgWorkerUpload;
        private System.Windows.Forms.Label lblActiveDevice;
        private System.Windows.Forms.TableLayoutPanel tblHeader;
        private System.Windows.Forms.GroupBox gbActionStatus;
        private System.ComponentModel.IContainer components = null;

        #region Constuctor and Initialization

        /// <summary>
        /// Builds the controls only: no view model, no device subscription and no cell styles.
        /// </summary>
        protected UploadMeasurementsForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// this() runs first, so the text boxes already exist when their texts are set below.
        /// </summary>
        public UploadMeasurementsForm(IUploadMeasurementViewModel<T> importViewModel)
            : this()
        {
            m_importViewModel = importViewModel;
            // Needs a non-null Tool and DeviceDescriptor, or a NullReferenceException is thrown
            // here; OnClosing removes this handler.
            m_importViewModel.Tool.DeviceDescriptor.DeviceStateChanged += new EventHandler(DeviceDescriptor_DeviceStateChanged);
            txtActiveDevice.Text = m_importViewModel.ActiveDevice;
            txtSerialNumber.Text = m_importViewModel.SerialNumber;
            m_usedTestLocations = new Dictionary<Network, List<MeasuringPointInformation>>();
            // These styles are static, so each new form replaces the styles seen by all open
            // instances and by derived classes that use InactiveStyle.
            DefaultCellStyle = new DataGridViewCellStyle();
            InactiveStyle = new DataGridViewCellStyle();
            // Both styles share one Font object.
            DefaultCellStyle.Font = InactiveStyle.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            DefaultCellStyle.Alignment = InactiveStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            // ForeColor is first set to black for both styles, and the inactive one is then
            // overridden with ControlDark, so only DefaultCellStyle keeps black text.
            InactiveStyle.ForeColor = DefaultCellStyle.ForeColor = Color.Black;
            DefaultCellStyle.BackColor = SystemColors.Window;
            InactiveStyle.BackColor = SystemColors.ControlLight;
            InactiveStyle.ForeColor = SystemColors.ControlDark;
            // The selection colours match in both styles, so a selected row looks the same whether
            // its cells are active or inactive.
            InactiveStyle.SelectionBackColor = DefaultCellStyle.SelectionBackColor = SystemColors.Highlight;
            InactiveStyle.SelectionForeColor = DefaultCellStyle.SelectionForeColor = SystemColors.HighlightText;   
           
        }

        /// <summary>
        /// Runs from OnShown rather than the constructor, so the grid already has rows when the
        /// first recording is selected.
        /// </summary>
        protected virtual void SetColumns()
        {
            if (m_importViewModel != null)
            {
                // Binding only happens with a view model; the protected parameterless constructor
                // leaves the grid unbound.
                dgvMeasurements.DataSource = m_importViewModel.Measurements;
            }
            // These handlers are attached here, not in the constructor. OnShown fires once per
            // form, so each one is attached once, but calling SetColumns again would add
            // duplicates.
            dgvMeasurements.CurrentCellDirtyStateChanged += new EventHandler(dgvMeasurements_CurrentCellDirtyStateChanged);
            dgvMeasurements.CellValueChanged += new DataGridViewCellEventHandler(dgvMeasurements_CellValueChanged);
            dgvMeasurements.CellFormatting +=new DataGridViewCellFormattingEventHandler(dgvMeasurements_CellFormatting);
            dgvMeasurements.CellMouseClick += new DataGridViewCellMouseEventHandler(dgvMeasurements_CellMouseClick);
            // Stop stays disabled until btnStart_Click actually launches the worker.
            btnStop.Enabled = false;
            if (m_importViewModel != null)
            {
                // Selects the first row whose recording has a real begin time; rows with
                // DateTime.MinValue are skipped, and if all have it nothing is selected.
                for (int button = 0; button < m_importViewModel.Measurements.Count; button++)
                {
                    // Each item must implement IMeasurement, or the cast throws
                    // InvalidCastException. The list index is also used as the grid row index,
                    // which relies on the bound grid keeping the list's order.
                    if (!((IMeasurement)m_importViewModel.Measurements[button]).Begin.Equals(DateTime.MinValue))
                    {
                        // With FullRowSelect, selecting cell 0 highlights the whole row.
                        dgvMeasurements.Rows[button].Cells[0].Selected = true;
                        break;
                    }
                }
            }
        }
        #endregion

        #region simple methods

        /// <summary>
        /// Returns a new list on each call, so callers may change it without affecting other rows;
        /// the order is Import, ImportDelete, Delete, None.
        /// </summary>
        public BindingList<UploadMeasurementsForm<T>.ActionType> GetActionTypes()
        {
            return new BindingList<UploadMeasurementsForm<T>.ActionType>
                {new UploadMeasurementsForm<T>.ActionType(Translation.UplMeasActionTypeImportTxt,       MeasurementActionType.Import),
                 new UploadMeasurementsForm<T>.ActionType(Translation.UplMeasActionTypeImportDeleteTxt, MeasurementActionType.ImportDelete),
                 new UploadMeasurementsForm<T>.ActionType(Translation.UplMeasActionTypeDeleteTxt,       MeasurementActionType.Delete),
                 new UploadMeasurementsForm<T>.ActionType(Translation.UplMeasActionTypeNoneTxt,         MeasurementActionType.None)

                };
        }

        /// <summary>
        /// Only delete or leave alone; used for rows that cannot be imported.
        /// </summary>
        public BindingList<UploadMeasurementsForm<T>.ActionType> GetLimitedActionTypes()
        {
            // Delete comes first and None last, the same relative order as in GetActionTypes.
            return new BindingList<UploadMeasurementsForm<T>.ActionType>
                {new UploadMeasurementsForm<T>.ActionType(Translation.UplMeasActionTypeDeleteTxt,         MeasurementActionType.Delete),
                 new UploadMeasurementsForm<T>.ActionType(Translation.UplMeasActionTypeNoneTxt,           MeasurementActionType.None)

                };
        }

        /// <summary>
        /// Stop is disabled first so a second click cannot request another stop; the worker
        /// finishes in RunWorkerCompleted, which restores the grid.
        /// </summary>
        private void DoOnCancel()
        {
            // Start is enabled again at once, even if the worker is still finishing; the IsBusy
            // check in btnStart_Click blocks a second run until it ends.
            btnStop.Enabled = false;
            btnStart.Enabled = true;
            m_importViewModel.StopUpload();
        }

        #endregion

        #region Event handlers

        private void CloseUploadMeasurementForm()
        {
            // Device state events can arrive on a non-UI thread; the call is re-posted to the
            // form's thread before any message box or Close runs.
            if (this.InvokeRequired)
            {
                //delegate call through form invoker (delegate to form instead of delegate to datagrid view)
                this.BeginInvoke(new MethodInvoker(CloseUploadMeasurementForm));
            }
            else
            {
                // The form closes only when the tool reports the device as no longer available;
                // other state changes are ignored.
                if (m_importViewModel != null && m_importViewModel.Tool != null && !m_importViewModel.Tool.DeviceDescriptor.IsAvailable)
                {
                    MessageBox.Show(Translation.UplMeasDlgNoToolConnectedMsg, Translation.MsgWarningCaption);
                    // Close goes through OnClosing, which cancels the close and asks the user if
                    // an upload is still running.
                    this.Close();
                }
            }
        }

        /// <summary>
        /// Raises on form (close) cancel event.
        /// </summary>
        /// <param name="e">CancelEventArgs containing data from cancel event. </param>
        protected override void OnClosing(System.ComponentModel.CancelEventArgs e)
        {
            // While an upload runs, closing is always cancelled; OK only requests a stop, so the
            // user must close again after the worker completes.
            if (bkgWorkerUpload.IsBusy)
            {
                // Cancel leaves the upload running; OK asks the view model to stop it.
                if (MessageBox.Show(Translation.UplMeasDlgCloseOnUploadMsg, Translation.MsgWarningCaption, MessageBoxButtons.OKCancel) == DialogResult.OK)
                {
                    DoOnCancel();
                }
                // Set for both answers, so the form never closes while the worker is busy.
                e.Cancel = true;
            }
            else
            {
                // The handler is unsubscribed only when no upload is running, because the close
                // attempt during an upload is cancelled and the form stays open.
                if (m_importViewModel.Tool.DeviceDescriptor != null)
                {
                    // A new delegate to the same instance method compares equal to the one added
                    // in the constructor, so this removes that subscription.
                    m_importViewModel.Tool.DeviceDescriptor.DeviceStateChanged -= new EventHandler(DeviceDescriptor_DeviceStateChanged);
                }
            }

            // Called in both branches, with e.Cancel possibly already true.
            base.OnClosing(e);
        }

        /// <summary>
        /// Can run on the device's thread; CloseUploadMeasurementForm moves the work to the UI
        /// thread.
        /// </summary>
        private void DeviceDescriptor_DeviceStateChanged(object sender, EventArgs e)
        {
          
            CloseUploadMeasurementForm();
        }

        #endregion

        #region Event handlers
        #region UI
        
        /// <summary>
        /// Attached in InitializeComponent, unlike the other grid events, which SetColumns
        /// attaches.
        /// </summary>
        private void dgvMeasurements_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            CellClick(e.ColumnIndex);
        }

        /// <summary>
        /// Does nothing by default; derived forms get only the column index and must read the
        /// current row from dgvMeasurements.
        /// </summary>
        protected virtual void CellClick(int columnIndex)
        {
        }

        private void dgvMeasurements_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            CellMouseClick(e.ColumnIndex);
        }

        /// <summary>
        /// A mouse click raises both CellMouseClick and CellClick, so a subclass that overrides
        /// both hooks sees each click twice.
        /// </summary>
        protected virtual void CellMouseClick(int columnIndex)
        {
        }

        private void dgvMeasurements_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            CellFormatting(e);
        }

        /// <summary>
        /// Gets the full arguments, so an override can set e.Value or e.CellStyle, for example to
        /// InactiveStyle.
        /// </summary>
        protected virtual void CellFormatting(DataGridViewCellFormattingEventArgs e)
        {            
        }

        private void dgvMeasurements_CurrentCellDirtyStateChanged ( object sender, EventArgs e )
        {
            CurrentCellDirtyStateChanged();
        }

        /// <summary>
        /// Takes no arguments; an override reads the state from dgvMeasurements.CurrentCell.
        /// </summary>
        protected virtual void CurrentCellDirtyStateChanged()
        {
        }

        private void dgvMeasurements_CellValueChanged ( object sender, DataGridViewCellEventArgs e )
        {
            CellValueChanged(e);
        }

        /// <summary>
        /// Runs after a committed cell value changes; the default does nothing.
        /// </summary>
        protected virtual void CellValueChanged(DataGridViewCellEventArgs e)
        {
        }
        #endregion
        #region Base class
        /// <summary>
        /// Handles event when form is loaded
        /// </summary> 
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            // Runs after base.OnShown, so Shown subscribers run before the grid is bound.
            SetColumns();
        }
      

        #endregion
        #region Buttons
        /// <summary>
        /// Checks the rows first, then the upload choices, and starts the worker only when both
        /// pass.
        /// </summary>
        private void btnStart_Click(object sender, EventArgs e)
        {
            // AllMeasurementsValid returns -1 when every row is complete, otherwise the index of
            // the first incomplete row, which becomes the current cell.
            int index = m_importViewModel.AllMeasurementsValid();
            if (index != -1)
            {
                // BC_700 devices get their own incomplete-input message; every other device, or a
                // missing tool or descriptor, gets the general one.
                if (m_importViewModel.Tool != null && m_importViewModel.Tool.DeviceDescriptor != null && m_importViewModel.Tool.DeviceDescriptor.DeviceId == DEVICE_ID_TYPE.DIAGDEV_HW_TYPE_BC_700_PB)
                {
                    MessageBox.Show(Translation.UplMeasDlgInputDataIncomplete700Msg, Translation.MsgErrorCaption);
                }
                else
                {
                    MessageBox.Show(Translation.UplMeasDlgInputDataIncompleteMsg, Translation.MsgErrorCaption);
                }
                // Makes column 0 of the first incomplete row current, which also scrolls it into
                // view.
                dgvMeasurements.CurrentCell = dgvMeasurements[0, index];
            }
            else
            {     
                // Guards against a second RunWorkerAsync, which would throw while the worker is
                // busy.
                if(!bkgWorkerUpload.IsBusy)
                {
                    btnStart.Enabled = false;
                    Cursor.Current = Cursors.WaitCursor;
                    // If the choices are not valid, the button and cursor are restored and nothing
                    // starts.
                    if (!m_importViewModel.AreUploadChoicesValid())
                    {
                        // no valid selection
                        btnStart.Enabled = true;
                        Cursor.Current = Cursors.Default;
                    }
                    else
                    {
                        Cursor.Current = Cursors.Default;
                        // Clears the previous result text before the new run reports progress.
                        lblStatus.Text = "";
                        // The grid is locked during the transfer so row choices cannot change
                        // under the worker; RunWorkerCompleted unlocks it.
                        dgvMeasurements.ReadOnly = true;
                        btnStop.Enabled = true;
                        pbUploadProgress.Visible = true;
                        // DoWork runs on a pool thread, while ProgressChanged and
                        // RunWorkerCompleted come back on the UI thread.
                        bkgWorkerUpload.RunWorkerAsync();
                    }
                }
            }

        }

        private void btnStop_Click(object sender, EventArgs e)
        {
            DoOnCancel();
        }
        #endregion
        #region Background worker

        /// <summary>
        /// Runs on a worker thread; StartUpload gets the worker and event args so it can report
        /// progress, observe cancellation and set the result.
        /// </summary>
        private void bkgWorkerUpload_DoWork(object sender, DoWorkEventArgs e)
        {
            // The sender is bkgWorkerUpload; StartUpload uses it for ReportProgress and
            // CancellationPending.
            BackgroundWorker worker = sender as BackgroundWorker;
            m_importViewModel.StartUpload(worker, e);
        }

        private void bkgWorkerUpload_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // For a ReportProgress(40, item) call, the bar moves to 40 and the label shows the
            // override's text; the base hook returns empty, which clears the label.
            lblStatus.Text = UpdateProgress(e.ProgressPercentage, e.UserState);
        }

        /// <summary>
        /// e.Result is read only in the last branch, because reading it after a cancel or an error
        /// throws InvalidOperationException.
        /// </summary>
        private void bkgWorkerUpload_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // On cancel the cancel text is appended to the last progress text, which stays
            // visible.
            if (e.Cancelled)
            {
                pbUploadProgress.Value = 0;
                lblStatus.Text += System.Environment.NewLine + Translation.UplMeasDlgUploadCanceledTxt;
            }
            else if (e.Error != null)
            {
                pbUploadProgress.Value = 0;
                // Shows the raw exception message from StartUpload in place of the status text.
                lblStatus.Text = e.Error.Message;
            }
            else
            {
                // Passing 0 resets the bar, and the result object is passed as the item so an
                // override can describe it.
                lblStatus.Text = UpdateProgress(0, e.Result);
                // A null error code means success, and the imported and deleted counts are shown.
                ErrorMeasurement error = GetErrorCode(e.Result);
                if (error != null)
                {
                    // An error whose status is not this one leaves the text from UpdateProgress in
                    // the label.
                    if (error.Status == MeasurementStatus.UplMeasDlgMeasurementStatusError)
                    {
                        string measurementName = error.Name;
                        string errorType = string.Empty;
                        string errorAdvice = string.Empty;
                        // Codes are grouped into a description and an advice line; abort has no
                        // advice, and unlisted codes leave both empty so only the name is shown.
                        switch ((RecErrorDescription)error.ErrorCode)
                        {
                            case RecErrorDescription.REC_ERR_WRONG_SEQUENCE_NUMBER:
                            case RecErrorDescription.REC_ERR_UPLOAD_FRAMES_TIMEOUT:
                            case RecErrorDescription.REC_ERR_CMD_FAILED:
                            case RecErrorDescription.REC_ERR_UPLOAD_INITIATE:
                            case RecErrorDescription.REC_ERR_WRONG_CRC:
                            case RecErrorDescription.REC_ERR_SET_GET_PARAMETER:
                                errorType = Translation.REC_ERR_CommunicationErrorDescription;
                                errorAdvice = Translation.REC_ERR_RetryAndRestartToolAdvice;
                                break;
                            case RecErrorDescription.REC_ERR_OPEN_FILE:
                            case RecErrorDescription.REC_ERR_WRITE_FILE:
                                errorType = Translation.REC_ERR_SaveErrorDescription;
                                errorAdvice = Translation.REC_ERR_RetryAdvice;
                                break;
                            case RecErrorDescription.REC_ERR_ABORT:
                                errorType = Translation.REC_ERR_ActionAbortedDescription;
                                break;
                            case RecErrorDescription.REC_ERR_NO_MEMORY:
                            case RecErrorDescription.REC_ERR_BUFFER_TOO_SMALL:
                            case RecErrorDescription.REC_ERR_DATA_SIZE:
                            case RecErrorDescription.REC_ERR_UPLOAD_FILE:
                                errorType = Translation.REC_ERR_InternalErrorDescription;
                                errorAdvice = Translation.REC_ERR_RestartProgramAdvice;
                                break;
                            case RecErrorDescription.REC_ERR_WRONG_CHECKSUM:
                                errorType = Translation.REC_ERR_CorruptedTestDataDescription;
                                errorAdvice = Translation.REC_ERR_CheckContentsAdvice;
                                break;
                            case RecErrorDescription.REC_ERR_UPLOAD_MISSING_DATA:
                                errorType = Translation.REC_ERR_CorruptedTestDataDescription;
                                errorAdvice = Translation.REC_ERR_DeleteDataAdvice;
                                break;
                        }
                        // The newline puts the advice on its own line in the status label.
                        lblStatus.Text = string.Format("{0}: {1} {2} {3}", measurementName, errorType, System.Environment.NewLine, errorAdvice) ;
                    }
                }
                else
                {
                    // Success resets the bar and reports the imported and deleted counts from the
                    // view model.
                    pbUploadProgress.Value = 0;                    
                    lblStatus.Text = Translation.UplMeasDlgUploadFinishedTxtFormat(m_importViewModel.ImportedMeasCount, m_importViewModel.DeletedMeasCount);
                }
            } 
            // Runs after every outcome, so the grid is unlocked and the buttons reset even after
            // an error or a cancel.
            dgvMeasurements.ReadOnly = false;
            dgvMeasurements.Refresh();
            dgvMeasurements.Invalidate();
            btnStop.Enabled = false;
            // Start is enabled again only when at least one recording still has an action
            // selected.
            btnStart.Enabled = m_importViewModel.IsAnyMeasurementSelected();
            // Hidden again until the next run starts in btnStart_Click.
            pbUploadProgress.Visible = false;
        }

        /// <summary>
        /// These generic methods declare their own T, which hides the class type parameter.
        /// </summary>
        virtual protected string UpdateProgress<T>(int percentage, T meas) where T:class
        {
            // percentage must lie within the progress bar range, whose default is 0 to 100, or
            // setting Value throws.
            pbUploadProgress.Value = percentage;    
            return String.Empty;
        }

        /// <summary>
        /// The base returns null, meaning no network was chosen.
        /// </summary>
        virtual protected Network SelectMeasurementNetwork<T>(T meas) where T:class
        {
          return null;
        }

        /// <summary>
        /// Shows the network dialog; on Cancel the passed network is returned unchanged.
        /// </summary>
        protected Network SelectMeasurementNetwork(Network network)
        {
            // Offers every available network; the second argument's meaning is defined by
            // SimpleNetworkAssignmentForm.
            SimpleNetworkAssignmentForm networkDialog = new SimpleNetworkAssignmentForm(NetworkOption.AllAvailable, true);
            networkDialog.StartPosition = FormStartPosition.CenterParent;
            networkDialog.Network = network;
            // No tool is passed to the dialog.
            networkDialog.Tool = null; 
            
            // automatic assignment of the user selected network in the previous measurement
            if (network == null && m_lastSelectedNetwork != null)
            {
                networkDialog.Network = m_lastSelectedNetwork;
            }
            else
            {
                networkDialog.Network = network;
            }
            networkDialog.Initialize();
            // Only OK changes the return value and the remembered network; Cancel keeps both as
            // they were.
            if (networkDialog.ShowDialog() == DialogResult.OK)
            {
                network = networkDialog.Network;
                m_lastSelectedNetwork = networkDialog.Network;
                // Every chosen network gets an entry, which SelectMeasurementTestLocation relies
                // on when it indexes m_usedTestLocations by network.
                if (!m_usedTestLocations.ContainsKey(network))
                {
                    m_usedTestLocations.Add(network, new List<MeasuringPointInformation>());
                }     
            }
            // A modal dialog is not disposed when it closes, so it is disposed here after
            // ShowDialog returns.
            networkDialog.Dispose();
            return network;
        }

        /// <summary>
        /// The base returns null, meaning no test location was chosen.
        /// </summary>
        virtual protected MeasuringPointInformation SelectMeasurementTestLocation<T>(T meas) where T : class
        {
            return null;
        }

        /// <summary>
        /// The network must have been chosen through SelectMeasurementNetwork first, or the
        /// dictionary lookup throws KeyNotFoundException.
        /// </summary>
        protected MeasuringPointInformation SelectMeasurementTestLocation(
            Network network, MeasurementType measurementType, MeasuringPointInformation testLocation)
        {
            TestLocationForm selectForm = new TestLocationForm();
            selectForm.InitializeNetworkSelectMode
                (network, measurementType, testLocation, false);
            selectForm.StartPosition = FormStartPosition.CenterParent;
            selectForm.TestLocation = testLocation;
            // A null location from the dialog counts as no choice, and the previous location is
            // kept.
            if (selectForm.ShowDialog() == DialogResult.OK && selectForm.TestLocation != null)
            {
                testLocation = selectForm.TestLocation;
                // Every location confirmed here is recorded under its network, and the same
                // location can be added more than once.
                m_usedTestLocations[network].Add(testLocation);
            }
            // Disposed after each use, like the network dialog.
            selectForm.Dispose();
            return testLocation;
        }

        /// <summary>
        /// Has no class constraint, unlike the other hooks; the base returns null, which
        /// RunWorkerCompleted treats as success.
        /// </summary>
        virtual protected ErrorMeasurement GetErrorCode<T>(T meas)
        {
            return null;
        }
        #endregion
        #endregion
        #region Translation
        /// <summary>
        /// Replaces the designer placeholder texts in angle brackets with localized ones.
        /// </summary>
        public override void Translate()
        {
            // base.Translate runs first, so the texts set below override any that the base form
            // sets, including btnOk, which gets the close text.
            base.Translate();
            Text = Translation.UplMeasDlgText;
            lblActiveDevice.Text = Translation.UplMeasDlgActiveDeviceTxt;
            lblSerialNumber.Text = Translation.UplMeasDlgSerialNumberTxt;
            btnStart.Text = Translation.UplMeasDlgStartTxt;
            btnStop.Text = Translation.UplMeasDlgStopTxt;
            btnOk.Text = Translation.UplMeasDlgCloseTxt;
            gbActionStatus.Text = Translation.UplMeasDlgActionStatusTxt;
        }
        #endregion 

        #region Windows Form Designer generated code

        /// <summary>
        /// Releases the designer container before the base form releases its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The grid uses EditProgrammatically, so cells enter edit mode only when code starts
        /// editing. The worker enables progress reports and cancellation, which ReportProgress and
        /// CancelAsync need.
        /// </summary>
        private void InitializeComponent()
        {
            this.gbActionStatus = new System.Windows.Forms.GroupBox();
            this.lblStatus = new System.Windows.Forms.Label();
            this.pbUploadProgress = new System.Windows.Forms.ProgressBar();
            this.dgvMeasurements = new System.Windows.Forms.DataGridView();
            this.btnStart = new System.Windows.Forms.Button();
            this.btnStop = new System.Windows.Forms.Button();
            this.lblSerialNumber = new System.Windows.Forms.Label();
            this.txtSerialNumber = new System.Windows.Forms.TextBox();
            this.txtActiveDevice = new System.Windows.Forms.TextBox();
            this.gbHeader = new System.Windows.Forms.GroupBox();
            this.tblHeader = new System.Windows.Forms.TableLayoutPanel();
            this.lblActiveDevice = new System.Windows.Forms.Label();
            this.bkgWorkerUpload = new System.ComponentModel.BackgroundWorker();
            this.pnlContent.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.pnlButtons.SuspendLayout();
            this.gbActionStatus.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvMeasurements)).BeginInit();
            this.gbHeader.SuspendLayout();
            this.tblHeader.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlContent
            // 
            this.pnlContent.Controls.Add(this.gbActionStatus);
            this.pnlContent.Controls.Add(this.dgvMeasurements);
            this.pnlContent.Controls.Add(this.gbHeader);
            this.pnlContent.Size = new System.Drawing.Size(1160, 458);
            // 
            // pnlButtons
            // 
            this.pnlButtons.Controls.Add(this.btnStop);
            this.pnlButtons.Controls.Add(this.btnStart);
            this.pnlButtons.Location = new System.Drawing.Point(0, 458);
            this.pnlButtons.Size = new System.Drawing.Size(1160, 48);
            this.pnlButtons.Controls.SetChildIndex(this.btnStart, 0);
            this.pnlButtons.Controls.SetChildIndex(this.btnStop, 0);
            // 
            // gbActionStatus
            // 
            this.gbActionStatus.Controls.Add(this.lblStatus);
            this.gbActionStatus.Controls.Add(this.pbUploadProgress);
            this.gbActionStatus.Location = new System.Drawing.Point(11, 376);
            this.gbActionStatus.Margin = new System.Windows.Forms.Padding(4);
            this.gbActionStatus.Name = "gbActionStatus";
            this.gbActionStatus.Padding = new System.Windows.Forms.Padding(4);
            this.gbActionStatus.Size = new System.Drawing.Size(1139, 78);
            this.gbActionStatus.TabIndex = 5;
            this.gbActionStatus.TabStop = false;
            this.gbActionStatus.Text = "<Action Status>";
            // 
            // lblStatus
            // 
            this.lblStatus.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblStatus.Location = new System.Drawing.Point(8, 18);
            this.lblStatus.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(555, 50);
            this.lblStatus.TabIndex = 4;
            this.lblStatus.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pbUploadProgress
            // 
            this.pbUploadProgress.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pbUploadProgress.Location = new System.Drawing.Point(573, 24);
            this.pbUploadProgress.Margin = new System.Windows.Forms.Padding(4);
            this.pbUploadProgress.Name = "pbUploadProgress";
            this.pbUploadProgress.Size = new System.Drawing.Size(553, 28);
            this.pbUploadProgress.TabIndex = 3;
            this.pbUploadProgress.Visible = false;
            // 
            // dgvMeasurements
            // 
            this.dgvMeasurements.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvMeasurements.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this.dgvMeasurements.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvMeasurements.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.dgvMeasurements.Location = new System.Drawing.Point(11, 64);
            this.dgvMeasurements.Margin = new System.Windows.Forms.Padding(4, 4, 0, 0);
            this.dgvMeasurements.MultiSelect = false;
            this.dgvMeasurements.Name = "dgvMeasurements";
            this.dgvMeasurements.RowHeadersVisible = false;
            this.dgvMeasurements.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.AutoSizeToAllHeaders;
            this.dgvMeasurements.RowTemplate.Height = 24;
            this.dgvMeasurements.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvMeasurements.ShowEditingIcon = false;
            this.dgvMeasurements.Size = new System.Drawing.Size(1138, 310);
            this.dgvMeasurements.TabIndex = 0;
            this.dgvMeasurements.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvMeasurements_CellClick);
            // 
            // btnStart
            // 
            this.btnStart.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnStart.Location = new System.Drawing.Point(11, 10);
            this.btnStart.Margin = new System.Windows.Forms.Padding(4);
            this.btnStart.Name = "btnStart";
            this.btnStart.Size = new System.Drawing.Size(129, 28);
            this.btnStart.TabIndex = 1;
            this.btnStart.Text = "<Start>";
            this.btnStart.UseVisualStyleBackColor = true;
            this.btnStart.Click += new System.EventHandler(this.btnStart_Click);
            // 
            // btnStop
            // 
            this.btnStop.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnStop.Location = new System.Drawing.Point(148, 10);
            this.btnStop.Margin = new System.Windows.Forms.Padding(4);
            this.btnStop.Name = "btnStop";
            this.btnStop.Size = new System.Drawing.Size(129, 28);
            this.btnStop.TabIndex = 2;
            this.btnStop.Text = "<Stop>";
            this.btnStop.UseVisualStyleBackColor = true;
            this.btnStop.Click += new System.EventHandler(this.btnStop_Click);
            // 
            // lblSerialNumber
            // 
            this.lblSerialNumber.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblSerialNumber.AutoSize = true;
            this.lblSerialNumber.Location = new System.Drawing.Point(577, 11);
            this.lblSerialNumber.Margin = new System.Windows.Forms.Padding(11, 0, 11, 0);
            this.lblSerialNumber.Name = "lblSerialNumber";
            this.lblSerialNumber.Size = new System.Drawing.Size(211, 17);
            this.lblSerialNumber.TabIndex = 1;
            this.lblSerialNumber.Text = "<Serial Number>";
            // 
            // txtSerialNumber
            // 
            this.txtSerialNumber.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtSerialNumber.Location = new System.Drawing.Point(800, 9);
            this.txtSerialNumber.Margin = new System.Windows.Forms.Padding(1, 0, 8, 0);
            this.txtSerialNumber.Name = "txtSerialNumber";
            this.txtSerialNumber.ReadOnly = true;
            this.txtSerialNumber.Size = new System.Drawing.Size(325, 22);
            this.txtSerialNumber.TabIndex = 3;
            // 
            // txtActiveDevice
            // 
            this.txtActiveDevice.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtActiveDevice.Location = new System.Drawing.Point(234, 9);
            this.txtActiveDevice.Margin = new System.Windows.Forms.Padding(1, 0, 0, 0);
            this.txtActiveDevice.Name = "txtActiveDevice";
            this.txtActiveDevice.ReadOnly = true;
            this.txtActiveDevice.Size = new System.Drawing.Size(332, 22);
            this.txtActiveDevice.TabIndex = 2;
            // 
            // gbHeader
            // 
            this.gbHeader.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gbHeader.Controls.Add(this.tblHeader);
            this.gbHeader.Location = new System.Drawing.Point(11, 0);
            this.gbHeader.Margin = new System.Windows.Forms.Padding(0);
            this.gbHeader.Name = "gbHeader";
            this.gbHeader.Padding = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.gbHeader.Size = new System.Drawing.Size(1139, 59);
            this.gbHeader.TabIndex = 4;
            this.gbHeader.TabStop = false;
            // 
            // tblHeader
            // 
            this.tblHeader.ColumnCount = 4;
            this.tblHeader.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tblHeader.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 333F));
            this.tblHeader.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tblHeader.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 334F));
            this.tblHeader.Controls.Add(this.lblActiveDevice, 0, 0);
            this.tblHeader.Controls.Add(this.txtSerialNumber, 3, 0);
            this.tblHeader.Controls.Add(this.txtActiveDevice, 1, 0);
            this.tblHeader.Controls.Add(this.lblSerialNumber, 2, 0);
            this.tblHeader.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblHeader.Location = new System.Drawing.Point(3, 17);
            this.tblHeader.Margin = new System.Windows.Forms.Padding(4);
            this.tblHeader.Name = "tblHeader";
            this.tblHeader.RowCount = 1;
            this.tblHeader.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblHeader.Size = new System.Drawing.Size(1133, 40);
            this.tblHeader.TabIndex = 5;
            // 
            // lblActiveDevice
            // 
            this.lblActiveDevice.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblActiveDevice.AutoSize = true;
            this.lblActiveDevice.Location = new System.Drawing.Point(8, 11);
            this.lblActiveDevice.Margin = new System.Windows.Forms.Padding(8, 0, 11, 0);
            this.lblActiveDevice.Name = "lblActiveDevice";
            this.lblActiveDevice.Size = new System.Drawing.Size(214, 17);
            this.lblActiveDevice.TabIndex = 4;
            this.lblActiveDevice.Text = "<Active Device>";
            // 
            // bkgWorkerUpload
            // 
            this.bkgWorkerUpload.WorkerReportsProgress = true;
            this.bkgWorkerUpload.WorkerSupportsCancellation = true;
            this.bkgWorkerUpload.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bkgWorkerUpload_DoWork);
            this.bkgWorkerUpload.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.bkgWorkerUpload_ProgressChanged);
            this.bkgWorkerUpload.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bkgWorkerUpload_RunWorkerCompleted);
            // 
            // UploadMeasurementsForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1160, 506);
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "UploadMeasurementsForm";
            this.Text = "<Import Measurement Data>";
            this.pnlContent.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.pnlButtons.ResumeLayout(false);
            this.pnlButtons.PerformLayout();
            this.gbActionStatus.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvMeasurements)).EndInit();
            this.gbHeader.ResumeLayout(false);
            this.tblHeader.ResumeLayout(false);
            this.tblHeader.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
