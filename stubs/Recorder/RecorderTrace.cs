// Stand-in for the BC-600/BC-700 testers and the native recorder libraries: the static recorder
// calls of a trace (mode, parameters, filters, triggers, start/stop, frames, files).
using System;
using System.Collections.Generic;

namespace Recording
{
    public partial class Recorder
    {
        public static REC_Result SetRecMode(ushort channelId, REC_Mode mode)
        {
            return Online(channelId, c =>
            {
                if (c.TraceRunning)
                {
                    return REC_Result.REC_NotSupported;
                }
                c.RecMode = mode;
                return REC_Result.OK;
            });
        }

        public static REC_Result SetTraceInstantParams(ushort channelId, InstParams instParams)
        {
            return Online(channelId, c => { c.Inst = instParams; return REC_Result.OK; });
        }

        public static REC_Result SetTraceLongTermParams(ushort channelId, LongTermParams longTermParams)
        {
            return Online(channelId, c => { c.LongTerm = longTermParams; return REC_Result.OK; });
        }

        public static REC_Result SetFilter(ushort channelId, FilterParams filterParams)
        {
            return Online(channelId, c => { c.RecFilter = filterParams.filters; return REC_Result.OK; });
        }

        public static REC_Result ResetFilter(ushort channelId)
        {
            return Online(channelId, c => { c.RecFilter = null; return REC_Result.OK; });
        }

        public static REC_Result SetDisplFilter(ushort channelId, FilterParams filterParams)
        {
            return On(channelId, c => { c.DisplFilter = filterParams.filters; c.DisplFilterAborted = false; return REC_Result.OK; });
        }

        /// <summary>
        /// Aborts applying the display filter: all frames are shown until a filter is set again.
        /// </summary>
        public static REC_Result SetAbortDisplFilter(ushort channelId)
        {
            return On(channelId, c => { c.DisplFilterAborted = true; return REC_Result.OK; });
        }

        public static REC_Result ResetDisplFilter(ushort channelId)
        {
            return On(channelId, c => { c.DisplFilter = null; return REC_Result.OK; });
        }

        public static REC_Result SetStartTrigger(ushort channelId, StartTriggerParams trigger)
        {
            return Online(channelId, c => { c.StartTrigger = trigger; return REC_Result.OK; });
        }

        public static REC_Result ResetStartTrigger(ushort channelId)
        {
            return Online(channelId, c => { c.StartTrigger = null; return REC_Result.OK; });
        }

        public static REC_Result SetStopTrigger(ushort channelId, StopTriggerParams trigger)
        {
            return Online(channelId, c => { c.StopTrigger = trigger; return REC_Result.OK; });
        }

        public static REC_Result ResetStopTrigger(ushort channelId)
        {
            return Online(channelId, c => { c.StopTrigger = null; return REC_Result.OK; });
        }

        public static REC_Result StartTrace(ushort channelId)
        {
            return On(channelId, c => c.StartTrace());
        }

        public static REC_Result StopTrace(ushort channelId)
        {
            return On(channelId, c => c.StopTrace());
        }

        public static REC_Result GetCurrentInstantInfo(ushort channelId, ref CurrentInstantInfo info)
        {
            CurrentInstantInfo i = info;
            REC_Result ret = On(channelId, c =>
            {
                i.uiFrameCount = (uint)c.View().Count;
                // a file's frames are all read in when it opens: its buffer takes no more
                i.bBufferFillState = c.BufferFull || !c.Online;
                return REC_Result.OK;
            });
            info = i;
            return ret;
        }

        public static REC_Result GetCurrentLongTermInfo(ushort channelId, ref CurrentLongTermInfo info)
        {
            CurrentLongTermInfo i = info;
            REC_Result ret = Online(channelId, c =>
            {
                c.Update();
                i.tcFileName = c.LongTermFile;
                i.uiFrameCount = (uint)c.Buffer.Count;
                int size = 0;
                lock (c.Buffer)
                {
                    c.Buffer.ForEach(f => size += 32 + f.Header.DataLength);
                }
                i.uiFileSize = (uint)size;
                return REC_Result.OK;
            });
            info = i;
            return ret;
        }

        public static REC_Result GetFileHeader(ushort channelId, out CGetFileHeader header)
        {
            CGetFileHeader h = new CGetFileHeader();
            REC_Result ret = On(channelId, c => { h.recTraceHeader = c.Header; return REC_Result.OK; });
            header = h;
            return ret;
        }

