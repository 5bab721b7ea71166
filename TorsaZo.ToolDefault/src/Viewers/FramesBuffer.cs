using System;
using System.Linq;
using TorsaZo.Core.Recorder;

namespace TorsaZo.ToolDefault.Viewers
{
    /// <summary>
    /// Keeps a sliding window of recorder frames so the grid can scroll a long recording without
    /// loading it all; indexes given to it are recorder indexes, converted to local ones by
    /// subtracting Offset.
    /// </summary>
    public class FramesBuffer
    {
        private const int BUFFER_MAX_COUNT_FRAMES = 200;
        private const int BUFFER_SIZE_PADDING = 100;

        public event EventHandler LocalBufferUpdated;
        public event EventHandler RecorderFramesCountChanged;        
        public event EventHandler CurrentFrameChanged;

        private readonly object m_locker = new object();
        private int m_bufferMaxCountFrames;
        private int m_bufferSizePadding;

        private int m_currentRowIndex = -1;                         // Row index selected in displayed view
        private int m_displayedRowsCount;                           // Number of rows displayed in View
        private int m_firstDisplayedRowIndex;
        private bool[] m_isGridStyleUpdated;
        private int m_localBufferLength;
        private IDisplayFrame[] m_localFramesBuffer;
        private int m_offset;                                       // Index in recorded data from where we have data locally (0 index in the localFrameBuffer) 
        protected IRecorderChannel m_recorderChannel;
        protected int m_recorderFramesCount;

        public FramesBuffer(IRecorderChannel recorderChannel)
        {
            m_recorderChannel = recorderChannel;
            SetInstantBufferParameters();
        }

        /// <summary>
        /// Row index into the internal local buffer AND the row index selected in displayed View
        /// </summary>
        public int CurrentRowIndex
        {
            get { return m_currentRowIndex; }
            set
            {
                if (m_currentRowIndex != value)
                {
                    m_currentRowIndex = value;
                    CurrentFrame = GetFrameAtIndex(m_currentRowIndex);
                }
            }
        }

        private IDisplayFrame m_currentFrame;
        /// <summary>
        /// Frame at the row index 'CurrentRowIndex'
        /// </summary>
        public IDisplayFrame CurrentFrame
        {
            get { return m_currentFrame; }
            private set
            {
                if (m_currentFrame != value)
                {
                    // Frames are compared by FrameNumber so a reloaded instance of the same frame
                    // does not raise CurrentFrameChanged again.
                    if ((value == null) || (m_currentFrame == null) || (m_currentFrame.FrameNumber != value.FrameNumber))
                    {
                        m_currentFrame = value;
                        OnCurrentFrameChanged(new EventArgs());
                    }
                }
            }
        }

        /// <summary>
        /// Recorded frames
        /// </summary>
        public int RecorderFramesCount
        {
            get { return m_recorderFramesCount; }
            set
            {
                if (m_recorderFramesCount != value)
                {
                    // A change away from zero means data has started arriving, so the window is
                    // loaded from index 0 without raising LocalBufferUpdated.
                    if (m_recorderFramesCount == 0)
                    {
                        // We start receiving data so reset the offset
                        m_recorderFramesCount = value;
                        UpdateLocalBuffer(0, false);
                    }
                    else
                    {
                        m_recorderFramesCount = value;
                    }

                    OnRecorderFramesCountChanged(EventArgs.Empty);
                }
            }
        }

        /// <summary>
        /// Number of rows displayed in View
        /// </summary>
        public int DisplayedRowsCount
        {
            get { return m_displayedRowsCount; }
            set
            {
                if (m_displayedRowsCount != value)
                {
                    // This is important to wait to have n Displayed rows to refresh the local buffer.
                    m_displayedRowsCount = value;
                    // A zero row count leaves the window untouched; it is only reloaded once the
                    // view reports rows.
                    if (m_displayedRowsCount > 0) // Update local buffer
                    {
                        RefreshLocalBufferData();
                    }
                }
            }
        }

        /// <summary>
        /// Index of the first displayed row
        /// </summary>
        public int FirstDisplayedRowIndex
        {
            get { return m_firstDisplayedRowIndex; }
            set
            {
                if (m_firstDisplayedRowIndex != value)
                {
                    m_firstDisplayedRowIndex = value;
                    RefreshLocalBufferData();
                }
            }
        }
        /// <summary>
        /// Index in recorded data from where we have data locally (0 index in the localFrameBuffer) 
        /// </summary>
        public int Offset
        {
            get { return m_offset; }
        }
        /// <summary>
        /// Frames count in the local buffer
        /// </summary>
        public int BufferLength
        {
            get { return m_localBufferLength; }
        }

        /// <summary>
        /// First frame in the Recorder buffer (not necessarily loaded locally)
        /// </summary>
        public IDisplayFrame RecorderFirstFrame
        {
            get
            {
                var firstFrame = ((IRecorderChannelTrace)m_recorderChannel).GetFramesBuffer(0, 1);
                if (firstFrame.Length == 1)
                {
                    return firstFrame[0];
                }

                return null;
            }
        }

