namespace JalnoTra {
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class MyResources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal MyResources() {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("JalnoTra.MyResources", typeof(MyResources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        internal static string allFile {
            get {
                return ResourceManager.GetString("allFile", resourceCulture);
            }
        }
        
        internal static string automaticallyRecoverableError {
            get {
                return ResourceManager.GetString("automaticallyRecoverableError", resourceCulture);
            }
        }
        
        internal static string btnStart {
            get {
                return ResourceManager.GetString("btnStart", resourceCulture);
            }
        }
        
        internal static string btnStop {
            get {
                return ResourceManager.GetString("btnStop", resourceCulture);
            }
        }
        
        internal static string can_tBeNull {
            get {
                return ResourceManager.GetString("can_tBeNull", resourceCulture);
            }
        }
        
        internal static string can_tLonger {
            get {
                return ResourceManager.GetString("can_tLonger", resourceCulture);
            }
        }
        
        internal static string cashDrawerIsNotOpened {
            get {
                return ResourceManager.GetString("cashDrawerIsNotOpened", resourceCulture);
            }
        }
        
        internal static string cashDrawerIsOpen {
            get {
                return ResourceManager.GetString("cashDrawerIsOpen", resourceCulture);
            }
        }
        
        internal static string cashDrawerIsOpened {
            get {
                return ResourceManager.GetString("cashDrawerIsOpened", resourceCulture);
            }
        }
        
        internal static string chineseBootModeSuccess {
            get {
                return ResourceManager.GetString("chineseBootModeSuccess", resourceCulture);
            }
        }
        
        internal static string choiceCom {
            get {
                return ResourceManager.GetString("choiceCom", resourceCulture);
            }
        }
        
        internal static string choiceFile {
            get {
                return ResourceManager.GetString("choiceFile", resourceCulture);
            }
        }
        
        internal static string choicePrinter {
            get {
                return ResourceManager.GetString("choicePrinter", resourceCulture);
            }
        }
        
        internal static string closeCuttedSoundingSuccess {
            get {
                return ResourceManager.GetString("closeCuttedSoundingSuccess", resourceCulture);
            }
        }
        
        internal static string CodePageFailure {
            get {
                return ResourceManager.GetString("CodePageFailure", resourceCulture);
            }
        }
        
        internal static string CodePageOK {
            get {
                return ResourceManager.GetString("CodePageOK", resourceCulture);
            }
        }
        
        internal static string COM {
            get {
                return ResourceManager.GetString("COM", resourceCulture);
            }
        }
        
        internal static string communicate {
            get {
                return ResourceManager.GetString("communicate", resourceCulture);
            }
        }
        
        internal static string complete {
            get {
                return ResourceManager.GetString("complete", resourceCulture);
            }
        }
        
        internal static string ConnectError {
            get {
                return ResourceManager.GetString("ConnectError", resourceCulture);
            }
        }
        
        internal static string coverIsOpen {
            get {
                return ResourceManager.GetString("coverIsOpen", resourceCulture);
            }
        }
        
        internal static string cutterError {
            get {
                return ResourceManager.GetString("cutterError", resourceCulture);
            }
        }
        
        internal static string englishBootModeSuccess {
            get {
                return ResourceManager.GetString("englishBootModeSuccess", resourceCulture);
            }
        }
        
        internal static string enterNumbers {
            get {
                return ResourceManager.GetString("enterNumbers", resourceCulture);
            }
        }
        
        internal static string ETBCommandCount {
            get {
                return ResourceManager.GetString("ETBCommandCount", resourceCulture);
            }
        }
        
        internal static string EthernetBoard1 {
            get {
                return ResourceManager.GetString("EthernetBoard1", resourceCulture);
            }
        }
        
        internal static string EthernetBoard2 {
            get {
                return ResourceManager.GetString("EthernetBoard2", resourceCulture);
            }
        }
        
        internal static string EthernetBoard3 {
            get {
                return ResourceManager.GetString("EthernetBoard3", resourceCulture);
            }
        }
        
        internal static string EthernetBoard4 {
            get {
                return ResourceManager.GetString("EthernetBoard4", resourceCulture);
            }
        }
        
        internal static string EthernetCardIsOld {
            get {
                return ResourceManager.GetString("EthernetCardIsOld", resourceCulture);
            }
        }
        
        internal static string ExecutedETBCommand {
            get {
                return ResourceManager.GetString("ExecutedETBCommand", resourceCulture);
            }
        }
        
        internal static string factoryInfo {
            get {
                return ResourceManager.GetString("factoryInfo", resourceCulture);
            }
        }
        
        internal static string hasPaper {
            get {
                return ResourceManager.GetString("hasPaper", resourceCulture);
            }
        }
        
        internal static string hexSendSuccess {
            get {
                return ResourceManager.GetString("hexSendSuccess", resourceCulture);
            }
        }
        
        internal static string InsertEthernetBoard {
            get {
                return ResourceManager.GetString("InsertEthernetBoard", resourceCulture);
            }
        }
        
        internal static string InvalidCompanyID {
            get {
                return ResourceManager.GetString("InvalidCompanyID", resourceCulture);
            }
        }
        
        internal static string InvalidModelName {
            get {
                return ResourceManager.GetString("InvalidModelName", resourceCulture);
            }
        }
        
        internal static string is_tInRange {
            get {
                return ResourceManager.GetString("is_tInRange", resourceCulture);
            }
        }
        
        internal static string isHardWareDIP {
            get {
                return ResourceManager.GetString("isHardWareDIP", resourceCulture);
            }
        }
        
        internal static string IsNormal {
            get {
                return ResourceManager.GetString("IsNormal", resourceCulture);
            }
        }
        
        internal static string JustSupportComPort {
            get {
                return ResourceManager.GetString("JustSupportComPort", resourceCulture);
            }
        }
        
        internal static string loadFileError {
            get {
                return ResourceManager.GetString("loadFileError", resourceCulture);
            }
        }
        
        internal static string LPT {
            get {
                return ResourceManager.GetString("LPT", resourceCulture);
            }
        }
        
        internal static string LPTNotSupportReadAD {
            get {
                return ResourceManager.GetString("LPTNotSupportReadAD", resourceCulture);
            }
        }
        
        internal static string LPTPortCannotSupportThisFeature {
            get {
                return ResourceManager.GetString("LPTPortCannotSupportThisFeature", resourceCulture);
            }
        }
        
        internal static string newtest {
            get {
                return ResourceManager.GetString("newtest", resourceCulture);
            }
        }
        
        internal static string noEmpty {
            get {
                return ResourceManager.GetString("noEmpty", resourceCulture);
            }
        }
        
        internal static string NoESCFunction {
            get {
                return ResourceManager.GetString("NoESCFunction", resourceCulture);
            }
        }
        
        internal static string nOInterFaceBoard {
            get {
                return ResourceManager.GetString("nOInterFaceBoard", resourceCulture);
            }
        }
        
        internal static string noPaper {
            get {
                return ResourceManager.GetString("noPaper", resourceCulture);
            }
        }
        
        internal static string NoSTARFunction {
            get {
                return ResourceManager.GetString("NoSTARFunction", resourceCulture);
            }
        }
        
        internal static string note {
            get {
                return ResourceManager.GetString("note", resourceCulture);
            }
        }
        
        internal static string NoTSCFunction {
            get {
                return ResourceManager.GetString("NoTSCFunction", resourceCulture);
            }
        }
        
        internal static string NPrintCodepage {
            get {
                return ResourceManager.GetString("NPrintCodepage", resourceCulture);
            }
        }
        
        internal static string openCuttedSoundingSuccess {
            get {
                return ResourceManager.GetString("openCuttedSoundingSuccess", resourceCulture);
            }
        }
        
        internal static string paperAdquate {
            get {
                return ResourceManager.GetString("paperAdquate", resourceCulture);
            }
        }
        
        internal static string paperNearEnd {
            get {
                return ResourceManager.GetString("paperNearEnd", resourceCulture);
            }
        }
        
        internal static string PortType5 {
            get {
                return ResourceManager.GetString("PortType5", resourceCulture);
            }
        }
        
        internal static string PortType6 {
            get {
                return ResourceManager.GetString("PortType6", resourceCulture);
            }
        }
        
        internal static string pressedFeedButton {
            get {
                return ResourceManager.GetString("pressedFeedButton", resourceCulture);
            }
        }
        
        internal static string printerBeeps {
            get {
                return ResourceManager.GetString("printerBeeps", resourceCulture);
            }
        }
        
        internal static string printerError {
            get {
                return ResourceManager.GetString("printerError", resourceCulture);
            }
        }
        
        internal static string printerIsOffline {
            get {
                return ResourceManager.GetString("printerIsOffline", resourceCulture);
            }
        }
        
        internal static string printerIsOfflineLPT {
            get {
                return ResourceManager.GetString("printerIsOfflineLPT", resourceCulture);
            }
        }
        
        internal static string printerName {
            get {
                return ResourceManager.GetString("printerName", resourceCulture);
            }
        }
        
        internal static string PrintTextError {
            get {
                return ResourceManager.GetString("PrintTextError", resourceCulture);
            }
        }
        
        internal static string PromptMessage {
            get {
                return ResourceManager.GetString("PromptMessage", resourceCulture);
            }
        }
        
        internal static string PSFMode {
            get {
                return ResourceManager.GetString("PSFMode", resourceCulture);
            }
        }
        
        internal static string readDIPFailure {
            get {
                return ResourceManager.GetString("readDIPFailure", resourceCulture);
            }
        }
        
        internal static string readDIPSuccess {
            get {
                return ResourceManager.GetString("readDIPSuccess", resourceCulture);
            }
        }
        
        internal static string ReadFileOutMemory {
            get {
                return ResourceManager.GetString("ReadFileOutMemory", resourceCulture);
            }
        }
        
        internal static string ReadFileOutMemory1 {
            get {
                return ResourceManager.GetString("ReadFileOutMemory1", resourceCulture);
            }
        }
        
        internal static string ReceiveMessage {
            get {
                return ResourceManager.GetString("ReceiveMessage", resourceCulture);
            }
        }
        
        internal static string ReciveDataError {
            get {
                return ResourceManager.GetString("ReciveDataError", resourceCulture);
            }
        }
        
        internal static string RestoreFactorySetting {
            get {
                return ResourceManager.GetString("RestoreFactorySetting", resourceCulture);
            }
        }
        
        internal static string SavingSettingError {
            get {
                return ResourceManager.GetString("SavingSettingError", resourceCulture);
            }
        }
        
        internal static string SavingSettingOK {
            get {
                return ResourceManager.GetString("SavingSettingOK", resourceCulture);
            }
        }
        
        internal static string sendCodeSuccess {
            get {
                return ResourceManager.GetString("sendCodeSuccess", resourceCulture);
            }
        }
        
        internal static string SendReceiveMessage {
            get {
                return ResourceManager.GetString("SendReceiveMessage", resourceCulture);
            }
        }
        
        internal static string Set115200 {
            get {
                return ResourceManager.GetString("Set115200", resourceCulture);
            }
        }
        
        internal static string SettingNoModify {
            get {
                return ResourceManager.GetString("SettingNoModify", resourceCulture);
            }
        }
        
        internal static string SNNotNullOrMax32 {
            get {
                return ResourceManager.GetString("SNNotNullOrMax32", resourceCulture);
            }
        }
        
        internal static string StoppedTooHot {
            get {
                return ResourceManager.GetString("StoppedTooHot", resourceCulture);
            }
        }
        
        internal static string TCP {
            get {
                return ResourceManager.GetString("TCP", resourceCulture);
            }
        }
        
        internal static string textSendSuccess {
            get {
                return ResourceManager.GetString("textSendSuccess", resourceCulture);
            }
        }
        
        internal static string times {
            get {
                return ResourceManager.GetString("times", resourceCulture);
            }
        }
        
        internal static string tooLong {
            get {
                return ResourceManager.GetString("tooLong", resourceCulture);
            }
        }
        
        internal static string unRecoverableError {
            get {
                return ResourceManager.GetString("unRecoverableError", resourceCulture);
            }
        }
        
        internal static string UnsupportedBlackMark {
            get {
                return ResourceManager.GetString("UnsupportedBlackMark", resourceCulture);
            }
        }
        
        internal static string USB {
            get {
                return ResourceManager.GetString("USB", resourceCulture);
            }
        }
        
        internal static string USBSettingError {
            get {
                return ResourceManager.GetString("USBSettingError", resourceCulture);
            }
        }
        
        internal static string WIFI {
            get {
                return ResourceManager.GetString("WIFI", resourceCulture);
            }
        }
        
        internal static string writeADValueFailure {
            get {
                return ResourceManager.GetString("writeADValueFailure", resourceCulture);
            }
        }
        
        internal static string writeADValveSuccess {
            get {
                return ResourceManager.GetString("writeADValveSuccess", resourceCulture);
            }
        }
        
        internal static string writeDIPFailure {
            get {
                return ResourceManager.GetString("writeDIPFailure", resourceCulture);
            }
        }
        
        internal static string writeDIPFailure1 {
            get {
                return ResourceManager.GetString("writeDIPFailure1", resourceCulture);
            }
        }
        
        internal static string writeDIPSuccess {
            get {
                return ResourceManager.GetString("writeDIPSuccess", resourceCulture);
            }
        }
        
        internal static string WriteErrorLog {
            get {
                return ResourceManager.GetString("WriteErrorLog", resourceCulture);
            }
        }
        
        internal static string writeSNFailure {
            get {
                return ResourceManager.GetString("writeSNFailure", resourceCulture);
            }
        }
        
        internal static string writeSNSuccess {
            get {
                return ResourceManager.GetString("writeSNSuccess", resourceCulture);
            }
        }
    }
}
