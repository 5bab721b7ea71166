/*
 * Writes application status trace lines through NLog to a rolling file. The file's path, size
 * limit and rotation come from TraceConfiguration. The first instance built with logging enabled
 * creates the file target once per process. Each instance then keeps its own trace level and
 * priority threshold, which the Publish overloads test before doing any work. Each Publish
 * overload finds its caller on the stack and stores namespace, class, method, priority and level
 * in NLog's per-thread mapped diagnostics context. It then logs a LogEventInfo whose layout reads
 * those values back, so the context must be filled before every log call.
 */
using System;
using System.Text;
using System.IO;
using System.Reflection;
using System.Diagnostics;

using NLog;
using NLog.Config;
using NLog.Targets;

using TorsaZo.Configuration;
using TorsaZo.Configuration.Definitions;

namespace TorsaZo.Logger
{
    public sealed class AppStatusPublisher
    {
        /// <summary>
        /// Shared by all instances, and its Name is stamped on every event; the configuration
        /// installed in CreateAppender governs it like any other NLog logger.
        /// </summary>
        private static NLog.Logger _logger = LogManager.GetCurrentClassLogger();
        /// <summary>
        /// Upper bound for messages: a message passes only when its level's enum value is not
        /// greater than this one. It is set from configuration or ResetTraceLevel, and most
        /// overloads write it to the Level column.
        /// </summary>
        private TraceLogLevel _traceLogLevel;
        /// <summary>
        /// Priority threshold, compared the same way as the trace level; it is also the value
        /// written to the Priority column when no priority is passed in.
        /// </summary>
        private PriorityLevel _prioLevel;
        /// <summary>
        /// Static so the file target is built at most once per process, however many publishers are
        /// created.
        /// </summary>
        private static Boolean _isLoggerSet = false;
        
        /// <summary>
        /// Every column except date, thread and message reads a mapped diagnostics context key, so
        /// each key must be set before logging. The {0,-30} padding applied when the values are set
        /// keeps the columns aligned.
        /// </summary>
        const string PatternLayoutFmt = @"${date:format=HH\:mm\:ss.fff}| ${threadid} | ${mdc:item=Priority} | ${mdc:item=Level}  | ${mdc:item=Namespace}  | ${mdc:item=Class} |${mdc:item=Method} |${message}";
        const string PatternLayoutHeaderFmt = "${message}";

        const string BeginEndLine = "***** --------------------------------------------------------------------------------------------------------------------------------";
        const string StartTrace = "***** Starting trace at {0}";
        const string MessageEntry = "***** Date | ThreadId | Priority(number) | Level | Namespace | Class | Method | Message ... ";
        
        #region Constructor
        /// <summary>
        /// If TraceConfiguration.Instance is null or app status logging is disabled, both
        /// thresholds keep their enum default values and this instance creates no file target.
        /// </summary>
        public AppStatusPublisher()
        {
            try
            {
                Configuration.Definitions.TraceConfiguration traceConfig = Configuration.Definitions.TraceConfiguration.Instance;

                // Priority setup
                if (traceConfig != null && traceConfig.AppStatusLoggingEnabled)
                {
                    _prioLevel = (PriorityLevel)traceConfig.AppStatusTracePriorityLevel;

                    _traceLogLevel = this.GetTraceLogLevel((Configuration.Definitions.AppStatusTraceLevel)traceConfig.AppStatusTraceLevelMask);

                    if (_logger != null && !_isLoggerSet)
                    {
                        // The flag is raised before CreateAppender runs, so later instances skip
                        // target setup even if this call throws.
                        _isLoggerSet = true;
                        CreateAppender(traceConfig);
                    }
                }
            }
            catch (Exception err)
            {
                // Any failure, including one from CreateAppender, surfaces from the constructor as
                // a wrapped exception.
                throw new Exception("Error while initializing AppStatusPublisher", err);
            }
        }
        #endregion



        #region Public methods

        public void ResetTraceLevel(TraceLogLevel traceLevel)
        {
            _traceLogLevel = traceLevel;
        }

        public void ResetPriorityLevel(PriorityLevel prioLevel)
        {
            _prioLevel = prioLevel;
        }

