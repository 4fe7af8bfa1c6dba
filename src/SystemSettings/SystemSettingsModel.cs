/*
 * Builds the option lists a settings screen binds to for the alarm panel's clock, general,
 * tamper-sound and service settings. Every starting value is read from the shared System.Instance
 * configuration, and each SingleSetting holds a callback that writes user edits straight back to
 * it. The singleton is created on first use, and its constructor calls Load, which throws away the
 * four lists, creates fresh ones, then raises LoadedEvent. Some callbacks link settings together:
 * turning on standard compatibility asks for confirmation and then runs GradeCompatibility, which
 * rewrites configuration across lines, partitions and keypads before reloading their models, and
 * turning it off reloads those models too. Helper methods convert between stored enum or
 * hour/minute values and combo box indices, and two private ICommand classes back the
 * compatibility action and the service-reset button.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Windows;
using AlarmConfiguration.KeyPads;
using AlarmConfiguration.Lines;
using AlarmConfiguration.Partitions;
using AlarmConfiguration.Resources;
using AlarmConfiguration.Structs;

namespace AlarmConfiguration.SystemSettings
{
    using System = AlarmConfiguration.SystemLoaded.System;

    /// <summary>
    /// Stores no configuration values of its own. Displayed values are copied from System.Instance
    /// each time Load runs, and change callbacks write to System.Instance, so the lists reflect
    /// outside changes only after Load is called again.
    /// </summary>
    public class SystemSettingsModel
    {
        /// <summary>
        /// Backing field for the lazily created singleton; it is assigned on the first Instance
        /// access and never cleared, so every later Load runs on the same object.
        /// </summary>
        private static SystemSettingsModel _instance;
        /// <summary>
        /// Raised at the end of every Load. The first Load runs inside the private constructor,
        /// before anyone can hold a reference, so only later reloads reach subscribers.
        /// </summary>
        public event EventHandler LoadedEvent;

        /// <summary>
        /// The four titles are read from Translations once, when the object is constructed; Load
        /// rebuilds the lists next to them but never reassigns the titles.
        /// </summary>
        public string NumericTitle { get; set; } = Translations.SystemClock;
        /// <summary>
        /// Replaced by a new list on every Load, so anyone holding the old reference keeps the
        /// previous SingleSetting objects; the same is true of the other three lists.
        /// </summary>
        public IList<SingleSetting> NumericSettings { get; set; }

        public string GeneralSettingsTitle { get; set; } = Translations.SystemGeneral;
        public IList<SingleSetting> GeneralSettings { get; set; }

        public string SoundSettingsTitle { get; set; } = Translations.SystemSounds;
        public IList<SingleSetting> SoundSettings { get; set; }

        public string ServiceSettingsTitle { get; set; } = Translations.SystemServiceSettings;
        public IList<SingleSetting> ServiceSettings { get; set; }


        /// <summary>
        /// On first access the constructor runs Load before the reference is returned, so callers
        /// always receive a model whose lists are filled.
        /// </summary>
        public static SystemSettingsModel Instance
        {
            get
            {
                if (_instance == null)
                {
                    _instance = new SystemSettingsModel();
                }

                return _instance;
            }
        }

        /// <summary>
        /// Private, so Instance is the only way to obtain the model.
        /// </summary>
        private SystemSettingsModel()
        {
            Load();
        }

        /// <summary>
        /// Rebuilds the clock, general, sound and service lists in that order from the current
        /// System.Instance data, then raises LoadedEvent. Several callbacks created here call Load
        /// again, on this model and on the lines, partitions and keypad models, after changing data
        /// that other settings are built from.
        /// </summary>
        public void Load()
        {
            NumericSettings = new List<SingleSetting>();

            // Each numeric setting copies its current value from SystemTimers, and ValueChanged
            // casts the new value back to the stored width. The declared ranges fit those widths;
            // for example, the 0 to 240 range of the AC fail delay fits a ushort.
            NumericSettings.Add(new SingleSetting() { Title = Translations.SystemClockBellCutOffTime, Value = System.Instance.SystemTimers.BellTime, Minimum = 0, Maximum = 120, ToolTip = Translations.ToolTipSystemClockBellCutOffTime, NumericSettingsVisible = true, ValueChanged = (v) => System.Instance.SystemTimers.BellTime = (ushort)v });
            NumericSettings.Add(new SingleSetting() { Title = Translations.SystemClockACFailTXDelay, Value = System.Instance.SystemTimers.AcLostDelay, Minimum = 0, Maximum = 240, ToolTip = Translations.ToolTipSystemClockACFailTxDelay, NumericSettingsVisible = true, ValueChanged = (v) => System.Instance.SystemTimers.AcLostDelay = (ushort)v });
            // The settle delay is stored as a byte, and its maximum of 255 is the largest byte
            // value, so every value in range survives the cast.
            NumericSettings.Add(new SingleSetting() { Title = Translations.SystemClockSettleDelayTimer, Value = System.Instance.SystemTimers.LineStabilizationTime, Minimum = 0, Maximum = 255, ToolTip = Translations.ToolTipSystemClockSettleDelayTimer, NumericSettingsVisible = true, ValueChanged = (v) => System.Instance.SystemTimers.LineStabilizationTime = (byte)v });
            NumericSettings.Add(new SingleSetting() { Title = Translations.SystemClockInteligenceZoneVerificationTimer, Value = System.Instance.SystemTimers.IntelligentTimer, Minimum = 0, Maximum = 300, ToolTip = Translations.ToolTipSystemClockIntelligentVerificationTimer, NumericSettingsVisible = true, ValueChanged = (v) => System.Instance.SystemTimers.IntelligentTimer = (ushort)v });
            NumericSettings.Add(new SingleSetting() { Title = Translations.SystemClockSequenceVerificationTimer, Value = System.Instance.SystemTimers.SequenceDetectionTime, Minimum = 0, Maximum = 300, ToolTip = Translations.ToolTipSystemClockSequenceVerificationTimer, NumericSettingsVisible = true, ValueChanged = (v) => System.Instance.SystemTimers.SequenceDetectionTime = (ushort)v });

            // The 37 items here line up by position with the 37 cases of CalculateTimeZone and the
            // 37 checks of CalculateTimeZoneComboBoxIndex. Inserting or removing an entry means
            // renumbering both methods. Example: picking the item at index 22 calls
            // CalculateTimeZone(22), which stores hours 5 and minutes 30.
            NumericSettings.Add(new SingleSetting()
            {
                Title = Translations.SystemClockTimeZone,
                ToolTip = Translations.ToolTipSystemClockTimeZone,
                ComboBoxVisible = true,
                ComboBoxIndex = CalculateTimeZoneComboBoxIndex(),
                ComboBoxItems = new List<String>()
                {
                    Translations.TimeZone_Minus_12_00,
                    Translations.TimeZone_Minus_11_00,
                    Translations.TimeZone_Minus_10_00,
                    Translations.TimeZone_Minus_09_30,
                    Translations.TimeZone_Minus_09_00,
                    Translations.TimeZone_Minus_08_00,
                    Translations.TimeZone_Minus_07_00,
                    Translations.TimeZone_Minus_06_00,
                    Translations.TimeZone_Minus_05_00,
                    Translations.TimeZone_Minus_04_00,
                    Translations.TimeZone_Minus_03_30,
                    Translations.TimeZone_Minus_03_00,
                    Translations.TimeZone_Minus_02_00,
                    Translations.TimeZone_Minus_01_00,
                    Translations.TimeZone_Plus_00_00,
                    Translations.TimeZone_Plus_01_00,
                    Translations.TimeZone_Plus_02_00,
                    Translations.TimeZone_Plus_03_00,
                    Translations.TimeZone_Plus_03_30,
                    Translations.TimeZone_Plus_04_00,
                    Translations.TimeZone_Plus_04_30,
                    Translations.TimeZone_Plus_05_00,
                    Translations.TimeZone_Plus_05_30,
                    Translations.TimeZone_Plus_05_45,
                    Translations.TimeZone_Plus_06_00,
                    Translations.TimeZone_Plus_06_30,
                    Translations.TimeZone_Plus_07_00,
                    Translations.TimeZone_Plus_08_45,
                    Translations.TimeZone_Plus_09_00,
                    Translations.TimeZone_Plus_09_30,
                    Translations.TimeZone_Plus_10_00,
                    Translations.TimeZone_Plus_10_30,
                    Translations.TimeZone_Plus_11_00,
                    Translations.TimeZone_Plus_12_00,
                    Translations.TimeZone_Plus_12_45,
                    Translations.TimeZone_Plus_13_00,
                    Translations.TimeZone_Plus_14_00,
                },
                ComboBoxIndexChanged = CalculateTimeZone
            });

            // SummerTime is held as a byte: any nonzero value shows as checked, and toggling
            // writes exactly 1 or 0.
            NumericSettings.Add(new SingleSetting()
            {
                Title = Translations.SystemClockSummertime,
                CheckBoxVisible = true,
                CheckBoxSet = (System.Instance.SystemTimers.SummerTime != 0),
                ToolTip = Translations.ToolTipSystemClockClockSummertimer,
                CheckBoxSetChanged = (v) => System.Instance.SystemTimers.SummerTime = v ? (byte)1 : (byte)0
            });

            // Input is limited to 47 characters, and each change writes the text straight to
            // NtpServer.
            NumericSettings.Add(new SingleSetting() { Title = Translations.SystemClockNTPServer, TextBoxVisible = true, TextBoxLength = 47, TextBoxText = System.Instance.SystemTimers.NtpServer, ToolTip = Translations.ToolTipSystemClockNTPServer, TextBoxTextChanged = (v) => System.Instance.SystemTimers.NtpServer = v });


            // quickArm, faultsArmEnable and factoryResetUsers are created as variables before the
            // settings that control them, so those handlers can capture them and change their
            // IsEnabled. Their position in the list comes from the Add calls, not from where they
            // are created.
            GeneralSettings = new List<SingleSetting>();


            // Both arm options start disabled while StandardCompatibility is on. This matches
            // GradeCompatibility, which forces both values to false.
            var quickArm = new SingleSetting() { Title = Translations.SystemGeneralQuickArmEnabled, ToolTip = Translations.ToolTipSystemGeneralQuickArmEnabled, CheckBoxVisible = true, CheckBoxSet = System.Instance.SystemGeneral.FastArm, ShowTitle = false, CheckBoxSetChanged = s => System.Instance.SystemGeneral.FastArm = s, IsEnabled = !System.Instance.SystemGeneral.StandardCompatibility};
            var faultsArmEnable = new SingleSetting() { Title = Translations.SystemGeneralFaultArmEnable, ToolTip = Translations.ToolTipSystemGeneralFaultArmEnable, CheckBoxVisible = true, CheckBoxSet = System.Instance.SystemGeneral.AllowArmDuringFault, ShowTitle = false, CheckBoxSetChanged = s => System.Instance.SystemGeneral.AllowArmDuringFault = s, IsEnabled = !System.Instance.SystemGeneral.StandardCompatibility};
            // Unlike its neighbours it keeps ShowTitle at its default and is drawn bold. Its
            // handler is assigned in a separate statement because the lambda refers to the
            // compatibility variable itself.
            var compatibility = new SingleSetting() { Title = Translations.SystemGeneralCompatibilityWithNorm.ToUpper(), ToolTip = Translations.ToolTipSystemGeneralCompatibilityWithNorm, CheckBoxVisible = true, CheckBoxFontWeight = FontWeights.Bold,CheckBoxSet = System.Instance.SystemGeneral.StandardCompatibility };
            compatibility.CheckBoxSetChanged = s =>
            {
                // The two guards stop the handler when the new state s already matches
                // StandardCompatibility. If assigning CheckBoxSet calls back into this handler, as
                // the refusal branch below does, the second guard returns at once because the flag
                // is still false.
                if (s && System.Instance.SystemGeneral.StandardCompatibility)
                    return;
                if (!s && !System.Instance.SystemGeneral.StandardCompatibility)
                    return;

                // Turning compatibility on needs the user's confirmation; turning it off does not.
                if (s)
                {
                    // The new thread only hands the work to the UI dispatcher, so this handler
                    // returns before the user answers, and StandardCompatibility stays false until
                    // Yes is clicked.
                    new Thread(() =>
                    {
                        // MessageBox has to run on the UI thread, hence Dispatcher.Invoke. The
                        // background thread waits here until the dialog is closed and the block
                        // has finished.
                        Application.Current.Dispatcher.Invoke(() =>
                        {
                            if (MessageBox.Show(Translations.SystemGeneralCompatibilityWithNormMessageBoxText,
                                    Translations.SystemGeneralCompatibilityWithNormMessageBoxTitle,
                                    MessageBoxButton.YesNo) ==
                                MessageBoxResult.Yes)
                            {
                                // The flag is set before GradeCompatibility runs so that the
                                // reloads it triggers build the lists in compatibility mode, for
                                // example with quickArm disabled and the zone response maximum at
                                // 400.
                                System.Instance.SystemGeneral.StandardCompatibility = true;
                                // The command ignores its parameter, so null is passed.
                                new GradeCompatibility().Execute(null);
                            }
                            else
                            {
                                // On No, the checkbox is set back to unchecked to match the
                                // unchanged flag.
                                compatibility.CheckBoxSet = false;
                            }
                        });
                    }).Start();
                }
                else
                {
                    // Leaving compatibility only clears the flag. Values GradeCompatibility forced
                    // earlier, such as the capped entry times, are not restored.
                    System.Instance.SystemGeneral.StandardCompatibility = false;

                    // These captured objects belong to the lists built by the Load call that
                    // created this handler.
                    quickArm.IsEnabled = true;
                    faultsArmEnable.IsEnabled = true;

                    // Every model is reloaded so that lists depending on the flag, such as the
                    // zone response maximum and the enabled state of the arm options, are rebuilt
                    // from the cleared value.
                    SystemSettingsModel.Instance.Load();
                    SystemSettingsModel.Instance.Load();
                    LinesSettingsModel.Instance.Load();
                    PartitionsSettingsModel.Instance.Load();
                    KeyPadOptionsModel.Instance.Load();
                }
            };
            // The order of these Add calls sets the order of GeneralSettings: compatibility first,
            // then quickArm.
            GeneralSettings.Add(compatibility);
            GeneralSettings.Add(quickArm);
            GeneralSettings.Add(new SingleSetting() { Title = Translations.SystemGeneralBypassEnabled, ToolTip = Translations.ToolTipSystemGeneralBypassEnabled, CheckBoxVisible = true, CheckBoxSet = System.Instance.SystemGeneral.AllowLineBlocking, ShowTitle = false, CheckBoxSetChanged = s => System.Instance.SystemGeneral.AllowLineBlocking = s });
            GeneralSettings.Add(new SingleSetting() { Title = Translations.SystemGeneralBadCodesTx, ToolTip = Translations.ToolTipSystemGeneralBadCodesTx, CheckBoxVisible = true, CheckBoxSet = System.Instance.SystemGeneral.SendErrorCode, ShowTitle = false, CheckBoxSetChanged = s => System.Instance.SystemGeneral.SendErrorCode = s });
            GeneralSettings.Add(new SingleSetting() { Title = Translations.SystemGeneralBadCodesKeypadLockout, ToolTip = Translations.ToolTipSystemGeneralBadCodesKeypadLockout, CheckBoxVisible = true, CheckBoxSet = System.Instance.SystemGeneral.ErrorCodeBlockKeyPad, ShowTitle = false, CheckBoxSetChanged = s => System.Instance.SystemGeneral.ErrorCodeBlockKeyPad = s });
            GeneralSettings.Add(new SingleSetting() { Title = Translations.SystemGeneralSquawkOnArmingDisarming, ToolTip = Translations.ToolTipSystemGeneralSquawakOnArmingDisarming, CheckBoxVisible = true, CheckBoxSet = System.Instance.SystemGeneral.BlinkOnArm, ShowTitle = false, CheckBoxSetChanged = s => System.Instance.SystemGeneral.BlinkOnArm = s });
            GeneralSettings.Add(new SingleSetting() { Title = Translations.SystemGeneralAudibleHoldUpEnable, ToolTip = Translations.ToolTipSystemGeneralAudiableHoldUpEnable, CheckBoxVisible = true, CheckBoxSet = System.Instance.SystemGeneral.LoudHoldUpAlarm, ShowTitle = false, CheckBoxSetChanged = s => System.Instance.SystemGeneral.LoudHoldUpAlarm = s });
            GeneralSettings.Add(new SingleSetting() { Title = Translations.SystemGeneralSilentNightarm, ToolTip = Translations.ToolTipSystemGeneralSilentNightarm, CheckBoxVisible = true, CheckBoxSet = System.Instance.SystemGeneral.SilentArmingInNightMode, ShowTitle = false, CheckBoxSetChanged = s => System.Instance.SystemGeneral.SilentArmingInNightMode = s });

            // Disabled while BlockDefaultSettings is on. The lockout handler below keeps IsEnabled
            // the inverse of that flag whenever it changes.
            var factoryResetUsers = new SingleSetting() { Title = Translations.SystemGeneralFactoryResetDeleteUsers, ToolTip = Translations.ToolTipSystemGeneralFactoryResetDeleteUsers, CheckBoxVisible = true, CheckBoxSet = System.Instance.SystemGeneral.DefaultSettingsRemoveUsers, ShowTitle = false, CheckBoxSetChanged = s => System.Instance.SystemGeneral.DefaultSettingsRemoveUsers = s, IsEnabled = !System.Instance.SystemGeneral.BlockDefaultSettings };
            GeneralSettings.Add(new SingleSetting() { Title = Translations.SystemGeneralFactoryResetLockout, ToolTip = Translations.ToolTipSystemGeneralFactoryResetLockout, CheckBoxVisible = true, CheckBoxSet = System.Instance.SystemGeneral.BlockDefaultSettings, ShowTitle = false, CheckBoxSetChanged = s =>
            {
                System.Instance.SystemGeneral.BlockDefaultSettings = s;
                // Only the enabled state of the captured factoryResetUsers object changes; its
                // stored DefaultSettingsRemoveUsers value is left as it was.
                factoryResetUsers.IsEnabled = !s;


            } });

            GeneralSettings.Add(factoryResetUsers);

            GeneralSettings.Add(faultsArmEnable);

            // The combo index is the numeric value of the Resistor enum, and the chosen index is
            // cast straight back to that enum, so the eleven labels must stay in the enum's
            // numeric order.
            GeneralSettings.Add(new SingleSetting() { Title = Translations.SystemGeneralEOLResitorsValue, ToolTip = Translations.ToolTipSystemGeneralEOLResistorValue, ComboBoxVisible = true, ComboBoxIndex = (byte)System.Instance.SystemGeneral.EOLResistor, 
                ComboBoxItems = new List<String>() { "1k0", "1k1", "2k2", "2k7", "3k3", "3k74", "4k7", "5k6", "6k8", "6k98", "10k0" }, 
                ComboBoxIndexChanged = i => System.Instance.SystemGeneral.EOLResistor = (Data.SystemGeneral.Resistor)(byte)i });

            // Uses the same index-to-enum mapping and the same label list as the EOL combo above,
            // applied to DEOLResistor.
            GeneralSettings.Add(new SingleSetting() { Title = Translations.SystemGeneralDEOLResistorsValue, ToolTip = Translations.ToolTipSystemGeneralDEOLResistorValue, ComboBoxVisible = true, ComboBoxIndex = (byte)System.Instance.SystemGeneral.DEOLResistor, ComboBoxItems = new List<String>() { "1k0", "1k1", "2k2", "2k7", "3k3", "3k74", "4k7", "5k6", "6k8", "6k98", "10k0" }, ComboBoxIndexChanged = i => System.Instance.SystemGeneral.DEOLResistor = (Data.SystemGeneral.Resistor)(byte)i });

            // The upper bound depends on the compatibility flag: 600 normally and 400 in
            // compatibility mode, the same 400 GradeCompatibility caps LineReactionUserTime to.
            // The minimum of 1 rules out zero.
            GeneralSettings.Add(new SingleSetting() { Title = Translations.SystemGeneralCustomTimeResponseForZone, ToolTip = Translations.ToolTipSystemGeneralCustomTimeResposneForZone, NumericSettingsVisible = true, Value = System.Instance.SystemGeneral.LineReactionUserTime, Minimum = 1, Maximum = !System.Instance.SystemGeneral.StandardCompatibility ? 600 : 400, ValueChanged = v => System.Instance.SystemGeneral.LineReactionUserTime = (ushort)v });
            // Unlike the resistor combos, the index goes through two helper methods instead of
            // using the BatteryCharging value directly as an index.
            GeneralSettings.Add(new SingleSetting() { Title = Translations.SystemGeneralBatteryCharging, ToolTip = Translations.ToolTipSystemGeneralBatteryCharging, ComboBoxVisible = true, ComboBoxIndex = GetBatteryChargingComboBoxIndex(), ComboBoxItems = new List<String>() {"0.36A", "0.7A", "1.6A" }, ComboBoxIndexChanged = i => SetBatteryChargingValueFromIndex(i) });

            SoundSettings = new List<SingleSetting>();
            // The combo index is the SabotageSound numeric value, so the six labels must follow
            // that enum's order.
            var audibleTamperType = new SingleSetting() { Title = Translations.SystemSoundsAudibleTamperType, ToolTip = Translations.ToolTipSystemSoundsAudiableTamperType, ComboBoxVisible = true, ComboBoxIndex = (byte)System.Instance.SystemSound.SabSound, ComboBoxItems = new List<String>() { Translations.SystemSoundTamperSilent, Translations.SystemSoundTamperBell, Translations.SystemSoundTamperBuzzer, Translations.SystemSoundTamperBellAndBuzzer, Translations.SystemSoundTamperBellArmBuzzerDisarm, Translations.SystemSoundTamperBellArmSilentDisarm } };
            audibleTamperType.ComboBoxIndexChanged = (i) =>
            {
                var sound = (Data.SystemSound.SabotageSound)(byte)i;
                System.Instance.SystemSound.SabSound = sound;
                // The choice is stored first and corrected afterwards when compatibility mode is
                // on. Only BellArmBuzzerUnarmed and BellArmSilentUnarmed are allowed then, and any
                // other pick is replaced by BellArmBuzzerUnarmed.
                if (System.Instance.SystemGeneral.StandardCompatibility)
                {
                    if (sound != Data.SystemSound.SabotageSound.BellArmBuzzerUnarmed &&
                        sound != Data.SystemSound.SabotageSound.BellArmSilentUnarmed)
                    {
                        System.Instance.SystemSound.SabSound = Data.SystemSound.SabotageSound.BellArmBuzzerUnarmed;
                        // Rebuilding the lists makes the combo show the corrected value instead of
                        // the rejected one; the whole model is rebuilt and LoadedEvent fires.
                        Instance.Load();
                    }

                }
            };
            SoundSettings.Add(audibleTamperType);

            ServiceSettings = new List<SingleSetting>();
            
            // Maps the stored Interval to combo indices 0 to 3; a value the switch does not list
            // leaves 0, the Disabled item.
            int intervalIndex = 0;
            switch (System.Instance.ServiceSettings.Interval)
            {
                case Data.ServiceSettings.IntervalTime.Disable: intervalIndex = 0; break;
                case Data.ServiceSettings.IntervalTime.Months_6: intervalIndex = 1; break;
                case Data.ServiceSettings.IntervalTime.Months_12: intervalIndex = 2; break;
                case Data.ServiceSettings.IntervalTime.Months_24: intervalIndex = 3; break;
            }

            // The reverse mapping from index to IntervalTime is done by
            // Data.ServiceSettings.GetIntervalTimeFromIndex.
            ServiceSettings.Add(new SingleSetting() { Title = Translations.SystemServiceSettingsScheduledInterval, ToolTip = Translations.ToolTipSystemServiceSettingsScheduledInterval, ComboBoxVisible = true, ComboBoxIndex = intervalIndex, ComboBoxItems = new List<string>() { Translations.SystemServiceSettingsDisabled, Translations.SystemServiceSettings6Months, Translations.SystemServiceSettings12Months, Translations.SystemServiceSettings24Months }, ComboBoxIndexChanged = (i) => System.Instance.ServiceSettings.Interval = Data.ServiceSettings.GetIntervalTimeFromIndex(i) });
            // A button rather than a stored value: clicking it runs ServiceModeReset, which sends
            // a command to the panel and changes nothing in System.Instance.
            ServiceSettings.Add(new SingleSetting() { Title = Translations.SystemServiceSettingsResettingScheduled, ToolTip = Translations.ToolTipSystemServiceSettingsResettingScheduled, ButtonVisible = true, ButtonCommand = new ServiceModeReset() });

            // Raised only after all four lists are assigned, so handlers see complete lists. The
            // null-conditional call matters for the first Load, run from the constructor with no
            // subscribers.
            LoadedEvent?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// Inverse of GetBatteryChargingComboBoxIndex. Example: index 2 stores Load_1_60A.
        /// </summary>
        private void SetBatteryChargingValueFromIndex(int index)
        {
            switch (index)
            {
                case 0:
                    System.Instance.SystemGeneral.BatCharging = Data.SystemGeneral.BatteryCharging.Load_0_36A;
                    break;
                case 1:
                    System.Instance.SystemGeneral.BatCharging = Data.SystemGeneral.BatteryCharging.Load_0_70A;
                    break;
                case 2:
                    System.Instance.SystemGeneral.BatCharging = Data.SystemGeneral.BatteryCharging.Load_1_60A;
                    break;
                // An index outside 0 to 2 leaves BatCharging unchanged.
                default:
                    return;

            }
        }

        /// <summary>
        /// Maps BatCharging to a combo index: Load_0_36A is 0, Load_0_70A is 1 and Load_1_60A is 2.
        /// </summary>
        private int GetBatteryChargingComboBoxIndex()
        {
            switch (System.Instance.SystemGeneral.BatCharging)
            {
                case Data.SystemGeneral.BatteryCharging.Load_0_36A: return 0;
                case Data.SystemGeneral.BatteryCharging.Load_0_70A: return 1;
                case Data.SystemGeneral.BatteryCharging.Load_1_60A: return 2;
                // Any other stored value shows as index 1, the 0.7A item; the stored value stays
                // as it is until the user picks an item.
                default: return 1;
            }
        }

        /// <summary>
        /// Writes the hour and minute offset for the chosen time zone index. For half-hour zones
        /// west of UTC both parts are negative, so minus 3:30 is stored as hours -3 and minutes
        /// -30, while plus 3:30 is hours 3 and minutes 30.
        /// </summary>
        private void CalculateTimeZone(int i)
        {
            switch (i)
            {
                case 0:
                    System.Instance.SystemTimers.TimeZoneHours = -12;
                    System.Instance.SystemTimers.TimeZoneMinutes = 00;
                    break;
                case 1:
                    System.Instance.SystemTimers.TimeZoneHours = -11;
                    System.Instance.SystemTimers.TimeZoneMinutes = 00;
                    break;
                case 2:
                    System.Instance.SystemTimers.TimeZoneHours = -10;
                    System.Instance.SystemTimers.TimeZoneMinutes = 00;
                    break;
                case 3:
                    // -09 is the same integer as -9, which is the value
                    // CalculateTimeZoneComboBoxIndex checks for index 3.
                    System.Instance.SystemTimers.TimeZoneHours = -09;
                    System.Instance.SystemTimers.TimeZoneMinutes = -30;
                    break;
                case 4:
                    System.Instance.SystemTimers.TimeZoneHours = -9;
                    System.Instance.SystemTimers.TimeZoneMinutes = 00;
                    break;
                case 5:
                    System.Instance.SystemTimers.TimeZoneHours = -8;
                    System.Instance.SystemTimers.TimeZoneMinutes = 00;
                    break;
                case 6:
                    System.Instance.SystemTimers.TimeZoneHours = -7;
                    System.Instance.SystemTimers.TimeZoneMinutes = 00;
                    break;
                case 7:
                    System.Instance.SystemTimers.TimeZoneHours = -6;
                    System.Instance.SystemTimers.TimeZoneMinutes = 00;
                    break;
                case 8:
                    System.Instance.SystemTimers.TimeZoneHours = -5;
                    System.Instance.SystemTimers.TimeZoneMinutes = 00;
                    break;
                case 9:
                    System.Instance.SystemTimers.TimeZoneHours = -4;
                    System.Instance.SystemTimers.TimeZoneMinutes = 00;
                    break;
                case 10:
                    System.Instance.SystemTimers.TimeZoneHours = -3;
                    System.Instance.SystemTimers.TimeZoneMinutes = -30;
                    break;
                case 11:
                    System.Instance.SystemTimers.TimeZoneHours = -3;
                    System.Instance.SystemTimers.TimeZoneMinutes = 00;
                    break;
                case 12:
                    System.Instance.SystemTimers.TimeZoneHours = -2;
                    System.Instance.SystemTimers.TimeZoneMinutes = 00;
                    break;
                case 13:
                    System.Instance.SystemTimers.TimeZoneHours = -1;
                    System.Instance.SystemTimers.TimeZoneMinutes = 00;
                    break;
                case 14:
                    System.Instance.SystemTimers.TimeZoneHours = 0;
                    System.Instance.SystemTimers.TimeZoneMinutes = 00;
                    break;
                case 15:
                    System.Instance.SystemTimers.TimeZoneHours = 1;
                    System.Instance.SystemTimers.TimeZoneMinutes = 00;
                    break;
                case 16:
                    System.Instance.SystemTimers.TimeZoneHours = 2;
                    System.Instance.SystemTimers.TimeZoneMinutes = 00;
                    break;
                case 17:
                    System.Instance.SystemTimers.TimeZoneHours = 3;
                    System.Instance.SystemTimers.TimeZoneMinutes = 00;
                    break;
                case 18:
                    System.Instance.SystemTimers.TimeZoneHours = 3;
                    System.Instance.SystemTimers.TimeZoneMinutes = 30;
                    break;
                case 19:
                    System.Instance.SystemTimers.TimeZoneHours = 4;
                    System.Instance.SystemTimers.TimeZoneMinutes = 00;
                    break;
                case 20:
                    System.Instance.SystemTimers.TimeZoneHours = 4;
                    System.Instance.SystemTimers.TimeZoneMinutes = 30;
                    break;
                case 21:
                    System.Instance.SystemTimers.TimeZoneHours = 5;
                    System.Instance.SystemTimers.TimeZoneMinutes = 00;
                    break;
                case 22:
                    System.Instance.SystemTimers.TimeZoneHours = 5;
                    System.Instance.SystemTimers.TimeZoneMinutes = 30;
                    break;
                case 23:
                    System.Instance.SystemTimers.TimeZoneHours = 5;
                    System.Instance.SystemTimers.TimeZoneMinutes = 45;
                    break;
                case 24:
                    System.Instance.SystemTimers.TimeZoneHours = 6;
                    System.Instance.SystemTimers.TimeZoneMinutes = 00;
                    break;
                case 25:
                    System.Instance.SystemTimers.TimeZoneHours = 6;
                    System.Instance.SystemTimers.TimeZoneMinutes = 30;
                    break;
                case 26:
                    System.Instance.SystemTimers.TimeZoneHours = 7;
                    System.Instance.SystemTimers.TimeZoneMinutes = 00;
                    break;
                case 27:
                    System.Instance.SystemTimers.TimeZoneHours = 8;
                    System.Instance.SystemTimers.TimeZoneMinutes = 45;
                    break;
                case 28:
                    System.Instance.SystemTimers.TimeZoneHours = 9;
                    System.Instance.SystemTimers.TimeZoneMinutes = 00;
                    break;
                case 29:
                    System.Instance.SystemTimers.TimeZoneHours = 9;
                    System.Instance.SystemTimers.TimeZoneMinutes = 30;
                    break;
                case 30:
                    System.Instance.SystemTimers.TimeZoneHours = 10;
                    System.Instance.SystemTimers.TimeZoneMinutes = 00;
                    break;
                case 31:
                    System.Instance.SystemTimers.TimeZoneHours = 10;
                    System.Instance.SystemTimers.TimeZoneMinutes = 30;
                    break;
                case 32:
                    System.Instance.SystemTimers.TimeZoneHours = 11;
                    System.Instance.SystemTimers.TimeZoneMinutes = 00;
                    break;
                case 33:
                    System.Instance.SystemTimers.TimeZoneHours = 12;
                    System.Instance.SystemTimers.TimeZoneMinutes = 00;
                    break;
                case 34:
                    System.Instance.SystemTimers.TimeZoneHours = 12;
                    System.Instance.SystemTimers.TimeZoneMinutes = 45;
                    break;
                case 35:
                    System.Instance.SystemTimers.TimeZoneHours = 13;
                    System.Instance.SystemTimers.TimeZoneMinutes = 00;
                    break;
                case 36:
                    System.Instance.SystemTimers.TimeZoneHours = 14;
                    System.Instance.SystemTimers.TimeZoneMinutes = 00;
                    break;
                // An index outside 0 to 36 changes neither field.
                default:
                    return;
            }
        }

        /// <summary>
        /// This is the exact inverse of CalculateTimeZone. A stored hours/minutes pair that matches
        /// no entry in the list falls through to the final return, UTC.
        /// </summary>
        private int CalculateTimeZoneComboBoxIndex()
        {
            // Checks run in list order and the first match wins; each hours/minutes pair appears
            // only once, so the order does not affect the result.
            if (System.Instance.SystemTimers.TimeZoneHours == -12 && System.Instance.SystemTimers.TimeZoneMinutes == 0)
                return 0;
            if (System.Instance.SystemTimers.TimeZoneHours == -11 && System.Instance.SystemTimers.TimeZoneMinutes == 0)
                return 1;
            if (System.Instance.SystemTimers.TimeZoneHours == -10 && System.Instance.SystemTimers.TimeZoneMinutes == 0)
                return 2;
            if (System.Instance.SystemTimers.TimeZoneHours == -9 && System.Instance.SystemTimers.TimeZoneMinutes == -30)
                return 3;
            if (System.Instance.SystemTimers.TimeZoneHours == -9 && System.Instance.SystemTimers.TimeZoneMinutes == 0)
                return 4;
            if (System.Instance.SystemTimers.TimeZoneHours == -8 && System.Instance.SystemTimers.TimeZoneMinutes == 0)
                return 5;
            if (System.Instance.SystemTimers.TimeZoneHours == -7 && System.Instance.SystemTimers.TimeZoneMinutes == 0)
                return 6;
            if (System.Instance.SystemTimers.TimeZoneHours == -6 && System.Instance.SystemTimers.TimeZoneMinutes == 0)
                return 7;
            if (System.Instance.SystemTimers.TimeZoneHours == -5 && System.Instance.SystemTimers.TimeZoneMinutes == 0)
                return 8;
            if (System.Instance.SystemTimers.TimeZoneHours == -4 && System.Instance.SystemTimers.TimeZoneMinutes == 0)
                return 9;
            if (System.Instance.SystemTimers.TimeZoneHours == -3 && System.Instance.SystemTimers.TimeZoneMinutes == -30)
                return 10;
            if (System.Instance.SystemTimers.TimeZoneHours == -3 && System.Instance.SystemTimers.TimeZoneMinutes == 0)
                return 11;
            if (System.Instance.SystemTimers.TimeZoneHours == -2 && System.Instance.SystemTimers.TimeZoneMinutes == 0)
                return 12;
            if (System.Instance.SystemTimers.TimeZoneHours == -1 && System.Instance.SystemTimers.TimeZoneMinutes == 0)
                return 13;
            if (System.Instance.SystemTimers.TimeZoneHours == 0 && System.Instance.SystemTimers.TimeZoneMinutes == 0)
                return 14;
            if (System.Instance.SystemTimers.TimeZoneHours == 1 && System.Instance.SystemTimers.TimeZoneMinutes == 0)
                return 15;
            if (System.Instance.SystemTimers.TimeZoneHours == 2 && System.Instance.SystemTimers.TimeZoneMinutes == 0)
                return 16;
            if (System.Instance.SystemTimers.TimeZoneHours == 3 && System.Instance.SystemTimers.TimeZoneMinutes == 0)
                return 17;
            if (System.Instance.SystemTimers.TimeZoneHours == 3 && System.Instance.SystemTimers.TimeZoneMinutes == 30)
                return 18;
            if (System.Instance.SystemTimers.TimeZoneHours == 4 && System.Instance.SystemTimers.TimeZoneMinutes == 0)
                return 19;
            if (System.Instance.SystemTimers.TimeZoneHours == 4 && System.Instance.SystemTimers.TimeZoneMinutes == 30)
                return 20;
            if (System.Instance.SystemTimers.TimeZoneHours == 5 && System.Instance.SystemTimers.TimeZoneMinutes == 0)
                return 21;
            if (System.Instance.SystemTimers.TimeZoneHours == 5 && System.Instance.SystemTimers.TimeZoneMinutes == 30)
                return 22;
            if (System.Instance.SystemTimers.TimeZoneHours == 5 && System.Instance.SystemTimers.TimeZoneMinutes == 45)
                return 23;
            if (System.Instance.SystemTimers.TimeZoneHours == 6 && System.Instance.SystemTimers.TimeZoneMinutes == 0)
                return 24;
            if (System.Instance.SystemTimers.TimeZoneHours == 6 && System.Instance.SystemTimers.TimeZoneMinutes == 30)
                return 25;
            if (System.Instance.SystemTimers.TimeZoneHours == 7 && System.Instance.SystemTimers.TimeZoneMinutes == 0)
                return 26;
            if (System.Instance.SystemTimers.TimeZoneHours == 8 && System.Instance.SystemTimers.TimeZoneMinutes == 45)
                return 27;
            if (System.Instance.SystemTimers.TimeZoneHours == 9 && System.Instance.SystemTimers.TimeZoneMinutes == 0)
                return 28;
            if (System.Instance.SystemTimers.TimeZoneHours == 9 && System.Instance.SystemTimers.TimeZoneMinutes == 30)
                return 29;
            if (System.Instance.SystemTimers.TimeZoneHours == 10 && System.Instance.SystemTimers.TimeZoneMinutes == 0)
                return 30;
            if (System.Instance.SystemTimers.TimeZoneHours == 10 && System.Instance.SystemTimers.TimeZoneMinutes == 30)
                return 31;
            if (System.Instance.SystemTimers.TimeZoneHours == 11 && System.Instance.SystemTimers.TimeZoneMinutes == 0)
                return 32;
            if (System.Instance.SystemTimers.TimeZoneHours == 12 && System.Instance.SystemTimers.TimeZoneMinutes == 0)
                return 33;
            if (System.Instance.SystemTimers.TimeZoneHours == 12 && System.Instance.SystemTimers.TimeZoneMinutes == 45)
                return 34;
            if (System.Instance.SystemTimers.TimeZoneHours == 13 && System.Instance.SystemTimers.TimeZoneMinutes == 0)
                return 35;
            if (System.Instance.SystemTimers.TimeZoneHours == 14 && System.Instance.SystemTimers.TimeZoneMinutes == 0)
                return 36;
            return 14;
        }

        /// <summary>
        /// Backs the service reset button. The global:: prefix is needed because the alias at the
        /// top of the namespace makes System refer to the configuration class, not the framework
        /// namespace.
        /// </summary>
        private class ServiceModeReset : global::System.Windows.Input.ICommand
        {
            public event EventHandler CanExecuteChanged;

            /// <summary>
            /// Always executable. CanExecuteChanged is declared because ICommand requires it, and
            /// it is never raised.
            /// </summary>
            public bool CanExecute(object parameter)
            {
                return true;
            }

            public void Execute(object parameter)
            {
                // Sends the service mode reset command with an empty payload through the UART
                // communication singleton; the parameter is not used.
                UartCommunication.Communication.Instance.SendCommand(Commands.COMMAND_SERVICE_MODE_RESET, new Byte[0]);
            }
        }
        /// <summary>
        /// Runs when the user confirms standard compatibility. It holds no state, works directly on
        /// System.Instance and is created anew for each run.
        /// </summary>
        private class GradeCompatibility : global::System.Windows.Input.ICommand
        {
            public event EventHandler CanExecuteChanged;

            public bool CanExecute(object parameter)
            {
                return true;
            }

            /// <summary>
            /// Brings the whole configuration into line with compatibility mode and then reloads
            /// the models. The data changes come first so that the reloads read the new values.
            /// </summary>
            public void Execute(object parameter)
            {
                // These are the two options whose checkboxes Load disables while the compatibility
                // flag is on.
                System.Instance.SystemGeneral.FastArm = false;
                System.Instance.SystemGeneral.AllowArmDuringFault = false;
                // BellArmSilentUnarmed is one of the two sounds the tamper-sound handler accepts
                // in compatibility mode, so this value already passes that handler's check.
                System.Instance.SystemSound.SabSound = Data.SystemSound.SabotageSound.BellArmSilentUnarmed;

                // Caps the value at the 400 maximum that Load uses in compatibility mode; for
                // example, 550 becomes 400 and 300 is kept.
                if (System.Instance.SystemGeneral.LineReactionUserTime > 400)
                    System.Instance.SystemGeneral.LineReactionUserTime = 400;

                // Every keypad is set to show the entry time and hide the partition state.
                foreach (var item in System.Instance.KeyPadOptions)
                {
                    item.ShowEntryTime = true;
                    item.ShowPartitionState = false;
                }
                // Both entry times of each partition are capped at 45; for example, 60 becomes 45
                // and 30 is kept.
                foreach (var par in System.Instance.PartitionsSettings)
                {
                    if (par.EnterTime1 > 45)
                        par.EnterTime1 = 45;

                    if (par.EnterTime2 > 45)
                        par.EnterTime2 = 45;
                }
                // Clears ErrorTriggerEnabled on every line.
                foreach (var line in System.Instance.LinesSettings)
                {
                    line.ErrorTriggerEnabled = false;
                }

                // Instance here is the outer SystemSettingsModel singleton. The lines, partitions
                // and keypad models are reloaded as well so their lists show the values changed
                // above.
                Instance.Load();
                LinesSettingsModel.Instance.Load();
                PartitionsSettingsModel.Instance.Load();
                KeyPadOptionsModel.Instance.Load();
            }
        }
    }
}
