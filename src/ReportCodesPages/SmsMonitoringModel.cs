/*
 * Builds the rows for the SMS monitoring page: seven lists of checkbox settings, one per event
 * group, each paired with a translated group title. One shared instance is created on first
 * access, and its constructor runs Load at once, so the lists exist before any caller gets the
 * object. Load reads each flag from the current system's SMS monitoring settings and gives every
 * row a callback that writes the flag back there. Because Load replaces every list with a new one,
 * it raises Loaded afterwards so views can rebind to the new lists.
 */
using System.Collections.Generic;
using AlarmConfiguration.Resources;
using AlarmConfiguration.SystemSettings;

namespace AlarmConfiguration.ReportCodesPages
{
    public class SmsMonitoringModel
    {
        /// <summary>
        /// Created lazily by Instance and assigned nowhere else, so every caller shares one model
        /// for the life of the process.
        /// </summary>
        private static SmsMonitoringModel _instance;
        /// <summary>
        /// Raised only at the end of Load; the call made from the constructor reaches no handler,
        /// since nothing can subscribe before the instance exists.
        /// </summary>
        public event System.EventHandler Loaded;
        /// <summary>
        /// Holds six alarm rows after Load; the setter is public, but the next Load call replaces
        /// whatever list was assigned.
        /// </summary>
        public IList<SingleSetting> Alarms { get; set; }
        /// <summary>
        /// Each title is read from Translations once, when the instance is built; Load refreshes
        /// only the lists, never the titles.
        /// </summary>
        public string AlarmsTitle { get; set; } = Translations.MonitoringCodesAlarms;

        public IList<SingleSetting> User { get; set; }
        public string UserTitle { get; set; } = Translations.MonitoringCodesArmDisarmUsers;

        public IList<SingleSetting> ArmDisarm { get; set; }
        public string ArmDisarmTitle { get; set; } = Translations.MonitoringCodesArmDisarmGeneral;

        public IList<SingleSetting> Warnings { get; set; }
        public string WarningsTitle { get; set; } = Translations.MonitoringCodesWarnings;

        public IList<SingleSetting> Keypad { get; set; }
        public string KeypadTitle { get; set; } = Translations.MonitoringCodesKeypads;

        public IList<SingleSetting> Zone { get; set; }
        public string ZoneTitle { get; set; } = Translations.MonitoringCodesZones;

        public IList<SingleSetting> Expander { get; set; }
        public string ExpanderTitle { get; set; } = Translations.MonitoringCodesExpanders;

        /// <summary>
        /// Private so that Instance is the only way to get the model; because it loads here, the
        /// first Instance access already needs SystemLoaded.System.Instance and its SmsMonitoring
        /// to be present.
        /// </summary>
        private SmsMonitoringModel()
        {
            Load();
        }

        public static SmsMonitoringModel Instance
        {
            get
            {
                // The first read constructs and loads the model; later reads return that same
                // object without loading again.
                if (_instance == null) _instance = new SmsMonitoringModel();
                return _instance;
            }
        }

