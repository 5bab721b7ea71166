#pragma warning disable 1591

namespace TorsaZo.Resources {
    
    
    public partial class Translation {
        
        /// <summary>
        /// The getter stores nothing, so every read performs a new lookup. Two reads can differ if
        /// _resourceCulture changes between them, while a string a caller already copied into a
        /// control stays as it was.
        /// </summary>
        public static string QMFrmLblCompletedTxt {
            get {
                // The literal is the only link to the resource entry: renaming the property leaves
                // this lookup as it is, while editing the string makes it read a different entry.
                // For example, reading this property under one culture and again after
                // _resourceCulture is set to another runs two lookups with the same key, each
                // returning that culture's entry. As in every property here, the literal matches
                // the property name.
                return ResourceManager.GetString("QMFrmLblCompletedTxt", _resourceCulture);
            }
        }

        /// <summary>
        /// QMFrmLblMasterSimulatorTxt, QMFrmMasterSimulatorRunningTxt and
        /// QMFrmMasterSimulatorNotRunningTxt are three unrelated keys; none is built from another,
        /// so each needs its own entry per culture.
        /// </summary>
        public static string QMFrmLblMasterSimulatorTxt {
            get {
                return ResourceManager.GetString("QMFrmLblMasterSimulatorTxt", _resourceCulture);
            }
        }

        public static string QMFrmLblNoStationDetectedTxt {
            get {
                return ResourceManager.GetString("QMFrmLblNoStationDetectedTxt", _resourceCulture);
            }
        }

        public static string QMFrmLblNoStationScanTxt {
            get {
                return ResourceManager.GetString("QMFrmLblNoStationScanTxt", _resourceCulture);
            }
        }

        /// <summary>
        /// The protocol, quality and signal scan labels are read one key at a time. A further kind
        /// of scan would need both a new resource entry and a new property whose literal matches
        /// it.
        /// </summary>
        public static string QMFrmLblProtocolScanTxt {
            get {
                return ResourceManager.GetString("QMFrmLblProtocolScanTxt", _resourceCulture);
            }
        }

        public static string QMFrmLblQualityScanTxt {
            get {
                return ResourceManager.GetString("QMFrmLblQualityScanTxt", _resourceCulture);
            }
        }

        public static string QMFrmLblSignalScanTxt {
            get {
                return ResourceManager.GetString("QMFrmLblSignalScanTxt", _resourceCulture);
            }
        }

        /// <summary>
        /// The station-scan completed and progress texts are separate from QMFrmLblCompletedTxt, so
        /// changing the general completed text leaves the station-scan one untouched.
        /// </summary>
        public static string QMFrmLblStationScanCompletedTxt {
            get {
                return ResourceManager.GetString("QMFrmLblStationScanCompletedTxt", _resourceCulture);
            }
        }

        public static string QMFrmLblStationScanProgressTxt {
            get {
                return ResourceManager.GetString("QMFrmLblStationScanProgressTxt", _resourceCulture);
            }
        }

        /// <summary>
        /// The running and not-running texts are looked up independently; a translation that
        /// supplies one does not supply the other.
        /// </summary>
        public static string QMFrmMasterSimulatorNotRunningTxt {
            get {
                return ResourceManager.GetString("QMFrmMasterSimulatorNotRunningTxt", _resourceCulture);
            }
        }

        public static string QMFrmMasterSimulatorRunningTxt {
            get {
                return ResourceManager.GetString("QMFrmMasterSimulatorRunningTxt", _resourceCulture);
            }
        }

        /// <summary>
        /// The literal keeps the property name letter for letter, spelling included, so the
        /// resource entry must carry the same spelling for the lookup to reach it.
        /// </summary>
        public static string QMFrmMsgNoBusTraficDetected {
            get {
                return ResourceManager.GetString("QMFrmMsgNoBusTraficDetected", _resourceCulture);
            }
        }

        public static string QMFrmTxt {
            get {
                return ResourceManager.GetString("QMFrmTxt", _resourceCulture);
            }
        }
        
        /// <summary>
        /// QualogTxt sits between the QMFrm and REC_ERR keys in this list but shares no prefix with
        /// either.
        /// </summary>
        public static string QualogTxt {
            get {
                return ResourceManager.GetString("QualogTxt", _resourceCulture);
            }
        }
        
        /// <summary>
        /// The REC_ERR keys come in two kinds, those ending in Description and those ending in
        /// Advice. This class returns each on its own and never pairs a description with an advice
        /// text, so any pairing is done by the caller.
        /// </summary>
        public static string REC_ERR_ActionAbortedDescription {
            get {
                return ResourceManager.GetString("REC_ERR_ActionAbortedDescription", _resourceCulture);
            }
        }
        
        /// <summary>
        /// The retry-and-restart advice has its own key rather than being joined from the retry and
        /// restart-program advice texts, so editing those two does not change it.
        /// </summary>
        public static string REC_ERR_CheckContentsAdvice {
            get {
                return ResourceManager.GetString("REC_ERR_CheckContentsAdvice", _resourceCulture);
            }
        }
        
        public static string REC_ERR_CommunicationErrorDescription {
            get {
                return ResourceManager.GetString("REC_ERR_CommunicationErrorDescription", _resourceCulture);
            }
        }
        
        public static string REC_ERR_CorruptedTestDataDescription {
            get {
                return ResourceManager.GetString("REC_ERR_CorruptedTestDataDescription", _resourceCulture);
            }
        }
        
        public static string REC_ERR_DeleteDataAdvice {
            get {
                return ResourceManager.GetString("REC_ERR_DeleteDataAdvice", _resourceCulture);
            }
        }
        
