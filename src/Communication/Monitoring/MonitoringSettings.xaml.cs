using System;
using System.ComponentModel;
using System.Reflection;
using System.Windows.Controls;

namespace AlarmConfiguration.Communication.Monitoring
{
    public partial class MonitoringSettings : Page
    {
        public MonitoringSettings()
        {
            InitializeComponent();
            var model = MonitoringSettingsModel.Instance;
            // Load raises Loaded before this page subscribes, so only other listeners hear this
            // first call; the page binds directly afterwards.
            model.Load();
            DataContext = model;

            model.Loaded += MonitoringSettingsModel_Loaded;
            // Listens only while shown, so the singleton holds no page that was left; shown again,
            // the page rebinds to any load it missed.
            Loaded += (s, e) => { model.Loaded -= MonitoringSettingsModel_Loaded; model.Loaded += MonitoringSettingsModel_Loaded; MonitoringSettingsModel_Loaded(s, e); };
            Unloaded += (s, e) => model.Loaded -= MonitoringSettingsModel_Loaded;
        }

        private void MonitoringSettingsModel_Loaded(object sender, EventArgs e)
        {
            ThreadControl.ThreadControl.Instance.DispatchIfNecessary(() =>
            {
                // Clearing first makes WPF re-read all bindings; setting the same instance again
                // on its own would not refresh them.
                DataContext = null;
                DataContext = MonitoringSettingsModel.Instance;
            });
        }

        private void OnAutoGeneratingColumn(object sender, DataGridAutoGeneratingColumnEventArgs e)
        {
            var displayName = GetPropertyDisplayName(e.PropertyDescriptor);
            if (!string.IsNullOrEmpty(displayName))
            {
                e.Column.Header = displayName;
            }
        }

        /// <summary>
        /// Accepts a PropertyDescriptor or a PropertyInfo. A missing attribute, or the default one
        /// with its empty name, gives null, and the caller then keeps the generated header.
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
                    if (attr is DisplayNameAttribute dnAttr && dnAttr != DisplayNameAttribute.Default)
                    {
                        return dnAttr.DisplayName;
                    }
                }
            }

            return null;
        }
    }
}
