using System;
using System.Windows.Controls;

namespace AlarmConfiguration.Outputs
{
	/// <summary>
	/// Interaction logic for OutputsSettings.xaml
	/// </summary>
	public partial class OutputsSettings : Page
	{
		public OutputsSettings()
		{
			InitializeComponent();
			var model = OutputsSettingsModel.Instance;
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
				DataContext = OutputsSettingsModel.Instance;
			});
		}
	}
}
