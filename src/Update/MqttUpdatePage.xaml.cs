using System.Windows;
using System.Windows.Controls;
using AlarmConfiguration.HttpCommunication;
using AlarmConfiguration.Resources;

namespace AlarmConfiguration.Update
{
	/// <summary>
	/// Lists the cloud's packages; the chosen one is fetched, its signature checked, and handed
	/// to MqttUpdateWindow.
	/// </summary>
	public partial class MqttUpdatePage : Page
	{
		public MqttUpdatePage()
		{
			InitializeComponent();
		}

		private async void Page_Loaded(object sender, RoutedEventArgs e)
		{
			PackagesListBox.ItemsSource = await HttpConnection.Instance.GetPackages();
		}

		private async void UpdateClicked(object sender, RoutedEventArgs e)
		{
			if (!(PackagesListBox.SelectedItem is Package package))
				return;
			// Null when the download failed or the signature does not match.
			PackageFiles files = await HttpConnection.Instance.GetPackage(package.Name);
			if (files == null)
			{
				MessageBox.Show($"{Translations.Package}: {package.Name}", Translations.LogError, MessageBoxButton.OK, MessageBoxImage.Error);
				return;
			}
			new MqttUpdateWindow(package.Name, files).Show();
		}
	}
}
