/*
 * Holds compile-time constants shared across the program: a configuration-format version, integer
 * identifiers for configuration sections and views, fixed field sizes, device address masks and
 * counts of configurable items. Because they are const, each value is copied into the code that
 * uses it at compile time. Changing one therefore needs every assembly that references it to be
 * rebuilt.
 */
namespace AlarmConfiguration
{
    /// <summary>
    /// Класс Constants
    /// Используется для хранения констант
    /// </summary>
    public class Constants
    {
        // Версия программы для проверки файлов конфигурации
        public const int AlarmConfigurationVersion = 2;

        // Идентификаторы конфигурации
        public const int SettingsId         = 0;
        public const int LinesId            = 1;
        public const int PartitionsId       = 2;
        public const int PartitionsIdConfiguration       = 3;
        public const int KeyPadsId          = 4;
        public const int CommunicationId    = 5;
        public const int CommunicationIdGsm = 6;
        public const int CommunicationIdTcp = 7;
        public const int CommunicationIdMonitoring = 8;
        public const int CommunicationIdCloud = 9;
        public const int CommunicationIdMonitoringStations = 10;
        public const int CommunicationIdMonitoringSettings = 11;
        public const int SmsNotificationId = 12;
        public const int UsersId = 13;
        public const int UsersIdUsers = 14;
        public const int UsersIdGeneral = 15;
        public const int GeneralSettingsId = 16;
        public const int OutputsId = 17;

        public const int DiagnosticId = 18;
        public const int DiagnosticLineId = 19;
        public const int DiagnosticSpecialId = 20;

        public const int MonitoringStationId = 21;
        public const int MonitoringStationAlarmCodesId = 22;
        public const int MonitoringStationArmDisarmOtherCodesId = 23;
        public const int MonitoringStationArmDisarmUserCodesId = 24;
        public const int MonitoringStationKeypadsCodesId = 25;
        public const int MonitoringStationMainWarningsId = 26;
        public const int MonitoringStationZonesCodesId = 27;
        public const int MonitoringStationExpanderCodesId = 28;

        public const int ClipId = 29;

        public const int MonitoringStationSmsId = 30;

        public const int MonitoringStationOptions = 31;

        public const int KeypadMenuId = 32;
        /// <summary>
        /// KeypadOptionsId is an alias of KeypadMenuId, so both denote 32 and cannot appear as
        /// separate case labels in one switch.
        /// </summary>
        public const int KeypadOptionsId = KeypadMenuId;

        /// <summary>
        /// The value 33 is not assigned to any identifier.
        /// </summary>
        public const int UpdateID = 34;
        public const int UpdateLocalID = 35;
        public const int UpdateRemoteID = 36;

        public const int LogId = 37;

        public const int ScheduleId = 38;

        public const int DiagnosticModulesID = 39;
        public const int DiagnosticOutputId = 40;

        public const int ExpandersMenuId = 41;


        // Размеры
        public const int CONFIG_NAME_SIZE = 20;
        public const int CONFIG_PHONE_SIZE = 20;
        public const int CONFIG_CODE_SIZE = 9;
        /// <summary>
        /// This and LENGTH_CLOUD_ADDRESS are separate constants that happen to share the value 64,
        /// so changing one leaves the other unchanged.
        /// </summary>
        public const int CONFIG_CLOUD_ADDRESS_SIZE = 64;
        public const int CONFIG_GSM_APN_SIZE = 65;
        public const int CONFIG_GSM_APN_USER_SIZE = 65;
        public const int CONFIG_GSM_APN_PASSWORD_SIZE = 129;
        public const int CONFIG_GSM_PIN_SIZE = 9;
        public const int CONFIG_TCP_SSID_SIZE = 33;
        public const int CONFIG_TCP_WIFI_PASS_SIZE = 65;
        public const int CONFIG_TCP_IP_SIZE = 16;
        public const int CONFIG_NTP_SERVER_SIZE = 65;


        // Максиммальное количество
        public const int MAX_MASTERS = 1;

        // Максимальное количество каждого типа модулей
        public const int ADDRESS_MASTER = 0;
        /// <summary>
        /// The masks 16, 32 and 64 are single distinct bits (0x10, 0x20, 0x40), so bitwise tests on
        /// one never match another, and ADDRESS_MASTER, being 0, sets no bit.
        /// </summary>
        public const int ADDRESS_EXPANDER_MASK = 16;
        public const int ADDRESS_MANIPUALTOR_MASK = 32;
        public const int ADDRESS_MODULE_RF_MASK = 64;
        /// <summary>
        /// 17 equals MAX_MASTERS + CONFIG_KEYPAD_NUM + CONFIG_EXPANDER_NUM + CONFIG_MODULE_RF_NUM
        /// (1 + 8 + 7 + 1). It is a literal, though, so changing one of those counts does not
        /// update it.
        /// </summary>
        public const int MAX_DEVICES = 17;

        public const int CONFIG_PARTITION_NUM = 8;
        public const int CONFIG_LINE_NUM = 80;
        public const int CONFIG_OUTPUT_NUM = 19;
        public const int CONFIG_KEYPAD_NUM = 8;
        public const int CONFIG_EXPANDER_NUM = 7;
        public const int CONFIG_MODULE_RF_NUM = 1;
        public const int CONFIG_MONITORING_NUM = 8;
        public const int CONFIG_SMS_NOTIFICATION_NUM = 64;
        public const int CONFIG_USER_NUM = 100;
        public const int CONFIG_CLIP_NUM = 50;
        public const int CONFIG_CLOCK_NUM = 20;
        public const int CONFIG_IP_LENGTH = 64;
        public const int CONFIG_KRONOS_PASSWORD_LENGTH = 8 + 9; // hexadecimal type = 2 • 8 = 16, plus string end + 1 = 17
        public const int LENGTH_CLOUD_ADDRESS = 64;
    }
}
