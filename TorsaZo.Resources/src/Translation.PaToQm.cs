/*
 * Exposes localized text as static read-only string properties on the partial Translation class,
 * each getter passing one fixed key to ResourceManager.GetString together with the shared
 * _resourceCulture field. Nothing here caches a result. Every read performs a fresh lookup, so the
 * value _resourceCulture holds at the moment of the call decides which localized text comes back.
 * The getters take no arguments and do not depend on one another. Any order of reads is fine once
 * whatever sets up ResourceManager and _resourceCulture elsewhere in the class has run.
 */
namespace TorsaZo.Resources {
    public partial class Translation {
        
        /// <summary>
        /// The key literal matches the property name here and in every getter below. Only the
        /// literal decides which resource is read. Renaming the property alone leaves the lookup
        /// unchanged, but editing the literal needs a resource entry stored under exactly the new
        /// name.
        /// </summary>
        public static string PAConnectedMsg {
            get {
                return ResourceManager.GetString("PAConnectedMsg", _resourceCulture);
            }
        }
        
        /// <summary>
        /// This key is related to PAConnectedMsg only by naming. Each is an independent lookup, and
        /// nothing in this code keeps the two entries consistent, so a culture may localize one and
        /// not the other.
        /// </summary>
        public static string PADisconnectedMsg {
            get {
                return ResourceManager.GetString("PADisconnectedMsg", _resourceCulture);
            }
        }
        
        /// <summary>
        /// Whatever GetString yields for this key, including its result when no entry exists for
        /// the current culture, is returned unchanged. No default or substitute text is applied
        /// here.
        /// </summary>
        public static string PAMode {
            get {
                return ResourceManager.GetString("PAMode", _resourceCulture);
            }
        }
        
        /// <summary>
        /// This getter is a plain pass-through like its neighbours. Adding a sibling entry means
        /// adding both a resource entry and a getter with the same key literal.
        /// </summary>
        public static string PBInspektorDescription {
            get {
                return ResourceManager.GetString("PBInspektorDescription", _resourceCulture);
            }
        }
        
        public static string PBT3Description {
            get {
                return ResourceManager.GetString("PBT3Description", _resourceCulture);
            }
        }
        
        /// <summary>
        /// The result depends on _resourceCulture at the time of each read, so two reads separated
        /// by a culture change can return different text for this same key.
        /// </summary>
        public static string PBT3StartMasterSimulator {
            get {
                return ResourceManager.GetString("PBT3StartMasterSimulator", _resourceCulture);
            }
        }
        
        /// <summary>
        /// The four PDS keys starting here are fetched separately. If a caller selects one of them
        /// based on a condition, that choice is made outside these getters, which only map a name
        /// to its text.
        /// </summary>
        public static string PDSNewerReadonlyMsg {
            get {
                return ResourceManager.GetString("PDSNewerReadonlyMsg", _resourceCulture);
            }
        }
        
        public static string PDSNewVersionMsg {
            get {
                return ResourceManager.GetString("PDSNewVersionMsg", _resourceCulture);
            }
        }
        
        public static string PDSOldVersionMsg {
            get {
                return ResourceManager.GetString("PDSOldVersionMsg", _resourceCulture);
            }
        }
        
        /// <summary>
        /// The literal "PDSUnknowVersionMsg" is matched character for character against stored
        /// resource names, so it must keep exactly this spelling unless the stored entry is renamed
        /// with it.
        /// </summary>
        public static string PDSUnknowVersionMsg {
            get {
                return ResourceManager.GetString("PDSUnknowVersionMsg", _resourceCulture);
            }
        }
        
        /// <summary>
        /// Returns the entry stored under the key "pl". As with every getter here, the text comes
        /// from whatever culture _resourceCulture selects when the property is read.
        /// </summary>
        public static string pl {
            get {
                return ResourceManager.GetString("pl", _resourceCulture);
            }
        }
        
        /// <summary>
        /// The PlugVolt keys come in four variants, with On and Off each with and without Auto.
        /// Each variant is a separate key, so a change to one wording does not carry over to the
        /// others.
        /// </summary>
        public static string PlugVoltOffAutoTxt {
            get {
                return ResourceManager.GetString("PlugVoltOffAutoTxt", _resourceCulture);
            }
        }
        
        public static string PlugVoltOffTxt {
            get {
                return ResourceManager.GetString("PlugVoltOffTxt", _resourceCulture);
            }
        }
        
        /// <summary>
        /// This getter and PlugVoltOffAutoTxt above differ only in the key they pass. Swapping the
        /// literals would silently exchange the two texts, because nothing checks that a key
        /// matches its property name.
        /// </summary>
        public static string PlugVoltOnAutoTxt {
            get {
                return ResourceManager.GetString("PlugVoltOnAutoTxt", _resourceCulture);
            }
        }
        
        public static string PlugVoltOnTxt {
            get {
                return ResourceManager.GetString("PlugVoltOnTxt", _resourceCulture);
            }
        }
        
        /// <summary>
        /// The Prj entries from here on follow the same one-key-per-property pattern. Alphabetical
        /// placement in this file has no effect on lookup, so new entries can be inserted anywhere
        /// in the class.
        /// </summary>
        public static string PrjAddTxt {
            get {
                return ResourceManager.GetString("PrjAddTxt", _resourceCulture);
            }
        }
        