        /// <summary>
        /// Rebuilds all seven lists from the system's current SMS settings, then notifies
        /// listeners. Call it again after another system becomes current: rows built earlier keep
        /// their old starting values, although their callbacks would write to whichever system is
        /// current when they run.
        /// </summary>
        public void Load()
        {
            // A new list object each time, so anything bound to the previous Alarms list keeps
            // showing the old rows until it rebinds, which is what the Loaded event at the end is
            // for.
            Alarms = new List<SingleSetting>();
            // Each row pairs a title with a starting value read now and a setter lambda; the
            // lambda looks up SystemLoaded.System.Instance each time it runs, not when the row is
            // built. For example, if this row's callback is invoked with true after another system
            // object has become current, that newer object's AlarmPanic becomes true.
            Alarms.Add(new SingleSetting
            {
                Title = Translations.MonitoringCodesSmsAlarmPanic,
                ToolTip = Translations.ToolTipEventReportCode,
                CheckBoxVisible = true,
                CheckBoxSet = SystemLoaded.System.Instance.SmsMonitoring.AlarmPanic,
                CheckBoxSetChanged = t => SystemLoaded.System.Instance.SmsMonitoring.AlarmPanic = t,
            });
            // Every row in this method uses the same tooltip and shows its checkbox, so only the
            // title and the flag vary from row to row.
            Alarms.Add(new SingleSetting
            {
                Title = Translations.MonitoringCodesSmsAlarmFire,
                ToolTip = Translations.ToolTipEventReportCode,
                CheckBoxVisible = true,
                CheckBoxSet = SystemLoaded.System.Instance.SmsMonitoring.AlarmFire,
                CheckBoxSetChanged = t => SystemLoaded.System.Instance.SmsMonitoring.AlarmFire = t,
            });
            Alarms.Add(new SingleSetting
            {
                Title = Translations.MonitoringCodesSmsAlarmMedical,
                ToolTip = Translations.ToolTipEventReportCode,
                CheckBoxVisible = true,
                CheckBoxSet = SystemLoaded.System.Instance.SmsMonitoring.AlarmMedical,
                CheckBoxSetChanged = t => SystemLoaded.System.Instance.SmsMonitoring.AlarmMedical = t,
            });
            Alarms.Add(new SingleSetting
            {
                Title = Translations.MonitoringCodesSmsAlarmDuress,
                ToolTip = Translations.ToolTipEventReportCode,
                CheckBoxVisible = true,
                CheckBoxSet = SystemLoaded.System.Instance.SmsMonitoring.AlarmDuress,
                CheckBoxSetChanged = t => SystemLoaded.System.Instance.SmsMonitoring.AlarmDuress = t,
            });
            // The title key names a box tamper while the flag is AlarmBoxTamper; title and flag
            // are tied only by sitting in the same initializer, so edit them together.
            Alarms.Add(new SingleSetting
            {
                Title = Translations.MonitoringCodesSmsTamperBox,
                ToolTip = Translations.ToolTipEventReportCode,
                CheckBoxVisible = true,
                CheckBoxSet = SystemLoaded.System.Instance.SmsMonitoring.AlarmBoxTamper,
                CheckBoxSetChanged = t => SystemLoaded.System.Instance.SmsMonitoring.AlarmBoxTamper = t,
            });
            Alarms.Add(new SingleSetting
            {
                Title = Translations.MonitoringCodesSmsAlarmHoldup,
                ToolTip = Translations.ToolTipEventReportCode,
                CheckBoxVisible = true,
                CheckBoxSet = SystemLoaded.System.Instance.SmsMonitoring.AlarmHoldup,
                CheckBoxSetChanged = t => SystemLoaded.System.Instance.SmsMonitoring.AlarmHoldup = t,
            });
            // Rows are added in a fixed order and IList keeps it, so each list's index positions
            // follow the sequence of its Add calls.
            User = new List<SingleSetting>();
            User.Add(new SingleSetting
            {
                Title = Translations.MonitoringCodesSmsUserArm,
                ToolTip = Translations.ToolTipEventReportCode,
                CheckBoxVisible = true,
                CheckBoxSet = SystemLoaded.System.Instance.SmsMonitoring.UserArm,
                CheckBoxSetChanged = t => SystemLoaded.System.Instance.SmsMonitoring.UserArm = t,
            });
            User.Add(new SingleSetting
            {
                Title = Translations.MonitoringCodesSmsUserArmNight,
                ToolTip = Translations.ToolTipEventReportCode,
                CheckBoxVisible = true,
                CheckBoxSet = SystemLoaded.System.Instance.SmsMonitoring.UserArmNight,
                CheckBoxSetChanged = t => SystemLoaded.System.Instance.SmsMonitoring.UserArmNight = t,
            });
            User.Add(new SingleSetting
            {
                Title = Translations.MonitoringCodesSmsUserDisarm,
                ToolTip = Translations.ToolTipEventReportCode,
                CheckBoxVisible = true,
                CheckBoxSet = SystemLoaded.System.Instance.SmsMonitoring.UserDisarm,
                CheckBoxSetChanged = t => SystemLoaded.System.Instance.SmsMonitoring.UserDisarm = t,
            });
            // Four rows: key switch, auto arm, quick arm and auto arm failure, each backed by its
            // own flag.
            ArmDisarm = new List<SingleSetting>();
            ArmDisarm.Add(new SingleSetting
            {
                Title = Translations.MonitoringCodesSmsKeySwitch,
                ToolTip = Translations.ToolTipEventReportCode,
                CheckBoxVisible = true,
                CheckBoxSet = SystemLoaded.System.Instance.SmsMonitoring.KeySwitch,
                CheckBoxSetChanged = t => SystemLoaded.System.Instance.SmsMonitoring.KeySwitch = t,
            });
            // Nothing here checks or combines values across rows, so each box writes its own flag
            // independently.
            ArmDisarm.Add(new SingleSetting
            {
                Title = Translations.MonitoringCodesSmsAutoArm,
                ToolTip = Translations.ToolTipEventReportCode,
                CheckBoxVisible = true,
                CheckBoxSet = SystemLoaded.System.Instance.SmsMonitoring.AutoArm,
                CheckBoxSetChanged = t => SystemLoaded.System.Instance.SmsMonitoring.AutoArm = t,
            });
            ArmDisarm.Add(new SingleSetting
            {
                Title = Translations.MonitoringCodesSmsQuickArm,
                ToolTip = Translations.ToolTipEventReportCode,
                CheckBoxVisible = true,
                CheckBoxSet = SystemLoaded.System.Instance.SmsMonitoring.QuickArm,
                CheckBoxSetChanged = t => SystemLoaded.System.Instance.SmsMonitoring.QuickArm = t,
            });
            ArmDisarm.Add(new SingleSetting
            {
                Title = Translations.MonitoringCodesSmsAutoArmFail,
                ToolTip = Translations.ToolTipEventReportCode,
                CheckBoxVisible = true,
                CheckBoxSet = SystemLoaded.System.Instance.SmsMonitoring.AutoArmFail,
                CheckBoxSetChanged = t => SystemLoaded.System.Instance.SmsMonitoring.AutoArmFail = t,
            });
            // The largest group, with nine rows; several pair titles and flags whose names differ,
            // as noted below.
            Warnings = new List<SingleSetting>();
            // Titled as AC trouble but stored in WarningAcLoss.
            Warnings.Add(new SingleSetting
            {
                Title = Translations.MonitoringCodesSmsACTrouble,
                ToolTip = Translations.ToolTipEventReportCode,
                CheckBoxVisible = true,
                CheckBoxSet = SystemLoaded.System.Instance.SmsMonitoring.WarningAcLoss,
                CheckBoxSetChanged = t => SystemLoaded.System.Instance.SmsMonitoring.WarningAcLoss = t,
            });
            // Titled as an invalid code but stored in WarningFalseCode.
            Warnings.Add(new SingleSetting
            {
                Title = Translations.MonitoringCodesSmsCodeInvalid,
                ToolTip = Translations.ToolTipEventReportCode,
                CheckBoxVisible = true,
                CheckBoxSet = SystemLoaded.System.Instance.SmsMonitoring.WarningFalseCode,
                CheckBoxSetChanged = t => SystemLoaded.System.Instance.SmsMonitoring.WarningFalseCode = t,
            });
            // Titled as bell trouble but stored in WarningRelayProblem, a pairing recorded only in
            // this initializer.
            Warnings.Add(new SingleSetting
            {
                Title = Translations.MonitoringCodesSmsBellTrouble,
                ToolTip = Translations.ToolTipEventReportCode,
                CheckBoxVisible = true,
                CheckBoxSet = SystemLoaded.System.Instance.SmsMonitoring.WarningRelayProblem,
                CheckBoxSetChanged = t => SystemLoaded.System.Instance.SmsMonitoring.WarningRelayProblem = t,
            });
            Warnings.Add(new SingleSetting
            {
                Title = Translations.MonitoringCodesSmsPeriodicTest,
                ToolTip = Translations.ToolTipEventReportCode,
                CheckBoxVisible = true,
                CheckBoxSet = SystemLoaded.System.Instance.SmsMonitoring.WarningPeriodicTest,
                CheckBoxSetChanged = t => SystemLoaded.System.Instance.SmsMonitoring.WarningPeriodicTest = t,
            });
            // Titled as no battery but stored in WarningDcMissing.
            Warnings.Add(new SingleSetting
            {
                Title = Translations.MonitoringCodesSmsNoBattery,
                ToolTip = Translations.ToolTipEventReportCode,
                CheckBoxVisible = true,
                CheckBoxSet = SystemLoaded.System.Instance.SmsMonitoring.WarningDcMissing,
                CheckBoxSetChanged = t => SystemLoaded.System.Instance.SmsMonitoring.WarningDcMissing = t,
            });
            // AUX and AUX2 have separate flags, so ticking one leaves the other unchanged.
            Warnings.Add(new SingleSetting
            {
                Title = Translations.MonitoringCodesSmsAuxTrouble,
                ToolTip = Translations.ToolTipEventReportCode,
                CheckBoxVisible = true,
                CheckBoxSet = SystemLoaded.System.Instance.SmsMonitoring.WarningAuxProblem,
                CheckBoxSetChanged = t => SystemLoaded.System.Instance.SmsMonitoring.WarningAuxProblem = t,
            });
            Warnings.Add(new SingleSetting
            {
                Title = Translations.MonitoringCodesSmsAux2Trouble,
                ToolTip = Translations.ToolTipEventReportCode,
                CheckBoxVisible = true,
                CheckBoxSet = SystemLoaded.System.Instance.SmsMonitoring.WarningAux2Problem,
                CheckBoxSetChanged = t => SystemLoaded.System.Instance.SmsMonitoring.WarningAux2Problem = t,
            });
            Warnings.Add(new SingleSetting
            {
                Title = Translations.MonitoringCodesSmsAtsTrouble,
                ToolTip = Translations.ToolTipEventReportCode,
                CheckBoxVisible = true,
                CheckBoxSet = SystemLoaded.System.Instance.SmsMonitoring.WarningAtsProblem,
                CheckBoxSetChanged = t => SystemLoaded.System.Instance.SmsMonitoring.WarningAtsProblem = t,
            });
            // Sits in Warnings although its flag has no Warning prefix; moving it to another group
            // changes only where it shows, not which flag it writes.
            Warnings.Add(new SingleSetting
            {
                Title = Translations.MonitoringCodesSmsProgrammingStartedEnded,
                ToolTip = Translations.ToolTipEventReportCode,
                CheckBoxVisible = true,
                CheckBoxSet = SystemLoaded.System.Instance.SmsMonitoring.ProgrammingStartedEnded,
                CheckBoxSetChanged = t => SystemLoaded.System.Instance.SmsMonitoring.ProgrammingStartedEnded = t,
            });
            // Three keypad rows: tamper, blocking and bus communication trouble.
            Keypad = new List<SingleSetting>();
            Keypad.Add(new SingleSetting
            {
                Title = Translations.MonitoringCodesSmsKeypadTamper,
                ToolTip = Translations.ToolTipEventReportCode,
                CheckBoxVisible = true,
                CheckBoxSet = SystemLoaded.System.Instance.SmsMonitoring.KeypadTamper,
                CheckBoxSetChanged = t => SystemLoaded.System.Instance.SmsMonitoring.KeypadTamper = t,
            });
            Keypad.Add(new SingleSetting
            {
                Title = Translations.MonitoringCodesSmsKeypadBlockade,
                ToolTip = Translations.ToolTipEventReportCode,
                CheckBoxVisible = true,
                CheckBoxSet = SystemLoaded.System.Instance.SmsMonitoring.KeypadBlocked,
                CheckBoxSetChanged = t => SystemLoaded.System.Instance.SmsMonitoring.KeypadBlocked = t,
            });

            // The title key names bus communication trouble, while the flag is
            // KeypadCommunicationProblem.
            Keypad.Add(new SingleSetting
            {
                Title = Translations.MonitoringCodesSmsKeypadBusCommunicationTrouble,
                ToolTip = Translations.ToolTipEventReportCode,
                CheckBoxVisible = true,
                CheckBoxSet = SystemLoaded.System.Instance.SmsMonitoring.KeypadCommunicationProblem,
                CheckBoxSetChanged = t => SystemLoaded.System.Instance.SmsMonitoring.KeypadCommunicationProblem = t,
            });
            // Five zone rows; each flag is one setting for all zones, since nothing here takes a
            // zone index.
            Zone = new List<SingleSetting>();
            Zone.Add(new SingleSetting
            {
                Title = Translations.MonitoringCodesSmsZoneAlarm,
                ToolTip = Translations.ToolTipEventReportCode,
                CheckBoxVisible = true,
                CheckBoxSet = SystemLoaded.System.Instance.SmsMonitoring.ZonesAlarm,
                CheckBoxSetChanged = t => SystemLoaded.System.Instance.SmsMonitoring.ZonesAlarm = t,
            });
            Zone.Add(new SingleSetting
            {
                Title = Translations.MonitoringCodesSmsZoneFault,
                ToolTip = Translations.ToolTipEventReportCode,
                CheckBoxVisible = true,
                CheckBoxSet = SystemLoaded.System.Instance.SmsMonitoring.ZonesFault,
                CheckBoxSetChanged = t => SystemLoaded.System.Instance.SmsMonitoring.ZonesFault = t,
            });
            Zone.Add(new SingleSetting
            {
                Title = Translations.MonitoringCodesSmsZoneBypass,
                ToolTip = Translations.ToolTipEventReportCode,
                CheckBoxVisible = true,
                CheckBoxSet = SystemLoaded.System.Instance.SmsMonitoring.ZonesBypass,
                CheckBoxSetChanged = t => SystemLoaded.System.Instance.SmsMonitoring.ZonesBypass = t,
            });
            Zone.Add(new SingleSetting
            {
                Title = Translations.MonitoringCodesSmsZoneTamper,
                ToolTip = Translations.ToolTipEventReportCode,
                CheckBoxVisible = true,
                CheckBoxSet = SystemLoaded.System.Instance.SmsMonitoring.ZonesTamper,
                CheckBoxSetChanged = t => SystemLoaded.System.Instance.SmsMonitoring.ZonesTamper = t,
            });
            Zone.Add(new SingleSetting
            {
                Title = Translations.MonitoringCodesSmsZoneNoActivity,
                ToolTip = Translations.ToolTipEventReportCode,
                CheckBoxVisible = true,
                CheckBoxSet = SystemLoaded.System.Instance.SmsMonitoring.ZonesNoActivity,
                CheckBoxSetChanged = t => SystemLoaded.System.Instance.SmsMonitoring.ZonesNoActivity = t,
            });
            // Two expander rows, again one flag each for all expanders.
            Expander = new List<SingleSetting>();
            Expander.Add(new SingleSetting
            {
                Title = Translations.MonitoringCodesSmsExpanderTamper,
                ToolTip = Translations.ToolTipEventReportCode,
                CheckBoxVisible = true,
                CheckBoxSet = SystemLoaded.System.Instance.SmsMonitoring.ExpanderTamper,
                CheckBoxSetChanged = t => SystemLoaded.System.Instance.SmsMonitoring.ExpanderTamper = t,
            });
            // The title key is used exactly as Translations spells it, so renaming it there
            // requires the same change here.
            Expander.Add(new SingleSetting
            {
                Title = Translations.MonitoringCodesSmsExpanderBusCommiunicationTrouble,
                ToolTip = Translations.ToolTipEventReportCode,
                CheckBoxVisible = true,
                CheckBoxSet = SystemLoaded.System.Instance.SmsMonitoring.ExpanderCommunicationProblem,
                CheckBoxSetChanged = t => SystemLoaded.System.Instance.SmsMonitoring.ExpanderCommunicationProblem = t,
            });
            // Raised only after all seven lists are rebuilt, so a handler that rebinds sees a
            // complete model; the null-conditional call does nothing when no one is subscribed, as
            // during construction.
            Loaded?.Invoke(this, System.EventArgs.Empty);
        }
    }
}
