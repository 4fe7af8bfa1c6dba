/*
 * Stores one numbered user's arm, disarm and night-arm report codes for data binding and packs
 * them into a 10-byte block. Each code setter accepts only three characters that are digits or
 * '?', and it raises PropertyChanged even when it rejects a value. FromBytes assigns through those
 * setters, so any decoded code that fails the check keeps its default.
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
    public class ArmDisarmUsersCodes : INotifyPropertyChanged
    {
        /// <summary>
        /// One byte for Num, followed by three 3-byte codes.
        /// </summary>
        public static int Size { get; } = 10;

        private byte _num;

        private string _armCode = "401";

        private string _disarmCode = "401";

        private string _armNightCode = "456";

        public byte Num
        {
            get => _num;
            set
            {
                if (_num == value)
                {
                    return;
                }

                _num = value;
                OnPropertyChanged();
            }
        }

        public string ArmCode
        {
            get => _armCode;
            set
            {
                if(_armCode == value)
                {
                    return;
                }

                // A rejected value, such as "12" or "1A3", is dropped, but the notification below
                // still fires so a bound control re-reads and shows the unchanged code. A null
                // value throws here from Regex.IsMatch.
                if (Regex.IsMatch(value, "^[0-9?]{3}$"))
                {
                    _armCode = value;
                }

                OnPropertyChanged();
            }
        }

        public string DisarmCode
        {
            get => _disarmCode;
            set
            {
                if (_disarmCode == value)
                {
                    return;
                }

                if (Regex.IsMatch(value, "^[0-9?]{3}$"))
                {
                    _disarmCode = value;
                }

                OnPropertyChanged();
            }
        }

        public string ArmNightCode
        {
            get => _armNightCode;
            set
            {
                if (_armNightCode == value)
                {
                    return;
                }

                if (Regex.IsMatch(value, "^[0-9?]{3}$"))
                {
                    _armNightCode = value;
                }

                OnPropertyChanged();
            }
        }

        public ArmDisarmUsersCodes()
        {

        }

        public ArmDisarmUsersCodes(byte num)
        {
            Num = num;
        }

        public byte[] ToBytes()
        {
            var data = new byte[Size];
            Array.Clear(data, 0, Size);
            // GetBytes yields two bytes in machine byte order and only the first is copied. On a
            // little-endian machine that is the low byte, so Num 5 gives data[0] = 5.
            Array.Copy(BitConverter.GetBytes((short)Num), 0, data, 0, 1);
            ByteHelpers.CopyStringOrTrancuate(ArmCode, data, 1, 3);
            ByteHelpers.CopyStringOrTrancuate(DisarmCode, data, 4, 3);
            ByteHelpers.CopyStringOrTrancuate(ArmNightCode, data, 7, 3);
            return data;
        }

        public static ArmDisarmUsersCodes FromBytes(byte[] data)
        {
            if (data.Length < Size)
            {
                throw new ArgumentException("Arm disarm user codes data too short");
            }

            // The object-initializer assignments run the validating setters. A slot holding zero
            // bytes decodes to characters outside the allowed set, so that code stays at its
            // default, for example "401" for ArmCode.
            return new ArmDisarmUsersCodes()
            {
                Num = data[0],
                ArmCode = Encoding.UTF8.GetString(data, 1, 3),
                DisarmCode = Encoding.UTF8.GetString(data, 4, 3),
                ArmNightCode = Encoding.UTF8.GetString(data, 7, 3)
            };
        }

        public event PropertyChangedEventHandler PropertyChanged;

        [NotifyPropertyChangedInvocator]
        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
           PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
