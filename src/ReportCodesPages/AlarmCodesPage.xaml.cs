/*
 * A page lists the panel's alarm report codes as editable rows from one shared model, and each
 * edit is written straight into the loaded system settings. The model's Load rebuilds the row list
 * from the current settings and then raises Loaded. The page handles Loaded by rebinding, so code
 * that changes the settings and then calls Load makes the shown page show the new values.
 */
using AlarmConfiguration.Resources;
using AlarmConfiguration.SystemSettings;
using System;
using System.Collections.Generic;
using System.Windows.Controls;

namespace AlarmConfiguration.ReportCodesPages
{
    /// <summary>
    /// Interaction logic for AlarmCodesPage.xaml
    /// </summary>
    public partial class AlarmCodesPage : Page
    {
        public AlarmCodesPage()
        {
            InitializeComponent();
            DataContext = AlarmCodesModel.Instance;
            // The page's Loaded handler below removes this subscription before adding it again, so
            // this early subscription is never counted twice.
            AlarmCodesModel.Instance.Loaded += AlarmCodesModel_Loaded;
            // Listens only while shown, so the singleton holds no page that was left; shown again,
            // the page rebinds to any load it missed.
            this.Loaded += (s, e) => { AlarmCodesModel.Instance.Loaded -= AlarmCodesModel_Loaded; AlarmCodesModel.Instance.Loaded += AlarmCodesModel_Loaded; AlarmCodesModel_Loaded(s, e); };
            // Detaches when the page leaves the visual tree, so the singleton's event holds no
            // reference to a page that is no longer shown.
            this.Unloaded += (s, e) => AlarmCodesModel.Instance.Loaded -= AlarmCodesModel_Loaded;
        }

        /// <summary>
        /// Rebinds the page to the model's current rows after a Load, and also runs when the page
        /// is shown.
        /// </summary>
        private void AlarmCodesModel_Loaded(object sender, EventArgs e)
        {
            // The DataContext change goes through ThreadControl's DispatchIfNecessary helper,
            // because Load can be called from code outside this page.
            ThreadControl.ThreadControl.Instance.DispatchIfNecessary(delegate {
                // The model is the same object each time, and WPF raises no change when a property
                // is set to its current value. Clearing the DataContext first forces the bindings
                // to read the new AlarmCodes list.
                this.DataContext = null;
                this.DataContext = AlarmCodesModel.Instance;
            });
        }
    }

    public class AlarmCodesModel
    {
        /// <summary>
        /// Created on the first read of Instance and kept for the rest of the program.
        /// </summary>
        private static AlarmCodesModel _instance;
        /// <summary>
        /// Raised at the end of every Load, after AlarmCodes has been replaced.
        /// </summary>
        public event EventHandler Loaded;
        /// <summary>
        /// Replaced with a new list on each Load rather than changed in place, so bound views only
        /// see the new rows after they rebind.
        /// </summary>
        public IList<SingleSetting> AlarmCodes { get; set; }
        /// <summary>
        /// Read from Translations once, when the singleton is built.
        /// </summary>
        public string AlarmCodesTitle { get; set; } = Translations.MonitoringCodes;
        private AlarmCodesModel()
        {
            // Fills AlarmCodes before Instance returns. No handler can be attached yet, so this
            // first Load raises Loaded to nobody.
            Load();
        }

        public static AlarmCodesModel Instance
        {
            get
            {
                if (_instance == null)
                {
                    _instance = new AlarmCodesModel();
                }
                return _instance;
            }
        }

