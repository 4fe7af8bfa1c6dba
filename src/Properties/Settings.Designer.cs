namespace AlarmConfiguration.Properties
{
    /// <summary>
    /// User settings kept between starts (Settings.settings).
    /// </summary>
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase
    {
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));

        public static Settings Default
        {
            get {
                return defaultInstance;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("en-GB")]
        public string Language
        {
            get {
                return ((string)(this["Language"]));
            }
            set {
                this["Language"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("3")]
        public string NumberOfAttempts
        {
            get {
                return ((string)(this["NumberOfAttempts"]));
            }
            set {
                this["NumberOfAttempts"] = value;
            }
        }

        /// <summary>
        /// The key the installations database is opened with; ChangePassword replaces it.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("AlarmConfiguration")]
        public string DatabasePassword
        {
            get {
                return ((string)(this["DatabasePassword"]));
            }
            set {
                this["DatabasePassword"] = value;
            }
        }

        /// <summary>
        /// Host of the cloud API (HttpConnection).
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("config-server.example")]
        public string ConfigServer
        {
            get {
                return ((string)(this["ConfigServer"]));
            }
            set {
                this["ConfigServer"] = value;
            }
        }

        /// <summary>
        /// Where the list of configurator versions is read from (VersionServerController).
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("https://updates.example/firmware/AlarmConfiguration/versions.json")]
        public string VersionServerUrl
        {
            get {
                return ((string)(this["VersionServerUrl"]));
            }
            set {
                this["VersionServerUrl"] = value;
            }
        }

        /// <summary>
        /// Server the panel downloads remote update packages from (MqttUpdateWindow).
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("server.example")]
        public string UpdateServer
        {
            get {
                return ((string)(this["UpdateServer"]));
            }
            set {
                this["UpdateServer"] = value;
            }
        }
    }
}
