using System;
using System.Windows;
using System.Windows.Controls;
using AlarmConfiguration.MqttCommunication;
using AlarmConfiguration.Structs;

namespace AlarmConfiguration.Update
{
	/// <summary>
	/// The panel's serial number, system block and the modules' firmware update buttons; the block
	/// is set over the local link, or through the broker when connected remotely, and read back
	/// afterwards.
	/// </summary>
	public partial class LocalUpdatePage : Page
	{
		public LocalUpdatePage()
		{
			InitializeComponent();
			DataContext = LocalUpdateModel.Instance;
		}

		private void BlockClicked(object sender, RoutedEventArgs e)
		{
			SendBlock(DateTimeOffset.Now.AddDays(DaysNumericUpDown.Value ?? 0));
		}

		private void BlockNowClicked(object sender, RoutedEventArgs e)
		{
			SendBlock(DateTimeOffset.Now);
		}

		private void SendBlock(DateTimeOffset time)
		{
			byte[] data = BitConverter.GetBytes((ulong)time.ToUnixTimeSeconds());
			if (UartCommunication.Communication.Instance.IsConnected())
			{
				UartCommunication.Communication.Instance.SendCommand(Commands.COMMAND_BLOCK_SYSTEM_SET, data);
				UartCommunication.Communication.Instance.SendCommand(Commands.COMMAND_BLOCK_SYSTEM_GET);
			}
			else if (Settings.Instance.IsOnline)
			{
				MqttConnection.Instance.SendMessage(new MqttConnection.MessageSend { Type = MqttConnection.MessageSendType.SetBlock, Bytes = data });
				MqttConnection.Instance.SendMessage(new MqttConnection.MessageSend { Type = MqttConnection.MessageSendType.GetBlock });
			}
		}
	}
}