        /// <summary>
        /// Publishes a message if its trace level is within the configured trace level.
        /// </summary>
        /// <param name="message"></param>
        public void Publish(string message, Configuration.Definitions.AppStatusTraceLevel traceLevel, TraceClass traceClass, params int[] aOptionalParams)
        {
            // The configuration-style level is mapped before the threshold test, so AllLevelMask
            // is compared as Unex and unmatched values as Debug.
            TraceLogLevel logLevel = this.GetTraceLogLevel(traceLevel);
            
            // Optional parameters for log event info ... 
            // aOptionalParams[0] - EventID

            // Bail out if the specified trace log level is higher than configured
            if (logLevel > _traceLogLevel)
                return;

            try
            {
                // get method that is calling this method
                MethodBase mb = (new StackTrace(1)).GetFrame(0).GetMethod();

                // StackTrace(1) skips Publish's own frame, so frame 0 is its direct caller;
                // calling through a wrapper would record the wrapper instead. Unlike
                // ResetProperties, this overload prefixes the namespace with the assembly name.
                MappedDiagnosticsContext.Set(
                    "Namespace", string.Format("{0,-30}", (mb.DeclaringType.Assembly.GetName().Name + "." + mb.DeclaringType.Namespace))
                );
                MappedDiagnosticsContext.Set(
                    "Class", string.Format("{0,-30}", (mb.DeclaringType.Name))
                );
                MappedDiagnosticsContext.Set(
                    "Method", string.Format("{0,-30}", (mb.Name))
                );
                MappedDiagnosticsContext.Set(
                    "Priority", string.Format("{0,-1}", ((ushort)_prioLevel).ToString())
                );
                // The Level column shows the configured threshold, not this message's level, while
                // the event's NLog level below comes from traceLevel.
                MappedDiagnosticsContext.Set(
                    "Level", string.Format("{0}", _traceLogLevel)
                );

                // Of the optional values only the first is used, stored as the EventID event
                // property; any further values are ignored.
                LogEventInfo li = new NLog.LogEventInfo(
                    GetLogLevel(traceLevel),
                    _logger.Name,
                    message
                    );

                // Optional parameters for log event info
                // aOptionalParams[0] - EventID
                if (aOptionalParams.Length > 0) 
                    li.Properties["EventID"] = aOptionalParams[0];

                _logger.Log(li);
            }
            catch (Exception err)
            {
                throw new Exception("Error while publishing AppStatus trace message:", err);
            }
        }


        /// <summary>
        /// Logs at the configured trace level and priority with no threshold check, so this
        /// overload always writes.
        /// </summary>
        public void Publish(string message)
        {
            // get method that is calling this method
            MethodBase mb = (new StackTrace(1)).GetFrame(0).GetMethod();
            this.ResetProperties(mb);

            this.PublishMsg(this._traceLogLevel, message);
        }

        public void Publish(TraceLogLevel traceLogLevel, string message)
        {
            // Bail out if the specified trcae log level is higher than configured
            if (traceLogLevel > _traceLogLevel)
                return;

            // get method that is calling this method
            MethodBase mb = (new StackTrace(1)).GetFrame(0).GetMethod();

            this.ResetProperties(mb);
            // ResetProperties wrote the configured level; this overwrites it so the column shows
            // the message's own level.
            MappedDiagnosticsContext.Set("Level", string.Format("{0}", traceLogLevel));

            this.PublishMsg(traceLogLevel, message);
        }

        /// <summary>
        /// Filters on priority only and logs at the configured trace level, writing the given
        /// priority into the column.
        /// </summary>
        public void Publish(PriorityLevel prioLevel, string message)
        {
            // Bail out if the specified Priority level is higher than configured
            if (prioLevel > _prioLevel)
                return;

            // get method that is calling this method
            MethodBase mb = (new StackTrace(1)).GetFrame(0).GetMethod();

            this.ResetProperties(mb, prioLevel);
            this.PublishMsg(this._traceLogLevel, message);
        }

