#pragma warning disable 1591

namespace AlarmConfiguration.Resources {
    
    
    public partial class Translations {

        public static string LogKeySwitchDisarm {
            get {
                return ResourceManager.GetString("LogKeySwitchDisarm", resourceCulture);
            }
        }
        
        public static string LogLanProblemEvent {
            get {
                return ResourceManager.GetString("LogLanProblemEvent", resourceCulture);
            }
        }
        
        public static string LogLanProblemRestore {
            get {
                return ResourceManager.GetString("LogLanProblemRestore", resourceCulture);
            }
        }
        
        public static string LogLoad {
            get {
                return ResourceManager.GetString("LogLoad", resourceCulture);
            }
        }
        
        public static string LogLowBatteryEvent {
            get {
                return ResourceManager.GetString("LogLowBatteryEvent", resourceCulture);
            }
        }
        
        public static string LogLowBatteryRestore {
            get {
                return ResourceManager.GetString("LogLowBatteryRestore", resourceCulture);
            }
        }
        
        public static string LogMedicalEvent {
            get {
                return ResourceManager.GetString("LogMedicalEvent", resourceCulture);
            }
        }
        
        public static string LogMedicalRestore {
            get {
                return ResourceManager.GetString("LogMedicalRestore", resourceCulture);
            }
        }
        
        public static string LogNoSimCard {
            get {
                return ResourceManager.GetString("LogNoSimCard", resourceCulture);
            }
        }
        
        public static string LogNoSimCardRestore {
            get {
                return ResourceManager.GetString("LogNoSimCardRestore", resourceCulture);
            }
        }
        
        public static string LogNumber {
            get {
                return ResourceManager.GetString("LogNumber", resourceCulture);
            }
        }
        
        public static string LogPanicEvent {
            get {
                return ResourceManager.GetString("LogPanicEvent", resourceCulture);
            }
        }
        
        public static string LogPanicEventRestore {
            get {
                return ResourceManager.GetString("LogPanicEventRestore", resourceCulture);
            }
        }
        
        public static string LogPartitionName {
            get {
                return ResourceManager.GetString("LogPartitionName", resourceCulture);
            }
        }
        
        public static string LogPartitionNum {
            get {
                return ResourceManager.GetString("LogPartitionNum", resourceCulture);
            }
        }
        
        public static string LogPeriodicTestEvent {
            get {
                return ResourceManager.GetString("LogPeriodicTestEvent", resourceCulture);
            }
        }
        
        public static string LogProgrammingEnded {
            get {
                return ResourceManager.GetString("LogProgrammingEnded", resourceCulture);
            }
        }
        
        public static string LogProgrammingStarted {
            get {
                return ResourceManager.GetString("LogProgrammingStarted", resourceCulture);
            }
        }
        
        public static string LogQuickArm {
            get {
                return ResourceManager.GetString("LogQuickArm", resourceCulture);
            }
        }
        
        public static string LogRelayProblemEvent {
            get {
                return ResourceManager.GetString("LogRelayProblemEvent", resourceCulture);
            }
        }
        
        public static string LogRelayProblemRestore {
            get {
                return ResourceManager.GetString("LogRelayProblemRestore", resourceCulture);
            }
        }
        
        public static string LogSabotage24Event {
            get {
                return ResourceManager.GetString("LogSabotage24Event", resourceCulture);
            }
        }
        
        public static string LogSabotage24Restore {
            get {
                return ResourceManager.GetString("LogSabotage24Restore", resourceCulture);
            }
        }
        
        public static string LogServiceModeEvent {
            get {
                return ResourceManager.GetString("LogServiceModeEvent", resourceCulture);
            }
        }
        
        public static string LogServiceModeRestore {
            get {
                return ResourceManager.GetString("LogServiceModeRestore", resourceCulture);
            }
        }
        
        public static string LogStartNumber {
            get {
                return ResourceManager.GetString("LogStartNumber", resourceCulture);
            }
        }
        
        public static string LogTcpIpProblemEvent {
            get {
                return ResourceManager.GetString("LogTcpIpProblemEvent", resourceCulture);
            }
        }
        
        public static string LogTcpIpProblemRestore {
            get {
                return ResourceManager.GetString("LogTcpIpProblemRestore", resourceCulture);
            }
        }
        
