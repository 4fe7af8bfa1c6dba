namespace AlarmConfiguration.Resources {
    public partial class Translations {
        
        public static string ToolTipCommunicationTcpIpConnectionTypeWiFiPassword {
            get {
                return ResourceManager.GetString("ToolTipCommunicationTcpIpConnectionTypeWiFiPassword", resourceCulture);
            }
        }
        
        public static string ToolTipCommunicationTcpIpDHCPEnabled {
            get {
                return ResourceManager.GetString("ToolTipCommunicationTcpIpDHCPEnabled", resourceCulture);
            }
        }
        
        public static string ToolTipEventReportCode {
            get {
                return ResourceManager.GetString("ToolTipEventReportCode", resourceCulture);
            }
        }
        
        public static string ToolTipExpanderExternalPower {
            get {
                return ResourceManager.GetString("ToolTipExpanderExternalPower", resourceCulture);
            }
        }
        
        public static string ToolTipExpanderName {
            get {
                return ResourceManager.GetString("ToolTipExpanderName", resourceCulture);
            }
        }
        
        public static string ToolTipGeneralSettingsInstallDate {
            get {
                return ResourceManager.GetString("ToolTipGeneralSettingsInstallDate", resourceCulture);
            }
        }
        
        public static string ToolTipGeneralSettingsName {
            get {
                return ResourceManager.GetString("ToolTipGeneralSettingsName", resourceCulture);
            }
        }
        
        public static string ToolTipKeypadBuzzerBell {
            get {
                return ResourceManager.GetString("ToolTipKeypadBuzzerBell", resourceCulture);
            }
        }
        
        public static string ToolTipKeypadExitDelayP1 {
            get {
                return ResourceManager.GetString("ToolTipKeypadExitDelayP1", resourceCulture);
            }
        }
        
        public static string ToolTipKeypadExitDelayP2 {
            get {
                return ResourceManager.GetString("ToolTipKeypadExitDelayP2", resourceCulture);
            }
        }
        
        public static string ToolTipKeypadExitDelayP3 {
            get {
                return ResourceManager.GetString("ToolTipKeypadExitDelayP3", resourceCulture);
            }
        }
        
        public static string ToolTipKeypadExitDelayP4 {
            get {
                return ResourceManager.GetString("ToolTipKeypadExitDelayP4", resourceCulture);
            }
        }
        
        public static string ToolTipKeypadExitDelayP5 {
            get {
                return ResourceManager.GetString("ToolTipKeypadExitDelayP5", resourceCulture);
            }
        }
        
        public static string ToolTipKeypadExitDelayP6 {
            get {
                return ResourceManager.GetString("ToolTipKeypadExitDelayP6", resourceCulture);
            }
        }
        
        public static string ToolTipKeypadExitDelayP7 {
            get {
                return ResourceManager.GetString("ToolTipKeypadExitDelayP7", resourceCulture);
            }
        }
        
        public static string ToolTipKeypadExitDelayP8 {
            get {
                return ResourceManager.GetString("ToolTipKeypadExitDelayP8", resourceCulture);
            }
        }
        
        public static string ToolTipKeypadGong {
            get {
                return ResourceManager.GetString("ToolTipKeypadGong", resourceCulture);
            }
        }
        
        public static string ToolTipKeypadName {
            get {
                return ResourceManager.GetString("ToolTipKeypadName", resourceCulture);
            }
        }
        
        public static string ToolTipKeypadPartition1 {
            get {
                return ResourceManager.GetString("ToolTipKeypadPartition1", resourceCulture);
            }
        }
        
        public static string ToolTipKeypadPartition2 {
            get {
                return ResourceManager.GetString("ToolTipKeypadPartition2", resourceCulture);
            }
        }
        
        public static string ToolTipKeypadPartition3 {
            get {
                return ResourceManager.GetString("ToolTipKeypadPartition3", resourceCulture);
            }
        }
        
        public static string ToolTipKeypadPartition4 {
            get {
                return ResourceManager.GetString("ToolTipKeypadPartition4", resourceCulture);
            }
        }
        
        public static string ToolTipKeypadPartition5 {
            get {
                return ResourceManager.GetString("ToolTipKeypadPartition5", resourceCulture);
            }
        }
        
        public static string ToolTipKeypadPartition6 {
            get {
                return ResourceManager.GetString("ToolTipKeypadPartition6", resourceCulture);
            }
        }
        
        public static string ToolTipKeypadPartition7 {
            get {
                return ResourceManager.GetString("ToolTipKeypadPartition7", resourceCulture);
            }
        }
        
        public static string ToolTipKeypadPartition8 {
            get {
                return ResourceManager.GetString("ToolTipKeypadPartition8", resourceCulture);
            }
        }
        
        public static string ToolTipKeypadPreferencesBacklightTime {
            get {
                return ResourceManager.GetString("ToolTipKeypadPreferencesBacklightTime", resourceCulture);
            }
        }
        
        public static string ToolTipKeypadPreferencesBrightness {
            get {
                return ResourceManager.GetString("ToolTipKeypadPreferencesBrightness", resourceCulture);
            }
        }
        
        public static string ToolTipKeypadPreferencesBuzzer {
            get {
                return ResourceManager.GetString("ToolTipKeypadPreferencesBuzzer", resourceCulture);
            }
        }
        
        public static string ToolTipKeypadPreferencesEntryTimePresentation {
            get {
                return ResourceManager.GetString("ToolTipKeypadPreferencesEntryTimePresentation", resourceCulture);
            }
        }
        
        public static string ToolTipKeypadPreferencesExitTimePresentation {
            get {
                return ResourceManager.GetString("ToolTipKeypadPreferencesExitTimePresentation", resourceCulture);
            }
        }
        
        public static string ToolTipKeypadPreferencesFireKeyEnabled {
            get {
                return ResourceManager.GetString("ToolTipKeypadPreferencesFireKeyEnabled", resourceCulture);
            }
        }
        
        public static string ToolTipKeyPadPreferencesFunctionsAmrNightAll {
            get {
                return ResourceManager.GetString("ToolTipKeyPadPreferencesFunctionsAmrNightAll", resourceCulture);
            }
        }
        
        public static string ToolTipKeyPadPreferencesFunctionsArmAll {
            get {
                return ResourceManager.GetString("ToolTipKeyPadPreferencesFunctionsArmAll", resourceCulture);
            }
        }
        
        public static string ToolTipKeyPadPreferencesFunctionsArmAllDescription {
            get {
                return ResourceManager.GetString("ToolTipKeyPadPreferencesFunctionsArmAllDescription", resourceCulture);
            }
        }
        
        public static string ToolTipKeyPadPreferencesFunctionsArmNightAllDescription {
            get {
                return ResourceManager.GetString("ToolTipKeyPadPreferencesFunctionsArmNightAllDescription", resourceCulture);
            }
        }
        
        public static string ToolTipKeyPadPreferencesFunctionsBlockLines {
            get {
                return ResourceManager.GetString("ToolTipKeyPadPreferencesFunctionsBlockLines", resourceCulture);
            }
        }
        
        public static string ToolTipKeyPadPreferencesFunctionsBlockLinesDescription {
            get {
                return ResourceManager.GetString("ToolTipKeyPadPreferencesFunctionsBlockLinesDescription", resourceCulture);
            }
        }
        
        public static string ToolTipKeyPadPreferencesFunctionsCheckFaults {
            get {
                return ResourceManager.GetString("ToolTipKeyPadPreferencesFunctionsCheckFaults", resourceCulture);
            }
        }
        
        public static string ToolTipKeyPadPreferencesFunctionsCheckFaultsDescription {
            get {
                return ResourceManager.GetString("ToolTipKeyPadPreferencesFunctionsCheckFaultsDescription", resourceCulture);
            }
        }
        
        public static string ToolTipKeyPadPreferencesFunctionsControlOutput {
            get {
                return ResourceManager.GetString("ToolTipKeyPadPreferencesFunctionsControlOutput", resourceCulture);
            }
        }
        
        public static string ToolTipKeyPadPreferencesFunctionsControlOutputDescription {
            get {
                return ResourceManager.GetString("ToolTipKeyPadPreferencesFunctionsControlOutputDescription", resourceCulture);
            }
        }
        
        public static string ToolTipKeyPadPreferencesFunctionsGongSwitch {
            get {
                return ResourceManager.GetString("ToolTipKeyPadPreferencesFunctionsGongSwitch", resourceCulture);
            }
        }
        
        public static string ToolTipKeyPadPreferencesFunctionsGongSwitchDescription {
            get {
                return ResourceManager.GetString("ToolTipKeyPadPreferencesFunctionsGongSwitchDescription", resourceCulture);
            }
        }
        
        public static string ToolTipKeyPadPreferencesFunctionsNotUsed {
            get {
                return ResourceManager.GetString("ToolTipKeyPadPreferencesFunctionsNotUsed", resourceCulture);
            }
        }
        
        public static string ToolTipKeyPadPreferencesFunctionsNotUsedDescription {
            get {
                return ResourceManager.GetString("ToolTipKeyPadPreferencesFunctionsNotUsedDescription", resourceCulture);
            }
        }
        
        public static string ToolTipKeyPadPreferencesFunctionsSelectPartition {
            get {
                return ResourceManager.GetString("ToolTipKeyPadPreferencesFunctionsSelectPartition", resourceCulture);
            }
        }
        
        public static string ToolTipKeyPadPreferencesFunctionsSelectPartitionDescription {
            get {
                return ResourceManager.GetString("ToolTipKeyPadPreferencesFunctionsSelectPartitionDescription", resourceCulture);
            }
        }
        
        public static string ToolTipKeyPadPreferencesFunctionsUserManagement {
            get {
                return ResourceManager.GetString("ToolTipKeyPadPreferencesFunctionsUserManagement", resourceCulture);
            }
        }
        
        public static string ToolTipKeyPadPreferencesFunctionsUserManagementDescription {
            get {
                return ResourceManager.GetString("ToolTipKeyPadPreferencesFunctionsUserManagementDescription", resourceCulture);
            }
        }
        
        public static string ToolTipKeypadPreferencesHoldUpKeyEnabled {
            get {
                return ResourceManager.GetString("ToolTipKeypadPreferencesHoldUpKeyEnabled", resourceCulture);
            }
        }
        
        public static string ToolTipKeypadPreferencesLCDOffWhenNotUSed {
            get {
                return ResourceManager.GetString("ToolTipKeypadPreferencesLCDOffWhenNotUSed", resourceCulture);
            }
        }
        
        public static string ToolTipKeypadPreferencesLEDOffWhenNotUsed {
            get {
                return ResourceManager.GetString("ToolTipKeypadPreferencesLEDOffWhenNotUsed", resourceCulture);
            }
        }
        
        public static string ToolTipKeypadPreferencesMedicKeyEnabled {
            get {
                return ResourceManager.GetString("ToolTipKeypadPreferencesMedicKeyEnabled", resourceCulture);
            }
        }
        
        public static string ToolTipKeypadPreferencesNoLcdBacklightWhenArmed {
            get {
                return ResourceManager.GetString("ToolTipKeypadPreferencesNoLcdBacklightWhenArmed", resourceCulture);
            }
        }
        
        public static string ToolTipKeypadPreferencesNoPowerACLEDFlashing {
            get {
                return ResourceManager.GetString("ToolTipKeypadPreferencesNoPowerACLEDFlashing", resourceCulture);
            }
        }
        
        public static string ToolTipKeypadPreferencesPartitionStatusOnLCD {
            get {
                return ResourceManager.GetString("ToolTipKeypadPreferencesPartitionStatusOnLCD", resourceCulture);
            }
        }
        
        public static string ToolTipKeypadPreferencesTroubleBuzzerOff {
            get {
                return ResourceManager.GetString("ToolTipKeypadPreferencesTroubleBuzzerOff", resourceCulture);
            }
        }
        
        public static string ToolTipKeyPadScheduleActionType {
            get {
                return ResourceManager.GetString("ToolTipKeyPadScheduleActionType", resourceCulture);
            }
        }
        
        public static string ToolTipKeyPadScheduleActive {
            get {
                return ResourceManager.GetString("ToolTipKeyPadScheduleActive", resourceCulture);
            }
        }
        
        public static string ToolTipKeyPadScheduleDay {
            get {
                return ResourceManager.GetString("ToolTipKeyPadScheduleDay", resourceCulture);
            }
        }
        
        public static string ToolTipKeyPadScheduleName {
            get {
                return ResourceManager.GetString("ToolTipKeyPadScheduleName", resourceCulture);
            }
        }
        
        public static string ToolTipKeyPadScheduleObjectNumber {
            get {
                return ResourceManager.GetString("ToolTipKeyPadScheduleObjectNumber", resourceCulture);
            }
        }
        
        public static string ToolTipKeyPadScheduleTime {
            get {
                return ResourceManager.GetString("ToolTipKeyPadScheduleTime", resourceCulture);
            }
        }
        
        public static string ToolTipMonitoringKronosPassword {
            get {
                return ResourceManager.GetString("ToolTipMonitoringKronosPassword", resourceCulture);
            }
        }
        
        public static string ToolTipMonitoringProtocol {
            get {
                return ResourceManager.GetString("ToolTipMonitoringProtocol", resourceCulture);
            }
        }
        
        public static string ToolTipOutputActionType {
            get {
                return ResourceManager.GetString("ToolTipOutputActionType", resourceCulture);
            }
        }
        
        public static string ToolTipOutputActionType24hZoneAlarm {
            get {
                return ResourceManager.GetString("ToolTipOutputActionType24hZoneAlarm", resourceCulture);
            }
        }
        
        public static string ToolTipOutputActionType24hZoneAlarmDescription {
            get {
                return ResourceManager.GetString("ToolTipOutputActionType24hZoneAlarmDescription", resourceCulture);
            }
        }
        
        public static string ToolTipOutputActionTypeACTrouble {
            get {
                return ResourceManager.GetString("ToolTipOutputActionTypeACTrouble", resourceCulture);
            }
        }
        
        public static string ToolTipOutputActionTypeACTroubleDescription {
            get {
                return ResourceManager.GetString("ToolTipOutputActionTypeACTroubleDescription", resourceCulture);
            }
        }
        
        public static string ToolTipOutputActionTypeAlarmFromZone {
            get {
                return ResourceManager.GetString("ToolTipOutputActionTypeAlarmFromZone", resourceCulture);
            }
        }
        
        public static string ToolTipOutputActionTypeAlarmFromZoneDescription {
            get {
                return ResourceManager.GetString("ToolTipOutputActionTypeAlarmFromZoneDescription", resourceCulture);
            }
        }
        
        public static string ToolTipOutputActionTypeArmedPartition {
            get {
                return ResourceManager.GetString("ToolTipOutputActionTypeArmedPartition", resourceCulture);
            }
        }
        
        public static string ToolTipOutputActionTypeArmedPartitionDescription {
            get {
                return ResourceManager.GetString("ToolTipOutputActionTypeArmedPartitionDescription", resourceCulture);
            }
        }
        
        public static string ToolTipOutputActionTypeBatteryTrouble {
            get {
                return ResourceManager.GetString("ToolTipOutputActionTypeBatteryTrouble", resourceCulture);
            }
        }
        
        public static string ToolTipOutputActionTypeBatteryTroubleDescription {
            get {
                return ResourceManager.GetString("ToolTipOutputActionTypeBatteryTroubleDescription", resourceCulture);
            }
        }
        
        public static string ToolTipOutputActionTypeBell {
            get {
                return ResourceManager.GetString("ToolTipOutputActionTypeBell", resourceCulture);
            }
        }
        
        public static string ToolTipOutputActionTypeBellDescription {
            get {
                return ResourceManager.GetString("ToolTipOutputActionTypeBellDescription", resourceCulture);
            }
        }
        
        public static string ToolTipOutputActionTypeBellTrouble {
            get {
                return ResourceManager.GetString("ToolTipOutputActionTypeBellTrouble", resourceCulture);
            }
        }
        
        public static string ToolTipOutputActionTypeBellTroubleDescription {
            get {
                return ResourceManager.GetString("ToolTipOutputActionTypeBellTroubleDescription", resourceCulture);
            }
        }
        
        public static string ToolTipOutputActionTypeBUSComTrouble {
            get {
                return ResourceManager.GetString("ToolTipOutputActionTypeBUSComTrouble", resourceCulture);
            }
        }
        
        public static string ToolTipOutputActionTypeBUSComTroubleDescription {
            get {
                return ResourceManager.GetString("ToolTipOutputActionTypeBUSComTroubleDescription", resourceCulture);
            }
        }
        
        public static string ToolTipOutputActionTypeDisarmedPartition {
            get {
                return ResourceManager.GetString("ToolTipOutputActionTypeDisarmedPartition", resourceCulture);
            }
        }
        
        public static string ToolTipOutputActionTypeDisarmedPartitionDescription {
            get {
                return ResourceManager.GetString("ToolTipOutputActionTypeDisarmedPartitionDescription", resourceCulture);
            }
        }
        
        public static string ToolTipOutputActionTypeDuressAlarm {
            get {
                return ResourceManager.GetString("ToolTipOutputActionTypeDuressAlarm", resourceCulture);
            }
        }
        
        public static string ToolTipOutputActionTypeDuressAlarmDescription {
            get {
                return ResourceManager.GetString("ToolTipOutputActionTypeDuressAlarmDescription", resourceCulture);
            }
        }
        
        public static string ToolTipOutputActionTypeEntryTime {
            get {
                return ResourceManager.GetString("ToolTipOutputActionTypeEntryTime", resourceCulture);
            }
        }
        
        public static string ToolTipOutputActionTypeEntryTimeDescription {
            get {
                return ResourceManager.GetString("ToolTipOutputActionTypeEntryTimeDescription", resourceCulture);
            }
        }
        
        public static string ToolTipOutputActionTypeExitTime {
            get {
                return ResourceManager.GetString("ToolTipOutputActionTypeExitTime", resourceCulture);
            }
        }
        
        public static string ToolTipOutputActionTypeExitTimeDescription {
            get {
                return ResourceManager.GetString("ToolTipOutputActionTypeExitTimeDescription", resourceCulture);
            }
        }
        
        public static string ToolTipOutputActionTypeFireAlarm {
            get {
                return ResourceManager.GetString("ToolTipOutputActionTypeFireAlarm", resourceCulture);
            }
        }
        
        public static string ToolTipOutputActionTypeFireAlarmDescription {
            get {
                return ResourceManager.GetString("ToolTipOutputActionTypeFireAlarmDescription", resourceCulture);
            }
        }
        
        public static string ToolTipOutputActionTypeFireKeypadAlarm {
            get {
                return ResourceManager.GetString("ToolTipOutputActionTypeFireKeypadAlarm", resourceCulture);
            }
        }
        
        public static string ToolTipOutputActionTypeFireKeypadAlarmDescription {
            get {
                return ResourceManager.GetString("ToolTipOutputActionTypeFireKeypadAlarmDescription", resourceCulture);
            }
        }
        
        public static string ToolTipOutputActionTypeFireVerification {
            get {
                return ResourceManager.GetString("ToolTipOutputActionTypeFireVerification", resourceCulture);
            }
        }
        
        public static string ToolTipOutputActionTypeFireVerificationDescription {
            get {
                return ResourceManager.GetString("ToolTipOutputActionTypeFireVerificationDescription", resourceCulture);
            }
        }
        
        public static string ToolTipOutputActionTypeFullyArmedPartition {
            get {
                return ResourceManager.GetString("ToolTipOutputActionTypeFullyArmedPartition", resourceCulture);
            }
        }
        
        public static string ToolTipOutputActionTypeFullyArmedPartitionDescription {
            get {
                return ResourceManager.GetString("ToolTipOutputActionTypeFullyArmedPartitionDescription", resourceCulture);
            }
        }
        
        public static string ToolTipOutputActionTypeGroupConnectivityTrouble {
            get {
                return ResourceManager.GetString("ToolTipOutputActionTypeGroupConnectivityTrouble", resourceCulture);
            }
        }
        
        public static string ToolTipOutputActionTypeGroupConnectivityTroubleDescription {
            get {
                return ResourceManager.GetString("ToolTipOutputActionTypeGroupConnectivityTroubleDescription", resourceCulture);
            }
        }
        
        public static string ToolTipOutputActionTypeGroupPowerTrouble {
            get {
                return ResourceManager.GetString("ToolTipOutputActionTypeGroupPowerTrouble", resourceCulture);
            }
        }
        
        public static string ToolTipOutputActionTypeGroupPowerTroubleDescription {
            get {
                return ResourceManager.GetString("ToolTipOutputActionTypeGroupPowerTroubleDescription", resourceCulture);
            }
        }
        
        public static string ToolTipOutputActionTypeGSMTrouble {
            get {
                return ResourceManager.GetString("ToolTipOutputActionTypeGSMTrouble", resourceCulture);
            }
        }
        
        public static string ToolTipOutputActionTypeGSMTroubleDescription {
            get {
                return ResourceManager.GetString("ToolTipOutputActionTypeGSMTroubleDescription", resourceCulture);
            }
        }
        
        public static string ToolTipOutputActionTypeHoldupAlarm {
            get {
                return ResourceManager.GetString("ToolTipOutputActionTypeHoldupAlarm", resourceCulture);
            }
        }
        
        public static string ToolTipOutputActionTypeHoldupAlarmDescription {
            get {
                return ResourceManager.GetString("ToolTipOutputActionTypeHoldupAlarmDescription", resourceCulture);
            }
        }
        
        public static string ToolTipOutputActionTypeHoldupKeypadAlarm {
            get {
                return ResourceManager.GetString("ToolTipOutputActionTypeHoldupKeypadAlarm", resourceCulture);
            }
        }
        
        public static string ToolTipOutputActionTypeHoldupKeypadAlarmDescription {
            get {
                return ResourceManager.GetString("ToolTipOutputActionTypeHoldupKeypadAlarmDescription", resourceCulture);
            }
        }
        
        public static string ToolTipOutputActionTypeIncorrectCode {
            get {
                return ResourceManager.GetString("ToolTipOutputActionTypeIncorrectCode", resourceCulture);
            }
        }
        
        public static string ToolTipOutputActionTypeIncorrectCodeDescription {
            get {
                return ResourceManager.GetString("ToolTipOutputActionTypeIncorrectCodeDescription", resourceCulture);
            }
        }
        
        public static string ToolTipOutputActionTypeIntruderAlarm {
            get {
                return ResourceManager.GetString("ToolTipOutputActionTypeIntruderAlarm", resourceCulture);
            }
        }
        
        public static string ToolTipOutputActionTypeIntruderAlarmDescription {
            get {
                return ResourceManager.GetString("ToolTipOutputActionTypeIntruderAlarmDescription", resourceCulture);
            }
        }
        
        public static string ToolTipOutputActionTypeKeypadTamperAlarm {
            get {
                return ResourceManager.GetString("ToolTipOutputActionTypeKeypadTamperAlarm", resourceCulture);
            }
        }
        
        public static string ToolTipOutputActionTypeKeypadTamperAlarmDescription {
            get {
                return ResourceManager.GetString("ToolTipOutputActionTypeKeypadTamperAlarmDescription", resourceCulture);
            }
        }
        
        public static string ToolTipOutputActionTypeMedicalKeypadAlarm {
            get {
                return ResourceManager.GetString("ToolTipOutputActionTypeMedicalKeypadAlarm", resourceCulture);
            }
        }
        
        public static string ToolTipOutputActionTypeMedicalKeypadAlarmDescription {
            get {
                return ResourceManager.GetString("ToolTipOutputActionTypeMedicalKeypadAlarmDescription", resourceCulture);
            }
        }
        
        public static string ToolTipOutputActionTypeMissingCommunicationError {
            get {
                return ResourceManager.GetString("ToolTipOutputActionTypeMissingCommunicationError", resourceCulture);
            }
        }
        
        public static string ToolTipOutputActionTypeMissingCommunicationErrorDescription {
            get {
                return ResourceManager.GetString("ToolTipOutputActionTypeMissingCommunicationErrorDescription", resourceCulture);
            }
        }
        
        public static string ToolTipOutputActionTypeMissingGPRS {
            get {
                return ResourceManager.GetString("ToolTipOutputActionTypeMissingGPRS", resourceCulture);
            }
        }
        
        public static string ToolTipOutputActionTypeMissingGPRSDescription {
            get {
                return ResourceManager.GetString("ToolTipOutputActionTypeMissingGPRSDescription", resourceCulture);
            }
        }
        
        public static string ToolTipOutputActionTypeMissingGSM {
            get {
                return ResourceManager.GetString("ToolTipOutputActionTypeMissingGSM", resourceCulture);
            }
        }
        
        public static string ToolTipOutputActionTypeMissingGSM_GPRS {
            get {
                return ResourceManager.GetString("ToolTipOutputActionTypeMissingGSM_GPRS", resourceCulture);
            }
        }
        
        public static string ToolTipOutputActionTypeMissingGSM_GPRSDescription {
            get {
                return ResourceManager.GetString("ToolTipOutputActionTypeMissingGSM_GPRSDescription", resourceCulture);
            }
        }
        
        public static string ToolTipOutputActionTypeMissingGSMDescription {
            get {
                return ResourceManager.GetString("ToolTipOutputActionTypeMissingGSMDescription", resourceCulture);
            }
        }
        
        public static string ToolTipOutputActionTypeMissingServiceTrouble {
            get {
                return ResourceManager.GetString("ToolTipOutputActionTypeMissingServiceTrouble", resourceCulture);
            }
        }
        
        public static string ToolTipOutputActionTypeMissingServiceTroubleDescription {
            get {
                return ResourceManager.GetString("ToolTipOutputActionTypeMissingServiceTroubleDescription", resourceCulture);
            }
        }
        
        public static string ToolTipOutputActionTypeNightArmedPartition {
            get {
                return ResourceManager.GetString("ToolTipOutputActionTypeNightArmedPartition", resourceCulture);
            }
        }
        
        public static string ToolTipOutputActionTypeNightArmedPartitionDescription {
            get {
                return ResourceManager.GetString("ToolTipOutputActionTypeNightArmedPartitionDescription", resourceCulture);
            }
        }
        
        public static string ToolTipOutputActionTypeReadyPartition {
            get {
                return ResourceManager.GetString("ToolTipOutputActionTypeReadyPartition", resourceCulture);
            }
        }
        
        public static string ToolTipOutputActionTypeReadyPartitionDescription {
            get {
                return ResourceManager.GetString("ToolTipOutputActionTypeReadyPartitionDescription", resourceCulture);
            }
        }
        
        public static string ToolTipOutputActionTypeTamperAlarm {
            get {
                return ResourceManager.GetString("ToolTipOutputActionTypeTamperAlarm", resourceCulture);
            }
        }
        
        public static string ToolTipOutputActionTypeTamperAlarmDescription {
            get {
                return ResourceManager.GetString("ToolTipOutputActionTypeTamperAlarmDescription", resourceCulture);
            }
        }
        
        public static string ToolTipOutputActionTypeTimeLost {
            get {
                return ResourceManager.GetString("ToolTipOutputActionTypeTimeLost", resourceCulture);
            }
        }
        
        public static string ToolTipOutputActionTypeTimeLostDescription {
            get {
                return ResourceManager.GetString("ToolTipOutputActionTypeTimeLostDescription", resourceCulture);
            }
        }
        
        public static string ToolTipOutputActionTypeTrouble {
            get {
                return ResourceManager.GetString("ToolTipOutputActionTypeTrouble", resourceCulture);
            }
        }
        
        public static string ToolTipOutputActionTypeTroubleDescription {
            get {
                return ResourceManager.GetString("ToolTipOutputActionTypeTroubleDescription", resourceCulture);
            }
        }
        
        public static string ToolTipOutputActionTypeUserOutput {
            get {
                return ResourceManager.GetString("ToolTipOutputActionTypeUserOutput", resourceCulture);
            }
        }
        
        public static string ToolTipOutputActionTypeUserOutputDescription {
            get {
                return ResourceManager.GetString("ToolTipOutputActionTypeUserOutputDescription", resourceCulture);
            }
        }
        
        public static string ToolTipOutputActionTypeUserOutputSchedule {
            get {
                return ResourceManager.GetString("ToolTipOutputActionTypeUserOutputSchedule", resourceCulture);
            }
        }
        
        public static string ToolTipOutputActionTypeUserOutputScheduleDescription {
            get {
                return ResourceManager.GetString("ToolTipOutputActionTypeUserOutputScheduleDescription", resourceCulture);
            }
        }
        
        public static string ToolTipOutputActionTypeVerifiedAlarm {
            get {
                return ResourceManager.GetString("ToolTipOutputActionTypeVerifiedAlarm", resourceCulture);
            }
        }
        
        public static string ToolTipOutputActionTypeVerifiedAlarmDescription {
            get {
                return ResourceManager.GetString("ToolTipOutputActionTypeVerifiedAlarmDescription", resourceCulture);
            }
        }
        
        public static string ToolTipOutputActionTypeZoneFollow {
            get {
                return ResourceManager.GetString("ToolTipOutputActionTypeZoneFollow", resourceCulture);
            }
        }
        
        public static string ToolTipOutputActionTypeZoneFollowDescription {
            get {
                return ResourceManager.GetString("ToolTipOutputActionTypeZoneFollowDescription", resourceCulture);
            }
        }
        
        public static string ToolTipOutputDuration {
            get {
                return ResourceManager.GetString("ToolTipOutputDuration", resourceCulture);
            }
        }
        
        public static string ToolTipOutputEventType {
            get {
                return ResourceManager.GetString("ToolTipOutputEventType", resourceCulture);
            }
        }
        
        public static string ToolTipOutputName {
            get {
                return ResourceManager.GetString("ToolTipOutputName", resourceCulture);
            }
        }
        
        public static string ToolTipOutputPartition {
            get {
                return ResourceManager.GetString("ToolTipOutputPartition", resourceCulture);
            }
        }
        
        public static string ToolTipOutputType {
            get {
                return ResourceManager.GetString("ToolTipOutputType", resourceCulture);
            }
        }
        
        public static string ToolTipOutputZoneNumber {
            get {
                return ResourceManager.GetString("ToolTipOutputZoneNumber", resourceCulture);
            }
        }
        
        public static string ToolTipPartitionActive {
            get {
                return ResourceManager.GetString("ToolTipPartitionActive", resourceCulture);
            }
        }
        
        public static string ToolTipPartitionCustomExitDelay {
            get {
                return ResourceManager.GetString("ToolTipPartitionCustomExitDelay", resourceCulture);
            }
        }
        
        public static string ToolTipPartitionEntryDelay1 {
            get {
                return ResourceManager.GetString("ToolTipPartitionEntryDelay1", resourceCulture);
            }
        }
        
        public static string ToolTipPartitionEntryDelay2 {
            get {
                return ResourceManager.GetString("ToolTipPartitionEntryDelay2", resourceCulture);
            }
        }
        
        public static string ToolTipPartitionExitDelay1 {
            get {
                return ResourceManager.GetString("ToolTipPartitionExitDelay1", resourceCulture);
            }
        }
        
        public static string ToolTipPartitionExitDelay2 {
            get {
                return ResourceManager.GetString("ToolTipPartitionExitDelay2", resourceCulture);
            }
        }
        
        public static string ToolTipPartitionMS1 {
            get {
                return ResourceManager.GetString("ToolTipPartitionMS1", resourceCulture);
            }
        }
        
        public static string ToolTipPartitionMS2 {
            get {
                return ResourceManager.GetString("ToolTipPartitionMS2", resourceCulture);
            }
        }
        
        public static string ToolTipPartitionMS3 {
            get {
                return ResourceManager.GetString("ToolTipPartitionMS3", resourceCulture);
            }
        }
        
        public static string ToolTipPartitionMS4 {
            get {
                return ResourceManager.GetString("ToolTipPartitionMS4", resourceCulture);
            }
        }
        
        public static string ToolTipPartitionMS5 {
            get {
                return ResourceManager.GetString("ToolTipPartitionMS5", resourceCulture);
            }
        }
        
        public static string ToolTipPartitionMS6 {
            get {
                return ResourceManager.GetString("ToolTipPartitionMS6", resourceCulture);
            }
        }
        
        public static string ToolTipPartitionMS7 {
            get {
                return ResourceManager.GetString("ToolTipPartitionMS7", resourceCulture);
            }
        }
        
        public static string ToolTipPartitionMS8 {
            get {
                return ResourceManager.GetString("ToolTipPartitionMS8", resourceCulture);
            }
        }
        
        public static string ToolTipPartitionName {
            get {
                return ResourceManager.GetString("ToolTipPartitionName", resourceCulture);
            }
        }
        
        public static string ToolTipSmsNotificationAlarm {
            get {
                return ResourceManager.GetString("ToolTipSmsNotificationAlarm", resourceCulture);
            }
        }
        
        public static string ToolTipSmsNotificationArm {
            get {
                return ResourceManager.GetString("ToolTipSmsNotificationArm", resourceCulture);
            }
        }
    }
}
