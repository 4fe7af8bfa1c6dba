namespace AlarmConfiguration.MqttCommunication
{
    /// <summary>
    /// One message received from the broker: its topic and raw payload.
    /// </summary>
    public class MqttMessage
    {
        public string Topic { get; set; }
        public byte[] Message { get; set; }
    }
}
