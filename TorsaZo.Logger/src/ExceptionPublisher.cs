/*
 * Logs exceptions through log4net, and passes only those whose trace level and trace class are
 * allowed by a bitmask taken from the trace configuration. The first constructor call reads the
 * configuration once. It picks an XML or pattern layout and builds the file, event log and mail
 * appenders named by the options string, keeping them in static fields. Every constructor call
 * then attaches those shared appenders to its own logger. Each Publish overload ends in the
 * message-taking overload, which checks the mask, reports bad configured names, and writes one
 * event at the matching log4net level.
 */
using System;
using System.Linq;
using System.Text;

using log4net;
using log4net.Appender;
using log4net.Core;
using log4net.Layout;
using TorsaZo.Configuration;
using TorsaZo.Configuration.Definitions;

namespace TorsaZo.Logger
{
    /// <summary>
    /// Purpose: to provide FILTERING-capable exception logging functionality on top of log4net.
    /// NOTE!:  For MORE information on VALID values for traceLevel and traceClass please refer to the
    /// TorsaZo.Configuration.Definitions.ExceptionTraceLevel and TorsaZo.Configuration.Definitions.TraceClass enums.
    /// Output goes to LOG FILES and/or Windows EVENTVIEWER and/or E-MAIL, each in XML or NON-XML format.
    /// The appenders and the filtering parameters (trace levels and trace classes) are read from the configuration,
    /// so one must simply call a Publish method to log an exception-message into the configured appenders.
    /// </summary>
    public sealed class ExceptionPublisher : ILogger
    {
        /// <summary>
        /// Set only while the first instance runs the one-time configuration; it is handed to every
        /// appender created then.
        /// </summary>
        private readonly ILayout                m_layout;
        /// <summary>
        /// Selects the XML or plain-text file name when the rolling file appender is built; it
        /// changes only during the first construction.
        /// </summary>
        private readonly OutputFormat           m_outputFormat = OutputFormat.PlainText;

        /// <summary>
        /// Shared by all instances; it stays null unless the options string asked for the event
        /// log.
        /// </summary>
        private static EventLogAppender         m_eventLogAppender;
        /// <summary>
        /// Set to true after the first constructor pass, even when logging is disabled. Later
        /// instances then skip configuration and only attach whatever appenders already exist.
        /// </summary>
        private static bool                     m_ExcPublisherConfigLoaded;
        /// <summary>
        /// Shared rolling file appender, built for "l", any pair containing "l", "all", and any
        /// unrecognised option string.
        /// </summary>
        private static RollingFileAppender      m_rollingFileAppender;
        /// <summary>
        /// Shared mail appender, built only for "s", "ws", "sw", "ls", "sl" and "all".
        /// </summary>
        private static SmtpAppender             m_smtpAppender;

        #region Constructor