        /// <summary>
        /// Last frames of the Recorder (not necessarily loaded locally)
        /// </summary>
        public IDisplayFrame RecorderLastFrame
        {
            get
            {
                // With a count of zero this asks for index -1.
                var lastFrame = ((IRecorderChannelTrace)m_recorderChannel).GetFramesBuffer(m_recorderFramesCount - 1, 1);
                if (lastFrame.Length == 1)
                {
                    return lastFrame[0];
                }

                return null;
            }
        }

        /// <summary>
        /// Set real time display buffer parameters
        /// </summary>
        public void SetInstantBufferParameters() 
        {
            m_bufferSizePadding = BUFFER_SIZE_PADDING;
            m_bufferMaxCountFrames = BUFFER_MAX_COUNT_FRAMES;
        }

        /// <summary>
        /// Set data buffer to full buffer
        /// </summary>
        public void TakeSnapshot()
        {
            // Loads the whole recording as the window: padding is dropped and the max count
            // becomes the total, so later reloads request everything.
            lock (m_locker)
            {
                m_bufferSizePadding = 0;
                m_localFramesBuffer = ((IRecorderChannelTrace)m_recorderChannel).GetAllFrames();
                m_recorderFramesCount = m_localBufferLength = m_bufferMaxCountFrames = m_localFramesBuffer.Count();
                m_offset = 0;

                ResetGridStyles();
            }
        }

        /// <summary>
        /// Return the frame at the recorded index according to the local frame buffer
        /// </summary>
        /// <param name="recorderIndex"></param>
        /// <returns></returns>
        public IDisplayFrame GetFrameAtIndex(int recorderIndex)
        {
            var localBufferIndex = recorderIndex - m_offset;
            if ((localBufferIndex > -1) && (localBufferIndex < m_localBufferLength))
            {
                return m_localFramesBuffer[localBufferIndex];
            }

            return null;
        }

        /// <summary>
        /// Checks if the frame style is modified for this frame
        /// </summary>
        /// <param name="recorderIndex"></param>
        /// <returns></returns>
        public bool IsGridStyleUpdatedForRow(int recorderIndex)
        {
            var localBufferIndex = recorderIndex - m_offset;
            // Rows outside the window report true so callers skip styling frames that are not
            // loaded.
            return (localBufferIndex <= -1) || (localBufferIndex >= m_isGridStyleUpdated.Length) || m_isGridStyleUpdated[localBufferIndex];
        }

        /// <summary>
        /// Mark that the grid style is updated for this frame
        /// </summary>
        /// <param name="recorderIndex"></param>
        public void UpdateGridStyleForRow(int recorderIndex)
        {
            var localBufferIndex = recorderIndex - m_offset;
            if ((localBufferIndex > -1) && (localBufferIndex < m_isGridStyleUpdated.Length))
            {
                m_isGridStyleUpdated[localBufferIndex] = true;
            }
        }

        /// <summary>
        /// Reset all grid styles
        /// </summary>
        public void ResetGridStyles()
        {
            m_isGridStyleUpdated = new bool[m_localBufferLength];
        }

        /// <summary>
        /// Update internal count of frame within the Recorder
        /// </summary>
        public void ReadRecorderFramesCount()
        {
            RecorderFramesCount = ((IRecorderChannelTrace)m_recorderChannel).GetFramesCount();
        }

        /// <summary>
        /// Clear data buffer
        /// </summary>
        public void Clear()
        {
            // Resets the window before the count so the zero count is seen with an empty buffer.
            m_localBufferLength = m_offset = 0;
            RecorderFramesCount = 0;
        }

        /// <summary>
        /// Re-update local buffer with data from current offset.
        /// </summary>
        public void RefreshLocalBuffer()
        {
            UpdateLocalBuffer(m_offset, true);
        }

        /// <summary>
        /// Return buffer of frames between 2 frames: StartFrameNumber <= [Frames] < EndFrameNumber
        /// </summary>
        /// <param name="startFrameNumber"></param>
        /// <param name="endFrameNumber"></param>
        /// <returns></returns>
        public IDisplayFrame[] GetFramesBetweenFrameNumbers(int startFrameNumber, int endFrameNumber)
        {
            return ((IRecorderChannelTrace)m_recorderChannel).GetFramesBetweenFrameNumbers(startFrameNumber, endFrameNumber);
        }

        /// <summary>
        /// Return buffer of frames between 2 frames: StartFrameNumber <= [Frames] < EndFrameNumber
        /// </summary>
        /// <param name="startFrameNumber"></param>
        /// <param name="endFrameNumber"></param>
        /// <returns></returns>
        public IDisplayFrame[] GetFramesBetweenFrameNumbersFromBuffer(int startFrameNumber, int endFrameNumber)
        {
            // Only the frames of the local window are returned, picked by their frame numbers.
            return m_localFramesBuffer.Take(m_localBufferLength)
                .Where(frame => frame.FrameNumber >= startFrameNumber && frame.FrameNumber < endFrameNumber).ToArray();
        }

