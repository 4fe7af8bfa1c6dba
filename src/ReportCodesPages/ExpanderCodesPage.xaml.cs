/*
 * Shows expander report codes in a data grid and relabels columns that carry a DisplayName
 * attribute. The page calls Load on a shared, lazily created model, which copies
 * SystemLoaded.System.Instance.ExpanderCodes into its property and raises Loaded. While the page
 * is subscribed, it rebinds by clearing and resetting its DataContext.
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
    /// Interaction logic for ExpanderCodesPage.xaml
    /// </summary>
    public partial class ExpanderCodesPage : Page
    {
        public ExpanderCodesPage()
        {
            InitializeComponent();
            // Load runs before the handler below is attached, so this page starts from the current
            // list.
            ExpanderCodesModel.Instance.Load();
            var model = ExpanderCodesModel.Instance;
            this.DataContext = model;
            // The Loaded handler removes this delegate before adding it again, so the page stays
            // subscribed exactly once.
            model.Loaded += ExpanderCodesModel_Loaded;
            // Listens only while shown, so the singleton holds no page that was left; shown again,
            // the page rebinds to any load it missed.
            this.Loaded += (s, e) => { model.Loaded -= ExpanderCodesModel_Loaded; model.Loaded += ExpanderCodesModel_Loaded; ExpanderCodesModel_Loaded(s, e); };
            this.Unloaded += (s, e) => model.Loaded -= ExpanderCodesModel_Loaded;
        }

        /// <summary>
        /// Without this, a later Load would leave the grid showing the old list. Going through null
        /// makes WPF re-read the bindings, which setting the same instance again would not do.
        /// </summary>
        private void ExpanderCodesModel_Loaded(object sender, EventArgs e)
        {
            ThreadControl.ThreadControl.Instance.DispatchIfNecessary(() =>
            {
                this.DataContext = null;
                this.DataContext = ExpanderCodesModel.Instance;
            });
        }

        /// <summary>
        /// Columns whose property has no DisplayName, or has an empty one, keep the header the grid
        /// generated.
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
        /// Returns null for anything that is neither a PropertyDescriptor nor a PropertyInfo. When
        /// the attribute is missing, the descriptor indexer hands back
        /// DisplayNameAttribute.Default. That instance is caught by a reference comparison, since
        /// DisplayNameAttribute defines no == operator.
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
                PropertyInfo pi = descriptor as PropertyInfo;
                if (pi != null)
                {
                    // Check for DisplayName attribute
                    Object[] attributes = pi.GetCustomAttributes(typeof(DisplayNameAttribute), true);
                    // Inherited attributes are included, and the first one that is not the default
                    // wins.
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


    public class ExpanderCodesModel
    {
        private static ExpanderCodesModel _instance;
        public event EventHandler Loaded;

        public static ExpanderCodesModel Instance
        {
            get
            {
                if (_instance == null)
                    _instance = new ExpanderCodesModel();
                return _instance;
            }
        }

        public IList<ExpanderCodes> ExpanderCodes { get; set; }
        private ExpanderCodesModel()
        {
        }

        /// <summary>
        /// Each call reads the system object again and then notifies subscribers. Pages call it
        /// themselves, because the constructor does not.
        /// </summary>
        public void Load()
        {
            ExpanderCodes = SystemLoaded.System.Instance.ExpanderCodes;
            Loaded?.Invoke(this, EventArgs.Empty);
        }
    }
}
