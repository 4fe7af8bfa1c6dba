/*
 * Keeps 36 SMS on/off flags in one bool array that every property reads and writes at a fixed
 * index, and converts that array to and from one byte per flag. ToBytes and FromBytes both walk
 * the array by index, so a property's index is also its byte position. Moving or inserting a
 * property means renumbering every index after it, in step with the stored layout.
 */
using System;
using System.Linq;

namespace AlarmConfiguration.ReportCodes
{
    /// <summary>
    /// Which events the panel also reports by SMS: one byte per event, 1 for yes. All are on by
    /// default.
    /// </summary>
    public class SmsMonitoring
    {
        /// <summary>
        /// 36 one-byte flags; byte n is flags[n], in the order of the properties below (the column
        /// order of the SMS_Monitoring table).
        /// </summary>
        public static int Size { get; } = 36;

        /// <summary>
        /// Every flag starts true, so a record that is never decoded has every SMS report on;
        /// FromBytes then overwrites all 36 entries.
        /// </summary>
        private readonly bool[] flags = Enumerable.Repeat(true, Size).ToArray();

        // Alarms
        public bool AlarmPanic { get => flags[0]; set => flags[0] = value; }
        public bool AlarmFire { get => flags[1]; set => flags[1] = value; }
        public bool AlarmMedical { get => flags[2]; set => flags[2] = value; }
        public bool AlarmDuress { get => flags[3]; set => flags[3] = value; }
        public bool AlarmBoxTamper { get => flags[4]; set => flags[4] = value; }
        // General
        public bool UserArm { get => flags[5]; set => flags[5] = value; }
        public bool UserArmNight { get => flags[6]; set => flags[6] = value; }
        public bool UserDisarm { get => flags[7]; set => flags[7] = value; }
        public bool KeySwitch { get => flags[8]; set => flags[8] = value; }
        public bool AutoArm { get => flags[9]; set => flags[9] = value; }
        public bool QuickArm { get => flags[10]; set => flags[10] = value; }
        public bool AutoArmFail { get => flags[11]; set => flags[11] = value; }
        public bool KeypadTamper { get => flags[12]; set => flags[12] = value; }
        public bool KeypadBlocked { get => flags[13]; set => flags[13] = value; }
        public bool KeypadCommunicationProblem { get => flags[14]; set => flags[14] = value; }
        // Warnings
        public bool WarningLowBattery { get => flags[15]; set => flags[15] = value; }
        public bool WarningAcLoss { get => flags[16]; set => flags[16] = value; }
        public bool WarningFalseCode { get => flags[17]; set => flags[17] = value; }
        public bool WarningRelayProblem { get => flags[18]; set => flags[18] = value; }
        public bool WarningPeriodicTest { get => flags[19]; set => flags[19] = value; }
        public bool WarningServiceMode { get => flags[20]; set => flags[20] = value; }
        public bool WarningDcMissing { get => flags[21]; set => flags[21] = value; }
        public bool WarningAuxProblem { get => flags[22]; set => flags[22] = value; }
        public bool WarningAux2Problem { get => flags[23]; set => flags[23] = value; }
        // Zones and expanders
        public bool ZonesAlarm { get => flags[24]; set => flags[24] = value; }
        public bool ZonesFault { get => flags[25]; set => flags[25] = value; }
        public bool ZonesBypass { get => flags[26]; set => flags[26] = value; }
        public bool ZonesTamper { get => flags[27]; set => flags[27] = value; }
        public bool ExpanderTamper { get => flags[28]; set => flags[28] = value; }
        public bool ExpanderDcProblem { get => flags[29]; set => flags[29] = value; }
        public bool ExpanderCommunicationProblem { get => flags[30]; set => flags[30] = value; }
        public bool ZonesLowBattery { get => flags[31]; set => flags[31] = value; }
        public bool ZonesNoActivity { get => flags[32]; set => flags[32] = value; }
        // Others
        public bool AlarmHoldup { get => flags[33]; set => flags[33] = value; }
        public bool WarningAtsProblem { get => flags[34]; set => flags[34] = value; }
        public bool ProgrammingStartedEnded { get => flags[35]; set => flags[35] = value; }

        public byte[] ToBytes()
        {
            // Yields exactly Size bytes, one per flag in index order, with true as 1 and false as
            // 0; for example, WarningLowBattery off gives byte 15 = 0.
            return flags.Select(f => f ? (byte)1 : (byte)0).ToArray();
        }

        public static SmsMonitoring FromBytes(byte[] data)
        {
            // Only the first 36 bytes are read and extra bytes are ignored; a shorter array is
            // refused before the loop could index past its end.
            if (data.Length < Size)
            {
                throw new ArgumentException("SMS monitoring data too short");
            }

            var result = new SmsMonitoring();
            for (var i = 0; i < Size; i++)
            {
                // Any nonzero byte counts as on, so a stored 2 reads back as true and is written
                // out as 1 the next time.
                result.flags[i] = data[i] != 0;
            }

            return result;
        }
    }
}