        /// <summary>
        /// Return the first frame of current selection
        /// This is the frame just before 'firstSelectedRowIndex'
        /// </summary>
        /// <param name="firstSelectedRowIndex"></param>
        /// <returns></returns>
        public IDisplayFrame RecorderFirstFrameSelected(int firstSelectedRowIndex)
        {
            var firstFrame = ((IRecorderChannelTrace)m_recorderChannel).GetFramesBuffer(firstSelectedRowIndex - 1, 1);
            if (firstFrame.Length == 1)
            {
                return firstFrame[0];
            }

            return null;
        }

        #region Event handlers

        protected virtual void OnRecorderFramesCountChanged(EventArgs e)
        {
            if (RecorderFramesCountChanged != null)
            {
                RecorderFramesCountChanged(this, e);
            }
        }

        protected virtual void OnLocalBufferUpdated(EventArgs e)
        {
            if (LocalBufferUpdated != null)
            {
                LocalBufferUpdated(this, e);
            }
        }

        protected virtual void OnCurrentFrameChanged(EventArgs e)
        {
            if (CurrentFrameChanged != null)
            {
                CurrentFrameChanged(this, e);
            }
        }

        #endregion

        /// <summary>
        /// Verify if the local buffer must be updated and update it according to current data position/length and buffer max count frames
        /// </summary>
        private void RefreshLocalBufferData()
        {
            // Check if the first displayed row is in the local buffer
            if (m_recorderFramesCount == 0)
            {
                return; // Nothing in recorder buffer yet
            }

            // A window shorter than the visible rows is reloaded from the start rather than
            // repositioned.
            if (m_localBufferLength < m_displayedRowsCount)
            {
                UpdateLocalBuffer(0, true);
                return; // Not enough data, don't do more
            }

            if (m_firstDisplayedRowIndex < m_offset)
            {
                // Starts the new window Padding frames above the first visible row so scrolling
                // back up does not reload at once; a negative start is clamped to 0 when loading.
                UpdateLocalBuffer(m_firstDisplayedRowIndex - m_bufferSizePadding, true);
            }
            else if ((Math.Min(m_firstDisplayedRowIndex + m_displayedRowsCount, m_recorderFramesCount - 1)) > (m_offset + m_localBufferLength))
            {
                // Loads a window that ends Padding frames past the last needed row. Example: first
                // row 500, 30 rows, padding 100, length 200 gives start 500+30+100-200 = 430,
                // covering 430..629.
                UpdateLocalBuffer((Math.Min(m_firstDisplayedRowIndex + m_displayedRowsCount, m_recorderFramesCount - 1) + m_bufferSizePadding - m_localBufferLength), true);
            }
        }

        /// <summary>
        /// Update local buffer data using startIndex as index into the Recorder buffer, as first loaded frame in local buffer
        /// </summary>
        /// <param name="startIndex"></param>
        private void UpdateLocalBuffer(int startIndex, bool raiseEvent)
        {
            // Now, carry of the buffer size
            lock (m_locker)
            {
                // Check if we have enough frames for us to fill our buffer
                if (RecorderFramesCount - startIndex < m_bufferMaxCountFrames)
                {
                    // We don't have, so try raising the startIndex
                    startIndex = RecorderFramesCount - m_bufferMaxCountFrames;
                }

                if (startIndex < 0)
                {
                    startIndex = 0;
                }
                // Fill local buffer with new data
                m_localFramesBuffer = ((IRecorderChannelTrace)m_recorderChannel).GetFramesBuffer(startIndex, m_bufferMaxCountFrames);
                // The returned array may be shorter than requested, so the length is taken from it
                // rather than from the max count.
                m_localBufferLength = m_localFramesBuffer.Length;

                // Style flags are per local slot, so they must be reset whenever the window moves
                // or they would apply to other frames.
                ResetGridStyles();

                // Keeps the recorded count at least as large as what was actually read; setting
                // the property here can raise RecorderFramesCountChanged while the lock is held.
                if (RecorderFramesCount < m_localBufferLength)
                {
                    RecorderFramesCount = m_localBufferLength;
                }
                // Offset is set after the load and before the event and the current frame lookup,
                // both of which translate recorder indexes through it.
                m_offset = startIndex;

                // Raise event for observers
                if (raiseEvent)
                {
                    OnLocalBufferUpdated(EventArgs.Empty);
                }
                // The current frame is only replaced when the selected row is inside the new
                // window, so it stays set while the selection is scrolled out.
                var newCurrentFrame = GetFrameAtIndex(m_currentRowIndex);
                if (newCurrentFrame != null) CurrentFrame = newCurrentFrame;

            }
        }
    }
}
