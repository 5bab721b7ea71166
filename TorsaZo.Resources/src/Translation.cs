/*
 * Exposes localized display text as static read-only string properties, and each getter fetches
 * one fixed key from ResourceManager using the culture in _resourceCulture. No getter stores its
 * result, so every read starts a new lookup, and a change to _resourceCulture affects only reads
 * made after it. The keys cover several areas: GSDK_ diagnostic and status terms, hardware,
 * license and loading messages, and main-menu entries. Many menu entries come as separate Txt and
 * Tlt keys. No property calls another, so they can be read in any order, and the only state they
 * share is the manager and the culture field.
 */
namespace TorsaZo.Resources {
    public partial class Translation {
        
        /// <summary>
        /// The key literal is the same as the property name. The lookup uses only the literal, so
        /// renaming the property leaves the lookup unchanged, but editing the literal requires a
        /// resource entry with the new name, or the getter finds nothing.
        /// </summary>
        public static string GSDK_NORMAL_CHECK {
            get {
                // If _resourceCulture is null, GetString uses CultureInfo.CurrentUICulture of the
                // calling thread. The same property can then return different languages on threads
                // with different UI cultures.
                return ResourceManager.GetString("GSDK_NORMAL_CHECK", _resourceCulture);
            }
        }
        
        /// <summary>
        /// If the requested culture, its parent cultures and the neutral resources all lack this
        /// key, GetString returns null and does not throw. Callers that format, concatenate or
        /// measure the text must allow for null.
        /// </summary>
        public static string GSDK_NOT_READY {
            get {
                // The lookup follows the culture chain and returns the first match. For example,
                // with culture de-AT it tries de-AT, then de, then the neutral resources, so a
                // missing Austrian entry quietly yields the German or neutral text.
                return ResourceManager.GetString("GSDK_NOT_READY", _resourceCulture);
            }
        }
        
        /// <summary>
        /// GetString throws InvalidOperationException if the entry under this key exists but holds
        /// a non-string object. A resource edit that changes the value type breaks this getter when
        /// it is read, not at build time.
        /// </summary>
        public static string GSDK_NOT_SUPPORTED {
            get {
                return ResourceManager.GetString("GSDK_NOT_SUPPORTED", _resourceCulture);
            }
        }
        
        /// <summary>
        /// Key matching is case-sensitive unless the ResourceManager instance has IgnoreCase
        /// enabled, so the upper-case literal must match the entry name in the resource file
        /// exactly.
        /// </summary>
        public static string GSDK_OCTET_STRING {
            get {
                return ResourceManager.GetString("GSDK_OCTET_STRING", _resourceCulture);
            }
        }
        
        /// <summary>
        /// Each read repeats the lookup. Code that stores this value in a field or control keeps
        /// the old language after _resourceCulture changes until it reads the property again.
        /// </summary>
        public static string GSDK_OFFSET {
            get {
                return ResourceManager.GetString("GSDK_OFFSET", _resourceCulture);
            }
        }
        
        /// <summary>
        /// If no resource set can be located at all, neither for the requested culture nor the
        /// neutral fallback, GetString throws MissingManifestResourceException rather than
        /// returning null. That failure surfaces on the first property read, whichever one it is.
        /// </summary>
        public static string GSDK_OUTPUT {
            get {
                return ResourceManager.GetString("GSDK_OUTPUT", _resourceCulture);
            }
        }
        
        /// <summary>
        /// GSDK_SHORT_CIRCUIT is a key of its own and is not built from GSDK_OVERLOAD or any other
        /// entry. Each condition is translated separately, so a missing translation for one falls
        /// back on its own.
        /// </summary>
        public static string GSDK_SHORT_CIRCUIT {
            get {
                return ResourceManager.GetString("GSDK_SHORT_CIRCUIT", _resourceCulture);
            }
        }
        
        /// <summary>
        /// The getter returns only text. Checking whether an overload has actually happened is not
        /// part of this lookup, which depends only on the key and the culture.
        /// </summary>
        public static string GSDK_OVERLOAD {
            get {
                return ResourceManager.GetString("GSDK_OVERLOAD", _resourceCulture);
            }
        }
        
        /// <summary>
        /// The returned text comes straight from the resource entry, with no trimming, casing or
        /// formatting applied. Whitespace or placeholders stored in the entry reach the caller
        /// unchanged.
        /// </summary>
        public static string GSDK_OVERTEMP {
            get {
                return ResourceManager.GetString("GSDK_OVERTEMP", _resourceCulture);
            }
        }
        
        /// <summary>
        /// The same lookup rules apply as for GSDK_OVERTEMP above: culture fallback, null when
        /// absent, and a fresh lookup on every read.
        /// </summary>
        public static string GSDK_OVERVOLTAGE {
            get {
                return ResourceManager.GetString("GSDK_OVERVOLTAGE", _resourceCulture);
            }
        }
        
        /// <summary>
        /// The literal joins the PA and DEVICE_MESSAGE segments with underscores, and the full
        /// string, not its parts, is what GetString matches.
        /// </summary>
        public static string GSDK_PA_DEVICE_MESSAGE {
            get {
                return ResourceManager.GetString("GSDK_PA_DEVICE_MESSAGE", _resourceCulture);
            }
        }
        
        /// <summary>
        /// A failed lookup here affects only this one key. Missing entries in one group do not stop
        /// the other getters from resolving their own keys.
        /// </summary>
        public static string GSDK_PA_SLAVE {
            get {
                return ResourceManager.GetString("GSDK_PA_SLAVE", _resourceCulture);
            }
        }
        
        /// <summary>
        /// GSDK_PALINK_CHANNEL_DIAG, GSDK_PALINK_MASTER_STATE, GSDK_PALINK_SLAVES_DE,
        /// GSDK_PALINK_SLAVES_DIAG and GSDK_PALINK_STATUS share a prefix but are five independent
        /// entries. Renaming the prefix in the resource file would mean updating every one of these
        /// literals.
        /// </summary>
        public static string GSDK_PALINK_CHANNEL_DIAG {
            get {
                return ResourceManager.GetString("GSDK_PALINK_CHANNEL_DIAG", _resourceCulture);
            }
        }
        
