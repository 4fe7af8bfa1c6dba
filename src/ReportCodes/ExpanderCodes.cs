/*
 * Holds six three-character report codes for one numbered expander (tamper, DC problem and
 * communication problem, each with an event and a restore code) and converts them to and from a
 * fixed 19-byte record. ToBytes writes the number to byte 0 and the codes to consecutive
 * three-byte slots. FromBytes reads that layout back through the same validating setters, so both
 * methods must keep identical offsets.
 */
using System;
using System.Text;
using AlarmConfiguration.Annotations;
using AlarmConfiguration.Interfaces;

namespace AlarmConfiguration.ReportCodes
{
    public class ExpanderCodes : System.ComponentModel.INotifyPropertyChanged
    {
        private byte _num;
        private string _tamperEvent = "341";
        private string _tamperRestore = "341";
        private string _dcProblemEvent = "337";
        private string _dcProblemRestore = "337";
        private string _communicationProblemEvent = "330";
        private string _communicationProblemRestore = "330";

        public ExpanderCodes()
        {
        }

        public ExpanderCodes(byte num)
        {
            Num = num;
        }

        public byte Num
        {
            get { return _num; }
            set
            {
                // Assigning the current number again returns before notifying, so listeners hear
                // only real changes.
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
                // Only exactly three characters drawn from digits and '?' are stored, so "34" or
                // "3a1" leaves the field as it was; a null value gets past the equality test and
                // then makes Regex.IsMatch throw ArgumentNullException.
                if (System.Text.RegularExpressions.Regex.IsMatch(value, @"^[0-9?]{3}$"))
                {
                    _tamperEvent = value;
                }

                // Raised even when the pattern refused the value, so a listener that re-reads the
                // property gets the old code back.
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

        public string DcProblemEvent
        {
            get { return _dcProblemEvent; }
            set
            {
                if (_dcProblemEvent == value) return;
                if (System.Text.RegularExpressions.Regex.IsMatch(value, @"^[0-9?]{3}$"))
                {
                    _dcProblemEvent = value;
                }

                OnPropertyChanged();
            }
        }

        public string DcProblemRestore
        {
            get { return _dcProblemRestore; }
            set
            {
                if (_dcProblemRestore == value) return;
                if (System.Text.RegularExpressions.Regex.IsMatch(value, @"^[0-9?]{3}$"))
                {
                    _dcProblemRestore = value;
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
        /// One byte for Num plus six three-byte codes gives 19, which is also the minimum length
        /// FromBytes accepts.
        /// </summary>
        public static int Size { get; } = 1 + 3 + 3 + 3 + 3 + 3 + 3;


        public byte[] ToBytes()
        {
            var data = new byte[Size];
            Array.Clear(data, 0, Size);
            // GetBytes yields the short's two bytes in machine byte order and only the first is
            // copied; on a little-endian machine that is Num itself, e.g. 5 becomes 0x05 at offset
            // 0.
            Array.Copy(BitConverter.GetBytes((short)Num), 0, data, 0, 1);

            // Slots start at offsets 1, 4, 7, 10, 13 and 16, three bytes each, so the last ends at
            // byte 18 of the 19-byte buffer.
            ByteHelpers.CopyStringOrTrancuate(TamperEvent, data, 1, 3);
            ByteHelpers.CopyStringOrTrancuate(TamperRestore, data, 4, 3);
            ByteHelpers.CopyStringOrTrancuate(DcProblemEvent, data, 7, 3);
            ByteHelpers.CopyStringOrTrancuate(DcProblemRestore, data, 10, 3);
            ByteHelpers.CopyStringOrTrancuate(CommunicationProblemEvent, data, 13, 3);
            ByteHelpers.CopyStringOrTrancuate(CommunicationProblemRestore, data, 16, 3);

            return data;
        }

        public static ExpanderCodes FromBytes(byte[] data)
        {
            // Bytes past the 19th are ignored, and a null array fails on the Length access.
            if (data.Length < Size)
            {
                throw new ArgumentException("Expander codes data too short");
            }

            // The initializer goes through each setter, so a slice that decodes outside the
            // pattern, such as three zero bytes, keeps the default code (TamperEvent stays "341")
            // instead of failing.
            return new ExpanderCodes
            {
                Num = data[0],
                TamperEvent = Encoding.UTF8.GetString(data, 1, 3),
                TamperRestore = Encoding.UTF8.GetString(data, 4, 3),
                DcProblemEvent = Encoding.UTF8.GetString(data, 7, 3),
                DcProblemRestore = Encoding.UTF8.GetString(data, 10, 3),
                CommunicationProblemEvent = Encoding.UTF8.GetString(data, 13, 3),
                CommunicationProblemRestore = Encoding.UTF8.GetString(data, 16, 3),
            };
        }

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        [NotifyPropertyChangedInvocator]
        protected virtual void OnPropertyChanged([System.Runtime.CompilerServices.CallerMemberName] string propertyName = null)
        {
            // CallerMemberName supplies the calling property's name; the null-conditional call
            // does nothing when no handler is attached.
            PropertyChanged?.Invoke(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }
    }
}