        /// <summary>
        /// Builds twelve rows: an event code and a restore code for each of six alarm kinds. Each
        /// row copies the setting's value at call time, so values changed elsewhere appear only
        /// after the next Load.
        /// </summary>
        public void Load()
        {
            AlarmCodes = new List<SingleSetting>
            {
                new SingleSetting{Title = Translations.MonitoringCodesPanicAlarmEvent, ToolTip = Translations.ToolTipEventReportCode, TextBoxVisible = true, TextBoxText = SystemLoaded.System.Instance.AlarmCodes.PanicCodeEvent, TextBoxTextChanged = (t) =>
                {
                    // Each row's callback writes the edited text back to the one settings field it
                    // was built from.
                    SystemLoaded.System.Instance.AlarmCodes.PanicCodeEvent = t;
				}},
                new SingleSetting{Title = Translations.MonitoringCodesPanicAlarmRestore, ToolTip = Translations.ToolTipEventReportCode, TextBoxVisible = true, TextBoxText = SystemLoaded.System.Instance.AlarmCodes.PanicCodeRestore, TextBoxTextChanged = (t) =>
                {
                    SystemLoaded.System.Instance.AlarmCodes.PanicCodeRestore = t;
				}},
                new SingleSetting{Title = Translations.MonitoringCodesFireAlarmEvent, ToolTip = Translations.ToolTipEventReportCode, TextBoxVisible = true, TextBoxText = SystemLoaded.System.Instance.AlarmCodes.FireCodeEvent, TextBoxTextChanged = (t) =>
                {
                    SystemLoaded.System.Instance.AlarmCodes.FireCodeEvent = t;
				}},
                new SingleSetting{Title = Translations.MonitoringCodesFireAlarmRestore, ToolTip = Translations.ToolTipEventReportCode, TextBoxVisible = true, TextBoxText = SystemLoaded.System.Instance.AlarmCodes.FireCodeRestore, TextBoxTextChanged = (t) =>
                {
                    SystemLoaded.System.Instance.AlarmCodes.FireCodeRestore = t;
				}},
                new SingleSetting{Title = Translations.MonitoringCodesMedicalAlarmEvent, ToolTip = Translations.ToolTipEventReportCode, TextBoxVisible = true, TextBoxText = SystemLoaded.System.Instance.AlarmCodes.MedicalCodeEvent, TextBoxTextChanged = (t) =>
                {
                    SystemLoaded.System.Instance.AlarmCodes.MedicalCodeEvent = t;
				}},
                new SingleSetting{Title = Translations.MonitoringCodesMedicalAlarmRestore, ToolTip = Translations.ToolTipEventReportCode, TextBoxVisible = true, TextBoxText = SystemLoaded.System.Instance.AlarmCodes.MedicalCodeRestore, TextBoxTextChanged = (t) =>
                {
                    SystemLoaded.System.Instance.AlarmCodes.MedicalCodeRestore = t;
				}},
                new SingleSetting{Title = Translations.MonitoringCodesDuressAlarmEvent, ToolTip = Translations.ToolTipEventReportCode, TextBoxVisible = true, TextBoxText = SystemLoaded.System.Instance.AlarmCodes.DuressCodeEvent, TextBoxTextChanged = (t) =>
                {
                    SystemLoaded.System.Instance.AlarmCodes.DuressCodeEvent = t;
				}},
                new SingleSetting{Title = Translations.MonitoringCodesDuressAlarmRestore, ToolTip = Translations.ToolTipEventReportCode, TextBoxVisible = true, TextBoxText = SystemLoaded.System.Instance.AlarmCodes.DuressCodeRestore, TextBoxTextChanged = (t) =>
                {
                    SystemLoaded.System.Instance.AlarmCodes.DuressCodeRestore = t;
				}},
                new SingleSetting{Title = Translations.MonitoringCodesBoxTamperAlarmEvent, ToolTip = Translations.ToolTipEventReportCode, TextBoxVisible = true, TextBoxText = SystemLoaded.System.Instance.AlarmCodes.BoxTamperCodeEvent, TextBoxTextChanged = (t) =>
                {
                    SystemLoaded.System.Instance.AlarmCodes.BoxTamperCodeEvent = t;
				}},
                new SingleSetting{Title = Translations.MonitoringCodesBoxTamperAlarmRestore, ToolTip = Translations.ToolTipEventReportCode, TextBoxVisible = true, TextBoxText = SystemLoaded.System.Instance.AlarmCodes.BoxTamperCodeRestore, TextBoxTextChanged = (t) =>
                {
                    SystemLoaded.System.Instance.AlarmCodes.BoxTamperCodeRestore = t;
				}},
                new SingleSetting{Title = Translations.MonitoringCodesHoldUpAlarmEvent, ToolTip = Translations.ToolTipEventReportCode, TextBoxVisible = true, TextBoxText = SystemLoaded.System.Instance.AlarmCodes.HoldupAlarmCodeEvent, TextBoxTextChanged = (t) =>
                {
                    SystemLoaded.System.Instance.AlarmCodes.HoldupAlarmCodeEvent = t;
				}},
                new SingleSetting{Title = Translations.MonitoringCodesHoldUpAlarmRestore, ToolTip = Translations.ToolTipEventReportCode, TextBoxVisible = true, TextBoxText = SystemLoaded.System.Instance.AlarmCodes.HoldupAlarmCodeRestore, TextBoxTextChanged = (t) =>
                {
                    SystemLoaded.System.Instance.AlarmCodes.HoldupAlarmCodeRestore = t;
				}},
            };
            // Raised only after the new list is assigned, so handlers bind to the new rows. The
            // null-conditional call does nothing when no page is listening.
            Loaded?.Invoke(this, EventArgs.Empty);
        }
    }
}