        /// <summary>
        /// The PrjArchive keys are independent entries. Reading several of them to fill one screen
        /// performs one GetString call per property on each access.
        /// </summary>
        public static string PrjArchiveDestinationTxt {
            get {
                return ResourceManager.GetString("PrjArchiveDestinationTxt", _resourceCulture);
            }
        }
        
        public static string PrjArchiveMsgArchiving {
            get {
                return ResourceManager.GetString("PrjArchiveMsgArchiving", _resourceCulture);
            }
        }
        
        /// <summary>
        /// Only the localized text stored under this key is returned. The getter itself holds and
        /// handles no credential data.
        /// </summary>
        public static string PrjArchivePasswordTxt {
            get {
                return ResourceManager.GetString("PrjArchivePasswordTxt", _resourceCulture);
            }
        }
        
        public static string PrjArchivePathTxt {
            get {
                return ResourceManager.GetString("PrjArchivePathTxt", _resourceCulture);
            }
        }
        
        public static string PrjArchiveTxt {
            get {
                return ResourceManager.GetString("PrjArchiveTxt", _resourceCulture);
            }
        }
        
        public static string PrjArchiveZipFileTxt {
            get {
                return ResourceManager.GetString("PrjArchiveZipFileTxt", _resourceCulture);
            }
        }
        
        public static string PrjBrowsePathTlt {
            get {
                return ResourceManager.GetString("PrjBrowsePathTlt", _resourceCulture);
            }
        }
        
        public static string PrjDescriptionTxt {
            get {
                return ResourceManager.GetString("PrjDescriptionTxt", _resourceCulture);
            }
        }
        
        public static string PrjEditPropertiesTxt {
            get {
                return ResourceManager.GetString("PrjEditPropertiesTxt", _resourceCulture);
            }
        }
        
        /// <summary>
        /// This getter returns the stored text as it is. If that text carries placeholders, filling
        /// them in happens in the caller, not here.
        /// </summary>
        public static string PrjExistInFolderTxt {
            get {
                return ResourceManager.GetString("PrjExistInFolderTxt", _resourceCulture);
            }
        }
        
        public static string PrjFolderErrorTxt {
            get {
                return ResourceManager.GetString("PrjFolderErrorTxt", _resourceCulture);
            }
        }
        
        public static string PrjHITxt {
            get {
                return ResourceManager.GetString("PrjHITxt", _resourceCulture);
            }
        }
        
        /// <summary>
        /// The text comes back unchanged from the resource lookup. Any character checking that a
        /// caller pairs with this text is not performed by the getter.
        /// </summary>
        public static string PrjIllegalCharsTxt {
            get {
                return ResourceManager.GetString("PrjIllegalCharsTxt", _resourceCulture);
            }
        }
        
        public static string PrjInfoTxt {
            get {
                return ResourceManager.GetString("PrjInfoTxt", _resourceCulture);
            }
        }
        
        public static string PrjInvalidPassword {
            get {
                return ResourceManager.GetString("PrjInvalidPassword", _resourceCulture);
            }
        }
        
        public static string PrjInvalidZipTxt {
            get {
                return ResourceManager.GetString("PrjInvalidZipTxt", _resourceCulture);
            }
        }
        
        public static string PrjLocationTxt {
            get {
                return ResourceManager.GetString("PrjLocationTxt", _resourceCulture);
            }
        }
        
        /// <summary>
        /// This property returns a string from the resources, not a numeric limit. No limit is
        /// computed or enforced by this getter.
        /// </summary>
        public static string PrjMaxFileNameLimit {
            get {
                return ResourceManager.GetString("PrjMaxFileNameLimit", _resourceCulture);
            }
        }
        
        public static string PrjMsgArchivingProj {
            get {
                return ResourceManager.GetString("PrjMsgArchivingProj", _resourceCulture);
            }
        }
        
        /// <summary>
        /// PrjMsgNameDuplicateErr and PrjMsgNameErr below are separate keys. Localizing one does
        /// not supply the other, and each falls back on its own.
        /// </summary>
        public static string PrjMsgNameDuplicateErr {
            get {
                return ResourceManager.GetString("PrjMsgNameDuplicateErr", _resourceCulture);
            }
        }
        
        public static string PrjMsgNameErr {
            get {
                return ResourceManager.GetString("PrjMsgNameErr", _resourceCulture);
            }
        }
        
        /// <summary>
        /// Like every getter here, this has no side effects of its own. It only retrieves the text
        /// for the key, with no prompt and no file access.
        /// </summary>
        public static string PrjMsgOverwriteArchive {
            get {
                return ResourceManager.GetString("PrjMsgOverwriteArchive", _resourceCulture);
            }
        }
        
        public static string PrjMsgPathErr {
            get {
                return ResourceManager.GetString("PrjMsgPathErr", _resourceCulture);
            }
        }
        
        public static string PrjNameTxt {
            get {
                return ResourceManager.GetString("PrjNameTxt", _resourceCulture);
            }
        }
        
        /// <summary>
        /// PrjPathTxt and PrjProjectPathTxt further down are different keys despite similar names,
        /// and may hold different text for the same culture.
        /// </summary>
        public static string PrjPathTxt {
            get {
                return ResourceManager.GetString("PrjPathTxt", _resourceCulture);
            }
        }
        
        public static string PrjProjectNameTxt {
            get {
                return ResourceManager.GetString("PrjProjectNameTxt", _resourceCulture);
            }
        }
        
        public static string PrjProjectPathTxt {
            get {
                return ResourceManager.GetString("PrjProjectPathTxt", _resourceCulture);
            }
        }
        
