/*
 * Shows alarm-panel warning report codes in two groups of SingleSetting rows, six in the first
 * group and eleven in the second. A shared model builds the rows in Load from fields of
 * SystemLoaded.System.Instance.MainWarnings. Each row carries the field's current text and a
 * lambda that writes edits back to that field. Load raises Loaded once both lists are complete. A
 * subscribed page answers by clearing and resetting its DataContext, so the bindings pick up the
 * new lists. The model is created on first access to Instance, and its constructor runs Load once.
 */
using System;
using System.Collections.Generic;
using System.Windows.Controls;
using AlarmConfiguration.Resources;
using AlarmConfiguration.SystemSettings;

namespace AlarmConfiguration.ReportCodesPages
{
    /// <summary>
    /// Interaction logic for MainWarningsPage.xaml
    /// </summary>
    public partial class MainWarningsPage : Page
    {
        public MainWarningsPage()
        {
            InitializeComponent();

            DataContext = MainWarningsModel.Instance;
            // At this point Loaded refers to the model's event. In the two lines below, the bare
            // Loaded and Unloaded are the page's own element events.
            MainWarningsModel.Instance.Loaded += MainWarningsModel_Loaded;
            // Listens only while shown, so the singleton holds no page that was left; shown again,
            // the page rebinds to any load it missed.
            Loaded += (s, e) => { MainWarningsModel.Instance.Loaded -= MainWarningsModel_Loaded; MainWarningsModel.Instance.Loaded += MainWarningsModel_Loaded; MainWarningsModel_Loaded(s, e); };
            Unloaded += (s, e) => MainWarningsModel.Instance.Loaded -= MainWarningsModel_Loaded;
        }

        /// <summary>
        /// Load assigns two new list objects and raises no property change, so this rebind is the
        /// only way a shown page sees them.
        /// </summary>
        private void MainWarningsModel_Loaded(object sender, EventArgs e)
        {
            ThreadControl.ThreadControl.Instance.DispatchIfNecessary(() =>
            {
                // Setting DataContext to the instance it already holds does not change it in WPF,
                // so it goes to null first to force both groups' bindings to re-read.
                DataContext = null;
                DataContext = MainWarningsModel.Instance;
            });
        }
    }

    public class MainWarningsModel
    {
        private static MainWarningsModel _instance;
        public event EventHandler Loaded;

        public string MainWarningsTitle { get; set; } = Translations.MonitoringCodes;
        /// <summary>
        /// Holds the AC loss, invalid code and bell trouble rows, each as an event and restore
        /// pair.
        /// </summary>
        public IList<SingleSetting> MainWarningsGroup1 { get; set; }
        /// <summary>
        /// Holds the periodic test event, which has no restore row. It is followed by event/restore
        /// pairs for battery, AUX, AUX2 and ATS, then the programming started and ended events.
        /// </summary>
        public IList<SingleSetting> MainWarningsGroup2 { get; set; }

        /// <summary>
        /// This first Load runs before any page can subscribe, so its Loaded reaches no one; pages
        /// bind the built lists directly.
        /// </summary>
        private MainWarningsModel()
        {
            Load();
        }

        /// <summary>
        /// The constructor is private, so this getter is the only way to create a model, and every
        /// page shares the same instance and event.
        /// </summary>
        public static MainWarningsModel Instance
        {
            get
            {
                if (_instance == null)
                    _instance = new MainWarningsModel();
                return _instance;
            }
        }

