namespace TorsaZo.Resources {
    
    
    /// <summary>
    ///   Eine stark typisierte Ressourcenklasse, um lokalisierte Zeichenfolgen usw. zu suchen.
    /// </summary>
    // Diese Klasse wurde von der StronglyTypedResourceBuilderEx automatisch generiert
    // -Klasse über ein Tool wie ResGen oder Visual Studio.
    // Um einen Member hinzuzufügen oder zu entfernen, bearbeiten Sie die .ResX-Datei und führen dann ResGen
    // mit der /str-Option erneut aus, oder Sie erstellen Ihr VS-Projekt neu.
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("DMKSoftware.CodeGenerators.Tools.StronglyTypedResourceBuilderEx", "2.4.0.0")]
    public partial class Translation {
        
        private static global::System.Resources.ResourceManager _resourceManager;
        
        private static object _internalSyncObject;
        
        private static global::System.Globalization.CultureInfo _resourceCulture;
        
        /// <summary>
        ///   Ruft das Objekt ab, das zum Sperren beim Erstellen des ResourceManager verwendet wird.
        /// </summary>
        public static object InternalSyncObject {
            get {
                if (object.ReferenceEquals(_internalSyncObject, null)) {
                    global::System.Threading.Interlocked.CompareExchange(ref _internalSyncObject, new object(), null);
                }
                return _internalSyncObject;
            }
        }
        
        /// <summary>
        ///   Ruft die zwischengespeicherte von dieser Klasse verwendete ResourceManager-Instanz ab.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(_resourceManager, null)) {
                    global::System.Threading.Monitor.Enter(InternalSyncObject);
                    try {
                        if (object.ReferenceEquals(_resourceManager, null)) {
                            global::System.Threading.Interlocked.Exchange(ref _resourceManager, new global::System.Resources.ResourceManager("TorsaZo.Resources.Translation", typeof(Translation).Assembly));
                        }
                    }
                    finally {
                        global::System.Threading.Monitor.Exit(InternalSyncObject);
                    }
                }
                return _resourceManager;
            }
        }
        
        /// <summary>
        /// Ruft den Wert der CurrentUICulture-Eigenschaft für den aktuellen Thread ab oder legt diesen fest.
        /// In dieser Eigenschaft wird die aktuelle Kultur festgelegt, für die von dieser stark typisierten 
        /// Ressourcenklasse für alle Übereinstimmungen für die Ressourcensuche durchgeführt wird. Diese Eigenschaft ist
        /// in der Regel nützlich, wenn Ressourcen einer bestimmten Kultur angefordert werden, die nicht
        /// für den aktuellen Thread angegeben ist.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Globalization.CultureInfo Culture {
            get {
                return _resourceCulture;
            }
            set {
                _resourceCulture = value;
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge für den Text des Info-Dialogs.
        /// </summary>
        public static string AboutFormTxt {
            get {
                return ResourceManager.GetString("AboutFormTxt", _resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die so ähnlich ist wie Aktiv als: {0}.
        /// </summary>
        public static string ActingAs {
            get {
                return ResourceManager.GetString("ActingAs", _resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die so ähnlich ist wie Aktiv.
        /// </summary>
        public static string Active {
            get {
                return ResourceManager.GetString("Active", _resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die so ähnlich ist wie nein.
        /// </summary>
        public static string ACTIVE_NO {
            get {
                return ResourceManager.GetString("ACTIVE_NO", _resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die so ähnlich ist wie ja.
        /// </summary>
        public static string ACTIVE_YES {
            get {
                return ResourceManager.GetString("ACTIVE_YES", _resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die so ähnlich ist wie Adobe Acrobat Reader konnte nicht ausfindig gemacht werden.
        ///
        ///Ihr PC muss angepasst werden, so dass alle Berichtsseiten angezeigt werden.
        ///Richten Sie Ihren PC wie folgt ein, wenn Sie die Anzeigeprobleme beseitigen möchten:
        ///- Adobe Acrobat Reader neu installieren oder
        ///- Ändern Sie die Eigenschaften unserer PDF-Anwendung.
        /// </summary>
        public static string AdobeMissingMsg {
            get {
                return ResourceManager.GetString("AdobeMissingMsg", _resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die so ähnlich ist wie Steuerungsdatei hinzufügen.
        /// </summary>
        public static string AttachCtrlOscisTxt {
            get {
                return ResourceManager.GetString("AttachCtrlOscisTxt", _resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die so ähnlich ist wie Trends-Diagramm anhängen.
        /// </summary>
        public static string AttachCtrlTrendsTxt {
            get {
                return ResourceManager.GetString("AttachCtrlTrendsTxt", _resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die so ähnlich ist wie Automatische Aktualisierung.
        /// </summary>
        public static string AutoFwAutomaticUpdateTxt {
            get {
                return ResourceManager.GetString("AutoFwAutomaticUpdateTxt", _resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die so ähnlich ist wie Manuelle Aktualisierung.
        /// </summary>
        public static string AutoFwManualUpdateTxt {
            get {
                return ResourceManager.GetString("AutoFwManualUpdateTxt", _resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die so ähnlich ist wie Auto Firmware Update.
        /// </summary>
        public static string AutoFwTitle {
            get {
                return ResourceManager.GetString("AutoFwTitle", _resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die so ähnlich ist wie Öffnen.
        /// </summary>
        public static string BaseTabOpenFileTxt {
            get {
                return ResourceManager.GetString("BaseTabOpenFileTxt", _resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die so ähnlich ist wie Automatisch.
        /// </summary>
        public static string BaudrateAutoDetect {
            get {
                return ResourceManager.GetString("BaudrateAutoDetect", _resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die so ähnlich ist wie Baudrate-Auswahl.
        /// </summary>
        public static string BaudrateMenuItem {
            get {
                return ResourceManager.GetString("BaudrateMenuItem", _resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die so ähnlich ist wie Baudrate-Auswahl.
        /// </summary>
        public static string BaudrateSelection {
            get {
                return ResourceManager.GetString("BaudrateSelection", _resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die so ähnlich ist wie Zum Testen Busteilnehmerverhalten im Bustopologie..
        /// </summary>
        public static string BC400Description {
            get {
                return ResourceManager.GetString("BC400Description", _resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die so ähnlich ist wie Feldbus Test Tool für PROFIBUS-DP, Firmware &gt;= V1.10..
        /// </summary>
        public static string BC450Description {
            get {
                return ResourceManager.GetString("BC450Description", _resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die so ähnlich ist wie Bus Statistik.
        /// </summary>
        public static string BC4x0StgApproval {
            get {
                return ResourceManager.GetString("BC4x0StgApproval", _resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die so ähnlich ist wie Dateien anhängen.
        /// </summary>
        public static string BC4x0StgAttachments {
            get {
                return ResourceManager.GetString("BC4x0StgAttachments", _resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die so ähnlich ist wie Details.
        /// </summary>
        public static string BC4x0StgBusEvents {
            get {
                return ResourceManager.GetString("BC4x0StgBusEvents", _resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die so ähnlich ist wie Kundendaten ändern.
        /// </summary>
        public static string BC4x0StgChangeCustomerData {
            get {
                return ResourceManager.GetString("BC4x0StgChangeCustomerData", _resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die so ähnlich ist wie Prüferdaten ändern.
        /// </summary>
        public static string BC4x0StgChangeTesterData {
            get {
                return ResourceManager.GetString("BC4x0StgChangeTesterData", _resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die so ähnlich ist wie Beurteilung.
        /// </summary>
        public static string BC4x0StgConclusions {
            get {
                return ResourceManager.GetString("BC4x0StgConclusions", _resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die so ähnlich ist wie Kundendaten.
        /// </summary>
        public static string BC4x0StgCustomerDataMsg {
            get {
                return ResourceManager.GetString("BC4x0StgCustomerDataMsg", _resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die so ähnlich ist wie Kommentare eingeben.
        /// </summary>
        public static string BC4x0StgEnterRemarks {
            get {
                return ResourceManager.GetString("BC4x0StgEnterRemarks", _resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die so ähnlich ist wie Führen Sie die Busdiagnose durch.
        /// </summary>
        public static string BC4x0StgGetDiag {
            get {
                return ResourceManager.GetString("BC4x0StgGetDiag", _resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die so ähnlich ist wie Datenexport.
        /// </summary>
        public static string BC4x0StgMaster {
            get {
                return ResourceManager.GetString("BC4x0StgMaster", _resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die so ähnlich ist wie Keine Berichtsdaten verfügbar.
        ///Drucken nach Auswahl wird nicht möglich sein..
        /// </summary>
        public static string BC4x0StgNoReportDataAvailable {
            get {
                return ResourceManager.GetString("BC4x0StgNoReportDataAvailable", _resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die so ähnlich ist wie Wählen Sie die Berichtsoptionen aus.
        /// </summary>
        public static string BC4x0StgPrintingOptions {
            get {
                return ResourceManager.GetString("BC4x0StgPrintingOptions", _resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die so ähnlich ist wie Wählen Sie die Bestätigungsinformationen (Testaufzeichnungen) aus, die Sie ausdrucken möchten. Um nur einige Informationen zu drucken, klicken Sie jeden von ihnen Checkbox, um sie zu deaktivieren. Wenn Sie keine Infos ausdrucken möchten, klicken Sie auf Abbrechen.
        /// </summary>
        public static string BC4x0StgPrintingSelMsg {
            get {
                return ResourceManager.GetString("BC4x0StgPrintingSelMsg", _resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die so ähnlich ist wie Kommentare.
        /// </summary>
        public static string BC4x0StgRemarks {
            get {
                return ResourceManager.GetString("BC4x0StgRemarks", _resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die so ähnlich ist wie Segment.
        /// </summary>
        public static string BC4x0StgSegment {
            get {
                return ResourceManager.GetString("BC4x0StgSegment", _resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die so ähnlich ist wie Segment auswählen.
        /// </summary>
        public static string BC4x0StgSegSelection {
            get {
                return ResourceManager.GetString("BC4x0StgSegSelection", _resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die so ähnlich ist wie Stellen Sie die Parameter ein .
        /// </summary>
        public static string BC4x0StgSetParams {
            get {
                return ResourceManager.GetString("BC4x0StgSetParams", _resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die so ähnlich ist wie Unterschriften.
        /// </summary>
        public static string BC4x0StgSignatures {
            get {
                return ResourceManager.GetString("BC4x0StgSignatures", _resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die so ähnlich ist wie Statistik.
        /// </summary>
        public static string BC4x0StgSlaveConfig {
            get {
                return ResourceManager.GetString("BC4x0StgSlaveConfig", _resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die so ähnlich ist wie Protokoll.
        /// </summary>
        public static string BC4x0StgSlaveHistDiagnosis {
            get {
                return ResourceManager.GetString("BC4x0StgSlaveHistDiagnosis", _resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die so ähnlich ist wie Ergebnisse.
        /// </summary>
        public static string BC4x0StgSlaves {
            get {
                return ResourceManager.GetString("BC4x0StgSlaves", _resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die so ähnlich ist wie Prüferdaten.
        /// </summary>
        public static string BC4x0StgTesterDataMsg {
            get {
                return ResourceManager.GetString("BC4x0StgTesterDataMsg", _resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die so ähnlich ist wie Bericht.
        /// </summary>
        public static string BC4x0StgTitle {
            get {
                return ResourceManager.GetString("BC4x0StgTitle", _resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die so ähnlich ist wie Summe der Wiederholungen.
        /// </summary>
        public static string BC4x0StgTotalRetries {
            get {
                return ResourceManager.GetString("BC4x0StgTotalRetries", _resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die so ähnlich ist wie Zum Testen Ethernet-basierte Profitnet im Netzwerk Topologien..
        /// </summary>
        public static string BC502Description {
            get {
                return ResourceManager.GetString("BC502Description", _resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die so ähnlich ist wie Für diagnostische Verwendung.
        /// </summary>
        public static string BC600Description {
            get {
                return ResourceManager.GetString("BC600Description", _resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die so ähnlich ist wie Baudrate automatische Erkennung.
        /// </summary>
        public static string BC6x0ToolSelectedBaudrateAuto {
            get {
                return ResourceManager.GetString("BC6x0ToolSelectedBaudrateAuto", _resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die so ähnlich ist wie Gewählte Baudrate.
        /// </summary>
        public static string BC6x0ToolSelectedBaudrateFixed {
            get {
                return ResourceManager.GetString("BC6x0ToolSelectedBaudrateFixed", _resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die so ähnlich ist wie Cablascan UDP-Service für Ethernet-Bus-Topologien..
        /// </summary>
        public static string BC700Description {
            get {
                return ResourceManager.GetString("BC700Description", _resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die so ähnlich ist wie Bustoolsdatei.
        /// </summary>
        public static string BCToolsFile {
            get {
                return ResourceManager.GetString("BCToolsFile", _resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die so ähnlich ist wie Bootblock-Version.
        /// </summary>
        public static string BOOT_BLOCK_VERSION {
            get {
                return ResourceManager.GetString("BOOT_BLOCK_VERSION", _resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die so ähnlich ist wie Bootblock-Versionszeichenfolge.
        /// </summary>
        public static string BOOT_BLOCK_VERSION_STRING {
            get {
                return ResourceManager.GetString("BOOT_BLOCK_VERSION_STRING", _resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die so ähnlich ist wie Abbruch.
        /// </summary>
        public static string BtnAbortText {
            get {
                return ResourceManager.GetString("BtnAbortText", _resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die so ähnlich ist wie Übernehmen.
        /// </summary>
        public static string BtnApplyTxt {
            get {
                return ResourceManager.GetString("BtnApplyTxt", _resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die so ähnlich ist wie Löschen.
        /// </summary>
        public static string BtnCancelTxt {
            get {
                return ResourceManager.GetString("BtnCancelTxt", _resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die so ähnlich ist wie Voreinstellung.
        /// </summary>
        public static string BtnDefaultTxt {
            get {
                return ResourceManager.GetString("BtnDefaultTxt", _resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die so ähnlich ist wie Weiter.
        /// </summary>
        public static string BtnNextTxt {
            get {
                return ResourceManager.GetString("BtnNextTxt", _resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die so ähnlich ist wie Nein.
        /// </summary>
        public static string BtnNoTxt {
            get {
                return ResourceManager.GetString("BtnNoTxt", _resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die so ähnlich ist wie Zurück.
        /// </summary>
        public static string BtnPrevTxt {
            get {
                return ResourceManager.GetString("BtnPrevTxt", _resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die so ähnlich ist wie Speichern.
        /// </summary>
        public static string BtnSaveTxt {
            get {
                return ResourceManager.GetString("BtnSaveTxt", _resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die so ähnlich ist wie Ja.
        /// </summary>
        public static string BtnYesTxt {
            get {
                return ResourceManager.GetString("BtnYesTxt", _resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die so ähnlich ist wie Kabeltest.
        /// </summary>
        public static string CableTest {
            get {
                return ResourceManager.GetString("CableTest", _resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die so ähnlich ist wie Schließen.
        /// </summary>
        public static string Close {
            get {
                return ResourceManager.GetString("Close", _resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die so ähnlich ist wie Zeit zwischen den Datenkursen für die Arbeitsaufträge.
        /// </summary>
        public static string CurrentFrameDelayTxt {
            get {
                return ResourceManager.GetString("CurrentFrameDelayTxt", _resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die so ähnlich ist wie Ort / PLZ.
        /// </summary>
        public static string CustFrmCityZip {
            get {
                return ResourceManager.GetString("CustFrmCityZip", _resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die so ähnlich ist wie Land.
        /// </summary>
        public static string CustFrmCountry {
            get {
                return ResourceManager.GetString("CustFrmCountry", _resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die so ähnlich ist wie Beispiel Firma.
        /// </summary>
        public static string CustFrmFirma {
            get {
                return ResourceManager.GetString("CustFrmFirma", _resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die so ähnlich ist wie Name.
        /// </summary>
        public static string CustFrmName {
            get {
                return ResourceManager.GetString("CustFrmName", _resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die so ähnlich ist wie Straße, Hausnummer.
        /// </summary>
        public static string CustFrmStreetNumber {
            get {
                return ResourceManager.GetString("CustFrmStreetNumber", _resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die so ähnlich ist wie Kundendaten.
        /// </summary>
        public static string CustFrmTitle {
            get {
                return ResourceManager.GetString("CustFrmTitle", _resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die so ähnlich ist wie UINT16.
        /// </summary>
        public static string DATA_TYPE_UINT16 {
            get {
                return ResourceManager.GetString("DATA_TYPE_UINT16", _resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die so ähnlich ist wie UINT8.
        /// </summary>
        public static string DATA_TYPE_UINT8 {
            get {
                return ResourceManager.GetString("DATA_TYPE_UINT8", _resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die so ähnlich ist wie Datentyp.
        /// </summary>
        public static string DataType {
            get {
                return ResourceManager.GetString("DataType", _resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die so ähnlich ist wie Tag.
        /// </summary>
        public static string DATE_DAILY {
            get {
                return ResourceManager.GetString("DATE_DAILY", _resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die so ähnlich ist wie Stunde.
        /// </summary>
        public static string DATE_HOURLY {
            get {
                return ResourceManager.GetString("DATE_HOURLY", _resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die so ähnlich ist wie Minute.
        /// </summary>
        public static string DATE_MINUTELY {
            get {
                return ResourceManager.GetString("DATE_MINUTELY", _resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die so ähnlich ist wie Monat.
        /// </summary>
        public static string DATE_MONTHLY {
            get {
                return ResourceManager.GetString("DATE_MONTHLY", _resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die so ähnlich ist wie Woche.
        /// </summary>
        public static string DATE_WEEKLY {
            get {
                return ResourceManager.GetString("DATE_WEEKLY", _resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die so ähnlich ist wie Jahr.
        /// </summary>
        public static string DATE_YEARLY {
            get {
                return ResourceManager.GetString("DATE_YEARLY", _resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die so ähnlich ist wie de.
        /// </summary>
        public static string de {
            get {
                return ResourceManager.GetString("de", _resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die so ähnlich ist wie Standard Messpunktname.
        /// </summary>
        public static string DefaultMasurementPointName {
            get {
                return ResourceManager.GetString("DefaultMasurementPointName", _resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die so ähnlich ist wie EGSNummer.
        /// </summary>
        public static string DEVICE_ID {
            get {
                return ResourceManager.GetString("DEVICE_ID", _resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die so ähnlich ist wie Der Typ des angeschlossenen Diagnosegeräts konnte nicht ermittelt werden..
        /// </summary>
        public static string DIAGDEV_HW_TYPE_NOT_DETECTED {
            get {
                return ResourceManager.GetString("DIAGDEV_HW_TYPE_NOT_DETECTED", _resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die so ähnlich ist wie Diagnose.
        /// </summary>
        public static string DiagvwTxt {
            get {
                return ResourceManager.GetString("DiagvwTxt", _resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die so ähnlich ist wie Messpunkt-Eigenschaften.
        /// </summary>
        public static string EditTestLocDlgTitle {
            get {
                return ResourceManager.GetString("EditTestLocDlgTitle", _resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die so ähnlich ist wie en.
        /// </summary>
        public static string en {
            get {
                return ResourceManager.GetString("en", _resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die so ähnlich ist wie es.
        /// </summary>
        public static string es {
            get {
                return ResourceManager.GetString("es", _resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die so ähnlich ist wie Microsoft Excel konnte nicht gefunden werden.
        ///
        ///Ihr PC erfordert die Installation von MS Excel.
        ///Die Datei wird dann geöffnet, wenn MS Excel installiert wird.
        /// </summary>
        public static string ExcelMissingMsg {
            get {
                return ResourceManager.GetString("ExcelMissingMsg", _resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die so ähnlich ist wie Verfügbare Projekte.
        /// </summary>
        public static string ExistProjAvailProjects {
            get {
                return ResourceManager.GetString("ExistProjAvailProjects", _resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die so ähnlich ist wie Name.
        /// </summary>
        public static string ExistProjColName {
            get {
                return ResourceManager.GetString("ExistProjColName", _resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die so ähnlich ist wie Neues Projekt hinzufügen.
        /// </summary>
        public static string ExistProjRowAddNewProject {
            get {
                return ResourceManager.GetString("ExistProjRowAddNewProject", _resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die so ähnlich ist wie Erstellt am.
        /// </summary>
        public static string FileCreatedTxt {
            get {
                return ResourceManager.GetString("FileCreatedTxt", _resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die so ähnlich ist wie Letzte Änderung am.
        /// </summary>
        public static string FileLastModifiedTxt {
            get {
                return ResourceManager.GetString("FileLastModifiedTxt", _resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die so ähnlich ist wie Dateiname.
        /// </summary>
        public static string FileNameTxt {
            get {
                return ResourceManager.GetString("FileNameTxt", _resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die so ähnlich ist wie Datei existiert nicht.
        /// </summary>
        public static string FileNotExistsMsg {
            get {
                return ResourceManager.GetString("FileNotExistsMsg", _resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die so ähnlich ist wie Dateigröße.
        /// </summary>
        public static string FileSizeTxt {
            get {
                return ResourceManager.GetString("FileSizeTxt", _resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die so ähnlich ist wie Firmware-ID.
        /// </summary>
        public static string FIRMWARE_ID {
            get {
                return ResourceManager.GetString("FIRMWARE_ID", _resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die so ähnlich ist wie Firmware-Version.
        /// </summary>
        public static string FIRMWARE_VERSION {
            get {
                return ResourceManager.GetString("FIRMWARE_VERSION", _resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die so ähnlich ist wie Firmware-Versionszeichenfolge.
        /// </summary>
        public static string FIRMWARE_VERSION_STRING {
            get {
                return ResourceManager.GetString("FIRMWARE_VERSION_STRING", _resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die so ähnlich ist wie Erst.
        /// </summary>
        public static string FIRST {
            get {
                return ResourceManager.GetString("FIRST", _resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die so ähnlich ist wie Instanzabbruch.
        /// </summary>
        public static string FNK_ABORT_INSTANCE_REASON_CODE {
            get {
                return ResourceManager.GetString("FNK_ABORT_INSTANCE_REASON_CODE", _resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die so ähnlich ist wie Subnetz abbrechen.
        /// </summary>
        public static string FNK_ABORT_SUBNET {
            get {
                return ResourceManager.GetString("FNK_ABORT_SUBNET", _resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die so ähnlich ist wie Alarm-Specifier bestätigen.
        /// </summary>
        public static string FNK_ACK_ALARM_SPECIFIER {
            get {
                return ResourceManager.GetString("FNK_ACK_ALARM_SPECIFIER", _resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die so ähnlich ist wie Aktivieren.
        /// </summary>
        public static string FNK_ACT_PARAM_ACTIVATE {
            get {
                return ResourceManager.GetString("FNK_ACT_PARAM_ACTIVATE", _resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die so ähnlich ist wie Region-ID.
        /// </summary>
        public static string FNK_ACT_PARAM_AREA_CODE {
            get {
                return ResourceManager.GetString("FNK_ACT_PARAM_AREA_CODE", _resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die so ähnlich ist wie BRCT-Area-Code.
        /// </summary>
        public static string FNK_ACT_PARAM_BRCT_AREA_CODE {
            get {
                return ResourceManager.GetString("FNK_ACT_PARAM_BRCT_AREA_CODE", _resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die so ähnlich ist wie Adresse.
        /// </summary>
        public static string FNK_ADDRESS {
            get {
                return ResourceManager.GetString("FNK_ADDRESS", _resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die so ähnlich ist wie Alarm-Typ anerkennen.
        /// </summary>
        public static string FNK_ALARM_ACK_ALARM_TYPE {
            get {
                return ResourceManager.GetString("FNK_ALARM_ACK_ALARM_TYPE", _resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die so ähnlich ist wie Slot-Nr. Erkennen.
        /// </summary>
        public static string FNK_ALARM_ACK_SLOT_NUM {
            get {
                return ResourceManager.GetString("FNK_ALARM_ACK_SLOT_NUM", _resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die so ähnlich ist wie Byte.
        /// </summary>
        public static string FNK_BYTE {
            get {
                return ResourceManager.GetString("FNK_BYTE", _resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die so ähnlich ist wie Prüfen Überprüfung Konsistenz.
        /// </summary>
        public static string FNK_CHK_CFG_CONSIST_OVER {
            get {
                return ResourceManager.GetString("FNK_CHK_CFG_CONSIST_OVER", _resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die so ähnlich ist wie Prüfen Konfiguration- Länge Daten.
        /// </summary>
        public static string FNK_CHK_CFG_DATA_LENGTH {
            get {
                return ResourceManager.GetString("FNK_CHK_CFG_DATA_LENGTH", _resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die so ähnlich ist wie Prüfen Überprüfung Eingabe Längenbyte.
        /// </summary>
        public static string FNK_CHK_CFG_I_LENGTH_BYTE {
            get {
                return ResourceManager.GetString("FNK_CHK_CFG_I_LENGTH_BYTE", _resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die so ähnlich ist wie Prüfen Konfiguration- I Länge Def.
        /// </summary>
        public static string FNK_CHK_CFG_I_LENGTH_DEF {
            get {
                return ResourceManager.GetString("FNK_CHK_CFG_I_LENGTH_DEF", _resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die so ähnlich ist wie Prüfen Konfiguration- I. O.
        /// </summary>
        public static string FNK_CHK_CFG_IO {
            get {
                return ResourceManager.GetString("FNK_CHK_CFG_IO", _resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die so ähnlich ist wie Prüfen Konfiguration- I. O. Länge Def.
        /// </summary>
        public static string FNK_CHK_CFG_IO_LENGTH_DEF {
            get {
                return ResourceManager.GetString("FNK_CHK_CFG_IO_LENGTH_DEF", _resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die so ähnlich ist wie Prüfen Konfiguration- IO Länge non Def.
        /// </summary>
        public static string FNK_CHK_CFG_IO_LENGTH_NO_DEF {
            get {
                return ResourceManager.GetString("FNK_CHK_CFG_IO_LENGTH_NO_DEF", _resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die so ähnlich ist wie Prüfen Überprüfung Länge Format.
        /// </summary>
        public static string FNK_CHK_CFG_LENGTH_FORMAT {
            get {
                return ResourceManager.GetString("FNK_CHK_CFG_LENGTH_FORMAT", _resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die so ähnlich ist wie Prüfen Überprüfung Ausgabe Längenbyte.
        /// </summary>
        public static string FNK_CHK_CFG_O_LENGTH_BYTE {
            get {
                return ResourceManager.GetString("FNK_CHK_CFG_O_LENGTH_BYTE", _resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die so ähnlich ist wie Prüfen Konfiguration- O- Länge Def.
        /// </summary>
        public static string FNK_CHK_CFG_O_LENGTH_DEF {
            get {
                return ResourceManager.GetString("FNK_CHK_CFG_O_LENGTH_DEF", _resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die so ähnlich ist wie Prüfen Konfiguration- besondere Kennung.
        /// </summary>
        public static string FNK_CHK_CFG_SPECIAL_IDENTIFIER {
            get {
                return ResourceManager.GetString("FNK_CHK_CFG_SPECIAL_IDENTIFIER", _resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die so ähnlich ist wie Prüfen Konfiguration- Standard ID.
        /// </summary>
        public static string FNK_CHK_CFG_STD_IDENTIFIER {
            get {
                return ResourceManager.GetString("FNK_CHK_CFG_STD_IDENTIFIER", _resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die so ähnlich ist wie Prüfen Konfiguration- ganze Länge.
        /// </summary>
        public static string FNK_CHK_CFG_WHOLE_LENGTH {
            get {
                return ResourceManager.GetString("FNK_CHK_CFG_WHOLE_LENGTH", _resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die so ähnlich ist wie Config-Data.
        /// </summary>
        public static string FNK_CHK_CONFIG_DATA {
            get {
                return ResourceManager.GetString("FNK_CHK_CONFIG_DATA", _resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die so ähnlich ist wie Taktwert.
        /// </summary>
        public static string FNK_CLOCK_VALUE {
            get {
                return ResourceManager.GetString("FNK_CLOCK_VALUE", _resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die so ähnlich ist wie Ziel-MAC-ID.
        /// </summary>
        public static string FNK_D_MAC_ADDRESS {
            get {
                return ResourceManager.GetString("FNK_D_MAC_ADDRESS", _resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die so ähnlich ist wie Ziel-Adresse.
        /// </summary>
        public static string FNK_D_NETWORK_ADDRESS {
            get {
                return ResourceManager.GetString("FNK_D_NETWORK_ADDRESS", _resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die so ähnlich ist wie Ziel-Typ.
        /// </summary>
        public static string FNK_D_TYPE {
            get {
                return ResourceManager.GetString("FNK_D_TYPE", _resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die so ähnlich ist wie Daten austauschen.
        /// </summary>
        public static string FNK_DATA {
            get {
                return ResourceManager.GetString("FNK_DATA", _resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die so ähnlich ist wie Datenaustausch Diag-Flag.
        /// </summary>
        public static string FNK_DATA_EXCH_DIAG_FLAG {
            get {
                return ResourceManager.GetString("FNK_DATA_EXCH_DIAG_FLAG", _resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die so ähnlich ist wie Datenaustausch Inp-Daten.
        /// </summary>
        public static string FNK_DATA_EXCH_INP_DATA {
            get {
                return ResourceManager.GetString("FNK_DATA_EXCH_INP_DATA", _resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die so ähnlich ist wie Datenaustausch Ausgang Daten.
        /// </summary>
        public static string FNK_DATA_EXCH_OUT_DATA {
            get {
                return ResourceManager.GetString("FNK_DATA_EXCH_OUT_DATA", _resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die so ähnlich ist wie Daten Transport Daten.
        /// </summary>
        public static string FNK_DATA_TRANSPORT_DATA {
            get {
                return ResourceManager.GetString("FNK_DATA_TRANSPORT_DATA", _resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die so ähnlich ist wie Daten Transport Index.
        /// </summary>
        public static string FNK_DATA_TRANSPORT_INDEX {
            get {
                return ResourceManager.GetString("FNK_DATA_TRANSPORT_INDEX", _resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die so ähnlich ist wie Data Transport Length.
        /// </summary>
        public static string FNK_DATA_TRANSPORT_LENGTH {
            get {
                return ResourceManager.GetString("FNK_DATA_TRANSPORT_LENGTH", _resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die so ähnlich ist wie Daten Transport Slot-Nr..
        /// </summary>
        public static string FNK_DATA_TRANSPORT_SLOT_NUMBER {
            get {
                return ResourceManager.GetString("FNK_DATA_TRANSPORT_SLOT_NUMBER", _resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die so ähnlich ist wie Zieladresse.
        /// </summary>
        public static string FNK_DESTINATION_ADDRESS {
            get {
                return ResourceManager.GetString("FNK_DESTINATION_ADDRESS", _resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die so ähnlich ist wie Notätze.
        /// </summary>
        public static string FNK_DIAG_EXT_DIAG_DATA {
            get {
                return ResourceManager.GetString("FNK_DIAG_EXT_DIAG_DATA", _resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die so ähnlich ist wie Diag-Ident-Nummer.
        /// </summary>
        public static string FNK_DIAG_IDENT_NUMBER {
            get {
                return ResourceManager.GetString("FNK_DIAG_IDENT_NUMBER", _resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die so ähnlich ist wie Diag-Master-ADD.
        /// </summary>
        public static string FNK_DIAG_MASTER_ADD {
            get {
                return ResourceManager.GetString("FNK_DIAG_MASTER_ADD", _resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die so ähnlich ist wie Station-1.
        /// </summary>
        public static string FNK_DIAG_STATION_STATUS_1 {
            get {
                return ResourceManager.GetString("FNK_DIAG_STATION_STATUS_1", _resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die so ähnlich ist wie Station-2.
        /// </summary>
        public static string FNK_DIAG_STATION_STATUS_2 {
            get {
                return ResourceManager.GetString("FNK_DIAG_STATION_STATUS_2", _resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die so ähnlich ist wie Station-3.
        /// </summary>
        public static string FNK_DIAG_STATION_STATUS_3 {
            get {
                return ResourceManager.GetString("FNK_DIAG_STATION_STATUS_3", _resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die so ähnlich ist wie Diagnosedaten.
        /// </summary>
        public static string FNK_DIAGNOSTIC_DATA {
            get {
                return ResourceManager.GetString("FNK_DIAGNOSTIC_DATA", _resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die so ähnlich ist wie Download-Area-Code.
        /// </summary>
        public static string FNK_DOWNLOAD_AREA_CODE {
            get {
                return ResourceManager.GetString("FNK_DOWNLOAD_AREA_CODE", _resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die so ähnlich ist wie DP-Service.
        /// </summary>
        public static string FNK_DP_SERVICE {
            get {
                return ResourceManager.GetString("FNK_DP_SERVICE", _resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die so ähnlich ist wie DPV1-initiate-ds-lesen-schreiben-unterstützt.
        /// </summary>
        public static string FNK_DPV1_INITIATE_DS_READ_WRITE_SUPPORTED {
            get {
                return ResourceManager.GetString("FNK_DPV1_INITIATE_DS_READ_WRITE_SUPPORTED", _resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die so ähnlich ist wie DPV2-Extended-Funktionsnummer.
        /// </summary>
        public static string FNK_DPV2_EXTENDED_FUNC_NUM {
            get {
                return ResourceManager.GetString("FNK_DPV2_EXTENDED_FUNC_NUM", _resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die so ähnlich ist wie DPV2-Fi-Index.
        /// </summary>
        public static string FNK_DPV2_FI_INDEX {
            get {
                return ResourceManager.GetString("FNK_DPV2_FI_INDEX", _resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die so ähnlich ist wie DPV2-Interseg-Req-Timeout.
        /// </summary>
        public static string FNK_DPV2_INTERSEG_REQ_TIMEOUT {
            get {
                return ResourceManager.GetString("FNK_DPV2_INTERSEG_REQ_TIMEOUT", _resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die so ähnlich ist wie DPV2-lr-Daten.
        /// </summary>
        public static string FNK_DPV2_LR_DATA {
            get {
                return ResourceManager.GetString("FNK_DPV2_LR_DATA", _resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die so ähnlich ist wie DPV2-lr-Index.
        /// </summary>
        public static string FNK_DPV2_LR_INDEX {
            get {
                return ResourceManager.GetString("FNK_DPV2_LR_INDEX", _resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die so ähnlich ist wie DPV2-lr-Länge.
        /// </summary>
        public static string FNK_DPV2_LR_LENGTH {
            get {
                return ResourceManager.GetString("FNK_DPV2_LR_LENGTH", _resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die so ähnlich ist wie Maximale DPV2 Antwortverzögerung.
        /// </summary>
        public static string FNK_DPV2_MAX_RESPONSE_DELAY {
            get {
                return ResourceManager.GetString("FNK_DPV2_MAX_RESPONSE_DELAY", _resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die so ähnlich ist wie DPV2-Max-Segmentlänge.
        /// </summary>
        public static string FNK_DPV2_MAX_SEGMENT_LEN {
            get {
                return ResourceManager.GetString("FNK_DPV2_MAX_SEGMENT_LEN", _resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die so ähnlich ist wie DPV2 Optionen.
        /// </summary>
        public static string FNK_DPV2_OPTIONS {
            get {
                return ResourceManager.GetString("FNK_DPV2_OPTIONS", _resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die so ähnlich ist wie DPV2-Seq-Nummer.
        /// </summary>
        public static string FNK_DPV2_SEQ_NUMBER {
            get {
                return ResourceManager.GetString("FNK_DPV2_SEQ_NUMBER", _resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die so ähnlich ist wie Fehler.
        /// </summary>
        public static string FNK_ERROR {
            get {
                return ResourceManager.GetString("FNK_ERROR", _resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die so ähnlich ist wie Fehlerklasse.
        /// </summary>
        public static string FNK_ERROR_CLASS {
            get {
                return ResourceManager.GetString("FNK_ERROR_CLASS", _resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die so ähnlich ist wie Fehlercode.
        /// </summary>
        public static string FNK_ERROR_CODE {
            get {
                return ResourceManager.GetString("FNK_ERROR_CODE", _resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die so ähnlich ist wie Fehlercode 1.
        /// </summary>
        public static string FNK_ERROR_CODE1 {
            get {
                return ResourceManager.GetString("FNK_ERROR_CODE1", _resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die so ähnlich ist wie Fehlercode 2.
        /// </summary>
        public static string FNK_ERROR_CODE2 {
            get {
                return ResourceManager.GetString("FNK_ERROR_CODE2", _resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die so ähnlich ist wie Fehler decodieren.
        /// </summary>
        public static string FNK_ERROR_DECODE {
            get {
                return ResourceManager.GetString("FNK_ERROR_DECODE", _resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die so ähnlich ist wie FDL-Service.
        /// </summary>
        public static string FNK_FDL_SERVICE {
            get {
                return ResourceManager.GetString("FNK_FDL_SERVICE", _resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die so ähnlich ist wie Fehler-Frame.
        /// </summary>
        public static string FNK_FN_ERROR_FRAME {
            get {
                return ResourceManager.GetString("FNK_FN_ERROR_FRAME", _resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die so ähnlich ist wie Funktion code.
        /// </summary>
        public static string FNK_FN_FUNCTION_CODE {
            get {
                return ResourceManager.GetString("FNK_FN_FUNCTION_CODE", _resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die so ähnlich ist wie FN-PROFIBUS-DP.
        /// </summary>
        public static string FNK_FN_PROFIBUS_DP {
            get {
                return ResourceManager.GetString("FNK_FN_PROFIBUS_DP", _resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die so ähnlich ist wie Frame.
        /// </summary>
        public static string FNK_FRAME {
            get {
                return ResourceManager.GetString("FNK_FRAME", _resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die so ähnlich ist wie Art.
        /// </summary>
        public static string FNK_FRAME_TYPE {
            get {
                return ResourceManager.GetString("FNK_FRAME_TYPE", _resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die so ähnlich ist wie Funktionsnummer.
        /// </summary>
        public static string FNK_FUNCTION_NUM {
            get {
                return ResourceManager.GetString("FNK_FUNCTION_NUM", _resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die so ähnlich ist wie Allgemeine Index.
        /// </summary>
        public static string FNK_GENERAL_INDEX {
            get {
                return ResourceManager.GetString("FNK_GENERAL_INDEX", _resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die so ähnlich ist wie Allgemeine Länge.
        /// </summary>
        public static string FNK_GENERAL_LENGTH {
            get {
                return ResourceManager.GetString("FNK_GENERAL_LENGTH", _resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die so ähnlich ist wie Allgemeine Slot-Nr..
        /// </summary>
        public static string FNK_GENERAL_SLOT_NUMBER {
            get {
                return ResourceManager.GetString("FNK_GENERAL_SLOT_NUMBER", _resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die so ähnlich ist wie Konfigurationsdaten abrufen.
        /// </summary>
        public static string FNK_GET_CONFIG_DATA {
            get {
                return ResourceManager.GetString("FNK_GET_CONFIG_DATA", _resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die so ähnlich ist wie Global-Steuerung-Befehl.
        /// </summary>
        public static string FNK_GLB_CONTROL_COMMAND {
            get {
                return ResourceManager.GetString("FNK_GLB_CONTROL_COMMAND", _resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die so ähnlich ist wie Global-Steuer-Broadcast-Operation .
        /// </summary>
        public static string FNK_GLB_CONTROL_COMMAND_OPERATE {
            get {
                return ResourceManager.GetString("FNK_GLB_CONTROL_COMMAND_OPERATE", _resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die so ähnlich ist wie Global-Steuerung-Gruppe-Auswählen.
        /// </summary>
        public static string FNK_GLB_CONTROL_GROUP_SELECT {
            get {
                return ResourceManager.GetString("FNK_GLB_CONTROL_GROUP_SELECT", _resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die so ähnlich ist wie initiieren Add-Addr-Parameter.
        /// </summary>
        public static string FNK_INITIATE_ADD_ADDR_PARAM {
            get {
                return ResourceManager.GetString("FNK_INITIATE_ADD_ADDR_PARAM", _resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die so ähnlich ist wie Einleitung Funktionen unterstützt.
        /// </summary>
        public static string FNK_INITIATE_FEATURES_SUPPORTED {
            get {
                return ResourceManager.GetString("FNK_INITIATE_FEATURES_SUPPORTED", _resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die so ähnlich ist wie Einleitung Max-len-Daten-Einheit.
        /// </summary>
        public static string FNK_INITIATE_MAX_LEN_DATA_UNIT {
            get {
                return ResourceManager.GetString("FNK_INITIATE_MAX_LEN_DATA_UNIT", _resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die so ähnlich ist wie Maximale Länge initiieren.
        /// </summary>
        public static string FNK_INITIATE_MAX_LENGTH {
            get {
                return ResourceManager.GetString("FNK_INITIATE_MAX_LENGTH", _resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die so ähnlich ist wie Erzeugung Profil-Funktion unterstützt.
        /// </summary>
        public static string FNK_INITIATE_PROFILE_FEAT_SUPPORTED {
            get {
                return ResourceManager.GetString("FNK_INITIATE_PROFILE_FEAT_SUPPORTED", _resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die so ähnlich ist wie Einleitung Profil-Ident-Nummer.
        /// </summary>
        public static string FNK_INITIATE_PROFILE_IDENT_NUM {
            get {
                return ResourceManager.GetString("FNK_INITIATE_PROFILE_IDENT_NUM", _resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die so ähnlich ist wie Erzeugung senden-Timeout.
        /// </summary>
        public static string FNK_INITIATE_SEND_TIMEOUT {
            get {
                return ResourceManager.GetString("FNK_INITIATE_SEND_TIMEOUT", _resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die so ähnlich ist wie Eingabegruppe.
        /// </summary>
        public static string FNK_INPUT_GROUP {
            get {
                return ResourceManager.GetString("FNK_INPUT_GROUP", _resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die so ähnlich ist wie E/A-Gruppe.
        /// </summary>
        public static string FNK_INPUT_OUTPUT_GROUP {
            get {
                return ResourceManager.GetString("FNK_INPUT_OUTPUT_GROUP", _resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die so ähnlich ist wie Instanz.
        /// </summary>
        public static string FNK_INSTANCE {
            get {
                return ResourceManager.GetString("FNK_INSTANCE", _resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die so ähnlich ist wie Einschub.
        /// </summary>
        public static string FNK_MODULE {
            get {
                return ResourceManager.GetString("FNK_MODULE", _resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die so ähnlich ist wie Nein.
        /// </summary>
        public static string FNK_NO {
            get {
                return ResourceManager.GetString("FNK_NO", _resourceCulture);
            }
        }
    }
}
