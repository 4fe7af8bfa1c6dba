namespace AlarmConfiguration.MqttCommunication
{
    /// <summary>
    /// The panel's answer to a ping: signal levels as positive numbers (shown as -N dBm) and the
    /// link it currently uses to reach the broker.
    /// </summary>
    public class PingStatus
    {
        public int GsmSignalLevel { get; set; }
        public int WifiSignalLevel { get; set; }
        public string ConnectionType { get; set; }
    }
}