        public static string GSDK_PALINK_MASTER_STATE {
            get {
                return ResourceManager.GetString("GSDK_PALINK_MASTER_STATE", _resourceCulture);
            }
        }
        
        /// <summary>
        /// GSDK_PALINK_SLAVES_DE and GSDK_PALINK_SLAVES_DIAG differ only in their last segment. The
        /// lookup matches whole keys, so editing one entry never changes the text returned for the
        /// other.
        /// </summary>
        public static string GSDK_PALINK_SLAVES_DE {
            get {
                return ResourceManager.GetString("GSDK_PALINK_SLAVES_DE", _resourceCulture);
            }
        }
        
        public static string GSDK_PALINK_SLAVES_DIAG {
            get {
                return ResourceManager.GetString("GSDK_PALINK_SLAVES_DIAG", _resourceCulture);
            }
        }
        
        public static string GSDK_PALINK_STATUS {
            get {
                return ResourceManager.GetString("GSDK_PALINK_STATUS", _resourceCulture);
            }
        }
        
        /// <summary>
        /// The text returned for GSDK_PARAMS_DEFAULT_OFFSET is separate from GSDK_OFFSET above. A
        /// change to one entry leaves the other as it was.
        /// </summary>
        public static string GSDK_PARAMS_DEFAULT_OFFSET {
            get {
                return ResourceManager.GetString("GSDK_PARAMS_DEFAULT_OFFSET", _resourceCulture);
            }
        }
        
        public static string GSDK_PARAMS_STRUCTURED {
            get {
                return ResourceManager.GetString("GSDK_PARAMS_STRUCTURED", _resourceCulture);
            }
        }
        
        /// <summary>
        /// Like every getter here, this one returns the text only. It neither records nor checks a
        /// fault state.
        /// </summary>
        public static string GSDK_PRM_FAULT {
            get {
                return ResourceManager.GetString("GSDK_PRM_FAULT", _resourceCulture);
            }
        }
        
        /// <summary>
        /// The key literal must stay exactly as written here to keep matching its resource entry.
        /// Changing its spelling in only one of the two places makes GetString return null.
        /// </summary>
        public static string GSDK_PRM_REQURED {
            get {
                return ResourceManager.GetString("GSDK_PRM_REQURED", _resourceCulture);
            }
        }
        
        /// <summary>
        /// The Publisher entries (GSDK_PUBLISHER_ENABLE and the GSDK_STATUS_DB_PUBLISHER_ADDRESS
        /// key below) are looked up one at a time, and nothing ties their cultures or fallbacks
        /// together.
        /// </summary>
        public static string GSDK_PUBLISHER_ENABLE {
            get {
                return ResourceManager.GetString("GSDK_PUBLISHER_ENABLE", _resourceCulture);
            }
        }
        
        public static string GSDK_REVISION_NUMBER {
            get {
                return ResourceManager.GetString("GSDK_REVISION_NUMBER", _resourceCulture);
            }
        }
        
        /// <summary>
        /// The GSDK_RS_ entries that follow (check properties, master state clear, primary request,
        /// start and stop) each resolve to their own key. The order of the properties in this class
        /// has no effect on lookup.
        /// </summary>
        public static string GSDK_RS_CHECK_PROPERTIES {
            get {
                return ResourceManager.GetString("GSDK_RS_CHECK_PROPERTIES", _resourceCulture);
            }
        }
        
        public static string GSDK_RS_MASTER_STATE_CLEAR {
            get {
                return ResourceManager.GetString("GSDK_RS_MASTER_STATE_CLEAR", _resourceCulture);
            }
        }
        
        public static string GSDK_RS_PRIMARY_REQUEST {
            get {
                return ResourceManager.GetString("GSDK_RS_PRIMARY_REQUEST", _resourceCulture);
            }
        }
        
        /// <summary>
        /// GSDK_RS_START_MSAC1 and GSDK_RS_STOP_MSAC1 are separate keys. If a translation covers
        /// only one of them, the other returns its neutral or parent-culture text, and a screen may
        /// show mixed languages.
        /// </summary>
        public static string GSDK_RS_START_MSAC1 {
            get {
                return ResourceManager.GetString("GSDK_RS_START_MSAC1", _resourceCulture);
            }
        }
        
        public static string GSDK_RS_STOP_MSAC1 {
            get {
                return ResourceManager.GetString("GSDK_RS_STOP_MSAC1", _resourceCulture);
            }
        }
        
        /// <summary>
        /// A segment value is not part of this lookup. The getter returns only the stored word for
        /// the current culture.
        /// </summary>
        public static string GSDK_SEGMENT {
            get {
                return ResourceManager.GetString("GSDK_SEGMENT", _resourceCulture);
            }
        }
        
        public static string GSDK_SLOT {
            get {
                return ResourceManager.GetString("GSDK_SLOT", _resourceCulture);
            }
        }
        
        /// <summary>
        /// When _resourceCulture is an invariant or neutral culture, the lookup goes straight to
        /// the neutral resources. This key then returns the base text even if specific translations
        /// exist.
        /// </summary>
        public static string GSDK_STATIC_DIAG {
            get {
                return ResourceManager.GetString("GSDK_STATIC_DIAG", _resourceCulture);
            }
        }
        
        public static string GSDK_STATUS {
            get {
                return ResourceManager.GetString("GSDK_STATUS", _resourceCulture);
            }
        }
        
        /// <summary>
        /// GSDK_STATUS_DB_ACTIVE and GSDK_STATUS_DB_NOT_ACTIVE are two entries, not one entry
        /// negated. Each must be translated on its own for both to appear in the target language.
        /// </summary>
        public static string GSDK_STATUS_DB_ACTIVE {
            get {
                return ResourceManager.GetString("GSDK_STATUS_DB_ACTIVE", _resourceCulture);
            }
        }
        
