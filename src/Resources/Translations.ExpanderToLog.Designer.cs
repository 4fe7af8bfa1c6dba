namespace AlarmConfiguration.Resources {
    using System;
    
    
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    public partial class Translations {
        
        /// <summary>
        ///   Looks up a localized string similar to Number:.
        /// </summary>
        public static string ExpanderCodesNumber {
            get {
                return ResourceManager.GetString("ExpanderCodesNumber", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to External power supply:.
        /// </summary>
        public static string ExpanderExternalPower {
            get {
                return ResourceManager.GetString("ExpanderExternalPower", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Expander input.
        /// </summary>
        public static string ExpanderSettingsName {
            get {
                return ResourceManager.GetString("ExpanderSettingsName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Number:.
        /// </summary>
        public static string ExpanderSettingsNumber {
            get {
                return ResourceManager.GetString("ExpanderSettingsNumber", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to General settings.
        /// </summary>
        public static string GeneralSettings {
            get {
                return ResourceManager.GetString("GeneralSettings", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Installation date:.
        /// </summary>
        public static string GeneralSettingsInstallDate {
            get {
                return ResourceManager.GetString("GeneralSettingsInstallDate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Object name:.
        /// </summary>
        public static string GeneralSettingsName {
            get {
                return ResourceManager.GetString("GeneralSettingsName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Installer code:.
        /// </summary>
        public static string InstallerPasscode {
            get {
                return ResourceManager.GetString("InstallerPasscode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Code should consist of digits only! Correct it in main panel.
        /// </summary>
        public static string InstallerPasscodeFormatValidationError {
            get {
                return ResourceManager.GetString("InstallerPasscodeFormatValidationError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to  The length of the code does not match the length of the user codes! Correct it in main panel.
        /// </summary>
        public static string InstallerPasscodeLengthValidationError {
            get {
                return ResourceManager.GetString("InstallerPasscodeLengthValidationError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Invalid Password.
        /// </summary>
        public static string InvalidPassword {
            get {
                return ResourceManager.GetString("InvalidPassword", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Backlight time:.
        /// </summary>
        public static string KeypadBacklightTime {
            get {
                return ResourceManager.GetString("KeypadBacklightTime", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Brightness:.
        /// </summary>
        public static string KeypadBrightness {
            get {
                return ResourceManager.GetString("KeypadBrightness", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Buzzer:.
        /// </summary>
        public static string KeypadBuzzer {
            get {
                return ResourceManager.GetString("KeypadBuzzer", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Loudness during alarm:.
        /// </summary>
        public static string KeypadBuzzerLoudnessDuringAlarm {
            get {
                return ResourceManager.GetString("KeypadBuzzerLoudnessDuringAlarm", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Loudness during delay time:.
        /// </summary>
        public static string KeypadBuzzerLoudnessDuringDelayTime {
            get {
                return ResourceManager.GetString("KeypadBuzzerLoudnessDuringDelayTime", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ET1 timeout token (s):.
        /// </summary>
        public static string KeypadExitDelayP1 {
            get {
                return ResourceManager.GetString("KeypadExitDelayP1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ET1 timeout broadcast notifications (s):.
        /// </summary>
        public static string KeypadExitDelayP2 {
            get {
                return ResourceManager.GetString("KeypadExitDelayP2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Responses step delayed on ET1(s):.
        /// </summary>
        public static string KeypadExitDelayP3 {
            get {
                return ResourceManager.GetString("KeypadExitDelayP3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Entry time 2(s):.
        /// </summary>
        public static string KeypadExitDelayP4 {
            get {
                return ResourceManager.GetString("KeypadExitDelayP4", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Duration of siren alert about entry time 2(s):.
        /// </summary>
        public static string KeypadExitDelayP5 {
            get {
                return ResourceManager.GetString("KeypadExitDelayP5", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Inner-perimeter immediate arming after exit delay time (s):.
        /// </summary>
        public static string KeypadExitDelayP6 {
            get {
                return ResourceManager.GetString("KeypadExitDelayP6", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Immediate arming (s):.
        /// </summary>
        public static string KeypadExitDelayP7 {
            get {
                return ResourceManager.GetString("KeypadExitDelayP7", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Siren signalization of the arming process.
        /// </summary>
        public static string KeypadExitDelayP8 {
            get {
                return ResourceManager.GetString("KeypadExitDelayP8", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Exit time 1:.
        /// </summary>
        public static string KeypadExitTime1 {
            get {
                return ResourceManager.GetString("KeypadExitTime1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Exit time 2:.
        /// </summary>
        public static string KeypadExitTime2 {
            get {
                return ResourceManager.GetString("KeypadExitTime2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Arm all.
        /// </summary>
        public static string KeypadFunctionsArmAll {
            get {
                return ResourceManager.GetString("KeypadFunctionsArmAll", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Arm night all.
        /// </summary>
        public static string KeypadFunctionsArmNightAll {
            get {
                return ResourceManager.GetString("KeypadFunctionsArmNightAll", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Block lines.
        /// </summary>
        public static string KeypadFunctionsBlockLines {
            get {
                return ResourceManager.GetString("KeypadFunctionsBlockLines", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Faults check.
        /// </summary>
        public static string KeypadFunctionsFaultsCheck {
            get {
                return ResourceManager.GetString("KeypadFunctionsFaultsCheck", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Gong switch.
        /// </summary>
        public static string KeypadFunctionsGongSwitch {
            get {
                return ResourceManager.GetString("KeypadFunctionsGongSwitch", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Output switch 1.
        /// </summary>
        public static string KeypadFunctionsOutputSwitch1 {
            get {
                return ResourceManager.GetString("KeypadFunctionsOutputSwitch1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Output switch 10.
        /// </summary>
        public static string KeypadFunctionsOutputSwitch10 {
            get {
                return ResourceManager.GetString("KeypadFunctionsOutputSwitch10", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Output switch 11.
        /// </summary>
        public static string KeypadFunctionsOutputSwitch11 {
            get {
                return ResourceManager.GetString("KeypadFunctionsOutputSwitch11", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Output switch 12.
        /// </summary>
        public static string KeypadFunctionsOutputSwitch12 {
            get {
                return ResourceManager.GetString("KeypadFunctionsOutputSwitch12", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Output switch 2.
        /// </summary>
        public static string KeypadFunctionsOutputSwitch2 {
            get {
                return ResourceManager.GetString("KeypadFunctionsOutputSwitch2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Output switch 3.
        /// </summary>
        public static string KeypadFunctionsOutputSwitch3 {
            get {
                return ResourceManager.GetString("KeypadFunctionsOutputSwitch3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Output switch 4.
        /// </summary>
        public static string KeypadFunctionsOutputSwitch4 {
            get {
                return ResourceManager.GetString("KeypadFunctionsOutputSwitch4", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Output switch 5.
        /// </summary>
        public static string KeypadFunctionsOutputSwitch5 {
            get {
                return ResourceManager.GetString("KeypadFunctionsOutputSwitch5", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Output switch 6.
        /// </summary>
        public static string KeypadFunctionsOutputSwitch6 {
            get {
                return ResourceManager.GetString("KeypadFunctionsOutputSwitch6", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Output switch 7.
        /// </summary>
        public static string KeypadFunctionsOutputSwitch7 {
            get {
                return ResourceManager.GetString("KeypadFunctionsOutputSwitch7", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Output switch 8.
        /// </summary>
        public static string KeypadFunctionsOutputSwitch8 {
            get {
                return ResourceManager.GetString("KeypadFunctionsOutputSwitch8", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Output switch 9.
        /// </summary>
        public static string KeypadFunctionsOutputSwitch9 {
            get {
                return ResourceManager.GetString("KeypadFunctionsOutputSwitch9", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Select partition 1.
        /// </summary>
        public static string KeypadFunctionsSelectPartition1 {
            get {
                return ResourceManager.GetString("KeypadFunctionsSelectPartition1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Select partition 2.
        /// </summary>
        public static string KeypadFunctionsSelectPartition2 {
            get {
                return ResourceManager.GetString("KeypadFunctionsSelectPartition2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Select partition 3.
        /// </summary>
        public static string KeypadFunctionsSelectPartition3 {
            get {
                return ResourceManager.GetString("KeypadFunctionsSelectPartition3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Select partition 4.
        /// </summary>
        public static string KeypadFunctionsSelectPartition4 {
            get {
                return ResourceManager.GetString("KeypadFunctionsSelectPartition4", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Select partition 5.
        /// </summary>
        public static string KeypadFunctionsSelectPartition5 {
            get {
                return ResourceManager.GetString("KeypadFunctionsSelectPartition5", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Select partition 6.
        /// </summary>
        public static string KeypadFunctionsSelectPartition6 {
            get {
                return ResourceManager.GetString("KeypadFunctionsSelectPartition6", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Select partition 7.
        /// </summary>
        public static string KeypadFunctionsSelectPartition7 {
            get {
                return ResourceManager.GetString("KeypadFunctionsSelectPartition7", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Select partition 8.
        /// </summary>
        public static string KeypadFunctionsSelectPartition8 {
            get {
                return ResourceManager.GetString("KeypadFunctionsSelectPartition8", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Unused.
        /// </summary>
        public static string KeypadFunctionsUnused {
            get {
                return ResourceManager.GetString("KeypadFunctionsUnused", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to User code programming.
        /// </summary>
        public static string KeypadFunctionsUserCodeProgramming {
            get {
                return ResourceManager.GetString("KeypadFunctionsUserCodeProgramming", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Signalization:.
        /// </summary>
        public static string KeypadNightModeArmingSignalization {
            get {
                return ResourceManager.GetString("KeypadNightModeArmingSignalization", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Number:.
        /// </summary>
        public static string KeypadOptionsNumber {
            get {
                return ResourceManager.GetString("KeypadOptionsNumber", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Entry time presentation.
        /// </summary>
        public static string KeypadPreferencesEntryTimePresentation {
            get {
                return ResourceManager.GetString("KeypadPreferencesEntryTimePresentation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Exit time presentation.
        /// </summary>
        public static string KeypadPreferencesExitTimePresentation {
            get {
                return ResourceManager.GetString("KeypadPreferencesExitTimePresentation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to F1 Key is enabled.
        /// </summary>
        public static string KeypadPreferencesF1 {
            get {
                return ResourceManager.GetString("KeypadPreferencesF1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to F2 Key is enabled.
        /// </summary>
        public static string KeypadPreferencesF2 {
            get {
                return ResourceManager.GetString("KeypadPreferencesF2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to F3 Key is enabled.
        /// </summary>
        public static string KeypadPreferencesF3 {
            get {
                return ResourceManager.GetString("KeypadPreferencesF3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to F4 Key is enabled.
        /// </summary>
        public static string KeypadPreferencesF4 {
            get {
                return ResourceManager.GetString("KeypadPreferencesF4", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to F5 Key is enabled.
        /// </summary>
        public static string KeypadPreferencesF5 {
            get {
                return ResourceManager.GetString("KeypadPreferencesF5", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to F6 Key is enabled.
        /// </summary>
        public static string KeypadPreferencesF6 {
            get {
                return ResourceManager.GetString("KeypadPreferencesF6", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Fire Key is enabled.
        /// </summary>
        public static string KeypadPreferencesFireKeyEnabled {
            get {
                return ResourceManager.GetString("KeypadPreferencesFireKeyEnabled", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Hold Up Key is enabled.
        /// </summary>
        public static string KeypadPreferencesHoldUpKeyEnabled {
            get {
                return ResourceManager.GetString("KeypadPreferencesHoldUpKeyEnabled", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to LCD off when not used.
        /// </summary>
        public static string KeypadPreferencesLCDOffWhenNotUsed {
            get {
                return ResourceManager.GetString("KeypadPreferencesLCDOffWhenNotUsed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to LED off when not used.
        /// </summary>
        public static string KeypadPreferencesLEDOffWhenNotUsed {
            get {
                return ResourceManager.GetString("KeypadPreferencesLEDOffWhenNotUsed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Medic Key is enabled.
        /// </summary>
        public static string KeypadPreferencesMedicKeyEnabled {
            get {
                return ResourceManager.GetString("KeypadPreferencesMedicKeyEnabled", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No LCD backlight when armed.
        /// </summary>
        public static string KeypadPreferencesNoLCDBacklightWhenArmed {
            get {
                return ResourceManager.GetString("KeypadPreferencesNoLCDBacklightWhenArmed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No power AC LED flashing.
        /// </summary>
        public static string KeypadPreferencesNoPowerACLEDFlashing {
            get {
                return ResourceManager.GetString("KeypadPreferencesNoPowerACLEDFlashing", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Partition status on LCD.
        /// </summary>
        public static string KeypadPreferencesPartitionStatusOnLCD {
            get {
                return ResourceManager.GetString("KeypadPreferencesPartitionStatusOnLCD", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Trouble buzzer OFF (when AC failure).
        /// </summary>
        public static string KeypadPreferencesTroubleBuzzerOff {
            get {
                return ResourceManager.GetString("KeypadPreferencesTroubleBuzzerOff", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Number:.
        /// </summary>
        public static string KeypadsCodesNumber {
            get {
                return ResourceManager.GetString("KeypadsCodesNumber", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Bell:.
        /// </summary>
        public static string KeypadSettingsBuzzerBell {
            get {
                return ResourceManager.GetString("KeypadSettingsBuzzerBell", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Gong:.
        /// </summary>
        public static string KeypadSettingsGong {
            get {
                return ResourceManager.GetString("KeypadSettingsGong", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Keypad.
        /// </summary>
        public static string KeypadSettingsName {
            get {
                return ResourceManager.GetString("KeypadSettingsName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Number:.
        /// </summary>
        public static string KeypadSettingsNumber {
            get {
                return ResourceManager.GetString("KeypadSettingsNumber", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Partition 1:.
        /// </summary>
        public static string KeypadSettingsP1 {
            get {
                return ResourceManager.GetString("KeypadSettingsP1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Partition 2:.
        /// </summary>
        public static string KeypadSettingsP2 {
            get {
                return ResourceManager.GetString("KeypadSettingsP2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Partition 3:.
        /// </summary>
        public static string KeypadSettingsP3 {
            get {
                return ResourceManager.GetString("KeypadSettingsP3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Partition 4:.
        /// </summary>
        public static string KeypadSettingsP4 {
            get {
                return ResourceManager.GetString("KeypadSettingsP4", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Partition 5:.
        /// </summary>
        public static string KeypadSettingsP5 {
            get {
                return ResourceManager.GetString("KeypadSettingsP5", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Partition 6:.
        /// </summary>
        public static string KeypadSettingsP6 {
            get {
                return ResourceManager.GetString("KeypadSettingsP6", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Partition 7:.
        /// </summary>
        public static string KeypadSettingsP7 {
            get {
                return ResourceManager.GetString("KeypadSettingsP7", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Partition 8:.
        /// </summary>
        public static string KeypadSettingsP8 {
            get {
                return ResourceManager.GetString("KeypadSettingsP8", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Language.
        /// </summary>
        public static string Language {
            get {
                return ResourceManager.GetString("Language", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Cancel.
        /// </summary>
        public static string LanguageOptionsCancel {
            get {
                return ResourceManager.GetString("LanguageOptionsCancel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Restart application to apply changes.
        /// </summary>
        public static string LanguageOptionsChangedInfo {
            get {
                return ResourceManager.GetString("LanguageOptionsChangedInfo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to English.
        /// </summary>
        public static string LanguageOptionsEnglish {
            get {
                return ResourceManager.GetString("LanguageOptionsEnglish", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to OK.
        /// </summary>
        public static string LanguageOptionsOK {
            get {
                return ResourceManager.GetString("LanguageOptionsOK", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Polish.
        /// </summary>
        public static string LanguageOptionsPolish {
            get {
                return ResourceManager.GetString("LanguageOptionsPolish", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Select options:.
        /// </summary>
        public static string LanguageOptionsSelectOptions {
            get {
                return ResourceManager.GetString("LanguageOptionsSelectOptions", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Language options.
        /// </summary>
        public static string LanguageOptionsTitle {
            get {
                return ResourceManager.GetString("LanguageOptionsTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Advanced.
        /// </summary>
        public static string LineAdvancedSettings {
            get {
                return ResourceManager.GetString("LineAdvancedSettings", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Siren.
        /// </summary>
        public static string LineAjaxSettings {
            get {
                return ResourceManager.GetString("LineAjaxSettings", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 24H.
        /// </summary>
        public static string LineRadio24h {
            get {
                return ResourceManager.GetString("LineRadio24h", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sensitivity:.
        /// </summary>
        public static string LineRadioSensitivity {
            get {
                return ResourceManager.GetString("LineRadioSensitivity", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to High.
        /// </summary>
        public static string LineRadioSensitivityHigh {
            get {
                return ResourceManager.GetString("LineRadioSensitivityHigh", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Low.
        /// </summary>
        public static string LineRadioSensitivityLow {
            get {
                return ResourceManager.GetString("LineRadioSensitivityLow", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Normal.
        /// </summary>
        public static string LineRadioSensitivityMedium {
            get {
                return ResourceManager.GetString("LineRadioSensitivityMedium", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Bad device. Hold Selected Device button to add device manualy.
        /// </summary>
        public static string LineScanBadDevice {
            get {
                return ResourceManager.GetString("LineScanBadDevice", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Hold for more info...
        /// </summary>
        public static string LineScanButton {
            get {
                return ResourceManager.GetString("LineScanButton", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Delete device from scanner.
        /// </summary>
        public static string LineScanButtonDelete {
            get {
                return ResourceManager.GetString("LineScanButtonDelete", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Device added by button: {0}.
        /// </summary>
        public static string LineScanDeviceAdded {
            get {
                return ResourceManager.GetString("LineScanDeviceAdded", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Error: .
        /// </summary>
        public static string LineScanError {
            get {
                return ResourceManager.GetString("LineScanError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Please open the device cover or wake up the device by holding the button on for 2 seconds.
        /// </summary>
        public static string LineScanMessage1 {
            get {
                return ResourceManager.GetString("LineScanMessage1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 
        ///After clicking OK or opening window the scan will start automatically.
        ///
        ///10 seconds will pass from the beginning of the search and the device will be added to the database.
        ///
        ///If the device is not detected, the scan will continue until the button is clicked or the counter has a value greater then 0..
        /// </summary>
        public static string LineScanMessage2 {
            get {
                return ResourceManager.GetString("LineScanMessage2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Scanning....
        /// </summary>
        public static string LineScanning {
            get {
                return ResourceManager.GetString("LineScanning", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Turn ON/OFF test mode of device without re-scanning..
        /// </summary>
        public static string LineScanOnOffDevice {
            get {
                return ResourceManager.GetString("LineScanOnOffDevice", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Please wait....
        /// </summary>
        public static string LineScanPleaseWait {
            get {
                return ResourceManager.GetString("LineScanPleaseWait", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Time left of seitch control button bypass: {0}.
        /// </summary>
        public static string LineScanTimeLeft {
            get {
                return ResourceManager.GetString("LineScanTimeLeft", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Number:.
        /// </summary>
        public static string LineSettingsNumber {
            get {
                return ResourceManager.GetString("LineSettingsNumber", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Breaking 24h.
        /// </summary>
        public static string LineTypeBreakingIn24 {
            get {
                return ResourceManager.GetString("LineTypeBreakingIn24", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to CO 24h.
        /// </summary>
        public static string LineTypeCO24 {
            get {
                return ResourceManager.GetString("LineTypeCO24", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Constant key.
        /// </summary>
        public static string LineTypeConstantKey {
            get {
                return ResourceManager.GetString("LineTypeConstantKey", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Defined by user 24h.
        /// </summary>
        public static string LineTypeDefined24 {
            get {
                return ResourceManager.GetString("LineTypeDefined24", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Entry/Exit 1.
        /// </summary>
        public static string LineTypeEntryExit1 {
            get {
                return ResourceManager.GetString("LineTypeEntryExit1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Entry/Exit 2.
        /// </summary>
        public static string LineTypeEntryExit2 {
            get {
                return ResourceManager.GetString("LineTypeEntryExit2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Fire 24h.
        /// </summary>
        public static string LineTypeFire24 {
            get {
                return ResourceManager.GetString("LineTypeFire24", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Flood 24h.
        /// </summary>
        public static string LineTypeFlood24 {
            get {
                return ResourceManager.GetString("LineTypeFlood24", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Gas  24h.
        /// </summary>
        public static string LineTypeGas24 {
            get {
                return ResourceManager.GetString("LineTypeGas24", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Holdup 24h.
        /// </summary>
        public static string LineTypeHoldUp24 {
            get {
                return ResourceManager.GetString("LineTypeHoldUp24", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Instant.
        /// </summary>
        public static string LineTypeInstant {
            get {
                return ResourceManager.GetString("LineTypeInstant", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Internal.
        /// </summary>
        public static string LineTypeInternal {
            get {
                return ResourceManager.GetString("LineTypeInternal", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Jointly.
        /// </summary>
        public static string LineTypeJointly {
            get {
                return ResourceManager.GetString("LineTypeJointly", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No alarm 24h.
        /// </summary>
        public static string LineTypeNoAlarm24 {
            get {
                return ResourceManager.GetString("LineTypeNoAlarm24", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Not used.
        /// </summary>
        public static string LineTypeNotUsed {
            get {
                return ResourceManager.GetString("LineTypeNotUsed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Output control.
        /// </summary>
        public static string LineTypeOutputControl {
            get {
                return ResourceManager.GetString("LineTypeOutputControl", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Panic 24h.
        /// </summary>
        public static string LineTypePanic24 {
            get {
                return ResourceManager.GetString("LineTypePanic24", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Pulse key.
        /// </summary>
        public static string LineTypePulseKey {
            get {
                return ResourceManager.GetString("LineTypePulseKey", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Pulse key Arm.
        /// </summary>
        public static string LineTypePulseKeyArm {
            get {
                return ResourceManager.GetString("LineTypePulseKeyArm", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Pulse key Disarm.
        /// </summary>
        public static string LineTypePulseKeyDisarm {
            get {
                return ResourceManager.GetString("LineTypePulseKeyDisarm", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sabotage 24h.
        /// </summary>
        public static string LineTypeSabotage24 {
            get {
                return ResourceManager.GetString("LineTypeSabotage24", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Temperature 24h.
        /// </summary>
        public static string LineTypeTemperature24 {
            get {
                return ResourceManager.GetString("LineTypeTemperature24", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Are you sure you want to clear all user codes?.
        /// </summary>
        public static string LoadDefaultCodesText {
            get {
                return ResourceManager.GetString("LoadDefaultCodesText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Load Default Codes.
        /// </summary>
        public static string LoadDefaultCodesTitle {
            get {
                return ResourceManager.GetString("LoadDefaultCodesTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Database has been loaded completely..
        /// </summary>
        public static string LoadSettingsCompleted {
            get {
                return ResourceManager.GetString("LoadSettingsCompleted", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Load Settings Completed.
        /// </summary>
        public static string LoadSettingsCompletedTitle {
            get {
                return ResourceManager.GetString("LoadSettingsCompletedTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to AC Loss.
        /// </summary>
        public static string LogAcLossEvent {
            get {
                return ResourceManager.GetString("LogAcLossEvent", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to AC Loss restored.
        /// </summary>
        public static string LogAcLossRestore {
            get {
                return ResourceManager.GetString("LogAcLossRestore", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Armed Perimeter.
        /// </summary>
        public static string LogArmEvent {
            get {
                return ResourceManager.GetString("LogArmEvent", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Armed Night Partition.
        /// </summary>
        public static string LogArmNightEvent {
            get {
                return ResourceManager.GetString("LogArmNightEvent", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Auto-arm fail.
        /// </summary>
        public static string LogAutoArmFail {
            get {
                return ResourceManager.GetString("LogAutoArmFail", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to AUX2 23 problem.
        /// </summary>
        public static string LogAux2ProblemEvent {
            get {
                return ResourceManager.GetString("LogAux2ProblemEvent", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to AUX2 23 problem restored.
        /// </summary>
        public static string LogAux2ProblemRestore {
            get {
                return ResourceManager.GetString("LogAux2ProblemRestore", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to AUX Problem.
        /// </summary>
        public static string LogAuxProblemEvent {
            get {
                return ResourceManager.GetString("LogAuxProblemEvent", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to AUX problem restored.
        /// </summary>
        public static string LogAuxProblemRestore {
            get {
                return ResourceManager.GetString("LogAuxProblemRestore", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Battery Missing.
        /// </summary>
        public static string LogBatteryMissingEvent {
            get {
                return ResourceManager.GetString("LogBatteryMissingEvent", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Battery Missing restored.
        /// </summary>
        public static string LogBatteryMissingRestore {
            get {
                return ResourceManager.GetString("LogBatteryMissingRestore", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Box Tamper detected.
        /// </summary>
        public static string LogBoxTamperEvent {
            get {
                return ResourceManager.GetString("LogBoxTamperEvent", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Box Tamper restored.
        /// </summary>
        public static string LogBoxTamperRestore {
            get {
                return ResourceManager.GetString("LogBoxTamperRestore", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Bus Voltage-Problem.
        /// </summary>
        public static string LogBusVoltageProblemEvent {
            get {
                return ResourceManager.GetString("LogBusVoltageProblemEvent", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Bus Voltage-Problem restored.
        /// </summary>
        public static string LogBusVoltageProblemRestore {
            get {
                return ResourceManager.GetString("LogBusVoltageProblemRestore", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Alarm CO.
        /// </summary>
        public static string LogCoAlarmEvent {
            get {
                return ResourceManager.GetString("LogCoAlarmEvent", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Alarm CO restored.
        /// </summary>
        public static string LogCoAlarmRestore {
            get {
                return ResourceManager.GetString("LogCoAlarmRestore", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Communication ATS problem.
        /// </summary>
        public static string LogCommunicationAtsProblemEvent {
            get {
                return ResourceManager.GetString("LogCommunicationAtsProblemEvent", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Communication ATS problem restored.
        /// </summary>
        public static string LogCommunicationAtsProblemRestore {
            get {
                return ResourceManager.GetString("LogCommunicationAtsProblemRestore", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Communication Problem.
        /// </summary>
        public static string LogCommunicationProblemEvent {
            get {
                return ResourceManager.GetString("LogCommunicationProblemEvent", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Communication Problem restored.
        /// </summary>
        public static string LogCommunicationProblemRestore {
            get {
                return ResourceManager.GetString("LogCommunicationProblemRestore", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Date.
        /// </summary>
        public static string LogDate {
            get {
                return ResourceManager.GetString("LogDate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Disarmed Perimeter.
        /// </summary>
        public static string LogDisarmEvent {
            get {
                return ResourceManager.GetString("LogDisarmEvent", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Duress event.
        /// </summary>
        public static string LogDuressEvent {
            get {
                return ResourceManager.GetString("LogDuressEvent", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Duress event restored.
        /// </summary>
        public static string LogDuressEventRestore {
            get {
                return ResourceManager.GetString("LogDuressEventRestore", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Permission allow you to edit the settings of the current device but not save it.
        /// </summary>
        public static string LogEntryFilePermission {
            get {
                return ResourceManager.GetString("LogEntryFilePermission", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Entry file contains warnings.
        /// </summary>
        public static string LogEntryWarning {
            get {
                return ResourceManager.GetString("LogEntryWarning", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Error.
        /// </summary>
        public static string LogError {
            get {
                return ResourceManager.GetString("LogError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Event.
        /// </summary>
        public static string LogEvent {
            get {
                return ResourceManager.GetString("LogEvent", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Expander DC Problem.
        /// </summary>
        public static string LogExpanderDcProblemEvent {
            get {
                return ResourceManager.GetString("LogExpanderDcProblemEvent", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Expander DC Problem restored.
        /// </summary>
        public static string LogExpanderDcProblemRestore {
            get {
                return ResourceManager.GetString("LogExpanderDcProblemRestore", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Expander RF Communication Problem.
        /// </summary>
        public static string LogExpanderRfCommunicationProblemEvent {
            get {
                return ResourceManager.GetString("LogExpanderRfCommunicationProblemEvent", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Expander RF Communication Problem restored.
        /// </summary>
        public static string LogExpanderRfCommunicationProblemRestore {
            get {
                return ResourceManager.GetString("LogExpanderRfCommunicationProblemRestore", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Expander RF Tamper.
        /// </summary>
        public static string LogExpanderRfTamperEvent {
            get {
                return ResourceManager.GetString("LogExpanderRfTamperEvent", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Expander RF Tamper restored.
        /// </summary>
        public static string LogExpanderRfTamperRestore {
            get {
                return ResourceManager.GetString("LogExpanderRfTamperRestore", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Expander Tamper.
        /// </summary>
        public static string LogExpanderTamperEvent {
            get {
                return ResourceManager.GetString("LogExpanderTamperEvent", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Expander Tamper restored.
        /// </summary>
        public static string LogExpanderTamperRestore {
            get {
                return ResourceManager.GetString("LogExpanderTamperRestore", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to False code counting.
        /// </summary>
        public static string LogFalseCodeEvent {
            get {
                return ResourceManager.GetString("LogFalseCodeEvent", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to False code counting restored.
        /// </summary>
        public static string LogFalseCodeRestore {
            get {
                return ResourceManager.GetString("LogFalseCodeRestore", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Fire alarm.
        /// </summary>
        public static string LogFireEvent {
            get {
                return ResourceManager.GetString("LogFireEvent", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Fire alarm restored.
        /// </summary>
        public static string LogFireEventRestore {
            get {
                return ResourceManager.GetString("LogFireEventRestore", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Alarm flood.
        /// </summary>
        public static string LogFloodAlarmEvent {
            get {
                return ResourceManager.GetString("LogFloodAlarmEvent", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Alarm flood restored.
        /// </summary>
        public static string LogFloodAlarmRestore {
            get {
                return ResourceManager.GetString("LogFloodAlarmRestore", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Gas detected.
        /// </summary>
        public static string LogGasDetectedEvent {
            get {
                return ResourceManager.GetString("LogGasDetectedEvent", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Gas detected restored.
        /// </summary>
        public static string LogGasDetectedRestore {
            get {
                return ResourceManager.GetString("LogGasDetectedRestore", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to GPRS module coverage trouble.
        /// </summary>
        public static string LogGprsCoverageTroubleEvent {
            get {
                return ResourceManager.GetString("LogGprsCoverageTroubleEvent", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to GPRS module coverage trouble restored.
        /// </summary>
        public static string LogGprsCoverageTroubleRestore {
            get {
                return ResourceManager.GetString("LogGprsCoverageTroubleRestore", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to GSM module coverage trouble.
        /// </summary>
        public static string LogGsmCoverageTroubleEvent {
            get {
                return ResourceManager.GetString("LogGsmCoverageTroubleEvent", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to GSM module coverage trouble restored.
        /// </summary>
        public static string LogGsmCoverageTroubleRestore {
            get {
                return ResourceManager.GetString("LogGsmCoverageTroubleRestore", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Holdup.
        /// </summary>
        public static string LogHoldupEvent {
            get {
                return ResourceManager.GetString("LogHoldupEvent", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Holdup restored.
        /// </summary>
        public static string LogHoldupRestore {
            get {
                return ResourceManager.GetString("LogHoldupRestore", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Hours Others Alarm.
        /// </summary>
        public static string LogHourOtherAlarmEvent {
            get {
                return ResourceManager.GetString("LogHourOtherAlarmEvent", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Hours Others Alarm restored.
        /// </summary>
        public static string LogHourOtherAlarmRestore {
            get {
                return ResourceManager.GetString("LogHourOtherAlarmRestore", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Log In.
        /// </summary>
        public static string LoginWindowButtonText {
            get {
                return ResourceManager.GetString("LoginWindowButtonText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Caution!.
        /// </summary>
        public static string LoginWindowCaution {
            get {
                return ResourceManager.GetString("LoginWindowCaution", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Password is empty.
        /// </summary>
        public static string LoginWindowEmptyPassword {
            get {
                return ResourceManager.GetString("LoginWindowEmptyPassword", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Permission allow you to edit the settings of the current device but not save it.
        /// </summary>
        public static string LoginWindowFilePermission {
            get {
                return ResourceManager.GetString("LoginWindowFilePermission", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Info.
        /// </summary>
        public static string LoginWindowInfo {
            get {
                return ResourceManager.GetString("LoginWindowInfo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Password is incorrect.
        /// </summary>
        public static string LoginWindowInorrectPassword {
            get {
                return ResourceManager.GetString("LoginWindowInorrectPassword", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Log In.
        /// </summary>
        public static string LoginWindowLogin {
            get {
                return ResourceManager.GetString("LoginWindowLogin", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Open File.
        /// </summary>
        public static string LoginWindowOpenFile {
            get {
                return ResourceManager.GetString("LoginWindowOpenFile", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Password:.
        /// </summary>
        public static string LoginWindowPassword {
            get {
                return ResourceManager.GetString("LoginWindowPassword", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Loging Form.
        /// </summary>
        public static string LoginWindowTitle {
            get {
                return ResourceManager.GetString("LoginWindowTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to User was not found in configuration database.
        /// </summary>
        public static string LoginWindowUserNotExist {
            get {
                return ResourceManager.GetString("LoginWindowUserNotExist", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Warning!.
        /// </summary>
        public static string LoginWindowWarning {
            get {
                return ResourceManager.GetString("LoginWindowWarning", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Keypad block.
        /// </summary>
        public static string LogKeypadBlockEvent {
            get {
                return ResourceManager.GetString("LogKeypadBlockEvent", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Keypad block restored.
        /// </summary>
        public static string LogKeypadBlockRestore {
            get {
                return ResourceManager.GetString("LogKeypadBlockRestore", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Keypad Communication Problem.
        /// </summary>
        public static string LogKeypadCommunicationProblemEvent {
            get {
                return ResourceManager.GetString("LogKeypadCommunicationProblemEvent", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Keypad Communication Problem restored.
        /// </summary>
        public static string LogKeypadCommunicationProblemRestore {
            get {
                return ResourceManager.GetString("LogKeypadCommunicationProblemRestore", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Keypad Tamper.
        /// </summary>
        public static string LogKeypadTamperEvent {
            get {
                return ResourceManager.GetString("LogKeypadTamperEvent", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Keypad Tamper restored.
        /// </summary>
        public static string LogKeypadTamperRestore {
            get {
                return ResourceManager.GetString("LogKeypadTamperRestore", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Key Switch Arm.
        /// </summary>
        public static string LogKeySwitchArm {
            get {
                return ResourceManager.GetString("LogKeySwitchArm", resourceCulture);
            }
        }
    }
}