        /// <summary>
        /// The PrjRestore keys parallel the PrjArchive ones above in naming only. Nothing here ties
        /// their texts together or checks that both sets exist for a culture.
        /// </summary>
        public static string PrjRestoreDeleteZipTxt {
            get {
                return ResourceManager.GetString("PrjRestoreDeleteZipTxt", _resourceCulture);
            }
        }
        
        public static string PrjRestoreDestinationTxt {
            get {
                return ResourceManager.GetString("PrjRestoreDestinationTxt", _resourceCulture);
            }
        }
        
        public static string PrjRestorePasswordTxt {
            get {
                return ResourceManager.GetString("PrjRestorePasswordTxt", _resourceCulture);
            }
        }
        
        public static string PrjRestorePathTxt {
            get {
                return ResourceManager.GetString("PrjRestorePathTxt", _resourceCulture);
            }
        }
        
        public static string PrjRestoreTxt {
            get {
                return ResourceManager.GetString("PrjRestoreTxt", _resourceCulture);
            }
        }
        
        /// <summary>
        /// The PrjTab entries starting here share one prefix, but each is looked up by its full
        /// literal. The shared prefix has no meaning to GetString.
        /// </summary>
        public static string PrjTabAddFolderFrmTxt {
            get {
                return ResourceManager.GetString("PrjTabAddFolderFrmTxt", _resourceCulture);
            }
        }
        
        public static string PrjTabCablesNodeTxt {
            get {
                return ResourceManager.GetString("PrjTabCablesNodeTxt", _resourceCulture);
            }
        }
        
        public static string PrjTabCaption {
            get {
                return ResourceManager.GetString("PrjTabCaption", _resourceCulture);
            }
        }
        
        /// <summary>
        /// Most PrjTabContex entries come in pairs sharing a stem and ending in Tlt or Txt, such as
        /// PrjTabContexAddFilterTlt and PrjTabContexAddFilterTxt. Each half is a separate key, so a
        /// new pair needs two resource entries and two getters.
        /// </summary>
        public static string PrjTabContexAddFilterTlt {
            get {
                return ResourceManager.GetString("PrjTabContexAddFilterTlt", _resourceCulture);
            }
        }
        
        public static string PrjTabContexAddFilterTxt {
            get {
                return ResourceManager.GetString("PrjTabContexAddFilterTxt", _resourceCulture);
            }
        }
        
        /// <summary>
        /// These two keys extend the PrjTabContexAddNetwork stem with DefaultCopy. The stem is only
        /// part of a longer literal, so PrjTabContexAddNetworkTlt and this key never interfere.
        /// </summary>
        public static string PrjTabContexAddNetworkDefaultCopyTlt {
            get {
                return ResourceManager.GetString("PrjTabContexAddNetworkDefaultCopyTlt", _resourceCulture);
            }
        }
        
        public static string PrjTabContexAddNetworkDefaultCopyTxt {
            get {
                return ResourceManager.GetString("PrjTabContexAddNetworkDefaultCopyTxt", _resourceCulture);
            }
        }
        
        public static string PrjTabContexAddNetworkTlt {
            get {
                return ResourceManager.GetString("PrjTabContexAddNetworkTlt", _resourceCulture);
            }
        }
        
        public static string PrjTabContexAddNetworkTxt {
            get {
                return ResourceManager.GetString("PrjTabContexAddNetworkTxt", _resourceCulture);
            }
        }
        
        public static string PrjTabContexAddProjectTlt {
            get {
                return ResourceManager.GetString("PrjTabContexAddProjectTlt", _resourceCulture);
            }
        }
        
        public static string PrjTabContexAddProjectTxt {
            get {
                return ResourceManager.GetString("PrjTabContexAddProjectTxt", _resourceCulture);
            }
        }
        
        public static string PrjTabContexAddSearchTlt {
            get {
                return ResourceManager.GetString("PrjTabContexAddSearchTlt", _resourceCulture);
            }
        }
        
        public static string PrjTabContexAddSearchTxt {
            get {
                return ResourceManager.GetString("PrjTabContexAddSearchTxt", _resourceCulture);
            }
        }
        
        public static string PrjTabContexAddTriggerTlt {
            get {
                return ResourceManager.GetString("PrjTabContexAddTriggerTlt", _resourceCulture);
            }
        }
        
        public static string PrjTabContexAddTriggerTxt {
            get {
                return ResourceManager.GetString("PrjTabContexAddTriggerTxt", _resourceCulture);
            }
        }
        
        public static string PrjTabContexArchiveProjectTlt {
            get {
                return ResourceManager.GetString("PrjTabContexArchiveProjectTlt", _resourceCulture);
            }
        }
        
        public static string PrjTabContexArchiveProjectTxt {
            get {
                return ResourceManager.GetString("PrjTabContexArchiveProjectTxt", _resourceCulture);
            }
        }
        
        public static string PrjTabContexClearNetworkTlt {
            get {
                return ResourceManager.GetString("PrjTabContexClearNetworkTlt", _resourceCulture);
            }
        }
        
        public static string PrjTabContexClearNetworkTxt {
            get {
                return ResourceManager.GetString("PrjTabContexClearNetworkTxt", _resourceCulture);
            }
        }
        
        /// <summary>
        /// This Txt key is read on its own, with no companion Tlt getter beside it, unlike the
        /// paired entries around it.
        /// </summary>
        public static string PrjTabContexCloseProjectTxt {
            get {
                return ResourceManager.GetString("PrjTabContexCloseProjectTxt", _resourceCulture);
            }
        }
        
