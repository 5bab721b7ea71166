/*
 * Exposes a fixed set of localized interface and report strings as read-only static properties of
 * the partial class Translation, with each property bound to exactly one resource key. Every
 * getter passes its key literal and the shared _resourceCulture value to ResourceManager.GetString
 * and returns the result unchanged. Nothing is cached here, so each read is a fresh lookup.
 * Because _resourceCulture is static, setting it changes the language that every later read
 * returns, from any caller. If the resources load but hold no entry for a key, the getter returns
 * null rather than throwing.
 */
namespace TorsaZo.ToolDefault.Resources
{
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    public partial class Translation
    {
        
        /// <summary>
        /// The property name and the key literal are the same text, but only the literal reaches
        /// ResourceManager. Renaming the property leaves lookups working. Changing the literal
        /// without a matching resource entry makes this getter return null.
        /// </summary>
        public static string FrvwTsbViewStopTriggerTlt {
            get {
                // GetString looks in the resource set for _resourceCulture, then in its parent
                // cultures, then in the neutral resources. It returns the first entry found under
                // this key, so a language that lacks this one string still yields text.
                return ResourceManager.GetString("FrvwTsbViewStopTriggerTlt", _resourceCulture);
            }
        }
        
        /// <summary>
        /// The five legend color labels (Blue, Green, Orange, Red, Yellow) are each looked up on
        /// their own. A translation may therefore supply some colors while the others fall back to
        /// the neutral text.
        /// </summary>
        public static string LegendLLColorBlueTxt {
            get {
                // When _resourceCulture is null, GetString uses the calling thread's current UI
                // culture. Two threads with different UI cultures can then read different text
                // from this same property.
                return ResourceManager.GetString("LegendLLColorBlueTxt", _resourceCulture);
            }
        }
        
        /// <summary>
        /// The culture is read at every access, not when the class loads. A caller that keeps the
        /// returned label in a variable keeps the old language after _resourceCulture changes,
        /// until it reads the property again.
        /// </summary>
        public static string LegendLLColorGreenTxt {
            get {
                return ResourceManager.GetString("LegendLLColorGreenTxt", _resourceCulture);
            }
        }
        
        /// <summary>
        /// Nothing is cached in the property itself. Code that reads this label once per legend row
        /// calls GetString once per row.
        /// </summary>
        public static string LegendLLColorOrangeTxt {
            get {
                return ResourceManager.GetString("LegendLLColorOrangeTxt", _resourceCulture);
            }
        }
        
        /// <summary>
        /// An empty entry in the resources comes back as an empty string, while a missing entry
        /// comes back as null. Callers can use this to tell a blank translation from an absent key.
        /// </summary>
        public static string LegendLLColorRedTxt {
            get {
                return ResourceManager.GetString("LegendLLColorRedTxt", _resourceCulture);
            }
        }
        
        /// <summary>
        /// No trimming, casing or formatting happens in the getter, so the exact text shown is
        /// whatever the resource entry for the chosen culture holds.
        /// </summary>
        public static string LegendLLColorYellowTxt {
            get {
                return ResourceManager.GetString("LegendLLColorYellowTxt", _resourceCulture);
            }
        }
        
        /// <summary>
        /// The color column header has two keys, one ending in Tlt and one in Txt. They are
        /// independent entries, so both must be present in a translation for both to appear in that
        /// language.
        /// </summary>
        public static string LegendLLColumnColorHeaderTlt {
            get {
                return ResourceManager.GetString("LegendLLColumnColorHeaderTlt", _resourceCulture);
            }
        }
        
        /// <summary>
        /// This is the Txt half of the color column pair. If only the Tlt half is translated, this
        /// one still falls back along the culture chain on its own.
        /// </summary>
        public static string LegendLLColumnColorHeaderTxt {
            get {
                return ResourceManager.GetString("LegendLLColumnColorHeaderTxt", _resourceCulture);
            }
        }
        
        /// <summary>
        /// The master-state column header uses the same Tlt and Txt pairing as the color column,
        /// with two separate keys.
        /// </summary>
        public static string LegendLLColumnMasterStateHeaderTlt {
            get {
                return ResourceManager.GetString("LegendLLColumnMasterStateHeaderTlt", _resourceCulture);
            }
        }
        
        /// <summary>
        /// Unless IgnoreCase is set on the resource manager, the key must match in case exactly. An
        /// entry spelled with different capitals is then treated as a missing key and this getter
        /// returns null.
        /// </summary>
        public static string LegendLLColumnMasterStateHeaderTxt {
            get {
                return ResourceManager.GetString("LegendLLColumnMasterStateHeaderTxt", _resourceCulture);
            }
        }
        
        /// <summary>
        /// The slave-state header pair completes the three legend column headers (color, master
        /// state, slave state), making six header keys in all.
        /// </summary>
        public static string LegendLLColumnSlaveStateHeaderTlt {
            get {
                return ResourceManager.GetString("LegendLLColumnSlaveStateHeaderTlt", _resourceCulture);
            }
        }
        
        /// <summary>
        /// If the value stored under this key is not a string, GetString throws
        /// InvalidOperationException instead of converting it.
        /// </summary>
        public static string LegendLLColumnSlaveStateHeaderTxt {
            get {
                return ResourceManager.GetString("LegendLLColumnSlaveStateHeaderTxt", _resourceCulture);
            }
        }
        
        /// <summary>
        /// Four master-state labels follow (Clear, MPIDevice, Operate, Stop), each with its own key
        /// and lookup.
        /// </summary>
        public static string LegendLLMasterStateClearTxt {
            get {
                return ResourceManager.GetString("LegendLLMasterStateClearTxt", _resourceCulture);
            }
        }
        
        /// <summary>
        /// The key text "LegendLLMasterStateMPIDeviceTxt" is used as written. Exact matching
        /// applies no abbreviation or expansion, so the resource entry must carry the same
        /// spelling.
        /// </summary>
        public static string LegendLLMasterStateMPIDeviceTxt {
            get {
                return ResourceManager.GetString("LegendLLMasterStateMPIDeviceTxt", _resourceCulture);
            }
        }
        
        public static string LegendLLMasterStateOperateTxt {
            get {
                return ResourceManager.GetString("LegendLLMasterStateOperateTxt", _resourceCulture);
            }
        }
        
        /// <summary>
        /// The property has no setter. The only way to change this text is to edit the resource
        /// entry for the relevant culture.
        /// </summary>
        public static string LegendLLMasterStateStopTxt {
            get {
                return ResourceManager.GetString("LegendLLMasterStateStopTxt", _resourceCulture);
            }
        }
        
        /// <summary>
        /// Five slave-state labels follow: DiagMsg, GoodCyclicOper, NoResponse, NotConfInMaster and
        /// ParamConfigErr. Each is fetched separately on each read.
        /// </summary>
        public static string LegendLLSlaveStateDiagMsgTxt {
            get {
                return ResourceManager.GetString("LegendLLSlaveStateDiagMsgTxt", _resourceCulture);
            }
        }
        
        public static string LegendLLSlaveStateGoodCyclicOperTxt {
            get {
                return ResourceManager.GetString("LegendLLSlaveStateGoodCyclicOperTxt", _resourceCulture);
            }
        }
        
        /// <summary>
        /// If no resource set can be found anywhere along the culture chain, GetString throws
        /// MissingManifestResourceException. A set that loads but lacks this key gives null
        /// instead.
        /// </summary>
        public static string LegendLLSlaveStateNoResponseTxt {
            get {
                return ResourceManager.GetString("LegendLLSlaveStateNoResponseTxt", _resourceCulture);
            }
        }
        
        public static string LegendLLSlaveStateNotConfInMasterTxt {
            get {
                return ResourceManager.GetString("LegendLLSlaveStateNotConfInMasterTxt", _resourceCulture);
            }
        }
        
        /// <summary>
        /// Callers that measure or draw this label should allow for null, since the getter reports
        /// a missing key in no other way.
        /// </summary>
        public static string LegendLLSlaveStateParamConfigErrTxt {
            get {
                return ResourceManager.GetString("LegendLLSlaveStateParamConfigErrTxt", _resourceCulture);
            }
        }
        
        /// <summary>
        /// This single title key is resolved like the legend keys, through the same static culture
        /// and the same fallback chain.
        /// </summary>
        public static string LlvwTitleTxt {
            get {
                return ResourceManager.GetString("LlvwTitleTxt", _resourceCulture);
            }
        }
        
        /// <summary>
        /// The MainMnu keys from here through MainMnuViewStopTriggerTxt each back one piece of menu
        /// text. Only recording type and take snapshot have both Tlt and Txt keys.
        /// </summary>
        public static string MainMnuColorSettingsTxt {
            get {
                return ResourceManager.GetString("MainMnuColorSettingsTxt", _resourceCulture);
            }
        }
        
        /// <summary>
        /// Delta time comes in a Bits key and a Seconds key. These are distinct entries, so a
        /// translation needs both for the two variants to be localized.
        /// </summary>
        public static string MainMnuDeltaTimeBitsTxt {
            get {
                return ResourceManager.GetString("MainMnuDeltaTimeBitsTxt", _resourceCulture);
            }
        }
        
        public static string MainMnuDeltaTimeSecondsTxt {
            get {
                return ResourceManager.GetString("MainMnuDeltaTimeSecondsTxt", _resourceCulture);
            }
        }
        
        /// <summary>
        /// The display filter has two keys, on/off and edit (MainMnuEditDisplayFilterTxt), and they
        /// are localized independently.
        /// </summary>
        public static string MainMnuDisplayFilterOnOffTxt {
            get {
                return ResourceManager.GetString("MainMnuDisplayFilterOnOffTxt", _resourceCulture);
            }
        }
        
        public static string MainMnuEditDisplayFilterTxt {
            get {
                return ResourceManager.GetString("MainMnuEditDisplayFilterTxt", _resourceCulture);
            }
        }
        
        /// <summary>
        /// The recording filter appears under three keys: edit, on/off and view. Each one falls
        /// back on its own when a translation lacks it.
        /// </summary>
        public static string MainMnuEditRecordingFilterTxt {
            get {
                return ResourceManager.GetString("MainMnuEditRecordingFilterTxt", _resourceCulture);
            }
        }
        
        public static string MainMnuEditRecordingSettingsTxt {
            get {
                return ResourceManager.GetString("MainMnuEditRecordingSettingsTxt", _resourceCulture);
            }
        }
        
        /// <summary>
        /// Start and stop triggers each have edit, on/off and view keys, six MainMnu entries in
        /// total. FrvwTsbViewStopTriggerTlt is a separate seventh key.
        /// </summary>
        public static string MainMnuEditStartTriggerTxt {
            get {
                return ResourceManager.GetString("MainMnuEditStartTriggerTxt", _resourceCulture);
            }
        }
        
        public static string MainMnuEditStopTriggerTxt {
            get {
                return ResourceManager.GetString("MainMnuEditStopTriggerTxt", _resourceCulture);
            }
        }
        
        /// <summary>
        /// Because the culture is static, switching it while a menu is open has no effect on text
        /// already read. Menu text must be read again to show the new language.
        /// </summary>
        public static string MainMnuFdlDecodingTxt {
            get {
                return ResourceManager.GetString("MainMnuFdlDecodingTxt", _resourceCulture);
            }
        }
        
        public static string MainMnuGoToFrameTxt {
            get {
                return ResourceManager.GetString("MainMnuGoToFrameTxt", _resourceCulture);
            }
        }
        
        /// <summary>
        /// Idle time mirrors delta time with its own Bits and Seconds keys. These share no entries
        /// with the delta time keys.
        /// </summary>
        public static string MainMnuIdleTimeBitsTxt {
            get {
                return ResourceManager.GetString("MainMnuIdleTimeBitsTxt", _resourceCulture);
            }
        }
        
        public static string MainMnuIdleTimeSecondsTxt {
            get {
                return ResourceManager.GetString("MainMnuIdleTimeSecondsTxt", _resourceCulture);
            }
        }
        
        /// <summary>
        /// Instant and long-term recording labels are separate entries. Translating one does not
        /// affect the other.
        /// </summary>
        public static string MainMnuInstantRecordingTxt {
            get {
                return ResourceManager.GetString("MainMnuInstantRecordingTxt", _resourceCulture);
            }
        }
        
        public static string MainMnuLongTermRecordingTxt {
            get {
                return ResourceManager.GetString("MainMnuLongTermRecordingTxt", _resourceCulture);
            }
        }
        
        public static string MainMnuPrintTxt {
            get {
                return ResourceManager.GetString("MainMnuPrintTxt", _resourceCulture);
            }
        }
        
        public static string MainMnuProtocolLevelTxt {
            get {
                return ResourceManager.GetString("MainMnuProtocolLevelTxt", _resourceCulture);
            }
        }
        
        public static string MainMnuRecordingFilterOnOffTxt {
            get {
                return ResourceManager.GetString("MainMnuRecordingFilterOnOffTxt", _resourceCulture);
            }
        }
        
        /// <summary>
        /// Recording type has both a Tlt key and a Txt key, and the Txt getter comes next. A
        /// missing Tlt entry returns null even when the Txt entry exists.
        /// </summary>
        public static string MainMnuRecordingTypeTlt {
            get {
                return ResourceManager.GetString("MainMnuRecordingTypeTlt", _resourceCulture);
            }
        }
        
        public static string MainMnuRecordingTypeTxt {
            get {
                return ResourceManager.GetString("MainMnuRecordingTypeTxt", _resourceCulture);
            }
        }
        
        public static string MainMnuSaveTxt {
            get {
                return ResourceManager.GetString("MainMnuSaveTxt", _resourceCulture);
            }
        }
        
        public static string MainMnuSearchTxt {
            get {
                return ResourceManager.GetString("MainMnuSearchTxt", _resourceCulture);
            }
        }
        
        /// <summary>
        /// Start and stop recording are two separate keys. A translation that supplies only one of
        /// them shows one localized label and one fallback label.
        /// </summary>
        public static string MainMnuStartRecordingTxt {
            get {
                return ResourceManager.GetString("MainMnuStartRecordingTxt", _resourceCulture);
            }
        }
        
        public static string MainMnuStartTriggerOnOffTxt {
            get {
                return ResourceManager.GetString("MainMnuStartTriggerOnOffTxt", _resourceCulture);
            }
        }
        
        /// <summary>
        /// The key text "MainMnuStgReloadTxt" is used as written and must match the resource entry
        /// exactly.
        /// </summary>
        public static string MainMnuStgReloadTxt {
            get {
                return ResourceManager.GetString("MainMnuStgReloadTxt", _resourceCulture);
            }
        }
        
        public static string MainMnuStopRecordingTxt {
            get {
                return ResourceManager.GetString("MainMnuStopRecordingTxt", _resourceCulture);
            }
        }
        
        public static string MainMnuStopTriggerOnOffTxt {
            get {
                return ResourceManager.GetString("MainMnuStopTriggerOnOffTxt", _resourceCulture);
            }
        }
        
        /// <summary>
        /// Take snapshot is the other menu item with both Tlt and Txt keys. Like recording type,
        /// each half can fall back independently.
        /// </summary>
        public static string MainMnuTakeSnapshotTlt {
            get {
                return ResourceManager.GetString("MainMnuTakeSnapshotTlt", _resourceCulture);
            }
        }
        
        public static string MainMnuTakeSnapshotTxt {
            get {
                return ResourceManager.GetString("MainMnuTakeSnapshotTxt", _resourceCulture);
            }
        }
        
        /// <summary>
        /// The time display options use their own keys: TimeOfDay, TimeOptions and
        /// TimeSinceStartOfRecording. They are separate from the delta and idle time keys.
        /// </summary>
        public static string MainMnuTimeOfDayTxt {
            get {
                return ResourceManager.GetString("MainMnuTimeOfDayTxt", _resourceCulture);
            }
        }
        
        public static string MainMnuTimeOptionsTxt {
            get {
                return ResourceManager.GetString("MainMnuTimeOptionsTxt", _resourceCulture);
            }
        }
        
        public static string MainMnuTimeSinceStartOfRecordingTxt {
            get {
                return ResourceManager.GetString("MainMnuTimeSinceStartOfRecordingTxt", _resourceCulture);
            }
        }
        
        public static string MainMnuViewRecordingFilterTxt {
            get {
                return ResourceManager.GetString("MainMnuViewRecordingFilterTxt", _resourceCulture);
            }
        }
        
        public static string MainMnuViewStartTriggerTxt {
            get {
                return ResourceManager.GetString("MainMnuViewStartTriggerTxt", _resourceCulture);
            }
        }
        
        public static string MainMnuViewStopTriggerTxt {
            get {
                return ResourceManager.GetString("MainMnuViewStopTriggerTxt", _resourceCulture);
            }
        }
        
        /// <summary>
        /// From here the MI_ keys come in pairs: a name and a matching _DESCRIPTION key. The
        /// getters share no logic, so each half is looked up and can fall back separately.
        /// </summary>
        public static string MI_HSA {
            get {
                return ResourceManager.GetString("MI_HSA", _resourceCulture);
            }
        }
        
        /// <summary>
        /// For example, if a translation supplies MI_HSA but not MI_HSA_DESCRIPTION, this getter
        /// returns the neutral description while MI_HSA returns the translated text.
        /// </summary>
        public static string MI_HSA_DESCRIPTION {
            get {
                return ResourceManager.GetString("MI_HSA_DESCRIPTION", _resourceCulture);
            }
        }
        
        /// <summary>
        /// The idle time entries are numbered 1 and 2, and each has its own description key, four
        /// entries in total.
        /// </summary>
        public static string MI_IDLE_TIME_1 {
            get {
                return ResourceManager.GetString("MI_IDLE_TIME_1", _resourceCulture);
            }
        }
        
        public static string MI_IDLE_TIME_1_DESCRIPTION {
            get {
                return ResourceManager.GetString("MI_IDLE_TIME_1_DESCRIPTION", _resourceCulture);
            }
        }
        
        public static string MI_IDLE_TIME_2 {
            get {
                return ResourceManager.GetString("MI_IDLE_TIME_2", _resourceCulture);
            }
        }
        
        public static string MI_IDLE_TIME_2_DESCRIPTION {
            get {
                return ResourceManager.GetString("MI_IDLE_TIME_2_DESCRIPTION", _resourceCulture);
            }
        }
        
        public static string MI_MASTER_NAME {
            get {
                return ResourceManager.GetString("MI_MASTER_NAME", _resourceCulture);
            }
        }
        
        public static string MI_MASTER_NAME_DESCRIPTION {
            get {
                return ResourceManager.GetString("MI_MASTER_NAME_DESCRIPTION", _resourceCulture);
            }
        }
        
        /// <summary>
        /// MIN_AVG_MAX is part of the key literal. The value comes back as one string and is not
        /// split into parts here.
        /// </summary>
        public static string MI_MIN_AVG_MAX_POLL_CYCLE {
            get {
                return ResourceManager.GetString("MI_MIN_AVG_MAX_POLL_CYCLE", _resourceCulture);
            }
        }
        
        public static string MI_MIN_AVG_MAX_POLL_CYCLE_DESCRIPTION {
            get {
                return ResourceManager.GetString("MI_MIN_AVG_MAX_POLL_CYCLE_DESCRIPTION", _resourceCulture);
            }
        }
        
        public static string MI_MODEL {
            get {
                return ResourceManager.GetString("MI_MODEL", _resourceCulture);
            }
        }
        
        public static string MI_MODEL_DESCRIPTION {
            get {
                return ResourceManager.GetString("MI_MODEL_DESCRIPTION", _resourceCulture);
            }
        }
        
        public static string MI_OPERATION_MODE {
            get {
                return ResourceManager.GetString("MI_OPERATION_MODE", _resourceCulture);
            }
        }
        
        public static string MI_OPERATION_MODE_DESCRIPTION {
            get {
                return ResourceManager.GetString("MI_OPERATION_MODE_DESCRIPTION", _resourceCulture);
            }
        }
        
        /// <summary>
        /// POLL_CYCLE_DURATION and POLL_CYCLE_NUMBER are different keys with different description
        /// keys, so they are not interchangeable.
        /// </summary>
        public static string MI_POLL_CYCLE_DURATION {
            get {
                return ResourceManager.GetString("MI_POLL_CYCLE_DURATION", _resourceCulture);
            }
        }
        
        public static string MI_POLL_CYCLE_DURATION_DESCRIPTION {
            get {
                return ResourceManager.GetString("MI_POLL_CYCLE_DURATION_DESCRIPTION", _resourceCulture);
            }
        }
        
        public static string MI_POLL_CYCLE_NUMBER {
            get {
                return ResourceManager.GetString("MI_POLL_CYCLE_NUMBER", _resourceCulture);
            }
        }
        
        public static string MI_POLL_CYCLE_NUMBER_DESCRIPTION {
            get {
                return ResourceManager.GetString("MI_POLL_CYCLE_NUMBER_DESCRIPTION", _resourceCulture);
            }
        }
        
        public static string MI_SLOT_TIME {
            get {
                return ResourceManager.GetString("MI_SLOT_TIME", _resourceCulture);
            }
        }
        
        public static string MI_SLOT_TIME_DESCRIPTION {
            get {
                return ResourceManager.GetString("MI_SLOT_TIME_DESCRIPTION", _resourceCulture);
            }
        }
        
        /// <summary>
        /// STATION_ADDRESS and STATION_TYPE each have their own _DESCRIPTION entry, resolved
        /// independently like every other MI_ pair.
        /// </summary>
        public static string MI_STATION_ADDRESS {
            get {
                return ResourceManager.GetString("MI_STATION_ADDRESS", _resourceCulture);
            }
        }
        
        public static string MI_STATION_ADDRESS_DESCRIPTION {
            get {
                return ResourceManager.GetString("MI_STATION_ADDRESS_DESCRIPTION", _resourceCulture);
            }
        }
        
        public static string MI_STATION_TYPE {
            get {
                return ResourceManager.GetString("MI_STATION_TYPE", _resourceCulture);
            }
        }
        
        public static string MI_STATION_TYPE_DESCRIPTION {
            get {
                return ResourceManager.GetString("MI_STATION_TYPE_DESCRIPTION", _resourceCulture);
            }
        }
        
        public static string MI_VENDOR {
            get {
                return ResourceManager.GetString("MI_VENDOR", _resourceCulture);
            }
        }
        
        /// <summary>
        /// This is the last of the thirteen MI_ pairs. The same name-plus-_DESCRIPTION rule applies
        /// to every one of them.
        /// </summary>
        public static string MI_VENDOR_DESCRIPTION {
            get {
                return ResourceManager.GetString("MI_VENDOR_DESCRIPTION", _resourceCulture);
            }
        }
        
        public static string MsgNotImplementedYet {
            get {
                return ResourceManager.GetString("MsgNotImplementedYet", _resourceCulture);
            }
        }
        
        /// <summary>
        /// The Msg prefix is only part of the key text. It plays no part in the lookup beyond exact
        /// matching.
        /// </summary>
        public static string MsgNoTrafficDetected {
            get {
                return ResourceManager.GetString("MsgNoTrafficDetected", _resourceCulture);
            }
        }
        
        /// <summary>
        /// This key starts with RepParamBC4x0 rather than the RepParamBCx4 prefix used by the
        /// entries that follow. Grouping or searching by that prefix skips it.
        /// </summary>
        public static string RepParamBC4x0DateTxt {
            get {
                return ResourceManager.GetString("RepParamBC4x0DateTxt", _resourceCulture);
            }
        }
        
        /// <summary>
        /// Six approval keys follow: City, Date, NotSuggested, Signature, Suggested and
        /// WithRestrict. Each maps to its own resource entry.
        /// </summary>
        public static string RepParamBCx4ApprovalCity {
            get {
                return ResourceManager.GetString("RepParamBCx4ApprovalCity", _resourceCulture);
            }
        }
        
        public static string RepParamBCx4ApprovalDate {
            get {
                return ResourceManager.GetString("RepParamBCx4ApprovalDate", _resourceCulture);
            }
        }
        
        public static string RepParamBCx4ApprovalNotSuggested {
            get {
                return ResourceManager.GetString("RepParamBCx4ApprovalNotSuggested", _resourceCulture);
            }
        }
        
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
        /// The device keys are Device, DeviceSerialNumber and DeviceType. All three are separate
        /// lookups under the RepParamBCx4 prefix.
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
        /// The master keys use both "Master" and "Mast" in their text, as written. Only the exact
        /// literal matters for the lookup.
        /// </summary>
        public static string RepParamBCx4MasterAddress {
            get {
                return ResourceManager.GetString("RepParamBCx4MasterAddress", _resourceCulture);
            }
        }
        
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
        /// The Seg keys run from SegBusCycleMinAvgMax through SegTotalNumberEvents, and SegmentName
        /// among them. Each returns its text unchanged for the report.
        /// </summary>
        public static string RepParamBCx4SegBusCycleMinAvgMax {
            get {
                return ResourceManager.GetString("RepParamBCx4SegBusCycleMinAvgMax", _resourceCulture);
            }
        }
        
        public static string RepParamBCx4SegBusDevices {
            get {
                return ResourceManager.GetString("RepParamBCx4SegBusDevices", _resourceCulture);
            }
        }
        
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
        /// Three total counts follow, for bus devices, masters and slaves, each under its own key.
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
        /// The slave configuration keys are Address, Identifier, IOType, Slot and SlotDesign, plus
        /// the separate RepParamBCx4SlaveConfiguration entry.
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
        /// The slave diagnosis keys are Address, Date, History, Megs and Time, each taken exactly
        /// as written.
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
        /// The slave events keys are Address, GetDiag, Remarks, Retries, SetParams and Stats. They
        /// are distinct from the Seg keys that share words like Retries.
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
        /// The slaves keys are Address, GSDFile, IdentQuery, Model, Status and Vendor. Each is
        /// fetched with the shared culture on every read.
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
        /// The key text "RepParamBCx4SRemarks" is used as written. It is a different entry from
        /// RepParamBCx4SlaveEventsRemarks.
        /// </summary>
        public static string RepParamBCx4SRemarks {
            get {
                return ResourceManager.GetString("RepParamBCx4SRemarks", _resourceCulture);
            }
        }
        
        /// <summary>
        /// StartDiag and StopDiag are separate entries. A translation may localize one without the
        /// other.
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
        
        public static string RepParamBCx4TestResults {
            get {
                return ResourceManager.GetString("RepParamBCx4TestResults", _resourceCulture);
            }
        }
        
        /// <summary>
        /// Seven frame table labels follow: Address, Data, FrameNumber, Primitive, Protocol,
        /// Service and TimeStamp.
        /// </summary>
        public static string RepParamFramesAddress {
            get {
                return ResourceManager.GetString("RepParamFramesAddress", _resourceCulture);
            }
        }
        
        public static string RepParamFramesData {
            get {
                return ResourceManager.GetString("RepParamFramesData", _resourceCulture);
            }
        }
        
        public static string RepParamFramesFrameNumber {
            get {
                return ResourceManager.GetString("RepParamFramesFrameNumber", _resourceCulture);
            }
        }
        
        public static string RepParamFramesPrimitive {
            get {
                return ResourceManager.GetString("RepParamFramesPrimitive", _resourceCulture);
            }
        }
        
        public static string RepParamFramesProtocol {
            get {
                return ResourceManager.GetString("RepParamFramesProtocol", _resourceCulture);
            }
        }
        
        public static string RepParamFramesService {
            get {
                return ResourceManager.GetString("RepParamFramesService", _resourceCulture);
            }
        }
        
        public static string RepParamFramesTimeStamp {
            get {
                return ResourceManager.GetString("RepParamFramesTimeStamp", _resourceCulture);
            }
        }
        
        /// <summary>
        /// The page keys are GlobalPage, Page and PageOf. The getter returns each stored text as
        /// is, and any joining with page numbers is left to the caller.
        /// </summary>
        public static string RepParamGlobalPage {
            get {
                return ResourceManager.GetString("RepParamGlobalPage", _resourceCulture);
            }
        }
        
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
        /// The SE_ keys pair a counter name with a _DESCRIPTION key, fourteen pairs in total. As
        /// with MI_, each half is looked up on its own.
        /// </summary>
        public static string SE_AE_BIT_AT_DSAP_COUNTER {
            get {
                return ResourceManager.GetString("SE_AE_BIT_AT_DSAP_COUNTER", _resourceCulture);
            }
        }
        
        public static string SE_AE_BIT_AT_DSAP_COUNTER_DESCRIPTION {
            get {
                return ResourceManager.GetString("SE_AE_BIT_AT_DSAP_COUNTER_DESCRIPTION", _resourceCulture);
            }
        }
        
        public static string SE_AE_BIT_AT_SSAP_COUNTER {
            get {
                return ResourceManager.GetString("SE_AE_BIT_AT_SSAP_COUNTER", _resourceCulture);
            }
        }
        
        public static string SE_AE_BIT_AT_SSAP_COUNTER_DESCRIPTION {
            get {
                return ResourceManager.GetString("SE_AE_BIT_AT_SSAP_COUNTER_DESCRIPTION", _resourceCulture);
            }
        }
        
        /// <summary>
        /// SE_BIT_ERROR_COUNTER and SE_BIT_ERRORS are different keys with different descriptions.
        /// Exact matching keeps them apart.
        /// </summary>
        public static string SE_BIT_ERROR_COUNTER {
            get {
                return ResourceManager.GetString("SE_BIT_ERROR_COUNTER", _resourceCulture);
            }
        }
        
        public static string SE_BIT_ERROR_COUNTER_DESCRIPTION {
            get {
                return ResourceManager.GetString("SE_BIT_ERROR_COUNTER_DESCRIPTION", _resourceCulture);
            }
        }
        
        public static string SE_BIT_ERRORS {
            get {
                return ResourceManager.GetString("SE_BIT_ERRORS", _resourceCulture);
            }
        }
        
        public static string SE_BIT_ERRORS_DESCRIPTION {
            get {
                return ResourceManager.GetString("SE_BIT_ERRORS_DESCRIPTION", _resourceCulture);
            }
        }
        
        /// <summary>
        /// SE_FRAME_ERRORS has no COUNTER suffix, unlike most SE_ keys. The literal must match the
        /// resource entry exactly as shown.
        /// </summary>
        public static string SE_FRAME_ERRORS {
            get {
                return ResourceManager.GetString("SE_FRAME_ERRORS", _resourceCulture);
            }
        }
        
        public static string SE_FRAME_ERRORS_DESCRIPTION {
            get {
                return ResourceManager.GetString("SE_FRAME_ERRORS_DESCRIPTION", _resourceCulture);
            }
        }
        
        /// <summary>
        /// The too-long and too-short frame counters are two keys, each with its own description
        /// entry.
        /// </summary>
        public static string SE_FRAME_TOO_LONG_COUNTER {
            get {
                return ResourceManager.GetString("SE_FRAME_TOO_LONG_COUNTER", _resourceCulture);
            }
        }
        
        public static string SE_FRAME_TOO_LONG_COUNTER_DESCRIPTION {
            get {
                return ResourceManager.GetString("SE_FRAME_TOO_LONG_COUNTER_DESCRIPTION", _resourceCulture);
            }
        }
        
        public static string SE_FRAME_TOO_SHORT_COUNTER {
            get {
                return ResourceManager.GetString("SE_FRAME_TOO_SHORT_COUNTER", _resourceCulture);
            }
        }
        
        public static string SE_FRAME_TOO_SHORT_COUNTER_DESCRIPTION {
            get {
                return ResourceManager.GetString("SE_FRAME_TOO_SHORT_COUNTER_DESCRIPTION", _resourceCulture);
            }
        }
        
        public static string SE_NO_SYNC_TIME_COUNTER {
            get {
                return ResourceManager.GetString("SE_NO_SYNC_TIME_COUNTER", _resourceCulture);
            }
        }
        
        public static string SE_NO_SYNC_TIME_COUNTER_DESCRIPTION {
            get {
                return ResourceManager.GetString("SE_NO_SYNC_TIME_COUNTER_DESCRIPTION", _resourceCulture);
            }
        }
        
        public static string SE_PARITY_ERROR_COUNTER {
            get {
                return ResourceManager.GetString("SE_PARITY_ERROR_COUNTER", _resourceCulture);
            }
        }
        
        public static string SE_PARITY_ERROR_COUNTER_DESCRIPTION {
            get {
                return ResourceManager.GetString("SE_PARITY_ERROR_COUNTER_DESCRIPTION", _resourceCulture);
            }
        }
        
        public static string SE_SLIP_ERROR_COUNTER {
            get {
                return ResourceManager.GetString("SE_SLIP_ERROR_COUNTER", _resourceCulture);
            }
        }
        
        public static string SE_SLIP_ERROR_COUNTER_DESCRIPTION {
            get {
                return ResourceManager.GetString("SE_SLIP_ERROR_COUNTER_DESCRIPTION", _resourceCulture);
            }
        }
        
        public static string SE_SPIKE_COUNTER {
            get {
                return ResourceManager.GetString("SE_SPIKE_COUNTER", _resourceCulture);
            }
        }
        
        public static string SE_SPIKE_COUNTER_DESCRIPTION {
            get {
                return ResourceManager.GetString("SE_SPIKE_COUNTER_DESCRIPTION", _resourceCulture);
            }
        }
        
        /// <summary>
        /// The stop bit error counter has its own pair. It shares no entry with
        /// SE_BIT_ERROR_COUNTER, although the names overlap.
        /// </summary>
        public static string SE_STOP_BIT_ERROR_COUNTER {
            get {
                return ResourceManager.GetString("SE_STOP_BIT_ERROR_COUNTER", _resourceCulture);
            }
        }
        
        public static string SE_STOP_BIT_ERROR_COUNTER_DESCRIPTION {
            get {
                return ResourceManager.GetString("SE_STOP_BIT_ERROR_COUNTER_DESCRIPTION", _resourceCulture);
            }
        }
        
        public static string SE_WRONG_DAE_BIT_COUNTER {
            get {
                return ResourceManager.GetString("SE_WRONG_DAE_BIT_COUNTER", _resourceCulture);
            }
        }
        
        public static string SE_WRONG_DAE_BIT_COUNTER_DESCRIPTION {
            get {
                return ResourceManager.GetString("SE_WRONG_DAE_BIT_COUNTER_DESCRIPTION", _resourceCulture);
            }
        }
        
        /// <summary>
        /// This is the last SE_ pair. Like every property here, it performs one GetString call per
        /// read with the current static culture.
        /// </summary>
        public static string SE_WRONG_ED_COUNTER {
            get {
                return ResourceManager.GetString("SE_WRONG_ED_COUNTER", _resourceCulture);
            }
        }
        
        public static string SE_WRONG_ED_COUNTER_DESCRIPTION {
            get {
                return ResourceManager.GetString("SE_WRONG_ED_COUNTER_DESCRIPTION", _resourceCulture);
            }
        }
    }
}
