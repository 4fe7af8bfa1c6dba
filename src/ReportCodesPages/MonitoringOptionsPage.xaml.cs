using AlarmConfiguration.Resources;
using AlarmConfiguration.SystemSettings;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace AlarmConfiguration.ReportCodesPages
{
    /// <summary>
    /// Interaction logic for MonitoringOptionsPage.xaml
    /// </summary>
    public partial class MonitoringOptionsPage : Page
    {
        public MonitoringOptionsPage()
        {
            InitializeComponent();
            DataContext = MonitoringOptionsModel.Instance;
            // The model is one instance shared by every page. Any Load on it, including the one
            // from DefaultCodes, reaches the shown page through this event.
            MonitoringOptionsModel.Instance.Loaded += MonitoringOptionsModel_Loaded;
            // Listens only while shown, so the singleton holds no page that was left; shown again,
            // the page rebinds to any load it missed.
            this.Loaded += (s, e) => { MonitoringOptionsModel.Instance.Loaded -= MonitoringOptionsModel_Loaded; MonitoringOptionsModel.Instance.Loaded += MonitoringOptionsModel_Loaded; MonitoringOptionsModel_Loaded(s, e); };
            this.Unloaded += (s, e) => MonitoringOptionsModel.Instance.Loaded -= MonitoringOptionsModel_Loaded;
        }

        private void MonitoringOptionsModel_Loaded(object sender, EventArgs e)
        {
            // Loaded is raised on whatever thread called Load, so the rebind goes through the
            // dispatcher helper.
            ThreadControl.ThreadControl.Instance.DispatchIfNecessary(delegate {
                // Assigning the same instance again would not refresh the bindings, since the
                // model raises no change notifications. Clearing first makes WPF rebind to the
                // newly built MonitoringOptions list.
                this.DataContext = null;
                this.DataContext = MonitoringOptionsModel.Instance;
            });
        }
    }

    /// <summary>
    /// Process-wide single instance. The first access builds its list from
    /// SystemLoaded.System.Instance, so that must already be loaded.
    /// </summary>
    public class MonitoringOptionsModel
    {
        private static MonitoringOptionsModel _instance;
        public event EventHandler Loaded;
        public IList<SingleSetting> MonitoringOptions { get; set; }
        public string MonitoringOptionsTitle { get; set; } = Translations.CommunicationOptions;

        private MonitoringOptionsModel()
        {
            // Runs before anyone can subscribe, so this first Loaded reaches no handler.
            Load();
        }

        public static MonitoringOptionsModel Instance
        {
            get
            {
                if (_instance == null)
                {
                    _instance = new MonitoringOptionsModel();
                }
                return _instance;
            }
        }

        /// <summary>
        /// Command behind the load-defaults button. It overwrites every zone, alarm, keypad,
        /// expander, warning and arm/disarm report code, then reloads each page model so its list
        /// shows the new values.
        /// </summary>
        public class DefaultCodes : System.Windows.Input.ICommand
        {
            /// <summary>
            /// Indexed by a line's TypeO cast to byte, so entry order must follow that numbering.
            /// Example: TypeO 6 gives alarm code "110" here and fault code "373" from errorCodes.
            /// </summary>
            public static readonly string[] alarmCodes = new string[]
                {
                    "134",//Intruder 	134 Any zone type in alarm condition
					"134",//Perimeter 	134 Any zone type in alarm condition
					"132",//Delay 		132 Any zone type in alarm condition
					"130",//24H 			130 Any 24Hr zone type in alarm condition
					"000",//Bypass-tamper 000 SIA code will not be used
					"130",//Emergency-Panic 130 Assigned to the 24Hr zone type
					"110",//Fire 		110 Assigned to the Fire zone type, Fire loop
					"133",//Fire Silent 	133 Assigned to the fire zone type, Fire loop
					"151",//Gas 		151 Assigned to the Gas zone type
					"162",//Supervisory Burg 	162
					"150",//technical alarm 	150 All other zone types
					"154",//Water 		154 Assigned to the Water zone type
					"137",//Confirm Intruder 	137
					"150",//Arming 		150 All other zone types
					"150",//Disarming 		150 Any system or zone types
					"000",//One Button Arm 	409 Arm must not be used
                    "409",//Arm method 	409 Arming proceedure is concluded
					"409",//Instant Arm method 	409 Arming Proceedure is concluded instantly
					"409",//210-Disarm method 	409 Disarming proceedure is concluded
					"409",//211-Quick arm method 	409 Arming proceedure is concluded
					"120",//220-Panic 	120 Panic Assigned to panic alarm
					"122"
                };//Duress 		122 Duress  Assigned to panic alarm
            /// <summary>
            /// Indexed with the same TypeO as alarmCodes and must keep the same length (22
            /// entries), because only alarmCodes.Length is checked before indexing here.
            /// </summary>
            public static readonly string[] errorCodes = new string[]
            {
                 "380",//Intruder zone type in fault condition
					"380",//Perimeter zone type in fault condition
					"380",//Delay zone type in fault condition
					"380",//24 H zone type in fault condition
					"000",//Bypass-tamper Not used
					"380",//Panic alarm zone type in fault condition
					"373",//Fire alarm zone type in fault condition
					"380",//Fire silent zone type in fault condition
					"380",//Gas zone type in fault condition
					"380",//Supervisory Burg zone type in fault condition
					"380",//technical zone type in fault condition
					"380",//Water zone type in fault condition
					"380",//Confirm Intruder zone type in fault condition
					"380",//Arming zone type in fault condition. 
					"380",//Disarming zone type in fault condition
					"380",//One Button Arm zone type in fault condition
                    "380",//Arm method  Fault arming proceedure is concluded 
					"380",//Instant Arm method Fault instant arming proceedure is concluded 
					"380",//210-Disarm method Fault disarming proceedure is concluded 
					"380", //211-Quick arm method Fault arming proceedure is concluded 
					"380",//220-Panic zone type in fault condition
					"380"
            };//Duress zone type in fault condition
            /// <summary>
            /// Never raised, because CanExecute is fixed at true.
            /// </summary>
            public event EventHandler CanExecuteChanged;

            public bool CanExecute(object parameter)
            {
                return true;
            }

            public void Execute(object parameter)
            {
                int i = 0;
                // Zone i takes its type from line setting i. At most 80 zones are reset, fewer
                // when either list is shorter, and zones past that keep their codes.
                for (i = 0; i < 80; i++)
                {
                    if (i >= SystemLoaded.System.Instance.ZonesCodes.Count || i >= SystemLoaded.System.Instance.LinesSettings.Count)
                    {
                        break;
                    }
                    // Types past the end of the tables get "000" for alarm and fault, but the
                    // fixed no-activity, bypass, tamper and battery codes below still apply.
                    if ((byte)SystemLoaded.System.Instance.LinesSettings.ElementAt(i).TypeO >= alarmCodes.Length)
                    {
                        SystemLoaded.System.Instance.ZonesCodes.ElementAt(i).AlarmEvent = "000";
                        SystemLoaded.System.Instance.ZonesCodes.ElementAt(i).AlarmRestore = "000";
                        SystemLoaded.System.Instance.ZonesCodes.ElementAt(i).FaultEvent = "000";
                        SystemLoaded.System.Instance.ZonesCodes.ElementAt(i).FaultRestore = "000";
                        SystemLoaded.System.Instance.ZonesCodes.ElementAt(i).NoActivityEvent = "391";
                        SystemLoaded.System.Instance.ZonesCodes.ElementAt(i).NoActivityRestore = "391";
                        SystemLoaded.System.Instance.ZonesCodes.ElementAt(i).BypassEvent = "570";
                        SystemLoaded.System.Instance.ZonesCodes.ElementAt(i).BypassRestore = "570";
                        SystemLoaded.System.Instance.ZonesCodes.ElementAt(i).TamperEvent = "383";
                        SystemLoaded.System.Instance.ZonesCodes.ElementAt(i).TamperRestore = "383";
                        SystemLoaded.System.Instance.ZonesCodes.ElementAt(i).LowBatteryEvent = "300";
                        SystemLoaded.System.Instance.ZonesCodes.ElementAt(i).LowBatteryRestore = "300";
                    }
                    else
                    {
                        // Each restore code is always set equal to the event code of the same
                        // kind.
                        SystemLoaded.System.Instance.ZonesCodes.ElementAt(i).AlarmEvent = alarmCodes[(byte)SystemLoaded.System.Instance.LinesSettings.ElementAt(i).TypeO];
                        SystemLoaded.System.Instance.ZonesCodes.ElementAt(i).AlarmRestore = alarmCodes[(byte)SystemLoaded.System.Instance.LinesSettings.ElementAt(i).TypeO];
                        SystemLoaded.System.Instance.ZonesCodes.ElementAt(i).FaultEvent = errorCodes[(byte)SystemLoaded.System.Instance.LinesSettings.ElementAt(i).TypeO];
                        SystemLoaded.System.Instance.ZonesCodes.ElementAt(i).FaultRestore = errorCodes[(byte)SystemLoaded.System.Instance.LinesSettings.ElementAt(i).TypeO];
                        SystemLoaded.System.Instance.ZonesCodes.ElementAt(i).NoActivityEvent = "391";
                        SystemLoaded.System.Instance.ZonesCodes.ElementAt(i).NoActivityRestore = "391";
                        SystemLoaded.System.Instance.ZonesCodes.ElementAt(i).BypassEvent = "570";
                        SystemLoaded.System.Instance.ZonesCodes.ElementAt(i).BypassRestore = "570";
                        SystemLoaded.System.Instance.ZonesCodes.ElementAt(i).TamperEvent = "383";
                        SystemLoaded.System.Instance.ZonesCodes.ElementAt(i).TamperRestore = "383";
                        SystemLoaded.System.Instance.ZonesCodes.ElementAt(i).LowBatteryEvent = "300";
                        SystemLoaded.System.Instance.ZonesCodes.ElementAt(i).LowBatteryRestore = "300";
                    }
                }
                //Load
                ZonesCodesModel.Instance.Load();
                SystemLoaded.System.Instance.AlarmCodes.PanicCodeEvent = "120";
                SystemLoaded.System.Instance.AlarmCodes.PanicCodeRestore = "120";
                SystemLoaded.System.Instance.AlarmCodes.FireCodeEvent = "110";
                SystemLoaded.System.Instance.AlarmCodes.FireCodeRestore = "110";
                SystemLoaded.System.Instance.AlarmCodes.MedicalCodeEvent = "100";
                SystemLoaded.System.Instance.AlarmCodes.MedicalCodeRestore = "100";
                SystemLoaded.System.Instance.AlarmCodes.DuressCodeEvent = "121";
                SystemLoaded.System.Instance.AlarmCodes.DuressCodeRestore = "121";
                SystemLoaded.System.Instance.AlarmCodes.BoxTamperCodeEvent = "137";
                SystemLoaded.System.Instance.AlarmCodes.BoxTamperCodeRestore = "137";
                SystemLoaded.System.Instance.AlarmCodes.HoldupAlarmCodeEvent = "122";
                SystemLoaded.System.Instance.AlarmCodes.HoldupAlarmCodeRestore = "122";
                //Load
                AlarmCodesModel.Instance.Load();
                foreach (var keypadCodes in SystemLoaded.System.Instance.KeypadsCodes)
                {
                    keypadCodes.TamperEvent = "341";
                    keypadCodes.TamperRestore = "341";
                    keypadCodes.BlockEvent = "300";
                    keypadCodes.BlockRestore = "300";
                    keypadCodes.CommunicationProblemEvent = "330";
                    keypadCodes.CommunicationProblemRestore = "330";
                }
                // Each section is written before its model's Load, because Load copies the current
                // values into new settings. In the other order the page would keep showing the old
                // codes.
                KeypadsCodesModel.Instance.Load();
                foreach (var expanderCodes in SystemLoaded.System.Instance.ExpanderCodes)
                {
                    expanderCodes.TamperEvent = "341";
                    expanderCodes.TamperRestore = "341";
                    expanderCodes.DcProblemEvent = "300";
                    expanderCodes.DcProblemRestore = "300";
                    expanderCodes.CommunicationProblemEvent = "330";
                    expanderCodes.CommunicationProblemRestore = "330";
                }
                ExpanderCodesModel.Instance.Load();

                SystemLoaded.System.Instance.MainWarnings.LowBatteryEvent = "302";
                SystemLoaded.System.Instance.MainWarnings.LowBatteryRestore = "302";
                SystemLoaded.System.Instance.MainWarnings.ACLossEvent = "301";
                SystemLoaded.System.Instance.MainWarnings.ACLossRestore = "301";
                SystemLoaded.System.Instance.MainWarnings.FalseCodeEvent = "421";
                SystemLoaded.System.Instance.MainWarnings.FalseCodeRestore = "421";
                // Only the event code is reset for the periodic test, and below for quick arm and
                // auto-arm fail.
                SystemLoaded.System.Instance.MainWarnings.PeriodicTestEvent = "602";
                SystemLoaded.System.Instance.MainWarnings.EnterServiceModeEvent = "393";
                SystemLoaded.System.Instance.MainWarnings.EnterServiceModeRestore = "393";
                SystemLoaded.System.Instance.MainWarnings.DCMissingEvent = "311";
                SystemLoaded.System.Instance.MainWarnings.DCMissingRestore = "311";
                SystemLoaded.System.Instance.MainWarnings.AUXProblemEvent = "312";
                SystemLoaded.System.Instance.MainWarnings.AUXProblemRestore = "312";
                SystemLoaded.System.Instance.MainWarnings.AUX2ProblemEvent = "312";
                SystemLoaded.System.Instance.MainWarnings.AUX2ProblemRestore = "312";
                SystemLoaded.System.Instance.MainWarnings.ATSProblemEvent = "350";
                SystemLoaded.System.Instance.MainWarnings.ATSProblemRestore = "350";
                MainWarningsModel.Instance.Load();
                foreach (var userCodes in SystemLoaded.System.Instance.ArmDisarmUsersCodes)
                {
                    // Every user gets the same codes: "401" for arm and disarm, "456" for night
                    // arm.
                    userCodes.ArmCode = "401";
                    userCodes.ArmNightCode = "456";
                    userCodes.DisarmCode = "401";
                }
                ArmDisarmUserCodesModel.Instance.Load();
                SystemLoaded.System.Instance.ArmDisarmOtherCodes.KeySwitchEvent = "409";
                SystemLoaded.System.Instance.ArmDisarmOtherCodes.KeySwitchRestore = "409";
                SystemLoaded.System.Instance.ArmDisarmOtherCodes.AutoArmDisarmEvent = "403";
                SystemLoaded.System.Instance.ArmDisarmOtherCodes.AutoArmDisarmRestore = "403";
                SystemLoaded.System.Instance.ArmDisarmOtherCodes.QuickArmEvent = "408";
                SystemLoaded.System.Instance.ArmDisarmOtherCodes.AutoArmFailEvent = "455";
                ArmDisarmOtherCodesModel.Instance.Load();
                // A bool parameter of false suppresses the message. Null or any non-bool parameter
                // shows it.
                if (parameter is bool)
                {
                    var showMessage = (bool)parameter;
                    if (showMessage)
                        MessageBox.Show(Translations.LoadDefaultCodesText, Translations.LoadDefaultCodesTitle, MessageBoxButton.OK, MessageBoxImage.Information);
                }
                else
                    MessageBox.Show(Translations.LoadDefaultCodesText, Translations.LoadDefaultCodesTitle, MessageBoxButton.OK, MessageBoxImage.Information);
            }
        }

        public void Load()
        {
            // Rebuilt on every call, so each item captures the values current at that moment. Time
            // is a snapshot and is not refreshed until Load runs again.
            MonitoringOptions = new List<SingleSetting>
            {
                new SingleSetting{Title = Translations.CommunicationPeriodicTestRaport, TimeSettingsVisible = true, Time = SystemLoaded.System.Instance.MonitoringOptions.MonitoringConnectionEvery, ToolTip = Translations.ToolTipCommunicationGsmMainSettingsPeriodicTest, TimeChanged = (t) =>
                {
                    // Writes straight into the loaded system, and nothing here checks the
                    // interval.
                    SystemLoaded.System.Instance.MonitoringOptions.MonitoringConnectionEvery = t;
				}},
                new SingleSetting{Title = Translations.CommunicationLoadDefaultCodes, ToolTip = Translations.ToolTipCommunicationOptionsLoadDefaultCodes
                    , ButtonVisible = true, ButtonCommand = new DefaultCodes()},
            };
            Loaded?.Invoke(this, EventArgs.Empty);
        }
    }
}