        public static string LogTemperatureAlarmEvent {
            get {
                return ResourceManager.GetString("LogTemperatureAlarmEvent", resourceCulture);
            }
        }
        
        public static string LogTemperatureAlarmRestore {
            get {
                return ResourceManager.GetString("LogTemperatureAlarmRestore", resourceCulture);
            }
        }
        
        public static string LogTimeErrorRestore {
            get {
                return ResourceManager.GetString("LogTimeErrorRestore", resourceCulture);
            }
        }
        
        public static string LogUnknown {
            get {
                return ResourceManager.GetString("LogUnknown", resourceCulture);
            }
        }
        
        public static string LogUserConfigurationChanged {
            get {
                return ResourceManager.GetString("LogUserConfigurationChanged", resourceCulture);
            }
        }
        
        public static string LogZone24WithoutAlarm {
            get {
                return ResourceManager.GetString("LogZone24WithoutAlarm", resourceCulture);
            }
        }
        
        public static string LogZoneAlarmEvent {
            get {
                return ResourceManager.GetString("LogZoneAlarmEvent", resourceCulture);
            }
        }
        
        public static string LogZoneAlarmRestore {
            get {
                return ResourceManager.GetString("LogZoneAlarmRestore", resourceCulture);
            }
        }
        
        public static string LogZoneBypassEvent {
            get {
                return ResourceManager.GetString("LogZoneBypassEvent", resourceCulture);
            }
        }
        
        public static string LogZoneBypassRestore {
            get {
                return ResourceManager.GetString("LogZoneBypassRestore", resourceCulture);
            }
        }
        
        public static string LogZoneFaultEvent {
            get {
                return ResourceManager.GetString("LogZoneFaultEvent", resourceCulture);
            }
        }
        
        public static string LogZoneFaultRestore {
            get {
                return ResourceManager.GetString("LogZoneFaultRestore", resourceCulture);
            }
        }
        
        public static string LogZoneLowBatteryEvent {
            get {
                return ResourceManager.GetString("LogZoneLowBatteryEvent", resourceCulture);
            }
        }
        
        public static string LogZoneLowBatteryRestore {
            get {
                return ResourceManager.GetString("LogZoneLowBatteryRestore", resourceCulture);
            }
        }
        
        public static string LogZoneName {
            get {
                return ResourceManager.GetString("LogZoneName", resourceCulture);
            }
        }
        
        public static string LogZoneNoActivityEvent {
            get {
                return ResourceManager.GetString("LogZoneNoActivityEvent", resourceCulture);
            }
        }
        
        public static string LogZoneNoActivityRestore {
            get {
                return ResourceManager.GetString("LogZoneNoActivityRestore", resourceCulture);
            }
        }
        
        public static string LogZoneNumber {
            get {
                return ResourceManager.GetString("LogZoneNumber", resourceCulture);
            }
        }
        
        public static string LogZoneTamperEvent {
            get {
                return ResourceManager.GetString("LogZoneTamperEvent", resourceCulture);
            }
        }
        
        public static string LogZoneTamperRestore {
            get {
                return ResourceManager.GetString("LogZoneTamperRestore", resourceCulture);
            }
        }
        
        public static string MainWindowTimeRemoteInfo {
            get {
                return ResourceManager.GetString("MainWindowTimeRemoteInfo", resourceCulture);
            }
        }
        
        public static string MenuAbout {
            get {
                return ResourceManager.GetString("MenuAbout", resourceCulture);
            }
        }
        
        public static string MenuChangePassword {
            get {
                return ResourceManager.GetString("MenuChangePassword", resourceCulture);
            }
        }
        
        public static string MenuConnect {
            get {
                return ResourceManager.GetString("MenuConnect", resourceCulture);
            }
        }
        
        public static string MenuDisconnect {
            get {
                return ResourceManager.GetString("MenuDisconnect", resourceCulture);
            }
        }
        
        public static string MenuExit {
            get {
                return ResourceManager.GetString("MenuExit", resourceCulture);
            }
        }
        
        public static string MenuExitTop {
            get {
                return ResourceManager.GetString("MenuExitTop", resourceCulture);
            }
        }
        
        public static string MenuFile {
            get {
                return ResourceManager.GetString("MenuFile", resourceCulture);
            }
        }
        
