/*
 * Builds the rows of the cloud communication settings page from the loaded system settings, and
 * writes each edit straight back to them. Each row is a SingleSetting that holds its current value
 * and a callback for changes. Load rebuilds all rows and raises Loaded, and the page rebinds when
 * that event fires while it is shown.
 */
using System;
using System.Collections.Generic;
using AlarmConfiguration.SystemSettings;
using AlarmConfiguration.Resources;
using AlarmConfiguration.Data;
using System.Windows.Controls;

namespace AlarmConfiguration.Communication.Cloud
{
    public class CloudSettingsModel
    {
        public event EventHandler Loaded;

        /// <summary>
        /// Created lazily. The constructor already calls Load, which runs before any handler can
        /// subscribe, so that first Loaded event has no listeners.
        /// </summary>
        private static CloudSettingsModel _instance;
        /// <summary>
        /// Instance
        /// </summary>
        public static CloudSettingsModel Instance
        {
            get
            {
                if (_instance == null)
                {
                    _instance = new CloudSettingsModel();
                }
                return _instance;
            }
        }

        public IList<SingleSetting> GeneralSettings { get; set; }
        public string GeneralSettingsTitle { get; set; } = Translations.CommunicationCloudMainSettings;

        #region Private Functions

        /// <summary>
        /// Constructor of the inputs form model.
        /// Loading of last preferences.
        /// </summary>
        private CloudSettingsModel()
        {
            this.Load();
        }

        #endregion

        #region Public Functions

        /// <summary>
        /// Loads the data
        /// </summary>
        public void Load()
        {
            // Load replaces the whole list rather than updating rows, which is why a page must
            // rebind on Loaded.
            GeneralSettings = new List<SingleSetting>();
            // The combo box index is the numeric connection type, and the callback casts the index
            // back, so the four items must stay in the enum's numeric order.
            GeneralSettings.Add(new SingleSetting
            {
                Title = Translations.CommunicationCloudConnectionType,
                ComboBoxVisible = true,
                ToolTip = Translations.ToolTipCommunicationCloudConnectionType,
                ComboBoxIndex = (byte)(SystemLoaded.System.Instance.CommunicationCloud.Connection),
                ComboBoxItems = new List<string>(){
                     Translations.CommunicationCloudConnectionTypeOnlyTcpIp,
                     Translations.CommunicationCloudConnectionTypeOnlyGPRS,
                     Translations.CommunicationCloudConnectionTypeIP_GPRS,
                     Translations.CommunicationCloudConnectionTypeGPRS_IP
                 },
                ComboBoxIndexChanged = i =>
                {
                    SystemLoaded.System.Instance.CommunicationCloud.Connection = (CommunicationCloud.ConnectionType)i;
                },
            });

            // cloudAddress is declared before the object it will hold so the callback can refer to
            // it. The callback reads the variable when it runs, so it sees the second instance,
            // not this first one.
            SingleSetting cloudAddress = new SingleSetting();
            cloudAddress = new SingleSetting
            {
                Title = Translations.CommunicationCloudServerAddress,
                TextBoxVisible = true,
                TextBoxText = SystemLoaded.System.Instance.CommunicationCloud.CloudAddress,
                ToolTip = Translations.ToolTipCommunicationCloudCloudServerAddress,
                TextBoxTextChanged = t =>
                {
                    // The length limit applies before trimming, so leading spaces count against
                    // it; with a limit of 5, " abcdef" is cut to " abcd" and stored as "abcd".
                    if (t.Length > Constants.LENGTH_CLOUD_ADDRESS)
                    {
                        t = t.Substring(0, Constants.LENGTH_CLOUD_ADDRESS);
                    }
                    SystemLoaded.System.Instance.CommunicationCloud.CloudAddress = t.Trim();
                    // Writes the stored form back into the box only when it differs, so text
                    // already in that form causes no further change.
                    if (cloudAddress.TextBoxText != SystemLoaded.System.Instance.CommunicationCloud.CloudAddress)
                    {
                        cloudAddress.TextBoxText = SystemLoaded.System.Instance.CommunicationCloud.CloudAddress;
                    }
                },
            };
            GeneralSettings.Add(cloudAddress);

            // The bounds 1 to 65535 fit ushort, the type the callback casts to.
            GeneralSettings.Add(new SingleSetting
            {
                Title = Translations.CommunicationCloudPort,
                NumericSettingsVisible = true,
                Maximum = 65535,
                Minimum = 1,
                Value = SystemLoaded.System.Instance.CommunicationCloud.Port,
                ToolTip = Translations.ToolTipCommunicationCloudCloudServerPort,
                ValueChanged = v =>
                {
                    SystemLoaded.System.Instance.CommunicationCloud.Port = (ushort)v;
                },
            });

            Loaded?.Invoke(this, EventArgs.Empty);
        }
        #endregion
    }


    /// <summary>
	/// Interaction logic for CloudSettings.xaml
	/// </summary>
	public partial class CloudSettings : Page
    {
        /// <summary>
        /// Binds to the singleton, so every page instance shows the same rows.
        /// </summary>
        public CloudSettings()
        {
            this.InitializeComponent();
            this.DataContext = (CloudSettingsModel.Instance);
            CloudSettingsModel.Instance.Loaded += CloudSettingsModel_Loaded;
            // Listens only while shown, so the singleton holds no page that was left; shown again,
            // the page rebinds to any load it missed.
            this.Loaded += (s, e) => { CloudSettingsModel.Instance.Loaded -= CloudSettingsModel_Loaded; CloudSettingsModel.Instance.Loaded += CloudSettingsModel_Loaded; CloudSettingsModel_Loaded(s, e); };
            this.Unloaded += (s, e) => CloudSettingsModel.Instance.Loaded -= CloudSettingsModel_Loaded;
        }

        private void CloudSettingsModel_Loaded(object sender, EventArgs e)
        {
            // Setting null before the same instance forces the bindings to re-read the replaced
            // list.
            ThreadControl.ThreadControl.Instance.DispatchIfNecessary(() =>
            {
                this.DataContext = null;
                this.DataContext = (CloudSettingsModel.Instance);
            });
        }
    }
}
