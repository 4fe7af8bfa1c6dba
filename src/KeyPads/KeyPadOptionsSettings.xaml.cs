using System;
using System.Windows.Controls;

namespace AlarmConfiguration.KeyPads
{
	/// <summary>
	/// Interaction logic for KeyPadOptionsSettings.xaml
	/// </summary>
	public partial class KeyPadOptionsSettings : Page
	{
		public KeyPadOptionsSettings()
		{
			InitializeComponent();
			var model = KeyPadOptionsModel.Instance;
			model.Load();
			DataContext = model;
			// The handler is attached after the first Load, so only later Load calls raise it.
			model.Loaded += Model_Loaded;
		}

		private void Model_Loaded(object sender, EventArgs e)
		{
			ThreadControl.ThreadControl.Instance.DispatchIfNecessary(() =>
			{
				// The instance stays the same, so clearing DataContext first forces the grid to
				// rebind to the reloaded list.
				DataContext = null;
				DataContext = KeyPadOptionsModel.Instance;
			});
		}
	}
}