        #region ExceptionPublisher
        /// <summary>
        /// Note: the appenders are created only once (static) in order to avoid repeated appender loading, and are then added to the logger of each instance.
        /// </summary>
        /// <param name="aType">type whose logger is used</param>
        public ExceptionPublisher(Type aType) : base(aType, "ExceptionLogger") 
        {
            // Any failure while reading configuration or building an appender is rethrown wrapped,
            // with the original as the inner exception.
            try
            {
                // Once this flag is set, no later construction runs the layout and appender setup
                // again.
                if (!m_ExcPublisherConfigLoaded)
                {
                    // When logging is disabled, all three appender fields stay null, so no
                    // appender is attached below.
                    if (TraceConfiguration.Instance.ExceptionPublisherLoggingEnabled)
                    {
                        #region determine the use of layout (NonXML or Xml, the default Layout is NonXML aka PatternLayout)
                        // The comparison ignores case, so "XML" and "Xml" both select the XML
                        // layout. A null type throws here and surfaces as the wrapped
                        // initialization error.
                        switch (TraceConfiguration.Instance.ExceptionPublisher.type.ToLower())
                        {
                            // XmlLayout(false) turns off location info, so each event is written
                            // as an XML element without caller details.
                            case "xml":
                                // ActivateOptions must run after a log4net layout is constructed
                                // and before it is used; each branch does this for its own layout.
                                m_layout = new XmlLayout(false);
                                ((XmlLayout)m_layout).ActivateOptions();
                                // Makes the rolling file appender use the XML file name rather
                                // than the plain-text one.
                                m_outputFormat = OutputFormat.Xml;
                                break;

                            // The "normal" pattern writes %file, the caller's source file, where
                            // the default pattern writes %logger.
                            case "normal":
                                // %X{TraceClass} reads the thread context property that Publish
                                // sets just before logging, so the pattern prints the trace class
                                // of each event.
                                m_layout = new PatternLayout("%date [%thread] %-5level %X{TraceClass} %file %m %newline");
                                ((PatternLayout)m_layout).ActivateOptions();
                                m_outputFormat = OutputFormat.PlainText;
                                break;

                            // Any other type value, including an empty one, falls back to the
                            // plain pattern that uses the logger name.
                            default:
                                // For example, this pattern prints the date, the thread, the level
                                // padded to five characters, the trace class, the logger name, the
                                // message and a newline.
                                m_layout = new PatternLayout("%date [%thread] %-5level %X{TraceClass} %logger %m %newline");
                                ((PatternLayout)m_layout).ActivateOptions();
                                // Sets the plain-text format explicitly so the rolling appender
                                // picks the plain-text file name.
                                m_outputFormat = OutputFormat.PlainText;
                                break;                         
                        }
                        #endregion

                        #region determine the use of Appender (EventLog, LogFile, EMail, LogFile+EventLog,LogFile+EMail, LogFile+EventLog+EMail)
                        #region inner switch(string.ToLower())
                        // Each letter names one target: l is the rolling log file, w the Windows
                        // event log and s mail. A pair works in either order, "all" enables all
                        // three, and any other text, such as "lws", falls to the default.
                        switch (TraceConfiguration.Instance.ExceptionPublisher.options.ToLower())
                        {
                            // Log file only.
                            case "l":
                                m_rollingFileAppender = CreateExceptionPublisherRollingAppender(TraceConfiguration.Instance, m_layout, m_outputFormat);
                            break;

                            // Event log only; no file is written in this case.
                            case "w":
                                m_eventLogAppender = CreateWinEventLogAppender(TraceConfiguration.Instance, m_layout);
                            break;

                            // Mail only.
                            case "s":
                                m_smtpAppender = CreateSmtpLogAppender(TraceConfiguration.Instance, m_layout);
                            break;

                            // "wl" and "lw" build the same two appenders.
                            case "wl":
                                m_eventLogAppender = CreateWinEventLogAppender(TraceConfiguration.Instance, m_layout);
                                m_rollingFileAppender = CreateExceptionPublisherRollingAppender(TraceConfiguration.Instance, m_layout, m_outputFormat);
                            break;
                            case "lw":
                                m_eventLogAppender = CreateWinEventLogAppender(TraceConfiguration.Instance, m_layout);
                                m_rollingFileAppender = CreateExceptionPublisherRollingAppender(TraceConfiguration.Instance, m_layout, m_outputFormat);
                            break;

                            // "ws" and "sw" both give event log plus mail.
                            case "ws":
                                m_eventLogAppender = CreateWinEventLogAppender(TraceConfiguration.Instance, m_layout);
                                m_smtpAppender = CreateSmtpLogAppender(TraceConfiguration.Instance, m_layout);
                            break;
                            case "sw":
                                m_eventLogAppender = CreateWinEventLogAppender(TraceConfiguration.Instance, m_layout);
                                m_smtpAppender = CreateSmtpLogAppender(TraceConfiguration.Instance, m_layout);
                            break;

                            // "ls" and "sl" both give file plus mail.
                            case "ls":
                                m_rollingFileAppender = CreateExceptionPublisherRollingAppender(TraceConfiguration.Instance, m_layout, m_outputFormat);
                                m_smtpAppender = CreateSmtpLogAppender(TraceConfiguration.Instance, m_layout);
                            break;
                            case "sl":
                                m_rollingFileAppender = CreateExceptionPublisherRollingAppender(TraceConfiguration.Instance, m_layout, m_outputFormat);
                                m_smtpAppender = CreateSmtpLogAppender(TraceConfiguration.Instance, m_layout);
                            break;

                            // The only value that enables all three targets at once.
                            case "all": //all
                                m_rollingFileAppender = CreateExceptionPublisherRollingAppender(TraceConfiguration.Instance, m_layout, m_outputFormat);
                                m_eventLogAppender = CreateWinEventLogAppender(TraceConfiguration.Instance, m_layout);
                                m_smtpAppender = CreateSmtpLogAppender(TraceConfiguration.Instance, m_layout);
                            break;

                            // An unknown options value still produces a file log, so a misspelt
                            // option does not silence logging.
                            default:
                                m_rollingFileAppender = CreateExceptionPublisherRollingAppender(TraceConfiguration.Instance, m_layout, m_outputFormat);
                            break;
                        }
                        #endregion
                        #endregion                       
                    }

                    // Set outside the enabled check, so a disabled configuration is never read
                    // again while the process runs.
                    m_ExcPublisherConfigLoaded = true;
                }

                //filter logging appenders
                if (m_rollingFileAppender != null    ) { ((log4net.Repository.Hierarchy.Logger)(Logger.Logger)).AddAppender(m_rollingFileAppender); }
                // Each instance adds the shared appenders to its own logger. Several instances
                // built with the same type and logger name may therefore add the same appender
                // more than once.
                if (m_eventLogAppender != null       ) { ((log4net.Repository.Hierarchy.Logger)(Logger.Logger)).AddAppender(m_eventLogAppender); }
                if (m_smtpAppender != null           ) { ((log4net.Repository.Hierarchy.Logger)(Logger.Logger)).AddAppender(m_smtpAppender); }
            }
            catch (Exception exc)
            {
                // The original exception is kept as the inner exception, so the real cause stays
                // visible to callers.
                throw new Exception("Error while initializing ExceptionPublisher", exc);
            }
        }
        #endregion
        #endregion

