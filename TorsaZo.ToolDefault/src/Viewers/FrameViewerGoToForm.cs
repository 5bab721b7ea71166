/*
 * Lets the user choose a jump target in a recording, either by frame number or by time stamp. The
 * caller must call SetParameters with the start, end and current frames and the recording start
 * time; it bounds the numeric inputs, seeds the selected time and builds the time formatter. The
 * mode radios enable one group of controls and disable the other, and the time-format radios swap
 * the formatter and re-render the range and selected time. ValidateFields parses the typed time
 * into nanoseconds and range-checks it; the caller then reads IsFrameNumberSelection and either
 * FrameNumber or TimeStampTotalNanoSeconds.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using TorsaZo.Wrappers.DateTimeFormatters;

namespace TorsaZo.ToolDefault.Viewers
{
    public partial class FrameViewerGoToForm : Core.Forms.BaseOkCancelForm
    {
        #region Private variables

        private Core.Recorder.IDisplayFrame m_currentFrame;
        private Core.Recorder.IDisplayFrame m_endFrame;
        /// <summary>
        /// Seeded from the current frame in SetParameters, overwritten by ValidateFields in time
        /// stamp mode, and re-rendered by SetTimeFormat.
        /// </summary>
        private ulong m_selectedTimeStampTotalNanoSeconds;
        private Core.Recorder.IDisplayFrame m_startFrame;

        private DateTime m_startRecordingTime;
        /// <summary>
        /// Null until SetParameters first runs SetTimeFormat; SetTimeFormat also reads the frame
        /// fields, so SetParameters has to run before the time-format radios change.
        /// </summary>
        private TimeFormaterBase m_timeFormatter;

        #endregion

        /// <summary>
        /// Constructor
        /// </summary>
        public FrameViewerGoToForm()
        {
            InitializeComponent();

            Icon = Icon.FromHandle(Resources.Images.GoToFrame.GetHicon());

            // The first child control holds the spin buttons; ReadOnly blocks typing but not the
            // arrows, so disabling them keeps the range boxes fixed.
            if (numEnd.Controls.Count > 0)
            {
                numEnd.Controls[0].Enabled = false;
            }
            if (numStart.Controls.Count > 0)
            {
                numStart.Controls[0].Enabled = false;
            }

            // Matches the designer default, where the frame number radio starts checked.
            SetFrameNumberEnableState(true);
            SetTimeStampEnableState(false);
        }

        /// <summary>
        /// Gets the selected frame number.
        /// </summary>
        public uint FrameNumber
        {
            // The cast is lossless because SetParameters keeps Value within the frame number
            // range.
            get { return (uint) numFrameNumber.Value; }
        }

        /// <summary>
        /// Gets the selected time stamp in nano seconds.
        /// </summary>
        public ulong TimeStampTotalNanoSeconds
        {
            get { return m_selectedTimeStampTotalNanoSeconds; }
        }

        /// <summary>
        /// Gets a value indicating whether user selected frame number or time stamp radio button.
        /// </summary>
        public bool IsFrameNumberSelection
        {
            get { return radFrameNumber.Checked; }
        }

        /// <summary>
        /// Performs language translation to the user interface.
        /// </summary>
        public override void Translate()
        {
            base.Translate();

            Text = Resources.Translation.FrvwGoToTxt;

            radFrameNumber.Text = Resources.Translation.FrvwGoToFrameNumberTxt;
            lblAvailableFramesRange.Text = Resources.Translation.FrvwGoToAvailableFramesRangeTxt;
            // The label reuses the same translated text as the frame number radio.
            lblFrameNumber.Text = Resources.Translation.FrvwGoToFrameNumberTxt;

            //1'st Line - Time stamp
            radTimeStamp.Text = Resources.Translation.FrvwGoToTimeStampTxt;
            //2'nd Line - Time format
            lblTimeFormat.Text = Resources.Translation.FrvwGoToTimeFormatTxt;
            radTimeOfDay.Text = Resources.Translation.FrvwGoToTimeOfDayTxt;
            radTimeSinceStartOfRecording.Text = Resources.Translation.FrvwGoToTimeSinceStartOfRecordingTxt;
            //3'rd Line - Time stamp range
            lblAvailableTimeTange.Text = Resources.Translation.FrvwGoToAvailableTimeRangeTxt;
            //4'th Line - Time stamp
            lblTime.Text = Resources.Translation.FrvwGoToTimeTxt;
        }

        #region Event handlers

        /// <summary>
        /// Both mode radios share one container, so checking one unchecks the other and both
        /// handlers fire, setting each group's enabled state.
        /// </summary>
        private void radFrameNumber_CheckedChanged(object sender, EventArgs e)
        {
            SetFrameNumberEnableState(radFrameNumber.Checked);
        }

        private void radTimeStamp_CheckedChanged(object sender, EventArgs e)
        {
            SetTimeStampEnableState(radTimeStamp.Checked);
        }

        /// <summary>
        /// A format switch fires both format handlers, so SetTimeFormat runs twice; its type checks
        /// make the second call keep the new formatter.
        /// </summary>
        private void radTimeOfDay_CheckedChanged(object sender, EventArgs e)
        {
            SetTimeFormat();
        }

        private void radTimeSinceStartOfRecording_CheckedChanged(object sender, EventArgs e)
        {
            SetTimeFormat();
        }

        /// <summary>
        /// Shared SizeChanged handler for all five row labels. It sizes the first column of both
        /// tables to the widest label so inputs line up across the two group boxes, e.g. widths 128
        /// and 117 give both columns 128.
        /// </summary>
        private void lblAvailableFramesRange_SizeChanged(object sender, EventArgs e)
        {
            float width = Math.Max(lblAvailableFramesRange.Width, lblFrameNumber.Width);
            width = Math.Max(width, lblAvailableTimeTange.Width);
            width = Math.Max(width, lblTimeFormat.Width);
            width = Math.Max(width, lblTime.Width);

            // Absolute sizing is needed, otherwise the Width value is ignored and each table
            // autosizes its column separately.
            tblFrameNumber.ColumnStyles[0].SizeType = SizeType.Absolute;
            tblFrameNumber.ColumnStyles[0].Width = width;
            tblTimeStamp.ColumnStyles[0].SizeType = SizeType.Absolute;
            tblTimeStamp.ColumnStyles[0].Width = width;
        }

        private void FrameViewerGoToForm_Shown(object sender, EventArgs e)
        {
            if (radFrameNumber.Checked)
            {
                numFrameNumber.Focus();
                // Selecting the whole text lets typing replace the preset frame number.
                numFrameNumber.Select(0, numFrameNumber.Text.Length);
            }
            else
            {
                mTxtTimeStamp.Focus();
                // Clears any selection left in the frame box while focus goes to the time box.
                numFrameNumber.Select(0, 0);
            }
        }

        #endregion

        #region Private methods

        /// <summary>
        /// Sets enable/disable state for the frame number related controls and some labels.
        /// </summary>
        /// <param name="enabled">True to enable the controls, false otherwise.</param>
        private void SetFrameNumberEnableState(bool enabled)
        {
            lblAvailableFramesRange.Enabled = enabled;
            numStart.Enabled = enabled;
            numEnd.Enabled = enabled;
            lblFrameNumber.Enabled = enabled;
            numFrameNumber.Enabled = enabled;

            // Both mode radios keep TabStop so either can be reached with Tab whichever is
            // checked.
            radFrameNumber.TabStop = true;
            radTimeStamp.TabStop = true;
        }

        /// <summary>
        /// Sets enable/disable state for the time stamp related controls and some labels.
        /// </summary>
        /// <param name="enabled">True to enable the controls, false otherwise.</param>
        private void SetTimeStampEnableState(bool enabled)
        {
            lblTimeFormat.Enabled = enabled;
            radTimeOfDay.Enabled = enabled;
            radTimeSinceStartOfRecording.Enabled = enabled;
            lblAvailableTimeTange.Enabled = enabled;
            mTxtStart.Enabled = enabled;
            mTxtEnd.Enabled = enabled;
            lblTime.Enabled = enabled;
            mTxtTimeStamp.Enabled = enabled;

            radFrameNumber.TabStop = true;
            radTimeStamp.TabStop = true;
        }

        /// <summary>
        /// Sets the time format.
        /// </summary>
        private void SetTimeFormat()
        {
            // A new formatter is built only when the checked option differs from the current
            // formatter's type, so repeat calls reuse the instance.
            if (radTimeOfDay.Checked && !(m_timeFormatter is TimeOfDayFormater)) m_timeFormatter = new TimeOfDayFormater(m_startRecordingTime);
            else if (radTimeSinceStartOfRecording.Checked && !(m_timeFormatter is TimeFromStartOfRecFormater)) m_timeFormatter = new TimeFromStartOfRecFormater(m_startRecordingTime);

            // SetParameters may be called again with a new recording start, which a reused
            // formatter would otherwise miss.
            if (!m_timeFormatter.StartDate.Equals(m_startRecordingTime))
            {
                m_timeFormatter.StartDate = m_startRecordingTime;
            }

            // The read-only range boxes and the selected time are all redrawn in the newly chosen
            // format.
            mTxtStart.Text = m_timeFormatter.Format(m_startFrame.TimeStampTotalNanoSeconds);
            mTxtEnd.Text = m_timeFormatter.Format(m_endFrame.TimeStampTotalNanoSeconds);
            mTxtTimeStamp.Text = m_timeFormatter.Format(m_selectedTimeStampTotalNanoSeconds);            
        }

        #endregion

        #region Overriden functions

        /// <summary>
        /// Validates the dialog fields, overridden function.
        /// </summary>
        /// <returns>Returns false if validation fails, otherwise true.</returns>
        public override bool ValidateFields()
        {
            // In frame number mode only the base checks apply, since the numeric box bounds the
            // value itself.
            if (radTimeStamp.Checked)
            {
                //Fill remaining symbols
                if (!mTxtTimeStamp.MaskFull)
                {
                    // Unfilled mask slots hold the '_' prompt because the box includes prompts in
                    // Text, so "12:3_:__.______" becomes "12:30:00.000000".
                    mTxtTimeStamp.Text = mTxtTimeStamp.Text.Replace('_', '0');
                }
                m_selectedTimeStampTotalNanoSeconds = m_timeFormatter.GetTotalNanoSeconds(mTxtTimeStamp.Text);

                // The unsigned difference cast to long gives a signed offset, with 1000 ns of
                // slack on each side. With start at 5,000,000 ns, 4,999,500 passes (-500) and
                // 4,998,000 fails (-2000).
                if ((long)(m_selectedTimeStampTotalNanoSeconds - m_startFrame.TimeStampTotalNanoSeconds) < -1000 ||
                    (long)(m_selectedTimeStampTotalNanoSeconds - m_endFrame.TimeStampTotalNanoSeconds) > 1000)
                {
                    // The icon is placed on the left, the side the time box's label is on.
                    errorProvider.SetIconAlignment(mTxtTimeStamp, ErrorIconAlignment.MiddleLeft);
                    errorProvider.SetError(mTxtTimeStamp, Resources.Translation.FrvwGoToMessageTimeStampNotInRange);
                    mTxtTimeStamp.Focus();
                    return false;
                }
            }
            return base.ValidateFields();
        }

        #endregion

        /// <summary>
        /// Sets parameters.
        /// </summary>
        /// <param name="startFrame">First frame in current document.</param>
        /// <param name="endFrame">Last frame in current document.</param>
        /// <param name="currentFrame">Current frame in current document.</param>
        /// <param name="startRecordingTime">Start recording time for the current document.</param>
        public void SetParameters(Core.Recorder.IDisplayFrame startFrame, Core.Recorder.IDisplayFrame endFrame, Core.Recorder.IDisplayFrame currentFrame, DateTime startRecordingTime)
        {
            m_startFrame = startFrame;
            m_endFrame = endFrame;
            m_currentFrame = currentFrame;
            m_startRecordingTime = startRecordingTime;
            m_selectedTimeStampTotalNanoSeconds = m_currentFrame.TimeStampTotalNanoSeconds;

            // Setting Minimum and Maximum to the same frame lets the read-only box hold only that
            // value.
            numStart.Maximum = numStart.Minimum = startFrame.FrameNumber;
            numStart.Value = startFrame.FrameNumber;

            numEnd.Maximum = numEnd.Minimum = endFrame.FrameNumber;
            numEnd.Value = endFrame.FrameNumber;

            numFrameNumber.Maximum = endFrame.FrameNumber;
            numFrameNumber.Minimum = startFrame.FrameNumber;

            // A current frame outside the document's range falls back to the start frame, because
            // a NumericUpDown rejects a Value outside Minimum and Maximum.
            if (m_currentFrame.FrameNumber >= startFrame.FrameNumber && m_currentFrame.FrameNumber <= endFrame.FrameNumber)
            {
                numFrameNumber.Value = m_currentFrame.FrameNumber;
            }
            else
            {
                numFrameNumber.Value = startFrame.FrameNumber;
            }
            
            // Builds the formatter and fills the range boxes; the selected time is then written
            // again through the formatter's frame overload.
            SetTimeFormat();
            mTxtTimeStamp.Text = m_timeFormatter.Format(m_currentFrame, null);
        }
    }
}