        public static string REC_ERR_InternalErrorDescription {
            get {
                return ResourceManager.GetString("REC_ERR_InternalErrorDescription", _resourceCulture);
            }
        }
        
        public static string REC_ERR_RestartProgramAdvice {
            get {
                return ResourceManager.GetString("REC_ERR_RestartProgramAdvice", _resourceCulture);
            }
        }
        
        public static string REC_ERR_RetryAdvice {
            get {
                return ResourceManager.GetString("REC_ERR_RetryAdvice", _resourceCulture);
            }
        }
        
        public static string REC_ERR_RetryAndRestartToolAdvice {
            get {
                return ResourceManager.GetString("REC_ERR_RetryAndRestartToolAdvice", _resourceCulture);
            }
        }
        
        /// <summary>
        /// REC_ERR_SaveErrorDescription is the last of the five Description keys: ActionAborted,
        /// CommunicationError, CorruptedTestData, InternalError and SaveError.
        /// </summary>
        public static string REC_ERR_SaveErrorDescription {
            get {
                return ResourceManager.GetString("REC_ERR_SaveErrorDescription", _resourceCulture);
            }
        }
        
        /// <summary>
        /// RecorderChannelExceptionMsg and RecorderExceptionMsg differ only by the Channel part of
        /// their names and are read as two unrelated entries.
        /// </summary>
        public static string RecorderChannelExceptionMsg {
            get {
                return ResourceManager.GetString("RecorderChannelExceptionMsg", _resourceCulture);
            }
        }
        
        public static string RecorderExceptionMsg {
            get {
                return ResourceManager.GetString("RecorderExceptionMsg", _resourceCulture);
            }
        }
        
        /// <summary>
        /// RECORDING_INSTANT and RECORDING_LONG_TERM use upper-case names with underscores, and the
        /// literal passed to the lookup keeps that exact form.
        /// </summary>
        public static string RECORDING_INSTANT {
            get {
                return ResourceManager.GetString("RECORDING_INSTANT", _resourceCulture);
            }
        }
        
        public static string RECORDING_LONG_TERM {
            get {
                return ResourceManager.GetString("RECORDING_LONG_TERM", _resourceCulture);
            }
        }
        
        /// <summary>
        /// The prefix here is RepParamBC4x0, not RepParamBCx4, and the key literal keeps the same
        /// spelling. A search for the RepParamBCx4 group does not find this entry.
        /// </summary>
        public static string RepParamBC4x0DateTxt {
            get {
                return ResourceManager.GetString("RepParamBC4x0DateTxt", _resourceCulture);
            }
        }

        /// <summary>
        /// The RepParamBCx4 keys form the largest group here, running from ApprovalCity to
        /// TestResults. Each is a standalone entry that has to be named one by one.
        /// </summary>
        public static string RepParamBCx4ApprovalCity {
            get {
                return ResourceManager.GetString("RepParamBCx4ApprovalCity", _resourceCulture);
            }
        }

        /// <summary>
        /// RepParamBCx4ApprovalDate is a separate entry from RepParamSignatureDate and
        /// RepParamBC4x0DateTxt, even though all three names carry Date.
        /// </summary>
        public static string RepParamBCx4ApprovalDate {
            get {
                return ResourceManager.GetString("RepParamBCx4ApprovalDate", _resourceCulture);
            }
        }

        /// <summary>
        /// ApprovalNotSuggested, ApprovalSuggested and ApprovalWithRestrict are three whole keys;
        /// none is derived by adding or dropping a word from another.
        /// </summary>
        public static string RepParamBCx4ApprovalNotSuggested {
            get {
                return ResourceManager.GetString("RepParamBCx4ApprovalNotSuggested", _resourceCulture);
            }
        }

        /// <summary>
        /// RepParamBCx4ApprovalSignature is separate from RepParamSignature further down, so the
        /// two texts can be translated differently.
        /// </summary>
        public static string RepParamBCx4ApprovalSignature {
            get {
                return ResourceManager.GetString("RepParamBCx4ApprovalSignature", _resourceCulture);
            }
        }

        public static string RepParamBCx4ApprovalSuggested {
            get {
                return ResourceManager.GetString("RepParamBCx4ApprovalSuggested", _resourceCulture);
            }
        }

        public static string RepParamBCx4ApprovalWithRestrict {
            get {
                return ResourceManager.GetString("RepParamBCx4ApprovalWithRestrict", _resourceCulture);
            }
        }

        public static string RepParamBCx4Attachments {
            get {
                return ResourceManager.GetString("RepParamBCx4Attachments", _resourceCulture);
            }
        }

        public static string RepParamBCx4Conclusion {
            get {
                return ResourceManager.GetString("RepParamBCx4Conclusion", _resourceCulture);
            }
        }
        
        /// <summary>
        /// Device, DeviceSerialNumber and DeviceType are three keys in this group, and none of them
        /// is linked to SERIAL_DEVICE_NUMBER further down.
        /// </summary>
        public static string RepParamBCx4Device {
            get {
                return ResourceManager.GetString("RepParamBCx4Device", _resourceCulture);
            }
        }

        public static string RepParamBCx4DeviceSerialNumber {
            get {
                return ResourceManager.GetString("RepParamBCx4DeviceSerialNumber", _resourceCulture);
            }
        }

        public static string RepParamBCx4DeviceType {
            get {
                return ResourceManager.GetString("RepParamBCx4DeviceType", _resourceCulture);
            }
        }
        
        /// <summary>
        /// The BCx4 group has five address keys: MasterAddress, SlaveConfigAddress,
        /// SlaveDiagnosisAddress, SlaveEventsAddress and SlavesAddress. Each is read on its own.
        /// </summary>
        public static string RepParamBCx4MasterAddress {
            get {
                return ResourceManager.GetString("RepParamBCx4MasterAddress", _resourceCulture);
            }
        }