        /// <summary>
        /// Both thresholds must pass. For example, with a configured priority whose value is 2, a
        /// message with priority value 3 is dropped whatever its trace level.
        /// </summary>
        public void Publish(TraceLogLevel traceLogLevel, PriorityLevel prioLevel, string message)
        {
            // Bail out if the specified Priority level or trcae log level are higher than configured
            if (prioLevel > _prioLevel || traceLogLevel > _traceLogLevel)
                return;

            // get method that is calling this method
            MethodBase mb = (new StackTrace(1)).GetFrame(0).GetMethod();

            this.ResetProperties(mb, traceLogLevel, prioLevel);
            this.PublishMsg(traceLogLevel, message);
        }
        #endregion


        #region private methods
        /// <summary>
        /// Expects the caller to have filled the diagnostics context already; it does no filtering
        /// of its own.
        /// </summary>
        void PublishMsg(TraceLogLevel traceLevel, string message)
        {
            try
            {
                LogEventInfo li = new NLog.LogEventInfo(
                    GetLogLevel(traceLevel),
                    _logger.Name,
                    message
                    );
                _logger.Log(li);
            }
            catch (Exception err)
            {
                throw new Exception("Error while publishing AppStatus trace message:", err);
            }
        }

        /// <summary>
        /// Called once, when the file target is created, so the header's category, priority and
        /// start time reflect that moment and not later resets.
        /// </summary>
        private string GetHeaderText()
        {
            string sLogLevelText = string.Format("***** Category: {0,-5} ({1})",
                                        this._traceLogLevel,
                                        (int)this._traceLogLevel);

            string sLogPriorityText = string.Format("***** Priority: {0,-5} ({1}) Options: High(1)->only the 'High' allowed; Medium(2)->only the 'High & Medium' allowed; Low(3)->all allowed.",
                                        this._prioLevel,
                                        (int)this._prioLevel);

            string[] sHeaders = {
					BeginEndLine,
					String.Format(StartTrace, System.DateTime.Now),
					sLogLevelText,
					sLogPriorityText,
					MessageEntry,
					BeginEndLine
				};
            StringBuilder headerBuilder = new StringBuilder();

            foreach (string header in sHeaders)
            {
                headerBuilder.AppendLine(header);
            }
            return headerBuilder.ToString();
        }

