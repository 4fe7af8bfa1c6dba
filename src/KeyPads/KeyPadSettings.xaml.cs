using System;
using System.Reflection;
using System.Windows.Controls;

namespace AlarmConfiguration.KeyPads
{
	/// <summary>
	/// Interaction logic for KeyPadSettings.xaml
	/// </summary>
	public partial class KeyPadSettings : Page
	{
		public KeyPadSettings()
		{
			InitializeComponent();

			var kpSettingsModel = KeyPadsSettingsModel.Instance;
			// Load runs before the handler is attached, so its Loaded event does not reach this
			// page; the DataContext is set directly instead.
			kpSettingsModel.Load();
			DataContext = kpSettingsModel;
			kpSettingsModel.Loaded += KeyPadSettingsModel_Loaded;
			// Listens only while shown, so the singleton holds no page that was left; shown again,
			// the page rebinds to any load it missed.
			Loaded += (s, e) => { kpSettingsModel.Loaded -= KeyPadSettingsModel_Loaded; kpSettingsModel.Loaded += KeyPadSettingsModel_Loaded; KeyPadSettingsModel_Loaded(s, e); };
			Unloaded += (s, e) => kpSettingsModel.Loaded -= KeyPadSettingsModel_Loaded;
		}

		private void KeyPadSettingsModel_Loaded(object sender, EventArgs e)
		{
			ThreadControl.ThreadControl.Instance.DispatchIfNecessary(() =>
			{
				// Clearing the DataContext first makes WPF re-evaluate the bindings, which
				// assigning the same instance again would not do.
				DataContext = null;
				DataContext = KeyPadsSettingsModel.Instance;
			});
		}

		/// <summary>
		/// Leaves the generated header as it is when the property has no non-default display name.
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
		/// Handles the two descriptor kinds a grid may report: a PropertyDescriptor, read through
		/// its attribute collection, or a PropertyInfo, read through its custom attributes with
		/// inherited ones included. Anything else yields null.
		/// </summary>
		private string GetPropertyDisplayName(object descriptor)
		{
			if (descriptor is System.ComponentModel.PropertyDescriptor propertyDescriptor)
			{
				if (propertyDescriptor.Attributes[typeof(System.ComponentModel.DisplayNameAttribute)] is System.ComponentModel.DisplayNameAttribute displayName &&
					displayName != System.ComponentModel.DisplayNameAttribute.Default)
				{
					return displayName.DisplayName;
				}
			}
			else
			{
				if (descriptor is PropertyInfo propertyInfo)
				{
					foreach (object attrib in propertyInfo.GetCustomAttributes(typeof(System.ComponentModel.DisplayNameAttribute), true))
					{
						if (attrib is System.ComponentModel.DisplayNameAttribute displayName &&
							displayName != System.ComponentModel.DisplayNameAttribute.Default)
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
