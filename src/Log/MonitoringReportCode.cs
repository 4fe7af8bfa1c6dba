/*
 * Defines the event codes a monitoring log entry can carry, as a 16-bit enum. Each named value is
 * tied to a resource key in the Translations class through a LocalizedDescription attribute. Most
 * codes come in event and restore pairs. The numbers fall into separate blocks by name prefix,
 * with unused values between the blocks. Every value is set explicitly, so reordering members
 * changes nothing, but renumbering one changes which member a given number converts to.
 */
namespace AlarmConfiguration.Log
{
    /// <summary>
    /// ushort is needed because values run past 255, up to 309. Casting a ushort that has no member
    /// here still succeeds in C#, but it gives an unnamed value with no attribute to read.
    /// </summary>
    public enum MonitoringReportCode : ushort
    {
        #region Global
        /// <summary>
        /// Unknown is 0, the enum's default value, so a field or array element of this type that
        /// was never assigned reads as Unknown.
        /// </summary>
        [Extensions.LocalizedDescription("LogUnknown", typeof(AlarmConfiguration.Resources.Translations))]
        Unknown = 0,
        /// <summary>
        /// A typical pair: the event takes an odd number here and its restore the next one, 1 and
        /// 2.
        /// </summary>
        [Extensions.LocalizedDescription("LogPanicEvent", typeof(AlarmConfiguration.Resources.Translations))]
        PanicEvent = 1,
        /// <summary>
        /// The resource key here is LogPanicEventRestore although the member is PanicRestore, so
        /// keys are not formed mechanically from member names. Renaming a member leaves its key
        /// unchanged, and changing a key needs a matching entry in Translations.
        /// </summary>
        [Extensions.LocalizedDescription("LogPanicEventRestore", typeof(AlarmConfiguration.Resources.Translations))]
        PanicRestore = 2,
        [Extensions.LocalizedDescription("LogFireEvent", typeof(AlarmConfiguration.Resources.Translations))]
        FireEvent = 3,
        [Extensions.LocalizedDescription("LogFireEventRestore", typeof(AlarmConfiguration.Resources.Translations))]
        FireRestore = 4,
        [Extensions.LocalizedDescription("LogMedicalEvent", typeof(AlarmConfiguration.Resources.Translations))]
        MedicalEvent = 5,
        [Extensions.LocalizedDescription("LogMedicalRestore", typeof(AlarmConfiguration.Resources.Translations))]
        MedicalRestore = 6,
        [Extensions.LocalizedDescription("LogDuressEvent", typeof(AlarmConfiguration.Resources.Translations))]
        DuressEvent = 7,
        [Extensions.LocalizedDescription("LogDuressEventRestore", typeof(AlarmConfiguration.Resources.Translations))]
        DuressRestore = 8,
        [Extensions.LocalizedDescription("LogBoxTamperEvent", typeof(AlarmConfiguration.Resources.Translations))]
        BoxTamperEvent = 9,
        [Extensions.LocalizedDescription("LogBoxTamperRestore", typeof(AlarmConfiguration.Resources.Translations))]
        BoxTamperRestore = 10,
        /// <summary>
        /// The numbering skips 11 and 12. No member has those values, so they convert only to
        /// unnamed values.
        /// </summary>
        [Extensions.LocalizedDescription("LogGasDetectedEvent", typeof(AlarmConfiguration.Resources.Translations))]
        GasDetectedEvent = 13,
        [Extensions.LocalizedDescription("LogGasDetectedRestore", typeof(AlarmConfiguration.Resources.Translations))]
        GasDetectedRestore = 14,
        [Extensions.LocalizedDescription("LogHourOtherAlarmEvent", typeof(AlarmConfiguration.Resources.Translations))]
        HourOtherAlarmEvent = 15,
        [Extensions.LocalizedDescription("LogHourOtherAlarmRestore", typeof(AlarmConfiguration.Resources.Translations))]
        HourOtherAlarmRestore = 16,
        /// <summary>
        /// Keys use mixed case (LogCoAlarmEvent) where the member uses capitals (COAlarmEvent). The
        /// key must match the resource entry, not the member name.
        /// </summary>
        [Extensions.LocalizedDescription("LogCoAlarmEvent", typeof(AlarmConfiguration.Resources.Translations))]
        COAlarmEvent = 17,
        [Extensions.LocalizedDescription("LogCoAlarmRestore", typeof(AlarmConfiguration.Resources.Translations))]
        COAlarmRestore = 18,
        [Extensions.LocalizedDescription("LogFloodAlarmEvent", typeof(AlarmConfiguration.Resources.Translations))]
        FloodAlarmEvent = 19,
        [Extensions.LocalizedDescription("LogFloodAlarmRestore", typeof(AlarmConfiguration.Resources.Translations))]
        FloodAlarmRestore = 20,
        [Extensions.LocalizedDescription("LogTemperatureAlarmEvent", typeof(AlarmConfiguration.Resources.Translations))]
        TemperatureAlarmEvent = 21,
        [Extensions.LocalizedDescription("LogTemperatureAlarmRestore", typeof(AlarmConfiguration.Resources.Translations))]
        TemperatureAlarmRestore = 22,
        [Extensions.LocalizedDescription("LogHoldupEvent", typeof(AlarmConfiguration.Resources.Translations))]
        HoldupEvent = 23,
        [Extensions.LocalizedDescription("LogHoldupRestore", typeof(AlarmConfiguration.Resources.Translations))]
        HoldupRestore = 24,
        /// <summary>
        /// Sabotage24Event and its restore end this run at 26.
        /// </summary>
        [Extensions.LocalizedDescription("LogSabotage24Event", typeof(AlarmConfiguration.Resources.Translations))]
        Sabotage24Event = 25,
        [Extensions.LocalizedDescription("LogSabotage24Restore", typeof(AlarmConfiguration.Resources.Translations))]
        Sabotage24Restore = 26,
        /// <summary>
        /// Values 27 to 31 are unused, and this block starts at 32.
        /// </summary>
        [Extensions.LocalizedDescription("LogLowBatteryEvent", typeof(AlarmConfiguration.Resources.Translations))]
        LowBatteryEvent = 32,
        [Extensions.LocalizedDescription("LogLowBatteryRestore", typeof(AlarmConfiguration.Resources.Translations))]
        LowBatteryRestore = 33,
        /// <summary>
        /// As with most pairs, the restore is the event code plus one: 34 and 35.
        /// </summary>
        [Extensions.LocalizedDescription("LogAcLossEvent", typeof(AlarmConfiguration.Resources.Translations))]
        ACLossEvent = 34,
        [Extensions.LocalizedDescription("LogAcLossRestore", typeof(AlarmConfiguration.Resources.Translations))]
        ACLossRestore = 35,
        [Extensions.LocalizedDescription("LogFalseCodeEvent", typeof(AlarmConfiguration.Resources.Translations))]
        FalseCodeEvent = 36,
        [Extensions.LocalizedDescription("LogFalseCodeRestore", typeof(AlarmConfiguration.Resources.Translations))]
        FalseCodeRestore = 37,
        [Extensions.LocalizedDescription("LogRelayProblemEvent", typeof(AlarmConfiguration.Resources.Translations))]
        RelayProblemEvent = 44,
        [Extensions.LocalizedDescription("LogRelayProblemRestore", typeof(AlarmConfiguration.Resources.Translations))]
        RelayProblemRestore = 45,
        /// <summary>
        /// PeriodicTestEvent has no restore partner, and 47 and 48 are unused after it.
        /// </summary>
        [Extensions.LocalizedDescription("LogPeriodicTestEvent", typeof(AlarmConfiguration.Resources.Translations))]
        PeriodicTestEvent = 46,
        [Extensions.LocalizedDescription("LogServiceModeEvent", typeof(AlarmConfiguration.Resources.Translations))]
        ServiceModeEvent = 49,
        [Extensions.LocalizedDescription("LogServiceModeRestore", typeof(AlarmConfiguration.Resources.Translations))]
        ServiceModeRestore = 50,
        [Extensions.LocalizedDescription("LogBatteryMissingEvent", typeof(AlarmConfiguration.Resources.Translations))]
        BatteryMissingEvent = 51,
        [Extensions.LocalizedDescription("LogBatteryMissingRestore", typeof(AlarmConfiguration.Resources.Translations))]
        BatteryMissingRestore = 52,
        [Extensions.LocalizedDescription("LogAuxProblemEvent", typeof(AlarmConfiguration.Resources.Translations))]
        AUXProblemEvent = 53,
        [Extensions.LocalizedDescription("LogAuxProblemRestore", typeof(AlarmConfiguration.Resources.Translations))]
        AUXProblemRestore = 54,
        /// <summary>
        /// The member names use an underscore (TCPIP_ProblemEvent), but the keys do not
        /// (LogTcpIpProblemEvent).
        /// </summary>
        [Extensions.LocalizedDescription("LogTcpIpProblemEvent", typeof(AlarmConfiguration.Resources.Translations))]
        TCPIP_ProblemEvent = 55,
        [Extensions.LocalizedDescription("LogTcpIpProblemRestore", typeof(AlarmConfiguration.Resources.Translations))]
        TCPIP_ProblemRestore = 56,
        /// <summary>
        /// NoSimCard drops the Event suffix that its neighbours carry, and its key LogNoSimCard
        /// drops it as well.
        /// </summary>
        [Extensions.LocalizedDescription("LogNoSimCard", typeof(AlarmConfiguration.Resources.Translations))]
        NoSimCard = 57,
        [Extensions.LocalizedDescription("LogNoSimCardRestore", typeof(AlarmConfiguration.Resources.Translations))]
        NoSimCardRestore = 58,
        /// <summary>
        /// A new block starts at 64. Arm and disarm members are pairs of opposite actions rather
        /// than event and restore, and 59 to 63 are unused before this block.
        /// </summary>
        [Extensions.LocalizedDescription("LogArmEvent", typeof(AlarmConfiguration.Resources.Translations))]
        ArmEvent = 64,
        [Extensions.LocalizedDescription("LogDisarmEvent", typeof(AlarmConfiguration.Resources.Translations))]
        DisarmEvent = 65,
        [Extensions.LocalizedDescription("LogArmNightEvent", typeof(AlarmConfiguration.Resources.Translations))]
        ArmNightEvent = 66,
        /// <summary>
        /// KeySwitchArm and KeySwitchDisarm, like AutoArm and AutoDisarm below, follow the same
        /// arm-then-disarm order with consecutive values.
        /// </summary>
        [Extensions.LocalizedDescription("LogKeySwitchArm", typeof(AlarmConfiguration.Resources.Translations))]
        KeySwitchArm = 67,
        [Extensions.LocalizedDescription("LogKeySwitchDisarm", typeof(AlarmConfiguration.Resources.Translations))]
        KeySwitchDisarm = 68,
        [Extensions.LocalizedDescription("LogAutoArm", typeof(AlarmConfiguration.Resources.Translations))]
        AutoArm = 69,
        [Extensions.LocalizedDescription("LogAutoDisarm", typeof(AlarmConfiguration.Resources.Translations))]
        AutoDisarm = 70,
        /// <summary>
        /// QuickArm is 74, which leaves 71 to 73 unused.
        /// </summary>
        [Extensions.LocalizedDescription("LogQuickArm", typeof(AlarmConfiguration.Resources.Translations))]
        QuickArm = 74,
        /// <summary>
        /// AutoArmFail at 75 closes this block with no restore code, and 76 to 95 are unused.
        /// </summary>
        [Extensions.LocalizedDescription("LogAutoArmFail", typeof(AlarmConfiguration.Resources.Translations))]
        AutoArmFail = 75,
        /// <summary>
        /// Zone codes take 96 to 105 as five event and restore pairs with no gaps.
        /// </summary>
        [Extensions.LocalizedDescription("LogZoneAlarmEvent", typeof(AlarmConfiguration.Resources.Translations))]
        ZoneAlarmEvent = 96,
        [Extensions.LocalizedDescription("LogZoneAlarmRestore", typeof(AlarmConfiguration.Resources.Translations))]
        ZoneAlarmRestore = 97,
        [Extensions.LocalizedDescription("LogZoneFaultEvent", typeof(AlarmConfiguration.Resources.Translations))]
        ZoneFaultEvent = 98,
        [Extensions.LocalizedDescription("LogZoneFaultRestore", typeof(AlarmConfiguration.Resources.Translations))]
        ZoneFaultRestore = 99,
        [Extensions.LocalizedDescription("LogZoneBypassEvent", typeof(AlarmConfiguration.Resources.Translations))]
        ZoneBypassEvent = 100,
        [Extensions.LocalizedDescription("LogZoneBypassRestore", typeof(AlarmConfiguration.Resources.Translations))]
        ZoneBypassRestore = 101,
        [Extensions.LocalizedDescription("LogZoneTamperEvent", typeof(AlarmConfiguration.Resources.Translations))]
        ZoneTamperEvent = 102,
        [Extensions.LocalizedDescription("LogZoneTamperRestore", typeof(AlarmConfiguration.Resources.Translations))]
        ZoneTamperRestore = 103,
        [Extensions.LocalizedDescription("LogZoneLowBatteryEvent", typeof(AlarmConfiguration.Resources.Translations))]
        ZoneLowBatteryEvent = 104,
        [Extensions.LocalizedDescription("LogZoneLowBatteryRestore", typeof(AlarmConfiguration.Resources.Translations))]
        ZoneLowBatteryRestore = 105,
        /// <summary>
        /// Keypad codes start at 128, with 130 to 133 unused before the block pair below.
        /// </summary>
        [Extensions.LocalizedDescription("LogKeypadTamperEvent", typeof(AlarmConfiguration.Resources.Translations))]
        KeypadTamperEvent = 128,
        [Extensions.LocalizedDescription("LogKeypadTamperRestore", typeof(AlarmConfiguration.Resources.Translations))]
        KeypadTamperRestore = 129,
        [Extensions.LocalizedDescription("LogKeypadBlockEvent", typeof(AlarmConfiguration.Resources.Translations))]
        KeypadBlockEvent = 134,
        [Extensions.LocalizedDescription("LogKeypadBlockRestore", typeof(AlarmConfiguration.Resources.Translations))]
        KeypadBlockRestore = 135,
        /// <summary>
        /// 136 to 143 are unused, and this pair takes 144 and 145.
        /// </summary>
        [Extensions.LocalizedDescription("LogKeypadCommunicationProblemEvent", typeof(AlarmConfiguration.Resources.Translations))]
        KeypadCommunicationProblemEvent = 144,
        [Extensions.LocalizedDescription("LogKeypadCommunicationProblemRestore", typeof(AlarmConfiguration.Resources.Translations))]
        KeypadCommunicationProblemRestore = 145,
        /// <summary>
        /// From here on values exceed 255, which is why the underlying type cannot be byte.
        /// </summary>
        [Extensions.LocalizedDescription("LogExpanderTamperEvent", typeof(AlarmConfiguration.Resources.Translations))]
        ExpanderTamperEvent = 256,
        [Extensions.LocalizedDescription("LogExpanderTamperRestore", typeof(AlarmConfiguration.Resources.Translations))]
        ExpanderTamperRestore = 257,
        /// <summary>
        /// The key for DCProblemEvent has an Expander prefix (LogExpanderDcProblemEvent) that the
        /// member name lacks.
        /// </summary>
        [Extensions.LocalizedDescription("LogExpanderDcProblemEvent", typeof(AlarmConfiguration.Resources.Translations))]
        DCProblemEvent = 258,
        [Extensions.LocalizedDescription("LogExpanderDcProblemRestore", typeof(AlarmConfiguration.Resources.Translations))]
        DCProblemRestore = 259,
        [Extensions.LocalizedDescription("LogCommunicationProblemEvent", typeof(AlarmConfiguration.Resources.Translations))]
        CommunicationProblemEvent = 260,
        [Extensions.LocalizedDescription("LogCommunicationProblemRestore", typeof(AlarmConfiguration.Resources.Translations))]
        CommunicationProblemRestore = 261,
        /// <summary>
        /// The key spells Ats in mixed case, while the member spells ATS in capitals.
        /// </summary>
        [Extensions.LocalizedDescription("LogCommunicationAtsProblemEvent", typeof(AlarmConfiguration.Resources.Translations))]
        CommunicationATSProblemEvent = 262,
        [Extensions.LocalizedDescription("LogCommunicationAtsProblemRestore", typeof(AlarmConfiguration.Resources.Translations))]
        CommunicationATSProblemRestore = 263,
        /// <summary>
        /// UserConfigurationChanged stands alone, with no restore code.
        /// </summary>
        [Extensions.LocalizedDescription("LogUserConfigurationChanged", typeof(AlarmConfiguration.Resources.Translations))]
        UserConfigurationChanged = 264,
        [Extensions.LocalizedDescription("LogTimeErrorEvent", typeof(AlarmConfiguration.Resources.Translations))]
        TimeErrorEvent = 265,
        /// <summary>
        /// TimeErrorRestore is 272, not 266, so a restore cannot be computed as its event plus one
        /// for every pair. Values 266 to 271 are unused.
        /// </summary>
        [Extensions.LocalizedDescription("LogTimeErrorRestore", typeof(AlarmConfiguration.Resources.Translations))]
        TimeErrorRestore = 272,
        [Extensions.LocalizedDescription("LogAux2ProblemEvent", typeof(AlarmConfiguration.Resources.Translations))]
        AUX2ProblemEvent = 273,
        [Extensions.LocalizedDescription("LogAux2ProblemRestore", typeof(AlarmConfiguration.Resources.Translations))]
        AUX2ProblemRestore = 274,
        /// <summary>
        /// The pairs from here to TamperRestore take consecutive values again, from 273 to 280.
        /// </summary>
        [Extensions.LocalizedDescription("LogGsmCoverageTroubleEvent", typeof(AlarmConfiguration.Resources.Translations))]
        GSMCoverageTroubleEvent = 275,
        [Extensions.LocalizedDescription("LogGsmCoverageTroubleRestore", typeof(AlarmConfiguration.Resources.Translations))]
        GSMCoverageTroubleRestore = 276,
        [Extensions.LocalizedDescription("LogGprsCoverageTroubleEvent", typeof(AlarmConfiguration.Resources.Translations))]
        GPRSCoverageTroubleEvent = 277,
        [Extensions.LocalizedDescription("LogGprsCoverageTroubleRestore", typeof(AlarmConfiguration.Resources.Translations))]
        GPRSCoverageTroubleRestore = 278,
        [Extensions.LocalizedDescription("LogTamperEvent", typeof(AlarmConfiguration.Resources.Translations))]
        TamperEvent = 279,
        [Extensions.LocalizedDescription("LogTamperRestore", typeof(AlarmConfiguration.Resources.Translations))]
        TamperRestore = 280,
        [Extensions.LocalizedDescription("LogBusVoltageProblemEvent", typeof(AlarmConfiguration.Resources.Translations))]
        BusVoltageProblemEvent = 281,
        /// <summary>
        /// BusVoltageProblemRestore is likewise 288 rather than 282, and 282 to 287 are unused.
        /// </summary>
        [Extensions.LocalizedDescription("LogBusVoltageProblemRestore", typeof(AlarmConfiguration.Resources.Translations))]
        BusVoltageProblemRestore = 288,
        [Extensions.LocalizedDescription("LogLanProblemEvent", typeof(AlarmConfiguration.Resources.Translations))]
        LanProblemEvent = 289,
        [Extensions.LocalizedDescription("LogLanProblemRestore", typeof(AlarmConfiguration.Resources.Translations))]
        LanProblemRestore = 290,
        /// <summary>
        /// Zone no-activity codes sit in this high block, apart from the zone block that starts at
        /// 96.
        /// </summary>
        [Extensions.LocalizedDescription("LogZoneNoActivityEvent", typeof(AlarmConfiguration.Resources.Translations))]
        ZoneNoActivityEvent = 291,
        [Extensions.LocalizedDescription("LogZoneNoActivityRestore", typeof(AlarmConfiguration.Resources.Translations))]
        ZoneNoActivityRestore = 292,
        /// <summary>
        /// The member name says 24h but the key says Zone24. This is a single code with no restore.
        /// ProgrammingStarted and ProgrammingEnded below form a start and end pair rather than
        /// event and restore.
        /// </summary>
        [Extensions.LocalizedDescription("LogZone24WithoutAlarm", typeof(AlarmConfiguration.Resources.Translations))]
        Zone24hWithoutAlarm = 293,
        [Extensions.LocalizedDescription("LogProgrammingStarted", typeof(AlarmConfiguration.Resources.Translations))]
        ProgrammingStarted = 294,
        [Extensions.LocalizedDescription("LogProgrammingEnded", typeof(AlarmConfiguration.Resources.Translations))]
        ProgrammingEnded = 295,
        /// <summary>
        /// Error is 297. No member has 296, or 298 to 303.
        /// </summary>
        [Extensions.LocalizedDescription("LogError", typeof(AlarmConfiguration.Resources.Translations))]
        Error = 297,
        /// <summary>
        /// Radio expander codes begin at 304.
        /// </summary>
        [Extensions.LocalizedDescription("LogExpanderRfTamperEvent", typeof(AlarmConfiguration.Resources.Translations))]
        ExpanderRfTamperEvent = 304,
        [Extensions.LocalizedDescription("LogExpanderRfTamperRestore", typeof(AlarmConfiguration.Resources.Translations))]
        ExpanderRfTamperRestore = 305,
        /// <summary>
        /// 306 and 307 are skipped before this pair.
        /// </summary>
        [Extensions.LocalizedDescription("LogExpanderRfCommunicationProblemEvent", typeof(AlarmConfiguration.Resources.Translations))]
        ExpanderRfCommunicationProblemEvent = 308,
        /// <summary>
        /// 309 is the highest value defined. The Global region encloses every member of the enum.
        /// </summary>
        [Extensions.LocalizedDescription("LogExpanderRfCommunicationProblemRestore", typeof(AlarmConfiguration.Resources.Translations))]
        ExpanderRfCommunicationProblemRestore = 309,
        #endregion Global
    }
}