        private void CreateAppender(Configuration.Definitions.TraceConfiguration traceConfig)
        {
            // The folder is the directory of AppStatusFilePath, then logsPath, then appStatusPath
            // beneath it. The base name drops the extension, which is replaced by .trc below.
            string sDestinationPath = Path.Combine(Path.Combine(Path.GetDirectoryName(traceConfig.AppStatusFilePath), traceConfig.Paths.logsPath), traceConfig.Paths.appStatusPath);
            string sFile = Path.GetFileNameWithoutExtension(traceConfig.AppStatusFilePath);
  
            FileTarget fileTarget = new FileTarget();
            fileTarget.Header = PatternLayoutHeaderFmt + GetHeaderText();
            fileTarget.Layout = PatternLayoutFmt;
            fileTarget.KeepFileOpen = true;
            // The ASCII encoder writes any character outside ASCII as '?'.
            fileTarget.Encoding = System.Text.Encoding.ASCII;

            // calculate number of bytes
            long fileSize = System.Convert.ToInt64(traceConfig.AppStatusPublisher.fileSize);
            // Converts the configured size to bytes and computes the product as a long. For
            // example, fileSize 5 with unit MB gives 5 × 1048576 = 5242880. Any unit other than
            // KB, MB or GB leaves the number as bytes.
            switch (traceConfig.AppStatusPublisher.fileUnitSize)
            {
                case "KB": fileSize = fileSize * System.Convert.ToInt32(Math.Pow(2, 10)); break;
                case "MB": fileSize = fileSize * System.Convert.ToInt32(Math.Pow(2, 20)); break;
                case "GB": fileSize = fileSize * System.Convert.ToInt32(Math.Pow(2, 30)); break;
                default: break;
            }

            // setup date stamps for naming profile
            string sDateNameTemplate = "${date:format=yyyy.MM.dd}";
            FileArchivePeriod oArchivePeriod = FileArchivePeriod.None;
            // Picks both the archive period and the date pattern embedded in file names; an
            // unknown value keeps period None with the daily pattern.
            switch (traceConfig.AppStatusPublisher.fileDateTime)
            {
                case "Minutely":
                    oArchivePeriod = FileArchivePeriod.Minute;
                    sDateNameTemplate = "${date:format=yyyy.MM.dd.HH.mm}";
                    break;
                case "Hourly":
                    oArchivePeriod = FileArchivePeriod.Hour;
                    sDateNameTemplate = "${date:format=yyyy.MM.dd.HH}";
                    break;
                case "Daily":
                    oArchivePeriod = FileArchivePeriod.Day;
                    sDateNameTemplate = "${date:format=yyyy.MM.dd}";
                    break;
                case "Monthly":
                    oArchivePeriod = FileArchivePeriod.Month;
                    sDateNameTemplate = "${date:format=yyyy.MM}";
                    break;
                case "Yearly":
                    oArchivePeriod = FileArchivePeriod.Year;
                    sDateNameTemplate = "${date:format=yyyy}";
                    break;
                default: break;
            }

            // Create logger name template with respect to the roll override option
            switch (traceConfig.AppStatusPublisher.rotationType)
            { 
                // Size: the live file is the base name with .trc, and archives carry a four-digit
                // sequence number in place of {####}.
                case "Size":
                    fileTarget.ArchiveAboveSize = fileSize;
                    
                    fileTarget.FileName = string.Format(
                        "{0}\\{1}.trc", sDestinationPath, sFile);
                    fileTarget.ArchiveFileName = string.Format(
                        "{0}\\{1}-{2}.trc", sDestinationPath, sFile, "{####}");
                    break;
                // Date: the date pattern is part of the live file name, so a new file starts
                // whenever the formatted date changes; archives use the same pattern.
                case "Date":
                    fileTarget.ArchiveEvery = oArchivePeriod;
                    
                    fileTarget.FileName = string.Format(
                        "{0}\\{1}.{2}.trc", sDestinationPath, sFile, sDateNameTemplate);
                    fileTarget.ArchiveFileName = string.Format(
                        "{0}\\{1}.{2}.trc", sDestinationPath, sFile, sDateNameTemplate);
                    break;
                // Composite rolls on both size and period, numbering archives within each
                // date-stamped name.
                case "Composite":
                    fileTarget.ArchiveAboveSize = fileSize;
                    fileTarget.ArchiveEvery = oArchivePeriod;
                    
                    fileTarget.FileName = string.Format(
                        "{0}\\{1}.{2}.trc", sDestinationPath, sFile, sDateNameTemplate);
                    fileTarget.ArchiveFileName = string.Format(
                        "{0}\\{1}.{2}-{3}.trc", sDestinationPath, sFile, sDateNameTemplate, "{####}");
                    break;
                // Any other rotation type leaves FileName and the archive settings unset.
                default: break;
            }
            
            // common settins:
            fileTarget.ArchiveNumbering = ArchiveNumberingMode.Rolling;
            // With rolling numbering, at most this many archives are kept, and the oldest are
            // removed as new ones appear.
            fileTarget.MaxArchiveFiles = (int)traceConfig.AppStatusPublisher.numberOfFilesLimit;
            fileTarget.ConcurrentWrites = true;

            // Replaces the whole NLog configuration with this single target at Debug and above, so
            // every NLog logger in the process writes here. Trace level and priority filtering
            // happens in Publish before NLog sees the event.
            SimpleConfigurator.ConfigureForTargetLogging(fileTarget, NLog.LogLevel.Debug);
        }

        /// <summary>
        /// Maps configuration levels to NLog levels: AllLevelMask to Error, Warning to Warn, Info
        /// to Info, and every other value to Debug.
        /// </summary>
        private NLog.LogLevel GetLogLevel(Configuration.Definitions.AppStatusTraceLevel appTraceLevel)
        {
            NLog.LogLevel
                logLevel = NLog.LogLevel.Debug;

            switch (appTraceLevel)
            {
                case Configuration.Definitions.AppStatusTraceLevel.AllLevelMask:
                    logLevel = NLog.LogLevel.Error;
                    break;
                case Configuration.Definitions.AppStatusTraceLevel.Warning:
                    logLevel = NLog.LogLevel.Warn;
                    break;
                case Configuration.Definitions.AppStatusTraceLevel.Info:
                    logLevel = NLog.LogLevel.Info;
                    break;
            }

            return logLevel;
        }

