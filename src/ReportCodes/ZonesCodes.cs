/*
 * Holds one zone's number and twelve three-character report codes, checks every code when it is
 * set, and converts the record to and from a 37-byte block with the number first. The code
 * properties go through SetCode, and FromBytes assigns through those same setters, so decoded
 * slots get the same check as edits from a bound view. ToBytes and FromBytes both place code k at
 * offset 1 + k * 3 and must keep the same order. PropertyChanged reports every code edit, accepted
 * or rejected, and every change of Num.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Text;
using System.Text.RegularExpressions;
using AlarmConfiguration.Annotations;
using AlarmConfiguration.Interfaces;

namespace AlarmConfiguration.ReportCodes
{
    /// <summary>
    /// Report codes of one zone: an event and a restore code for alarm, fault, bypass, tamper,
    /// low battery and no activity, plus Num. Laid out like KeypadsCodes in 3-byte slots.
    /// </summary>
    public class ZonesCodes : INotifyPropertyChanged
    {
        private byte _num;
        // Kept whenever a set or decoded value is rejected by the code pattern.
        private string _alarmEvent = "134";
        private string _alarmRestore = "134";
        private string _faultEvent = "380";
        private string _faultRestore = "380";
        private string _bypassEvent = "570";
        private string _bypassRestore = "570";
        private string _tamperEvent = "383";
        private string _tamperRestore = "383";
        private string _lowBatteryEvent = "300";
        private string _lowBatteryRestore = "300";
        private string _noActivityEvent = "391";
        private string _noActivityRestore = "391";

        /// <summary>
        /// The Num byte plus twelve codes of 3 bytes each makes 37 in total.
        /// </summary>
        public static int Size { get; } = 1 + 12 * 3;

        /// <summary>
        /// Written raw as byte 0; the default records System adds get Num 1, 2, and so on in list
        /// order, and equal values return early so PropertyChanged fires only on a real change.
        /// </summary>
        public byte Num
        {
            get => _num;
            set
            {
                if (_num == value) return;
                _num = value;
                OnPropertyChanged();
            }
        }

        public string AlarmEvent { get => _alarmEvent; set => SetCode(ref _alarmEvent, value); }
        public string AlarmRestore { get => _alarmRestore; set => SetCode(ref _alarmRestore, value); }
        public string FaultEvent { get => _faultEvent; set => SetCode(ref _faultEvent, value); }
        public string FaultRestore { get => _faultRestore; set => SetCode(ref _faultRestore, value); }
        public string BypassEvent { get => _bypassEvent; set => SetCode(ref _bypassEvent, value); }
        public string BypassRestore { get => _bypassRestore; set => SetCode(ref _bypassRestore, value); }
        public string TamperEvent { get => _tamperEvent; set => SetCode(ref _tamperEvent, value); }
        public string TamperRestore { get => _tamperRestore; set => SetCode(ref _tamperRestore, value); }
        public string LowBatteryEvent { get => _lowBatteryEvent; set => SetCode(ref _lowBatteryEvent, value); }
        public string LowBatteryRestore { get => _lowBatteryRestore; set => SetCode(ref _lowBatteryRestore, value); }
        public string NoActivityEvent { get => _noActivityEvent; set => SetCode(ref _noActivityEvent, value); }
        public string NoActivityRestore { get => _noActivityRestore; set => SetCode(ref _noActivityRestore, value); }

        /// <summary>
        /// Only three characters of 0-9 or '?' are stored; other text leaves the code as it was.
        /// Change is raised either way, so a bound view refreshes back to the stored code.
        /// </summary>
        private void SetCode(ref string field, string value, [CallerMemberName] string propertyName = null)
        {
            // An equal value returns before the pattern check, so reassigning the stored code
            // raises nothing; the fields are never null, so a null value gets past this line and
            // Regex.IsMatch then throws ArgumentNullException, which means callers must not pass
            // null.
            if (field == value) return;
            // The value must be exactly three characters, each a digit or '?': "13?" is stored,
            // while "13" or "1345" is rejected and the old code stays.
            if (Regex.IsMatch(value, @"^[0-9?]{3}$"))
            {
                field = value;
            }

            OnPropertyChanged(propertyName);
        }

        public byte[] ToBytes()
        {
            var data = new byte[Size];
            // The zone number takes byte 0, so the twelve code slots start at offset 1 and end at
            // byte 36, the last index of the 37-byte array.
            data[0] = Num;

            // Slot order must match FromBytes.
            ByteHelpers.CopyStringOrTrancuate(AlarmEvent, data, 1 + 0 * 3, 3);
            ByteHelpers.CopyStringOrTrancuate(AlarmRestore, data, 1 + 1 * 3, 3);
            ByteHelpers.CopyStringOrTrancuate(FaultEvent, data, 1 + 2 * 3, 3);
            ByteHelpers.CopyStringOrTrancuate(FaultRestore, data, 1 + 3 * 3, 3);
            ByteHelpers.CopyStringOrTrancuate(BypassEvent, data, 1 + 4 * 3, 3);
            ByteHelpers.CopyStringOrTrancuate(BypassRestore, data, 1 + 5 * 3, 3);
            ByteHelpers.CopyStringOrTrancuate(TamperEvent, data, 1 + 6 * 3, 3);
            ByteHelpers.CopyStringOrTrancuate(TamperRestore, data, 1 + 7 * 3, 3);
            ByteHelpers.CopyStringOrTrancuate(LowBatteryEvent, data, 1 + 8 * 3, 3);
            ByteHelpers.CopyStringOrTrancuate(LowBatteryRestore, data, 1 + 9 * 3, 3);
            ByteHelpers.CopyStringOrTrancuate(NoActivityEvent, data, 1 + 10 * 3, 3);
            // Example: slot 11 starts at 1 + 33 = 34 and fills bytes 34 to 36.
            ByteHelpers.CopyStringOrTrancuate(NoActivityRestore, data, 1 + 11 * 3, 3);

            return data;
        }

        public static ZonesCodes FromBytes(byte[] data)
        {
            // Longer blocks are accepted and bytes past 36 are ignored; shorter ones are refused
            // because GetString would read beyond the end.
            if (data.Length < Size)
            {
                throw new ArgumentException("Zone codes data too short");
            }

            // The initializer runs before anyone can subscribe, so decoding raises no events; a
            // slot whose bytes decode to anything other than three digits or '?' characters, zero
            // bytes for one, is rejected by SetCode and keeps its default.
            return new ZonesCodes
            {
                Num = data[0],
                AlarmEvent = Encoding.UTF8.GetString(data, 1 + 0 * 3, 3),
                AlarmRestore = Encoding.UTF8.GetString(data, 1 + 1 * 3, 3),
                FaultEvent = Encoding.UTF8.GetString(data, 1 + 2 * 3, 3),
                FaultRestore = Encoding.UTF8.GetString(data, 1 + 3 * 3, 3),
                BypassEvent = Encoding.UTF8.GetString(data, 1 + 4 * 3, 3),
                BypassRestore = Encoding.UTF8.GetString(data, 1 + 5 * 3, 3),
                TamperEvent = Encoding.UTF8.GetString(data, 1 + 6 * 3, 3),
                TamperRestore = Encoding.UTF8.GetString(data, 1 + 7 * 3, 3),
                LowBatteryEvent = Encoding.UTF8.GetString(data, 1 + 8 * 3, 3),
                LowBatteryRestore = Encoding.UTF8.GetString(data, 1 + 9 * 3, 3),
                NoActivityEvent = Encoding.UTF8.GetString(data, 1 + 10 * 3, 3),
                NoActivityRestore = Encoding.UTF8.GetString(data, 1 + 11 * 3, 3),
            };
        }

        public event PropertyChangedEventHandler PropertyChanged;

        [NotifyPropertyChangedInvocator]
        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            // Raised synchronously on the thread that set the property, with the setter's name
            // supplied through CallerMemberName.
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
