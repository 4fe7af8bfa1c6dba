/*
 * Holds six three-character report codes for one numbered keypad (tamper, block and communication
 * problem, each as an event and a restore code) and packs them into a 19-byte record with a number
 * byte. Every code setter keeps only values matching three digits or '?' characters, yet still
 * raises PropertyChanged. FromBytes rebuilds an instance by passing each decoded slice through
 * those setters, so the byte layout in ToBytes and FromBytes must stay in step.
 */
using System;
using System.Text;
using AlarmConfiguration.Annotations;
using AlarmConfiguration.Interfaces;

namespace AlarmConfiguration.ReportCodes
{
    public class KeypadsCodes : System.ComponentModel.INotifyPropertyChanged
    {
        private byte _num;
        private string _tamperEvent = "145";
        private string _tamperRestore = "145";

        private string _blockEvent = "300";
        private string _blockRestore = "300";

        private string _communicationProblemEvent = "330";
        private string _communicationProblemRestore = "330";

        public KeypadsCodes()
        {
        }

        public KeypadsCodes(byte num)
        {
            Num = num;
        }

        public byte Num
        {
            get { return _num; }
            set
            {
                // Repeating the current number is a no-op with no notification.
                if (_num == value) return;
                _num = value;
                OnPropertyChanged();
            }
        }

        public string TamperEvent
        {
            get { return _tamperEvent; }
            set
            {
                if (_tamperEvent == value) return;
                // A value that is not exactly three characters from digits and '?' is dropped and
                // the field keeps its code; null reaches Regex.IsMatch and throws
                // ArgumentNullException.
                if (System.Text.RegularExpressions.Regex.IsMatch(value, @"^[0-9?]{3}$"))
                {
                    _tamperEvent = value;
                }

                // Notifies even after a rejected value, letting a bound listener read back the
                // unchanged code.
                OnPropertyChanged();
            }
        }

        public string TamperRestore
        {
            get { return _tamperRestore; }
            set
            {
                if (_tamperRestore == value) return;
                if (System.Text.RegularExpressions.Regex.IsMatch(value, @"^[0-9?]{3}$"))
                {
                    _tamperRestore = value;
                }

                OnPropertyChanged();
            }
        }

        public string BlockEvent
        {
            get { return _blockEvent; }
            set
            {
                if (_blockEvent == value) return;
                if (System.Text.RegularExpressions.Regex.IsMatch(value, @"^[0-9?]{3}$"))
                {
                    _blockEvent = value;
                }

                OnPropertyChanged();
            }
        }

        public string BlockRestore
        {
            get { return _blockRestore; }
            set
            {
                if (_blockRestore == value) return;
                if (System.Text.RegularExpressions.Regex.IsMatch(value, @"^[0-9?]{3}$"))
                {
                    _blockRestore = value;
                }

                OnPropertyChanged();
            }
        }

        public string CommunicationProblemEvent
        {
            get { return _communicationProblemEvent; }
            set
            {
                if (_communicationProblemEvent == value) return;
                if (System.Text.RegularExpressions.Regex.IsMatch(value, @"^[0-9?]{3}$"))
                {
                    _communicationProblemEvent = value;
                }

                OnPropertyChanged();
            }
        }

        public string CommunicationProblemRestore
        {
            get { return _communicationProblemRestore; }
            set
            {
                if (_communicationProblemRestore == value) return;
                if (System.Text.RegularExpressions.Regex.IsMatch(value, @"^[0-9?]{3}$"))
                {
                    _communicationProblemRestore = value;
                }

                OnPropertyChanged();
            }
        }

        /// <summary>
        /// 1 number byte plus six 3-byte codes equals 19, the record length both methods rely on.
        /// </summary>
        public static int Size { get; } = 1 + 3 + 3 + 3 + 3 + 3 + 3;


        public byte[] ToBytes()
        {
            var data = new byte[Size];
            Array.Clear(data, 0, Size);
            // Only the first of the short's two machine-order bytes is copied; on a little-endian
            // machine Num 12 lands as 0x0C at offset 0.
            Array.Copy(BitConverter.GetBytes((short)Num), 0, data, 0, 1);

            ByteHelpers.CopyStringOrTrancuate(TamperEvent, data, 1, 3);
            ByteHelpers.CopyStringOrTrancuate(TamperRestore, data, 4, 3);
            // Block codes fill offsets 7 to 9 and 10 to 12, between the tamper slots at 1 and 4
            // and the communication slots at 13 and 16.
            ByteHelpers.CopyStringOrTrancuate(BlockEvent, data, 7, 3);
            ByteHelpers.CopyStringOrTrancuate(BlockRestore, data, 10, 3);
            ByteHelpers.CopyStringOrTrancuate(CommunicationProblemEvent, data, 13, 3);
            ByteHelpers.CopyStringOrTrancuate(CommunicationProblemRestore, data, 16, 3);

            return data;
        }

        public static KeypadsCodes FromBytes(byte[] data)
        {
            // Arrays longer than 19 bytes are accepted and their extra bytes ignored.
            if (data.Length < Size)
            {
                throw new ArgumentException("Keypad codes data too short");
            }

            // Slices failing the pattern after UTF-8 decoding, such as a zero-filled slot, leave
            // that property at its default (BlockEvent stays "300") rather than throwing.
            return new KeypadsCodes
            {
                Num = data[0],
                TamperEvent = Encoding.UTF8.GetString(data, 1, 3),
                TamperRestore = Encoding.UTF8.GetString(data, 4, 3),
                BlockEvent = Encoding.UTF8.GetString(data, 7, 3),
                BlockRestore = Encoding.UTF8.GetString(data, 10, 3),
                CommunicationProblemEvent = Encoding.UTF8.GetString(data, 13, 3),
                CommunicationProblemRestore = Encoding.UTF8.GetString(data, 16, 3),
            };
        }

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        [NotifyPropertyChangedInvocator]
        protected virtual void OnPropertyChanged([System.Runtime.CompilerServices.CallerMemberName] string propertyName = null)
        {
            // No event object is raised when nothing is subscribed; the property name comes from
            // CallerMemberName.
            PropertyChanged?.Invoke(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }
    }
}