        public static string PrjTabContexDeleteFileTlt {
            get {
                return ResourceManager.GetString("PrjTabContexDeleteFileTlt", _resourceCulture);
            }
        }
        
        public static string PrjTabContexDeleteFileTxt {
            get {
                return ResourceManager.GetString("PrjTabContexDeleteFileTxt", _resourceCulture);
            }
        }
        
        public static string PrjTabContexDeleteFolderTlt {
            get {
                return ResourceManager.GetString("PrjTabContexDeleteFolderTlt", _resourceCulture);
            }
        }
        
        public static string PrjTabContexDeleteFolderTxt {
            get {
                return ResourceManager.GetString("PrjTabContexDeleteFolderTxt", _resourceCulture);
            }
        }
        
        public static string PrjTabContexDeleteNetworkTlt {
            get {
                return ResourceManager.GetString("PrjTabContexDeleteNetworkTlt", _resourceCulture);
            }
        }
        
        public static string PrjTabContexDeleteNetworkTxt {
            get {
                return ResourceManager.GetString("PrjTabContexDeleteNetworkTxt", _resourceCulture);
            }
        }
        
        public static string PrjTabContexDeleteProjectTlt {
            get {
                return ResourceManager.GetString("PrjTabContexDeleteProjectTlt", _resourceCulture);
            }
        }
        
        public static string PrjTabContexDeleteProjectTxt {
            get {
                return ResourceManager.GetString("PrjTabContexDeleteProjectTxt", _resourceCulture);
            }
        }
        
        public static string PrjTabContexEditFilterTlt {
            get {
                return ResourceManager.GetString("PrjTabContexEditFilterTlt", _resourceCulture);
            }
        }
        
        public static string PrjTabContexEditFilterTxt {
            get {
                return ResourceManager.GetString("PrjTabContexEditFilterTxt", _resourceCulture);
            }
        }
        
        /// <summary>
        /// PrjTabContexEditNetworkStruct and PrjTabContexEditNetwork just below are distinct stems.
        /// Their four keys resolve independently even though one name begins with the other.
        /// </summary>
        public static string PrjTabContexEditNetworkStructTlt {
            get {
                return ResourceManager.GetString("PrjTabContexEditNetworkStructTlt", _resourceCulture);
            }
        }
        
        public static string PrjTabContexEditNetworkStructTxt {
            get {
                return ResourceManager.GetString("PrjTabContexEditNetworkStructTxt", _resourceCulture);
            }
        }
        
        public static string PrjTabContexEditNetworkTlt {
            get {
                return ResourceManager.GetString("PrjTabContexEditNetworkTlt", _resourceCulture);
            }
        }
        
        public static string PrjTabContexEditNetworkTxt {
            get {
                return ResourceManager.GetString("PrjTabContexEditNetworkTxt", _resourceCulture);
            }
        }
        
        public static string PrjTabContexEditProjectTlt {
            get {
                return ResourceManager.GetString("PrjTabContexEditProjectTlt", _resourceCulture);
            }
        }
        
        public static string PrjTabContexEditProjectTxt {
            get {
                return ResourceManager.GetString("PrjTabContexEditProjectTxt", _resourceCulture);
            }
        }
        
        public static string PrjTabContexEditSearchTlt {
            get {
                return ResourceManager.GetString("PrjTabContexEditSearchTlt", _resourceCulture);
            }
        }
        
        public static string PrjTabContexEditSearchTxt {
            get {
                return ResourceManager.GetString("PrjTabContexEditSearchTxt", _resourceCulture);
            }
        }
        
        public static string PrjTabContexEditTriggerTlt {
            get {
                return ResourceManager.GetString("PrjTabContexEditTriggerTlt", _resourceCulture);
            }
        }
        
        public static string PrjTabContexEditTriggerTxt {
            get {
                return ResourceManager.GetString("PrjTabContexEditTriggerTxt", _resourceCulture);
            }
        }
        
        /// <summary>
        /// This key follows the same Tlt/Txt pattern. The GSD part is copied into the literal as it
        /// stands, with the letter case used in the stored name.
        /// </summary>
        public static string PrjTabContexImportGSDTlt {
            get {
                return ResourceManager.GetString("PrjTabContexImportGSDTlt", _resourceCulture);
            }
        }
        
        public static string PrjTabContexImportGSDTxt {
            get {
                return ResourceManager.GetString("PrjTabContexImportGSDTxt", _resourceCulture);
            }
        }
        
        /// <summary>
        /// The Netwk entries from here to PrjTabContexNetwkSwitchMeasurementTxt form three Tlt/Txt
        /// pairs. Each of the six strings needs its own resource entry per culture.
        /// </summary>
        public static string PrjTabContexNetwkDownloadTlt {
            get {
                return ResourceManager.GetString("PrjTabContexNetwkDownloadTlt", _resourceCulture);
            }
        }
        
        public static string PrjTabContexNetwkDownloadTxt {
            get {
                return ResourceManager.GetString("PrjTabContexNetwkDownloadTxt", _resourceCulture);
            }
        }
        
        public static string PrjTabContexNetwkStartMeasurementTlt {
            get {
                return ResourceManager.GetString("PrjTabContexNetwkStartMeasurementTlt", _resourceCulture);
            }
        }
        
        public static string PrjTabContexNetwkStartMeasurementTxt {
            get {
                return ResourceManager.GetString("PrjTabContexNetwkStartMeasurementTxt", _resourceCulture);
            }
        }
        
