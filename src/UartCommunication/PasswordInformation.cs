using System;

namespace AlarmConfiguration.UartCommunication
{
    /// <summary>
    /// The installer PIN of this session, asked by PasswordDialog or read from the database, and
    /// sent to the panel by CommandSend.SetPassword.
    /// </summary>
    public class PasswordInformation
    {
        private static readonly Lazy<PasswordInformation> _instance = new Lazy<PasswordInformation>(() => new PasswordInformation());
        public static PasswordInformation Instance => _instance.Value;

        public int Password { get; set; }

        private PasswordInformation()
        {
        }
    }
}