        /// <summary>
        /// This getter does no length checking. It returns only the entry stored under
        /// GSDK_STATUS_DB_LENGTH_ERR.
        /// </summary>
        public static string GSDK_STATUS_DB_LENGTH_ERR {
            get {
                return ResourceManager.GetString("GSDK_STATUS_DB_LENGTH_ERR", _resourceCulture);
            }
        }
        
        public static string GSDK_STATUS_DB_LINK {
            get {
                return ResourceManager.GetString("GSDK_STATUS_DB_LINK", _resourceCulture);
            }
        }
        
        public static string GSDK_STATUS_DB_NOT_ACTIVE {
            get {
                return ResourceManager.GetString("GSDK_STATUS_DB_NOT_ACTIVE", _resourceCulture);
            }
        }
        
        public static string GSDK_STATUS_DB_PUBLISHER_ADDRESS {
            get {
                return ResourceManager.GetString("GSDK_STATUS_DB_PUBLISHER_ADDRESS", _resourceCulture);
            }
        }
        
        public static string GSDK_STATUS_MS {
            get {
                return ResourceManager.GetString("GSDK_STATUS_MS", _resourceCulture);
            }
        }
        
        /// <summary>
        /// GSDK_STATUS_SPECIFIER_1 and GSDK_STATUS_SPECIFIER_2 are distinct entries. The numeric
        /// suffix belongs to the key and is not an index, so no code here picks one from the other
        /// by number.
        /// </summary>
        public static string GSDK_STATUS_SPECIFIER_1 {
            get {
                return ResourceManager.GetString("GSDK_STATUS_SPECIFIER_1", _resourceCulture);
            }
        }
        
        public static string GSDK_STATUS_SPECIFIER_2 {
            get {
                return ResourceManager.GetString("GSDK_STATUS_SPECIFIER_2", _resourceCulture);
            }
        }
        
        public static string GSDK_SYNC_MODE {
            get {
                return ResourceManager.GetString("GSDK_SYNC_MODE", _resourceCulture);
            }
        }
        
        /// <summary>
        /// GSDK_TIME_DIFFERENCE_WITH_DATE and GSDK_TIME_DIFFERENCE_WITHOUT_DATE are two entries.
        /// Whatever text or placeholders each holds is returned unchanged, and no date or time
        /// formatting takes place in these getters.
        /// </summary>
        public static string GSDK_TIME_DIFFERENCE_WITH_DATE {
            get {
                return ResourceManager.GetString("GSDK_TIME_DIFFERENCE_WITH_DATE", _resourceCulture);
            }
        }
        
        public static string GSDK_TIME_DIFFERENCE_WITHOUT_DATE {
            get {
                return ResourceManager.GetString("GSDK_TIME_DIFFERENCE_WITHOUT_DATE", _resourceCulture);
            }
        }
        
        /// <summary>
        /// GSDK_TIME_OF_DAY and GSDK_TIME_OF_DAY1 differ by a trailing digit, and GetString treats
        /// them as unrelated keys. The digit is not stripped or used for fallback between them.
        /// </summary>
        public static string GSDK_TIME_OF_DAY {
            get {
                return ResourceManager.GetString("GSDK_TIME_OF_DAY", _resourceCulture);
            }
        }
        
        public static string GSDK_TIME_OF_DAY1 {
            get {
                return ResourceManager.GetString("GSDK_TIME_OF_DAY1", _resourceCulture);
            }
        }
        
        /// <summary>
        /// The getter returns a fixed string and never a count. Any alarm total shown with it has
        /// to be combined with this text by the caller.
        /// </summary>
        public static string GSDK_TOTAL_ALARMS {
            get {
                return ResourceManager.GetString("GSDK_TOTAL_ALARMS", _resourceCulture);
            }
        }
        
        public static string GSDK_TYPE {
            get {
                return ResourceManager.GetString("GSDK_TYPE", _resourceCulture);
            }
        }
        
        public static string GSDK_UNDERVOLTAGE {
            get {
                return ResourceManager.GetString("GSDK_UNDERVOLTAGE", _resourceCulture);
            }
        }
        
        /// <summary>
        /// GSDK_UNKNOWN returns the stored entry. It differs from the null that GetString gives
        /// when a key has no entry at all, so callers can tell absent text from this text.
        /// </summary>
        public static string GSDK_UNKNOWN {
            get {
                return ResourceManager.GetString("GSDK_UNKNOWN", _resourceCulture);
            }
        }
        
        /// <summary>
        /// GSDK_UNSIGNED32, GSDK_UNSIGNED8 and GSDK_USIGNED64 are independent keys. Each literal
        /// must stay exactly as written for its own lookup to succeed, whatever the naming of its
        /// neighbours.
        /// </summary>
        public static string GSDK_UNSIGNED32 {
            get {
                return ResourceManager.GetString("GSDK_UNSIGNED32", _resourceCulture);
            }
        }
        
        public static string GSDK_UNSIGNED8 {
            get {
                return ResourceManager.GetString("GSDK_UNSIGNED8", _resourceCulture);
            }
        }
        
        public static string GSDK_UPPER_LIMIT {
            get {
                return ResourceManager.GetString("GSDK_UPPER_LIMIT", _resourceCulture);
            }
        }
        
        public static string GSDK_USER_CHECK {
            get {
                return ResourceManager.GetString("GSDK_USER_CHECK", _resourceCulture);
            }
        }
        
        public static string GSDK_USER_DATA {
            get {
                return ResourceManager.GetString("GSDK_USER_DATA", _resourceCulture);
            }
        }
        
        /// <summary>
        /// This literal is matched exactly as written. Changing it to fit the neighbouring UNSIGNED
        /// keys without renaming the resource entry would make the getter return null.
        /// </summary>
        public static string GSDK_USIGNED64 {
            get {
                return ResourceManager.GetString("GSDK_USIGNED64", _resourceCulture);
            }
        }
        
        /// <summary>
        /// The GSDK_V1_ getters from here through GSDK_V1_VALUE share a prefix, but each resolves
        /// on its own. A culture that translates only some of them gives mixed-language text for
        /// the group.
        /// </summary>
        public static string GSDK_V1_BACKUP {
            get {
                return ResourceManager.GetString("GSDK_V1_BACKUP", _resourceCulture);
            }
        }
        
