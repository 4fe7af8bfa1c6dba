namespace AlarmConfiguration.Resources {
    public partial class Translations {
        
        public static string RemoteConnectErrorUser {
            get {
                return ResourceManager.GetString("RemoteConnectErrorUser", resourceCulture);
            }
        }
        
        public static string RemoteUpdate {
            get {
                return ResourceManager.GetString("RemoteUpdate", resourceCulture);
            }
        }
        
        public static string Resistance {
            get {
                return ResourceManager.GetString("Resistance", resourceCulture);
            }
        }
        
        public static string SaveSettingsCompleted {
            get {
                return ResourceManager.GetString("SaveSettingsCompleted", resourceCulture);
            }
        }
        
        public static string ScheduleActionType {
            get {
                return ResourceManager.GetString("ScheduleActionType", resourceCulture);
            }
        }
        
        public static string ScheduleActive {
            get {
                return ResourceManager.GetString("ScheduleActive", resourceCulture);
            }
        }
        
        public static string ScheduleFriday {
            get {
                return ResourceManager.GetString("ScheduleFriday", resourceCulture);
            }
        }
        
        public static string ScheduleHour {
            get {
                return ResourceManager.GetString("ScheduleHour", resourceCulture);
            }
        }
        
        public static string ScheduleMinute {
            get {
                return ResourceManager.GetString("ScheduleMinute", resourceCulture);
            }
        }
        
        public static string ScheduleMonday {
            get {
                return ResourceManager.GetString("ScheduleMonday", resourceCulture);
            }
        }
        
        public static string ScheduleName {
            get {
                return ResourceManager.GetString("ScheduleName", resourceCulture);
            }
        }
        
        public static string ScheduleNumber {
            get {
                return ResourceManager.GetString("ScheduleNumber", resourceCulture);
            }
        }
        
        public static string ScheduleSaturday {
            get {
                return ResourceManager.GetString("ScheduleSaturday", resourceCulture);
            }
        }
        
        public static string ScheduleSunday {
            get {
                return ResourceManager.GetString("ScheduleSunday", resourceCulture);
            }
        }
        
        public static string ScheduleThursday {
            get {
                return ResourceManager.GetString("ScheduleThursday", resourceCulture);
            }
        }
        
        public static string ScheduleTuesday {
            get {
                return ResourceManager.GetString("ScheduleTuesday", resourceCulture);
            }
        }
        
        public static string ScheduleWednesday {
            get {
                return ResourceManager.GetString("ScheduleWednesday", resourceCulture);
            }
        }
        
        public static string Search {
            get {
                return ResourceManager.GetString("Search", resourceCulture);
            }
        }
        
        public static string ServerAddress {
            get {
                return ResourceManager.GetString("ServerAddress", resourceCulture);
            }
        }
        
        public static string ServerAddressValidationError {
            get {
                return ResourceManager.GetString("ServerAddressValidationError", resourceCulture);
            }
        }
        
        public static string ServerPort {
            get {
                return ResourceManager.GetString("ServerPort", resourceCulture);
            }
        }
        
        public static string ServerPortValidationError {
            get {
                return ResourceManager.GetString("ServerPortValidationError", resourceCulture);
            }
        }
        
        public static string SessionTimeoutWindowNo {
            get {
                return ResourceManager.GetString("SessionTimeoutWindowNo", resourceCulture);
            }
        }
        
        public static string SessionTimeoutWindowQuestion {
            get {
                return ResourceManager.GetString("SessionTimeoutWindowQuestion", resourceCulture);
            }
        }
        
        public static string SessionTimeoutWindowText {
            get {
                return ResourceManager.GetString("SessionTimeoutWindowText", resourceCulture);
            }
        }
        
        public static string SessionTimeoutWindowTitle {
            get {
                return ResourceManager.GetString("SessionTimeoutWindowTitle", resourceCulture);
            }
        }
        
        public static string SessionTimeoutWindowYes {
            get {
                return ResourceManager.GetString("SessionTimeoutWindowYes", resourceCulture);
            }
        }
        
        public static string SoundBell {
            get {
                return ResourceManager.GetString("SoundBell", resourceCulture);
            }
        }
        
        public static string SoundBellAndBuzzer {
            get {
                return ResourceManager.GetString("SoundBellAndBuzzer", resourceCulture);
            }
        }
        
        public static string SoundBellArmedBuzzerDisarmed {
            get {
                return ResourceManager.GetString("SoundBellArmedBuzzerDisarmed", resourceCulture);
            }
        }
        
        public static string SoundBuzzer {
            get {
                return ResourceManager.GetString("SoundBuzzer", resourceCulture);
            }
        }
        
        public static string SoundBuzzerArmedSilentDisarmed {
            get {
                return ResourceManager.GetString("SoundBuzzerArmedSilentDisarmed", resourceCulture);
            }
        }
        
        public static string SoundSilent {
            get {
                return ResourceManager.GetString("SoundSilent", resourceCulture);
            }
        }
        
        public static string Stop {
            get {
                return ResourceManager.GetString("Stop", resourceCulture);
            }
        }
        
        public static string SystemClock {
            get {
                return ResourceManager.GetString("SystemClock", resourceCulture);
            }
        }
        
        public static string SystemClockACFailTXDelay {
            get {
                return ResourceManager.GetString("SystemClockACFailTXDelay", resourceCulture);
            }
        }
        
        public static string SystemClockAlarmSwingerShutdown {
            get {
                return ResourceManager.GetString("SystemClockAlarmSwingerShutdown", resourceCulture);
            }
        }
        
        public static string SystemClockBellCutOffTime {
            get {
                return ResourceManager.GetString("SystemClockBellCutOffTime", resourceCulture);
            }
        }
        
        public static string SystemClockInteligenceZoneVerificationTimer {
            get {
                return ResourceManager.GetString("SystemClockInteligenceZoneVerificationTimer", resourceCulture);
            }
        }
        
        public static string SystemClockNTPServer {
            get {
                return ResourceManager.GetString("SystemClockNTPServer", resourceCulture);
            }
        }
        
        public static string SystemClockNTPSynchonicationInterval {
            get {
                return ResourceManager.GetString("SystemClockNTPSynchonicationInterval", resourceCulture);
            }
        }
        
        public static string SystemClockSequenceVerificationTimer {
            get {
                return ResourceManager.GetString("SystemClockSequenceVerificationTimer", resourceCulture);
            }
        }
        
        public static string SystemClockSettleDelayTimer {
            get {
                return ResourceManager.GetString("SystemClockSettleDelayTimer", resourceCulture);
            }
        }
        
        public static string SystemClockSummertime {
            get {
                return ResourceManager.GetString("SystemClockSummertime", resourceCulture);
            }
        }
        
        public static string SystemClockTimeZone {
            get {
                return ResourceManager.GetString("SystemClockTimeZone", resourceCulture);
            }
        }
        
        public static string SystemGeneral {
            get {
                return ResourceManager.GetString("SystemGeneral", resourceCulture);
            }
        }
        
        public static string SystemGeneralAudibleHoldUpEnable {
            get {
                return ResourceManager.GetString("SystemGeneralAudibleHoldUpEnable", resourceCulture);
            }
        }
        
        public static string SystemGeneralBadCodesKeypadLockout {
            get {
                return ResourceManager.GetString("SystemGeneralBadCodesKeypadLockout", resourceCulture);
            }
        }
        
        public static string SystemGeneralBadCodesTx {
            get {
                return ResourceManager.GetString("SystemGeneralBadCodesTx", resourceCulture);
            }
        }
        
        public static string SystemGeneralBatteryCharging {
            get {
                return ResourceManager.GetString("SystemGeneralBatteryCharging", resourceCulture);
            }
        }
        
        public static string SystemGeneralBypassEnabled {
            get {
                return ResourceManager.GetString("SystemGeneralBypassEnabled", resourceCulture);
            }
        }
        
        public static string SystemGeneralCompatibilityWithNorm {
            get {
                return ResourceManager.GetString("SystemGeneralCompatibilityWithNorm", resourceCulture);
            }
        }
        
        public static string SystemGeneralCompatibilityWithNormMessageBoxText {
            get {
                return ResourceManager.GetString("SystemGeneralCompatibilityWithNormMessageBoxText", resourceCulture);
            }
        }
        
        public static string SystemGeneralCompatibilityWithNormMessageBoxTitle {
            get {
                return ResourceManager.GetString("SystemGeneralCompatibilityWithNormMessageBoxTitle", resourceCulture);
            }
        }
        
        public static string SystemGeneralCustomTimeResponseForZone {
            get {
                return ResourceManager.GetString("SystemGeneralCustomTimeResponseForZone", resourceCulture);
            }
        }
        
        public static string SystemGeneralDEOLResistorsValue {
            get {
                return ResourceManager.GetString("SystemGeneralDEOLResistorsValue", resourceCulture);
            }
        }
        
        public static string SystemGeneralDuressCodesEnable {
            get {
                return ResourceManager.GetString("SystemGeneralDuressCodesEnable", resourceCulture);
            }
        }
        
        public static string SystemGeneralEOLResitorsValue {
            get {
                return ResourceManager.GetString("SystemGeneralEOLResitorsValue", resourceCulture);
            }
        }
        
        public static string SystemGeneralFactoryResetDeleteUsers {
            get {
                return ResourceManager.GetString("SystemGeneralFactoryResetDeleteUsers", resourceCulture);
            }
        }
        
        public static string SystemGeneralFactoryResetLockout {
            get {
                return ResourceManager.GetString("SystemGeneralFactoryResetLockout", resourceCulture);
            }
        }
        
        public static string SystemGeneralFaultArmEnable {
            get {
                return ResourceManager.GetString("SystemGeneralFaultArmEnable", resourceCulture);
            }
        }
        
        public static string SystemGeneralLanguage {
            get {
                return ResourceManager.GetString("SystemGeneralLanguage", resourceCulture);
            }
        }
        
        public static string SystemGeneralLanguageCzech {
            get {
                return ResourceManager.GetString("SystemGeneralLanguageCzech", resourceCulture);
            }
        }
        
        public static string SystemGeneralLanguageEnglish {
            get {
                return ResourceManager.GetString("SystemGeneralLanguageEnglish", resourceCulture);
            }
        }
        
        public static string SystemGeneralLanguagePolish {
            get {
                return ResourceManager.GetString("SystemGeneralLanguagePolish", resourceCulture);
            }
        }
        
        public static string SystemGeneralLanguageSlovak {
            get {
                return ResourceManager.GetString("SystemGeneralLanguageSlovak", resourceCulture);
            }
        }
        
        public static string SystemGeneralLowBatteryArmEnable {
            get {
                return ResourceManager.GetString("SystemGeneralLowBatteryArmEnable", resourceCulture);
            }
        }
        
        public static string SystemGeneralNormEN50131 {
            get {
                return ResourceManager.GetString("SystemGeneralNormEN50131", resourceCulture);
            }
        }
        
        public static string SystemGeneralNormNone {
            get {
                return ResourceManager.GetString("SystemGeneralNormNone", resourceCulture);
            }
        }
        
        public static string SystemGeneralQuickArmEnabled {
            get {
                return ResourceManager.GetString("SystemGeneralQuickArmEnabled", resourceCulture);
            }
        }
        
        public static string SystemGeneralSilentNightarm {
            get {
                return ResourceManager.GetString("SystemGeneralSilentNightarm", resourceCulture);
            }
        }
        
        public static string SystemGeneralSquawkOnArmingDisarming {
            get {
                return ResourceManager.GetString("SystemGeneralSquawkOnArmingDisarming", resourceCulture);
            }
        }
        
        public static string SystemServiceSettings {
            get {
                return ResourceManager.GetString("SystemServiceSettings", resourceCulture);
            }
        }
        
        public static string SystemServiceSettings12Months {
            get {
                return ResourceManager.GetString("SystemServiceSettings12Months", resourceCulture);
            }
        }
        
        public static string SystemServiceSettings24Months {
            get {
                return ResourceManager.GetString("SystemServiceSettings24Months", resourceCulture);
            }
        }
        
        public static string SystemServiceSettings6Months {
            get {
                return ResourceManager.GetString("SystemServiceSettings6Months", resourceCulture);
            }
        }
        
        public static string SystemServiceSettingsDisabled {
            get {
                return ResourceManager.GetString("SystemServiceSettingsDisabled", resourceCulture);
            }
        }
        
        public static string SystemServiceSettingsNextMaintenanceDate {
            get {
                return ResourceManager.GetString("SystemServiceSettingsNextMaintenanceDate", resourceCulture);
            }
        }
        
        public static string SystemServiceSettingsResettingScheduled {
            get {
                return ResourceManager.GetString("SystemServiceSettingsResettingScheduled", resourceCulture);
            }
        }
        
        public static string SystemServiceSettingsScheduledInterval {
            get {
                return ResourceManager.GetString("SystemServiceSettingsScheduledInterval", resourceCulture);
            }
        }
        
        public static string SystemServiceSettingsScheduledMainternance {
            get {
                return ResourceManager.GetString("SystemServiceSettingsScheduledMainternance", resourceCulture);
            }
        }
        
        public static string SystemSounds {
            get {
                return ResourceManager.GetString("SystemSounds", resourceCulture);
            }
        }
        
        public static string SystemSoundsAudibleTamperType {
            get {
                return ResourceManager.GetString("SystemSoundsAudibleTamperType", resourceCulture);
            }
        }
        
        public static string SystemSoundTamperBell {
            get {
                return ResourceManager.GetString("SystemSoundTamperBell", resourceCulture);
            }
        }
        
        public static string SystemSoundTamperBellAndBuzzer {
            get {
                return ResourceManager.GetString("SystemSoundTamperBellAndBuzzer", resourceCulture);
            }
        }
        
        public static string SystemSoundTamperBellArmBuzzerDisarm {
            get {
                return ResourceManager.GetString("SystemSoundTamperBellArmBuzzerDisarm", resourceCulture);
            }
        }
        
        public static string SystemSoundTamperBellArmSilentDisarm {
            get {
                return ResourceManager.GetString("SystemSoundTamperBellArmSilentDisarm", resourceCulture);
            }
        }
        
        public static string SystemSoundTamperBuzzer {
            get {
                return ResourceManager.GetString("SystemSoundTamperBuzzer", resourceCulture);
            }
        }
        
        public static string SystemSoundTamperSilent {
            get {
                return ResourceManager.GetString("SystemSoundTamperSilent", resourceCulture);
            }
        }
        
        public static string SystemWindowCreateDate {
            get {
                return ResourceManager.GetString("SystemWindowCreateDate", resourceCulture);
            }
        }
        
        public static string SystemWindowCreateNewSystem {
            get {
                return ResourceManager.GetString("SystemWindowCreateNewSystem", resourceCulture);
            }
        }
        
        public static string SystemWindowDelete {
            get {
                return ResourceManager.GetString("SystemWindowDelete", resourceCulture);
            }
        }
        
        public static string SystemWindowDeleteSystemText {
            get {
                return ResourceManager.GetString("SystemWindowDeleteSystemText", resourceCulture);
            }
        }
        
        public static string SystemWindowDeleteSystemTitle {
            get {
                return ResourceManager.GetString("SystemWindowDeleteSystemTitle", resourceCulture);
            }
        }
        
        public static string SystemWindowModifyDate {
            get {
                return ResourceManager.GetString("SystemWindowModifyDate", resourceCulture);
            }
        }
        
        public static string SystemWindowName {
            get {
                return ResourceManager.GetString("SystemWindowName", resourceCulture);
            }
        }
        
        public static string SystemWindowNewSystem {
            get {
                return ResourceManager.GetString("SystemWindowNewSystem", resourceCulture);
            }
        }
        
        public static string SystemWindowNewSystemName {
            get {
                return ResourceManager.GetString("SystemWindowNewSystemName", resourceCulture);
            }
        }
        
        public static string SystemWindowNumber {
            get {
                return ResourceManager.GetString("SystemWindowNumber", resourceCulture);
            }
        }
        
        public static string SystemWindowTitle {
            get {
                return ResourceManager.GetString("SystemWindowTitle", resourceCulture);
            }
        }
        
        public static string TimeZone_Minus_01_00 {
            get {
                return ResourceManager.GetString("TimeZone_Minus_01_00", resourceCulture);
            }
        }
        
        public static string TimeZone_Minus_02_00 {
            get {
                return ResourceManager.GetString("TimeZone_Minus_02_00", resourceCulture);
            }
        }
        
        public static string TimeZone_Minus_03_00 {
            get {
                return ResourceManager.GetString("TimeZone_Minus_03_00", resourceCulture);
            }
        }
        
        public static string TimeZone_Minus_03_30 {
            get {
                return ResourceManager.GetString("TimeZone_Minus_03_30", resourceCulture);
            }
        }
        
        public static string TimeZone_Minus_04_00 {
            get {
                return ResourceManager.GetString("TimeZone_Minus_04_00", resourceCulture);
            }
        }
        
        public static string TimeZone_Minus_05_00 {
            get {
                return ResourceManager.GetString("TimeZone_Minus_05_00", resourceCulture);
            }
        }
        
        public static string TimeZone_Minus_06_00 {
            get {
                return ResourceManager.GetString("TimeZone_Minus_06_00", resourceCulture);
            }
        }
        
        public static string TimeZone_Minus_07_00 {
            get {
                return ResourceManager.GetString("TimeZone_Minus_07_00", resourceCulture);
            }
        }
        
        public static string TimeZone_Minus_08_00 {
            get {
                return ResourceManager.GetString("TimeZone_Minus_08_00", resourceCulture);
            }
        }
        
        public static string TimeZone_Minus_09_00 {
            get {
                return ResourceManager.GetString("TimeZone_Minus_09_00", resourceCulture);
            }
        }
        
        public static string TimeZone_Minus_09_30 {
            get {
                return ResourceManager.GetString("TimeZone_Minus_09_30", resourceCulture);
            }
        }
        
        public static string TimeZone_Minus_10_00 {
            get {
                return ResourceManager.GetString("TimeZone_Minus_10_00", resourceCulture);
            }
        }
        
        public static string TimeZone_Minus_11_00 {
            get {
                return ResourceManager.GetString("TimeZone_Minus_11_00", resourceCulture);
            }
        }
        
        public static string TimeZone_Minus_12_00 {
            get {
                return ResourceManager.GetString("TimeZone_Minus_12_00", resourceCulture);
            }
        }
        
        public static string TimeZone_Plus_00_00 {
            get {
                return ResourceManager.GetString("TimeZone_Plus_00_00", resourceCulture);
            }
        }
        
        public static string TimeZone_Plus_01_00 {
            get {
                return ResourceManager.GetString("TimeZone_Plus_01_00", resourceCulture);
            }
        }
        
        public static string TimeZone_Plus_02_00 {
            get {
                return ResourceManager.GetString("TimeZone_Plus_02_00", resourceCulture);
            }
        }
        
        public static string TimeZone_Plus_03_00 {
            get {
                return ResourceManager.GetString("TimeZone_Plus_03_00", resourceCulture);
            }
        }
        
        public static string TimeZone_Plus_03_30 {
            get {
                return ResourceManager.GetString("TimeZone_Plus_03_30", resourceCulture);
            }
        }
        
        public static string TimeZone_Plus_04_00 {
            get {
                return ResourceManager.GetString("TimeZone_Plus_04_00", resourceCulture);
            }
        }
        
        public static string TimeZone_Plus_04_30 {
            get {
                return ResourceManager.GetString("TimeZone_Plus_04_30", resourceCulture);
            }
        }
        
        public static string TimeZone_Plus_05_00 {
            get {
                return ResourceManager.GetString("TimeZone_Plus_05_00", resourceCulture);
            }
        }
        
        public static string TimeZone_Plus_05_30 {
            get {
                return ResourceManager.GetString("TimeZone_Plus_05_30", resourceCulture);
            }
        }
        
        public static string TimeZone_Plus_05_45 {
            get {
                return ResourceManager.GetString("TimeZone_Plus_05_45", resourceCulture);
            }
        }
        
        public static string TimeZone_Plus_06_00 {
            get {
                return ResourceManager.GetString("TimeZone_Plus_06_00", resourceCulture);
            }
        }
        
        public static string TimeZone_Plus_06_30 {
            get {
                return ResourceManager.GetString("TimeZone_Plus_06_30", resourceCulture);
            }
        }
        
        public static string TimeZone_Plus_07_00 {
            get {
                return ResourceManager.GetString("TimeZone_Plus_07_00", resourceCulture);
            }
        }
        
        public static string TimeZone_Plus_08_45 {
            get {
                return ResourceManager.GetString("TimeZone_Plus_08_45", resourceCulture);
            }
        }
        
        public static string TimeZone_Plus_09_00 {
            get {
                return ResourceManager.GetString("TimeZone_Plus_09_00", resourceCulture);
            }
        }
        
        public static string TimeZone_Plus_09_30 {
            get {
                return ResourceManager.GetString("TimeZone_Plus_09_30", resourceCulture);
            }
        }
        
        public static string TimeZone_Plus_10_00 {
            get {
                return ResourceManager.GetString("TimeZone_Plus_10_00", resourceCulture);
            }
        }
        
        public static string TimeZone_Plus_10_30 {
            get {
                return ResourceManager.GetString("TimeZone_Plus_10_30", resourceCulture);
            }
        }
        
        public static string TimeZone_Plus_11_00 {
            get {
                return ResourceManager.GetString("TimeZone_Plus_11_00", resourceCulture);
            }
        }
        
        public static string TimeZone_Plus_12_00 {
            get {
                return ResourceManager.GetString("TimeZone_Plus_12_00", resourceCulture);
            }
        }
        
        public static string TimeZone_Plus_12_45 {
            get {
                return ResourceManager.GetString("TimeZone_Plus_12_45", resourceCulture);
            }
        }
        
        public static string TimeZone_Plus_13_00 {
            get {
                return ResourceManager.GetString("TimeZone_Plus_13_00", resourceCulture);
            }
        }
        
        public static string TimeZone_Plus_14_00 {
            get {
                return ResourceManager.GetString("TimeZone_Plus_14_00", resourceCulture);
            }
        }
        
        public static string ToolTipClipActive {
            get {
                return ResourceManager.GetString("ToolTipClipActive", resourceCulture);
            }
        }
        
        public static string ToolTipClipOutput {
            get {
                return ResourceManager.GetString("ToolTipClipOutput", resourceCulture);
            }
        }
        
        public static string ToolTipClipPhone {
            get {
                return ResourceManager.GetString("ToolTipClipPhone", resourceCulture);
            }
        }
        
        public static string ToolTipCommunicationCloudCloudServerAddress {
            get {
                return ResourceManager.GetString("ToolTipCommunicationCloudCloudServerAddress", resourceCulture);
            }
        }
        
        public static string ToolTipCommunicationCloudCloudServerPort {
            get {
                return ResourceManager.GetString("ToolTipCommunicationCloudCloudServerPort", resourceCulture);
            }
        }
        
        public static string ToolTipCommunicationCloudConnectionType {
            get {
                return ResourceManager.GetString("ToolTipCommunicationCloudConnectionType", resourceCulture);
            }
        }
        
        public static string ToolTipCommunicationCloudEnabled {
            get {
                return ResourceManager.GetString("ToolTipCommunicationCloudEnabled", resourceCulture);
            }
        }
        
        public static string ToolTipCommunicationGsmGPRSAPN {
            get {
                return ResourceManager.GetString("ToolTipCommunicationGsmGPRSAPN", resourceCulture);
            }
        }
        
        public static string ToolTipCommunicationGsmGPRSAPNPassword {
            get {
                return ResourceManager.GetString("ToolTipCommunicationGsmGPRSAPNPassword", resourceCulture);
            }
        }
        
        public static string ToolTipCommunicationGsmGPRSAPNUser {
            get {
                return ResourceManager.GetString("ToolTipCommunicationGsmGPRSAPNUser", resourceCulture);
            }
        }
        
        public static string ToolTipCommunicationGsmMainSettingsGsmLoseDelay {
            get {
                return ResourceManager.GetString("ToolTipCommunicationGsmMainSettingsGsmLoseDelay", resourceCulture);
            }
        }
        
        public static string ToolTipCommunicationGsmMainSettingsPeriodicTest {
            get {
                return ResourceManager.GetString("ToolTipCommunicationGsmMainSettingsPeriodicTest", resourceCulture);
            }
        }
        
        public static string ToolTipCommunicationGsmMainSettingsSimValidTime {
            get {
                return ResourceManager.GetString("ToolTipCommunicationGsmMainSettingsSimValidTime", resourceCulture);
            }
        }
        
        public static string ToolTipCommunicationGsmPrepaidAccountBalanceMessage {
            get {
                return ResourceManager.GetString("ToolTipCommunicationGsmPrepaidAccountBalanceMessage", resourceCulture);
            }
        }
        
        public static string ToolTipCommunicationGsmPrepaidAccountBalancePhoneNumber {
            get {
                return ResourceManager.GetString("ToolTipCommunicationGsmPrepaidAccountBalancePhoneNumber", resourceCulture);
            }
        }
        
        public static string ToolTipCommunicationGsmPrepaidAccountBalanceReceiverNumber {
            get {
                return ResourceManager.GetString("ToolTipCommunicationGsmPrepaidAccountBalanceReceiverNumber", resourceCulture);
            }
        }
        
        public static string ToolTipCommunicationGsmSIMCenterNumber {
            get {
                return ResourceManager.GetString("ToolTipCommunicationGsmSIMCenterNumber", resourceCulture);
            }
        }
        
        public static string ToolTipCommunicationGsmSIMNumber {
            get {
                return ResourceManager.GetString("ToolTipCommunicationGsmSIMNumber", resourceCulture);
            }
        }
        
        public static string ToolTipCommunicationGsmSIMPinCode {
            get {
                return ResourceManager.GetString("ToolTipCommunicationGsmSIMPinCode", resourceCulture);
            }
        }
        
        public static string ToolTipCommunicationGsmSIMSwitchFromGRPSToSMS {
            get {
                return ResourceManager.GetString("ToolTipCommunicationGsmSIMSwitchFromGRPSToSMS", resourceCulture);
            }
        }
        
        public static string ToolTipCommunicationMonitoringAccount1 {
            get {
                return ResourceManager.GetString("ToolTipCommunicationMonitoringAccount1", resourceCulture);
            }
        }
        
        public static string ToolTipCommunicationMonitoringAccount2 {
            get {
                return ResourceManager.GetString("ToolTipCommunicationMonitoringAccount2", resourceCulture);
            }
        }
        
        public static string ToolTipCommunicationMonitoringAccount3 {
            get {
                return ResourceManager.GetString("ToolTipCommunicationMonitoringAccount3", resourceCulture);
            }
        }
        
        public static string ToolTipCommunicationMonitoringAccount4 {
            get {
                return ResourceManager.GetString("ToolTipCommunicationMonitoringAccount4", resourceCulture);
            }
        }
        
        public static string ToolTipCommunicationMonitoringAccount5 {
            get {
                return ResourceManager.GetString("ToolTipCommunicationMonitoringAccount5", resourceCulture);
            }
        }
        
        public static string ToolTipCommunicationMonitoringAccount6 {
            get {
                return ResourceManager.GetString("ToolTipCommunicationMonitoringAccount6", resourceCulture);
            }
        }
        
        public static string ToolTipCommunicationMonitoringAccount7 {
            get {
                return ResourceManager.GetString("ToolTipCommunicationMonitoringAccount7", resourceCulture);
            }
        }
        
        public static string ToolTipCommunicationMonitoringAccount8 {
            get {
                return ResourceManager.GetString("ToolTipCommunicationMonitoringAccount8", resourceCulture);
            }
        }
        
        public static string ToolTipCommunicationMonitoringIP {
            get {
                return ResourceManager.GetString("ToolTipCommunicationMonitoringIP", resourceCulture);
            }
        }
        
        public static string ToolTipCommunicationMonitoringIPBackup {
            get {
                return ResourceManager.GetString("ToolTipCommunicationMonitoringIPBackup", resourceCulture);
            }
        }
        
        public static string ToolTipCommunicationMonitoringName {
            get {
                return ResourceManager.GetString("ToolTipCommunicationMonitoringName", resourceCulture);
            }
        }
        
        public static string ToolTipCommunicationMonitoringPhoneNumber {
            get {
                return ResourceManager.GetString("ToolTipCommunicationMonitoringPhoneNumber", resourceCulture);
            }
        }
        
        public static string ToolTipCommunicationMonitoringPort {
            get {
                return ResourceManager.GetString("ToolTipCommunicationMonitoringPort", resourceCulture);
            }
        }
        
        public static string ToolTipCommunicationMonitoringPortBackup {
            get {
                return ResourceManager.GetString("ToolTipCommunicationMonitoringPortBackup", resourceCulture);
            }
        }
        
        public static string ToolTipCommunicationMonitoringProtocolType {
            get {
                return ResourceManager.GetString("ToolTipCommunicationMonitoringProtocolType", resourceCulture);
            }
        }
        
        public static string ToolTipCommunicationOptionsGprsEnabled {
            get {
                return ResourceManager.GetString("ToolTipCommunicationOptionsGprsEnabled", resourceCulture);
            }
        }
        
        public static string ToolTipCommunicationOptionsIpEnabled {
            get {
                return ResourceManager.GetString("ToolTipCommunicationOptionsIpEnabled", resourceCulture);
            }
        }
        
        public static string ToolTipCommunicationOptionsLoadDefaultCodes {
            get {
                return ResourceManager.GetString("ToolTipCommunicationOptionsLoadDefaultCodes", resourceCulture);
            }
        }
        
        public static string ToolTipCommunicationOptionsTries {
            get {
                return ResourceManager.GetString("ToolTipCommunicationOptionsTries", resourceCulture);
            }
        }
        
        public static string ToolTipCommunicationReceiverAlarms {
            get {
                return ResourceManager.GetString("ToolTipCommunicationReceiverAlarms", resourceCulture);
            }
        }
        
        public static string ToolTipCommunicationReceiverChannel {
            get {
                return ResourceManager.GetString("ToolTipCommunicationReceiverChannel", resourceCulture);
            }
        }
        
        public static string ToolTipCommunicationReceiverKissoff {
            get {
                return ResourceManager.GetString("ToolTipCommunicationReceiverKissoff", resourceCulture);
            }
        }
        
        public static string ToolTipCommunicationReceiverOff {
            get {
                return ResourceManager.GetString("ToolTipCommunicationReceiverOff", resourceCulture);
            }
        }
        
        public static string ToolTipCommunicationReceiverOn {
            get {
                return ResourceManager.GetString("ToolTipCommunicationReceiverOn", resourceCulture);
            }
        }
        
        public static string ToolTipCommunicationReceiverTampers {
            get {
                return ResourceManager.GetString("ToolTipCommunicationReceiverTampers", resourceCulture);
            }
        }
        
        public static string ToolTipCommunicationReceiverTests {
            get {
                return ResourceManager.GetString("ToolTipCommunicationReceiverTests", resourceCulture);
            }
        }
        
        public static string ToolTipCommunicationReceiverTries {
            get {
                return ResourceManager.GetString("ToolTipCommunicationReceiverTries", resourceCulture);
            }
        }
        
        public static string ToolTipCommunicationReceiverTrouble {
            get {
                return ResourceManager.GetString("ToolTipCommunicationReceiverTrouble", resourceCulture);
            }
        }
        
        public static string ToolTipCommunicationReceiverUsingLastTime {
            get {
                return ResourceManager.GetString("ToolTipCommunicationReceiverUsingLastTime", resourceCulture);
            }
        }
        
        public static string ToolTipCommunicationTcpIp_DNS1 {
            get {
                return ResourceManager.GetString("ToolTipCommunicationTcpIp_DNS1", resourceCulture);
            }
        }
        
        public static string ToolTipCommunicationTcpIp_DNS2 {
            get {
                return ResourceManager.GetString("ToolTipCommunicationTcpIp_DNS2", resourceCulture);
            }
        }
        
        public static string ToolTipCommunicationTcpIp_Gateway {
            get {
                return ResourceManager.GetString("ToolTipCommunicationTcpIp_Gateway", resourceCulture);
            }
        }
        
        public static string ToolTipCommunicationTcpIp_IP {
            get {
                return ResourceManager.GetString("ToolTipCommunicationTcpIp_IP", resourceCulture);
            }
        }
        
        public static string ToolTipCommunicationTcpIp_Mask {
            get {
                return ResourceManager.GetString("ToolTipCommunicationTcpIp_Mask", resourceCulture);
            }
        }
        
        public static string ToolTipCommunicationTcpIpConnectionType {
            get {
                return ResourceManager.GetString("ToolTipCommunicationTcpIpConnectionType", resourceCulture);
            }
        }
        
        public static string ToolTipCommunicationTcpIpConnectionTypeSSID {
            get {
                return ResourceManager.GetString("ToolTipCommunicationTcpIpConnectionTypeSSID", resourceCulture);
            }
        }
    }
}
