/*
 * Shows per-user arm/disarm report codes as a data grid whose column headers come from DisplayName
 * attributes. Its model is a lazily created singleton with an empty constructor, so nothing is
 * loaded until someone calls Load. Load copies SystemLoaded.System.Instance.ArmDisarmUsersCodes
 * into the model's property and raises Loaded. While the page is subscribed, it answers by
 * clearing and resetting its DataContext.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Controls;
using System.ComponentModel;
using AlarmConfiguration.ReportCodes;

namespace AlarmConfiguration.ReportCodesPages
{
    /// <summary>
    /// Interaction logic for ArmDisarmUserCodesPage.xaml
    /// </summary>
    public partial class ArmDisarmUserCodesPage : Page
    {
        public ArmDisarmUserCodesPage()
        {
            InitializeComponent();
            // Load runs before the handler is attached, so this page binds the current list
            // directly.
            ArmDisarmUserCodesModel.Instance.Load();
            var model = ArmDisarmUserCodesModel.Instance;
            this.DataContext = model;
            model.Loaded += ArmDisarmUserCodes_Loaded;
            // Listens only while shown, so the singleton holds no page that was left; shown again,
            // the page rebinds to any load it missed.
            this.Loaded += (s, e) => { model.Loaded -= ArmDisarmUserCodes_Loaded; model.Loaded += ArmDisarmUserCodes_Loaded; ArmDisarmUserCodes_Loaded(s, e); };
            this.Unloaded += (s, e) => model.Loaded -= ArmDisarmUserCodes_Loaded;
        }

        /// <summary>
        /// Load assigns a new list without raising any change notification. Going through null
        /// forces WPF to re-read the bindings, because assigning the same model again would count
        /// as no change.
        /// </summary>
        private void ArmDisarmUserCodes_Loaded(object sender, EventArgs e)
        {
            ThreadControl.ThreadControl.Instance.DispatchIfNecessary(() =>
            {
                this.DataContext = null;
                this.DataContext = ArmDisarmUserCodesModel.Instance;
            });
            
        }

        /// <summary>
        /// Runs for each column the grid generates. A property with a non-empty DisplayName gets
        /// that text as its header; any other property keeps the header the grid gave it.
        /// </summary>
        private void OnAutoGeneratingColumn(object sender, DataGridAutoGeneratingColumnEventArgs e)
        {
            string displayName = GetPropertyDisplayName(e.PropertyDescriptor);
            if (!string.IsNullOrEmpty(displayName))
            {
                e.Column.Header = displayName;
            }
        }

        /// <summary>
        /// Accepts a PropertyDescriptor or a PropertyInfo and returns null for anything else. For a
        /// descriptor, the collection indexer returns DisplayNameAttribute.Default when the
        /// property has no such attribute. The != test compares references, so that default
        /// instance yields null.
        /// </summary>
        private string GetPropertyDisplayName(object descriptor)
        {
            PropertyDescriptor pd = descriptor as PropertyDescriptor;
            if (pd != null)
            {
                // Check for DisplayName attribute
                DisplayNameAttribute displayName = pd.Attributes[typeof(DisplayNameAttribute)] as DisplayNameAttribute;
                if (displayName != null && displayName != DisplayNameAttribute.Default)
                {
                    return displayName.DisplayName;
                }
            }
            else
            {
                // Reflection returns only attributes that are really applied, so a property
                // without one gives an empty array and null.
                PropertyInfo pi = descriptor as PropertyInfo;
                if (pi != null)
                {
                    // Check for DisplayName attribute
                    Object[] attributes = pi.GetCustomAttributes(typeof(DisplayNameAttribute), true);
                    for (int i = 0; i < attributes.Length; ++i)
                    {
                        DisplayNameAttribute displayName = attributes[i] as DisplayNameAttribute;
                        if (displayName != null && displayName != DisplayNameAttribute.Default)
                        {
                            return displayName.DisplayName;
                        }
                    }
                }
            }
            return null;
        }
    }


    public class ArmDisarmUserCodesModel
    {
        private static ArmDisarmUserCodesModel _instance;
        public event EventHandler Loaded;
        public static ArmDisarmUserCodesModel Instance { get
            {
                if (_instance == null)
                    _instance = new ArmDisarmUserCodesModel();
                return _instance;
            }
        }

        public IList<ArmDisarmUsersCodes> ArmDisarmUsersCodes { get; set; }
        private ArmDisarmUserCodesModel()
        {
        }

        /// <summary>
        /// Takes whatever the system object holds at call time. The constructor never calls Load,
        /// so each page must call it before binding.
        /// </summary>
        public void Load()
        {
            ArmDisarmUsersCodes = SystemLoaded.System.Instance.ArmDisarmUsersCodes;
            Loaded?.Invoke(this, EventArgs.Empty);
        }
    }
}
