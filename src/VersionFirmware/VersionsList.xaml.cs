using System.Collections.Generic;
using System.Windows;

namespace AlarmConfiguration.VersionFirmware
{
	/// <summary>
	/// Every version fetched from the version server, with its change lines.
	/// </summary>
	public partial class VersionsList : Window
	{
		public VersionsList(List<FirmwareViewModel> versions)
		{
			InitializeComponent();
			VersionsItemsControl.ItemsSource = versions;
		}
	}
}
