/*
 * Serializes six three-character report codes into an 18-byte block and parses them back. The
 * codes are event and restore pairs for key switch and automatic arming, plus single event codes
 * for quick arm and auto-arm failure. The slot order in ToBytes and FromBytes is the same and must
 * stay aligned with Size.
 */
using System;
using System.Text;
using AlarmConfiguration.Interfaces;
using AlarmConfiguration.Resources;

namespace AlarmConfiguration.ReportCodes
{
    public class ArmDisarmOtherCodes
    {
        public static int Size { get; } = 3 * 6;

        public ArmDisarmOtherCodes()
        {
        }

        public string KeySwitchEvent { get; set; } = "409";

        public string KeySwitchRestore { get; set; } = "409";

        public string AutoArmDisarmEvent { get; set; } = "403";

        public string AutoArmDisarmRestore { get; set; } = "403";

        public string QuickArmEvent { get; set; } = "408";

        public string AutoArmFailEvent { get; set; } = "455";

        public byte[] ToBytes()
        {
            var data = new byte[Size];
            Array.Clear(data, 0, Size);

            // Slot i starts at i * 3, so QuickArmEvent, slot 4, occupies bytes 12 to 14 and
            // AutoArmFailEvent ends at byte 17.
            ByteHelpers.CopyStringOrTrancuate(KeySwitchEvent, data, 0 * 3, 3);
            ByteHelpers.CopyStringOrTrancuate(KeySwitchRestore, data, 1 * 3, 3);

            ByteHelpers.CopyStringOrTrancuate(AutoArmDisarmEvent, data, 2 * 3, 3);
            ByteHelpers.CopyStringOrTrancuate(AutoArmDisarmRestore, data, 3 * 3, 3);

            ByteHelpers.CopyStringOrTrancuate(QuickArmEvent, data, 4 * 3, 3);
            ByteHelpers.CopyStringOrTrancuate(AutoArmFailEvent, data, 5 * 3, 3);

            return data;
        }

        public static ArmDisarmOtherCodes FromBytes(byte[] data)
        {
            if (data.Length < Size)
            {
                // A short block first shows a blocking warning dialog built from translated
                // strings, and only then is the exception thrown. The user is told even if the
                // caller just catches the exception.
                System.Windows.MessageBox.Show(string.Format(Translations.MenuWindowDownloadSizeWarning, Translations.MenuTreeMonitoringStationArmDisarmGeneral), Translations.Warning, System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Warning);
                throw new ArgumentException("Arm disarm other codes data too short");
            }

            // Bytes past the first 18 are ignored.
            return new ArmDisarmOtherCodes()
            {
                KeySwitchEvent = Encoding.UTF8.GetString(data, 0 * 3, 3),
                KeySwitchRestore = Encoding.UTF8.GetString(data, 1 * 3, 3),
                AutoArmDisarmEvent = Encoding.UTF8.GetString(data, 2 * 3, 3),
                AutoArmDisarmRestore = Encoding.UTF8.GetString(data, 3 * 3, 3),
                QuickArmEvent = Encoding.UTF8.GetString(data, 4 * 3, 3),
                AutoArmFailEvent = Encoding.UTF8.GetString(data, 5 * 3, 3),
            };
        }
    }
}