        /// <summary>
        /// Both lists are replaced, not cleared, so a binding still holding the old lists keeps the
        /// old rows until the page rebinds. Values are read from SystemLoaded.System.Instance at
        /// call time.
        /// </summary>
        public void Load()
        {
            MainWarningsGroup1 = new List<SingleSetting>();
            MainWarningsGroup2 = new List<SingleSetting>();
            // Each setter lambda looks up SystemLoaded.System.Instance again when an edit happens,
            // so edits go to whatever system object is current then.
            MainWarningsGroup1.Add(new SingleSetting
            {
                Title = Translations.MonitoringCodesWarningACTroubleEvent,
                ToolTip = Translations.ToolTipEventReportCode,
                TextBoxVisible = true,
                TextBoxText = SystemLoaded.System.Instance.MainWarnings.ACLossEvent,
                TextBoxTextChanged = t => { SystemLoaded.System.Instance.MainWarnings.ACLossEvent = t; },
            });
            MainWarningsGroup1.Add(new SingleSetting
            {
                Title = Translations.MonitoringCodesWarningACTroubleRestore,
                ToolTip = Translations.ToolTipEventReportCode,
                TextBoxVisible = true,
                TextBoxText = SystemLoaded.System.Instance.MainWarnings.ACLossRestore,
                TextBoxTextChanged = t => { SystemLoaded.System.Instance.MainWarnings.ACLossRestore = t; },
            });
            // The title says invalid code, but the row reads and writes FalseCodeEvent.
            MainWarningsGroup1.Add(new SingleSetting
            {
                Title = Translations.MonitoringCodesWarningInvalidCodeEvent,
                ToolTip = Translations.ToolTipEventReportCode,
                TextBoxVisible = true,
                TextBoxText = SystemLoaded.System.Instance.MainWarnings.FalseCodeEvent,
                TextBoxTextChanged = t => { SystemLoaded.System.Instance.MainWarnings.FalseCodeEvent = t; },
            });
            MainWarningsGroup1.Add(new SingleSetting
            {
                Title = Translations.MonitoringCodesWarningInvalidCodeRestore,
                ToolTip = Translations.ToolTipEventReportCode,
                TextBoxVisible = true,
                TextBoxText = SystemLoaded.System.Instance.MainWarnings.FalseCodeRestore,
                TextBoxTextChanged = t => { SystemLoaded.System.Instance.MainWarnings.FalseCodeRestore = t; },
            });
            // The bell trouble rows are stored in RelayProblemEvent and RelayProblemRestore.
            MainWarningsGroup1.Add(new SingleSetting
            {
                Title = Translations.MonitoringCodesWarningBellTroubleEvent,
                ToolTip = Translations.ToolTipEventReportCode,
                TextBoxVisible = true,
                TextBoxText = SystemLoaded.System.Instance.MainWarnings.RelayProblemEvent,
                TextBoxTextChanged = t => { SystemLoaded.System.Instance.MainWarnings.RelayProblemEvent = t; },
            });
            MainWarningsGroup1.Add(new SingleSetting
            {
                Title = Translations.MonitoringCodesWarningBellTroubleRestore,
                ToolTip = Translations.ToolTipEventReportCode,
                TextBoxVisible = true,
                TextBoxText = SystemLoaded.System.Instance.MainWarnings.RelayProblemRestore,
                TextBoxTextChanged = t => { SystemLoaded.System.Instance.MainWarnings.RelayProblemRestore = t; },
            });

            MainWarningsGroup2.Add(new SingleSetting
            {
                Title = Translations.MonitoringCodesWarningPeriodicTestEvent,
                ToolTip = Translations.ToolTipEventReportCode,
                TextBoxVisible = true,
                TextBoxText = SystemLoaded.System.Instance.MainWarnings.PeriodicTestEvent,
                TextBoxTextChanged = t => { SystemLoaded.System.Instance.MainWarnings.PeriodicTestEvent = t; },
            });
            // The no battery rows are stored in DCMissingEvent and DCMissingRestore.
            MainWarningsGroup2.Add(new SingleSetting
            {
                Title = Translations.MonitoringCodesWarningNoBatteryEvent,
                ToolTip = Translations.ToolTipEventReportCode,
                TextBoxVisible = true,
                TextBoxText = SystemLoaded.System.Instance.MainWarnings.DCMissingEvent,
                TextBoxTextChanged = t => { SystemLoaded.System.Instance.MainWarnings.DCMissingEvent = t; },
            });
            MainWarningsGroup2.Add(new SingleSetting
            {
                Title = Translations.MonitoringCodesWarningNoBatteryRestore,
                ToolTip = Translations.ToolTipEventReportCode,
                TextBoxVisible = true,
                TextBoxText = SystemLoaded.System.Instance.MainWarnings.DCMissingRestore,
                TextBoxTextChanged = t => { SystemLoaded.System.Instance.MainWarnings.DCMissingRestore = t; },
            });
            MainWarningsGroup2.Add(new SingleSetting
            {
                Title = Translations.MonitoringCodesWarningAUXTroubleEvent,
                ToolTip = Translations.ToolTipEventReportCode,
                TextBoxVisible = true,
                TextBoxText = SystemLoaded.System.Instance.MainWarnings.AUXProblemEvent,
                TextBoxTextChanged = t => { SystemLoaded.System.Instance.MainWarnings.AUXProblemEvent = t; },
            });
            MainWarningsGroup2.Add(new SingleSetting
            {
                Title = Translations.MonitoringCodesWarningAUXTroubleRestore,
                ToolTip = Translations.ToolTipEventReportCode,
                TextBoxVisible = true,
                TextBoxText = SystemLoaded.System.Instance.MainWarnings.AUXProblemRestore,
                TextBoxTextChanged = t => { SystemLoaded.System.Instance.MainWarnings.AUXProblemRestore = t; },
            });
            MainWarningsGroup2.Add(new SingleSetting
            {
                Title = Translations.MonitoringCodesWarningAUX2TroubleEvent,
                ToolTip = Translations.ToolTipEventReportCode,
                TextBoxVisible = true,
                TextBoxText = SystemLoaded.System.Instance.MainWarnings.AUX2ProblemEvent,
                TextBoxTextChanged = t => { SystemLoaded.System.Instance.MainWarnings.AUX2ProblemEvent = t; },
            });
            MainWarningsGroup2.Add(new SingleSetting
            {
                Title = Translations.MonitoringCodesWarningAUX2TroubleRestore,
                ToolTip = Translations.ToolTipEventReportCode,
                TextBoxVisible = true,
                TextBoxText = SystemLoaded.System.Instance.MainWarnings.AUX2ProblemRestore,
                TextBoxTextChanged = t => { SystemLoaded.System.Instance.MainWarnings.AUX2ProblemRestore = t; },
            });
            MainWarningsGroup2.Add(new SingleSetting
            {
                Title = Translations.MonitoringCodesWarningATSTroubleEvent,
                ToolTip = Translations.ToolTipEventReportCode,
                TextBoxVisible = true,
                TextBoxText = SystemLoaded.System.Instance.MainWarnings.ATSProblemEvent,
                TextBoxTextChanged = t => { SystemLoaded.System.Instance.MainWarnings.ATSProblemEvent = t; },
            });
            MainWarningsGroup2.Add(new SingleSetting
            {
                Title = Translations.MonitoringCodesWarningATSTroubleRestore,
                ToolTip = Translations.ToolTipEventReportCode,
                TextBoxVisible = true,
                TextBoxText = SystemLoaded.System.Instance.MainWarnings.ATSProblemRestore,
                TextBoxTextChanged = t => { SystemLoaded.System.Instance.MainWarnings.ATSProblemRestore = t; },
            });
            // The last two rows carry the programming started and ended event codes; neither has a
            // restore row.
            MainWarningsGroup2.Add(new SingleSetting
            {
                Title = Translations.MonitoringCodesWarningProrammingStartedEvent,
                ToolTip = Translations.ToolTipEventReportCode,
                TextBoxVisible = true,
                TextBoxText = SystemLoaded.System.Instance.MainWarnings.ProgrammingStartedEvent,
                TextBoxTextChanged = t => { SystemLoaded.System.Instance.MainWarnings.ProgrammingStartedEvent = t; },
            });
            MainWarningsGroup2.Add(new SingleSetting
            {
                Title = Translations.MonitoringCodesWarningProrammingEndedEvent,
                ToolTip = Translations.ToolTipEventReportCode,
                TextBoxVisible = true,
                TextBoxText = SystemLoaded.System.Instance.MainWarnings.ProgrammingEndedEvent,
                TextBoxTextChanged = t => { SystemLoaded.System.Instance.MainWarnings.ProgrammingEndedEvent = t; },
            });
            // Raised only after all seventeen rows exist, so rebinding subscribers never see a
            // partly built group.
            Loaded?.Invoke(this, EventArgs.Empty);
        }
    }
}