        /// <summary>
        /// MastOperationMode and MastPollCycleMinAvgMax use Mast, while MasterAddress uses Master.
        /// The literals keep each spelling, so a search for this part of the group needs both
        /// forms.
        /// </summary>
        public static string RepParamBCx4MastOperationMode {
            get {
                return ResourceManager.GetString("RepParamBCx4MastOperationMode", _resourceCulture);
            }
        }
        
        public static string RepParamBCx4MastPollCycleMinAvgMax {
            get {
                return ResourceManager.GetString("RepParamBCx4MastPollCycleMinAvgMax", _resourceCulture);
            }
        }
        
        public static string RepParamBCx4MeasuringPeriod {
            get {
                return ResourceManager.GetString("RepParamBCx4MeasuringPeriod", _resourceCulture);
            }
        }
        
        /// <summary>
        /// SegBusCycleMinAvgMax and MastPollCycleMinAvgMax share the MinAvgMax ending but are
        /// separate entries.
        /// </summary>
        public static string RepParamBCx4SegBusCycleMinAvgMax {
            get {
                return ResourceManager.GetString("RepParamBCx4SegBusCycleMinAvgMax", _resourceCulture);
            }
        }
        
        /// <summary>
        /// SegBusDevices and SegTotalNoBusDevices are different keys, so a change to one text
        /// leaves the other as it was.
        /// </summary>
        public static string RepParamBCx4SegBusDevices {
            get {
                return ResourceManager.GetString("RepParamBCx4SegBusDevices", _resourceCulture);
            }
        }
        
        /// <summary>
        /// SegDiagMsgs, SegThereFromDiagMsgs and SegThereFromNoAnswer are three separate lookups;
        /// this class builds neither ThereFrom text from the others.
        /// </summary>
        public static string RepParamBCx4SegDiagMsgs {
            get {
                return ResourceManager.GetString("RepParamBCx4SegDiagMsgs", _resourceCulture);
            }
        }
        
        public static string RepParamBCx4SegmentName {
            get {
                return ResourceManager.GetString("RepParamBCx4SegmentName", _resourceCulture);
            }
        }
        
        /// <summary>
        /// SegRestarts and SegRetries belong to the segment keys, and SegRetries is separate from
        /// RepParamBCx4SlaveEventsRetries.
        /// </summary>
        public static string RepParamBCx4SegRestarts {
            get {
                return ResourceManager.GetString("RepParamBCx4SegRestarts", _resourceCulture);
            }
        }
        
        public static string RepParamBCx4SegRetries {
            get {
                return ResourceManager.GetString("RepParamBCx4SegRetries", _resourceCulture);
            }
        }
        
        public static string RepParamBCx4SegThereFromDiagMsgs {
            get {
                return ResourceManager.GetString("RepParamBCx4SegThereFromDiagMsgs", _resourceCulture);
            }
        }

        public static string RepParamBCx4SegThereFromNoAnswer {
            get {
                return ResourceManager.GetString("RepParamBCx4SegThereFromNoAnswer", _resourceCulture);
            }
        }

        /// <summary>
        /// Of the four SegTotal keys, SegTotalNumberEvents writes out Number while BusDevices,
        /// Masters and Slaves use No, and each literal keeps its own form.
        /// </summary>
        public static string RepParamBCx4SegTotalNoBusDevices {
            get {
                return ResourceManager.GetString("RepParamBCx4SegTotalNoBusDevices", _resourceCulture);
            }
        }
        
        public static string RepParamBCx4SegTotalNoMasters {
            get {
                return ResourceManager.GetString("RepParamBCx4SegTotalNoMasters", _resourceCulture);
            }
        }
        
        public static string RepParamBCx4SegTotalNoSlaves {
            get {
                return ResourceManager.GetString("RepParamBCx4SegTotalNoSlaves", _resourceCulture);
            }
        }
        
        public static string RepParamBCx4SegTotalNumberEvents {
            get {
                return ResourceManager.GetString("RepParamBCx4SegTotalNumberEvents", _resourceCulture);
            }
        }
        
        /// <summary>
        /// The SlaveConfig keys (Address, Identifier, IOType, Slot, SlotDesign) are separate from
        /// RepParamBCx4SlaveConfiguration, which has its own entry.
        /// </summary>
        public static string RepParamBCx4SlaveConfigAddress {
            get {
                return ResourceManager.GetString("RepParamBCx4SlaveConfigAddress", _resourceCulture);
            }
        }
        
        public static string RepParamBCx4SlaveConfigIdentifier {
            get {
                return ResourceManager.GetString("RepParamBCx4SlaveConfigIdentifier", _resourceCulture);
            }
        }
        
        public static string RepParamBCx4SlaveConfigIOType {
            get {
                return ResourceManager.GetString("RepParamBCx4SlaveConfigIOType", _resourceCulture);
            }
        }
        
        /// <summary>
        /// Slot and SlotDesign are two complete keys, not one key with a suffix added at run time.
        /// </summary>
        public static string RepParamBCx4SlaveConfigSlot {
            get {
                return ResourceManager.GetString("RepParamBCx4SlaveConfigSlot", _resourceCulture);
            }
        }
        
        public static string RepParamBCx4SlaveConfigSlotDesign {
            get {
                return ResourceManager.GetString("RepParamBCx4SlaveConfigSlotDesign", _resourceCulture);
            }
        }
        
        public static string RepParamBCx4SlaveConfiguration {
            get {
                return ResourceManager.GetString("RepParamBCx4SlaveConfiguration", _resourceCulture);
            }
        }
        
