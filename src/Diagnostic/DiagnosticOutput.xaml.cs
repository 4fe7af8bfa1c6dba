using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using AlarmConfiguration.Resources;

namespace AlarmConfiguration.Diagnostic
{
    public partial class DiagnosticOutput : Page, ITreeViewChanged
    {
        public DiagnosticOutput()
        {
            InitializeComponent();
            var model = DiagnosticOutputModel.Instance;
            // Load runs on every page construction and re-reads the output list from the system
            // settings into the shared model.
            model.Load();
            DataContext = model;
        }

        private void OnAutoGeneratingColumn(object sender, DataGridAutoGeneratingColumnEventArgs e)
        {
            // Get your property's attributes here
            string displayName = GetPropertyDisplayName(e.PropertyDescriptor);

            // Override header only if attribute was found
            if (!String.IsNullOrEmpty(displayName))
                e.Column.Header = displayName;

            // The switching commands are shown as buttons that send them to the panel.
            if (e.PropertyType == typeof(ICommand))
            {
                // TurnOnCommand gets the turn-on text; every other ICommand property, such as
                // TurnOffCommand, gets the turn-off text.
                var text = e.PropertyName == nameof(DiagnosticOutputValues.TurnOnCommand)
                    ? Translations.DiagnosticOutputTurnOn : Translations.DiagnosticOutputTurnOff;
                var button = new FrameworkElementFactory(typeof(Button));
                button.SetValue(ContentControl.ContentProperty, text);
                // The binding path is the property name, resolved against each row's item, so each
                // button fires that row's own command.
                button.SetBinding(Button.CommandProperty, new Binding(e.PropertyName));
                // Replacing e.Column discards the header set above, and the button text becomes
                // the header.
                e.Column = new DataGridTemplateColumn { Header = text, CellTemplate = new DataTemplate { VisualTree = button } };
            }
        }

        //Helper to get attribute value
        private string GetPropertyDisplayName(Object descriptor)
        {
            // Handles two descriptor kinds, a PropertyDescriptor or else a PropertyInfo; anything
            // else yields null and the default header is kept.
            PropertyDescriptor pd = descriptor as PropertyDescriptor;
            if (pd != null)
            {
                // Check for DisplayName attribute and set the column header accordingly
                DisplayNameAttribute att = pd.Attributes[typeof (DisplayNameAttribute)] as DisplayNameAttribute;
                // The shared Default instance carries an empty name, so it is skipped.
                if (att != null && att != DisplayNameAttribute.Default)
                {
                    return att.DisplayName;
                }
            }
            else
            {
                System.Reflection.PropertyInfo pi = descriptor as System.Reflection.PropertyInfo;
                if (pi != null)
                {
                    // Check for DisplayName attribute and set the column header accordingly
                    Object[] attributes = pi.GetCustomAttributes(typeof (DisplayNameAttribute), true);
                    for (int i = 0; i < attributes.Length; ++i)
                    {
                        DisplayNameAttribute att = attributes[i] as DisplayNameAttribute;
                        if (att != null && att != DisplayNameAttribute.Default)
                        {
                            return att.DisplayName;
                        }
                    }
                }
            }
            return null;
        }

        public void NavigateTo()
        {
            // Refreshes each row's OutputName from the current settings.
            DiagnosticOutputModel.Instance.ReloadNames();
        }
    }
}
