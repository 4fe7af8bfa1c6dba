namespace AlarmConfiguration.Resources {
    public partial class Translations {
        
        public static string ToolTipSmsNotificationDisarm {
            get {
                return ResourceManager.GetString("ToolTipSmsNotificationDisarm", resourceCulture);
            }
        }
        
        public static string ToolTipSmsNotificationName {
            get {
                return ResourceManager.GetString("ToolTipSmsNotificationName", resourceCulture);
            }
        }
        
        public static string ToolTipSmsNotificationNumber {
            get {
                return ResourceManager.GetString("ToolTipSmsNotificationNumber", resourceCulture);
            }
        }
        
        public static string ToolTipSmsNotificationPartition {
            get {
                return ResourceManager.GetString("ToolTipSmsNotificationPartition", resourceCulture);
            }
        }
        
        public static string ToolTipSmsNotificationPhone {
            get {
                return ResourceManager.GetString("ToolTipSmsNotificationPhone", resourceCulture);
            }
        }
        
        public static string ToolTipSmsNotificationTamper {
            get {
                return ResourceManager.GetString("ToolTipSmsNotificationTamper", resourceCulture);
            }
        }
        
        public static string ToolTipSmsNotificationTrouble {
            get {
                return ResourceManager.GetString("ToolTipSmsNotificationTrouble", resourceCulture);
            }
        }
        
        public static string ToolTipSystemClockACFailTxDelay {
            get {
                return ResourceManager.GetString("ToolTipSystemClockACFailTxDelay", resourceCulture);
            }
        }
        
        public static string ToolTipSystemClockAlarmSwingerShutdown {
            get {
                return ResourceManager.GetString("ToolTipSystemClockAlarmSwingerShutdown", resourceCulture);
            }
        }
        
        public static string ToolTipSystemClockClockSummertimer {
            get {
                return ResourceManager.GetString("ToolTipSystemClockClockSummertimer", resourceCulture);
            }
        }
        
        public static string ToolTipSystemClockIntelligentVerificationTimer {
            get {
                return ResourceManager.GetString("ToolTipSystemClockIntelligentVerificationTimer", resourceCulture);
            }
        }
        
        public static string ToolTipSystemClockNTPServer {
            get {
                return ResourceManager.GetString("ToolTipSystemClockNTPServer", resourceCulture);
            }
        }
        
        public static string ToolTipSystemClockSequenceVerificationTimer {
            get {
                return ResourceManager.GetString("ToolTipSystemClockSequenceVerificationTimer", resourceCulture);
            }
        }
        
        public static string ToolTipSystemClockSettleDelayTimer {
            get {
                return ResourceManager.GetString("ToolTipSystemClockSettleDelayTimer", resourceCulture);
            }
        }
        
        public static string ToolTipSystemClockTimeZone {
            get {
                return ResourceManager.GetString("ToolTipSystemClockTimeZone", resourceCulture);
            }
        }
        
        public static string ToolTipSystemGeneralAudiableHoldUpEnable {
            get {
                return ResourceManager.GetString("ToolTipSystemGeneralAudiableHoldUpEnable", resourceCulture);
            }
        }
        
        public static string ToolTipSystemGeneralBadCodesKeypadLockout {
            get {
                return ResourceManager.GetString("ToolTipSystemGeneralBadCodesKeypadLockout", resourceCulture);
            }
        }
        
        public static string ToolTipSystemGeneralBadCodesTx {
            get {
                return ResourceManager.GetString("ToolTipSystemGeneralBadCodesTx", resourceCulture);
            }
        }
        
        public static string ToolTipSystemGeneralBatteryCharging {
            get {
                return ResourceManager.GetString("ToolTipSystemGeneralBatteryCharging", resourceCulture);
            }
        }
        
        public static string ToolTipSystemGeneralBypassEnabled {
            get {
                return ResourceManager.GetString("ToolTipSystemGeneralBypassEnabled", resourceCulture);
            }
        }
        
        public static string ToolTipSystemGeneralCompatibilityWithNorm {
            get {
                return ResourceManager.GetString("ToolTipSystemGeneralCompatibilityWithNorm", resourceCulture);
            }
        }
        
        public static string ToolTipSystemGeneralCustomTimeResposneForZone {
            get {
                return ResourceManager.GetString("ToolTipSystemGeneralCustomTimeResposneForZone", resourceCulture);
            }
        }
        
        public static string ToolTipSystemGeneralDEOLResistorValue {
            get {
                return ResourceManager.GetString("ToolTipSystemGeneralDEOLResistorValue", resourceCulture);
            }
        }
        
        public static string ToolTipSystemGeneralEOLResistorValue {
            get {
                return ResourceManager.GetString("ToolTipSystemGeneralEOLResistorValue", resourceCulture);
            }
        }
        
        public static string ToolTipSystemGeneralFactoryResetDeleteUsers {
            get {
                return ResourceManager.GetString("ToolTipSystemGeneralFactoryResetDeleteUsers", resourceCulture);
            }
        }
        
        public static string ToolTipSystemGeneralFactoryResetLockout {
            get {
                return ResourceManager.GetString("ToolTipSystemGeneralFactoryResetLockout", resourceCulture);
            }
        }
        
        public static string ToolTipSystemGeneralFaultArmEnable {
            get {
                return ResourceManager.GetString("ToolTipSystemGeneralFaultArmEnable", resourceCulture);
            }
        }
        
        public static string ToolTipSystemGeneralLanguage {
            get {
                return ResourceManager.GetString("ToolTipSystemGeneralLanguage", resourceCulture);
            }
        }
        
        public static string ToolTipSystemGeneralLowBatteryArmEnable {
            get {
                return ResourceManager.GetString("ToolTipSystemGeneralLowBatteryArmEnable", resourceCulture);
            }
        }
        
        public static string ToolTipSystemGeneralQuickArmEnabled {
            get {
                return ResourceManager.GetString("ToolTipSystemGeneralQuickArmEnabled", resourceCulture);
            }
        }
        
        public static string ToolTipSystemGeneralSilentNightarm {
            get {
                return ResourceManager.GetString("ToolTipSystemGeneralSilentNightarm", resourceCulture);
            }
        }
        
        public static string ToolTipSystemGeneralSquawakOnArmingDisarming {
            get {
                return ResourceManager.GetString("ToolTipSystemGeneralSquawakOnArmingDisarming", resourceCulture);
            }
        }
        
        public static string ToolTipSystemServiceSettingsResettingScheduled {
            get {
                return ResourceManager.GetString("ToolTipSystemServiceSettingsResettingScheduled", resourceCulture);
            }
        }
        
        public static string ToolTipSystemServiceSettingsScheduledInterval {
            get {
                return ResourceManager.GetString("ToolTipSystemServiceSettingsScheduledInterval", resourceCulture);
            }
        }
        
        public static string ToolTipSystemServiceSettingsScheduledMaintenence {
            get {
                return ResourceManager.GetString("ToolTipSystemServiceSettingsScheduledMaintenence", resourceCulture);
            }
        }
        
        public static string ToolTipSystemSoundsAudiableTamperType {
            get {
                return ResourceManager.GetString("ToolTipSystemSoundsAudiableTamperType", resourceCulture);
            }
        }
        
        public static string ToolTipUserActive {
            get {
                return ResourceManager.GetString("ToolTipUserActive", resourceCulture);
            }
        }
        
        public static string ToolTipUserAdmin {
            get {
                return ResourceManager.GetString("ToolTipUserAdmin", resourceCulture);
            }
        }
        
        public static string ToolTipUserApplication {
            get {
                return ResourceManager.GetString("ToolTipUserApplication", resourceCulture);
            }
        }
        
        public static string ToolTipUserArm {
            get {
                return ResourceManager.GetString("ToolTipUserArm", resourceCulture);
            }
        }
        
        public static string ToolTipUserBypass {
            get {
                return ResourceManager.GetString("ToolTipUserBypass", resourceCulture);
            }
        }
        
        public static string ToolTipUserCode {
            get {
                return ResourceManager.GetString("ToolTipUserCode", resourceCulture);
            }
        }
        
        public static string ToolTipUserCodeLength {
            get {
                return ResourceManager.GetString("ToolTipUserCodeLength", resourceCulture);
            }
        }
        
        public static string ToolTipUserDisarm {
            get {
                return ResourceManager.GetString("ToolTipUserDisarm", resourceCulture);
            }
        }
        
        public static string ToolTipUserInstaller {
            get {
                return ResourceManager.GetString("ToolTipUserInstaller", resourceCulture);
            }
        }
        
        public static string ToolTipUserMaster {
            get {
                return ResourceManager.GetString("ToolTipUserMaster", resourceCulture);
            }
        }
        
        public static string ToolTipUserName {
            get {
                return ResourceManager.GetString("ToolTipUserName", resourceCulture);
            }
        }
        
        public static string ToolTipUserNumber {
            get {
                return ResourceManager.GetString("ToolTipUserNumber", resourceCulture);
            }
        }
        
        public static string ToolTipUserOneTimeUse {
            get {
                return ResourceManager.GetString("ToolTipUserOneTimeUse", resourceCulture);
            }
        }
        
        public static string ToolTipUserOutputControl {
            get {
                return ResourceManager.GetString("ToolTipUserOutputControl", resourceCulture);
            }
        }
        
        public static string ToolTipUserPartition1 {
            get {
                return ResourceManager.GetString("ToolTipUserPartition1", resourceCulture);
            }
        }
        
        public static string ToolTipUserPartition2 {
            get {
                return ResourceManager.GetString("ToolTipUserPartition2", resourceCulture);
            }
        }
        
        public static string ToolTipUserPartition3 {
            get {
                return ResourceManager.GetString("ToolTipUserPartition3", resourceCulture);
            }
        }
        
        public static string ToolTipUserPartition4 {
            get {
                return ResourceManager.GetString("ToolTipUserPartition4", resourceCulture);
            }
        }
        
        public static string ToolTipUserPartition5 {
            get {
                return ResourceManager.GetString("ToolTipUserPartition5", resourceCulture);
            }
        }
        
        public static string ToolTipUserPartition6 {
            get {
                return ResourceManager.GetString("ToolTipUserPartition6", resourceCulture);
            }
        }
        
        public static string ToolTipUserPartition7 {
            get {
                return ResourceManager.GetString("ToolTipUserPartition7", resourceCulture);
            }
        }
        
        public static string ToolTipUserPartition8 {
            get {
                return ResourceManager.GetString("ToolTipUserPartition8", resourceCulture);
            }
        }
        
        public static string ToolTipUsersCodesMainUserQrCode {
            get {
                return ResourceManager.GetString("ToolTipUsersCodesMainUserQrCode", resourceCulture);
            }
        }
        
        public static string ToolTipUserSupervisor {
            get {
                return ResourceManager.GetString("ToolTipUserSupervisor", resourceCulture);
            }
        }
        
        public static string ToolTipUserUserSchedule {
            get {
                return ResourceManager.GetString("ToolTipUserUserSchedule", resourceCulture);
            }
        }
        
        public static string ToolTipUserUserScheduleDaysTime {
            get {
                return ResourceManager.GetString("ToolTipUserUserScheduleDaysTime", resourceCulture);
            }
        }
        
        public static string ToolTipZoneAlarmVerification {
            get {
                return ResourceManager.GetString("ToolTipZoneAlarmVerification", resourceCulture);
            }
        }
        
        public static string ToolTipZoneAlarmVerificationCounterViolations {
            get {
                return ResourceManager.GetString("ToolTipZoneAlarmVerificationCounterViolations", resourceCulture);
            }
        }
        
        public static string ToolTipZoneAlarmVerificationCounterViolationsDescription {
            get {
                return ResourceManager.GetString("ToolTipZoneAlarmVerificationCounterViolationsDescription", resourceCulture);
            }
        }
        
        public static string ToolTipZoneAlarmVerificationIntelligentLine {
            get {
                return ResourceManager.GetString("ToolTipZoneAlarmVerificationIntelligentLine", resourceCulture);
            }
        }
        
        public static string ToolTipZoneAlarmVerificationIntelligentLineDescription {
            get {
                return ResourceManager.GetString("ToolTipZoneAlarmVerificationIntelligentLineDescription", resourceCulture);
            }
        }
        
        public static string ToolTipZoneAlarmVerificationNone {
            get {
                return ResourceManager.GetString("ToolTipZoneAlarmVerificationNone", resourceCulture);
            }
        }
        
        public static string ToolTipZoneAlarmVerificationNoneDescription {
            get {
                return ResourceManager.GetString("ToolTipZoneAlarmVerificationNoneDescription", resourceCulture);
            }
        }
        
        public static string ToolTipZoneAlarmVerificationSequenceDetection {
            get {
                return ResourceManager.GetString("ToolTipZoneAlarmVerificationSequenceDetection", resourceCulture);
            }
        }
        
        public static string ToolTipZoneAlarmVerificationSequenceDetectionDescription {
            get {
                return ResourceManager.GetString("ToolTipZoneAlarmVerificationSequenceDetectionDescription", resourceCulture);
            }
        }
        
        public static string ToolTipZoneBellCounter {
            get {
                return ResourceManager.GetString("ToolTipZoneBellCounter", resourceCulture);
            }
        }
        
        public static string ToolTipZoneBellDelay {
            get {
                return ResourceManager.GetString("ToolTipZoneBellDelay", resourceCulture);
            }
        }
        
        public static string ToolTipZoneBypassEnabled {
            get {
                return ResourceManager.GetString("ToolTipZoneBypassEnabled", resourceCulture);
            }
        }
        
        public static string ToolTipZoneConnectionType {
            get {
                return ResourceManager.GetString("ToolTipZoneConnectionType", resourceCulture);
            }
        }
        
        public static string ToolTipZoneDoorChime {
            get {
                return ResourceManager.GetString("ToolTipZoneDoorChime", resourceCulture);
            }
        }
        
        public static string ToolTipZoneDoubleFireAlarmVerification {
            get {
                return ResourceManager.GetString("ToolTipZoneDoubleFireAlarmVerification", resourceCulture);
            }
        }
        
        public static string ToolTipZoneEventCounter {
            get {
                return ResourceManager.GetString("ToolTipZoneEventCounter", resourceCulture);
            }
        }
        
        public static string ToolTipZoneEventInTime {
            get {
                return ResourceManager.GetString("ToolTipZoneEventInTime", resourceCulture);
            }
        }
        
        public static string ToolTipZoneEventVerification {
            get {
                return ResourceManager.GetString("ToolTipZoneEventVerification", resourceCulture);
            }
        }
        
        public static string ToolTipZoneEventVerificationTime {
            get {
                return ResourceManager.GetString("ToolTipZoneEventVerificationTime", resourceCulture);
            }
        }
        
        public static string ToolTipZoneEventVertificationDay {
            get {
                return ResourceManager.GetString("ToolTipZoneEventVertificationDay", resourceCulture);
            }
        }
        
        public static string ToolTipZoneForceArm {
            get {
                return ResourceManager.GetString("ToolTipZoneForceArm", resourceCulture);
            }
        }
        
        public static string ToolTipZoneLineDEOL {
            get {
                return ResourceManager.GetString("ToolTipZoneLineDEOL", resourceCulture);
            }
        }
        
        public static string ToolTipZoneLineDEOLDescription {
            get {
                return ResourceManager.GetString("ToolTipZoneLineDEOLDescription", resourceCulture);
            }
        }
        
        public static string ToolTipZoneLineEOL {
            get {
                return ResourceManager.GetString("ToolTipZoneLineEOL", resourceCulture);
            }
        }
        
        public static string ToolTipZoneLineEOLDescription {
            get {
                return ResourceManager.GetString("ToolTipZoneLineEOLDescription", resourceCulture);
            }
        }
        
        public static string ToolTipZoneLineNC {
            get {
                return ResourceManager.GetString("ToolTipZoneLineNC", resourceCulture);
            }
        }
        
        public static string ToolTipZoneLineNCDescription {
            get {
                return ResourceManager.GetString("ToolTipZoneLineNCDescription", resourceCulture);
            }
        }
        
        public static string ToolTipZoneLineNO {
            get {
                return ResourceManager.GetString("ToolTipZoneLineNO", resourceCulture);
            }
        }
        
        public static string ToolTipZoneLineNODescription {
            get {
                return ResourceManager.GetString("ToolTipZoneLineNODescription", resourceCulture);
            }
        }
        
        public static string ToolTipZoneLineType {
            get {
                return ResourceManager.GetString("ToolTipZoneLineType", resourceCulture);
            }
        }
        
        public static string ToolTipZoneLineType24hCO {
            get {
                return ResourceManager.GetString("ToolTipZoneLineType24hCO", resourceCulture);
            }
        }
        
        public static string ToolTipZoneLineType24hCODescription {
            get {
                return ResourceManager.GetString("ToolTipZoneLineType24hCODescription", resourceCulture);
            }
        }
        
        public static string ToolTipZoneLineType24hDefined {
            get {
                return ResourceManager.GetString("ToolTipZoneLineType24hDefined", resourceCulture);
            }
        }
        
        public static string ToolTipZoneLineType24hDefinedDescription {
            get {
                return ResourceManager.GetString("ToolTipZoneLineType24hDefinedDescription", resourceCulture);
            }
        }
        
        public static string ToolTipZoneLineType24hEntry {
            get {
                return ResourceManager.GetString("ToolTipZoneLineType24hEntry", resourceCulture);
            }
        }
        
        public static string ToolTipZoneLineType24hEntryDescription {
            get {
                return ResourceManager.GetString("ToolTipZoneLineType24hEntryDescription", resourceCulture);
            }
        }
        
        public static string ToolTipZoneLineType24hFire {
            get {
                return ResourceManager.GetString("ToolTipZoneLineType24hFire", resourceCulture);
            }
        }
        
        public static string ToolTipZoneLineType24hFireDescription {
            get {
                return ResourceManager.GetString("ToolTipZoneLineType24hFireDescription", resourceCulture);
            }
        }
        
        public static string ToolTipZoneLineType24hFlood {
            get {
                return ResourceManager.GetString("ToolTipZoneLineType24hFlood", resourceCulture);
            }
        }
        
        public static string ToolTipZoneLineType24hFloodDescription {
            get {
                return ResourceManager.GetString("ToolTipZoneLineType24hFloodDescription", resourceCulture);
            }
        }
        
        public static string ToolTipZoneLineType24hGas {
            get {
                return ResourceManager.GetString("ToolTipZoneLineType24hGas", resourceCulture);
            }
        }
        
        public static string ToolTipZoneLineType24hGasDescription {
            get {
                return ResourceManager.GetString("ToolTipZoneLineType24hGasDescription", resourceCulture);
            }
        }
        
        public static string ToolTipZoneLineType24hHoldUp {
            get {
                return ResourceManager.GetString("ToolTipZoneLineType24hHoldUp", resourceCulture);
            }
        }
        
        public static string ToolTipZoneLineType24hHoldUpDescription {
            get {
                return ResourceManager.GetString("ToolTipZoneLineType24hHoldUpDescription", resourceCulture);
            }
        }
        
        public static string ToolTipZoneLineType24hNoAlarm {
            get {
                return ResourceManager.GetString("ToolTipZoneLineType24hNoAlarm", resourceCulture);
            }
        }
        
        public static string ToolTipZoneLineType24hNoAlarmDescription {
            get {
                return ResourceManager.GetString("ToolTipZoneLineType24hNoAlarmDescription", resourceCulture);
            }
        }
        
        public static string ToolTipZoneLineType24hPanic {
            get {
                return ResourceManager.GetString("ToolTipZoneLineType24hPanic", resourceCulture);
            }
        }
        
        public static string ToolTipZoneLineType24hPanicDescription {
            get {
                return ResourceManager.GetString("ToolTipZoneLineType24hPanicDescription", resourceCulture);
            }
        }
        
        public static string ToolTipZoneLineType24hSabotage {
            get {
                return ResourceManager.GetString("ToolTipZoneLineType24hSabotage", resourceCulture);
            }
        }
        
        public static string ToolTipZoneLineType24hSabotageDescription {
            get {
                return ResourceManager.GetString("ToolTipZoneLineType24hSabotageDescription", resourceCulture);
            }
        }
        
        public static string ToolTipZoneLineType24hTemperature {
            get {
                return ResourceManager.GetString("ToolTipZoneLineType24hTemperature", resourceCulture);
            }
        }
        
        public static string ToolTipZoneLineType24hTemperatureDescription {
            get {
                return ResourceManager.GetString("ToolTipZoneLineType24hTemperatureDescription", resourceCulture);
            }
        }
        
        public static string ToolTipZoneLineTypeDelayed1 {
            get {
                return ResourceManager.GetString("ToolTipZoneLineTypeDelayed1", resourceCulture);
            }
        }
        
        public static string ToolTipZoneLineTypeDelayed1Description {
            get {
                return ResourceManager.GetString("ToolTipZoneLineTypeDelayed1Description", resourceCulture);
            }
        }
        
        public static string ToolTipZoneLineTypeDelayed2 {
            get {
                return ResourceManager.GetString("ToolTipZoneLineTypeDelayed2", resourceCulture);
            }
        }
        
        public static string ToolTipZoneLineTypeDelayed2Description {
            get {
                return ResourceManager.GetString("ToolTipZoneLineTypeDelayed2Description", resourceCulture);
            }
        }
        
        public static string ToolTipZoneLineTypeImmediate {
            get {
                return ResourceManager.GetString("ToolTipZoneLineTypeImmediate", resourceCulture);
            }
        }
        
        public static string ToolTipZoneLineTypeImmediateDescription {
            get {
                return ResourceManager.GetString("ToolTipZoneLineTypeImmediateDescription", resourceCulture);
            }
        }
        
        public static string ToolTipZoneLineTypeInternal {
            get {
                return ResourceManager.GetString("ToolTipZoneLineTypeInternal", resourceCulture);
            }
        }
        
        public static string ToolTipZoneLineTypeInternalDescription {
            get {
                return ResourceManager.GetString("ToolTipZoneLineTypeInternalDescription", resourceCulture);
            }
        }
        
        public static string ToolTipZoneLineTypeKey {
            get {
                return ResourceManager.GetString("ToolTipZoneLineTypeKey", resourceCulture);
            }
        }
        
        public static string ToolTipZoneLineTypeKeyDescription {
            get {
                return ResourceManager.GetString("ToolTipZoneLineTypeKeyDescription", resourceCulture);
            }
        }
        
        public static string ToolTipZoneLineTypeNoUsed {
            get {
                return ResourceManager.GetString("ToolTipZoneLineTypeNoUsed", resourceCulture);
            }
        }
        
        public static string ToolTipZoneLineTypeNoUsedDescription {
            get {
                return ResourceManager.GetString("ToolTipZoneLineTypeNoUsedDescription", resourceCulture);
            }
        }
        
        public static string ToolTipZoneLineTypeOutputControl {
            get {
                return ResourceManager.GetString("ToolTipZoneLineTypeOutputControl", resourceCulture);
            }
        }
        
        public static string ToolTipZoneLineTypeOutputControlDescription {
            get {
                return ResourceManager.GetString("ToolTipZoneLineTypeOutputControlDescription", resourceCulture);
            }
        }
        
        public static string ToolTipZoneLineTypeTemporaryKey {
            get {
                return ResourceManager.GetString("ToolTipZoneLineTypeTemporaryKey", resourceCulture);
            }
        }
        
        public static string ToolTipZoneLineTypeTemporaryKeyArm {
            get {
                return ResourceManager.GetString("ToolTipZoneLineTypeTemporaryKeyArm", resourceCulture);
            }
        }
        
        public static string ToolTipZoneLineTypeTemporaryKeyArmDescription {
            get {
                return ResourceManager.GetString("ToolTipZoneLineTypeTemporaryKeyArmDescription", resourceCulture);
            }
        }
        
        public static string ToolTipZoneLineTypeTemporaryKeyDescription {
            get {
                return ResourceManager.GetString("ToolTipZoneLineTypeTemporaryKeyDescription", resourceCulture);
            }
        }
        
        public static string ToolTipZoneLineTypeTemporaryKeyDisarm {
            get {
                return ResourceManager.GetString("ToolTipZoneLineTypeTemporaryKeyDisarm", resourceCulture);
            }
        }
        
        public static string ToolTipZoneLineTypeTemporaryKeyDisarmDescription {
            get {
                return ResourceManager.GetString("ToolTipZoneLineTypeTemporaryKeyDisarmDescription", resourceCulture);
            }
        }
        
        public static string ToolTipZoneName {
            get {
                return ResourceManager.GetString("ToolTipZoneName", resourceCulture);
            }
        }
        
        public static string ToolTipZoneNight {
            get {
                return ResourceManager.GetString("ToolTipZoneNight", resourceCulture);
            }
        }
        
        public static string ToolTipZoneNumber {
            get {
                return ResourceManager.GetString("ToolTipZoneNumber", resourceCulture);
            }
        }
        
        public static string ToolTipZonePartition1 {
            get {
                return ResourceManager.GetString("ToolTipZonePartition1", resourceCulture);
            }
        }
        
        public static string ToolTipZonePartition2 {
            get {
                return ResourceManager.GetString("ToolTipZonePartition2", resourceCulture);
            }
        }
        
        public static string ToolTipZonePartition3 {
            get {
                return ResourceManager.GetString("ToolTipZonePartition3", resourceCulture);
            }
        }
        
        public static string ToolTipZonePartition4 {
            get {
                return ResourceManager.GetString("ToolTipZonePartition4", resourceCulture);
            }
        }
        
        public static string ToolTipZonePartition5 {
            get {
                return ResourceManager.GetString("ToolTipZonePartition5", resourceCulture);
            }
        }
        
        public static string ToolTipZonePartition6 {
            get {
                return ResourceManager.GetString("ToolTipZonePartition6", resourceCulture);
            }
        }
        
        public static string ToolTipZonePartition7 {
            get {
                return ResourceManager.GetString("ToolTipZonePartition7", resourceCulture);
            }
        }
        
        public static string ToolTipZonePartition8 {
            get {
                return ResourceManager.GetString("ToolTipZonePartition8", resourceCulture);
            }
        }
        
        public static string ToolTipZoneReactionTime {
            get {
                return ResourceManager.GetString("ToolTipZoneReactionTime", resourceCulture);
            }
        }
        
        public static string ToolTipZoneReactionTimeFast {
            get {
                return ResourceManager.GetString("ToolTipZoneReactionTimeFast", resourceCulture);
            }
        }
        
        public static string ToolTipZoneReactionTimeFastDescription {
            get {
                return ResourceManager.GetString("ToolTipZoneReactionTimeFastDescription", resourceCulture);
            }
        }
        
        public static string ToolTipZoneReactionTimeSlow {
            get {
                return ResourceManager.GetString("ToolTipZoneReactionTimeSlow", resourceCulture);
            }
        }
        
        public static string ToolTipZoneReactionTimeSlowDescription {
            get {
                return ResourceManager.GetString("ToolTipZoneReactionTimeSlowDescription", resourceCulture);
            }
        }
        
        public static string ToolTipZoneReactionTimeUserDefined {
            get {
                return ResourceManager.GetString("ToolTipZoneReactionTimeUserDefined", resourceCulture);
            }
        }
        
        public static string ToolTipZoneReactionTimeUserDefinedDescription {
            get {
                return ResourceManager.GetString("ToolTipZoneReactionTimeUserDefinedDescription", resourceCulture);
            }
        }
        
        public static string ToolTipZoneSerialNumber {
            get {
                return ResourceManager.GetString("ToolTipZoneSerialNumber", resourceCulture);
            }
        }
        
        public static string ToolTipZoneSound {
            get {
                return ResourceManager.GetString("ToolTipZoneSound", resourceCulture);
            }
        }
        
        public static string ToolTipZoneSoundBell {
            get {
                return ResourceManager.GetString("ToolTipZoneSoundBell", resourceCulture);
            }
        }
        
        public static string ToolTipZoneSoundBellAndBuzzer {
            get {
                return ResourceManager.GetString("ToolTipZoneSoundBellAndBuzzer", resourceCulture);
            }
        }
        
        public static string ToolTipZoneSoundBellAndBuzzerDescription {
            get {
                return ResourceManager.GetString("ToolTipZoneSoundBellAndBuzzerDescription", resourceCulture);
            }
        }
        
        public static string ToolTipZoneSoundBellArmBuzzerDisarm {
            get {
                return ResourceManager.GetString("ToolTipZoneSoundBellArmBuzzerDisarm", resourceCulture);
            }
        }
        
        public static string ToolTipZoneSoundBellArmBuzzerDisarmDescription {
            get {
                return ResourceManager.GetString("ToolTipZoneSoundBellArmBuzzerDisarmDescription", resourceCulture);
            }
        }
        
        public static string ToolTipZoneSoundBellDescription {
            get {
                return ResourceManager.GetString("ToolTipZoneSoundBellDescription", resourceCulture);
            }
        }
        
        public static string ToolTipZoneSoundBuzzer {
            get {
                return ResourceManager.GetString("ToolTipZoneSoundBuzzer", resourceCulture);
            }
        }
        
        public static string ToolTipZoneSoundBuzzerArmSilentDisarm {
            get {
                return ResourceManager.GetString("ToolTipZoneSoundBuzzerArmSilentDisarm", resourceCulture);
            }
        }
        
        public static string ToolTipZoneSoundBuzzerArmSilentDisarmDescription {
            get {
                return ResourceManager.GetString("ToolTipZoneSoundBuzzerArmSilentDisarmDescription", resourceCulture);
            }
        }
        
        public static string ToolTipZoneSoundBuzzerDescription {
            get {
                return ResourceManager.GetString("ToolTipZoneSoundBuzzerDescription", resourceCulture);
            }
        }
        
        public static string ToolTipZoneSoundSilent {
            get {
                return ResourceManager.GetString("ToolTipZoneSoundSilent", resourceCulture);
            }
        }
        
        public static string ToolTipZoneSoundSilentDescription {
            get {
                return ResourceManager.GetString("ToolTipZoneSoundSilentDescription", resourceCulture);
            }
        }
        
        public static string ToolTipZoneTransmissionCounter {
            get {
                return ResourceManager.GetString("ToolTipZoneTransmissionCounter", resourceCulture);
            }
        }
        
        public static string ToolTipZoneTxDelay {
            get {
                return ResourceManager.GetString("ToolTipZoneTxDelay", resourceCulture);
            }
        }
        
        public static string Update {
            get {
                return ResourceManager.GetString("Update", resourceCulture);
            }
        }
        
        public static string UpdateWindowBrowse {
            get {
                return ResourceManager.GetString("UpdateWindowBrowse", resourceCulture);
            }
        }
        
        public static string UpdateWindowErrorCRCText {
            get {
                return ResourceManager.GetString("UpdateWindowErrorCRCText", resourceCulture);
            }
        }
        
        public static string UpdateWindowErrorCRCTitle {
            get {
                return ResourceManager.GetString("UpdateWindowErrorCRCTitle", resourceCulture);
            }
        }
        
        public static string UpdateWindowErrorStartText {
            get {
                return ResourceManager.GetString("UpdateWindowErrorStartText", resourceCulture);
            }
        }
        
        public static string UpdateWindowErrorStartTitle {
            get {
                return ResourceManager.GetString("UpdateWindowErrorStartTitle", resourceCulture);
            }
        }
        
        public static string UpdateWindowExpander {
            get {
                return ResourceManager.GetString("UpdateWindowExpander", resourceCulture);
            }
        }
        
        public static string UpdateWindowManipulator {
            get {
                return ResourceManager.GetString("UpdateWindowManipulator", resourceCulture);
            }
        }
        
        public static string UpdateWindowMaster {
            get {
                return ResourceManager.GetString("UpdateWindowMaster", resourceCulture);
            }
        }
        
        public static string UpdateWindowOKText {
            get {
                return ResourceManager.GetString("UpdateWindowOKText", resourceCulture);
            }
        }
        
        public static string UpdateWindowOKTitle {
            get {
                return ResourceManager.GetString("UpdateWindowOKTitle", resourceCulture);
            }
        }
        
        public static string UpdateWindowStartButtonText {
            get {
                return ResourceManager.GetString("UpdateWindowStartButtonText", resourceCulture);
            }
        }
        
        public static string UpdateWindowTitle {
            get {
                return ResourceManager.GetString("UpdateWindowTitle", resourceCulture);
            }
        }
        
        public static string UploadFinnished {
            get {
                return ResourceManager.GetString("UploadFinnished", resourceCulture);
            }
        }
        
        public static string UploadSettingsCompleted {
            get {
                return ResourceManager.GetString("UploadSettingsCompleted", resourceCulture);
            }
        }
        
        public static string UsersActive {
            get {
                return ResourceManager.GetString("UsersActive", resourceCulture);
            }
        }
        
        public static string UsersArm {
            get {
                return ResourceManager.GetString("UsersArm", resourceCulture);
            }
        }
        
        public static string UsersBypasZones {
            get {
                return ResourceManager.GetString("UsersBypasZones", resourceCulture);
            }
        }
    }
}