        /// <summary>
        /// The SlaveDiagnosis keys are Address, Date, History, Megs and Time. The literal Megs is
        /// used exactly as written, so the resource entry must match it.
        /// </summary>
        public static string RepParamBCx4SlaveDiagnosisAddress {
            get {
                return ResourceManager.GetString("RepParamBCx4SlaveDiagnosisAddress", _resourceCulture);
            }
        }
        
        public static string RepParamBCx4SlaveDiagnosisDate {
            get {
                return ResourceManager.GetString("RepParamBCx4SlaveDiagnosisDate", _resourceCulture);
            }
        }
        
        public static string RepParamBCx4SlaveDiagnosisHistory {
            get {
                return ResourceManager.GetString("RepParamBCx4SlaveDiagnosisHistory", _resourceCulture);
            }
        }
        
        public static string RepParamBCx4SlaveDiagnosisMegs {
            get {
                return ResourceManager.GetString("RepParamBCx4SlaveDiagnosisMegs", _resourceCulture);
            }
        }
        
        public static string RepParamBCx4SlaveDiagnosisTime {
            get {
                return ResourceManager.GetString("RepParamBCx4SlaveDiagnosisTime", _resourceCulture);
            }
        }
        
        /// <summary>
        /// The six SlaveEvents keys are Address, GetDiag, Remarks, Retries, SetParams and Stats.
        /// SlaveEventsRemarks is separate from RepParamBCx4SRemarks.
        /// </summary>
        public static string RepParamBCx4SlaveEventsAddress {
            get {
                return ResourceManager.GetString("RepParamBCx4SlaveEventsAddress", _resourceCulture);
            }
        }
        
        public static string RepParamBCx4SlaveEventsGetDiag {
            get {
                return ResourceManager.GetString("RepParamBCx4SlaveEventsGetDiag", _resourceCulture);
            }
        }
        
        public static string RepParamBCx4SlaveEventsRemarks {
            get {
                return ResourceManager.GetString("RepParamBCx4SlaveEventsRemarks", _resourceCulture);
            }
        }
        
        public static string RepParamBCx4SlaveEventsRetries {
            get {
                return ResourceManager.GetString("RepParamBCx4SlaveEventsRetries", _resourceCulture);
            }
        }
        
        public static string RepParamBCx4SlaveEventsSetParams {
            get {
                return ResourceManager.GetString("RepParamBCx4SlaveEventsSetParams", _resourceCulture);
            }
        }
        
        public static string RepParamBCx4SlaveEventsStats {
            get {
                return ResourceManager.GetString("RepParamBCx4SlaveEventsStats", _resourceCulture);
            }
        }
        
        /// <summary>
        /// The six Slaves keys (Address, GSDFile, IdentQuery, Model, Status, Vendor) differ from
        /// the SlaveConfig, SlaveDiagnosis and SlaveEvents keys by the plural Slaves.
        /// </summary>
        public static string RepParamBCx4SlavesAddress {
            get {
                return ResourceManager.GetString("RepParamBCx4SlavesAddress", _resourceCulture);
            }
        }
        
        public static string RepParamBCx4SlavesGSDFile {
            get {
                return ResourceManager.GetString("RepParamBCx4SlavesGSDFile", _resourceCulture);
            }
        }
        
        public static string RepParamBCx4SlavesIdentQuery {
            get {
                return ResourceManager.GetString("RepParamBCx4SlavesIdentQuery", _resourceCulture);
            }
        }
        
        public static string RepParamBCx4SlavesModel {
            get {
                return ResourceManager.GetString("RepParamBCx4SlavesModel", _resourceCulture);
            }
        }
        
        public static string RepParamBCx4SlavesStatus {
            get {
                return ResourceManager.GetString("RepParamBCx4SlavesStatus", _resourceCulture);
            }
        }
        
        public static string RepParamBCx4SlavesVendor {
            get {
                return ResourceManager.GetString("RepParamBCx4SlavesVendor", _resourceCulture);
            }
        }
        
        /// <summary>
        /// RepParamBCx4SRemarks follows SlavesVendor in this list but is its own key, unrelated to
        /// the SlaveEvents remarks text.
        /// </summary>
        public static string RepParamBCx4SRemarks {
            get {
                return ResourceManager.GetString("RepParamBCx4SRemarks", _resourceCulture);
            }
        }

        /// <summary>
        /// StartDiag and StopDiag are separate from SETTINGS_START and SETTINGS_STOP further down,
        /// so each pair can be worded on its own.
        /// </summary>
        public static string RepParamBCx4StartDiag {
            get {
                return ResourceManager.GetString("RepParamBCx4StartDiag", _resourceCulture);
            }
        }

        public static string RepParamBCx4StopDiag {
            get {
                return ResourceManager.GetString("RepParamBCx4StopDiag", _resourceCulture);
            }
        }
        
        /// <summary>
        /// RepParamBCx4TestResults is the last entry in the BCx4 group.
        /// </summary>
        public static string RepParamBCx4TestResults {
            get {
                return ResourceManager.GetString("RepParamBCx4TestResults", _resourceCulture);
            }
        }
        
        /// <summary>
        /// The five Customer keys all end in Txt: Address, Email, Phone, TesterAction and Tester.
        /// TesterActionTxt and TesterTxt are separate entries.
        /// </summary>
        public static string RepParamCustomerAddressTxt {
            get {
                return ResourceManager.GetString("RepParamCustomerAddressTxt", _resourceCulture);
            }
        }
        
        public static string RepParamCustomerEmailTxt {
            get {
                return ResourceManager.GetString("RepParamCustomerEmailTxt", _resourceCulture);
            }
        }
        
        public static string RepParamCustomerPhoneTxt {
            get {
                return ResourceManager.GetString("RepParamCustomerPhoneTxt", _resourceCulture);
            }
        }
        
