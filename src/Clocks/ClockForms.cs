/*
 * Provides a shared model, whose clock list is taken from the loaded system settings, and the page
 * that shows it. Load replaces the list reference and raises Loaded. The page calls Load when it
 * is built, binds to the model, and rebinds whenever Loaded fires while it is on screen. Grid
 * columns generated from clock properties take their header from a DisplayName attribute when one
 * is set.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Controls;

namespace AlarmConfiguration.Clocks
{
    public class ClockModel
    {
        public event EventHandler Loaded;

        /// <summary>
        /// Created lazily on first access, then shared by every page.
        /// </summary>
        private static ClockModel _instance;
        /// <summary>
        /// Instance
        /// </summary>
        public static ClockModel Instance
        {
            get
            {
                if (_instance == null)
                {
                    _instance = new ClockModel();
                }
                return _instance;
            }
        }

        public IList<Clock> Clocks { get; set; }

        private ClockModel()
        {
        }

        /// <summary>
        /// Loads the data
        /// </summary>
        public void Load()
        {
            // Takes the same list object that the system settings hold, so edits to clocks through
            // the page change those settings directly.
            this.Clocks = SystemLoaded.System.Instance.Clocks;
            Loaded?.Invoke(this, EventArgs.Empty);
        }
    }

    /// <summary>
    /// Interaction logic for ClockPage.xaml
    /// </summary>
    public partial class ClockPage : Page
    {
        public ClockPage()
        {
            this.InitializeComponent();
            ClockModel clockModel = ClockModel.Instance;
            // Each new page reloads, so it starts from the current system list even if the model
            // was loaded earlier.
            clockModel.Load();
            this.DataContext = (clockModel);
            clockModel.Loaded += ClockModel_Loaded;
            // Listens only while shown, so the singleton holds no page that was left; shown again,
            // the page rebinds to any load it missed.
            this.Loaded += (s, e) => { clockModel.Loaded -= ClockModel_Loaded; clockModel.Loaded += ClockModel_Loaded; ClockModel_Loaded(s, e); };
            this.Unloaded += (s, e) => clockModel.Loaded -= ClockModel_Loaded;
        }

        private void ClockModel_Loaded(object sender, EventArgs e)
        {
            ThreadControl.ThreadControl.Instance.DispatchIfNecessary(() =>
            {
                // Setting null first matters: assigning the same instance again would not refresh
                // the bindings, so the list would not be re-read.
                this.DataContext = null;
                this.DataContext = (ClockModel.Instance);
            });
        }

        /// <summary>
        /// Keeps the generated header when no display name is found.
        /// </summary>
        private void OnAutoGeneratingColumn(object sender, DataGridAutoGeneratingColumnEventArgs e)
        {
            string name = this.GetPropertyDisplayName(e.PropertyDescriptor);
            if (!String.IsNullOrEmpty(name))
                e.Column.Header = name;
        }

        /// <summary>
        /// Accepts either a component-model descriptor or a reflection property. The default
        /// DisplayName attribute counts as none, and a null result means no name.
        /// </summary>
        private string GetPropertyDisplayName(object descriptor)
        {
            if (descriptor is PropertyDescriptor propertyDescriptor)
            {
                System.ComponentModel.DisplayNameAttribute attribute = propertyDescriptor.Attributes[typeof(System.ComponentModel.DisplayNameAttribute)] as System.ComponentModel.DisplayNameAttribute;
                if (attribute != null && attribute != System.ComponentModel.DisplayNameAttribute.Default)
                {
                    return attribute.DisplayName;
                }
            }
            else
            {
                System.Reflection.PropertyInfo propertyInfo = descriptor as System.Reflection.PropertyInfo;
                if (propertyInfo != null)
                {
                    var attributes = propertyInfo.GetCustomAttributes(typeof(System.ComponentModel.DisplayNameAttribute), true);
                    foreach (object attrib in attributes)
                    {
                        System.ComponentModel.DisplayNameAttribute displayName = attrib as System.ComponentModel.DisplayNameAttribute;
                        if (displayName != null && displayName != System.ComponentModel.DisplayNameAttribute.Default)
                        {
                            return displayName.DisplayName;
                        }
                    }
                }
            }
            return null;
        }
    }
}