        #region Methods

        #region Publish
        /// <summary>
        /// Note: THIS SHOULD BE THE MAIN CALL for a thrown system-level exception(Exception class) AND its corresponding filtering parameters.
        /// </summary>
        /// <param name="aExc">System .NET Exception class</param>
        /// <param name="aTraceLevel">TorsaZo.Configuration.Definitions.ExceptionTraceLevel.Fatal, TorsaZo.Configuration.Definitions.ExceptionTraceLevel.Error, TorsaZo.Configuration.Definitions.ExceptionTraceLevel.Warn; it is logged to the configured Appender(s) if allowed by the ExceptionPublisher section of the configuration</param>
        /// <param name="aTraceClass">TorsaZo.Configuration.Definitions.TraceClass value; values can be combined (e.g. Business | ExcPublisher)</param>
        /// <param name="aOptionalParams">Optional event ID to be written out in Windows EventViewer</param>
        public void Publish(Exception aExc, ExceptionTraceLevel aTraceLevel, TraceClass aTraceClass, params int[] aOptionalParams)
        {
            // Passes an empty message, so only the exception text and stack are written.
            try
            {
                // The params array is forwarded unchanged, so an event ID given here still reaches
                // the event log.
                Publish(aExc, string.Empty, aTraceLevel, aTraceClass, aOptionalParams);
            }
            catch (Exception exc)
            {
                // The inner overload already wraps its own failures, so an error seen here arrives
                // wrapped twice.
                throw new Exception("Error while publishing Exception trace message:", exc);
            }
        }
        #endregion