        public static string RepParamCustomerTesterActionTxt {
            get {
                return ResourceManager.GetString("RepParamCustomerTesterActionTxt", _resourceCulture);
            }
        }
        
        public static string RepParamCustomerTesterTxt {
            get {
                return ResourceManager.GetString("RepParamCustomerTesterTxt", _resourceCulture);
            }
        }
        
        /// <summary>
        /// The two cursor positions are two fixed keys with the numbers in their names, not one key
        /// with an index, so a third cursor would need a new entry and property.
        /// </summary>
        public static string RepParamOsciCursorPosition1 {
            get {
                return ResourceManager.GetString("RepParamOsciCursorPosition1", _resourceCulture);
            }
        }
        
        public static string RepParamOsciCursorPosition2 {
            get {
                return ResourceManager.GetString("RepParamOsciCursorPosition2", _resourceCulture);
            }
        }

        /// <summary>
        /// The Osci keys are CursorPosition1, CursorPosition2, MeasPointDesignation, StationName
        /// and TimeStamp, each read alone.
        /// </summary>
        public static string RepParamOsciMeasPointDesignation {
            get {
                return ResourceManager.GetString("RepParamOsciMeasPointDesignation", _resourceCulture);
            }
        }

        public static string RepParamOsciStationName {
            get {
                return ResourceManager.GetString("RepParamOsciStationName", _resourceCulture);
            }
        }

        public static string RepParamOsciTimeStamp {
            get {
                return ResourceManager.GetString("RepParamOsciTimeStamp", _resourceCulture);
            }
        }

        /// <summary>
        /// RepParamPage and RepParamPageOf are separate keys, and both are separate from
        /// RptVwrPageOf further down, so the report and viewer texts can differ.
        /// </summary>
        public static string RepParamPage {
            get {
                return ResourceManager.GetString("RepParamPage", _resourceCulture);
            }
        }

        public static string RepParamPageOf {
            get {
                return ResourceManager.GetString("RepParamPageOf", _resourceCulture);
            }
        }

        /// <summary>
        /// The three PBT3 graphics statistics keys are Disturbance, Edges and QualityLevel.
        /// </summary>
        public static string RepParamPBT3GraphicsStatsDisturbance {
            get {
                return ResourceManager.GetString("RepParamPBT3GraphicsStatsDisturbance", _resourceCulture);
            }
        }
        
        public static string RepParamPBT3GraphicsStatsEdges {
            get {
                return ResourceManager.GetString("RepParamPBT3GraphicsStatsEdges", _resourceCulture);
            }
        }

        public static string RepParamPBT3GraphicsStatsQualityLevel {
            get {
                return ResourceManager.GetString("RepParamPBT3GraphicsStatsQualityLevel", _resourceCulture);
            }
        }
        
        /// <summary>
        /// RepParamPBT3Topology and RepParamPBT3TopologyStartTime are two entries; the start-time
        /// text is not built from the topology one.
        /// </summary>
        public static string RepParamPBT3Topology {
            get {
                return ResourceManager.GetString("RepParamPBT3Topology", _resourceCulture);
            }
        }
        
        public static string RepParamPBT3TopologyStartTime {
            get {
                return ResourceManager.GetString("RepParamPBT3TopologyStartTime", _resourceCulture);
            }
        }
        
        /// <summary>
        /// Signature, SignatureCity and SignatureDate mirror the BCx4 approval signature, city and
        /// date keys, but they are different entries, so editing one set leaves the other as it
        /// was.
        /// </summary>
        public static string RepParamSignature {
            get {
                return ResourceManager.GetString("RepParamSignature", _resourceCulture);
            }
        }

        public static string RepParamSignatureCity {
            get {
                return ResourceManager.GetString("RepParamSignatureCity", _resourceCulture);
            }
        }

        public static string RepParamSignatureDate {
            get {
                return ResourceManager.GetString("RepParamSignatureDate", _resourceCulture);
            }
        }
        
        /// <summary>
        /// In the RptVwr keys, several viewer actions have both a Tlt key and a MenuItemTxt key:
        /// Back, DocumentMap, Export, PageSetup, Print, PrintLayout, Refresh, Stop and Zoom. Each
        /// of the two is looked up on its own.
        /// </summary>
        public static string RptVwrBackButtonTlt {
            get {
                return ResourceManager.GetString("RptVwrBackButtonTlt", _resourceCulture);
            }
        }
        
        public static string RptVwrBackMenuItemTxt {
            get {
                return ResourceManager.GetString("RptVwrBackMenuItemTxt", _resourceCulture);
            }
        }
        
        public static string RptVwrCurrentPageTlt {
            get {
                return ResourceManager.GetString("RptVwrCurrentPageTlt", _resourceCulture);
            }
        }
        
        public static string RptVwrDocumentMapMenuItemTxt {
            get {
                return ResourceManager.GetString("RptVwrDocumentMapMenuItemTxt", _resourceCulture);
            }
        }
        
        public static string RptVwrDocumentMapTlt {
            get {
                return ResourceManager.GetString("RptVwrDocumentMapTlt", _resourceCulture);
            }
        }
        
        public static string RptVwrExportButtonTlt {
            get {
                return ResourceManager.GetString("RptVwrExportButtonTlt", _resourceCulture);
            }
        }
        
        public static string RptVwrExportMenuItemTxt {
            get {
                return ResourceManager.GetString("RptVwrExportMenuItemTxt", _resourceCulture);
            }
        }

        /// <summary>
        /// Find and FindNext pair a ButtonTlt key with a ButtonTxt key rather than a MenuItemTxt
        /// key, and all four are separate entries.
        /// </summary>
        public static string RptVwrFindButtonTlt {
            get {
                return ResourceManager.GetString("RptVwrFindButtonTlt", _resourceCulture);
            }
        }

