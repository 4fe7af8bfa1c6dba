/*
 * Shows the zone report codes on a page whose grid headers can come from display names. The
 * constructor loads the shared model, binds to it and follows its Loaded event while shown,
 * rebinding after each reload. Generated columns take their header from a property's DisplayName
 * attribute when one is set.
 */
using System;
using System.ComponentModel;
using System.Reflection;
using System.Windows.Controls;

namespace AlarmConfiguration.ReportCodesPages
{
    /// <summary>
    /// Interaction logic for ZonesCodesPage.xaml
    /// </summary>
    public partial class ZonesCodesPage : Page
    {
        public ZonesCodesPage()
        {
            InitializeComponent();

            // Load runs before this page subscribes, so this first load does not reach its own
            // handler.
            ZonesCodesModel.Instance.Load();
            var model = ZonesCodesModel.Instance;
            DataContext = model;
            model.Loaded += ZonesCodesModel_Loaded;
            // Listens only while shown, so the singleton holds no page that was left; shown again,
            // the page rebinds to any load it missed.
            Loaded += (s, e) => { model.Loaded -= ZonesCodesModel_Loaded; model.Loaded += ZonesCodesModel_Loaded; ZonesCodesModel_Loaded(s, e); };
            Unloaded += (s, e) => model.Loaded -= ZonesCodesModel_Loaded;
        }

        /// <summary>
        /// Clearing DataContext before setting it again makes bindings re-evaluate; assigning the
        /// same instance alone would not count as a change, so a reloaded ZonesCodes list would not
        /// appear.
        /// </summary>
        private void ZonesCodesModel_Loaded(object sender, EventArgs e)
        {
            ThreadControl.ThreadControl.Instance.DispatchIfNecessary(() =>
            {
                DataContext = null;
                DataContext = ZonesCodesModel.Instance;
            });
        }

        private void OnAutoGeneratingColumn(object sender, DataGridAutoGeneratingColumnEventArgs e)
        {
            // When no usable display name is found, the column keeps the header the grid generated
            // for it.
            string displayName = GetPropertyDisplayName(e.PropertyDescriptor);
            if (!string.IsNullOrEmpty(displayName))
            {
                e.Column.Header = displayName;
            }
        }

        /// <summary>
        /// Takes object because the descriptor may be a PropertyDescriptor or a PropertyInfo; any
        /// other type, or a property without a non-default DisplayName, yields null.
        /// </summary>
        private string GetPropertyDisplayName(object descriptor)
        {
            PropertyDescriptor pd = descriptor as PropertyDescriptor;
            if (pd != null)
            {
                DisplayNameAttribute attribute = pd.Attributes[typeof(DisplayNameAttribute)] as DisplayNameAttribute;
                // DisplayNameAttribute.Default carries an empty name, so it is skipped as if
                // absent.
                if (attribute != null && attribute != DisplayNameAttribute.Default)
                {
                    return attribute.DisplayName;
                }
            }
            else
            {
                PropertyInfo pi = descriptor as PropertyInfo;
                if (pi != null)
                {
                    // Passing true also reads attributes inherited from base declarations; the
                    // first non-default one wins.
                    object[] attributes = pi.GetCustomAttributes(typeof(DisplayNameAttribute), true);
                    for (int i = 0; i < attributes.Length; ++i)
                    {
                        DisplayNameAttribute attribute = attributes[i] as DisplayNameAttribute;
                        if (attribute != null && attribute != DisplayNameAttribute.Default)
                        {
                            return attribute.DisplayName;
                        }
                    }
                }
            }
            return null;
        }
    }
}
