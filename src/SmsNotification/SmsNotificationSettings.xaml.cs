using System;
using System.ComponentModel;
using System.Reflection;
using System.Windows.Controls;

namespace AlarmConfiguration.SmsNotification
{
    /// <summary>
    /// Логика взаимодействия для SmsNotificationSettings.xaml
    /// </summary>
    public partial class SmsNotificationSettings : Page
    {
        public SmsNotificationSettings()
        {
            InitializeComponent();
            var model = SmsNotificationSettingsModel.Instance;
            // Load runs before this page subscribes, so this first Loaded event does not reach the
            // handler; the data context is set directly instead.
            model.Load();
            this.DataContext = model;
            model.Loaded += SmsNotificationSettingsModel_Loaded;
            // Listens only while shown, so the singleton holds no page that was left; shown again,
            // the page rebinds to any load it missed.
            this.Loaded += (s, e) => { model.Loaded -= SmsNotificationSettingsModel_Loaded; model.Loaded += SmsNotificationSettingsModel_Loaded; SmsNotificationSettingsModel_Loaded(s, e); };
            this.Unloaded += (s, e) => model.Loaded -= SmsNotificationSettingsModel_Loaded;
        }

        /// <summary>
        /// Setting the context to null before assigning the same singleton again makes every
        /// binding re-read the model. Assigning the same object a second time on its own would
        /// change nothing.
        /// </summary>
        private void SmsNotificationSettingsModel_Loaded(object sender, EventArgs e)
        {
            ThreadControl.ThreadControl.Instance.DispatchIfNecessary(() =>
            {
                this.DataContext = null;
                this.DataContext = SmsNotificationSettingsModel.Instance;
            });
        }

        /// <summary>
        /// When no display name is found, the header stays as the grid generated it.
        /// </summary>
        private void OnAutoGeneratingColumn(object sender, DataGridAutoGeneratingColumnEventArgs e)
        {
            var displayName = GetPropertyDisplayName(e.PropertyDescriptor);
            if (!string.IsNullOrEmpty(displayName))
            {
                e.Column.Header = displayName;
            }
        }
        
        /// <summary>
        /// Accepts either a PropertyDescriptor or a PropertyInfo. The default DisplayNameAttribute,
        /// whose name is empty, counts as no name, and any other descriptor type returns null.
        /// </summary>
        private string GetPropertyDisplayName(object descriptor)
        {
            if (descriptor is PropertyDescriptor pd)
            {
                if (pd.Attributes[typeof(DisplayNameAttribute)] is DisplayNameAttribute attr && attr != DisplayNameAttribute.Default)
                {
                    return attr.DisplayName;
                }
            }
            else if (descriptor is PropertyInfo pi)
            {
                foreach (var attr in pi.GetCustomAttributes(typeof(DisplayNameAttribute), true))
                {
                    if (attr is DisplayNameAttribute dna && dna != DisplayNameAttribute.Default)
                    {
                        return dna.DisplayName;
                    }
                }
            }
            return null;
        }
    }
}
