namespace TorsaZo.ToolDefault.Resources
{
    using System;
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Globalization;
    using System.Resources;
    using System.Runtime.CompilerServices;
    
    /// <summary>
    ///    Localized resources.
    /// </summary>
    [DebuggerNonUserCode()]
    [GeneratedCodeAttribute("DMKSoftware.CodeGenerators.Tools.StronglyTypedResourceBuilderEx", "2.4.0.0")]
    public partial class Translation
    {
        
        private static System.Resources.ResourceManager _resourceManager;
        
        private static object _internalSyncObject;
        
        private static System.Globalization.CultureInfo _resourceCulture;
        
        public Translation()
        {
        }
        
        /// <summary>
        ///    Gets an internal object for synchronization.
        /// </summary>
        public static object InternalSyncObject
        {
            get
            {
                if (object.ReferenceEquals(_internalSyncObject, null))
                {
                    System.Threading.Interlocked.CompareExchange(ref _internalSyncObject, new System.Object(), null);
                }
                return _internalSyncObject;
            }
        }
        
        /// <summary>
        ///    Returns the cached <see cref="ResourceManager" /> instance used by this class.
        /// </summary>
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public static ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(_resourceManager, null))
                {
                    System.Threading.Monitor.Enter(Translation.InternalSyncObject);
                    try
                    {
                        if (object.ReferenceEquals(_resourceManager, null))
                        {
                            System.Resources.ResourceManager temp = new System.Resources.ResourceManager("TorsaZo.ToolDefault.Resources.Translation", typeof(Translation).Assembly);
                            System.Threading.Interlocked.Exchange(ref _resourceManager, temp);
                        }
                    }
                    finally
                    {
                        System.Threading.Monitor.Exit(Translation.InternalSyncObject);
                    }
                }
                return _resourceManager;
            }
        }
        
        /// <summary>
        ///    Gets or sets the resource culture for the strongly typed resource class.
        /// </summary>
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public static System.Globalization.CultureInfo Culture
        {
            get
            {
                return _resourceCulture;
            }
            set
            {
                _resourceCulture = value;
            }
        }
        
        public static string Baudrate
        {
            get
            {
                return ResourceManager.GetString("Baudrate", _resourceCulture);
            }
        }
        
        public static string BaudrateAutoDetect
        {
            get
            {
                return ResourceManager.GetString("BaudrateAutoDetect", _resourceCulture);
            }
        }
        
        public static string BaudrateNonStandard
        {
            get
            {
                return ResourceManager.GetString("BaudrateNonStandard", _resourceCulture);
            }
        }
        
        public static string BC4x0StgApproval
        {
            get
            {
                return ResourceManager.GetString("BC4x0StgApproval", _resourceCulture);
            }
        }
        
        public static string BC4x0StgAttachments
        {
            get
            {
                return ResourceManager.GetString("BC4x0StgAttachments", _resourceCulture);
            }
        }
        
        public static string BC4x0StgBusEvents
        {
            get
            {
                return ResourceManager.GetString("BC4x0StgBusEvents", _resourceCulture);
            }
        }
        
        public static string BC4x0StgChangeCustomerData
        {
            get
            {
                return ResourceManager.GetString("BC4x0StgChangeCustomerData", _resourceCulture);
            }
        }
        
        public static string BC4x0StgChangeTesterData
        {
            get
            {
                return ResourceManager.GetString("BC4x0StgChangeTesterData", _resourceCulture);
            }
        }
        
        public static string BC4x0StgConclusions
        {
            get
            {
                return ResourceManager.GetString("BC4x0StgConclusions", _resourceCulture);
            }
        }
        
        public static string BC4x0StgCustomerDataMsg
        {
            get
            {
                return ResourceManager.GetString("BC4x0StgCustomerDataMsg", _resourceCulture);
            }
        }
        
        public static string BC4x0StgEnterRemarks
        {
            get
            {
                return ResourceManager.GetString("BC4x0StgEnterRemarks", _resourceCulture);
            }
        }
        
        public static string BC4x0StgGetDiag
        {
            get
            {
                return ResourceManager.GetString("BC4x0StgGetDiag", _resourceCulture);
            }
        }
        
        public static string BC4x0StgMaster
        {
            get
            {
                return ResourceManager.GetString("BC4x0StgMaster", _resourceCulture);
            }
        }
        
        public static string BC4x0StgPrintingOptions
        {
            get
            {
                return ResourceManager.GetString("BC4x0StgPrintingOptions", _resourceCulture);
            }
        }
        
        public static string BC4x0StgPrintingSelMsg
        {
            get
            {
                return ResourceManager.GetString("BC4x0StgPrintingSelMsg", _resourceCulture);
            }
        }
        
        public static string BC4x0StgRemarks
        {
            get
            {
                return ResourceManager.GetString("BC4x0StgRemarks", _resourceCulture);
            }
        }
        
        public static string BC4x0StgSegment
        {
            get
            {
                return ResourceManager.GetString("BC4x0StgSegment", _resourceCulture);
            }
        }
        
        public static string BC4x0StgSegSelection
        {
            get
            {
                return ResourceManager.GetString("BC4x0StgSegSelection", _resourceCulture);
            }
        }
        
        public static string BC4x0StgSetParams
        {
            get
            {
                return ResourceManager.GetString("BC4x0StgSetParams", _resourceCulture);
            }
        }
        
        public static string BC4x0StgSignatures
        {
            get
            {
                return ResourceManager.GetString("BC4x0StgSignatures", _resourceCulture);
            }
        }
        
        public static string BC4x0StgSlaveConfig
        {
            get
            {
                return ResourceManager.GetString("BC4x0StgSlaveConfig", _resourceCulture);
            }
        }
        
        public static string BC4x0StgSlaveHistDiagnosis
        {
            get
            {
                return ResourceManager.GetString("BC4x0StgSlaveHistDiagnosis", _resourceCulture);
            }
        }
        
        public static string BC4x0StgSlaves
        {
            get
            {
                return ResourceManager.GetString("BC4x0StgSlaves", _resourceCulture);
            }
        }
        
        public static string BC4x0StgTesterDataMsg
        {
            get
            {
                return ResourceManager.GetString("BC4x0StgTesterDataMsg", _resourceCulture);
            }
        }
        
        public static string BC4x0StgTitle
        {
            get
            {
                return ResourceManager.GetString("BC4x0StgTitle", _resourceCulture);
            }
        }
        
        public static string BC4x0StgTotalRetries
        {
            get
            {
                return ResourceManager.GetString("BC4x0StgTotalRetries", _resourceCulture);
            }
        }
        
        public static string BC502Description
        {
            get
            {
                return ResourceManager.GetString("BC502Description", _resourceCulture);
            }
        }
        
        public static string BookmLErrorFrameTxt
        {
            get
            {
                return ResourceManager.GetString("BookmLErrorFrameTxt", _resourceCulture);
            }
        }
        
        public static string BookmLOptionsHeaderTlt
        {
            get
            {
                return ResourceManager.GetString("BookmLOptionsHeaderTlt", _resourceCulture);
            }
        }
        
        public static string BookmLOptionsHeaderTxt
        {
            get
            {
                return ResourceManager.GetString("BookmLOptionsHeaderTxt", _resourceCulture);
            }
        }
        
        public static string BookmLRepetitionFrameTxt
        {
            get
            {
                return ResourceManager.GetString("BookmLRepetitionFrameTxt", _resourceCulture);
            }
        }
        
        public static string BookmLStartTriggerFrameTxt
        {
            get
            {
                return ResourceManager.GetString("BookmLStartTriggerFrameTxt", _resourceCulture);
            }
        }
        
        public static string BookmLStopTriggerTxt
        {
            get
            {
                return ResourceManager.GetString("BookmLStopTriggerTxt", _resourceCulture);
            }
        }
        
        public static string DiagStg
        {
            get
            {
                return ResourceManager.GetString("DiagStg", _resourceCulture);
            }
        }
        
        public static string DiagvwCopyTime
        {
            get
            {
                return ResourceManager.GetString("DiagvwCopyTime", _resourceCulture);
            }
        }
        
        public static string DiagvwLogFAvailableLogFiles
        {
            get
            {
                return ResourceManager.GetString("DiagvwLogFAvailableLogFiles", _resourceCulture);
            }
        }
        
        public static string DiagvwLogFMessageFileReportMissing
        {
            get
            {
                return ResourceManager.GetString("DiagvwLogFMessageFileReportMissing", _resourceCulture);
            }
        }
        
        public static string DiagvwLogFPreview
        {
            get
            {
                return ResourceManager.GetString("DiagvwLogFPreview", _resourceCulture);
            }
        }
        
        public static string DiagvwLogFPrintLogsFileTitle
        {
            get
            {
                return ResourceManager.GetString("DiagvwLogFPrintLogsFileTitle", _resourceCulture);
            }
        }
        
        public static string DiagvwLogsColumnDateTime
        {
            get
            {
                return ResourceManager.GetString("DiagvwLogsColumnDateTime", _resourceCulture);
            }
        }
        
        public static string DiagvwLogsColumnMessage
        {
            get
            {
                return ResourceManager.GetString("DiagvwLogsColumnMessage", _resourceCulture);
            }
        }
        
        public static string DiagvwLogsNumberRows
        {
            get
            {
                return ResourceManager.GetString("DiagvwLogsNumberRows", _resourceCulture);
            }
        }
        
        public static string DiagvwMICaptionText
        {
            get
            {
                return ResourceManager.GetString("DiagvwMICaptionText", _resourceCulture);
            }
        }
        
        public static string DiagvwSegErrCaptionText
        {
            get
            {
                return ResourceManager.GetString("DiagvwSegErrCaptionText", _resourceCulture);
            }
        }
        
        public static string DiagvwSegInfoCaptionText
        {
            get
            {
                return ResourceManager.GetString("DiagvwSegInfoCaptionText", _resourceCulture);
            }
        }
        
        public static string DiagvwSegStationStatsCaptionText
        {
            get
            {
                return ResourceManager.GetString("DiagvwSegStationStatsCaptionText", _resourceCulture);
            }
        }
        
        public static string DiagvwSlvAcyclicIOCaptionText
        {
            get
            {
                return ResourceManager.GetString("DiagvwSlvAcyclicIOCaptionText", _resourceCulture);
            }
        }
        
        public static string DiagvwSlvConfigCaptionText
        {
            get
            {
                return ResourceManager.GetString("DiagvwSlvConfigCaptionText", _resourceCulture);
            }
        }
        
        public static string DiagvwSlvCyclicIOCaptionText
        {
            get
            {
                return ResourceManager.GetString("DiagvwSlvCyclicIOCaptionText", _resourceCulture);
            }
        }
        
        public static string DiagvwSlvDiagnosisCaptionText
        {
            get
            {
                return ResourceManager.GetString("DiagvwSlvDiagnosisCaptionText", _resourceCulture);
            }
        }
        
        public static string DiagvwSlvInfoCaptionText
        {
            get
            {
                return ResourceManager.GetString("DiagvwSlvInfoCaptionText", _resourceCulture);
            }
        }
        
        public static string DiagvwSlvPrmsCaptionText
        {
            get
            {
                return ResourceManager.GetString("DiagvwSlvPrmsCaptionText", _resourceCulture);
            }
        }
        
        public static string DiagvwSlvStatsCaptionText
        {
            get
            {
                return ResourceManager.GetString("DiagvwSlvStatsCaptionText", _resourceCulture);
            }
        }
        
        public static string DiagvwStatResetTxt
        {
            get
            {
                return ResourceManager.GetString("DiagvwStatResetTxt", _resourceCulture);
            }
        }
        
        public static string DiagvwStgLoggerSlaveStates
        {
            get
            {
                return ResourceManager.GetString("DiagvwStgLoggerSlaveStates", _resourceCulture);
            }
        }
        
        public static string DiagvwStgMaster
        {
            get
            {
                return ResourceManager.GetString("DiagvwStgMaster", _resourceCulture);
            }
        }
        
        public static string DiagvwStgMasterInfo
        {
            get
            {
                return ResourceManager.GetString("DiagvwStgMasterInfo", _resourceCulture);
            }
        }
        
        public static string DiagvwStgSegErrors
        {
            get
            {
                return ResourceManager.GetString("DiagvwStgSegErrors", _resourceCulture);
            }
        }
        
        public static string DiagvwStgSegInfo
        {
            get
            {
                return ResourceManager.GetString("DiagvwStgSegInfo", _resourceCulture);
            }
        }
        
        public static string DiagvwStgSegment
        {
            get
            {
                return ResourceManager.GetString("DiagvwStgSegment", _resourceCulture);
            }
        }
        
        public static string DiagvwStgSlave
        {
            get
            {
                return ResourceManager.GetString("DiagvwStgSlave", _resourceCulture);
            }
        }
        
        public static string DiagvwStgSlaveAcyclicIO
        {
            get
            {
                return ResourceManager.GetString("DiagvwStgSlaveAcyclicIO", _resourceCulture);
            }
        }
        
        public static string DiagvwStgSlaveCyclicIO
        {
            get
            {
                return ResourceManager.GetString("DiagvwStgSlaveCyclicIO", _resourceCulture);
            }
        }
        
        public static string DiagvwStgSlaveInfo
        {
            get
            {
                return ResourceManager.GetString("DiagvwStgSlaveInfo", _resourceCulture);
            }
        }
        
        public static string DiagvwStgSlaveStatistics
        {
            get
            {
                return ResourceManager.GetString("DiagvwStgSlaveStatistics", _resourceCulture);
            }
        }
        
        public static string FrvwApplyProtocolLevelTxt
        {
            get
            {
                return ResourceManager.GetString("FrvwApplyProtocolLevelTxt", _resourceCulture);
            }
        }
        
        public static string FrvwBufferUsageTxt
        {
            get
            {
                return ResourceManager.GetString("FrvwBufferUsageTxt", _resourceCulture);
            }
        }
        
        public static string FrvwDGVColumnAddressHeaderTxt
        {
            get
            {
                return ResourceManager.GetString("FrvwDGVColumnAddressHeaderTxt", _resourceCulture);
            }
        }
        
        public static string FrvwDGVColumnAddressTlt
        {
            get
            {
                return ResourceManager.GetString("FrvwDGVColumnAddressTlt", _resourceCulture);
            }
        }
        
        public static string FrvwDGVColumnDataHeaderTxt
        {
            get
            {
                return ResourceManager.GetString("FrvwDGVColumnDataHeaderTxt", _resourceCulture);
            }
        }
        
        public static string FrvwDGVColumnDataTlt
        {
            get
            {
                return ResourceManager.GetString("FrvwDGVColumnDataTlt", _resourceCulture);
            }
        }
        
        public static string FrvwDGVColumnFrameNumberHeaderTxt
        {
            get
            {
                return ResourceManager.GetString("FrvwDGVColumnFrameNumberHeaderTxt", _resourceCulture);
            }
        }
        
        public static string FrvwDGVColumnFrameNumberTlt
        {
            get
            {
                return ResourceManager.GetString("FrvwDGVColumnFrameNumberTlt", _resourceCulture);
            }
        }
        
        public static string FrvwDGVColumnPrimitiveHeaderTxt
        {
            get
            {
                return ResourceManager.GetString("FrvwDGVColumnPrimitiveHeaderTxt", _resourceCulture);
            }
        }
        
        public static string FrvwDGVColumnPrimitiveTlt
        {
            get
            {
                return ResourceManager.GetString("FrvwDGVColumnPrimitiveTlt", _resourceCulture);
            }
        }
        
        public static string FrvwDGVColumnProtocoHeaderTxt
        {
            get
            {
                return ResourceManager.GetString("FrvwDGVColumnProtocoHeaderTxt", _resourceCulture);
            }
        }
        
        public static string FrvwDGVColumnProtocolTlt
        {
            get
            {
                return ResourceManager.GetString("FrvwDGVColumnProtocolTlt", _resourceCulture);
            }
        }
        
        public static string FrvwDGVColumnServiceHeaderTxt
        {
            get
            {
                return ResourceManager.GetString("FrvwDGVColumnServiceHeaderTxt", _resourceCulture);
            }
        }
        
        public static string FrvwDGVColumnServiceTlt
        {
            get
            {
                return ResourceManager.GetString("FrvwDGVColumnServiceTlt", _resourceCulture);
            }
        }
        
        public static string FrvwDGVColumnTimeStampHeaderTxt
        {
            get
            {
                return ResourceManager.GetString("FrvwDGVColumnTimeStampHeaderTxt", _resourceCulture);
            }
        }
        
        public static string FrvwDGVColumnTimeStampTlt
        {
            get
            {
                return ResourceManager.GetString("FrvwDGVColumnTimeStampTlt", _resourceCulture);
            }
        }
        
        public static string FrvwDGVMessageCannotCopyToClipboard
        {
            get
            {
                return ResourceManager.GetString("FrvwDGVMessageCannotCopyToClipboard", _resourceCulture);
            }
        }
        
        public static string FrvwFileExistCaptionTxt
        {
            get
            {
                return ResourceManager.GetString("FrvwFileExistCaptionTxt", _resourceCulture);
            }
        }
        
        public static string FrvwFileExistTxt
        {
            get
            {
                return ResourceManager.GetString("FrvwFileExistTxt", _resourceCulture);
            }
        }
        
        public static string FrvwFileMaximumNumberOfFramesReached
        {
            get
            {
                return ResourceManager.GetString("FrvwFileMaximumNumberOfFramesReached", _resourceCulture);
            }
        }
        
        public static string FrvwFileNameTxt
        {
            get
            {
                return ResourceManager.GetString("FrvwFileNameTxt", _resourceCulture);
            }
        }
        
        public static string FrvwFileSizeTxt
        {
            get
            {
                return ResourceManager.GetString("FrvwFileSizeTxt", _resourceCulture);
            }
        }
        
        public static string FrvwFrameCountTxt
        {
            get
            {
                return ResourceManager.GetString("FrvwFrameCountTxt", _resourceCulture);
            }
        }
        
        public static string FrvwGCStgColumnBackColorTlt
        {
            get
            {
                return ResourceManager.GetString("FrvwGCStgColumnBackColorTlt", _resourceCulture);
            }
        }
        
        public static string FrvwGCStgColumnBackColorTxt
        {
            get
            {
                return ResourceManager.GetString("FrvwGCStgColumnBackColorTxt", _resourceCulture);
            }
        }
        
        public static string FrvwGCStgColumnForeColorTlt
        {
            get
            {
                return ResourceManager.GetString("FrvwGCStgColumnForeColorTlt", _resourceCulture);
            }
        }
        
        public static string FrvwGCStgColumnForeColorTxt
        {
            get
            {
                return ResourceManager.GetString("FrvwGCStgColumnForeColorTxt", _resourceCulture);
            }
        }
        
        public static string FrvwGCStgColumnServiceTypeNameTlt
        {
            get
            {
                return ResourceManager.GetString("FrvwGCStgColumnServiceTypeNameTlt", _resourceCulture);
            }
        }
        
        public static string FrvwGCStgColumnServiceTypeNameTxt
        {
            get
            {
                return ResourceManager.GetString("FrvwGCStgColumnServiceTypeNameTxt", _resourceCulture);
            }
        }
        
        public static string FrvwGCStgMessageConfirmCancelEdit
        {
            get
            {
                return ResourceManager.GetString("FrvwGCStgMessageConfirmCancelEdit", _resourceCulture);
            }
        }
        
        public static string FrvwGCStgMessageConfirmDefault
        {
            get
            {
                return ResourceManager.GetString("FrvwGCStgMessageConfirmDefault", _resourceCulture);
            }
        }
        
        public static string FrvwGCStgTpDpServiceTxt
        {
            get
            {
                return ResourceManager.GetString("FrvwGCStgTpDpServiceTxt", _resourceCulture);
            }
        }
        
        public static string FrvwGCStgTpFdlServiceTxt
        {
            get
            {
                return ResourceManager.GetString("FrvwGCStgTpFdlServiceTxt", _resourceCulture);
            }
        }
        
        public static string FrvwGCStgTxt
        {
            get
            {
                return ResourceManager.GetString("FrvwGCStgTxt", _resourceCulture);
            }
        }
        
        public static string FrvwGoToAvailableFramesRangeTxt
        {
            get
            {
                return ResourceManager.GetString("FrvwGoToAvailableFramesRangeTxt", _resourceCulture);
            }
        }
        
        public static string FrvwGoToAvailableTimeRangeTxt
        {
            get
            {
                return ResourceManager.GetString("FrvwGoToAvailableTimeRangeTxt", _resourceCulture);
            }
        }
        
        public static string FrvwGoToFrameNumberTxt
        {
            get
            {
                return ResourceManager.GetString("FrvwGoToFrameNumberTxt", _resourceCulture);
            }
        }
        
        public static string FrvwGoToMessageTimeStampNotInRange
        {
            get
            {
                return ResourceManager.GetString("FrvwGoToMessageTimeStampNotInRange", _resourceCulture);
            }
        }
        
        public static string FrvwGoToTimeFormatTxt
        {
            get
            {
                return ResourceManager.GetString("FrvwGoToTimeFormatTxt", _resourceCulture);
            }
        }
        
        public static string FrvwGoToTimeOfDayTxt
        {
            get
            {
                return ResourceManager.GetString("FrvwGoToTimeOfDayTxt", _resourceCulture);
            }
        }
        
        public static string FrvwGoToTimeSinceStartOfRecordingTxt
        {
            get
            {
                return ResourceManager.GetString("FrvwGoToTimeSinceStartOfRecordingTxt", _resourceCulture);
            }
        }
        
        public static string FrvwGoToTimeStampTxt
        {
            get
            {
                return ResourceManager.GetString("FrvwGoToTimeStampTxt", _resourceCulture);
            }
        }
        
        public static string FrvwGoToTimeTxt
        {
            get
            {
                return ResourceManager.GetString("FrvwGoToTimeTxt", _resourceCulture);
            }
        }
        
        public static string FrvwGoToTxt
        {
            get
            {
                return ResourceManager.GetString("FrvwGoToTxt", _resourceCulture);
            }
        }
        
        public static string FrvwMessageDeleteAllBookmarks
        {
            get
            {
                return ResourceManager.GetString("FrvwMessageDeleteAllBookmarks", _resourceCulture);
            }
        }
        
        public static string FrvwMessageSearchNotFound
        {
            get
            {
                return ResourceManager.GetString("FrvwMessageSearchNotFound", _resourceCulture);
            }
        }
        
        public static string FrvwMnuBookmarkCreateDeleteTxt
        {
            get
            {
                return ResourceManager.GetString("FrvwMnuBookmarkCreateDeleteTxt", _resourceCulture);
            }
        }
        
        public static string FrvwMnuBookmarkCreateTxt
        {
            get
            {
                return ResourceManager.GetString("FrvwMnuBookmarkCreateTxt", _resourceCulture);
            }
        }
        
        public static string FrvwMnuBookmarkDeleteAllTxt
        {
            get
            {
                return ResourceManager.GetString("FrvwMnuBookmarkDeleteAllTxt", _resourceCulture);
            }
        }
        
        public static string FrvwMnuBookmarkDeleteTxt
        {
            get
            {
                return ResourceManager.GetString("FrvwMnuBookmarkDeleteTxt", _resourceCulture);
            }
        }
        
        public static string FrvwMnuBookmarkDisableAllTxt
        {
            get
            {
                return ResourceManager.GetString("FrvwMnuBookmarkDisableAllTxt", _resourceCulture);
            }
        }
        
        public static string FrvwMnuBookmarkEnableAllTxt
        {
            get
            {
                return ResourceManager.GetString("FrvwMnuBookmarkEnableAllTxt", _resourceCulture);
            }
        }
        
        public static string FrvwMnuBookmarkNextTxt
        {
            get
            {
                return ResourceManager.GetString("FrvwMnuBookmarkNextTxt", _resourceCulture);
            }
        }
        
        public static string FrvwMnuBookmarkPreviousTxt
        {
            get
            {
                return ResourceManager.GetString("FrvwMnuBookmarkPreviousTxt", _resourceCulture);
            }
        }
        
        public static string FrvwOnlineMaximumNumberOfFramesReached
        {
            get
            {
                return ResourceManager.GetString("FrvwOnlineMaximumNumberOfFramesReached", _resourceCulture);
            }
        }
        
        public static string FrvwProtocolLevelTxt
        {
            get
            {
                return ResourceManager.GetString("FrvwProtocolLevelTxt", _resourceCulture);
            }
        }
        
        public static string FrvwPrtAvailableFramesRangeTxt
        {
            get
            {
                return ResourceManager.GetString("FrvwPrtAvailableFramesRangeTxt", _resourceCulture);
            }
        }
        
        public static string FrvwPrtFrames
        {
            get
            {
                return ResourceManager.GetString("FrvwPrtFrames", _resourceCulture);
            }
        }
        
        public static string FrvwPrtMessageParametersInvalidRange
        {
            get
            {
                return ResourceManager.GetString("FrvwPrtMessageParametersInvalidRange", _resourceCulture);
            }
        }
        
        public static string FrvwPrtParametersFormTxt
        {
            get
            {
                return ResourceManager.GetString("FrvwPrtParametersFormTxt", _resourceCulture);
            }
        }
        
        public static string FrvwPrtPrintFramesTxt
        {
            get
            {
                return ResourceManager.GetString("FrvwPrtPrintFramesTxt", _resourceCulture);
            }
        }
        
        public static string FrvwSaveDataMsg
        {
            get
            {
                return ResourceManager.GetString("FrvwSaveDataMsg", _resourceCulture);
            }
        }
        
        public static string FrvwSaveRecFilesFilteringMsg
        {
            get
            {
                return ResourceManager.GetString("FrvwSaveRecFilesFilteringMsg", _resourceCulture);
            }
        }
        
        public static string FrvwSelectedTxt
        {
            get
            {
                return ResourceManager.GetString("FrvwSelectedTxt", _resourceCulture);
            }
        }
        
        public static string FrvwSnapshotInfo
        {
            get
            {
                return ResourceManager.GetString("FrvwSnapshotInfo", _resourceCulture);
            }
        }
        
        public static string FrvwSnapshotInfoTxt
        {
            get
            {
                return ResourceManager.GetString("FrvwSnapshotInfoTxt", _resourceCulture);
            }
        }
        
        public static string FrvwStatusFramePositions
        {
            get
            {
                return ResourceManager.GetString("FrvwStatusFramePositions", _resourceCulture);
            }
        }
        
        public static string FrvwStatusFramesDiffTime
        {
            get
            {
                return ResourceManager.GetString("FrvwStatusFramesDiffTime", _resourceCulture);
            }
        }
        
        public static string FrvwStatusFramesIdleTime
        {
            get
            {
                return ResourceManager.GetString("FrvwStatusFramesIdleTime", _resourceCulture);
            }
        }
        
        public static string FrvwTelegramsTxt
        {
            get
            {
                return ResourceManager.GetString("FrvwTelegramsTxt", _resourceCulture);
            }
        }
        
        public static string FrvwTimeElapsedTxt
        {
            get
            {
                return ResourceManager.GetString("FrvwTimeElapsedTxt", _resourceCulture);
            }
        }
        
        public static string FrvwTsbApplyDisplayFilterTlt
        {
            get
            {
                return ResourceManager.GetString("FrvwTsbApplyDisplayFilterTlt", _resourceCulture);
            }
        }
        
        public static string FrvwTsbColorSettingsTlt
        {
            get
            {
                return ResourceManager.GetString("FrvwTsbColorSettingsTlt", _resourceCulture);
            }
        }
        
        public static string FrvwTsbDeltaTimeBitsTlt
        {
            get
            {
                return ResourceManager.GetString("FrvwTsbDeltaTimeBitsTlt", _resourceCulture);
            }
        }
        
        public static string FrvwTsbDeltaTimeBitsTxt
        {
            get
            {
                return ResourceManager.GetString("FrvwTsbDeltaTimeBitsTxt", _resourceCulture);
            }
        }
        
        public static string FrvwTsbDeltaTimeSecondsTlt
        {
            get
            {
                return ResourceManager.GetString("FrvwTsbDeltaTimeSecondsTlt", _resourceCulture);
            }
        }
        
        public static string FrvwTsbDeltaTimeSecondsTxt
        {
            get
            {
                return ResourceManager.GetString("FrvwTsbDeltaTimeSecondsTxt", _resourceCulture);
            }
        }
        
        public static string FrvwTsbDisplayFilterOnOffTlt
        {
            get
            {
                return ResourceManager.GetString("FrvwTsbDisplayFilterOnOffTlt", _resourceCulture);
            }
        }
        
        public static string FrvwTsbEditDisplayFilterTlt
        {
            get
            {
                return ResourceManager.GetString("FrvwTsbEditDisplayFilterTlt", _resourceCulture);
            }
        }
        
        public static string FrvwTsbEditRecordingFilterTlt
        {
            get
            {
                return ResourceManager.GetString("FrvwTsbEditRecordingFilterTlt", _resourceCulture);
            }
        }
        
        public static string FrvwTsbEditRecordingSettingsTlt
        {
            get
            {
                return ResourceManager.GetString("FrvwTsbEditRecordingSettingsTlt", _resourceCulture);
            }
        }
        
        public static string FrvwTsbEditStartTriggerTlt
        {
            get
            {
                return ResourceManager.GetString("FrvwTsbEditStartTriggerTlt", _resourceCulture);
            }
        }
        
        public static string FrvwTsbEditStopTriggerTlt
        {
            get
            {
                return ResourceManager.GetString("FrvwTsbEditStopTriggerTlt", _resourceCulture);
            }
        }
        
        public static string FrvwTsbFdlDecodingTlt
        {
            get
            {
                return ResourceManager.GetString("FrvwTsbFdlDecodingTlt", _resourceCulture);
            }
        }
        
        public static string FrvwTsbFindNextTlt
        {
            get
            {
                return ResourceManager.GetString("FrvwTsbFindNextTlt", _resourceCulture);
            }
        }
        
        public static string FrvwTsbFindPreviousTlt
        {
            get
            {
                return ResourceManager.GetString("FrvwTsbFindPreviousTlt", _resourceCulture);
            }
        }
        
        public static string FrvwTsbFirstTlt
        {
            get
            {
                return ResourceManager.GetString("FrvwTsbFirstTlt", _resourceCulture);
            }
        }
        
        public static string FrvwTsbGoToFrameTlt
        {
            get
            {
                return ResourceManager.GetString("FrvwTsbGoToFrameTlt", _resourceCulture);
            }
        }
        
        public static string FrvwTsbIdleTimeBitsTlt
        {
            get
            {
                return ResourceManager.GetString("FrvwTsbIdleTimeBitsTlt", _resourceCulture);
            }
        }
        
        public static string FrvwTsbIdleTimeBitsTxt
        {
            get
            {
                return ResourceManager.GetString("FrvwTsbIdleTimeBitsTxt", _resourceCulture);
            }
        }
        
        public static string FrvwTsbIdleTimeSecondsTlt
        {
            get
            {
                return ResourceManager.GetString("FrvwTsbIdleTimeSecondsTlt", _resourceCulture);
            }
        }
        
        public static string FrvwTsbIdleTimeSecondsTxt
        {
            get
            {
                return ResourceManager.GetString("FrvwTsbIdleTimeSecondsTxt", _resourceCulture);
            }
        }
        
        public static string FrvwTsbLastTlt
        {
            get
            {
                return ResourceManager.GetString("FrvwTsbLastTlt", _resourceCulture);
            }
        }
        
        public static string FrvwTsbNextTlt
        {
            get
            {
                return ResourceManager.GetString("FrvwTsbNextTlt", _resourceCulture);
            }
        }
        
        public static string FrvwTsbPreviousTlt
        {
            get
            {
                return ResourceManager.GetString("FrvwTsbPreviousTlt", _resourceCulture);
            }
        }
        
        public static string FrvwTsbPrintTlt
        {
            get
            {
                return ResourceManager.GetString("FrvwTsbPrintTlt", _resourceCulture);
            }
        }
        
        public static string FrvwTsbProtocolLevelTlt
        {
            get
            {
                return ResourceManager.GetString("FrvwTsbProtocolLevelTlt", _resourceCulture);
            }
        }
        
        public static string FrvwTsbRecordingFilterOnOffTlt
        {
            get
            {
                return ResourceManager.GetString("FrvwTsbRecordingFilterOnOffTlt", _resourceCulture);
            }
        }
        
        public static string FrvwTsbSaveTlt
        {
            get
            {
                return ResourceManager.GetString("FrvwTsbSaveTlt", _resourceCulture);
            }
        }
        
        public static string FrvwTsbSearchTlt
        {
            get
            {
                return ResourceManager.GetString("FrvwTsbSearchTlt", _resourceCulture);
            }
        }
        
        public static string FrvwTsbStartRecordingTlt
        {
            get
            {
                return ResourceManager.GetString("FrvwTsbStartRecordingTlt", _resourceCulture);
            }
        }
        
        public static string FrvwTsbStartTriggerOnOffTlt
        {
            get
            {
                return ResourceManager.GetString("FrvwTsbStartTriggerOnOffTlt", _resourceCulture);
            }
        }
        
        public static string FrvwTsbStopDisplayFilterTlt
        {
            get
            {
                return ResourceManager.GetString("FrvwTsbStopDisplayFilterTlt", _resourceCulture);
            }
        }
        
        public static string FrvwTsbStopRecordingTlt
        {
            get
            {
                return ResourceManager.GetString("FrvwTsbStopRecordingTlt", _resourceCulture);
            }
        }
        
        public static string FrvwTsbStopTriggerOnOffTlt
        {
            get
            {
                return ResourceManager.GetString("FrvwTsbStopTriggerOnOffTlt", _resourceCulture);
            }
        }
        
        public static string FrvwTsbTimeOfDayTlt
        {
            get
            {
                return ResourceManager.GetString("FrvwTsbTimeOfDayTlt", _resourceCulture);
            }
        }
        
        public static string FrvwTsbTimeOfDayTxt
        {
            get
            {
                return ResourceManager.GetString("FrvwTsbTimeOfDayTxt", _resourceCulture);
            }
        }
        
        public static string FrvwTsbTimeOptionsTlt
        {
            get
            {
                return ResourceManager.GetString("FrvwTsbTimeOptionsTlt", _resourceCulture);
            }
        }
        
        public static string FrvwTsbTimeSinceStartOfRecordingTlt
        {
            get
            {
                return ResourceManager.GetString("FrvwTsbTimeSinceStartOfRecordingTlt", _resourceCulture);
            }
        }
        
        public static string FrvwTsbTimeSinceStartOfRecordingTxt
        {
            get
            {
                return ResourceManager.GetString("FrvwTsbTimeSinceStartOfRecordingTxt", _resourceCulture);
            }
        }
        
        public static string FrvwTsbViewRecordingFilterTlt
        {
            get
            {
                return ResourceManager.GetString("FrvwTsbViewRecordingFilterTlt", _resourceCulture);
            }
        }
        
        public static string FrvwTsbViewStartTriggerTlt
        {
            get
            {
                return ResourceManager.GetString("FrvwTsbViewStartTriggerTlt", _resourceCulture);
            }
        }
    }
}