        /// <summary>
        /// Writes the frames of the trace buffer with the trace header to a recording file.
        /// </summary>
        public static REC_Result SaveInstantBuffer(ushort channelId, string fileName)
        {
            return On(channelId, c =>
            {
                c.Update();
                try
                {
                    SimFiles.SaveRecording(fileName, c.Header, c.Buffer);
                }
                catch (Exception)
                {
                    return REC_Result.REC_FileError;
                }
                return REC_Result.OK;
            });
        }

        /// <summary>
        /// Copies up to iMaxCount frames of the (display filtered) buffer from position iFromPos.
        /// </summary>
        public static REC_Result GetFrames(ushort channelId, ref CGetFrames frames)
        {
            CGetFrames f = frames;
            REC_Result ret = On(channelId, c =>
            {
                List<CTraceFrameBuffer> view = c.View();
                int from = Math.Max(0, f.iFromPos);
                int n = Math.Max(0, Math.Min(f.iMaxCount, view.Count - from));
                f.pFrames = view.GetRange(from, n).ToArray();
                f.iNumberOfCopiedFrames = n;
                return REC_Result.OK;
            });
            frames = f;
            return ret;
        }

        public static REC_Result GetAllFrames(ushort channelId, ref CGetAllFrames frames)
        {
            CGetAllFrames f = frames;
            REC_Result ret = On(channelId, c =>
            {
                f.pFrames = c.View();
                f.iNumberOfCopiedFrames = f.pFrames.Count;
                return REC_Result.OK;
            });
            frames = f;
            return ret;
        }

        /// <summary>
        /// Copies the frames whose numbers lie between the two limits (both included).
        /// </summary>
        public static REC_Result GetFramesBetweenFrameNumbers(ushort channelId, ref CGetFramesBetweenFrameNumbers frames)
        {
            CGetFramesBetweenFrameNumbers f = frames;
            REC_Result ret = On(channelId, c =>
            {
                List<CTraceFrameBuffer> found = c.View().FindAll(x =>
                    x.Header.FrameNumber >= f.iLowLimitFrameNumber && x.Header.FrameNumber <= f.iHighLimitFrameNumber);
                f.pFrames = found;
                f.iNumberOfCopiedFrames = found.Count;
                return REC_Result.OK;
            });
            frames = f;
            return ret;
        }

        /// <summary>
        /// Position of the first frame with the given number or a higher one; -1 when there is none.
        /// </summary>
        public static REC_Result FindFramePos(ushort channelId, ref CFindFramePos framePos)
        {
            CFindFramePos p = framePos;
            REC_Result ret = On(channelId, c =>
            {
                p.iPos = c.View().FindIndex(x => x.Header.FrameNumber >= p.uiFrameNumber);
                return REC_Result.OK;
            });
            framePos = p;
            return ret;
        }

        /// <summary>
        /// Position of the first frame at or after the given time since the start of the recording.
        /// </summary>
        public static REC_Result FindFramePosByTime(ushort channelId, ref CFindFramePosByTime framePos)
        {
            CFindFramePosByTime p = framePos;
            REC_Result ret = On(channelId, c =>
            {
                ulong t = p.uiFrameTimeStamp * 1000000000ul + p.uiFrameTimeStampNanoSec;
                p.iPos = c.View().FindIndex(x => x.Header.TimeStampSeconds * 1000000000ul + x.Header.TimeStampNanoSeconds >= t);
                return REC_Result.OK;
            });
            framePos = p;
            return ret;
        }

        /// <summary>
        /// Searches from the given position on (the viewer passes the one beside its current frame) for a frame that passes the search's address flags.
        /// </summary>
        public static REC_Result SearchFrame(ushort channelId, ref CSearchFrame search)
        {
            CSearchFrame s = search;
            REC_Result ret = On(channelId, c =>
            {
                List<CTraceFrameBuffer> view = c.View();
                Predicate<CTraceFrameBuffer> match = x => SimNetwork.Passes(s.pFilterParams.filters, x);
                if (s.pSearchMode == REC_SearchMode.SEARCH_PREVIOUS)
                {
                    s.iPos = s.lastFramePos >= 0 && view.Count > 0 ? view.FindLastIndex(Math.Min(s.lastFramePos, view.Count - 1), match) : -1;
                }
                else
                {
                    s.iPos = s.lastFramePos < view.Count ? view.FindIndex(Math.Max(0, s.lastFramePos), match) : -1;
                }
                return REC_Result.OK;
            });
            search = s;
            return ret;
        }
    }
}