        public static string RptVwrFindButtonTxt {
            get {
                return ResourceManager.GetString("RptVwrFindButtonTxt", _resourceCulture);
            }
        }

        public static string RptVwrFindNextButtonTlt {
            get {
                return ResourceManager.GetString("RptVwrFindNextButtonTlt", _resourceCulture);
            }
        }

        public static string RptVwrFindNextButtonTxt {
            get {
                return ResourceManager.GetString("RptVwrFindNextButtonTxt", _resourceCulture);
            }
        }

        /// <summary>
        /// The FirstPage, LastPage, NextPage and PreviousPage button keys end in ButtonTlt, while
        /// CurrentPageTlt and TotalPagesTlt have no Button part.
        /// </summary>
        public static string RptVwrFirstPageButtonTlt {
            get {
                return ResourceManager.GetString("RptVwrFirstPageButtonTlt", _resourceCulture);
            }
        }
        
        public static string RptVwrLastPageButtonTlt {
            get {
                return ResourceManager.GetString("RptVwrLastPageButtonTlt", _resourceCulture);
            }
        }
        
        public static string RptVwrNextPageButtonTlt {
            get {
                return ResourceManager.GetString("RptVwrNextPageButtonTlt", _resourceCulture);
            }
        }
        
        /// <summary>
        /// RptVwrNoMoreMatches and RptVwrTextNotFound are two different texts, and the class does
        /// not choose between them.
        /// </summary>
        public static string RptVwrNoMoreMatches {
            get {
                return ResourceManager.GetString("RptVwrNoMoreMatches", _resourceCulture);
            }
        }

        /// <summary>
        /// RptVwrPageOf is separate from RepParamPageOf, so the viewer and report wording can be
        /// translated apart.
        /// </summary>
        public static string RptVwrPageOf {
            get {
                return ResourceManager.GetString("RptVwrPageOf", _resourceCulture);
            }
        }
        
        public static string RptVwrPageSetupButtonTlt {
            get {
                return ResourceManager.GetString("RptVwrPageSetupButtonTlt", _resourceCulture);
            }
        }
        
        public static string RptVwrPageSetupMenuItemTxt {
            get {
                return ResourceManager.GetString("RptVwrPageSetupMenuItemTxt", _resourceCulture);
            }
        }
        
        public static string RptVwrPreviousPageButtonTlt {
            get {
                return ResourceManager.GetString("RptVwrPreviousPageButtonTlt", _resourceCulture);
            }
        }
        
        public static string RptVwrPrintButtonTlt {
            get {
                return ResourceManager.GetString("RptVwrPrintButtonTlt", _resourceCulture);
            }
        }
        
        public static string RptVwrPrintLayoutButtonTlt {
            get {
                return ResourceManager.GetString("RptVwrPrintLayoutButtonTlt", _resourceCulture);
            }
        }
        
        public static string RptVwrPrintLayoutMenuItemTxt {
            get {
                return ResourceManager.GetString("RptVwrPrintLayoutMenuItemTxt", _resourceCulture);
            }
        }
        
        public static string RptVwrPrintMenuItemTxt {
            get {
                return ResourceManager.GetString("RptVwrPrintMenuItemTxt", _resourceCulture);
            }
        }
        
        public static string RptVwrRefreshButtonTlt {
            get {
                return ResourceManager.GetString("RptVwrRefreshButtonTlt", _resourceCulture);
            }
        }
        
        public static string RptVwrRefreshMenuItemTxt {
            get {
                return ResourceManager.GetString("RptVwrRefreshMenuItemTxt", _resourceCulture);
            }
        }

        public static string RptVwrSearchTextBoxTlt {
            get {
                return ResourceManager.GetString("RptVwrSearchTextBoxTlt", _resourceCulture);
            }
        }

        /// <summary>
        /// RptVwrSelectAll and RptVwrSelectAValue are separate keys whose names differ only after
        /// Select.
        /// </summary>
        public static string RptVwrSelectAll {
            get {
                return ResourceManager.GetString("RptVwrSelectAll", _resourceCulture);
            }
        }

        public static string RptVwrSelectAValue {
            get {
                return ResourceManager.GetString("RptVwrSelectAValue", _resourceCulture);
            }
        }
        
        public static string RptVwrStopButtonTlt {
            get {
                return ResourceManager.GetString("RptVwrStopButtonTlt", _resourceCulture);
            }
        }
        
        public static string RptVwrStopMenuItemTxt {
            get {
                return ResourceManager.GetString("RptVwrStopMenuItemTxt", _resourceCulture);
            }
        }
        
        public static string RptVwrTextNotFound {
            get {
                return ResourceManager.GetString("RptVwrTextNotFound", _resourceCulture);
            }
        }
        
        public static string RptVwrTotalPagesTlt {
            get {
                return ResourceManager.GetString("RptVwrTotalPagesTlt", _resourceCulture);
            }
        }
        
        public static string RptVwrZoomControlTlt {
            get {
                return ResourceManager.GetString("RptVwrZoomControlTlt", _resourceCulture);
            }
        }
        
        public static string RptVwrZoomMenuItemTxt {
            get {
                return ResourceManager.GetString("RptVwrZoomMenuItemTxt", _resourceCulture);
            }
        }

        /// <summary>
        /// ZoomToPageWidth and ZoomToWholePage are separate from RptVwrZoomMenuItemTxt and
        /// RptVwrZoomControlTlt.
        /// </summary>
        public static string RptVwrZoomToPageWidth {
            get {
                return ResourceManager.GetString("RptVwrZoomToPageWidth", _resourceCulture);
            }
        }

