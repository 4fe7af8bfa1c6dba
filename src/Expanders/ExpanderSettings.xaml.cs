using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Reflection;
using System.Windows.Controls;

namespace AlarmConfiguration.Expanders
{
    /// <summary>
    /// Interaction logic for ExpanderSettings.xaml
    /// </summary>
    public partial class ExpanderSettings : Page
    {
		public ExpanderSettings()
        {
            InitializeComponent();
            var model = ExpandersSettingsModel.Instance;
            model.Load();
            DataContext = model;
			// The handler is attached after the first Load, so only later Load calls raise it.
			model.Loaded += ExpanderSettingsModel_Loaded;
			// Listens only while shown, so the singleton holds no page that was left; shown again,
			// the page rebinds to any load it missed.
			Loaded += (s, e) => { model.Loaded -= ExpanderSettingsModel_Loaded; model.Loaded += ExpanderSettingsModel_Loaded; ExpanderSettingsModel_Loaded(s, e); };
			Unloaded += (s, e) => model.Loaded -= ExpanderSettingsModel_Loaded;
		}

		private void ExpanderSettingsModel_Loaded(object sender, EventArgs e)
		{
			// The model raises no property change and the instance stays the same, so clearing
			// DataContext first forces the grid to rebind. Parser reloads the model on the link's
			// thread, so the rebind goes to the page's thread.
			ThreadControl.ThreadControl.Instance.DispatchIfNecessary(() =>
			{
				DataContext = null;
				DataContext = ExpandersSettingsModel.Instance;
			});
		}

		private void OnAutoGeneratingColumn(object sender, DataGridAutoGeneratingColumnEventArgs e)
		{
			string displayName = GetPropertyDisplayName(e.PropertyDescriptor);
			if (!string.IsNullOrEmpty(displayName))
			{
				e.Column.Header = displayName;
			}
		}

		/// <summary>
		/// The descriptor may be a PropertyDescriptor or a PropertyInfo. Null means no usable
		/// DisplayName, so the generated header stays.
		/// </summary>
		private string GetPropertyDisplayName(object descriptor)
		{
			PropertyDescriptor pd = descriptor as PropertyDescriptor;

			if (pd != null)
			{
				// Check for DisplayName attribute and set the column header accordingly
				DisplayNameAttribute displayName = pd.Attributes[typeof(DisplayNameAttribute)] as DisplayNameAttribute;

				// The default attribute has an empty name, so skipping it keeps the property name
				// as header.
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
					// Check for DisplayName attribute and set the column header accordingly
					Object[] attributes = pi.GetCustomAttributes(typeof(DisplayNameAttribute), true);

					foreach (object attribute in attributes)
					{
						DisplayNameAttribute displayName = attribute as DisplayNameAttribute;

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

	public class ExpandersSettingsModel
	{

		private static ExpandersSettingsModel _instance;
		public event EventHandler Loaded;
		public IList<Expander> ExpandersSettings { get; set; }
		
		private ExpandersSettingsModel()
		{
		}

		/// <summary>
		/// Created lazily without locking.
		/// </summary>
		public static ExpandersSettingsModel Instance
		{
			get
			{
				if (_instance == null)
					_instance = new ExpandersSettingsModel();
				return _instance;
			}
		}
		public void Load()
		{
			// The same list reference as System.Instance, so grid edits change the loaded
			// configuration directly.
			ExpandersSettings = AlarmConfiguration.SystemLoaded.System.Instance.ExpandersSettings;
			Loaded?.Invoke(this, EventArgs.Empty);
        }
	}
}
