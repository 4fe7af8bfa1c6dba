using System.Collections.Generic;

namespace AlarmConfiguration.MqttCommunication
{
    /// <summary>
    /// The panel's links (esp, sim) that reported online during the broker session. The panel is
    /// reachable while at least one is listed; the list is cleared on disconnect.
    /// </summary>
    public class Devices : List<string>
    {
    }
}