        public static string RptVwrZoomToWholePage {
            get {
                return ResourceManager.GetString("RptVwrZoomToWholePage", _resourceCulture);
            }
        }

        /// <summary>
        /// The six SANA_BUSSTATE keys are LEVEL_CHANGE, NO_DEVICE, STATIC, STATIC_IDLE,
        /// STATIC_IDLE_PA and STATIC_PA. Nothing here adds _IDLE or _PA to another key, so any new
        /// combination needs its own entry and property.
        /// </summary>
        public static string SANA_BUSSTATE_LEVEL_CHANGE {
            get {
                return ResourceManager.GetString("SANA_BUSSTATE_LEVEL_CHANGE", _resourceCulture);
            }
        }
        
        public static string SANA_BUSSTATE_NO_DEVICE {
            get {
                return ResourceManager.GetString("SANA_BUSSTATE_NO_DEVICE", _resourceCulture);
            }
        }
        
        public static string SANA_BUSSTATE_STATIC {
            get {
                return ResourceManager.GetString("SANA_BUSSTATE_STATIC", _resourceCulture);
            }
        }
        
        public static string SANA_BUSSTATE_STATIC_IDLE {
            get {
                return ResourceManager.GetString("SANA_BUSSTATE_STATIC_IDLE", _resourceCulture);
            }
        }
        
        public static string SANA_BUSSTATE_STATIC_IDLE_PA {
            get {
                return ResourceManager.GetString("SANA_BUSSTATE_STATIC_IDLE_PA", _resourceCulture);
            }
        }
        
        public static string SANA_BUSSTATE_STATIC_PA {
            get {
                return ResourceManager.GetString("SANA_BUSSTATE_STATIC_PA", _resourceCulture);
            }
        }
        
        /// <summary>
        /// Four SelTestLocDlg keys end in Txt (NetworkName, Network, ProjectName, TestLocations),
        /// while SelTestLocDlgTitle does not, and the literal keeps that form.
        /// </summary>
        public static string SelTestLocDlgNetworkNameTxt {
            get {
                return ResourceManager.GetString("SelTestLocDlgNetworkNameTxt", _resourceCulture);
            }
        }
        
        public static string SelTestLocDlgNetworkTxt {
            get {
                return ResourceManager.GetString("SelTestLocDlgNetworkTxt", _resourceCulture);
            }
        }
        
        public static string SelTestLocDlgProjectNameTxt {
            get {
                return ResourceManager.GetString("SelTestLocDlgProjectNameTxt", _resourceCulture);
            }
        }
        
        public static string SelTestLocDlgTestLocationsTxt {
            get {
                return ResourceManager.GetString("SelTestLocDlgTestLocationsTxt", _resourceCulture);
            }
        }
        
        public static string SelTestLocDlgTitle {
            get {
                return ResourceManager.GetString("SelTestLocDlgTitle", _resourceCulture);
            }
        }

        /// <summary>
        /// SERIAL_DEVICE_NUMBER stands alone between the SelTestLocDlg and SETTINGS_ keys.
        /// </summary>
        public static string SERIAL_DEVICE_NUMBER {
            get {
                return ResourceManager.GetString("SERIAL_DEVICE_NUMBER", _resourceCulture);
            }
        }
        
        /// <summary>
        /// The SETTINGS_ keys are all upper case with underscores. They are separate from the
        /// mixed-case Settings keys at the end of the class.
        /// </summary>
        public static string SETTINGS_ABORT {
            get {
                return ResourceManager.GetString("SETTINGS_ABORT", _resourceCulture);
            }
        }
        
        public static string SETTINGS_CLOCK_VALUE {
            get {
                return ResourceManager.GetString("SETTINGS_CLOCK_VALUE", _resourceCulture);
            }
        }
        
        public static string SETTINGS_DATA_EXCHANGE {
            get {
                return ResourceManager.GetString("SETTINGS_DATA_EXCHANGE", _resourceCulture);
            }
        }
        
        public static string SETTINGS_DATA_TRANSPORT {
            get {
                return ResourceManager.GetString("SETTINGS_DATA_TRANSPORT", _resourceCulture);
            }
        }
        
        public static string SETTINGS_DOWNLOAD {
            get {
                return ResourceManager.GetString("SETTINGS_DOWNLOAD", _resourceCulture);
            }
        }
        
        public static string SETTINGS_ERROR_FRAMES {
            get {
                return ResourceManager.GetString("SETTINGS_ERROR_FRAMES", _resourceCulture);
            }
        }
        
        public static string SETTINGS_FDL_STATUS {
            get {
                return ResourceManager.GetString("SETTINGS_FDL_STATUS", _resourceCulture);
            }
        }
        
        public static string SETTINGS_GLOBAL_CONTROL {
            get {
                return ResourceManager.GetString("SETTINGS_GLOBAL_CONTROL", _resourceCulture);
            }
        }
        
        /// <summary>
        /// SETTINGS_IDLE is separate from SANA_BUSSTATE_STATIC_IDLE, so both texts can be worded on
        /// their own.
        /// </summary>
        public static string SETTINGS_IDLE {
            get {
                return ResourceManager.GetString("SETTINGS_IDLE", _resourceCulture);
            }
        }
        
        /// <summary>
        /// SETTINGS_INITIATE, SETTINGS_INITIATE_LOAD and SETTINGS_TERMINATE_LOAD are whole keys;
        /// INITIATE_LOAD is not formed from INITIATE.
        /// </summary>
        public static string SETTINGS_INITIATE {
            get {
                return ResourceManager.GetString("SETTINGS_INITIATE", _resourceCulture);
            }
        }
        
        public static string SETTINGS_INITIATE_LOAD {
            get {
                return ResourceManager.GetString("SETTINGS_INITIATE_LOAD", _resourceCulture);
            }
        }
        