        #region Publish
        /// <summary>
        /// Note: THIS SHOULD BE THE MAIN CALL for a user specified message AND an EXCEPTION tuple along with its corresponding filtering parameters. Appends the Exception-specific and general Message string coming in through the explicit (string aMessage) parameter.
        /// </summary>
        /// <param name="aExc">System .NET Exception class</param>
        /// <param name="aMessage">along with the exception-specific message, desired strings that have to bubble up as part of the output for a clear exception-specific context and further debugging ease</param>
        /// <param name="aTraceLevel">TorsaZo.Configuration.Definitions.ExceptionTraceLevel.Fatal, TorsaZo.Configuration.Definitions.ExceptionTraceLevel.Error, TorsaZo.Configuration.Definitions.ExceptionTraceLevel.Warn; it is logged to the configured Appender(s) if allowed by the ExceptionPublisher section of the configuration</param>
        /// <param name="aTraceClass">TorsaZo.Configuration.Definitions.TraceClass value; values can be combined (e.g. Business | ExcPublisher)</param>
        /// <param name="aOptionalParams">Optional event ID to be written out in Windows EventViewer</param>
        public void Publish(Exception aExc, string aMessage, ExceptionTraceLevel aTraceLevel, TraceClass aTraceClass, params int[] aOptionalParams)
        {
            // Failures in mask checks, config rewriting or logging are rethrown wrapped with the
            // original as the inner exception.
            try
            {
                // The configured allowed mask. Later steps may OR default bits into this local
                // copy, but never write it back to the configuration.
                ushort traceBitmask = TraceConfiguration.Instance.ExceptionPublisherGeneralMask;
                // Level and class bits share one 16-bit mask, so each value is cast to ushort
                // before the bits are combined.
                ushort level = (ushort)aTraceLevel;
                ushort classs = (ushort)aTraceClass;
                // For example, if the level were 0x0002 and the class 0x0100, the target is
                // 0x0102. The event passes only if both bits are set in the mask.
                ushort targetLevelAndClassMask = (ushort)(level | classs);

                string strWrongParams = string.Empty;
                StringBuilder sb = null;

                #region TraceClass bitmask violation checks
                // A flag bit in the mask marks that the configuration named an unknown trace
                // class. The check runs on every call, so the warning is logged each time it stays
                // set.
                if ((traceBitmask & (ushort)TraceClass.BCSystemTraceClassParamError) == (ushort)TraceClass.BCSystemTraceClassParamError)
                {
                    // Also rewrites the configured traceClass string, replacing each unknown name
                    // with the default name.
                    strWrongParams = GetReplaceWrongTraceClassParameterNames();
                    sb = new StringBuilder("The trace class(es) : ");
                    sb.Append(strWrongParams).Append(" is(are) unknown and will default to ").Append(TraceConfiguration.DefaultTraceClassName).Append(" TraceClass level !!!");
                    // Adds the default class bits to the local mask so that events of the default
                    // class still pass the check below.
                    traceBitmask |= TraceClassCombinationBitmasks.traceTraceClassCombinationBitmasks[TraceConfiguration.DefaultTraceClassName];

                    // The warning is always logged at Fatal and carries no exception. It goes
                    // straight to the logger and skips the mask test.
                    logEvent = new LoggingEvent(declaringType, Logger.Logger.Repository, Logger.Logger.Name, log4net.Core.Level.Fatal, sb.ToString(), null);
                    Logger.Logger.Log(logEvent);
                }
                #endregion

                #region TraceLevel bitmask violation checks
                // The same flag pattern for trace levels; it is checked after the class check, so
                // both warnings can appear for one call.
                if ((traceBitmask & (ushort)ExceptionTraceLevel.SystemTraceLevelError) == (ushort)ExceptionTraceLevel.SystemTraceLevelError)
                {
                    // Rewrites the configured traceLevel string in place, so later reads of the
                    // configuration see the default level name.
                    strWrongParams = GetReplaceWrongTraceLevelParameterNames();
                    sb = new StringBuilder("The trace level(es) : ");
                    sb.Append(strWrongParams).Append(" is(are) unknown and will default to ").Append(TraceConfiguration.DefaultExcPublisherTraceLevelName).Append(" TraceLevel level !!!");
                    // The default level's bits are ORed in, so events at that level pass the check
                    // below.
                    traceBitmask |= (ushort)TraceConfiguration.DefaulExcPublisherTraceLevel;

                    logEvent = new LoggingEvent(declaringType, Logger.Logger.Repository, Logger.Logger.Name, log4net.Core.Level.Fatal, sb.ToString(), null);
                    Logger.Logger.Log(logEvent);
                }
                #endregion

                #region if allowed traceBiteMask actually logs the targetted TraceLevel and TraceClass
                // Every bit of the target must be present in the mask. For example, with a target
                // of 0x0102, a mask of 0x0103 allows the event and a mask of 0x0101 drops it
                // without any output.
                if ((ushort)(targetLevelAndClassMask & traceBitmask) == targetLevelAndClassMask)
                {
                    // Read by %X{TraceClass} in the pattern layouts. The property stays on the
                    // thread after this call until the next Publish overwrites it.
                    ThreadContext.Properties["TraceClass"] = aTraceClass.ToString();

                    // Maps the three known levels onto log4net Fatal, Error and Warn. Any other
                    // value is logged as Fatal.
                    switch (aTraceLevel)
                    {
                        case ExceptionTraceLevel.Fatal:
                            logEvent = new LoggingEvent(declaringType, Logger.Logger.Repository, Logger.Logger.Name, log4net.Core.Level.Fatal, aMessage, aExc);
                            break;

                        case ExceptionTraceLevel.Error:
                            logEvent = new LoggingEvent(declaringType, Logger.Logger.Repository, Logger.Logger.Name, log4net.Core.Level.Error, aMessage, aExc);
                            break;

                        // Warn is the lowest level used here. It is also the mail evaluator
                        // threshold, so every event published here triggers a mail send.
                        case ExceptionTraceLevel.Warning:
                            logEvent = new LoggingEvent(declaringType, Logger.Logger.Repository, Logger.Logger.Name, log4net.Core.Level.Warn, aMessage, aExc);
                            break;
                        
                        // Level values outside the three named ones, such as combined bits, fall
                        // to Fatal.
                        default:
                            logEvent = new LoggingEvent(declaringType, Logger.Logger.Repository, Logger.Logger.Name, log4net.Core.Level.Fatal, aMessage, aExc);
                            break;
                    }

                    #region determines optional params
                    // Only the first optional integer is used; any further values are ignored.
                    if (aOptionalParams.Length > 0)
                    {
                        // The log4net event log appender reads the "EventID" event property and
                        // uses it as the entry's event ID.
                        logEvent.Properties ["EventID"] = aOptionalParams[0];
                    }
                    #endregion

                    // Logged directly as a prebuilt event, so the logger's own level threshold is
                    // still applied but the caller location comes from the declaring type.
                    Logger.Logger.Log(logEvent);
                }
                #endregion
            }
            catch (Exception exc)
            {
                throw new Exception("Error while publishing Exception trace message:", exc);
            }
        }
        #endregion