        public static string MenuHelp {
            get {
                return ResourceManager.GetString("MenuHelp", resourceCulture);
            }
        }
        
        public static string MenuLanguage {
            get {
                return ResourceManager.GetString("MenuLanguage", resourceCulture);
            }
        }
        
        public static string MenuLoad {
            get {
                return ResourceManager.GetString("MenuLoad", resourceCulture);
            }
        }
        
        public static string MenuLoadInfo {
            get {
                return ResourceManager.GetString("MenuLoadInfo", resourceCulture);
            }
        }
        
        public static string MenuNumberOfAttempts {
            get {
                return ResourceManager.GetString("MenuNumberOfAttempts", resourceCulture);
            }
        }
        
        public static string MenuOptions {
            get {
                return ResourceManager.GetString("MenuOptions", resourceCulture);
            }
        }
        
        public static string MenuSave {
            get {
                return ResourceManager.GetString("MenuSave", resourceCulture);
            }
        }
        
        public static string MenuSaveInfo {
            get {
                return ResourceManager.GetString("MenuSaveInfo", resourceCulture);
            }
        }
        
        public static string MenuSaveTop {
            get {
                return ResourceManager.GetString("MenuSaveTop", resourceCulture);
            }
        }
        
        public static string MenuScan {
            get {
                return ResourceManager.GetString("MenuScan", resourceCulture);
            }
        }
        
        public static string MenuScanning {
            get {
                return ResourceManager.GetString("MenuScanning", resourceCulture);
            }
        }
        
        public static string MenuSetTimeAndDate {
            get {
                return ResourceManager.GetString("MenuSetTimeAndDate", resourceCulture);
            }
        }
        
        public static string MenuSwitchSystem {
            get {
                return ResourceManager.GetString("MenuSwitchSystem", resourceCulture);
            }
        }
        
        public static string MenuTreeCloud {
            get {
                return ResourceManager.GetString("MenuTreeCloud", resourceCulture);
            }
        }
        
        public static string MenuTreeCommunication {
            get {
                return ResourceManager.GetString("MenuTreeCommunication", resourceCulture);
            }
        }
        
        public static string MenuTreeCommunicationOptions {
            get {
                return ResourceManager.GetString("MenuTreeCommunicationOptions", resourceCulture);
            }
        }
        
        public static string MenuTreeDiagnostic {
            get {
                return ResourceManager.GetString("MenuTreeDiagnostic", resourceCulture);
            }
        }
        
        public static string MenuTreeDiagnosticModules {
            get {
                return ResourceManager.GetString("MenuTreeDiagnosticModules", resourceCulture);
            }
        }
        
        public static string MenuTreeDiagnosticOutputs {
            get {
                return ResourceManager.GetString("MenuTreeDiagnosticOutputs", resourceCulture);
            }
        }
        
        public static string MenuTreeDiagnosticZones {
            get {
                return ResourceManager.GetString("MenuTreeDiagnosticZones", resourceCulture);
            }
        }
        
        public static string MenuTreeExpanders {
            get {
                return ResourceManager.GetString("MenuTreeExpanders", resourceCulture);
            }
        }
        
        public static string MenuTreeGeneral {
            get {
                return ResourceManager.GetString("MenuTreeGeneral", resourceCulture);
            }
        }
        
        public static string MenuTreeGSM {
            get {
                return ResourceManager.GetString("MenuTreeGSM", resourceCulture);
            }
        }
        
        public static string MenuTreeKeypadMainSettings {
            get {
                return ResourceManager.GetString("MenuTreeKeypadMainSettings", resourceCulture);
            }
        }
        
        public static string MenuTreeKeypadPreferences {
            get {
                return ResourceManager.GetString("MenuTreeKeypadPreferences", resourceCulture);
            }
        }
        
        public static string MenuTreeKeypads {
            get {
                return ResourceManager.GetString("MenuTreeKeypads", resourceCulture);
            }
        }
        
        public static string MenuTreeLocalUpdate {
            get {
                return ResourceManager.GetString("MenuTreeLocalUpdate", resourceCulture);
            }
        }
        
        public static string MenuTreeLog {
            get {
                return ResourceManager.GetString("MenuTreeLog", resourceCulture);
            }
        }
        
