/*
 * Gives names to command numbers through two enums. Commands is a large int-backed set, grouped by
 * name into hex blocks with unused values between them. CommandsScan is a short set numbered from
 * 0, whose names tie it to line scanning. Every value is set explicitly, so adding or reordering
 * members leaves existing numbers unchanged.
 */
namespace AlarmConfiguration.Structs
{
    /// <summary>
    /// Values are written in hex, and many exceed 0xFF (up to 0x251), so they do not fit in a
    /// single byte.
    /// </summary>
    public enum Commands
    {
        /// <summary>
        /// Numbering starts at 1, so 0, the enum's default value, has no named member.
        /// </summary>
        COMMAND_TOKEN_GIVE = 0x1,
        COMMAND_TOKEN_FINISHED = 0x2,
        COMMAND_TIME = 0x3,
        COMMAND_DEVICE_START = 0x4,
        COMMAND_VERSION = 0x5,
        COMMAND_VERSION_GET = 0x6,
        COMMAND_RESTART = 0x7,

        /// <summary>
        /// Most groups begin at a multiple of 0x10, but some, such as scan at 0x34, serial number
        /// at 0x3c and line scan at 0x55, start inside another range.
        /// </summary>
        COMMAND_ANALOG_VALUE_CHANGED = 0x10,
        COMMAND_ANALOG_VALUE_GET = 0x11,
        COMMAND_ANALOG_VALUE_HISTERESIS_GET = 0x12,
        COMMAND_ANALOG_VALUE_HISTERESIS_SET = 0x13,

        COMMAND_UPDATE_START = 0x20,
        COMMAND_UPDATE_SEND = 0x21,
        COMMAND_UPDATE_FINNISHED = 0x22,
        COMMAND_UPDATE_ERROR = 0x23,

        COMMAND_PING = 0x30,
        COMMAND_ACK_PC = 0x31,
        COMMAND_PING_PONG_PC = 0x32,
        COMMAND_PONG_PING_PC = 0x33,

        COMMAND_SCAN = 0x34,
        COMMAND_SCAN_FINNISHED = 0x35,
        COMMAND_SCAN_GET_RESULT = 0x36,
        COMMAND_LOG = 0x37,
        COMMAND_LOG_GET = 0x38,

        /// <summary>
        /// 0x39 to 0x3f are packed without gaps up to 0x40, where the partition group starts.
        /// </summary>
        COMMAND_PASSWORD_INCORRECT = 0x39,
        COMMAND_PASSWORD_MISSING = 0x3a,
        COMMAND_PASSWORD_SET = 0x3b,

        COMMAND_GET_SERIAL_NUMBER = 0x3c,

        COMMAND_SERVICE_MODE_IS_OFF = 0x3d,
        COMMAND_SERVICE_PROGRAMMING_CANNOT_START = 0x3e,
        COMMAND_SERVICE_PROGRAMMING_CANNOT_START_ARMED = 0x3f,

        /// <summary>
        /// In most groups SET takes the even value and GET the next odd one, for example
        /// PARTITION_SET at 0x40 and PARTITION_GET at 0x41.
        /// </summary>
        COMMAND_PARTITION_SET = 0x40,
        COMMAND_PARTITION_GET = 0x41,

        COMMAND_LINE_SET = 0x50,
        COMMAND_LINE_GET = 0x51,

        COMMAND_LINE_SCAN = 0x55,

        COMMAND_OUTPUT_SET = 0x60,
        COMMAND_OUTPUT_GET = 0x61,
        COMMAND_OUTPUT_STATE_CHANGED = 0x62,
        COMMAND_OUTPUT_STATE_SET = 0x63,
        COMMAND_OUTPUT_STATES_GET = 0x64,

        COMMAND_EXPANDER_SET = 0x68,
        COMMAND_EXPANDER_GET = 0x69,

        COMMAND_KEYPAD_SET = 0x70,
        COMMAND_KEYPAD_GET = 0x71,
        COMMAND_KEYPAD_OPTIONS_SET = 0x72,
        COMMAND_KEYPAD_OPTIONS_GET = 0x73,

        COMMAND_MONITORING_SET = 0x80,
        COMMAND_MONITORING_GET = 0x81,

        COMMAND_SMS_NOTIFICATION_SET = 0x90,
        COMMAND_SMS_NOTIFICATION_GET = 0x91,

        COMMAND_USER_SET = 0xa0,
        COMMAND_USER_GET = 0xa1,

        COMMAND_SYSTEM_TIMERS_SET = 0xb0,
        COMMAND_SYSTEM_TIMERS_GET = 0xb1,

        COMMAND_SYSTEM_GENERAL_SET = 0xc0,
        COMMAND_SYSTEM_GENERAL_GET = 0xc1,

        COMMAND_SYSTEM_SOUND_SET = 0xd0,
        COMMAND_SYSTEM_SOUND_GET = 0xd1,

        COMMAND_USERS_GENERAL_SET = 0xe0,
        COMMAND_USERS_GENERAL_GET = 0xe1,

        COMMAND_COMMUNICATION_CLOUD_SET = 0xf0,
        COMMAND_COMMUNICATION_CLOUD_GET = 0xf1,

        /// <summary>
        /// From this group on, values pass 0xFF, starting at 0x100.
        /// </summary>
        COMMAND_COMMUNICATION_GSM_SET = 0x100,
        COMMAND_COMMUNICATION_GSM_GET = 0x101,