        public static string PrjTabContexNetwkStopMeasurementTlt {
            get {
                return ResourceManager.GetString("PrjTabContexNetwkStopMeasurementTlt", _resourceCulture);
            }
        }
        
        public static string PrjTabContexNetwkStopMeasurementTxt {
            get {
                return ResourceManager.GetString("PrjTabContexNetwkStopMeasurementTxt", _resourceCulture);
            }
        }
        
        public static string PrjTabContexNetwkSwitchMeasurementTlt {
            get {
                return ResourceManager.GetString("PrjTabContexNetwkSwitchMeasurementTlt", _resourceCulture);
            }
        }
        
        public static string PrjTabContexNetwkSwitchMeasurementTxt {
            get {
                return ResourceManager.GetString("PrjTabContexNetwkSwitchMeasurementTxt", _resourceCulture);
            }
        }
        
        public static string PrjTabContexOpenProjectTlt {
            get {
                return ResourceManager.GetString("PrjTabContexOpenProjectTlt", _resourceCulture);
            }
        }
        
        public static string PrjTabContexOpenProjectTxt {
            get {
                return ResourceManager.GetString("PrjTabContexOpenProjectTxt", _resourceCulture);
            }
        }
        
        public static string PrjTabContexPrintReportsTlt {
            get {
                return ResourceManager.GetString("PrjTabContexPrintReportsTlt", _resourceCulture);
            }
        }
        
        public static string PrjTabContexPrintReportsTxt {
            get {
                return ResourceManager.GetString("PrjTabContexPrintReportsTxt", _resourceCulture);
            }
        }
        
        public static string PrjTabContexRestoreProjectTlt {
            get {
                return ResourceManager.GetString("PrjTabContexRestoreProjectTlt", _resourceCulture);
            }
        }
        
        public static string PrjTabContexRestoreProjectTxt {
            get {
                return ResourceManager.GetString("PrjTabContexRestoreProjectTxt", _resourceCulture);
            }
        }
        
        /// <summary>
        /// These keys use the stem PrjTabContext, with a final t, unlike the PrjTabContex keys
        /// above. Because lookup is by exact string, the two spellings name different resources.
        /// Changing one spelling without the other would stop the affected entries from resolving.
        /// </summary>
        public static string PrjTabContextApplyDisplayFilterTlt {
            get {
                return ResourceManager.GetString("PrjTabContextApplyDisplayFilterTlt", _resourceCulture);
            }
        }
        
        public static string PrjTabContextApplyDisplayFilterTxt {
            get {
                return ResourceManager.GetString("PrjTabContextApplyDisplayFilterTxt", _resourceCulture);
            }
        }
        
        public static string PrjTabContextApplyRecFilterTlt {
            get {
                return ResourceManager.GetString("PrjTabContextApplyRecFilterTlt", _resourceCulture);
            }
        }
        
        public static string PrjTabContextApplyRecFilterTxt {
            get {
                return ResourceManager.GetString("PrjTabContextApplyRecFilterTxt", _resourceCulture);
            }
        }
        
        public static string PrjTabContextApplyStartTriggerTlt {
            get {
                return ResourceManager.GetString("PrjTabContextApplyStartTriggerTlt", _resourceCulture);
            }
        }
        
        public static string PrjTabContextApplyStartTriggerTxt {
            get {
                return ResourceManager.GetString("PrjTabContextApplyStartTriggerTxt", _resourceCulture);
            }
        }
        
        public static string PrjTabContextApplyStopTriggerTlt {
            get {
                return ResourceManager.GetString("PrjTabContextApplyStopTriggerTlt", _resourceCulture);
            }
        }
        
        public static string PrjTabContextApplyStopTriggerTxt {
            get {
                return ResourceManager.GetString("PrjTabContextApplyStopTriggerTxt", _resourceCulture);
            }
        }
        
        /// <summary>
        /// PrjTabContextCollapseFull and PrjTabContextExpandFull below are independent pairs.
        /// Nothing here requires that both are present for a culture.
        /// </summary>
        public static string PrjTabContextCollapseFullTlt {
            get {
                return ResourceManager.GetString("PrjTabContextCollapseFullTlt", _resourceCulture);
            }
        }
        
        public static string PrjTabContextCollapseFullTxt {
            get {
                return ResourceManager.GetString("PrjTabContextCollapseFullTxt", _resourceCulture);
            }
        }
        
        public static string PrjTabContextExpandFullTlt {
            get {
                return ResourceManager.GetString("PrjTabContextExpandFullTlt", _resourceCulture);
            }
        }
        
        public static string PrjTabContextExpandFullTxt {
            get {
                return ResourceManager.GetString("PrjTabContextExpandFullTxt", _resourceCulture);
            }
        }
        
        public static string PrjTabContexUseSearchTlt {
            get {
                return ResourceManager.GetString("PrjTabContexUseSearchTlt", _resourceCulture);
            }
        }
        
        public static string PrjTabContexUseSearchTxt {
            get {
                return ResourceManager.GetString("PrjTabContexUseSearchTxt", _resourceCulture);
            }
        }
        
        /// <summary>
        /// PrjTabFilesLimitReachedMsg and PrjTabFilesNumberLimitMsg below return text only. No file
        /// count is checked or compared by either getter.
        /// </summary>
        public static string PrjTabFilesLimitReachedMsg {
            get {
                return ResourceManager.GetString("PrjTabFilesLimitReachedMsg", _resourceCulture);
            }
        }
        