        #region Publish
        /// <summary>
        /// Publishes a caught exception at the Error level under the application-level trace class.
        /// </summary>
        public void Publish(Exception aExc)
        {
            // Uses Error level and the application-level class. Both bits must be in the
            // configured mask for the call to write anything.
            Publish(aExc, string.Empty, ExceptionTraceLevel.Error, TraceClass.BCTraceApplicationLevel);
        }

        /// <summary>
        /// Publishes a caught exception at the given level under the application-level trace class.
        /// </summary>
        public void Publish(Exception aExc, ExceptionTraceLevel aTraceLevel)
        {
            // Keeps the caller's level and fixes the class to the application level, with no
            // message and no event ID.
            Publish(aExc, string.Empty, aTraceLevel, TraceClass.BCTraceApplicationLevel);
        }

        /// <summary>
        /// Publishes a message, with or without an exception, at the Error level under the application-level trace class.
        /// </summary>
        public void Publish(Exception aExc, string aMessage)
        {
            // The exception may be null, so this overload can log a plain message at Error.
            Publish(aExc, aMessage, ExceptionTraceLevel.Error, TraceClass.BCTraceApplicationLevel);
        }
        #endregion

        #region helpers

        #region XmlRollingFileAppender/NonXMlRollingFileAppender
        /// <summary>
        /// Builds a fully activated rolling file appender from configuration values. It is called
        /// once per process, with the layout and format chosen in the constructor.
        /// </summary>
        private static RollingFileAppender CreateExceptionPublisherRollingAppender(
                                                                                   TraceConfiguration aTraceConfiguration,
                                                                                   ILayout aLayout,
                                                                                   OutputFormat aFormat
                                                                                  )
        {
            RollingFileAppender rollingAppender = new RollingFileAppender();

            #region file name
            // The file path is the data root, then the application data, logs and exceptions
            // folders, then the file name, joined with backslashes.
            string dataPath = TorsaZoConfiguration.DataRootPath;

            // Plain-text and XML output use separate configured file names, so both formats can
            // share one folder.
            if (aFormat == OutputFormat.PlainText)
            {
                rollingAppender.File = dataPath + "\\" +
                                       aTraceConfiguration.Paths.appDataPath + "\\" +
                                       aTraceConfiguration.Paths.logsPath + "\\" +
                                       aTraceConfiguration.Paths.exceptionsPath + "\\" +
                                       aTraceConfiguration.ExceptionPublisher.exceptionsFile;
            }
            else
            {
                rollingAppender.File = dataPath + "\\" +
                                       aTraceConfiguration.Paths.appDataPath + "\\" +
                                       aTraceConfiguration.Paths.logsPath + "\\" +
                                       aTraceConfiguration.Paths.exceptionsPath + "\\" +
                                       aTraceConfiguration.ExceptionPublisher.exceptionsFileXml;
            }
            #endregion

            // With append mode on, an existing log file is extended at startup rather than
            // overwritten.
            rollingAppender.AppendToFile = true;
            rollingAppender.RollingStyle = aTraceConfiguration.ExceptionPublisherRollingStyle;
            // Limits how many rolled backups are kept; older ones are removed as new rolls happen.
            rollingAppender.MaxSizeRollBackups = aTraceConfiguration.ExceptionPublisherMaxSizeRollBackups;

            // The size and its unit are joined with a space. For example, "10" and "MB" give "10
            // MB", which log4net parses as the roll size.
            rollingAppender.MaximumFileSize = aTraceConfiguration.ExceptionPublisher.fileSize + " " + aTraceConfiguration.ExceptionPublisher.fileUnitSize;
            // The active file always keeps the configured name, and rolled copies get numbered or
            // dated suffixes.
            rollingAppender.StaticLogFileName = true;
            rollingAppender.Layout = aLayout;

            // Settings take effect only once ActivateOptions is called, so it must come after
            // every property is set.
            rollingAppender.ActivateOptions();
            return rollingAppender;
        }
        #endregion

