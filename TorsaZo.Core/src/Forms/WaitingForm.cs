using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Calrito.Controls.CustomEventArgs;

namespace TorsaZo.Core.Forms
{
    /// <summary>
    /// Modal "please wait" dialog: Start runs the WaitingProc handlers on a background worker while
    /// the dialog shows a progress bar (or a running marquee) and closes when the work is done.
    /// The work reports progress through e.BkgWorkerTask and polls e.IsAbort, which the abort
    /// button sets. Param is handed to the work, RetCode is what the work left in its arguments.
    /// </summary>
    public class WaitingForm : Form
    {
        private readonly BackgroundWorker m_worker = new BackgroundWorker();
        private WaitingEventArgs m_args;
        private object m_param;
        private Exception m_error;
        private PictureBox picImage;
        private Label lblText;
        private ProgressBar progressBar;
        private Button btnAbort;

        /// <summary>
        /// The work to run; it gets this form as sender.
        /// </summary>
        public event EventHandler<WaitingEventArgs> WaitingProc;

        public WaitingForm(string caption, string text, string abortText, Icon icon, Image image, int maximum, WaitingControlSelected waitingControl)
        {
            InitializeComponent();

            Text = caption;
            lblText.Text = text;
            btnAbort.Text = abortText;
            if (icon != null)
            {
                Icon = icon;
            }
            picImage.Image = image;
            progressBar.Maximum = Math.Max(1, maximum);
            progressBar.Style = waitingControl == WaitingControlSelected.Progress ? ProgressBarStyle.Continuous : ProgressBarStyle.Marquee;

            m_worker.WorkerReportsProgress = true;
            m_worker.DoWork += Worker_DoWork;
            m_worker.ProgressChanged += Worker_ProgressChanged;
            m_worker.RunWorkerCompleted += Worker_RunWorkerCompleted;
        }

        /// <summary>
        /// Handed to the work as e.Param.
        /// </summary>
        public object Param
        {
            get { return m_param; }
            set { m_param = value; }
        }

        /// <summary>
        /// The return code the work set in e.RetCode (0 unless it set one).
        /// </summary>
        public int RetCode
        {
            get { return m_args != null ? m_args.RetCode : 0; }
        }

        /// <summary>
        /// Runs the work with the abort button shown; true when the user aborted.
        /// </summary>
        public bool Start()
        {
            return Run(true);
        }

        /// <summary>
        /// Runs the work without an abort button; true when the work set e.IsAbort itself.
        /// </summary>
        public bool StartWithoutAbort()
        {
            return Run(false);
        }

        private bool Run(bool canAbort)
        {
            btnAbort.Visible = canAbort;
            m_args = new WaitingEventArgs(m_worker, m_param);
            ShowDialog();
            // An exception of the work is rethrown to the caller once the dialog is gone.
            if (m_error != null)
            {
                throw new System.Reflection.TargetInvocationException(m_error);
            }
            return m_args.IsAbort;
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            m_worker.RunWorkerAsync();
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            // The dialog stays until the work has ended; closing it asks the work to abort.
            if (m_worker.IsBusy)
            {
                m_args.IsAbort = m_args.IsAbort || btnAbort.Visible;
                e.Cancel = true;
            }
            base.OnFormClosing(e);
        }

        private void Worker_DoWork(object sender, DoWorkEventArgs e)
        {
            if (WaitingProc != null)
            {
                WaitingProc(this, m_args);
            }
        }

        private void Worker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            if (progressBar.Style != ProgressBarStyle.Marquee)
            {
                progressBar.Value = Math.Max(progressBar.Minimum, Math.Min(progressBar.Maximum, e.ProgressPercentage * progressBar.Maximum / 100));
            }
        }

        private void Worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            m_error = e.Error;
            Close();
        }

        private void btnAbort_Click(object sender, EventArgs e)
        {
            m_args.IsAbort = true;
            btnAbort.Enabled = false;
        }

        private void InitializeComponent()
        {
            picImage = new PictureBox();
            lblText = new Label();
            progressBar = new ProgressBar();
            btnAbort = new Button();
            SuspendLayout();

            picImage.Location = new Point(12, 12);
            picImage.Size = new Size(64, 64);
            picImage.SizeMode = PictureBoxSizeMode.Zoom;

            lblText.Location = new Point(88, 12);
            lblText.Size = new Size(300, 40);

            progressBar.Location = new Point(88, 56);
            progressBar.Size = new Size(300, 20);

            btnAbort.Location = new Point(288, 88);
            btnAbort.Size = new Size(100, 23);
            btnAbort.Click += btnAbort_Click;

            ClientSize = new Size(400, 123);
            Controls.Add(picImage);
            Controls.Add(lblText);
            Controls.Add(progressBar);
            Controls.Add(btnAbort);
            ControlBox = false;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            Name = "WaitingForm";
            ResumeLayout(false);
        }
    }
}
