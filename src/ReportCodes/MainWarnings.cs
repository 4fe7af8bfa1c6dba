/*
 * Holds the 21 warning report codes as three-character strings and converts them to and from one
 * 63-byte block. ToBytes walks Codes in order and FromBytes reads the slots back by the same
 * index, so the order of Codes and the slot numbers in FromBytes must change together. System
 * sends ToBytes as the single main-warnings SET record.
 */
using System;
using System.Text;
using AlarmConfiguration.Interfaces;

namespace AlarmConfiguration.ReportCodes
{
    /// <summary>
    /// Monitoring-station codes of the panel's own warnings, in fixed 3-byte slots like
    /// AlarmCodes. Periodic test has only an event code; programming has a started and an ended
    /// event.
    /// </summary>
    public class MainWarnings
    {
        /// <summary>
        /// 21 slots of 3 bytes = 63 bytes; slot n starts at n * 3 in the order of the properties.
        /// </summary>
        public static int Size { get; } = 3 * 21;

        /// <summary>
        /// Every code defaults to a three-character string, so an untouched record fills each slot
        /// exactly; the event and restore codes of one warning start out equal.
        /// </summary>
        public string LowBatteryEvent { get; set; } = "302";
        public string LowBatteryRestore { get; set; } = "302";
        public string ACLossEvent { get; set; } = "301";
        public string ACLossRestore { get; set; } = "301";
        public string FalseCodeEvent { get; set; } = "421";
        public string FalseCodeRestore { get; set; } = "421";
        public string RelayProblemEvent { get; set; } = "320";
        public string RelayProblemRestore { get; set; } = "320";
        public string PeriodicTestEvent { get; set; } = "602";
        public string EnterServiceModeEvent { get; set; } = "393";
        public string EnterServiceModeRestore { get; set; } = "393";
        public string DCMissingEvent { get; set; } = "311";
        public string DCMissingRestore { get; set; } = "311";
        public string AUXProblemEvent { get; set; } = "312";
        public string AUXProblemRestore { get; set; } = "312";
        public string AUX2ProblemEvent { get; set; } = "312";
        public string AUX2ProblemRestore { get; set; } = "312";
        public string ATSProblemEvent { get; set; } = "350";
        public string ATSProblemRestore { get; set; } = "350";
        public string ProgrammingStartedEvent { get; set; } = "627";
        public string ProgrammingEndedEvent { get; set; } = "628";

        /// <summary>
        /// A new array is built on each read, so it always reflects the current property values;
        /// position i is written at byte i * 3.
        /// </summary>
        private string[] Codes => new[]
        {
            LowBatteryEvent, LowBatteryRestore, ACLossEvent, ACLossRestore, FalseCodeEvent, FalseCodeRestore,
            RelayProblemEvent, RelayProblemRestore, PeriodicTestEvent, EnterServiceModeEvent, EnterServiceModeRestore,
            DCMissingEvent, DCMissingRestore, AUXProblemEvent, AUXProblemRestore, AUX2ProblemEvent, AUX2ProblemRestore,
            ATSProblemEvent, ATSProblemRestore, ProgrammingStartedEvent, ProgrammingEndedEvent
        };

        public byte[] ToBytes()
        {
            // The array starts zeroed, and the 21 slots of 3 bytes together cover all 63 bytes of
            // it.
            var data = new byte[Size];
            var codes = Codes;
            for (var i = 0; i < codes.Length; i++)
            {
                // Example: i = 20 (ProgrammingEndedEvent) writes at offset 60, so the last slot
                // ends at byte 62.
                ByteHelpers.CopyStringOrTrancuate(codes[i], data, i * 3, 3);
            }

            return data;
        }

        public static MainWarnings FromBytes(byte[] data)
        {
            // Longer input is accepted and bytes past 62 are ignored; shorter input is refused
            // here, before Slot could read past its end.
            if (data.Length < Size)
            {
                throw new ArgumentException("Main warnings data too short");
            }

            // Decodes the three bytes as UTF-8 without checking them, so whatever the slot holds,
            // zero bytes included, becomes the code; slot 8, for example, reads bytes 24 to 26
            // into PeriodicTestEvent.
            string Slot(int n) => Encoding.UTF8.GetString(data, n * 3, 3);

            // The slot numbers follow Codes.
            return new MainWarnings
            {
                LowBatteryEvent = Slot(0),
                LowBatteryRestore = Slot(1),
                ACLossEvent = Slot(2),
                ACLossRestore = Slot(3),
                FalseCodeEvent = Slot(4),
                FalseCodeRestore = Slot(5),
                RelayProblemEvent = Slot(6),
                RelayProblemRestore = Slot(7),
                PeriodicTestEvent = Slot(8),
                EnterServiceModeEvent = Slot(9),
                EnterServiceModeRestore = Slot(10),
                DCMissingEvent = Slot(11),
                DCMissingRestore = Slot(12),
                AUXProblemEvent = Slot(13),
                AUXProblemRestore = Slot(14),
                AUX2ProblemEvent = Slot(15),
                AUX2ProblemRestore = Slot(16),
                ATSProblemEvent = Slot(17),
                ATSProblemRestore = Slot(18),
                ProgrammingStartedEvent = Slot(19),
                ProgrammingEndedEvent = Slot(20),
            };
        }
    }
}