        /// <summary>
        /// The getter returns only the stored text. Baud rate values themselves are not read or
        /// converted here.
        /// </summary>
        public static string GSDK_V1_BAUD_RATE {
            get {
                return ResourceManager.GetString("GSDK_V1_BAUD_RATE", _resourceCulture);
            }
        }
        
        public static string GSDK_V1_DATA_EXCHANGE {
            get {
                return ResourceManager.GetString("GSDK_V1_DATA_EXCHANGE", _resourceCulture);
            }
        }
        
        public static string GSDK_V1_FAIL_SAFE {
            get {
                return ResourceManager.GetString("GSDK_V1_FAIL_SAFE", _resourceCulture);
            }
        }
        
        /// <summary>
        /// The lookup for this key does not depend on any other V1 entry. Editing GSDK_V1_HW_DEFECT
        /// in the resource file affects only this property.
        /// </summary>
        public static string GSDK_V1_HW_DEFECT {
            get {
                return ResourceManager.GetString("GSDK_V1_HW_DEFECT", _resourceCulture);
            }
        }
        
        public static string GSDK_V1_LAST_FUNCTION {
            get {
                return ResourceManager.GetString("GSDK_V1_LAST_FUNCTION", _resourceCulture);
            }
        }
        
        public static string GSDK_V1_OUTPUT_HOLD {
            get {
                return ResourceManager.GetString("GSDK_V1_OUTPUT_HOLD", _resourceCulture);
            }
        }
        
        public static string GSDK_V1_OWN_STATUS {
            get {
                return ResourceManager.GetString("GSDK_V1_OWN_STATUS", _resourceCulture);
            }
        }
        
        public static string GSDK_V1_PARTNER_STATUS {
            get {
                return ResourceManager.GetString("GSDK_V1_PARTNER_STATUS", _resourceCulture);
            }
        }
        
        public static string GSDK_V1_PRIMARY {
            get {
                return ResourceManager.GetString("GSDK_V1_PRIMARY", _resourceCulture);
            }
        }
        
        /// <summary>
        /// Entries with similar fragments, such as GSDK_PRM_FAULT and GSDK_V1_PRM_ACK, are separate
        /// keys. A shared fragment does not create any fallback between them.
        /// </summary>
        public static string GSDK_V1_PRM_ACK {
            get {
                return ResourceManager.GetString("GSDK_V1_PRM_ACK", _resourceCulture);
            }
        }
        
        public static string GSDK_V1_RED_STAT {
            get {
                return ResourceManager.GetString("GSDK_V1_RED_STAT", _resourceCulture);
            }
        }
        
        /// <summary>
        /// GSDK_V1_VALUE and GSDK_VALUE below are separate entries. Reading one never returns the
        /// text of the other, even if one of them is missing.
        /// </summary>
        public static string GSDK_V1_VALUE {
            get {
                return ResourceManager.GetString("GSDK_V1_VALUE", _resourceCulture);
            }
        }
        
        public static string GSDK_VALUE {
            get {
                return ResourceManager.GetString("GSDK_VALUE", _resourceCulture);
            }
        }
        
        public static string GSDK_VISIBLE_STRING {
            get {
                return ResourceManager.GetString("GSDK_VISIBLE_STRING", _resourceCulture);
            }
        }
        
        /// <summary>
        /// GSDK_WD_BASE_10MS and GSDK_WD_BASE_1MS are two keys. Any time base they describe is not
        /// computed here, and both getters return fixed text for the active culture.
        /// </summary>
        public static string GSDK_WD_BASE_10MS {
            get {
                return ResourceManager.GetString("GSDK_WD_BASE_10MS", _resourceCulture);
            }
        }
        
        public static string GSDK_WD_BASE_1MS {
            get {
                return ResourceManager.GetString("GSDK_WD_BASE_1MS", _resourceCulture);
            }
        }
        
        public static string GSDK_WD_ON {
            get {
                return ResourceManager.GetString("GSDK_WD_ON", _resourceCulture);
            }
        }
        
        /// <summary>
        /// GSDK_WORD and GSDK_WORDS are separate entries. The getters do not choose singular or
        /// plural, so the caller decides which property to read for a given count.
        /// </summary>
        public static string GSDK_WORD {
            get {
                return ResourceManager.GetString("GSDK_WORD", _resourceCulture);
            }
        }
        
        public static string GSDK_WORDS {
            get {
                return ResourceManager.GetString("GSDK_WORDS", _resourceCulture);
            }
        }
        
        /// <summary>
        /// From here the keys drop the GSDK_ prefix. The lookup rules are the same, with each
        /// literal matched as a whole key against the same ResourceManager.
        /// </summary>
        public static string HARDWARE_REVISION {
            get {
                return ResourceManager.GetString("HARDWARE_REVISION", _resourceCulture);
            }
        }
        
        /// <summary>
        /// HARDWARE_REVISION and HARDWARE_VERSION differ in one word. They resolve to different
        /// entries, and swapping the literals would swap the displayed texts with no error.
        /// </summary>
        public static string HARDWARE_VERSION {
            get {
                return ResourceManager.GetString("HARDWARE_VERSION", _resourceCulture);
            }
        }
        
        public static string IN_PROGRESS {
            get {
                return ResourceManager.GetString("IN_PROGRESS", _resourceCulture);
            }
        }
        
        /// <summary>
        /// The key is the lower-case literal it. With case-sensitive lookup, an entry named IT or
        /// It would not match, and the getter would return null.
        /// </summary>
        public static string it {
            get {
                return ResourceManager.GetString("it", _resourceCulture);
            }
        }
        
        public static string LAST {
            get {
                return ResourceManager.GetString("LAST", _resourceCulture);
            }
        }
        
        /// <summary>
        /// The LIC_ keys use mixed case after the prefix. The literal must keep that exact casing
        /// to match its entry.
        /// </summary>
        public static string LIC_BasicVersion {
            get {
                return ResourceManager.GetString("LIC_BasicVersion", _resourceCulture);
            }
        }
        