        public static string MenuTreeModules {
            get {
                return ResourceManager.GetString("MenuTreeModules", resourceCulture);
            }
        }
        
        public static string MenuTreeMonitoring {
            get {
                return ResourceManager.GetString("MenuTreeMonitoring", resourceCulture);
            }
        }
        
        public static string MenuTreeMonitoringStation {
            get {
                return ResourceManager.GetString("MenuTreeMonitoringStation", resourceCulture);
            }
        }
        
        public static string MenuTreeMonitoringStationAlarms {
            get {
                return ResourceManager.GetString("MenuTreeMonitoringStationAlarms", resourceCulture);
            }
        }
        
        public static string MenuTreeMonitoringStationArmDisarmGeneral {
            get {
                return ResourceManager.GetString("MenuTreeMonitoringStationArmDisarmGeneral", resourceCulture);
            }
        }
        
        public static string MenuTreeMonitoringStationArmDisarmUsers {
            get {
                return ResourceManager.GetString("MenuTreeMonitoringStationArmDisarmUsers", resourceCulture);
            }
        }
        
        public static string MenuTreeMonitoringStationExpanders {
            get {
                return ResourceManager.GetString("MenuTreeMonitoringStationExpanders", resourceCulture);
            }
        }
        
        public static string MenuTreeMonitoringStationKeypads {
            get {
                return ResourceManager.GetString("MenuTreeMonitoringStationKeypads", resourceCulture);
            }
        }
        
        public static string MenuTreeMonitoringStationSMSSettings {
            get {
                return ResourceManager.GetString("MenuTreeMonitoringStationSMSSettings", resourceCulture);
            }
        }
        
        public static string MenuTreeMonitoringStationWarnings {
            get {
                return ResourceManager.GetString("MenuTreeMonitoringStationWarnings", resourceCulture);
            }
        }
        
        public static string MenuTreeMonitoringStationZones {
            get {
                return ResourceManager.GetString("MenuTreeMonitoringStationZones", resourceCulture);
            }
        }
        
        public static string MenuTreeOutputs {
            get {
                return ResourceManager.GetString("MenuTreeOutputs", resourceCulture);
            }
        }
        
        public static string MenuTreePartitions {
            get {
                return ResourceManager.GetString("MenuTreePartitions", resourceCulture);
            }
        }
        
        public static string MenuTreeRemoteUpdate {
            get {
                return ResourceManager.GetString("MenuTreeRemoteUpdate", resourceCulture);
            }
        }
        
        public static string MenuTreeSchedule {
            get {
                return ResourceManager.GetString("MenuTreeSchedule", resourceCulture);
            }
        }
        
        public static string MenuTreeSMSNotifications {
            get {
                return ResourceManager.GetString("MenuTreeSMSNotifications", resourceCulture);
            }
        }
        
        public static string MenuTreeSystem {
            get {
                return ResourceManager.GetString("MenuTreeSystem", resourceCulture);
            }
        }
        
        public static string MenuTreeTCPIP {
            get {
                return ResourceManager.GetString("MenuTreeTCPIP", resourceCulture);
            }
        }
        
        public static string MenuTreeUpdate {
            get {
                return ResourceManager.GetString("MenuTreeUpdate", resourceCulture);
            }
        }
        
        public static string MenuTreeUsers {
            get {
                return ResourceManager.GetString("MenuTreeUsers", resourceCulture);
            }
        }
        
        public static string MenuTreeUsersClip {
            get {
                return ResourceManager.GetString("MenuTreeUsersClip", resourceCulture);
            }
        }
        
        public static string MenuTreeUsersCodes {
            get {
                return ResourceManager.GetString("MenuTreeUsersCodes", resourceCulture);
            }
        }
        
        public static string MenuTreeUsersSubmenu {
            get {
                return ResourceManager.GetString("MenuTreeUsersSubmenu", resourceCulture);
            }
        }
        
        public static string MenuTreeZones {
            get {
                return ResourceManager.GetString("MenuTreeZones", resourceCulture);
            }
        }
        
        public static string MenuUpload {
            get {
                return ResourceManager.GetString("MenuUpload", resourceCulture);
            }
        }
        
        public static string MenuUploadInfo {
            get {
                return ResourceManager.GetString("MenuUploadInfo", resourceCulture);
            }
        }
        
