using System;
using System.Windows;
using System.Windows.Controls;
using AlarmConfiguration.MqttCommunication;
using AlarmConfiguration.Resources;
using AlarmConfiguration.Structs;

namespace AlarmConfiguration.Lines
{
	/// <summary>
	/// Interaction logic for LinesSettings.xaml
	/// </summary>
	public partial class LinesSettings : Page
	{
		public LinesSettings()
		{
			InitializeComponent();
			var model = LinesSettingsModel.Instance;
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
				DataContext = LinesSettingsModel.Instance;
			});
		}

		private void RadioSettings_Click(object sender, RoutedEventArgs e)
		{
			// LineSettingsRadio takes the LinesSettings index of the chosen line, whatever the
			// grid's sort.
			if (!(LinesGrid.SelectedItem is Line line)) return;
			new LineSettingsRadio(SystemLoaded.System.Instance.LinesSettings.IndexOf(line)).ShowDialog();
		}

		/// <summary>
		/// Asks the panel to learn a radio device on the selected line. Parser answers the panel's
		/// LINE_SCAN replies; LineScanning counts down until the line stops scanning.
		/// </summary>
		private void Scan_Click(object sender, RoutedEventArgs e)
		{
			if (!(LinesGrid.SelectedItem is Line line)) return;
			if (!SendScan(CommandsScan.COMMAND_LINE_SCAN_START, line.Num)) return;

			line.StartScanningLine();
			new LineScanning(line.Num).ShowDialog();
		}

		private void Delete_Click(object sender, RoutedEventArgs e)
		{
			if (LinesGrid.SelectedItem is Line line) SendScan(CommandsScan.COMMAND_LINE_SCAN_DELETE, line.Num);
		}

		/// <summary>
		/// Sends { sub-code, line number } over the local link, else through the broker. False,
		/// after an error message, when neither is connected.
		/// </summary>
		private static bool SendScan(CommandsScan scan, byte lineNum)
		{
			var data = new[] { (byte)scan, lineNum };
			if (UartCommunication.Communication.Instance.IsConnected())
			{
				UartCommunication.Communication.Instance.SendCommand(Commands.COMMAND_LINE_SCAN, data);
				return true;
			}
			if (MqttCommunication.Settings.Instance.IsOnline)
			{
				MqttConnection.Instance.EnqueueSettingsMessage(new MqttConnection.MessageSend
				{
					Type = MqttConnection.MessageSendType.UploadToDevice,
					Bytes = UartCommunication.Communication.Instance.GetCommand(Commands.COMMAND_LINE_SCAN, data)
				});
				SystemLoaded.System.Instance.ProgMqttType = SystemLoaded.System.ProgressType.Scan;
				MqttConnection.Instance.StartSettingsMessageLoad();
				return true;
			}
			MessageBox.Show(Translations.ConnectionErrorText, Translations.ConnectionErrorTitle, MessageBoxButton.OK, MessageBoxImage.Hand);
			return false;
		}
	}
}