        COMMAND_COMMUNICATION_TCP_SET = 0x110,
        COMMAND_COMMUNICATION_TCP_GET = 0x111,

        COMMAND_LINE_VALUES_GET = 0x120,
        COMMAND_LINE_VALUE_GET = 0x121,
        COMMAND_SPECIAL_VALUES_GET = 0x122,
        COMMAND_TAMPER_VALUE_GET = 0x123,
        COMMAND_TEMPERATURE_VALUE_GET = 0x124,
        COMMAND_VREFINT_VALUE_GET = 0x125,

        COMMAND_LINE_SIGNAL_GET = 0x126,

        COMMAND_MANIPULATOR_LOG_USER = 0x130,
        COMMAND_MANIPULATOR_LOG_USER_OK = 0x131,
        COMMAND_MANIPULATOR_LOG_USER_ERROR = 0x132,
        COMMAND_MANIPULATOR_USER_LINES = 0x133,
        COMMAND_MANIPULATOR_USER_PARTITIONS_ARM = 0x134,
        COMMAND_MANIPULATOR_USER_PARTITIONS_DISARM = 0x135,
        COMMAND_MANIPULATOR_BUZZER_ON = 0x136,
        COMMAND_MANIPULATOR_BUZZER_OFF = 0x137,

        COMMAND_SERVICE_MODE_ON = 0x150,
        COMMAND_SERVICE_MODE_OFF = 0x151,
        COMMAND_SERVICE_MODE_STATE = 0x152,

        COMMAND_MOBILE_APPLICATION_SETTINGS_GET = 0x160,

        COMMAND_TIME_SET = 0x170,
        COMMAND_DATE_SET = 0x171,
        COMMAND_DAYLIGHT_SAVING_TIME_SET = 0x172,
        COMMAND_TIME_GET = 0x173,
        COMMAND_DATE_GET = 0x174,
        COMMAND_DAYLIGHT_SAVING_TIME_GET = 0x175,
        COMMAND_DAYLIGHT_SAVING_TIME_SET_MOVE_TIME = 0x176,

        COMMAND_CODES_ALARM_SET = 0x180,
        COMMAND_CODES_ALARM_GET = 0x181,
        /// <summary>
        /// Here the order flips: GET is 0x182 and SET is 0x183, so parity cannot tell a GET from a
        /// SET across the whole enum.
        /// </summary>
        COMMAND_CODES_ARM_DISARM_OTHER_GET = 0x182,
        COMMAND_CODES_ARM_DISARM_OTHER_SET = 0x183,
        COMMAND_CODES_ARM_DISARM_USER_GET = 0x184,
        COMMAND_CODES_ARM_DISARM_USER_SET = 0x185,
        COMMAND_CODES_KEYPADS_GET = 0x186,
        COMMAND_CODES_KEYPADS_SET = 0x187,
        COMMAND_CODES_MAIN_WARNINGS_GET = 0x188,
        COMMAND_CODES_MAIN_WARNINGS_SET = 0x189,
        COMMAND_CODES_ZONES_GET = 0x18a,
        COMMAND_CODES_ZONES_SET = 0x18b,
        /// <summary>
        /// This pair goes back to SET first (0x18c, then 0x18d).
        /// </summary>
        COMMAND_CODES_EXPANDERS_SET = 0x18c,
        COMMAND_CODES_EXPANDERS_GET = 0x18d,
        COMMAND_CODES_SMS_MONITORING_SET = 0x18e,
        COMMAND_CODES_SMS_MONITORING_GET = 0x18f,

        /// <summary>
        /// The next block jumps from 0x18f to 0x200, leaving the values between unused.
        /// </summary>
        COMMAND_CLIP_SET = 0x200,
        COMMAND_CLIP_GET = 0x201,

        COMMAND_CONFIGURATION_MENU_SEND = 0x210,
        COMMAND_CONFIGURATION_MENU_SET_VALUE = 0x211,

        COMMAND_CLOCK_SET = 0x220,
        COMMAND_CLOCK_GET = 0x221,

        COMMAND_MONITORING_OPTIONS_SET = 0x230,
        COMMAND_MONITORING_OPTIONS_GET = 0x231,

        COMMAND_SERVICE_SETTINGS_SET = 0x240,
        COMMAND_SERVICE_SETTINGS_GET = 0x241,
        COMMAND_SERVICE_MODE_RESET = 0x242,

        COMMAND_BLOCK_SYSTEM_SET = 0x250,
        /// <summary>
        /// 0x251 is the highest value in Commands.
        /// </summary>
        COMMAND_BLOCK_SYSTEM_GET = 0x251
    }

    /// <summary>
    /// CommandsScan is a separate enum numbered from 0, so its values overlap Commands: 1 is both
    /// COMMAND_TOKEN_GIVE and COMMAND_LINE_SCAN_ACCEPT. A raw number has meaning only once it is
    /// known which type it is read as. Its names share the COMMAND_LINE_SCAN_ prefix with
    /// Commands.COMMAND_LINE_SCAN (0x55).
    /// </summary>
    public enum CommandsScan
    {
        COMMAND_LINE_SCAN_START = 0,
        COMMAND_LINE_SCAN_ACCEPT = 1,
        COMMAND_LINE_SCAN_REFUSE = 2,
        COMMAND_LINE_SCAN_DELETE = 3,
        COMMAND_LINE_SCAN_OFF_ON_DEV = 4,
        COMMAND_LINE_SCAN_BAD_DEVICE = 5,
        COMMAND_LINE_SCAN_DEVICE_ADDED = 6
    }
}