        /// <summary>
        /// This getter returns stored text only. No date is read, computed or formatted here, so
        /// any expiry value must be supplied by the caller.
        /// </summary>
        public static string LIC_ExpirationDate {
            get {
                return ResourceManager.GetString("LIC_ExpirationDate", _resourceCulture);
            }
        }
        
        public static string LICENSE_FULL_STRING {
            get {
                return ResourceManager.GetString("LICENSE_FULL_STRING", _resourceCulture);
            }
        }
        
        /// <summary>
        /// LICENSE_INFORMATION_STRING and LICENSE_INFORMATION_STRING1 are unrelated as far as
        /// GetString is concerned. The trailing digit is part of the second key and gives no
        /// fallback to the first.
        /// </summary>
        public static string LICENSE_INFORMATION_STRING {
            get {
                return ResourceManager.GetString("LICENSE_INFORMATION_STRING", _resourceCulture);
            }
        }
        
        public static string LICENSE_INFORMATION_STRING1 {
            get {
                return ResourceManager.GetString("LICENSE_INFORMATION_STRING1", _resourceCulture);
            }
        }
        
        public static string LicensedFeatures {
            get {
                return ResourceManager.GetString("LicensedFeatures", _resourceCulture);
            }
        }
        
        /// <summary>
        /// LoadingMsg and LoadingReportDataMsg are independent entries, and each read looks up only
        /// its own key in the current culture.
        /// </summary>
        public static string LoadingMsg {
            get {
                return ResourceManager.GetString("LoadingMsg", _resourceCulture);
            }
        }
        
        public static string LoadingReportDataMsg {
            get {
                return ResourceManager.GetString("LoadingReportDataMsg", _resourceCulture);
            }
        }
        
        /// <summary>
        /// The main-menu keys start here in PascalCase, unlike the upper-case GSDK_ keys. GetString
        /// takes each literal as it stands and does not convert naming styles.
        /// </summary>
        public static string MainLoadLastConfigFile {
            get {
                return ResourceManager.GetString("MainLoadLastConfigFile", _resourceCulture);
            }
        }
        
        /// <summary>
        /// The menu keys come in separate Txt and Tlt entries. Each getter reads one of them, so a
        /// translation that adds only the Txt entry leaves the matching Tlt getter on
        /// parent-culture or neutral text.
        /// </summary>
        public static string MainMnuEditBookmarksTlt {
            get {
                return ResourceManager.GetString("MainMnuEditBookmarksTlt", _resourceCulture);
            }
        }
        
        public static string MainMnuEditBookmarksTxt {
            get {
                return ResourceManager.GetString("MainMnuEditBookmarksTxt", _resourceCulture);
            }
        }
        
        /// <summary>
        /// The Copy, Cut and Paste entries each resolve on their own. Changing one of these strings
        /// in the resource file has no effect on the others.
        /// </summary>
        public static string MainMnuEditCopyTlt {
            get {
                return ResourceManager.GetString("MainMnuEditCopyTlt", _resourceCulture);
            }
        }
        
        public static string MainMnuEditCopyTxt {
            get {
                return ResourceManager.GetString("MainMnuEditCopyTxt", _resourceCulture);
            }
        }
        
        public static string MainMnuEditCutTlt {
            get {
                return ResourceManager.GetString("MainMnuEditCutTlt", _resourceCulture);
            }
        }
        
        public static string MainMnuEditCutTxt {
            get {
                return ResourceManager.GetString("MainMnuEditCutTxt", _resourceCulture);
            }
        }
        
        public static string MainMnuEditGoToTlt {
            get {
                return ResourceManager.GetString("MainMnuEditGoToTlt", _resourceCulture);
            }
        }
        
        public static string MainMnuEditGoToTxt {
            get {
                return ResourceManager.GetString("MainMnuEditGoToTxt", _resourceCulture);
            }
        }
        
        public static string MainMnuEditPasteTlt {
            get {
                return ResourceManager.GetString("MainMnuEditPasteTlt", _resourceCulture);
            }
        }
        
        public static string MainMnuEditPasteTxt {
            get {
                return ResourceManager.GetString("MainMnuEditPasteTxt", _resourceCulture);
            }
        }
        
        /// <summary>
        /// MainMnuEditSearchNextTlt and MainMnuEditSearchPreviousTlt, with their Txt partners, are
        /// four distinct keys. Swapping the literals between Next and Previous would show the wrong
        /// text and raise no error.
        /// </summary>
        public static string MainMnuEditSearchNextTlt {
            get {
                return ResourceManager.GetString("MainMnuEditSearchNextTlt", _resourceCulture);
            }
        }
        
        public static string MainMnuEditSearchNextTxt {
            get {
                return ResourceManager.GetString("MainMnuEditSearchNextTxt", _resourceCulture);
            }
        }
        
        public static string MainMnuEditSearchPreviousTlt {
            get {
                return ResourceManager.GetString("MainMnuEditSearchPreviousTlt", _resourceCulture);
            }
        }
        
        public static string MainMnuEditSearchPreviousTxt {
            get {
                return ResourceManager.GetString("MainMnuEditSearchPreviousTxt", _resourceCulture);
            }
        }
        
        public static string MainMnuEditSearchTlt {
            get {
                return ResourceManager.GetString("MainMnuEditSearchTlt", _resourceCulture);
            }
        }
        
        public static string MainMnuEditSearchTxt {
            get {
                return ResourceManager.GetString("MainMnuEditSearchTxt", _resourceCulture);
            }
        }
        
        /// <summary>
        /// This property reads a Txt key only. The text comes from the same lookup as every other
        /// property, with the same null result when the entry is absent.
        /// </summary>
        public static string MainMnuEditSelectAllTxt {
            get {
                return ResourceManager.GetString("MainMnuEditSelectAllTxt", _resourceCulture);
            }
        }
        
        public static string MainMnuEditTlt {
            get {
                return ResourceManager.GetString("MainMnuEditTlt", _resourceCulture);
            }
        }
        