        public static string MenuUser {
            get {
                return ResourceManager.GetString("MenuUser", resourceCulture);
            }
        }
        
        public static string MenuWindowDownloadSizeWarning {
            get {
                return ResourceManager.GetString("MenuWindowDownloadSizeWarning", resourceCulture);
            }
        }
        
        public static string MenuWindowDownloadWarning {
            get {
                return ResourceManager.GetString("MenuWindowDownloadWarning", resourceCulture);
            }
        }
        
        public static string MenuWindowSaveWarning {
            get {
                return ResourceManager.GetString("MenuWindowSaveWarning", resourceCulture);
            }
        }
        
        public static string MenuWindowUploadWarning {
            get {
                return ResourceManager.GetString("MenuWindowUploadWarning", resourceCulture);
            }
        }
        
        public static string MonitoringChannelTypeGPRS {
            get {
                return ResourceManager.GetString("MonitoringChannelTypeGPRS", resourceCulture);
            }
        }
        
        public static string MonitoringChannelTypeGPRS_OR_LAN_WIFI {
            get {
                return ResourceManager.GetString("MonitoringChannelTypeGPRS_OR_LAN_WIFI", resourceCulture);
            }
        }
        
        public static string MonitoringChannelTypeGPRS_OR_LAN_WIFI_OR_SMS {
            get {
                return ResourceManager.GetString("MonitoringChannelTypeGPRS_OR_LAN_WIFI_OR_SMS", resourceCulture);
            }
        }
        
        public static string MonitoringChannelTypeLAN_WIFI {
            get {
                return ResourceManager.GetString("MonitoringChannelTypeLAN_WIFI", resourceCulture);
            }
        }
        
        public static string MonitoringChannelTypeLAN_WIFI_OR_GPRS {
            get {
                return ResourceManager.GetString("MonitoringChannelTypeLAN_WIFI_OR_GPRS", resourceCulture);
            }
        }
        
        public static string MonitoringChannelTypeLAN_WIFI_OR_GPRS_OR_SMS {
            get {
                return ResourceManager.GetString("MonitoringChannelTypeLAN_WIFI_OR_GPRS_OR_SMS", resourceCulture);
            }
        }
        
        public static string MonitoringChannelTypeSMS {
            get {
                return ResourceManager.GetString("MonitoringChannelTypeSMS", resourceCulture);
            }
        }
        
        public static string MonitoringCodes {
            get {
                return ResourceManager.GetString("MonitoringCodes", resourceCulture);
            }
        }
        
        public static string MonitoringCodesAlarms {
            get {
                return ResourceManager.GetString("MonitoringCodesAlarms", resourceCulture);
            }
        }
        
        public static string MonitoringCodesArmDisarmGeneral {
            get {
                return ResourceManager.GetString("MonitoringCodesArmDisarmGeneral", resourceCulture);
            }
        }
        
        public static string MonitoringCodesArmDisarmUsers {
            get {
                return ResourceManager.GetString("MonitoringCodesArmDisarmUsers", resourceCulture);
            }
        }
        
        public static string MonitoringCodesAutoArmEvent {
            get {
                return ResourceManager.GetString("MonitoringCodesAutoArmEvent", resourceCulture);
            }
        }
        
        public static string MonitoringCodesAutoArmFailEvent {
            get {
                return ResourceManager.GetString("MonitoringCodesAutoArmFailEvent", resourceCulture);
            }
        }
        
        public static string MonitoringCodesAutoArmRestore {
            get {
                return ResourceManager.GetString("MonitoringCodesAutoArmRestore", resourceCulture);
            }
        }
        
        public static string MonitoringCodesBoxTamperAlarmEvent {
            get {
                return ResourceManager.GetString("MonitoringCodesBoxTamperAlarmEvent", resourceCulture);
            }
        }
        
        public static string MonitoringCodesBoxTamperAlarmRestore {
            get {
                return ResourceManager.GetString("MonitoringCodesBoxTamperAlarmRestore", resourceCulture);
            }
        }
        
        public static string MonitoringCodesConfirmedAlarmEvent {
            get {
                return ResourceManager.GetString("MonitoringCodesConfirmedAlarmEvent", resourceCulture);
            }
        }
        
