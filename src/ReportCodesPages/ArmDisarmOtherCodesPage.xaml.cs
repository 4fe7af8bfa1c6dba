/*
 * Shows editable report codes for key-switch, auto-arm, quick-arm and auto-arm-fail events. It
 * binds the page to one shared model, whose Load builds one SingleSetting row per code field of
 * SystemLoaded.System.Instance.ArmDisarmOtherCodes, and each row's callback writes edits straight
 * back into that field. After rebuilding, Load raises Loaded. A subscribed page answers by
 * resetting its DataContext so its bindings read the new list.
 */
using System;
using System.Collections.Generic;
using System.Windows.Controls;
using AlarmConfiguration.Resources;
using AlarmConfiguration.SystemSettings;

namespace AlarmConfiguration.ReportCodesPages
{
    /// <summary>
    /// Interaction logic for ArmDisarmOtherCodesPage.xaml
    /// </summary>
    public partial class ArmDisarmOtherCodesPage : Page
    {
        /// <summary>
        /// The page and the model are joined by a process-wide singleton; the page keeps its
        /// handler on the model's Loaded event only while it is shown.
        /// </summary>
        public ArmDisarmOtherCodesPage()
        {
            InitializeComponent();
            // Getting Instance for the first time creates the model, and that runs Load before any
            // page has subscribed. That first Loaded reaches no one, so the page binds the list
            // that already exists.
            this.DataContext = ArmDisarmOtherCodesModel.Instance;
            // The subscription is also made in the Loaded handler, which removes the delegate
            // before adding it, so it is never on the event twice.
            ArmDisarmOtherCodesModel.Instance.Loaded += ArmDisarmOtherCodesModel_Loaded;
            // Listens only while shown, so the singleton holds no page that was left; shown again,
            // the page rebinds to any load it missed.
            this.Loaded += (s, e) => { ArmDisarmOtherCodesModel.Instance.Loaded -= ArmDisarmOtherCodesModel_Loaded; ArmDisarmOtherCodesModel.Instance.Loaded += ArmDisarmOtherCodesModel_Loaded; ArmDisarmOtherCodesModel_Loaded(s, e); };
            this.Unloaded += (s, e) => ArmDisarmOtherCodesModel.Instance.Loaded -= ArmDisarmOtherCodesModel_Loaded;
        }

        /// <summary>
        /// Load replaces the list object and the model sends no change notification, so without
        /// this rebind the grid keeps showing the old rows.
        /// </summary>
        private void ArmDisarmOtherCodesModel_Loaded(object sender, EventArgs e)
        {
            ThreadControl.ThreadControl.Instance.DispatchIfNecessary(() =>
            {
                // In WPF, setting DataContext to the instance it already holds is no change, so
                // bindings would not re-read; going through null forces them to.
                this.DataContext = null;
                this.DataContext = ArmDisarmOtherCodesModel.Instance;
            });

        }
    }

    public class ArmDisarmOtherCodesModel
    {
        private static ArmDisarmOtherCodesModel _instance;
        public event EventHandler Loaded;

        public string ArmDisarmOtherCodesTitle { get; set; } = Translations.MonitoringCodes;
        public IList<SingleSetting> ArmDisarmOtherCodes { get; set; }

        private ArmDisarmOtherCodesModel()
        {
            Load();
        }

        /// <summary>
        /// The constructor is private, so this getter is the only source of a model; every page
        /// shares the one instance and its Loaded subscribers.
        /// </summary>
        public static ArmDisarmOtherCodesModel Instance
        {
            get
            {
                if (_instance == null)
                    _instance = new ArmDisarmOtherCodesModel();
                return _instance;
            }
        }
        /// <summary>
        /// Reads the six fields at call time, so calling Load again shows later values. Each row's
        /// lambda writes one field back; for example, typing into the second row sets
        /// KeySwitchRestore.
        /// </summary>
        public void Load()
        {
            ArmDisarmOtherCodes = new List<SingleSetting>();
            ArmDisarmOtherCodes.Add(new SingleSetting
            {
                Title = Translations.MonitoringCodesKeySwitchEvent,
                ToolTip = Translations.ToolTipEventReportCode,
                TextBoxVisible = true,
                TextBoxText = SystemLoaded.System.Instance.ArmDisarmOtherCodes.KeySwitchEvent,
                TextBoxTextChanged = t => { SystemLoaded.System.Instance.ArmDisarmOtherCodes.KeySwitchEvent = t; },
            });
            ArmDisarmOtherCodes.Add(new SingleSetting
            {
                Title = Translations.MonitoringCodesKeySwitchRestore,
                ToolTip = Translations.ToolTipEventReportCode,
                TextBoxVisible = true,
                TextBoxText = SystemLoaded.System.Instance.ArmDisarmOtherCodes.KeySwitchRestore,
                TextBoxTextChanged = t => { SystemLoaded.System.Instance.ArmDisarmOtherCodes.KeySwitchRestore = t; },
            });
            ArmDisarmOtherCodes.Add(new SingleSetting
            {
                Title = Translations.MonitoringCodesAutoArmEvent,
                ToolTip = Translations.ToolTipEventReportCode,
                TextBoxVisible = true,
                TextBoxText = SystemLoaded.System.Instance.ArmDisarmOtherCodes.AutoArmDisarmEvent,
                TextBoxTextChanged = t => { SystemLoaded.System.Instance.ArmDisarmOtherCodes.AutoArmDisarmEvent = t; },
            });
            ArmDisarmOtherCodes.Add(new SingleSetting
            {
                Title = Translations.MonitoringCodesAutoArmRestore,
                ToolTip = Translations.ToolTipEventReportCode,
                TextBoxVisible = true,
                TextBoxText = SystemLoaded.System.Instance.ArmDisarmOtherCodes.AutoArmDisarmRestore,
                TextBoxTextChanged = t => { SystemLoaded.System.Instance.ArmDisarmOtherCodes.AutoArmDisarmRestore = t; },
            });
            ArmDisarmOtherCodes.Add(new SingleSetting
            {
                Title = Translations.MonitoringCodesQuickArmEvent,
                ToolTip = Translations.ToolTipEventReportCode,
                TextBoxVisible = true,
                TextBoxText = SystemLoaded.System.Instance.ArmDisarmOtherCodes.QuickArmEvent,
                TextBoxTextChanged = t => { SystemLoaded.System.Instance.ArmDisarmOtherCodes.QuickArmEvent = t; },
            });
            ArmDisarmOtherCodes.Add(new SingleSetting
            {
                Title = Translations.MonitoringCodesAutoArmFailEvent,
                ToolTip = Translations.ToolTipEventReportCode,
                TextBoxVisible = true,
                TextBoxText = SystemLoaded.System.Instance.ArmDisarmOtherCodes.AutoArmFailEvent,
                TextBoxTextChanged = t => { SystemLoaded.System.Instance.ArmDisarmOtherCodes.AutoArmFailEvent = t; },
            });



            // Raised only once all six rows are added, so a subscriber never rebinds to a
            // half-built list.
            Loaded?.Invoke(this, EventArgs.Empty);
        }
    }
}