        public static string SETTINGS_POLL {
            get {
                return ResourceManager.GetString("SETTINGS_POLL", _resourceCulture);
            }
        }
        
        public static string SETTINGS_PULL {
            get {
                return ResourceManager.GetString("SETTINGS_PULL", _resourceCulture);
            }
        }

        public static string SETTINGS_PUSH {
            get {
                return ResourceManager.GetString("SETTINGS_PUSH", _resourceCulture);
            }
        }
        
        public static string SETTINGS_READ {
            get {
                return ResourceManager.GetString("SETTINGS_READ", _resourceCulture);
            }
        }
        
        public static string SETTINGS_REPEATED_FRAMES {
            get {
                return ResourceManager.GetString("SETTINGS_REPEATED_FRAMES", _resourceCulture);
            }
        }
        
        public static string SETTINGS_RESET {
            get {
                return ResourceManager.GetString("SETTINGS_RESET", _resourceCulture);
            }
        }
        
        /// <summary>
        /// SETTINGS_RESOURCE_MANAGER only returns the text stored under that key. It has no link to
        /// the ResourceManager used for these lookups.
        /// </summary>
        public static string SETTINGS_RESOURCE_MANAGER {
            get {
                return ResourceManager.GetString("SETTINGS_RESOURCE_MANAGER", _resourceCulture);
            }
        }
        
        public static string SETTINGS_RESUME {
            get {
                return ResourceManager.GetString("SETTINGS_RESUME", _resourceCulture);
            }
        }
        
        /// <summary>
        /// SETTINGS_SET_SLAVE_ADDRESS has no link to the RepParamBCx4 slave address keys.
        /// </summary>
        public static string SETTINGS_SET_SLAVE_ADDRESS {
            get {
                return ResourceManager.GetString("SETTINGS_SET_SLAVE_ADDRESS", _resourceCulture);
            }
        }
        
        public static string SETTINGS_SET_TIME_EVENT {
            get {
                return ResourceManager.GetString("SETTINGS_SET_TIME_EVENT", _resourceCulture);
            }
        }
        
        public static string SETTINGS_SHORT_ACK {
            get {
                return ResourceManager.GetString("SETTINGS_SHORT_ACK", _resourceCulture);
            }
        }
        
        /// <summary>
        /// SETTINGS_START and SETTINGS_START_SEQ are two entries, and the sequence text is not the
        /// start text with a suffix.
        /// </summary>
        public static string SETTINGS_START {
            get {
                return ResourceManager.GetString("SETTINGS_START", _resourceCulture);
            }
        }
        
        public static string SETTINGS_START_SEQ {
            get {
                return ResourceManager.GetString("SETTINGS_START_SEQ", _resourceCulture);
            }
        }
        
        public static string SETTINGS_STOP {
            get {
                return ResourceManager.GetString("SETTINGS_STOP", _resourceCulture);
            }
        }
        
        public static string SETTINGS_TERMINATE_LOAD {
            get {
                return ResourceManager.GetString("SETTINGS_TERMINATE_LOAD", _resourceCulture);
            }
        }
        
        public static string SETTINGS_TOKEN {
            get {
                return ResourceManager.GetString("SETTINGS_TOKEN", _resourceCulture);
            }
        }
        
        public static string SETTINGS_UPLOAD {
            get {
                return ResourceManager.GetString("SETTINGS_UPLOAD", _resourceCulture);
            }
        }
        
        public static string SETTINGS_WRITE {
            get {
                return ResourceManager.GetString("SETTINGS_WRITE", _resourceCulture);
            }
        }
        
        /// <summary>
        /// The mixed-case Settings keys run from CondRecFrames to Operator. SettingsCondRecFrames
        /// is separate from SETTINGS_ERROR_FRAMES and SETTINGS_REPEATED_FRAMES.
        /// </summary>
        public static string SettingsCondRecFrames {
            get {
                return ResourceManager.GetString("SettingsCondRecFrames", _resourceCulture);
            }
        }

        public static string SettingsDataPosition {
            get {
                return ResourceManager.GetString("SettingsDataPosition", _resourceCulture);
            }
        }
        
        public static string SettingsDataType {
            get {
                return ResourceManager.GetString("SettingsDataType", _resourceCulture);
            }
        }
        
        /// <summary>
        /// SettingsEnableDataSearch and SettingsEnableDataTrigger share the EnableData part but are
        /// read as two unrelated entries.
        /// </summary>
        public static string SettingsEnableDataSearch {
            get {
                return ResourceManager.GetString("SettingsEnableDataSearch", _resourceCulture);
            }
        }
        
        public static string SettingsEnableDataTrigger {
            get {
                return ResourceManager.GetString("SettingsEnableDataTrigger", _resourceCulture);
            }
        }
        
        /// <summary>
        /// SettingsNoPostTriggered and SettingsNoPreTriggered differ only by Post and Pre, and each
        /// is its own key.
        /// </summary>
        public static string SettingsNoPostTriggered {
            get {
                return ResourceManager.GetString("SettingsNoPostTriggered", _resourceCulture);
            }
        }
        
        public static string SettingsNoPreTriggered {
            get {
                return ResourceManager.GetString("SettingsNoPreTriggered", _resourceCulture);
            }
        }

        public static string SettingsOneShot {
            get {
                return ResourceManager.GetString("SettingsOneShot", _resourceCulture);
            }
        }
        
        /// <summary>
        /// SettingsOperator is the last property in this part of the class and reads its entry the
        /// same way as the rest.
        /// </summary>
        public static string SettingsOperator {
            get {
                return ResourceManager.GetString("SettingsOperator", _resourceCulture);
            }
        }
    }
}