        public static string MonitoringCodesDuressAlarmEvent {
            get {
                return ResourceManager.GetString("MonitoringCodesDuressAlarmEvent", resourceCulture);
            }
        }
        
        public static string MonitoringCodesDuressAlarmRestore {
            get {
                return ResourceManager.GetString("MonitoringCodesDuressAlarmRestore", resourceCulture);
            }
        }
        
        public static string MonitoringCodesExpanderBusCommunicationTroubleEvent {
            get {
                return ResourceManager.GetString("MonitoringCodesExpanderBusCommunicationTroubleEvent", resourceCulture);
            }
        }
        
        public static string MonitoringCodesExpanderBusCommunicationTroubleRestore {
            get {
                return ResourceManager.GetString("MonitoringCodesExpanderBusCommunicationTroubleRestore", resourceCulture);
            }
        }
        
        public static string MonitoringCodesExpanderPowerTroubleEvent {
            get {
                return ResourceManager.GetString("MonitoringCodesExpanderPowerTroubleEvent", resourceCulture);
            }
        }
        
        public static string MonitoringCodesExpanderPowerTroubleRestore {
            get {
                return ResourceManager.GetString("MonitoringCodesExpanderPowerTroubleRestore", resourceCulture);
            }
        }
        
        public static string MonitoringCodesExpanders {
            get {
                return ResourceManager.GetString("MonitoringCodesExpanders", resourceCulture);
            }
        }
        
        public static string MonitoringCodesExpanderTamperEvent {
            get {
                return ResourceManager.GetString("MonitoringCodesExpanderTamperEvent", resourceCulture);
            }
        }
        
        public static string MonitoringCodesExpanderTamperRestore {
            get {
                return ResourceManager.GetString("MonitoringCodesExpanderTamperRestore", resourceCulture);
            }
        }
        
        public static string MonitoringCodesFireAlarmEvent {
            get {
                return ResourceManager.GetString("MonitoringCodesFireAlarmEvent", resourceCulture);
            }
        }
        
        public static string MonitoringCodesFireAlarmRestore {
            get {
                return ResourceManager.GetString("MonitoringCodesFireAlarmRestore", resourceCulture);
            }
        }
        
        public static string MonitoringCodesForceArmEvent {
            get {
                return ResourceManager.GetString("MonitoringCodesForceArmEvent", resourceCulture);
            }
        }
        
        public static string MonitoringCodesForceArmRestore {
            get {
                return ResourceManager.GetString("MonitoringCodesForceArmRestore", resourceCulture);
            }
        }
        
        public static string MonitoringCodesHoldUpAlarmEvent {
            get {
                return ResourceManager.GetString("MonitoringCodesHoldUpAlarmEvent", resourceCulture);
            }
        }
        
        public static string MonitoringCodesHoldUpAlarmRestore {
            get {
                return ResourceManager.GetString("MonitoringCodesHoldUpAlarmRestore", resourceCulture);
            }
        }
        
        public static string MonitoringCodesKeypadBusCommunicationTroubleEvent {
            get {
                return ResourceManager.GetString("MonitoringCodesKeypadBusCommunicationTroubleEvent", resourceCulture);
            }
        }
        
        public static string MonitoringCodesKeypadBusCommunicationTroubleRestore {
            get {
                return ResourceManager.GetString("MonitoringCodesKeypadBusCommunicationTroubleRestore", resourceCulture);
            }
        }
        
        public static string MonitoringCodesKeypadBypassEvent {
            get {
                return ResourceManager.GetString("MonitoringCodesKeypadBypassEvent", resourceCulture);
            }
        }
        
        public static string MonitoringCodesKeypadBypassRestore {
            get {
                return ResourceManager.GetString("MonitoringCodesKeypadBypassRestore", resourceCulture);
            }
        }
        
        public static string MonitoringCodesKeypadPowerTroubleEvent {
            get {
                return ResourceManager.GetString("MonitoringCodesKeypadPowerTroubleEvent", resourceCulture);
            }
        }
        
        public static string MonitoringCodesKeypadPowerTroubleRestore {
            get {
                return ResourceManager.GetString("MonitoringCodesKeypadPowerTroubleRestore", resourceCulture);
            }
        }
        
        public static string MonitoringCodesKeypads {
            get {
                return ResourceManager.GetString("MonitoringCodesKeypads", resourceCulture);
            }
        }
        