        public static string PrjTabFilesNumberLimitMsg {
            get {
                return ResourceManager.GetString("PrjTabFilesNumberLimitMsg", _resourceCulture);
            }
        }
        
        /// <summary>
        /// The getters ending in NodeTxt in this region each return one caption string. They add no
        /// tree nodes and keep no state; they only look up text.
        /// </summary>
        public static string PrjTabFiltersNodeTxt {
            get {
                return ResourceManager.GetString("PrjTabFiltersNodeTxt", _resourceCulture);
            }
        }
        
        public static string PrjTabFolderNameLbl {
            get {
                return ResourceManager.GetString("PrjTabFolderNameLbl", _resourceCulture);
            }
        }
        
        public static string PrjTabGsdNodeTxt {
            get {
                return ResourceManager.GetString("PrjTabGsdNodeTxt", _resourceCulture);
            }
        }
        
        public static string PrjTabHugeFilesAmountMsg {
            get {
                return ResourceManager.GetString("PrjTabHugeFilesAmountMsg", _resourceCulture);
            }
        }
        
        public static string PrjTabLogsNodeTxt {
            get {
                return ResourceManager.GetString("PrjTabLogsNodeTxt", _resourceCulture);
            }
        }
        
        /// <summary>
        /// The PrjTabMsg entries largely pair a Caption key with a Txt key. Each is fetched
        /// separately, so a caller that shows both makes two lookups and may get the two halves
        /// from different fallback levels.
        /// </summary>
        public static string PrjTabMsgClearNetworkCaption {
            get {
                return ResourceManager.GetString("PrjTabMsgClearNetworkCaption", _resourceCulture);
            }
        }
        
        public static string PrjTabMsgClearNetworkTxt {
            get {
                return ResourceManager.GetString("PrjTabMsgClearNetworkTxt", _resourceCulture);
            }
        }
        
        /// <summary>
        /// This key and PrjTabMsgClearNetworkTxt above are separate entries. The getter only
        /// returns text, and the choice between them is made by callers, not here.
        /// </summary>
        public static string PrjTabMsgClearNetworkWithOpenFilesTxt {
            get {
                return ResourceManager.GetString("PrjTabMsgClearNetworkWithOpenFilesTxt", _resourceCulture);
            }
        }
        
        public static string PrjTabMsgCloseProjCaption {
            get {
                return ResourceManager.GetString("PrjTabMsgCloseProjCaption", _resourceCulture);
            }
        }
        
        public static string PrjTabMsgCloseProjTxt {
            get {
                return ResourceManager.GetString("PrjTabMsgCloseProjTxt", _resourceCulture);
            }
        }
        
        public static string PrjTabMsgDeleteFileCaption {
            get {
                return ResourceManager.GetString("PrjTabMsgDeleteFileCaption", _resourceCulture);
            }
        }
        
        public static string PrjTabMsgDeleteFileTxt {
            get {
                return ResourceManager.GetString("PrjTabMsgDeleteFileTxt", _resourceCulture);
            }
        }
        
        /// <summary>
        /// This key sits beside PrjTabMsgDeleteFileTxt as a separate resource. Editing one text
        /// leaves the other as it was.
        /// </summary>
        public static string PrjTabMsgDeleteFileWithViewersTxt {
            get {
                return ResourceManager.GetString("PrjTabMsgDeleteFileWithViewersTxt", _resourceCulture);
            }
        }
        
        public static string PrjTabMsgDeleteFolderCaption {
            get {
                return ResourceManager.GetString("PrjTabMsgDeleteFolderCaption", _resourceCulture);
            }
        }
        
        public static string PrjTabMsgDeleteFolderTxt {
            get {
                return ResourceManager.GetString("PrjTabMsgDeleteFolderTxt", _resourceCulture);
            }
        }
        
        public static string PrjTabMsgDeleteNetworkCaption {
            get {
                return ResourceManager.GetString("PrjTabMsgDeleteNetworkCaption", _resourceCulture);
            }
        }
        
        public static string PrjTabMsgDeleteNetworkTxt {
            get {
                return ResourceManager.GetString("PrjTabMsgDeleteNetworkTxt", _resourceCulture);
            }
        }
        
        public static string PrjTabMsgDeleteProjectCaption {
            get {
                return ResourceManager.GetString("PrjTabMsgDeleteProjectCaption", _resourceCulture);
            }
        }
        
        public static string PrjTabMsgDeleteProjectTxt {
            get {
                return ResourceManager.GetString("PrjTabMsgDeleteProjectTxt", _resourceCulture);
            }
        }
        
        /// <summary>
        /// The getter returns whatever text is stored under this key. It does not catch, build or
        /// wrap any exception, despite the Ex in the name.
        /// </summary>
        public static string PrjTabMsgDeleteProjEx {
            get {
                return ResourceManager.GetString("PrjTabMsgDeleteProjEx", _resourceCulture);
            }
        }
        
        /// <summary>
        /// PrjTabMsgExistProject, PrjTabMsgExistProjectInList and PrjTabMsgExistProjectName share a
        /// leading stem but are three exact-match keys, so none of them can be fetched through
        /// another.
        /// </summary>
        public static string PrjTabMsgExistProject {
            get {
                return ResourceManager.GetString("PrjTabMsgExistProject", _resourceCulture);
            }
        }
        
