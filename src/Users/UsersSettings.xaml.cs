using System;
using System.Windows;
using System.Windows.Controls;

namespace AlarmConfiguration.Users
{
	/// <summary>
	/// Interaction logic for UsersSettings.xaml
	/// </summary>
	public partial class UsersSettings : Page
	{
		public UsersSettings()
		{
			InitializeComponent();
			var model = UsersSettingsModel.Instance;
			model.Load();
			DataContext = model;
			// The handler is attached after the first Load, so only later Load calls raise it.
			model.Loaded += Model_Loaded;
			// Listens only while shown, so the singleton holds no page that was left; shown again,
			// the page rebinds to any load it missed.
			Loaded += (s, e) => { model.Loaded -= Model_Loaded; model.Loaded += Model_Loaded; Model_Loaded(s, e); };
			Unloaded += (s, e) => model.Loaded -= Model_Loaded;
		}

		private void Model_Loaded(object sender, EventArgs e)
		{
			ThreadControl.ThreadControl.Instance.DispatchIfNecessary(() =>
			{
				// The instance stays the same, so clearing DataContext first forces the grid to
				// rebind to the reloaded list.
				DataContext = null;
				DataContext = UsersSettingsModel.Instance;
			});
		}

		/// <summary>
		/// A code is set only through the Code button, so it passes the code-in-use check.
		/// </summary>
		private void OnAutoGeneratingColumn(object sender, DataGridAutoGeneratingColumnEventArgs e)
		{
			if (e.PropertyName == nameof(User.Code)) e.Column.IsReadOnly = true;
		}

		/// <summary>
		/// Sets the selected user's code through SetCodeDialog, which refuses a code another user
		/// holds.
		/// </summary>
		private void Code_Click(object sender, RoutedEventArgs e)
		{
			if (!(UsersGrid.SelectedItem is User user)) return;
			var index = SystemLoaded.System.Instance.UsersSettings.IndexOf(user);

			var dialog = new SetCodeDialog(index, (byte)SystemLoaded.System.Instance.UsersGeneral.Length, SystemLoaded.System.UserType.Normal);
			dialog.CodeSet += (o, code) => SystemLoaded.System.Instance.UsersSettings[index].Code = code;
			dialog.ShowDialog();
		}
	}
}