        public static string MonitoringCodesKeypadTamperEvent {
            get {
                return ResourceManager.GetString("MonitoringCodesKeypadTamperEvent", resourceCulture);
            }
        }
        
        public static string MonitoringCodesKeypadTamperRestore {
            get {
                return ResourceManager.GetString("MonitoringCodesKeypadTamperRestore", resourceCulture);
            }
        }
        
        public static string MonitoringCodesKeySwitchEvent {
            get {
                return ResourceManager.GetString("MonitoringCodesKeySwitchEvent", resourceCulture);
            }
        }
        
        public static string MonitoringCodesKeySwitchRestore {
            get {
                return ResourceManager.GetString("MonitoringCodesKeySwitchRestore", resourceCulture);
            }
        }
        
        public static string MonitoringCodesMedicalAlarmEvent {
            get {
                return ResourceManager.GetString("MonitoringCodesMedicalAlarmEvent", resourceCulture);
            }
        }
        
        public static string MonitoringCodesMedicalAlarmRestore {
            get {
                return ResourceManager.GetString("MonitoringCodesMedicalAlarmRestore", resourceCulture);
            }
        }
        
        public static string MonitoringCodesNoArmEvent {
            get {
                return ResourceManager.GetString("MonitoringCodesNoArmEvent", resourceCulture);
            }
        }
        
        public static string MonitoringCodesPanicAlarmEvent {
            get {
                return ResourceManager.GetString("MonitoringCodesPanicAlarmEvent", resourceCulture);
            }
        }
        
        public static string MonitoringCodesPanicAlarmRestore {
            get {
                return ResourceManager.GetString("MonitoringCodesPanicAlarmRestore", resourceCulture);
            }
        }
        
        public static string MonitoringCodesQuickArmEvent {
            get {
                return ResourceManager.GetString("MonitoringCodesQuickArmEvent", resourceCulture);
            }
        }
        
        public static string MonitoringCodesQuickArmRestore {
            get {
                return ResourceManager.GetString("MonitoringCodesQuickArmRestore", resourceCulture);
            }
        }
        
        public static string MonitoringCodesRestoreArmEvent {
            get {
                return ResourceManager.GetString("MonitoringCodesRestoreArmEvent", resourceCulture);
            }
        }
        
        public static string MonitoringCodesRestoreArmRestore {
            get {
                return ResourceManager.GetString("MonitoringCodesRestoreArmRestore", resourceCulture);
            }
        }
        
        public static string MonitoringCodesSmsACTrouble {
            get {
                return ResourceManager.GetString("MonitoringCodesSmsACTrouble", resourceCulture);
            }
        }
        
        public static string MonitoringCodesSmsAlarmDuress {
            get {
                return ResourceManager.GetString("MonitoringCodesSmsAlarmDuress", resourceCulture);
            }
        }
        
        public static string MonitoringCodesSmsAlarmFire {
            get {
                return ResourceManager.GetString("MonitoringCodesSmsAlarmFire", resourceCulture);
            }
        }
        
        public static string MonitoringCodesSmsAlarmHoldup {
            get {
                return ResourceManager.GetString("MonitoringCodesSmsAlarmHoldup", resourceCulture);
            }
        }
        
        public static string MonitoringCodesSmsAlarmMedical {
            get {
                return ResourceManager.GetString("MonitoringCodesSmsAlarmMedical", resourceCulture);
            }
        }
        
        public static string MonitoringCodesSmsAlarmPanic {
            get {
                return ResourceManager.GetString("MonitoringCodesSmsAlarmPanic", resourceCulture);
            }
        }
        
        public static string MonitoringCodesSmsAtsTrouble {
            get {
                return ResourceManager.GetString("MonitoringCodesSmsAtsTrouble", resourceCulture);
            }
        }
        
        public static string MonitoringCodesSmsAutoArm {
            get {
                return ResourceManager.GetString("MonitoringCodesSmsAutoArm", resourceCulture);
            }
        }
        
        public static string MonitoringCodesSmsAutoArmFail {
            get {
                return ResourceManager.GetString("MonitoringCodesSmsAutoArmFail", resourceCulture);
            }
        }
        
