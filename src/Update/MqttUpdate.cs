using System;
using System.Text;
using AlarmConfiguration.HttpCommunication.Services;
using AlarmConfiguration.MqttCommunication;

namespace AlarmConfiguration.Update
{
	/// <summary>
	/// Asks the panel, through the broker, to download a cloud package and flash its modules. The
	/// panel reports its progress on update_status, which MqttParser puts into UpdateModel.
	/// </summary>
	public class MqttUpdate
	{
		private static readonly Lazy<MqttUpdate> _instance = new Lazy<MqttUpdate>(() => new MqttUpdate());

		public static MqttUpdate Instance => _instance.Value;

		private MqttUpdate() { }

		/// <summary>
		/// One update_request per file of the package: "type/server/port/PackageStorage/package/file",
		/// with type the UpdateType number, e.g. "1/server.example/10001/PackageStorage/p1/master.bin".
		/// </summary>
		public void Update(PackageFiles packageFiles, string server, string package, ushort port)
		{
			UpdateModel.Instance.Progress = 0;
			foreach (var file in packageFiles.Files)
			{
				MqttConnection.Instance.SendMessage(new MqttConnection.MessageSend
				{
					Type = MqttConnection.MessageSendType.Update,
					Bytes = Encoding.UTF8.GetBytes($"{(int)file.Key}/{server}/{port}/{PackageService.PackagePath}/{package}/{file.Value}")
				});
			}
		}
	}
}
