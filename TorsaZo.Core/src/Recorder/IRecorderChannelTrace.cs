/*
 * Declares frame tracing for a channel. Parameters, recording and display filters, and triggers
 * are set first, and StartTrace and StopTrace bracket the capture. The captured frames are then
 * read back as IDisplayFrame arrays, by page, by frame-number range or in full.
 */
using System;
using TorsaZo.Configuration;
using TorsaZo.Configuration.Definitions;
using TorsaZo.Core.CustomEventArgs;

namespace TorsaZo.Core.Recorder
{
    public interface IRecorderChannelTrace
    {
        TorsaZoDirectory RecordsDirectory { get; }

        TorsaZoDirectory LogsDirectory { get; }

        // methods
        void SetParams(RecordingType recordingType, RecordingSettings recordingSettings);

        void SetRecordingFilter(FilterSettings filterSettings);

        void ResetRecordingFilter();

        void SetDisplayFilter(FilterSettings filterSettings);

        void SetAbortDisplayFilter();

        void ResetDisplayFilter();

        void SetTrigger(TriggerSettings triggerSettings, TriggerMode triggerMode);

        void ResetTrigger(TriggerMode triggerMode);

        void StartTrace();

        void StopTrace();

        bool IsBufferFull();
        
        RecordingFileHeader GetFileHeader();

        void SaveInstantBuffer(string fileName);

        /// <summary>
        /// Pages through the buffer by position, with GetFramesCount as the upper bound. Positions
        /// are not the UInt32 frame numbers; FindFramePosition converts a number into a position.
        /// </summary>
        IDisplayFrame[] GetFramesBuffer(int startIndex, int maxFramesCount);

        int GetFramesCount();

        UInt32 SearchFrame(SearchFrameEventArgs searchFrameEventArgs);

        Int32 FindFramePosition(UInt32 frameNumber);

        /// <summary>
        /// Takes the same nanosecond unit as IDisplayFrame.TimeStampTotalNanoSeconds.
        /// </summary>
        Int32 FindFramePositionByTime(UInt64 totalNanoseconds);
        
        LongTermInfo GetLongTermCurrentInfo();

        IDisplayFrame[] GetAllFrames();

        IDisplayFrame[] GetFramesBetweenFrameNumbers(int startFrameNumber, int endFrameNumber);
    }
}
