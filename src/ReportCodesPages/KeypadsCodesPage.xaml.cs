/*
 * Shows keypad report codes in a data grid whose headers come from DisplayName attributes. The
 * page calls Load on a shared, lazily created model, which takes
 * SystemLoaded.System.Instance.KeypadsCodes and raises Loaded. While the page is subscribed, it
 * answers by rebinding its DataContext.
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
    /// Interaction logic for KeypadsCodesPage.xaml
    /// </summary>
    public partial class KeypadsCodesPage : Page
    {
        public KeypadsCodesPage()
        {
            InitializeComponent();
            // Load comes before the handler is attached, so this page binds current data.
            KeypadsCodesModel.Instance.Load();
            var model = KeypadsCodesModel.Instance;
            this.DataContext = model;
            // Both here and in the Loaded handler, the delegate is removed before being added
            // again, so the page never holds two copies.
            model.Loaded += KeypadsCodesModel_Loaded;
            // Listens only while shown, so the singleton holds no page that was left; shown again,
            // the page rebinds to any load it missed.
            this.Loaded += (s, e) => { model.Loaded -= KeypadsCodesModel_Loaded; model.Loaded += KeypadsCodesModel_Loaded; KeypadsCodesModel_Loaded(s, e); };
            this.Unloaded += (s, e) => model.Loaded -= KeypadsCodesModel_Loaded;
        }

        /// <summary>
        /// Load sets a new list and raises no property change. Clearing DataContext and setting it
        /// back makes WPF re-evaluate the bindings; setting the same model directly would be
        /// ignored.
        /// </summary>
        private void KeypadsCodesModel_Loaded(object sender, EventArgs e)
        {
            ThreadControl.ThreadControl.Instance.DispatchIfNecessary(() =>
            {
                this.DataContext = null;
                this.DataContext = KeypadsCodesModel.Instance;
            });

        }

        /// <summary>
        /// A property without a usable DisplayName yields null or empty, and its generated header
        /// stays unchanged.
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
        /// For a PropertyDescriptor, a missing attribute comes back as
        /// DisplayNameAttribute.Default, which the reference check turns into null. A PropertyInfo
        /// is searched through its applied attributes, including inherited ones.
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


    public class KeypadsCodesModel
    {
        private static KeypadsCodesModel _instance;
        public event EventHandler Loaded;
        public static KeypadsCodesModel Instance
        {
            get
            {
                if (_instance == null)
                    _instance = new KeypadsCodesModel();
                return _instance;
            }
        }

        public IList<KeypadsCodes> KeypadsCodes { get; set; }

        private KeypadsCodesModel()
        {
        }

        /// <summary>
        /// Called by the page constructor, because the model constructor is empty. Later calls
        /// refresh any page that is currently shown.
        /// </summary>
        public void Load()
        {
            KeypadsCodes = SystemLoaded.System.Instance.KeypadsCodes;
            Loaded?.Invoke(this, EventArgs.Empty);
        }
    }
}