        public static string PrjTabMsgExistProjectInList {
            get {
                return ResourceManager.GetString("PrjTabMsgExistProjectInList", _resourceCulture);
            }
        }
        
        public static string PrjTabMsgExistProjectName {
            get {
                return ResourceManager.GetString("PrjTabMsgExistProjectName", _resourceCulture);
            }
        }
        
        public static string PrjTabMsgGSDAlreadyExists {
            get {
                return ResourceManager.GetString("PrjTabMsgGSDAlreadyExists", _resourceCulture);
            }
        }
        
        public static string PrjTabMsgGSDImport {
            get {
                return ResourceManager.GetString("PrjTabMsgGSDImport", _resourceCulture);
            }
        }
        
        public static string PrjTabMsgGSDInvalidFolder {
            get {
                return ResourceManager.GetString("PrjTabMsgGSDInvalidFolder", _resourceCulture);
            }
        }
        
        public static string PrjTabMsgWrongPNO {
            get {
                return ResourceManager.GetString("PrjTabMsgWrongPNO", _resourceCulture);
            }
        }
        
        /// <summary>
        /// The PrjTabOfd entries return filter and title strings exactly as stored. The getter
        /// applies no parsing or validation, so the stored text must already be in the form its
        /// consumer expects.
        /// </summary>
        public static string PrjTabOfdImportGSDFilter {
            get {
                return ResourceManager.GetString("PrjTabOfdImportGSDFilter", _resourceCulture);
            }
        }
        
        public static string PrjTabOfdImportGSDTitle {
            get {
                return ResourceManager.GetString("PrjTabOfdImportGSDTitle", _resourceCulture);
            }
        }
        
        public static string PrjTabOfdOpenCableFilter {
            get {
                return ResourceManager.GetString("PrjTabOfdOpenCableFilter", _resourceCulture);
            }
        }
        
        public static string PrjTabOfdOpenMeasurementFilter {
            get {
                return ResourceManager.GetString("PrjTabOfdOpenMeasurementFilter", _resourceCulture);
            }
        }
        
        public static string PrjTabOfdOpenOscFilter {
            get {
                return ResourceManager.GetString("PrjTabOfdOpenOscFilter", _resourceCulture);
            }
        }
        
        public static string PrjTabOfdOpenProjectFilter {
            get {
                return ResourceManager.GetString("PrjTabOfdOpenProjectFilter", _resourceCulture);
            }
        }
        
        public static string PrjTabOfdOpenProjectTitle {
            get {
                return ResourceManager.GetString("PrjTabOfdOpenProjectTitle", _resourceCulture);
            }
        }
        
        public static string PrjTabOfdOpenQualityLogFilter {
            get {
                return ResourceManager.GetString("PrjTabOfdOpenQualityLogFilter", _resourceCulture);
            }
        }
        
        public static string PrjTabOfdOpenRecordFilter {
            get {
                return ResourceManager.GetString("PrjTabOfdOpenRecordFilter", _resourceCulture);
            }
        }
        
        /// <summary>
        /// The key literal "PrjTabOsciloscopesNodeTxt" is matched exactly, so the stored resource
        /// name must carry this same spelling.
        /// </summary>
        public static string PrjTabOsciloscopesNodeTxt {
            get {
                return ResourceManager.GetString("PrjTabOsciloscopesNodeTxt", _resourceCulture);
            }
        }
        
        public static string PrjTabProjectsNodeTxt {
            get {
                return ResourceManager.GetString("PrjTabProjectsNodeTxt", _resourceCulture);
            }
        }
        
        public static string PrjTabRecordsNodeTxt {
            get {
                return ResourceManager.GetString("PrjTabRecordsNodeTxt", _resourceCulture);
            }
        }
        
        public static string PrjTabReportsNodeTxt {
            get {
                return ResourceManager.GetString("PrjTabReportsNodeTxt", _resourceCulture);
            }
        }
        
        public static string PrjTabSearchesNodeTxt {
            get {
                return ResourceManager.GetString("PrjTabSearchesNodeTxt", _resourceCulture);
            }
        }
        
        public static string PrjTabSettingsNodeTxt {
            get {
                return ResourceManager.GetString("PrjTabSettingsNodeTxt", _resourceCulture);
            }
        }
        
        /// <summary>
        /// This is retrieved per call like every other getter. Changing _resourceCulture between
        /// reads changes which version of this text comes back.
        /// </summary>
        public static string PrjTabSkipLoadingFilesMsg {
            get {
                return ResourceManager.GetString("PrjTabSkipLoadingFilesMsg", _resourceCulture);
            }
        }
        
        public static string PrjTabSnapshotsNodeTxt {
            get {
                return ResourceManager.GetString("PrjTabSnapshotsNodeTxt", _resourceCulture);
            }
        }
        
        public static string PrjTabTrendsNodeTxt {
            get {
                return ResourceManager.GetString("PrjTabTrendsNodeTxt", _resourceCulture);
            }
        }
        
        public static string PrjTabTriggersNodeTxt {
            get {
                return ResourceManager.GetString("PrjTabTriggersNodeTxt", _resourceCulture);
            }
        }
        
        /// <summary>
        /// The PrjWindows entries cover button texts, two column headers and a caption, each under
        /// its own key. Column headers read through PrjWindowsLvColName and PrjWindowsLvColPath are
        /// independent lookups.
        /// </summary>
        public static string PrjWindowsBtnActivateTxt {
            get {
                return ResourceManager.GetString("PrjWindowsBtnActivateTxt", _resourceCulture);
            }
        }
        
