using System;

namespace AlarmConfiguration.MqttCommunication
{
    /// <summary>
    /// State of the remote link. Connected follows the broker connection (set by MqttConnection);
    /// IsOnline tells whether the panel is reachable through the broker and raises OnlineChanged
    /// only when it changes. A lost broker connection also takes the panel offline.
    /// </summary>
    public class Settings
    {
        private static Settings _instance;

        public static Settings Instance
        {
            get { return _instance ?? (_instance = new Settings()); }
        }

        private Settings()
        {
        }

        public event EventHandler<bool> OnlineChanged;

        private bool _connected;

        public bool Connected
        {
            get { return _connected; }
            set
            {
                _connected = value;
                if (!value)
                {
                    IsOnline = false;
                }
            }
        }

        private bool _isOnline;

        public bool IsOnline
        {
            get { return _isOnline; }
            set
            {
                if (_isOnline == value)
                {
                    return;
                }
                _isOnline = value;
                OnlineChanged?.Invoke(this, value);
            }
        }
    }
}