        /// <summary>
        /// Error, Warning and Info map to their NLog counterparts; Debug, Unex and any other value
        /// log at Debug.
        /// </summary>
        private NLog.LogLevel GetLogLevel(TraceLogLevel traceLogLevel)
        {
            NLog.LogLevel
                logLevel = NLog.LogLevel.Debug;

            switch (traceLogLevel)
            {
                case TraceLogLevel.Error:
                    logLevel = NLog.LogLevel.Error;
                    break;
                case TraceLogLevel.Warning:
                    logLevel = NLog.LogLevel.Warn;
                    break;
                case TraceLogLevel.Info:
                    logLevel = NLog.LogLevel.Info;
                    break;
            }

            return logLevel;
        }

        /// <summary>
        /// Unmatched values fall back to Debug, which therefore also becomes the threshold when the
        /// configured mask is not one of these four.
        /// </summary>
        private TraceLogLevel GetTraceLogLevel(Configuration.Definitions.AppStatusTraceLevel appTraceLevel)
        {
            TraceLogLevel
                traceLogLevel = TraceLogLevel.Debug;

            switch (appTraceLevel)
            {
                case Configuration.Definitions.AppStatusTraceLevel.Warning:
                    traceLogLevel = TraceLogLevel.Warning;
                    break;
                case Configuration.Definitions.AppStatusTraceLevel.Info:
                    traceLogLevel = TraceLogLevel.Info;
                    break;
                case Configuration.Definitions.AppStatusTraceLevel.AllLevelMask:
                    traceLogLevel = TraceLogLevel.Unex;
                    break;
                case Configuration.Definitions.AppStatusTraceLevel.Error:
                    traceLogLevel = TraceLogLevel.Error;
                    break;
            }

            return traceLogLevel;
        }
        #endregion


        #region private methods
        /// <summary>
        /// The three ResetProperties overloads differ only in where Priority and Level come from:
        /// both from the instance fields, the priority from the argument, or both from the
        /// arguments. None of them adds the assembly name to Namespace.
        /// </summary>
        private void ResetProperties(MethodBase mb)
        {
            MappedDiagnosticsContext.Set(
                "Namespace", string.Format("{0,-30}", (mb.DeclaringType.Namespace))
            );
            MappedDiagnosticsContext.Set(
                "Class", string.Format("{0,-30}", (mb.DeclaringType.Name))
            );
            MappedDiagnosticsContext.Set(
                "Method", string.Format("{0,-30}", (mb.Name))
            );
            MappedDiagnosticsContext.Set(
                "Priority", string.Format("{0,-1}", ((ushort)_prioLevel).ToString())
            );
            MappedDiagnosticsContext.Set(
                "Level", string.Format("{0}", _traceLogLevel)
            );
        }

        private void ResetProperties(MethodBase mb, PriorityLevel priorityLevel)
        {
            MappedDiagnosticsContext.Set(
                "Namespace", string.Format("{0,-30}", (mb.DeclaringType.Namespace))
            );
            MappedDiagnosticsContext.Set(
                "Class", string.Format("{0,-30}", (mb.DeclaringType.Name))
            );
            MappedDiagnosticsContext.Set(
                "Method", string.Format("{0,-30}", (mb.Name))
            );
            MappedDiagnosticsContext.Set(
                "Priority", string.Format("{0,-1}", ((ushort)priorityLevel).ToString())
            );
            MappedDiagnosticsContext.Set(
                "Level", string.Format("{0}", this._traceLogLevel)
            );
        }

        private void ResetProperties(MethodBase mb, TraceLogLevel traceLogLevel, PriorityLevel priorityLevel)
        {
            MappedDiagnosticsContext.Set(
                "Namespace", string.Format("{0,-30}", (mb.DeclaringType.Namespace))
            );
            MappedDiagnosticsContext.Set(
                "Class", string.Format("{0,-30}", (mb.DeclaringType.Name))
            );
            MappedDiagnosticsContext.Set(
                "Method", string.Format("{0,-30}", (mb.Name))
            );
            MappedDiagnosticsContext.Set(
                "Priority", string.Format("{0,-1}", ((ushort)priorityLevel).ToString())
            );
            MappedDiagnosticsContext.Set(
                "Level", string.Format("{0}", traceLogLevel)
            );
        }

        #endregion

    }//end of AppStatusPublisher
}//end of namespace