        #region XmlWinEvent/NonXMLWinEvent
        /// <summary>
        /// Builds an activated event log appender that writes under the configured application
        /// name.
        /// </summary>
        private static EventLogAppender CreateWinEventLogAppender(TraceConfiguration aTraceConfiguration, ILayout aLayout)
        {
            EventLogAppender eventLog = new EventLogAppender();

            #region event log source
            // The application name is the event source shown in the Windows event viewer. It is
            // also part of the mail subject below.
            eventLog.ApplicationName = aTraceConfiguration.OtherAttributes.applicationName;
            #endregion

            eventLog.Layout = aLayout;
            // Activation comes after the layout is set so that the appender uses it.
            eventLog.ActivateOptions();
            return eventLog;
        }
        #endregion

        #region XmlSmtpLog/NonXMLSmtpLog
        /// <summary>
        /// Builds an activated mail appender whose recipients, sender and host come from the
        /// configuration's other attributes.
        /// </summary>
        private static SmtpAppender CreateSmtpLogAppender(TraceConfiguration aTraceConfiguration, ILayout aLayout)
        {
            SmtpAppender smtpLog = new SmtpAppender();

            #region general SMTP XML/NonXML Log Appender parameters
            smtpLog.To = aTraceConfiguration.OtherAttributes.receiverMail;
            smtpLog.From = aTraceConfiguration.OtherAttributes.senderMail;
            // For example, an application name of "Billing" gives the subject "Billing
            // ExceptionPublisher".
            smtpLog.Subject = aTraceConfiguration.OtherAttributes.applicationName + " ExceptionPublisher";
            // The configured mail host value is handed straight to SmtpHost.
            smtpLog.SmtpHost = aTraceConfiguration.OtherAttributes.IPMail;

            // Events are buffered and sent in one mail when the buffer of 512 fills or when an
            // event triggers a send; every published level (Warn and above) triggers, so each
            // exception is mailed at once. With Lossy false, no event is dropped from the buffer.
            smtpLog.BufferSize = 512;
            smtpLog.Lossy = false;
            smtpLog.Evaluator = new LevelEvaluator(Level.Warn);
            smtpLog.Layout = aLayout;
            #endregion

            // Buffer, evaluator and addresses only take effect after ActivateOptions.
            smtpLog.ActivateOptions();
            return smtpLog;
        }
        #endregion

