using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using AlarmConfiguration.Resources;

namespace AlarmConfiguration.Diagnostic
{
    public partial class DiagnosticSpecial : Page
    {
        public DiagnosticSpecial()
        {
            InitializeComponent();
            var model = DiagnosticSpecialModel.Instance;
            // Each new page re-reads the module list from the system settings into the shared
            // model.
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

            // The module's Update command is shown as a button that opens its update window.
            if (e.PropertyType == typeof(ICommand))
            {
                var button = new FrameworkElementFactory(typeof(Button));
                button.SetValue(ContentControl.ContentProperty, Translations.DiagnosticSpecialUpdate);
                // Binding by property name against the row item makes each button run its own
                // module's Update command.
                button.SetBinding(Button.CommandProperty, new Binding(e.PropertyName));
                // The new template column replaces the generated one, so its header is the update
                // text rather than any display name.
                e.Column = new DataGridTemplateColumn { Header = Translations.DiagnosticSpecialUpdate, CellTemplate = new DataTemplate { VisualTree = button } };
            }
        }

        //Helper to get attribute value
        private string GetPropertyDisplayName(Object descriptor)
        {
            // Accepts a PropertyDescriptor or a PropertyInfo; for anything else, or when no
            // non-default DisplayName is found, it returns null and the default header stays.
            PropertyDescriptor pd = descriptor as PropertyDescriptor;
            if (pd != null)
            {
                // Check for DisplayName attribute and set the column header accordingly
                DisplayNameAttribute att = pd.Attributes[typeof (DisplayNameAttribute)] as DisplayNameAttribute;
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

        private void CopySerial(object sender, MouseButtonEventArgs e)
        {
            // SerialNumber here is the page element, not the model property; its Content is cast
            // to string, so non-string content throws an InvalidCastException.
            Clipboard.SetText((string)SerialNumber.Content);
        }
    }
}