        public static string MainMnuEditTxt {
            get {
                return ResourceManager.GetString("MainMnuEditTxt", _resourceCulture);
            }
        }
        
        /// <summary>
        /// The MainMnuFile keys that follow (cable, measurement, osc, quality log and record files)
        /// are looked up independently. No getter combines them into a submenu or list.
        /// </summary>
        public static string MainMnuFileCableFileTxt {
            get {
                return ResourceManager.GetString("MainMnuFileCableFileTxt", _resourceCulture);
            }
        }
        
        public static string MainMnuFileExitTlt {
            get {
                return ResourceManager.GetString("MainMnuFileExitTlt", _resourceCulture);
            }
        }
        
        public static string MainMnuFileExitTxt {
            get {
                return ResourceManager.GetString("MainMnuFileExitTxt", _resourceCulture);
            }
        }
        
        /// <summary>
        /// MainMnuFileGSDImportTlt and MainMnuFileGSDImportTxt are two entries, and each needs its
        /// own translation to appear in the target language.
        /// </summary>
        public static string MainMnuFileGSDImportTlt {
            get {
                return ResourceManager.GetString("MainMnuFileGSDImportTlt", _resourceCulture);
            }
        }
        
        public static string MainMnuFileGSDImportTxt {
            get {
                return ResourceManager.GetString("MainMnuFileGSDImportTxt", _resourceCulture);
            }
        }
        
        public static string MainMnuFileMeasurementFileTxt {
            get {
                return ResourceManager.GetString("MainMnuFileMeasurementFileTxt", _resourceCulture);
            }
        }
        
        public static string MainMnuFileOpenTlt {
            get {
                return ResourceManager.GetString("MainMnuFileOpenTlt", _resourceCulture);
            }
        }
        
        public static string MainMnuFileOpenTxt {
            get {
                return ResourceManager.GetString("MainMnuFileOpenTxt", _resourceCulture);
            }
        }
        
        public static string MainMnuFileOscFileTxt {
            get {
                return ResourceManager.GetString("MainMnuFileOscFileTxt", _resourceCulture);
            }
        }
        
        /// <summary>
        /// The PBT3 fragment in this key is matched as plain characters in the literal. It has no
        /// effect on the lookup beyond being part of the key name.
        /// </summary>
        public static string MainMnuFilePBT3ReportTlt {
            get {
                return ResourceManager.GetString("MainMnuFilePBT3ReportTlt", _resourceCulture);
            }
        }
        
        public static string MainMnuFilePBT3ReportTxt {
            get {
                return ResourceManager.GetString("MainMnuFilePBT3ReportTxt", _resourceCulture);
            }
        }
        
        public static string MainMnuFilePrintReportsTlt {
            get {
                return ResourceManager.GetString("MainMnuFilePrintReportsTlt", _resourceCulture);
            }
        }
        
        public static string MainMnuFilePrintReportsTxt {
            get {
                return ResourceManager.GetString("MainMnuFilePrintReportsTxt", _resourceCulture);
            }
        }
        
        public static string MainMnuFileQualityLogFileTxt {
            get {
                return ResourceManager.GetString("MainMnuFileQualityLogFileTxt", _resourceCulture);
            }
        }
        
        public static string MainMnuFileRecordFileTxt {
            get {
                return ResourceManager.GetString("MainMnuFileRecordFileTxt", _resourceCulture);
            }
        }
        
        public static string MainMnuFileTlt {
            get {
                return ResourceManager.GetString("MainMnuFileTlt", _resourceCulture);
            }
        }
        
        public static string MainMnuFileTxt {
            get {
                return ResourceManager.GetString("MainMnuFileTxt", _resourceCulture);
            }
        }
        
        /// <summary>
        /// The hardware-manuals entries come before the MainMnuHelp entries in this class, but
        /// property order has no effect on how any key resolves.
        /// </summary>
        public static string MainMnuHardwareManualsTlt {
            get {
                return ResourceManager.GetString("MainMnuHardwareManualsTlt", _resourceCulture);
            }
        }
        
        public static string MainMnuHardwareManualsTxt {
            get {
                return ResourceManager.GetString("MainMnuHardwareManualsTxt", _resourceCulture);
            }
        }
        
        public static string MainMnuHelpAboutTlt {
            get {
                return ResourceManager.GetString("MainMnuHelpAboutTlt", _resourceCulture);
            }
        }
        
        public static string MainMnuHelpAboutTxt {
            get {
                return ResourceManager.GetString("MainMnuHelpAboutTxt", _resourceCulture);
            }
        }
        
        /// <summary>
        /// MainMnuHelpContents, MainMnuHelpIndex and MainMnuHelpSearch each have a Txt and a Tlt
        /// key. Six separate lookups are needed to show all of them in one culture.
        /// </summary>
        public static string MainMnuHelpContentsTlt {
            get {
                return ResourceManager.GetString("MainMnuHelpContentsTlt", _resourceCulture);
            }
        }
        
        public static string MainMnuHelpContentsTxt {
            get {
                return ResourceManager.GetString("MainMnuHelpContentsTxt", _resourceCulture);
            }
        }
        
        public static string MainMnuHelpHardInfoTlt {
            get {
                return ResourceManager.GetString("MainMnuHelpHardInfoTlt", _resourceCulture);
            }
        }
        
        public static string MainMnuHelpHardInfoTxt {
            get {
                return ResourceManager.GetString("MainMnuHelpHardInfoTxt", _resourceCulture);
            }
        }
        
        public static string MainMnuHelpIndexTlt {
            get {
                return ResourceManager.GetString("MainMnuHelpIndexTlt", _resourceCulture);
            }
        }
        
        public static string MainMnuHelpIndexTxt {
            get {
                return ResourceManager.GetString("MainMnuHelpIndexTxt", _resourceCulture);
            }
        }
        
        /// <summary>
        /// MainMnuHelpSearchTlt is separate from MainMnuEditSearchTlt above. The two may hold
        /// different text even though both names contain Search.
        /// </summary>
        public static string MainMnuHelpSearchTlt {
            get {
                return ResourceManager.GetString("MainMnuHelpSearchTlt", _resourceCulture);
            }
        }
        
