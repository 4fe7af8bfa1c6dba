using System;
using AlarmConfiguration.MqttCommunication;
using AlarmConfiguration.Structs;

namespace AlarmConfiguration.UartCommunication
{
    /// <summary>
    /// Commands sent from several places, each over the local link when it is connected, else
    /// through the broker when online (as StartStates does), else not at all.
    /// </summary>
    public static class CommandSend
    {
        /// <summary>
        /// Sets the panel clock: the time as hour, minute, second and the date as day, month and
        /// year minus 2000, one byte each.
        /// </summary>
        public static void DateTimeSet(DateTime dateTime)
        {
            Send(Commands.COMMAND_TIME_SET, new[] { (byte)dateTime.Hour, (byte)dateTime.Minute, (byte)dateTime.Second });
            Send(Commands.COMMAND_DATE_SET, new[] { (byte)dateTime.Day, (byte)dateTime.Month, (byte)(dateTime.Year - 2000) });
        }

        public static void LineValueGet()
        {
            Send(Commands.COMMAND_LINE_VALUES_GET, new byte[0]);
        }

        public static void LineSignalGet()
        {
            Send(Commands.COMMAND_LINE_SIGNAL_GET, new byte[0]);
        }

        /// <summary>
        /// Sends the installer PIN (PasswordInformation) as a 4-byte integer; the panel asked for
        /// it with COMMAND_PASSWORD_MISSING.
        /// </summary>
        public static void SetPassword()
        {
            Send(Commands.COMMAND_PASSWORD_SET, BitConverter.GetBytes(PasswordInformation.Instance.Password));
        }

        private static void Send(Commands command, byte[] data)
        {
            if (Communication.Instance.IsConnected())
            {
                Communication.Instance.SendCommand(command, data);
            }
            else if (Settings.Instance.IsOnline)
            {
                MqttConnection.Instance.SendMessage(new MqttConnection.MessageSend()
                {
                    Type = MqttConnection.MessageSendType.ConfRemote,
                    Bytes = Communication.Instance.GetCommand(command, data)
                });
            }
        }
    }
}
