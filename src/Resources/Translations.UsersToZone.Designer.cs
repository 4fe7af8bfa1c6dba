namespace AlarmConfiguration.Resources {
    using System;
    
    
    public partial class Translations {
        
        /// <summary>
        ///   Looks up a localized string similar to Czy jest aktywny.
        /// </summary>
        public static string UsersClipActive {
            get {
                return ResourceManager.GetString("UsersClipActive", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Wyjście CLIP 1.
        /// </summary>
        public static string UsersClipOutput1 {
            get {
                return ResourceManager.GetString("UsersClipOutput1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Wyjście CLIP 10.
        /// </summary>
        public static string UsersClipOutput10 {
            get {
                return ResourceManager.GetString("UsersClipOutput10", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Wyjście CLIP 11.
        /// </summary>
        public static string UsersClipOutput11 {
            get {
                return ResourceManager.GetString("UsersClipOutput11", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Wyjście CLIP 12.
        /// </summary>
        public static string UsersClipOutput12 {
            get {
                return ResourceManager.GetString("UsersClipOutput12", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Wyjście CLIP 13.
        /// </summary>
        public static string UsersClipOutput13 {
            get {
                return ResourceManager.GetString("UsersClipOutput13", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Wyjście CLIP 14.
        /// </summary>
        public static string UsersClipOutput14 {
            get {
                return ResourceManager.GetString("UsersClipOutput14", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Wyjście CLIP 15.
        /// </summary>
        public static string UsersClipOutput15 {
            get {
                return ResourceManager.GetString("UsersClipOutput15", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Wyjście CLIP 16.
        /// </summary>
        public static string UsersClipOutput16 {
            get {
                return ResourceManager.GetString("UsersClipOutput16", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Wyjście CLIP 17.
        /// </summary>
        public static string UsersClipOutput17 {
            get {
                return ResourceManager.GetString("UsersClipOutput17", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Wyjście CLIP 18.
        /// </summary>
        public static string UsersClipOutput18 {
            get {
                return ResourceManager.GetString("UsersClipOutput18", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Wyjście CLIP 19.
        /// </summary>
        public static string UsersClipOutput19 {
            get {
                return ResourceManager.GetString("UsersClipOutput19", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Wyjście CLIP 2.
        /// </summary>
        public static string UsersClipOutput2 {
            get {
                return ResourceManager.GetString("UsersClipOutput2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Wyjście CLIP 20.
        /// </summary>
        public static string UsersClipOutput20 {
            get {
                return ResourceManager.GetString("UsersClipOutput20", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Wyjście CLIP 3.
        /// </summary>
        public static string UsersClipOutput3 {
            get {
                return ResourceManager.GetString("UsersClipOutput3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Wyjście CLIP 4.
        /// </summary>
        public static string UsersClipOutput4 {
            get {
                return ResourceManager.GetString("UsersClipOutput4", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Wyjście CLIP 5.
        /// </summary>
        public static string UsersClipOutput5 {
            get {
                return ResourceManager.GetString("UsersClipOutput5", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Wyjście CLIP 6.
        /// </summary>
        public static string UsersClipOutput6 {
            get {
                return ResourceManager.GetString("UsersClipOutput6", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Wyjście CLIP 7.
        /// </summary>
        public static string UsersClipOutput7 {
            get {
                return ResourceManager.GetString("UsersClipOutput7", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Wyjście CLIP 8.
        /// </summary>
        public static string UsersClipOutput8 {
            get {
                return ResourceManager.GetString("UsersClipOutput8", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Wyjście CLIP 9.
        /// </summary>
        public static string UsersClipOutput9 {
            get {
                return ResourceManager.GetString("UsersClipOutput9", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Phone Number.
        /// </summary>
        public static string UsersClipPhoneNumber {
            get {
                return ResourceManager.GetString("UsersClipPhoneNumber", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Code.
        /// </summary>
        public static string UsersCode {
            get {
                return ResourceManager.GetString("UsersCode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Kod w użyciu.
        /// </summary>
        public static string UsersCodeInUse {
            get {
                return ResourceManager.GetString("UsersCodeInUse", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Kody Serwisowe.
        /// </summary>
        public static string UsersCodesAdmin {
            get {
                return ResourceManager.GetString("UsersCodesAdmin", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Długość kodu.
        /// </summary>
        public static string UsersCodesCodeLength {
            get {
                return ResourceManager.GetString("UsersCodesCodeLength", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 4 cyfry.
        /// </summary>
        public static string UsersCodesCodeLength4Digits {
            get {
                return ResourceManager.GetString("UsersCodesCodeLength4Digits", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 6 cyfr.
        /// </summary>
        public static string UsersCodesCodeLength6Digits {
            get {
                return ResourceManager.GetString("UsersCodesCodeLength6Digits", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 8 cyfr.
        /// </summary>
        public static string UsersCodesCodeLength8Digits {
            get {
                return ResourceManager.GetString("UsersCodesCodeLength8Digits", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Wykryto różne długości kodów, zmień długość kodu.
        /// </summary>
        public static string UsersCodesCodeLengthValidationError {
            get {
                return ResourceManager.GetString("UsersCodesCodeLengthValidationError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Kody instalatorskie.
        /// </summary>
        public static string UsersCodesInstaller {
            get {
                return ResourceManager.GetString("UsersCodesInstaller", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Kody użytkownika głównego.
        /// </summary>
        public static string UsersCodesMainUser {
            get {
                return ResourceManager.GetString("UsersCodesMainUser", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Kod QR głównego użytkownika.
        /// </summary>
        public static string UsersCodesMainUserQrCode {
            get {
                return ResourceManager.GetString("UsersCodesMainUserQrCode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to  Nieuzbrojenie.
        /// </summary>
        public static string UsersDisarm {
            get {
                return ResourceManager.GetString("UsersDisarm", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Set user code.
        /// </summary>
        public static string UserSetCode {
            get {
                return ResourceManager.GetString("UserSetCode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Ogólne.
        /// </summary>
        public static string UsersGeneralHeader {
            get {
                return ResourceManager.GetString("UsersGeneralHeader", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Aplikacja telefoniczna.
        /// </summary>
        public static string UsersMobileApplication {
            get {
                return ResourceManager.GetString("UsersMobileApplication", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Name.
        /// </summary>
        public static string UsersName {
            get {
                return ResourceManager.GetString("UsersName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Number.
        /// </summary>
        public static string UsersNumber {
            get {
                return ResourceManager.GetString("UsersNumber", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to One time use.
        /// </summary>
        public static string UsersOneTimeUse {
            get {
                return ResourceManager.GetString("UsersOneTimeUse", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Users outputs.
        /// </summary>
        public static string UsersOutput {
            get {
                return ResourceManager.GetString("UsersOutput", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Partycja 1.
        /// </summary>
        public static string UsersP1 {
            get {
                return ResourceManager.GetString("UsersP1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Partycja 2.
        /// </summary>
        public static string UsersP2 {
            get {
                return ResourceManager.GetString("UsersP2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Partycja 3.
        /// </summary>
        public static string UsersP3 {
            get {
                return ResourceManager.GetString("UsersP3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Partycja 4.
        /// </summary>
        public static string UsersP4 {
            get {
                return ResourceManager.GetString("UsersP4", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Partycja 5.
        /// </summary>
        public static string UsersP5 {
            get {
                return ResourceManager.GetString("UsersP5", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Partycja 6.
        /// </summary>
        public static string UsersP6 {
            get {
                return ResourceManager.GetString("UsersP6", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Partycja 7.
        /// </summary>
        public static string UsersP7 {
            get {
                return ResourceManager.GetString("UsersP7", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Partycja 8.
        /// </summary>
        public static string UsersP8 {
            get {
                return ResourceManager.GetString("UsersP8", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Generate QR code.
        /// </summary>
        public static string UsersQrCodeButtonText {
            get {
                return ResourceManager.GetString("UsersQrCodeButtonText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Nieprawidłowy kod QR.
        /// </summary>
        public static string UsersQrCodeError {
            get {
                return ResourceManager.GetString("UsersQrCodeError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Kod QR.
        /// </summary>
        public static string UsersQrCodeHeader {
            get {
                return ResourceManager.GetString("UsersQrCodeHeader", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Schedule.
        /// </summary>
        public static string UsersSchedule {
            get {
                return ResourceManager.GetString("UsersSchedule", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to End time.
        /// </summary>
        public static string UsersScheduleEndTime {
            get {
                return ResourceManager.GetString("UsersScheduleEndTime", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Friday.
        /// </summary>
        public static string UsersScheduleFriday {
            get {
                return ResourceManager.GetString("UsersScheduleFriday", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Monday.
        /// </summary>
        public static string UsersScheduleMonday {
            get {
                return ResourceManager.GetString("UsersScheduleMonday", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Saturday.
        /// </summary>
        public static string UsersScheduleSaturday {
            get {
                return ResourceManager.GetString("UsersScheduleSaturday", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Start time.
        /// </summary>
        public static string UsersScheduleStartTime {
            get {
                return ResourceManager.GetString("UsersScheduleStartTime", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sunday.
        /// </summary>
        public static string UsersScheduleSunday {
            get {
                return ResourceManager.GetString("UsersScheduleSunday", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Thursday.
        /// </summary>
        public static string UsersScheduleThursday {
            get {
                return ResourceManager.GetString("UsersScheduleThursday", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Tuesday.
        /// </summary>
        public static string UsersScheduleTuesday {
            get {
                return ResourceManager.GetString("UsersScheduleTuesday", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Wednesday.
        /// </summary>
        public static string UsersScheduleWednesday {
            get {
                return ResourceManager.GetString("UsersScheduleWednesday", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Supervisior (for master users).
        /// </summary>
        public static string UsersSupervisior {
            get {
                return ResourceManager.GetString("UsersSupervisior", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Wersja aktualna.
        /// </summary>
        public static string VersionFirmwareActualVersion {
            get {
                return ResourceManager.GetString("VersionFirmwareActualVersion", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Zmiany.
        /// </summary>
        public static string VersionFirmwareChangelog {
            get {
                return ResourceManager.GetString("VersionFirmwareChangelog", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Aktualizacja oprogramowania wewnętrznego.
        /// </summary>
        public static string VersionFirmwareDetails {
            get {
                return ResourceManager.GetString("VersionFirmwareDetails", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Pobierz i załaduj do centrali.
        /// </summary>
        public static string VersionFirmwareDownload {
            get {
                return ResourceManager.GetString("VersionFirmwareDownload", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Najnowsza wersja.
        /// </summary>
        public static string VersionFirmwareLastVersion {
            get {
                return ResourceManager.GetString("VersionFirmwareLastVersion", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Link do pobrania pliku.
        /// </summary>
        public static string VersionFirmwareLinkDownload {
            get {
                return ResourceManager.GetString("VersionFirmwareLinkDownload", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Lista dostępnych aktualizacji.
        /// </summary>
        public static string VersionFirmwareList {
            get {
                return ResourceManager.GetString("VersionFirmwareList", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Dostępna nowa wersja oprogramowania!.
        /// </summary>
        public static string VersionFirmwareNewAvailable {
            get {
                return ResourceManager.GetString("VersionFirmwareNewAvailable", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Priorytet.
        /// </summary>
        public static string VersionFirmwarePriority {
            get {
                return ResourceManager.GetString("VersionFirmwarePriority", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Data wydania.
        /// </summary>
        public static string VersionFirmwareReleaseDate {
            get {
                return ResourceManager.GetString("VersionFirmwareReleaseDate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Pokaż nowe wersje.
        /// </summary>
        public static string VersionFirmwareShow {
            get {
                return ResourceManager.GetString("VersionFirmwareShow", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Wersja oprogramowania wewnętrznego.
        /// </summary>
        public static string VersionFirmwareTitle {
            get {
                return ResourceManager.GetString("VersionFirmwareTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Wersja.
        /// </summary>
        public static string VersionFirmwareVersion {
            get {
                return ResourceManager.GetString("VersionFirmwareVersion", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Ostrzeżenie.
        /// </summary>
        public static string Warning {
            get {
                return ResourceManager.GetString("Warning", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Tak.
        /// </summary>
        public static string Yes {
            get {
                return ResourceManager.GetString("Yes", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Weryfikacja alarmu.
        /// </summary>
        public static string ZoneAlarmVerification {
            get {
                return ResourceManager.GetString("ZoneAlarmVerification", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Zone audiable type.
        /// </summary>
        public static string ZoneAudiableType {
            get {
                return ResourceManager.GetString("ZoneAudiableType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Zone bell counter.
        /// </summary>
        public static string ZoneBellCounter {
            get {
                return ResourceManager.GetString("ZoneBellCounter", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Time delay (x5s).
        /// </summary>
        public static string ZoneBellDelay {
            get {
                return ResourceManager.GetString("ZoneBellDelay", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Zone bell limiter.
        /// </summary>
        public static string ZoneBellLimiter {
            get {
                return ResourceManager.GetString("ZoneBellLimiter", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Mozliwe ominięcie.
        /// </summary>
        public static string ZoneBypassEnabled {
            get {
                return ResourceManager.GetString("ZoneBypassEnabled", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Zone codes number.
        /// </summary>
        public static string ZoneCodesNumber {
            get {
                return ResourceManager.GetString("ZoneCodesNumber", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to DEOL (Podwójne EOL).
        /// </summary>
        public static string ZoneConnectionTypeDEOL {
            get {
                return ResourceManager.GetString("ZoneConnectionTypeDEOL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to EOL (End Of LIne).
        /// </summary>
        public static string ZoneConnectionTypeEOL {
            get {
                return ResourceManager.GetString("ZoneConnectionTypeEOL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to NC (Normalnie-Zwarte).
        /// </summary>
        public static string ZoneConnectionTypeNC {
            get {
                return ResourceManager.GetString("ZoneConnectionTypeNC", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to NO (Normalnie Rozwarte).
        /// </summary>
        public static string ZoneConnectionTypeNO {
            get {
                return ResourceManager.GetString("ZoneConnectionTypeNO", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Doorchime.
        /// </summary>
        public static string ZoneDoorChime {
            get {
                return ResourceManager.GetString("ZoneDoorChime", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Double fire alarm verification.
        /// </summary>
        public static string ZoneDoubleFireAlarmVerification {
            get {
                return ResourceManager.GetString("ZoneDoubleFireAlarmVerification", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Zone event counter.
        /// </summary>
        public static string ZoneEventCounter {
            get {
                return ResourceManager.GetString("ZoneEventCounter", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Interwał czasu (x5 min.).
        /// </summary>
        public static string ZoneEventInTime {
            get {
                return ResourceManager.GetString("ZoneEventInTime", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Verification.
        /// </summary>
        public static string ZoneEventVerification {
            get {
                return ResourceManager.GetString("ZoneEventVerification", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Weryfikacja - ilość dni.
        /// </summary>
        public static string ZoneEventVerificationDay {
            get {
                return ResourceManager.GetString("ZoneEventVerificationDay", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Zone event verification time (x1 min.).
        /// </summary>
        public static string ZoneEventVerificationTime {
            get {
                return ResourceManager.GetString("ZoneEventVerificationTime", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Force arm.
        /// </summary>
        public static string ZoneForceArm {
            get {
                return ResourceManager.GetString("ZoneForceArm", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Connection.
        /// </summary>
        public static string ZoneLoopType {
            get {
                return ResourceManager.GetString("ZoneLoopType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Zone name.
        /// </summary>
        public static string ZoneName {
            get {
                return ResourceManager.GetString("ZoneName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Zone night.
        /// </summary>
        public static string ZoneNight {
            get {
                return ResourceManager.GetString("ZoneNight", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Partycja 1.
        /// </summary>
        public static string ZoneP1 {
            get {
                return ResourceManager.GetString("ZoneP1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Partycja 2.
        /// </summary>
        public static string ZoneP2 {
            get {
                return ResourceManager.GetString("ZoneP2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Partycja 3.
        /// </summary>
        public static string ZoneP3 {
            get {
                return ResourceManager.GetString("ZoneP3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Partycja 4.
        /// </summary>
        public static string ZoneP4 {
            get {
                return ResourceManager.GetString("ZoneP4", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Partycja 5.
        /// </summary>
        public static string ZoneP5 {
            get {
                return ResourceManager.GetString("ZoneP5", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Partycja 6.
        /// </summary>
        public static string ZoneP6 {
            get {
                return ResourceManager.GetString("ZoneP6", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Partycja 7.
        /// </summary>
        public static string ZoneP7 {
            get {
                return ResourceManager.GetString("ZoneP7", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Partycja 8.
        /// </summary>
        public static string ZoneP8 {
            get {
                return ResourceManager.GetString("ZoneP8", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Niestandardowy.
        /// </summary>
        public static string ZoneReactinTimeCustom {
            get {
                return ResourceManager.GetString("ZoneReactinTimeCustom", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Szybka.
        /// </summary>
        public static string ZoneReactionTimeFast {
            get {
                return ResourceManager.GetString("ZoneReactionTimeFast", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Powolna.
        /// </summary>
        public static string ZoneReactionTimeSlow {
            get {
                return ResourceManager.GetString("ZoneReactionTimeSlow", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Serial number.
        /// </summary>
        public static string ZoneSerialNumber {
            get {
                return ResourceManager.GetString("ZoneSerialNumber", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Time response.
        /// </summary>
        public static string ZoneTimeResponse {
            get {
                return ResourceManager.GetString("ZoneTimeResponse", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Zone transmission counter.
        /// </summary>
        public static string ZoneTransmissionCounter {
            get {
                return ResourceManager.GetString("ZoneTransmissionCounter", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Time delay (x5s).
        /// </summary>
        public static string ZoneTxDelay {
            get {
                return ResourceManager.GetString("ZoneTxDelay", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Zone tx limiter.
        /// </summary>
        public static string ZoneTxLimiter {
            get {
                return ResourceManager.GetString("ZoneTxLimiter", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Zone type.
        /// </summary>
        public static string ZoneType {
            get {
                return ResourceManager.GetString("ZoneType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Intelligent zone.
        /// </summary>
        public static string ZoneVerificationIntelligentZone {
            get {
                return ResourceManager.GetString("ZoneVerificationIntelligentZone", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Pick-up.
        /// </summary>
        public static string ZoneVerificationMultipleValidation {
            get {
                return ResourceManager.GetString("ZoneVerificationMultipleValidation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to None.
        /// </summary>
        public static string ZoneVerificationNone {
            get {
                return ResourceManager.GetString("ZoneVerificationNone", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sequence detection.
        /// </summary>
        public static string ZoneVerificationSequenceDetection {
            get {
                return ResourceManager.GetString("ZoneVerificationSequenceDetection", resourceCulture);
            }
        }
    }
}