        #region GetReplaceWrongTraceClassParameterNames() - outputs any unknown trace class names of the configuration AND replaces them with the default trace class name.
        /// <summary>
        /// Returns the unknown names joined with trailing commas, and changes the shared
        /// configuration string as a side effect.
        /// </summary>
        private string GetReplaceWrongTraceClassParameterNames()
        {
            try
            {
                StringBuilder sb = new StringBuilder();

                // Names are separated by '|'. Only the whole string is trimmed, so spaces around a
                // separator stay part of a name and make it unknown.
                string[] arrTraceClassesParams = TraceConfiguration.Instance.ExceptionPublisher.traceClass.Trim().Split(new char[] { '|' });
                foreach (string param in arrTraceClassesParams)
                {
                    // A name is accepted if it is either a single class or a named combination;
                    // anything else is reported.
                    if (!TraceClassBitmasks.traceTraceClassBitmasks.ContainsKey(param) && !TraceClassCombinationBitmasks.traceTraceClassCombinationBitmasks.ContainsKey(param))
                    {
                        sb.Append(param).Append(",");
                        // An empty piece, such as one left by a trailing '|', is still listed in
                        // the report but is not replaced.
                        if (param.Length > 0)
                        {
                            // Replace acts on every occurrence of the text in the whole string,
                            // not only on the one piece being checked.
                            TraceConfiguration.Instance.ExceptionPublisher.traceClass = TraceConfiguration.Instance.ExceptionPublisher.traceClass.Replace(param, TraceConfiguration.DefaultTraceClassName);
                        }
                    }
                }

                // Empty when every name was known; otherwise each reported name is followed by a
                // comma, for example "Foo,".
                return sb.ToString();
            }
            catch (Exception exc)
            {
                // Only the failure text is kept, inside a new message; the original is not
                // attached as the inner exception.
                throw new Exception("Exception encountered " + exc);
            }
        }
        #endregion

        #region GetReplaceWrongTraceLevelParameterNames() - outputs any unknown trace level names of the configuration AND replaces them with the default trace level name.
        /// <summary>
        /// Does the same job for trace levels, but checks only the single-level table because
        /// levels have no combination names.
        /// </summary>
        private string GetReplaceWrongTraceLevelParameterNames()
        {
            try
            {
                StringBuilder sb = new StringBuilder();

                // Split on '|' after trimming the ends only, so the configured levels must match
                // the table keys exactly.
                string[] arrTraceLevelsParams = TraceConfiguration.Instance.ExceptionPublisher.traceLevel.Trim().Split(new char[] { '|' });
                foreach (string param in arrTraceLevelsParams)
                {
                    // Any piece not found in the level table is reported, including an empty one.
                    if (!TraceLevelBitmasks.traceTraceLevelBitmasks.ContainsKey(param))
                    {
                        sb.Append(param).Append(",");
                        // Empty pieces are reported but skipped for replacement, which leaves the
                        // configured string unchanged for them.
                        if (param.Length > 0)
                        {
                            // Writes the corrected string back to the shared configuration, so
                            // every later call sees the default level name.
                            TraceConfiguration.Instance.ExceptionPublisher.traceLevel = TraceConfiguration.Instance.ExceptionPublisher.traceLevel.Replace(param, TraceConfiguration.DefaultExcPublisherTraceLevelName);
                        }
                    }
                }

                // The report text ends with a comma after each unknown name, and it is embedded in
                // the Fatal warning.
                return sb.ToString();
            }
            catch (Exception exc)
            {
                // Adds the failure's text to the message instead of keeping it as the inner
                // exception.
                throw new Exception("Exception encountered " + exc);
            }
        }
        #endregion

        #endregion

        #endregion

    }
}