        public static string PrjWindowsBtnCloseTxt {
            get {
                return ResourceManager.GetString("PrjWindowsBtnCloseTxt", _resourceCulture);
            }
        }
        
        public static string PrjWindowsLvColName {
            get {
                return ResourceManager.GetString("PrjWindowsLvColName", _resourceCulture);
            }
        }
        
        public static string PrjWindowsLvColPath {
            get {
                return ResourceManager.GetString("PrjWindowsLvColPath", _resourceCulture);
            }
        }
        
        public static string PrjWindowsTxt {
            get {
                return ResourceManager.GetString("PrjWindowsTxt", _resourceCulture);
            }
        }
        
        /// <summary>
        /// The PrnRpt entries start here. Each key is fetched on every access with no cache.
        /// </summary>
        public static string PrnRptAborted {
            get {
                return ResourceManager.GetString("PrnRptAborted", _resourceCulture);
            }
        }
        
        public static string PrnRptCSVFilter {
            get {
                return ResourceManager.GetString("PrnRptCSVFilter", _resourceCulture);
            }
        }
        
        public static string PrnRptExcelFilter {
            get {
                return ResourceManager.GetString("PrnRptExcelFilter", _resourceCulture);
            }
        }
        
        /// <summary>
        /// This getter returns a message string only. No limit is measured or applied by it.
        /// </summary>
        public static string PrnRptExcelLimitExceeded {
            get {
                return ResourceManager.GetString("PrnRptExcelLimitExceeded", _resourceCulture);
            }
        }
        
        /// <summary>
        /// Seven CSV header keys follow: Address, Data, FrameNumber, Primitive, Protoco, Service
        /// and TimeStamp. A caller that reads all seven makes seven separate lookups each time,
        /// because nothing here keeps the strings.
        /// </summary>
        public static string PrnRptExportCSVAddressHeaderTxt {
            get {
                return ResourceManager.GetString("PrnRptExportCSVAddressHeaderTxt", _resourceCulture);
            }
        }
        
        public static string PrnRptExportCSVDataHeaderTxt {
            get {
                return ResourceManager.GetString("PrnRptExportCSVDataHeaderTxt", _resourceCulture);
            }
        }
        
        public static string PrnRptExportCSVFrameNumberHeaderTxt {
            get {
                return ResourceManager.GetString("PrnRptExportCSVFrameNumberHeaderTxt", _resourceCulture);
            }
        }
        
        public static string PrnRptExportCSVPrimitiveHeaderTxt {
            get {
                return ResourceManager.GetString("PrnRptExportCSVPrimitiveHeaderTxt", _resourceCulture);
            }
        }
        
        /// <summary>
        /// The literal "PrnRptExportCSVProtocoHeaderTxt" is matched exactly against the stored
        /// name, so the property and the resource entry must keep this spelling in step.
        /// </summary>
        public static string PrnRptExportCSVProtocoHeaderTxt {
            get {
                return ResourceManager.GetString("PrnRptExportCSVProtocoHeaderTxt", _resourceCulture);
            }
        }
        
        public static string PrnRptExportCSVServiceHeaderTxt {
            get {
                return ResourceManager.GetString("PrnRptExportCSVServiceHeaderTxt", _resourceCulture);
            }
        }
        
        public static string PrnRptExportCSVTimeStampHeaderTxt {
            get {
                return ResourceManager.GetString("PrnRptExportCSVTimeStampHeaderTxt", _resourceCulture);
            }
        }
        
        public static string PrnRptPdfFilter {
            get {
                return ResourceManager.GetString("PrnRptPdfFilter", _resourceCulture);
            }
        }
        
        /// <summary>
        /// PrnRptSavingContentMsg and PrnRptSavingWaitMsg below are separate keys. The getters
        /// return text only and track no saving progress.
        /// </summary>
        public static string PrnRptSavingContentMsg {
            get {
                return ResourceManager.GetString("PrnRptSavingContentMsg", _resourceCulture);
            }
        }
        
        public static string PrnRptSavingWaitMsg {
            get {
                return ResourceManager.GetString("PrnRptSavingWaitMsg", _resourceCulture);
            }
        }
        
        /// <summary>
        /// ProjSelAvailable and ProjSelTitle are plain lookups like the rest, each tied to its own
        /// exact key literal.
        /// </summary>
        public static string ProjSelAvailable {
            get {
                return ResourceManager.GetString("ProjSelAvailable", _resourceCulture);
            }
        }
        
        public static string ProjSelTitle {
            get {
                return ResourceManager.GetString("ProjSelTitle", _resourceCulture);
            }
        }
        
        /// <summary>
        /// Returns the entry stored under the key "pt". Like "pl" above, it is looked up through
        /// the same culture-dependent path as every other getter.
        /// </summary>
        public static string pt {
            get {
                return ResourceManager.GetString("pt", _resourceCulture);
            }
        }
        
        /// <summary>
        /// The QMFrm entries close the file and follow the same pattern. Adding an entry here means
        /// one resource entry per supported culture plus a getter passing the identical key
        /// literal.
        /// </summary>
        public static string QMFrmGbBusActivityTxt {
            get {
                return ResourceManager.GetString("QMFrmGbBusActivityTxt", _resourceCulture);
            }
        }
        
        public static string QMFrmLblBusStateTxt {
            get {
                return ResourceManager.GetString("QMFrmLblBusStateTxt", _resourceCulture);
            }
        }
    }
}