        public static string MainMnuHelpSearchTxt {
            get {
                return ResourceManager.GetString("MainMnuHelpSearchTxt", _resourceCulture);
            }
        }
        
        public static string MainMnuHelpTlt {
            get {
                return ResourceManager.GetString("MainMnuHelpTlt", _resourceCulture);
            }
        }
        
        public static string MainMnuHelpTxt {
            get {
                return ResourceManager.GetString("MainMnuHelpTxt", _resourceCulture);
            }
        }
        
        /// <summary>
        /// This getter reads a Txt key only. Like every other getter, it returns null if the entry
        /// is absent in all cultures in the fallback chain.
        /// </summary>
        public static string MainMnuMeasurementAvailableLogFilesTxt {
            get {
                return ResourceManager.GetString("MainMnuMeasurementAvailableLogFilesTxt", _resourceCulture);
            }
        }
        
        public static string MainMnuMeasurementBaudrateTlt {
            get {
                return ResourceManager.GetString("MainMnuMeasurementBaudrateTlt", _resourceCulture);
            }
        }
        
        public static string MainMnuMeasurementBaudrateTxt {
            get {
                return ResourceManager.GetString("MainMnuMeasurementBaudrateTxt", _resourceCulture);
            }
        }
        
        /// <summary>
        /// The FiveVolts keys (Applied, AutomaticMode and NotApplied, each with Txt and Tlt) are
        /// six independent entries. The getters return text only and do not read or apply any
        /// voltage state.
        /// </summary>
        public static string MainMnuMeasurementFiveVoltsAppliedTlt {
            get {
                return ResourceManager.GetString("MainMnuMeasurementFiveVoltsAppliedTlt", _resourceCulture);
            }
        }
        
        public static string MainMnuMeasurementFiveVoltsAppliedTxt {
            get {
                return ResourceManager.GetString("MainMnuMeasurementFiveVoltsAppliedTxt", _resourceCulture);
            }
        }
        
        public static string MainMnuMeasurementFiveVoltsAutomaticModeTlt {
            get {
                return ResourceManager.GetString("MainMnuMeasurementFiveVoltsAutomaticModeTlt", _resourceCulture);
            }
        }
        
        public static string MainMnuMeasurementFiveVoltsAutomaticModeTxt {
            get {
                return ResourceManager.GetString("MainMnuMeasurementFiveVoltsAutomaticModeTxt", _resourceCulture);
            }
        }
        
        public static string MainMnuMeasurementFiveVoltsNotAppliedTlt {
            get {
                return ResourceManager.GetString("MainMnuMeasurementFiveVoltsNotAppliedTlt", _resourceCulture);
            }
        }
        
        public static string MainMnuMeasurementFiveVoltsNotAppliedTxt {
            get {
                return ResourceManager.GetString("MainMnuMeasurementFiveVoltsNotAppliedTxt", _resourceCulture);
            }
        }
        
        /// <summary>
        /// MainMnuMeasurementLoadNetwork, LoadOsci and LoadTrend each map to their own key pair. A
        /// text edit for one load action never changes the others.
        /// </summary>
        public static string MainMnuMeasurementLoadNetworkTlt {
            get {
                return ResourceManager.GetString("MainMnuMeasurementLoadNetworkTlt", _resourceCulture);
            }
        }
        
        public static string MainMnuMeasurementLoadNetworkTxt {
            get {
                return ResourceManager.GetString("MainMnuMeasurementLoadNetworkTxt", _resourceCulture);
            }
        }
        
        public static string MainMnuMeasurementLoadOsciTlt {
            get {
                return ResourceManager.GetString("MainMnuMeasurementLoadOsciTlt", _resourceCulture);
            }
        }
        
        public static string MainMnuMeasurementLoadOsciTxt {
            get {
                return ResourceManager.GetString("MainMnuMeasurementLoadOsciTxt", _resourceCulture);
            }
        }
        
        public static string MainMnuMeasurementLoadTrendTlt {
            get {
                return ResourceManager.GetString("MainMnuMeasurementLoadTrendTlt", _resourceCulture);
            }
        }
        
        public static string MainMnuMeasurementLoadTrendTxt {
            get {
                return ResourceManager.GetString("MainMnuMeasurementLoadTrendTxt", _resourceCulture);
            }
        }
        
        public static string MainMnuMeasurementMastersimulatorTlt {
            get {
                return ResourceManager.GetString("MainMnuMeasurementMastersimulatorTlt", _resourceCulture);
            }
        }
        
        public static string MainMnuMeasurementMastersimulatorTxt {
            get {
                return ResourceManager.GetString("MainMnuMeasurementMastersimulatorTxt", _resourceCulture);
            }
        }
        
        public static string MainMnuMeasurementNewTestLocationTlt {
            get {
                return ResourceManager.GetString("MainMnuMeasurementNewTestLocationTlt", _resourceCulture);
            }
        }
        
        public static string MainMnuMeasurementNewTestLocationTxt {
            get {
                return ResourceManager.GetString("MainMnuMeasurementNewTestLocationTxt", _resourceCulture);
            }
        }
        
        /// <summary>
        /// PrintOsciState, SaveOsciState and ReportSettings each resolve on their own. Each read
        /// uses _resourceCulture as it is at that moment.
        /// </summary>
        public static string MainMnuMeasurementPrintOsciStateTlt {
            get {
                return ResourceManager.GetString("MainMnuMeasurementPrintOsciStateTlt", _resourceCulture);
            }
        }
        
        public static string MainMnuMeasurementPrintOsciStateTxt {
            get {
                return ResourceManager.GetString("MainMnuMeasurementPrintOsciStateTxt", _resourceCulture);
            }
        }
        
        public static string MainMnuMeasurementReportSettingsTlt {
            get {
                return ResourceManager.GetString("MainMnuMeasurementReportSettingsTlt", _resourceCulture);
            }
        }
        
