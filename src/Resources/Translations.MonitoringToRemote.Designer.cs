namespace AlarmConfiguration.Resources {
    public partial class Translations {
        
        /// <summary>
        ///   Looks up a localized string similar to Zdalne uzbrojenie.
        /// </summary>
        public static string MonitoringCodesSmsRemoteArm {
            get {
                return ResourceManager.GetString("MonitoringCodesSmsRemoteArm", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Wejście w tryb serwisowy.
        /// </summary>
        public static string MonitoringCodesSmsServiceMode {
            get {
                return ResourceManager.GetString("MonitoringCodesSmsServiceMode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Restart systemu alarmowego.
        /// </summary>
        public static string MonitoringCodesSmsSystemReset {
            get {
                return ResourceManager.GetString("MonitoringCodesSmsSystemReset", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Opuszczenie tamper.
        /// </summary>
        public static string MonitoringCodesSmsTamperBox {
            get {
                return ResourceManager.GetString("MonitoringCodesSmsTamperBox", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Brak komunikacji TCP/IP.
        /// </summary>
        public static string MonitoringCodesSmsTCPIPCommunicationTrouble {
            get {
                return ResourceManager.GetString("MonitoringCodesSmsTCPIPCommunicationTrouble", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Alarm niepotwierdzony.
        /// </summary>
        public static string MonitoringCodesSmsUnconfirmedAlarm {
            get {
                return ResourceManager.GetString("MonitoringCodesSmsUnconfirmedAlarm", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Uzbrojenie PSP z manipulatora.
        /// </summary>
        public static string MonitoringCodesSmsUserArm {
            get {
                return ResourceManager.GetString("MonitoringCodesSmsUserArm", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Uzbrojenie PSN z manipulatora.
        /// </summary>
        public static string MonitoringCodesSmsUserArmNight {
            get {
                return ResourceManager.GetString("MonitoringCodesSmsUserArmNight", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Rozbrojenie z manipulatora.
        /// </summary>
        public static string MonitoringCodesSmsUserDisarm {
            get {
                return ResourceManager.GetString("MonitoringCodesSmsUserDisarm", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Alarm strefy.
        /// </summary>
        public static string MonitoringCodesSmsZoneAlarm {
            get {
                return ResourceManager.GetString("MonitoringCodesSmsZoneAlarm", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Wyłączenie strefy.
        /// </summary>
        public static string MonitoringCodesSmsZoneBypass {
            get {
                return ResourceManager.GetString("MonitoringCodesSmsZoneBypass", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Alarm potwierdzony.
        /// </summary>
        public static string MonitoringCodesSmsZoneConfirmedAlarm {
            get {
                return ResourceManager.GetString("MonitoringCodesSmsZoneConfirmedAlarm", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Strefa uszkodzona.
        /// </summary>
        public static string MonitoringCodesSmsZoneErrorValue {
            get {
                return ResourceManager.GetString("MonitoringCodesSmsZoneErrorValue", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Uszkodzenie / obcięcie strefy.
        /// </summary>
        public static string MonitoringCodesSmsZoneFault {
            get {
                return ResourceManager.GetString("MonitoringCodesSmsZoneFault", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Niski poziom baterii w urządzeniu.
        /// </summary>
        public static string MonitoringCodesSmsZoneLowBattery {
            get {
                return ResourceManager.GetString("MonitoringCodesSmsZoneLowBattery", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Stracony kontakt z urządzeniem bezprzewodowym.
        /// </summary>
        public static string MonitoringCodesSmsZoneNoActivity {
            get {
                return ResourceManager.GetString("MonitoringCodesSmsZoneNoActivity", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sabotaż strefy.
        /// </summary>
        public static string MonitoringCodesSmsZoneTamper {
            get {
                return ResourceManager.GetString("MonitoringCodesSmsZoneTamper", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Uszkodzenie strefy.
        /// </summary>
        public static string MonitoringCodesSmsZoneTrouble {
            get {
                return ResourceManager.GetString("MonitoringCodesSmsZoneTrouble", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Alarm potencjalnie niezweryfikowany.
        /// </summary>
        public static string MonitoringCodesSmsZoneUnconfirmedAlarm {
            get {
                return ResourceManager.GetString("MonitoringCodesSmsZoneUnconfirmedAlarm", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Alarm potencjalnie niezweryfikowany,.
        /// </summary>
        public static string MonitoringCodesUnconfirmedAlarmEvent {
            get {
                return ResourceManager.GetString("MonitoringCodesUnconfirmedAlarmEvent", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Uzbrojenie PSP z manipulatora,.
        /// </summary>
        public static string MonitoringCodesUserArmEvent {
            get {
                return ResourceManager.GetString("MonitoringCodesUserArmEvent", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Uzbrojenie PSN z manipulatora,.
        /// </summary>
        public static string MonitoringCodesUserArmNightEvent {
            get {
                return ResourceManager.GetString("MonitoringCodesUserArmNightEvent", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Rozbrojenie z manipulatora,.
        /// </summary>
        public static string MonitoringCodesUserDisarmEvent {
            get {
                return ResourceManager.GetString("MonitoringCodesUserDisarmEvent", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Obcięcie / brak zasilania 230V.
        /// </summary>
        public static string MonitoringCodesWarningACTroubleEvent {
            get {
                return ResourceManager.GetString("MonitoringCodesWarningACTroubleEvent", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Przywrócenie zasilania 230V.
        /// </summary>
        public static string MonitoringCodesWarningACTroubleRestore {
            get {
                return ResourceManager.GetString("MonitoringCodesWarningACTroubleRestore", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Uszkodzenie linii ATS.
        /// </summary>
        public static string MonitoringCodesWarningATSTroubleEvent {
            get {
                return ResourceManager.GetString("MonitoringCodesWarningATSTroubleEvent", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Przywrócenie linii ATS.
        /// </summary>
        public static string MonitoringCodesWarningATSTroubleRestore {
            get {
                return ResourceManager.GetString("MonitoringCodesWarningATSTroubleRestore", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Obcięcie / zwarcie na wyjściu AUX2 - przekroczenie dopuszczalnego poboru prądu.
        /// </summary>
        public static string MonitoringCodesWarningAUX2TroubleEvent {
            get {
                return ResourceManager.GetString("MonitoringCodesWarningAUX2TroubleEvent", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Usunięcie obcięcia / zwarcia na wyjściu AUX2.
        /// </summary>
        public static string MonitoringCodesWarningAUX2TroubleRestore {
            get {
                return ResourceManager.GetString("MonitoringCodesWarningAUX2TroubleRestore", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Obcięcie / zwarcie na wyjściu AUX - przekroczenie dopuszczalnego poboru prądu.
        /// </summary>
        public static string MonitoringCodesWarningAUXTroubleEvent {
            get {
                return ResourceManager.GetString("MonitoringCodesWarningAUXTroubleEvent", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Usunięcie obcięcia / zwarcia na wyjściu AUX.
        /// </summary>
        public static string MonitoringCodesWarningAUXTroubleRestore {
            get {
                return ResourceManager.GetString("MonitoringCodesWarningAUXTroubleRestore", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Obcięcie / zwarcie na wyjściu BELL.
        /// </summary>
        public static string MonitoringCodesWarningBellTroubleEvent {
            get {
                return ResourceManager.GetString("MonitoringCodesWarningBellTroubleEvent", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Usunięcie obcięcia / zwarcia na wyjściu BELL.
        /// </summary>
        public static string MonitoringCodesWarningBellTroubleRestore {
            get {
                return ResourceManager.GetString("MonitoringCodesWarningBellTroubleRestore", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Wyjście BELL wyłączone.
        /// </summary>
        public static string MonitoringCodesWarningCancelRaportEvent {
            get {
                return ResourceManager.GetString("MonitoringCodesWarningCancelRaportEvent", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Uszkodzenie komunikacji z modułem GSM.
        /// </summary>
        public static string MonitoringCodesWarningGSMTroubleEvent {
            get {
                return ResourceManager.GetString("MonitoringCodesWarningGSMTroubleEvent", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Przywrócenie komunikacji z modułem GSM.
        /// </summary>
        public static string MonitoringCodesWarningGSMTroubleRestore {
            get {
                return ResourceManager.GetString("MonitoringCodesWarningGSMTroubleRestore", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Blokada klawiatury.
        /// </summary>
        public static string MonitoringCodesWarningInvalidCodeEvent {
            get {
                return ResourceManager.GetString("MonitoringCodesWarningInvalidCodeEvent", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Koniec blokady klawiatury.
        /// </summary>
        public static string MonitoringCodesWarningInvalidCodeRestore {
            get {
                return ResourceManager.GetString("MonitoringCodesWarningInvalidCodeRestore", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Niski poziom baterii w urządzeniu bezprzewodowym.
        /// </summary>
        public static string MonitoringCodesWarningLowBatteryEvent {
            get {
                return ResourceManager.GetString("MonitoringCodesWarningLowBatteryEvent", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Przywrócenie normalnego poziomu baterii w urządzeniu bezprzewodowym.
        /// </summary>
        public static string MonitoringCodesWarningLowBatteryRestore {
            get {
                return ResourceManager.GetString("MonitoringCodesWarningLowBatteryRestore", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Brak baterii lub uszkodzenie.
        /// </summary>
        public static string MonitoringCodesWarningNoBatteryEvent {
            get {
                return ResourceManager.GetString("MonitoringCodesWarningNoBatteryEvent", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Przywrócenie stanu baterii po wymianie / retest.
        /// </summary>
        public static string MonitoringCodesWarningNoBatteryRestore {
            get {
                return ResourceManager.GetString("MonitoringCodesWarningNoBatteryRestore", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Test periodyczny.
        /// </summary>
        public static string MonitoringCodesWarningPeriodicTestEvent {
            get {
                return ResourceManager.GetString("MonitoringCodesWarningPeriodicTestEvent", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Koniec programowania centrali.
        /// </summary>
        public static string MonitoringCodesWarningProrammingEndedEvent {
            get {
                return ResourceManager.GetString("MonitoringCodesWarningProrammingEndedEvent", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Rozpoczęcie programowania centrali.
        /// </summary>
        public static string MonitoringCodesWarningProrammingStartedEvent {
            get {
                return ResourceManager.GetString("MonitoringCodesWarningProrammingStartedEvent", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Testowe zgłoszenie serwisowe.
        /// </summary>
        public static string MonitoringCodesWarnings {
            get {
                return ResourceManager.GetString("MonitoringCodesWarnings", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Serwisowy test komunikacji.
        /// </summary>
        public static string MonitoringCodesWarningServiceTestEvent {
            get {
                return ResourceManager.GetString("MonitoringCodesWarningServiceTestEvent", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Powrót do transmisji periodycznej.
        /// </summary>
        public static string MonitoringCodesWarningServiceTestRestore {
            get {
                return ResourceManager.GetString("MonitoringCodesWarningServiceTestRestore", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Restart centrali.
        /// </summary>
        public static string MonitoringCodesWarningSystemResetEvent {
            get {
                return ResourceManager.GetString("MonitoringCodesWarningSystemResetEvent", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Brak komunikacji TCP/IP.
        /// </summary>
        public static string MonitoringCodesWarningTCPIPCommunicationTroubleEvent {
            get {
                return ResourceManager.GetString("MonitoringCodesWarningTCPIPCommunicationTroubleEvent", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Przywrócenie komunikacji TCP/IP.
        /// </summary>
        public static string MonitoringCodesWarningTCPIPCommunicationTroubleRestore {
            get {
                return ResourceManager.GetString("MonitoringCodesWarningTCPIPCommunicationTroubleRestore", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Alarm strefy,.
        /// </summary>
        public static string MonitoringCodesZoneAlarmEvent {
            get {
                return ResourceManager.GetString("MonitoringCodesZoneAlarmEvent", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Przywrócenie alarmu strefy.
        /// </summary>
        public static string MonitoringCodesZoneAlarmRestore {
            get {
                return ResourceManager.GetString("MonitoringCodesZoneAlarmRestore", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Niski poziom baterii w urządzeniu bezprzewodowym.
        /// </summary>
        public static string MonitoringCodesZoneBatteryTroubleEvent {
            get {
                return ResourceManager.GetString("MonitoringCodesZoneBatteryTroubleEvent", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Przywrócenie normalnego poziomu baterii w urządzeniu bezprzewodowym.
        /// </summary>
        public static string MonitoringCodesZoneBatteryTroubleRestore {
            get {
                return ResourceManager.GetString("MonitoringCodesZoneBatteryTroubleRestore", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Wyłączenie strefy,.
        /// </summary>
        public static string MonitoringCodesZoneBypassEvent {
            get {
                return ResourceManager.GetString("MonitoringCodesZoneBypassEvent", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Włączenie strefy.
        /// </summary>
        public static string MonitoringCodesZoneBypassRestore {
            get {
                return ResourceManager.GetString("MonitoringCodesZoneBypassRestore", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Alarm potwierdzony,.
        /// </summary>
        public static string MonitoringCodesZoneConfirmedAlarmEvent {
            get {
                return ResourceManager.GetString("MonitoringCodesZoneConfirmedAlarmEvent", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Strefa uszkodzona.
        /// </summary>
        public static string MonitoringCodesZoneErrorValueEvent {
            get {
                return ResourceManager.GetString("MonitoringCodesZoneErrorValueEvent", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Powrot do stanu sprawnosci.
        /// </summary>
        public static string MonitoringCodesZoneErrorValueRestore {
            get {
                return ResourceManager.GetString("MonitoringCodesZoneErrorValueRestore", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Uszkodzenie / obcięcie strefy.
        /// </summary>
        public static string MonitoringCodesZoneFaultEvent {
            get {
                return ResourceManager.GetString("MonitoringCodesZoneFaultEvent", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Przywrócenie strefy po uszkodzeniu.
        /// </summary>
        public static string MonitoringCodesZoneFaultRestore {
            get {
                return ResourceManager.GetString("MonitoringCodesZoneFaultRestore", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Niski poziom baterii w urządzeniu.
        /// </summary>
        public static string MonitoringCodesZoneLowBatteryEvent {
            get {
                return ResourceManager.GetString("MonitoringCodesZoneLowBatteryEvent", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Przywrócenie normalnego poziomu baterii.
        /// </summary>
        public static string MonitoringCodesZoneLowBatteryRestore {
            get {
                return ResourceManager.GetString("MonitoringCodesZoneLowBatteryRestore", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Stracony kontakt z urządzeniem bezprzewodowym.
        /// </summary>
        public static string MonitoringCodesZoneNoActivityEvent {
            get {
                return ResourceManager.GetString("MonitoringCodesZoneNoActivityEvent", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Przywrócenie kontaktu z czujnikiem bezprzewodowym.
        /// </summary>
        public static string MonitoringCodesZoneNoActivityRestore {
            get {
                return ResourceManager.GetString("MonitoringCodesZoneNoActivityRestore", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Stan strefy.
        /// </summary>
        public static string MonitoringCodesZones {
            get {
                return ResourceManager.GetString("MonitoringCodesZones", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sabotaż strefy.
        /// </summary>
        public static string MonitoringCodesZoneTamperEvent {
            get {
                return ResourceManager.GetString("MonitoringCodesZoneTamperEvent", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Opuszczenie tamper.
        /// </summary>
        public static string MonitoringCodesZoneTamperRestore {
            get {
                return ResourceManager.GetString("MonitoringCodesZoneTamperRestore", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Uszkodzenie strefy.
        /// </summary>
        public static string MonitoringCodesZoneTroubleEvent {
            get {
                return ResourceManager.GetString("MonitoringCodesZoneTroubleEvent", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Przywrócenie do stanu sprawności.
        /// </summary>
        public static string MonitoringCodesZoneTroubleRestore {
            get {
                return ResourceManager.GetString("MonitoringCodesZoneTroubleRestore", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Alarm potencjalnie niezweryfikowany,.
        /// </summary>
        public static string MonitoringCodesZoneUnconfirmedAlarmEvent {
            get {
                return ResourceManager.GetString("MonitoringCodesZoneUnconfirmedAlarmEvent", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to TCP.
        /// </summary>
        public static string MonitoringConnectionTypeTcp {
            get {
                return ResourceManager.GetString("MonitoringConnectionTypeTcp", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to UDP.
        /// </summary>
        public static string MonitoringConnectionTypeUdp {
            get {
                return ResourceManager.GetString("MonitoringConnectionTypeUdp", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Hasło Kronos.
        /// </summary>
        public static string MonitoringKronosPassword {
            get {
                return ResourceManager.GetString("MonitoringKronosPassword", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Protokół.
        /// </summary>
        public static string MonitoringProtocol {
            get {
                return ResourceManager.GetString("MonitoringProtocol", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Contact ID.
        /// </summary>
        public static string MonitoringProtocolContactID {
            get {
                return ResourceManager.GetString("MonitoringProtocolContactID", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Kronos.
        /// </summary>
        public static string MonitoringProtocolKronos {
            get {
                return ResourceManager.GetString("MonitoringProtocolKronos", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Pulson.
        /// </summary>
        public static string MonitoringProtocolPulson {
            get {
                return ResourceManager.GetString("MonitoringProtocolPulson", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Liczba.
        /// </summary>
        public static string MonitoringSettingsNumber {
            get {
                return ResourceManager.GetString("MonitoringSettingsNumber", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Nazwa.
        /// </summary>
        public static string Name {
            get {
                return ResourceManager.GetString("Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Brak.
        /// </summary>
        public static string No {
            get {
                return ResourceManager.GetString("No", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Brak połączenia z urządzeniem.
        /// </summary>
        public static string NoConnection {
            get {
                return ResourceManager.GetString("NoConnection", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Brak połączenia w celu pobrania wersji.
        /// </summary>
        public static string NoConnectionWithNetwork {
            get {
                return ResourceManager.GetString("NoConnectionWithNetwork", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Nazwa.
        /// </summary>
        public static string NotificationName {
            get {
                return ResourceManager.GetString("NotificationName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Numer.
        /// </summary>
        public static string NotificationNumber {
            get {
                return ResourceManager.GetString("NotificationNumber", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to P1.
        /// </summary>
        public static string NotificationP1 {
            get {
                return ResourceManager.GetString("NotificationP1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to P2.
        /// </summary>
        public static string NotificationP2 {
            get {
                return ResourceManager.GetString("NotificationP2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to P3.
        /// </summary>
        public static string NotificationP3 {
            get {
                return ResourceManager.GetString("NotificationP3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to P4.
        /// </summary>
        public static string NotificationP4 {
            get {
                return ResourceManager.GetString("NotificationP4", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to P5.
        /// </summary>
        public static string NotificationP5 {
            get {
                return ResourceManager.GetString("NotificationP5", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to P6.
        /// </summary>
        public static string NotificationP6 {
            get {
                return ResourceManager.GetString("NotificationP6", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to P7.
        /// </summary>
        public static string NotificationP7 {
            get {
                return ResourceManager.GetString("NotificationP7", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to P8.
        /// </summary>
        public static string NotificationP8 {
            get {
                return ResourceManager.GetString("NotificationP8", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Telefon.
        /// </summary>
        public static string NotificationPhone {
            get {
                return ResourceManager.GetString("NotificationPhone", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Alarm.
        /// </summary>
        public static string NotificationSMSAlarm {
            get {
                return ResourceManager.GetString("NotificationSMSAlarm", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Uzbrojenie.
        /// </summary>
        public static string NotificationSMSArm {
            get {
                return ResourceManager.GetString("NotificationSMSArm", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Rozbrojenie.
        /// </summary>
        public static string NotificationSMSDisarm {
            get {
                return ResourceManager.GetString("NotificationSMSDisarm", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sabotaż.
        /// </summary>
        public static string NotificationSMSTamper {
            get {
                return ResourceManager.GetString("NotificationSMSTamper", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Usterka.
        /// </summary>
        public static string NotificationSMSTrouble {
            get {
                return ResourceManager.GetString("NotificationSMSTrouble", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Liczba prób połączenia telefonicznego dla każdego z telefonów została zmieniona. Nie zapomnij zapisać konfiguracji.
        /// </summary>
        public static string NumberOfAttemptsChangedInfo {
            get {
                return ResourceManager.GetString("NumberOfAttemptsChangedInfo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Szczegółowa konfiguracja ilości prób połączeń.
        /// </summary>
        public static string NumberOfAttemptsDetails {
            get {
                return ResourceManager.GetString("NumberOfAttemptsDetails", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Dodatkowy czas podawania sygnału dzwonka po wygaśnięciu alarmu (w minutach).
        /// </summary>
        public static string ToolTipSystemClockBellCutOffTime {
            get {
                return ResourceManager.GetString("ToolTipSystemClockBellCutOffTime", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Typ akcji.
        /// </summary>
        public static string OutputActionType {
            get {
                return ResourceManager.GetString("OutputActionType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Czas trwania.
        /// </summary>
        public static string OutputDuration {
            get {
                return ResourceManager.GetString("OutputDuration", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Typ zdarzenia.
        /// </summary>
        public static string OutputEventType {
            get {
                return ResourceManager.GetString("OutputEventType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Nazwa.
        /// </summary>
        public static string OutputName {
            get {
                return ResourceManager.GetString("OutputName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to P1.
        /// </summary>
        public static string OutputP1 {
            get {
                return ResourceManager.GetString("OutputP1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to P2.
        /// </summary>
        public static string OutputP2 {
            get {
                return ResourceManager.GetString("OutputP2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to P3.
        /// </summary>
        public static string OutputP3 {
            get {
                return ResourceManager.GetString("OutputP3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to P4.
        /// </summary>
        public static string OutputP4 {
            get {
                return ResourceManager.GetString("OutputP4", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to P5.
        /// </summary>
        public static string OutputP5 {
            get {
                return ResourceManager.GetString("OutputP5", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to P6.
        /// </summary>
        public static string OutputP6 {
            get {
                return ResourceManager.GetString("OutputP6", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to P7.
        /// </summary>
        public static string OutputP7 {
            get {
                return ResourceManager.GetString("OutputP7", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to P8.
        /// </summary>
        public static string OutputP8 {
            get {
                return ResourceManager.GetString("OutputP8", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 24h.
        /// </summary>
        public static string OutputPartitionActionAlarmFrom24Zone {
            get {
                return ResourceManager.GetString("OutputPartitionActionAlarmFrom24Zone", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Uzbrojona.
        /// </summary>
        public static string OutputPartitionActionArmed {
            get {
                return ResourceManager.GetString("OutputPartitionActionArmed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Uzbrojona częściowo.
        /// </summary>
        public static string OutputPartitionActionArmedAny {
            get {
                return ResourceManager.GetString("OutputPartitionActionArmedAny", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Uzbrojona tryb NOC.
        /// </summary>
        public static string OutputPartitionActionArmedNight {
            get {
                return ResourceManager.GetString("OutputPartitionActionArmedNight", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Błąd kodu.
        /// </summary>
        public static string OutputPartitionActionCodeError {
            get {
                return ResourceManager.GetString("OutputPartitionActionCodeError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Oczekująca na uzbrojenie.
        /// </summary>
        public static string OutputPartitionActionDisarmed {
            get {
                return ResourceManager.GetString("OutputPartitionActionDisarmed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Alarm napadu.
        /// </summary>
        public static string OutputPartitionActionDuressAlarm {
            get {
                return ResourceManager.GetString("OutputPartitionActionDuressAlarm", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Opóźnienie wejścia (odliczanie).
        /// </summary>
        public static string OutputPartitionActionEntryTime {
            get {
                return ResourceManager.GetString("OutputPartitionActionEntryTime", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Opóźnienie wyjścia (odliczanie).
        /// </summary>
        public static string OutputPartitionActionExitTime {
            get {
                return ResourceManager.GetString("OutputPartitionActionExitTime", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Alarm pożarowy.
        /// </summary>
        public static string OutputPartitionActionFireAlarm {
            get {
                return ResourceManager.GetString("OutputPartitionActionFireAlarm", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Alarm pożarowy z klawiatury.
        /// </summary>
        public static string OutputPartitionActionFireAlarmKeypad {
            get {
                return ResourceManager.GetString("OutputPartitionActionFireAlarmKeypad", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Alarm napadowy.
        /// </summary>
        public static string OutputPartitionActionHoldupAlarm {
            get {
                return ResourceManager.GetString("OutputPartitionActionHoldupAlarm", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Alarm napadowy z klawiatury.
        /// </summary>
        public static string OutputPartitionActionHoldupAlarmKeypad {
            get {
                return ResourceManager.GetString("OutputPartitionActionHoldupAlarmKeypad", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Alarm intruzyjny.
        /// </summary>
        public static string OutputPartitionActionIntruderAlarm {
            get {
                return ResourceManager.GetString("OutputPartitionActionIntruderAlarm", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Alarm medyczny z klawiatury.
        /// </summary>
        public static string OutputPartitionActionMedicAlarmKeypad {
            get {
                return ResourceManager.GetString("OutputPartitionActionMedicAlarmKeypad", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Gotowa do uzbrojenia.
        /// </summary>
        public static string OutputPartitionActionReady {
            get {
                return ResourceManager.GetString("OutputPartitionActionReady", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sterowanie użytkownika.
        /// </summary>
        public static string OutputPartitionActionUserControl {
            get {
                return ResourceManager.GetString("OutputPartitionActionUserControl", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sterowanie użytkownika (z zegarem).
        /// </summary>
        public static string OutputPartitionActionUserControlClock {
            get {
                return ResourceManager.GetString("OutputPartitionActionUserControlClock", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Alarm zweryfikowany.
        /// </summary>
        public static string OutputPartitionActionVerifiedAlarm {
            get {
                return ResourceManager.GetString("OutputPartitionActionVerifiedAlarm", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Liczba.
        /// </summary>
        public static string OutputsSettingsNumber {
            get {
                return ResourceManager.GetString("OutputsSettingsNumber", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Brak zasilania 230V.
        /// </summary>
        public static string OutputSystemActionACDownError {
            get {
                return ResourceManager.GetString("OutputSystemActionACDownError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Uszkodzenie wyjścia AUX2.
        /// </summary>
        public static string OutputSystemActionAUX2Error {
            get {
                return ResourceManager.GetString("OutputSystemActionAUX2Error", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Uszkodzenie wyjścia AUX.
        /// </summary>
        public static string OutputSystemActionAUXError {
            get {
                return ResourceManager.GetString("OutputSystemActionAUXError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sterowanie BELL.
        /// </summary>
        public static string OutputSystemActionBell {
            get {
                return ResourceManager.GetString("OutputSystemActionBell", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Uszkodzenie wyjścia BELL.
        /// </summary>
        public static string OutputSystemActionBellOutputError {
            get {
                return ResourceManager.GetString("OutputSystemActionBellOutputError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Problem z komunikacją.
        /// </summary>
        public static string OutputSystemActionCommunicationError {
            get {
                return ResourceManager.GetString("OutputSystemActionCommunicationError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Uszkodzenie linii ATS.
        /// </summary>
        public static string OutputSystemActionDCFaultError {
            get {
                return ResourceManager.GetString("OutputSystemActionDCFaultError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Wyjście w stanie błędu.
        /// </summary>
        public static string OutputSystemActionError {
            get {
                return ResourceManager.GetString("OutputSystemActionError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Zasilanie czujek 24h.
        /// </summary>
        public static string OutputSystemActionFireSensorPower {
            get {
                return ResourceManager.GetString("OutputSystemActionFireSensorPower", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Brak zasięgu sieci GSM.
        /// </summary>
        public static string OutputSystemActionGPRSCoverageError {
            get {
                return ResourceManager.GetString("OutputSystemActionGPRSCoverageError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Brak połaczenia z centralą.
        /// </summary>
        public static string OutputSystemActionGPRSNoConnectionError {
            get {
                return ResourceManager.GetString("OutputSystemActionGPRSNoConnectionError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Alarm zagłuszenia systemu.
        /// </summary>
        public static string OutputSystemActionGPS_GPRS_JammingError {
            get {
                return ResourceManager.GetString("OutputSystemActionGPS_GPRS_JammingError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Problem z expanderem wejść/wyjść.
        /// </summary>
        public static string OutputSystemActionGroupConnectivityError {
            get {
                return ResourceManager.GetString("OutputSystemActionGroupConnectivityError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Problem z zasilaniem w module rozszerzeń.
        /// </summary>
        public static string OutputSystemActionGroupPowerError {
            get {
                return ResourceManager.GetString("OutputSystemActionGroupPowerError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Brak zasięgu sieci GSM.
        /// </summary>
        public static string OutputSystemActionGSMCoverageError {
            get {
                return ResourceManager.GetString("OutputSystemActionGSMCoverageError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Problem z modułem GSM.
        /// </summary>
        public static string OutputSystemActionGSMError {
            get {
                return ResourceManager.GetString("OutputSystemActionGSMError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Brak połączenia z infrastrukturą serwisową.
        /// </summary>
        public static string OutputSystemActionGSMNoConnecitonError {
            get {
                return ResourceManager.GetString("OutputSystemActionGSMNoConnecitonError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Brak połączenia z siecią przewodową.
        /// </summary>
        public static string OutputSystemActionIPError {
            get {
                return ResourceManager.GetString("OutputSystemActionIPError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Zdefiniowany alarm na wyjściu col2, start lub stop.
        /// </summary>
        public static string OutputSystemActionKeypadTamperAlarm {
            get {
                return ResourceManager.GetString("OutputSystemActionKeypadTamperAlarm", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Problem z szyną RS485.
        /// </summary>
        public static string OutputSystemActionRS485EFaultError {
            get {
                return ResourceManager.GetString("OutputSystemActionRS485EFaultError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Problem serwisowy.
        /// </summary>
        public static string OutputSystemActionServiceError {
            get {
                return ResourceManager.GetString("OutputSystemActionServiceError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Alarm sabotażowy.
        /// </summary>
        public static string OutputSystemActionTamperAlarm {
            get {
                return ResourceManager.GetString("OutputSystemActionTamperAlarm", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Problem z synchronizacją czasu.
        /// </summary>
        public static string OutputSystemActionTimeLostError {
            get {
                return ResourceManager.GetString("OutputSystemActionTimeLostError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Typ.
        /// </summary>
        public static string OutputType {
            get {
                return ResourceManager.GetString("OutputType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Brak.
        /// </summary>
        public static string OutputTypeActionTypeNone {
            get {
                return ResourceManager.GetString("OutputTypeActionTypeNone", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Partycja.
        /// </summary>
        public static string OutputTypeActionTypePartition {
            get {
                return ResourceManager.GetString("OutputTypeActionTypePartition", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to System.
        /// </summary>
        public static string OutputTypeActionTypeSystem {
            get {
                return ResourceManager.GetString("OutputTypeActionTypeSystem", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Strefa.
        /// </summary>
        public static string OutputTypeActionTypeZone {
            get {
                return ResourceManager.GetString("OutputTypeActionTypeZone", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Constant NC.
        /// </summary>
        public static string OutputTypeConstantNC {
            get {
                return ResourceManager.GetString("OutputTypeConstantNC", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Constant NO.
        /// </summary>
        public static string OutputTypeConstantNO {
            get {
                return ResourceManager.GetString("OutputTypeConstantNO", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Tailed pulse NC.
        /// </summary>
        public static string OutputTypePulseNC {
            get {
                return ResourceManager.GetString("OutputTypePulseNC", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Tailed pulse NO.
        /// </summary>
        public static string OutputTypePulseNO {
            get {
                return ResourceManager.GetString("OutputTypePulseNO", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Follow.
        /// </summary>
        public static string OutputZoneActionFollow {
            get {
                return ResourceManager.GetString("OutputZoneActionFollow", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Alarm.
        /// </summary>
        public static string OutputZoneAlarm {
            get {
                return ResourceManager.GetString("OutputZoneAlarm", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No.
        /// </summary>
        public static string OutputZoneNo {
            get {
                return ResourceManager.GetString("OutputZoneNo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Informacje o pakiecie.
        /// </summary>
        public static string Package {
            get {
                return ResourceManager.GetString("Package", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Aktywna.
        /// </summary>
        public static string PartitionActive {
            get {
                return ResourceManager.GetString("PartitionActive", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Opóźnienie wyjścia dodatkowe.
        /// </summary>
        public static string PartitionCustomExitDelay {
            get {
                return ResourceManager.GetString("PartitionCustomExitDelay", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Wejście 1.
        /// </summary>
        public static string PartitionEntryDelay1 {
            get {
                return ResourceManager.GetString("PartitionEntryDelay1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Wejście 2.
        /// </summary>
        public static string PartitionEntryDelay2 {
            get {
                return ResourceManager.GetString("PartitionEntryDelay2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Defaultowe opóźnienie wyjścia 1.
        /// </summary>
        public static string PartitionExitDelay1 {
            get {
                return ResourceManager.GetString("PartitionExitDelay1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Defaultowe opóźnienie wyjścia 2.
        /// </summary>
        public static string PartitionExitDelay2 {
            get {
                return ResourceManager.GetString("PartitionExitDelay2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to MS 1.
        /// </summary>
        public static string PartitionMS1 {
            get {
                return ResourceManager.GetString("PartitionMS1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to MS 2.
        /// </summary>
        public static string PartitionMS2 {
            get {
                return ResourceManager.GetString("PartitionMS2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to MS 3.
        /// </summary>
        public static string PartitionMS3 {
            get {
                return ResourceManager.GetString("PartitionMS3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to MS 4.
        /// </summary>
        public static string PartitionMS4 {
            get {
                return ResourceManager.GetString("PartitionMS4", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to MS 5.
        /// </summary>
        public static string PartitionMS5 {
            get {
                return ResourceManager.GetString("PartitionMS5", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to MS 6.
        /// </summary>
        public static string PartitionMS6 {
            get {
                return ResourceManager.GetString("PartitionMS6", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to MS 7.
        /// </summary>
        public static string PartitionMS7 {
            get {
                return ResourceManager.GetString("PartitionMS7", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to MS 8.
        /// </summary>
        public static string PartitionMS8 {
            get {
                return ResourceManager.GetString("PartitionMS8", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Nazwa.
        /// </summary>
        public static string PartitionName {
            get {
                return ResourceManager.GetString("PartitionName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Nr.
        /// </summary>
        public static string PartitionSettingsNumber {
            get {
                return ResourceManager.GetString("PartitionSettingsNumber", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Hasło musi mieć 6 znaków.
        /// </summary>
        public static string PasswordDialogErrorLength {
            get {
                return ResourceManager.GetString("PasswordDialogErrorLength", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Hasło może składać się wyłącznie z cyfr.
        /// </summary>
        public static string PasswordDialogErrorOnlyDigits {
            get {
                return ResourceManager.GetString("PasswordDialogErrorOnlyDigits", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Wprowadź identyfikator użytkownika oraz hasło celem zalogowania się do konta urzytkownika.
        /// </summary>
        public static string PasswordDialogInfo {
            get {
                return ResourceManager.GetString("PasswordDialogInfo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Identyfikator:.
        /// </summary>
        public static string PasswordDialogLogin {
            get {
                return ResourceManager.GetString("PasswordDialogLogin", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to OK.
        /// </summary>
        public static string PasswordDialogOK {
            get {
                return ResourceManager.GetString("PasswordDialogOK", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Hasło:.
        /// </summary>
        public static string PasswordDialogPassword {
            get {
                return ResourceManager.GetString("PasswordDialogPassword", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Hasło w zaawansowanym trybie konfiguracji.
        /// </summary>
        public static string PasswordDialogTitle {
            get {
                return ResourceManager.GetString("PasswordDialogTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Odśwież.
        /// </summary>
        public static string Refresh {
            get {
                return ResourceManager.GetString("Refresh", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Zdalna konfiguracja.
        /// </summary>
        public static string RemoteConfig {
            get {
                return ResourceManager.GetString("RemoteConfig", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Brak połączenia z serwerem MQTT\nSprobuj ponownie lub sprawdź połączenie internetowe.
        /// </summary>
        public static string RemoteConfigMqttError {
            get {
                return ResourceManager.GetString("RemoteConfigMqttError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to UWAGA! Ta funkcjonalność jest w fazie beta! Zapoznaj się z instrukcją obsługi, przed użyciem konfiguracji zdalnej.
        /// </summary>
        public static string RemoteConfigWarning {
            get {
                return ResourceManager.GetString("RemoteConfigWarning", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Nie znaleziono urządzenia. Spróbuj ponownie.
        /// </summary>
        public static string RemoteConnectErrorDevice {
            get {
                return ResourceManager.GetString("RemoteConnectErrorDevice", resourceCulture);
            }
        }
    }
}