        public static string MonitoringCodesSmsAux2Trouble {
            get {
                return ResourceManager.GetString("MonitoringCodesSmsAux2Trouble", resourceCulture);
            }
        }
        
        public static string MonitoringCodesSmsAuxTrouble {
            get {
                return ResourceManager.GetString("MonitoringCodesSmsAuxTrouble", resourceCulture);
            }
        }
        
        public static string MonitoringCodesSmsBellTrouble {
            get {
                return ResourceManager.GetString("MonitoringCodesSmsBellTrouble", resourceCulture);
            }
        }
        
        public static string MonitoringCodesSmsCancelRaport {
            get {
                return ResourceManager.GetString("MonitoringCodesSmsCancelRaport", resourceCulture);
            }
        }
        
        public static string MonitoringCodesSmsCodeInvalid {
            get {
                return ResourceManager.GetString("MonitoringCodesSmsCodeInvalid", resourceCulture);
            }
        }
        
        public static string MonitoringCodesSmsConfirmedAlarm {
            get {
                return ResourceManager.GetString("MonitoringCodesSmsConfirmedAlarm", resourceCulture);
            }
        }
        
        public static string MonitoringCodesSmsExpanderBusCommiunicationTrouble {
            get {
                return ResourceManager.GetString("MonitoringCodesSmsExpanderBusCommiunicationTrouble", resourceCulture);
            }
        }
        
        public static string MonitoringCodesSmsExpanderPowerTrouble {
            get {
                return ResourceManager.GetString("MonitoringCodesSmsExpanderPowerTrouble", resourceCulture);
            }
        }
        
        public static string MonitoringCodesSmsExpanderTamper {
            get {
                return ResourceManager.GetString("MonitoringCodesSmsExpanderTamper", resourceCulture);
            }
        }
        
        public static string MonitoringCodesSmsForceArm {
            get {
                return ResourceManager.GetString("MonitoringCodesSmsForceArm", resourceCulture);
            }
        }
        
        public static string MonitoringCodesSmsGSMTrouble {
            get {
                return ResourceManager.GetString("MonitoringCodesSmsGSMTrouble", resourceCulture);
            }
        }
        
        public static string MonitoringCodesSmsKeypadBlockade {
            get {
                return ResourceManager.GetString("MonitoringCodesSmsKeypadBlockade", resourceCulture);
            }
        }
        
        public static string MonitoringCodesSmsKeypadBusCommunicationTrouble {
            get {
                return ResourceManager.GetString("MonitoringCodesSmsKeypadBusCommunicationTrouble", resourceCulture);
            }
        }
        
        public static string MonitoringCodesSmsKeypadPowerTrouble {
            get {
                return ResourceManager.GetString("MonitoringCodesSmsKeypadPowerTrouble", resourceCulture);
            }
        }
        
        public static string MonitoringCodesSmsKeypadTamper {
            get {
                return ResourceManager.GetString("MonitoringCodesSmsKeypadTamper", resourceCulture);
            }
        }
        
        public static string MonitoringCodesSmsKeySwitch {
            get {
                return ResourceManager.GetString("MonitoringCodesSmsKeySwitch", resourceCulture);
            }
        }
        
        public static string MonitoringCodesSmsLowBattery {
            get {
                return ResourceManager.GetString("MonitoringCodesSmsLowBattery", resourceCulture);
            }
        }
        
        public static string MonitoringCodesSmsNoArm {
            get {
                return ResourceManager.GetString("MonitoringCodesSmsNoArm", resourceCulture);
            }
        }
        
        public static string MonitoringCodesSmsNoBattery {
            get {
                return ResourceManager.GetString("MonitoringCodesSmsNoBattery", resourceCulture);
            }
        }
        
        public static string MonitoringCodesSmsPeriodicTest {
            get {
                return ResourceManager.GetString("MonitoringCodesSmsPeriodicTest", resourceCulture);
            }
        }
        
        public static string MonitoringCodesSmsProgrammingStartedEnded {
            get {
                return ResourceManager.GetString("MonitoringCodesSmsProgrammingStartedEnded", resourceCulture);
            }
        }
        
        public static string MonitoringCodesSmsQuickArm {
            get {
                return ResourceManager.GetString("MonitoringCodesSmsQuickArm", resourceCulture);
            }
        }
    }
}

#pragma warning restore 1591