        public static string MainMnuMeasurementReportSettingsTxt {
            get {
                return ResourceManager.GetString("MainMnuMeasurementReportSettingsTxt", _resourceCulture);
            }
        }
        
        public static string MainMnuMeasurementResetNetworkTlt {
            get {
                return ResourceManager.GetString("MainMnuMeasurementResetNetworkTlt", _resourceCulture);
            }
        }
        
        public static string MainMnuMeasurementResetNetworkTxt {
            get {
                return ResourceManager.GetString("MainMnuMeasurementResetNetworkTxt", _resourceCulture);
            }
        }
        
        /// <summary>
        /// This key is matched exactly as written, including the Netwrk fragment. It is a separate
        /// entry from MainMnuMeasurementSaveNetwrkStateTxt below.
        /// </summary>
        public static string MainMnuMeasurementSaveAsNetwrkStateTxt {
            get {
                return ResourceManager.GetString("MainMnuMeasurementSaveAsNetwrkStateTxt", _resourceCulture);
            }
        }
        
        public static string MainMnuMeasurementSaveNetwrkStateTlt {
            get {
                return ResourceManager.GetString("MainMnuMeasurementSaveNetwrkStateTlt", _resourceCulture);
            }
        }
        
        public static string MainMnuMeasurementSaveNetwrkStateTxt {
            get {
                return ResourceManager.GetString("MainMnuMeasurementSaveNetwrkStateTxt", _resourceCulture);
            }
        }
        
        public static string MainMnuMeasurementSaveOsciStateTlt {
            get {
                return ResourceManager.GetString("MainMnuMeasurementSaveOsciStateTlt", _resourceCulture);
            }
        }
        
        public static string MainMnuMeasurementSaveOsciStateTxt {
            get {
                return ResourceManager.GetString("MainMnuMeasurementSaveOsciStateTxt", _resourceCulture);
            }
        }
        
        public static string MainMnuMeasurementSaveTrendStateTlt {
            get {
                return ResourceManager.GetString("MainMnuMeasurementSaveTrendStateTlt", _resourceCulture);
            }
        }
        
        public static string MainMnuMeasurementSaveTrendStateTxt {
            get {
                return ResourceManager.GetString("MainMnuMeasurementSaveTrendStateTxt", _resourceCulture);
            }
        }
        
        /// <summary>
        /// ScanStations and SetPlugVoltage return text only. No scanning or voltage setting happens
        /// in these getters, which just look up their keys.
        /// </summary>
        public static string MainMnuMeasurementScanStationsTlt {
            get {
                return ResourceManager.GetString("MainMnuMeasurementScanStationsTlt", _resourceCulture);
            }
        }
        
        public static string MainMnuMeasurementScanStationsTxt {
            get {
                return ResourceManager.GetString("MainMnuMeasurementScanStationsTxt", _resourceCulture);
            }
        }
        
        public static string MainMnuMeasurementSetPlugVoltageTlt {
            get {
                return ResourceManager.GetString("MainMnuMeasurementSetPlugVoltageTlt", _resourceCulture);
            }
        }
        
        public static string MainMnuMeasurementSetPlugVoltageTxt {
            get {
                return ResourceManager.GetString("MainMnuMeasurementSetPlugVoltageTxt", _resourceCulture);
            }
        }
        
        public static string MainMnuMeasurementSettingsTlt {
            get {
                return ResourceManager.GetString("MainMnuMeasurementSettingsTlt", _resourceCulture);
            }
        }
        
        public static string MainMnuMeasurementSettingsTxt {
            get {
                return ResourceManager.GetString("MainMnuMeasurementSettingsTxt", _resourceCulture);
            }
        }
        
        /// <summary>
        /// MainMnuMeasurementShorttimeTlt and MainMnuMeasurementShorttimeTxt use the single word
        /// Shorttime in their literals, and that exact casing is what the case-sensitive match
        /// needs.
        /// </summary>
        public static string MainMnuMeasurementShorttimeTlt {
            get {
                return ResourceManager.GetString("MainMnuMeasurementShorttimeTlt", _resourceCulture);
            }
        }
        
        public static string MainMnuMeasurementShorttimeTxt {
            get {
                return ResourceManager.GetString("MainMnuMeasurementShorttimeTxt", _resourceCulture);
            }
        }
        
        /// <summary>
        /// The Start and Stop entries are four keys (Txt and Tlt for each). Each is read fresh, so
        /// after a culture change the next read of either returns the new language.
        /// </summary>
        public static string MainMnuMeasurementStartTlt {
            get {
                return ResourceManager.GetString("MainMnuMeasurementStartTlt", _resourceCulture);
            }
        }
        
        public static string MainMnuMeasurementStartTxt {
            get {
                return ResourceManager.GetString("MainMnuMeasurementStartTxt", _resourceCulture);
            }
        }
        
        public static string MainMnuMeasurementStopTlt {
            get {
                return ResourceManager.GetString("MainMnuMeasurementStopTlt", _resourceCulture);
            }
        }
        
        public static string MainMnuMeasurementStopTxt {
            get {
                return ResourceManager.GetString("MainMnuMeasurementStopTxt", _resourceCulture);
            }
        }
        
        /// <summary>
        /// MainMnuMeasurementTlt and MainMnuMeasurementTxt are the entries for the Measurement
        /// group as a whole, separate from its sub-entries, and they are looked up the same way.
        /// </summary>
        public static string MainMnuMeasurementTlt {
            get {
                return ResourceManager.GetString("MainMnuMeasurementTlt", _resourceCulture);
            }
        }
        
        public static string MainMnuMeasurementTxt {
            get {
                return ResourceManager.GetString("MainMnuMeasurementTxt", _resourceCulture);
            }
        }
        
        /// <summary>
        /// The last key follows the same rules as the rest: an exact-match literal, culture
        /// fallback, null when absent everywhere, and a new lookup on each read.
        /// </summary>
        public static string MainMnuProjectArchiveProjectTlt {
            get {
                return ResourceManager.GetString("MainMnuProjectArchiveProjectTlt", _resourceCulture);
            }
        }
    }
}
