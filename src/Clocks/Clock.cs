/*
 * Keeps one scheduled action as a packed, fixed-size record, and exposes its fields as properties
 * that raise PropertyChanged for binding. ToBytes and FromBytes move that record to and from a
 * byte array through unmanaged memory, so the field order and marshaling attributes of the nested
 * record class alone set the byte layout. Every property reads and writes the one record instance.
 * The enum-valued properties and their text or per-day boolean views share the same field, and
 * they raise change events for each other so bound views stay in step.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Text;
using AlarmConfiguration.Annotations;
using AlarmConfiguration.Converter;
using System.Linq;
using AlarmConfiguration.Resources;
using System.Windows;
using System.ComponentModel;
using AlarmConfiguration.Extensions;

namespace AlarmConfiguration.Clocks
{
    public class Clock : INotifyPropertyChanged
    {
        /// <summary>
        /// Sequential layout with Pack 1 puts the fields back to back with no padding. Each field
        /// is marshaled as one byte except the name array, so Size is the name length plus seven
        /// bytes, and reordering or retyping a field changes the byte format.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        private class ThisClock
        {
            [MarshalAs(UnmanagedType.I1)]
            public byte num;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = Constants.CONFIG_NAME_SIZE)]
            public byte[] name;
            [MarshalAs(UnmanagedType.I1)]
            public byte hour;
            [MarshalAs(UnmanagedType.I1)]
            public byte minute;
            [MarshalAs(UnmanagedType.I1)]
            public Days days;
            [MarshalAs(UnmanagedType.I1)]
            public ClockAction action;
            /// <summary>
            /// Defaults to 1 for records built in code. FromBytes replaces the whole record and
            /// every field comes from the buffer, so this default never applies to decoded data.
            /// </summary>
            [MarshalAs(UnmanagedType.I1)]
            public byte objectNum = 1;
            [MarshalAs(UnmanagedType.I1)]
            public bool active;

            /// <summary>
            /// The array must exist with exactly the SizeConst length before StructureToPtr runs,
            /// and the Name setter uses its length as the byte limit.
            /// </summary>
            public ThisClock()
            {
                name = new byte[Constants.CONFIG_NAME_SIZE];
            }
        }

        /// <summary>
        /// The numeric values are the stored action byte; the descriptions are what Action and
        /// ClockActionStrings show and match on.
        /// </summary>
        public enum ClockAction : Byte
        {
            [LocalizedDescription("ClockActionArm", typeof(Translations))]
            Arm = 0,
            [LocalizedDescription("ClockActionArmNight", typeof(Translations))]
            ArmNight = 1,
            [LocalizedDescription("ClockActionDisarm", typeof(Translations))]
            Disarm = 2,
            [LocalizedDescription("ClockActionTurnOn", typeof(Translations))]
            TurnOnOutput = 3,
            [LocalizedDescription("ClockActionTurnOff", typeof(Translations))]
            TurnOffOutput = 4,
            [LocalizedDescription("ClockActionSwitch", typeof(Translations))]
            SwitchOutput = 5
        }

        /// <summary>
        /// Each day is one bit of the stored byte, so any combination fits; for example, Monday
        /// plus Friday is 0x11.
        /// </summary>
        [Flags]
        public enum Days : byte
        {
            None = 0,
            Monday = 0x01,
            Tuesday = 0x02,
            Wednesday = 0x04,
            Thursday = 0x08,
            Friday = 0x10,
            Saturday = 0x20,
            Sunday = 0x40
        }

        public Clock(byte num, string name)
        {
            Num = num;
            Name = name;
        }
        public Clock()
        {
        }

        /// <summary>
        /// The single record that all properties read and write; FromBytes swaps it for a freshly
        /// decoded one.
        /// </summary>
        private ThisClock thisClock = new ThisClock();

        /// <summary>
        /// Computed once from the marshaled layout; it is the length ToBytes returns and the length
        /// FromBytes expects.
        /// </summary>
        public static int Size { get; } = Marshal.SizeOf(typeof(ThisClock));

        public byte[] ToBytes()
        {
            byte[] arr = new byte[Size];
            Array.Clear(arr, 0, Size);
            // The record goes through unmanaged memory because the marshaler, not the managed
            // object layout, decides where each packed field lands in the bytes.
            IntPtr ptr = Marshal.AllocHGlobal(Size);
            Marshal.StructureToPtr(thisClock, ptr, false);
            Marshal.Copy(ptr, arr, 0, Size);
            Marshal.FreeHGlobal(ptr);
            return arr;
        }

        /// <summary>
        /// Accepts any length: shorter input leaves the trailing fields it does not reach at zero,
        /// and longer input has its extra bytes ignored.
        /// </summary>
        public static Clock FromBytes(byte[] data)
        {
            Clock clock = new Clock();
            IntPtr ptr = Marshal.AllocHGlobal(Size);
            // Zero-fills the buffer first so a short array leaves no unmanaged leftovers in the
            // unreached fields; for example, input two bytes short leaves objectNum at 0 and
            // active false.
            Marshal.Copy(new byte[Size], 0, ptr, Size);
            Marshal.Copy(data, 0, ptr, Math.Min(Size, data.Length));
            clock.thisClock = (ThisClock)Marshal.PtrToStructure(ptr, typeof(ThisClock));
            Marshal.FreeHGlobal(ptr);

            // A size mismatch means this program and the data disagree on the record format. The
            // warning is shown only for a record whose number decodes as 1, not for every record.
            if (data.Length != Size && clock.Num == 1)
                MessageBox.Show(String.Format(Translations.MenuWindowDownloadSizeWarning, Translations.MenuTreeSchedule), Translations.Warning, MessageBoxButton.OK,
                    MessageBoxImage.Warning);
            return clock;
        }

        public byte Num
        {
            get { return thisClock.num; }
            set
            {
                thisClock.num = value;
                OnPropertyChanged();
            }
        }

        public string Name
        {
            // The name without its zero padding.
            get { return Encoding.UTF8.GetString(thisClock.name).Trim('\0'); }
            set
            {
                // The name array length is the byte limit. The array is cleared first so a shorter
                // new name leaves no bytes of the old one after it, which the getter's zero trim
                // depends on.
                int len = thisClock.name.Length;
                Array.Clear(thisClock.name, 0, len);
                // This first cut counts characters and only bounds the work: with multibyte
                // characters the encoded bytes can still exceed the limit, which the byte cut
                // below handles. A null value throws here.
                var truncateValue = value.Substring(0, Math.Min(value.Length, len));
                byte[] convertedNameBytes = Encoding.UTF8.GetBytes(truncateValue);
                // The byte cut backs off to the start of a character, so none is stored in half.
                var count = Math.Min(convertedNameBytes.Length, len);
                while (count < convertedNameBytes.Length && (convertedNameBytes[count] & 0xC0) == 0x80) count--;
                // Example with a 16-byte field and a name made of three-byte characters: count
                // starts at 16, and byte 16 is a continuation byte of the sixth character, so
                // count drops to 15 and five whole characters are copied.
                Array.Copy(convertedNameBytes, thisClock.name, count);
                OnPropertyChanged();
            }
        }

        public bool Active
        {
            get { return thisClock.active; }
            set
            {
                thisClock.active = value;
                OnPropertyChanged();
            }
        }

        public byte Hour
        {
            get { return thisClock.hour; }
            set
            {
                thisClock.hour = value;
                OnPropertyChanged();
            }
        }

        public byte Minute
        {
            get { return thisClock.minute; }
            set
            {
                thisClock.minute = value;
                OnPropertyChanged();
            }
        }

        public byte ObjectNum
        {
            get { return thisClock.objectNum; }
            set
            {
                thisClock.objectNum = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Typed view of the stored action; it also notifies Action so the text shown for the same
        /// field refreshes.
        /// </summary>
        public ClockAction ActionO
        {
            get { return thisClock.action; }
            set
            {
                thisClock.action = value;
                this.OnPropertyChanged();
                this.OnPropertyChanged(nameof(Action));
            }
        }

        /// <summary>
        /// Text view of the same action field, as its localized description.
        /// </summary>
        public string Action
        {
            get { return EnumDescription.GetDescription(thisClock.action); }
            // The text is matched against each action's description. If none matches, the stored
            // action stays as it was, yet both properties still raise change events so a bound
            // view re-reads the stored value.
            set
            {
                var enumAll = Enum.GetValues(typeof(ClockAction)).Cast<ClockAction>();
                foreach (ClockAction enumValue in enumAll)
                {
                    if (EnumDescription.GetDescription(enumValue) == value)
                    {
                        thisClock.action = enumValue;
                        break;
                    }
                }
                this.OnPropertyChanged(nameof(ActionO));
                this.OnPropertyChanged(nameof(Action));
            }
        }

        /// <summary>
        /// Sets all seven day bits at once and notifies every per-day property, since any of them
        /// may have changed.
        /// </summary>
        public Days DaysO
        {
            get { return thisClock.days; }
            set
            {
                thisClock.days = value;
                this.OnPropertyChanged();
                this.OnPropertyChanged(nameof(Monday));
                this.OnPropertyChanged(nameof(Tuesday));
                this.OnPropertyChanged(nameof(Wednesday));
                this.OnPropertyChanged(nameof(Thursday));
                this.OnPropertyChanged(nameof(Friday));
                this.OnPropertyChanged(nameof(Saturday));
                this.OnPropertyChanged(nameof(Sunday));
            }
        }

        /// <summary>
        /// Each per-day property reads one bit of the days byte, sets or clears only that bit, then
        /// notifies DaysO. Clearing uses the mask 0xff minus the bit (for Monday, 0xFE), so the
        /// other days are kept.
        /// </summary>
        public bool Monday
        {
            get { return ((thisClock.days & Days.Monday) != 0); }
            set
            {
                if (value) { thisClock.days |= Days.Monday; }
                else { thisClock.days &= (Days)(0xff - (byte)Days.Monday); }
                this.OnPropertyChanged();
                this.OnPropertyChanged(nameof(DaysO));
            }
        }

        public bool Tuesday
        {
            get { return ((thisClock.days & Days.Tuesday) != 0); }
            set
            {
                if (value) { thisClock.days |= Days.Tuesday; }
                else { thisClock.days &= (Days)(0xff - (byte)Days.Tuesday); }
                this.OnPropertyChanged();
                this.OnPropertyChanged(nameof(DaysO));
            }
        }

        public bool Wednesday
        {
            get { return ((thisClock.days & Days.Wednesday) != 0); }
            set
            {
                if (value) { thisClock.days |= Days.Wednesday; }
                else { thisClock.days &= (Days)(0xff - (byte)Days.Wednesday); }
                this.OnPropertyChanged();
                this.OnPropertyChanged(nameof(DaysO));
            }
        }

        public bool Thursday
        {
            get { return ((thisClock.days & Days.Thursday) != 0); }
            set
            {
                if (value) { thisClock.days |= Days.Thursday; }
                else { thisClock.days &= (Days)(0xff - (byte)Days.Thursday); }
                this.OnPropertyChanged();
                this.OnPropertyChanged(nameof(DaysO));
            }
        }

        public bool Friday
        {
            get { return ((thisClock.days & Days.Friday) != 0); }
            set
            {
                if (value) { thisClock.days |= Days.Friday; }
                else { thisClock.days &= (Days)(0xff - (byte)Days.Friday); }
                this.OnPropertyChanged();
                this.OnPropertyChanged(nameof(DaysO));
            }
        }

        public bool Saturday
        {
            get { return ((thisClock.days & Days.Saturday) != 0); }
            set
            {
                if (value) { thisClock.days |= Days.Saturday; }
                else { thisClock.days &= (Days)(0xff - (byte)Days.Saturday); }
                this.OnPropertyChanged();
                this.OnPropertyChanged(nameof(DaysO));
            }
        }

        public bool Sunday
        {
            get { return ((thisClock.days & Days.Sunday) != 0); }
            set
            {
                if (value) { thisClock.days |= Days.Sunday; }
                else { thisClock.days &= (Days)(0xff - (byte)Days.Sunday); }
                this.OnPropertyChanged();
                this.OnPropertyChanged(nameof(DaysO));
            }
        }

        /// <summary>
        /// Yields the action descriptions in enum value order, Arm first. These are the same
        /// strings the Action setter matches against, so a list built from them can feed that
        /// setter.
        /// </summary>
        public static System.Collections.Generic.IEnumerable<string> ClockActionStrings
        {
            get
            {
                var enumAll = Enum.GetValues(typeof(ClockAction)).Cast<ClockAction>();
                foreach (ClockAction enumValue in enumAll)
                {
                    yield return EnumDescription.GetDescription(enumValue);
                }
            }
        }

        /// <summary>
        /// With no argument, the compiler passes the calling property's name; the
        /// cross-notifications pass their names explicitly.
        /// </summary>
        [NotifyPropertyChangedInvocator]
        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        public event PropertyChangedEventHandler PropertyChanged;
    }

}
