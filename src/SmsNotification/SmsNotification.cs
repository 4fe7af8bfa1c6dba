/*
 * Holds one SMS notification entry. Every setting lives in a packed, fixed-size record, so ToBytes
 * and FromBytes can move the whole entry as raw bytes. The public properties read and write that
 * record and raise PropertyChanged, and setting the combined partition mask also announces each of
 * the eight single-partition flags. The PartitionsEnabled flags start from the shared system
 * instance's partition settings and then follow its PartitionActiveChanged event, which both
 * constructors subscribe to.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows;
using AlarmConfiguration.Annotations;
using AlarmConfiguration.Resources;

namespace AlarmConfiguration.SmsNotification
{
    public class SmsNotification : INotifyPropertyChanged
    {
        /// <summary>
        /// The marshalled size of the packed record is one number byte, the name array, the
        /// two-byte mask, the phone array and five one-byte flags. That gives CONFIG_NAME_SIZE +
        /// CONFIG_PHONE_SIZE + 8.
        /// </summary>
        public static int Size { get; } = Marshal.SizeOf(typeof(ThisSms));
        
        /// <summary>
        /// Each partition is one bit of the two-byte mask, bits 0 to 7, and any mix is allowed. For
        /// example, partitions 1 and 3 together give 0x0005.
        /// </summary>
        [Flags]
        public enum Partition : ushort
        {
            Partition_1 = 1 << 0,
            Partition_2 = 1 << 1,
            Partition_3 = 1 << 2,
            Partition_4 = 1 << 3,
            Partition_5 = 1 << 4,
            Partition_6 = 1 << 5,
            Partition_7 = 1 << 6,
            Partition_8 = 1 << 7
        };

        /// <summary>
        /// These initializers read PartitionsSettings indices 0 to 7 during construction, so the
        /// shared system instance must already hold at least eight partition settings before any
        /// entry is created.
        /// </summary>
        public bool PartitionsEnabled_1 { get; set; } = (AlarmConfiguration.SystemLoaded.System.Instance.PartitionsSettings[0].Active);
        public bool PartitionsEnabled_2 { get; set; } = (AlarmConfiguration.SystemLoaded.System.Instance.PartitionsSettings[1].Active);
        public bool PartitionsEnabled_3 { get; set; } = (AlarmConfiguration.SystemLoaded.System.Instance.PartitionsSettings[2].Active);
        public bool PartitionsEnabled_4 { get; set; } = (AlarmConfiguration.SystemLoaded.System.Instance.PartitionsSettings[3].Active);
        public bool PartitionsEnabled_5 { get; set; } = (AlarmConfiguration.SystemLoaded.System.Instance.PartitionsSettings[4].Active);
        public bool PartitionsEnabled_6 { get; set; } = (AlarmConfiguration.SystemLoaded.System.Instance.PartitionsSettings[5].Active);
        public bool PartitionsEnabled_7 { get; set; } = (AlarmConfiguration.SystemLoaded.System.Instance.PartitionsSettings[6].Active);
        public bool PartitionsEnabled_8 { get; set; } = (AlarmConfiguration.SystemLoaded.System.Instance.PartitionsSettings[7].Active);

        /// <summary>
        /// Backing record for every property except the PartitionsEnabled flags; FromBytes replaces
        /// it as a whole.
        /// </summary>
        ThisSms thisSms = new ThisSms();

        /// <summary>
        /// Assigning "" goes through the Phone setter: an empty string matches the pattern with
        /// zero digits, so the phone bytes are cleared and a change is raised.
        /// </summary>
        public SmsNotification(byte num, string name)
        {
            this.Num = num;
            this.Name = name;
            Phone = "";
            SystemLoaded.System.Instance.PartitionActiveChanged += PartitionActiveChanged;
        }

        /// <summary>
        /// Leaves the record at its defaults: number 0, zeroed name and phone, no partitions, and
        /// all five event flags true. FromBytes builds entries this way and then overwrites the
        /// record.
        /// </summary>
        public SmsNotification()
        {
            SystemLoaded.System.Instance.PartitionActiveChanged += PartitionActiveChanged;
        }

        /// <summary>
        /// The record goes through a freshly allocated unmanaged block. StructureToPtr lays it out
        /// with the packed layout, and the bytes are copied back out. The block is new, so there is
        /// no old content to release, which is why the last argument is false.
        /// </summary>
        public byte[] ToBytes()
        {
            var bytes = new byte[Size];
            Array.Clear(bytes, 0, Size);
            var ptr = Marshal.AllocHGlobal(Size);
            Marshal.StructureToPtr(thisSms, ptr, false);
            Marshal.Copy(ptr, bytes, 0, Size);
            Marshal.FreeHGlobal(ptr);

            return bytes;
        }
        
        /// <summary>
        /// The block is zero-filled first. Input shorter than Size therefore leaves the trailing
        /// fields at zero, including false event flags rather than their true defaults, and input
        /// longer than Size is cut to Size.
        /// </summary>
        public static SmsNotification FromBytes(byte[] data)
        {
            var notification = new SmsNotification();
            var ptr = Marshal.AllocHGlobal(Size);
            Marshal.Copy(new byte[Size], 0, ptr, Size);
            Marshal.Copy(data, 0, ptr, Math.Min(Size, data.Length));
            notification.thisSms = Marshal.PtrToStructure<ThisSms>(ptr);
            Marshal.FreeHGlobal(ptr);
            
            // The size warning depends on the number decoded from the data. It appears only for an
            // entry whose number is 1, not for every entry whose length differs.
            if (data.Length != Size && notification.Num == 1)
            {
                MessageBox.Show(string.Format(Translations.MenuWindowDownloadSizeWarning, 
                        Translations.MenuTreeSMSNotifications),
                    Translations.Warning, MessageBoxButton.OK, MessageBoxImage.Warning);
            }

            return notification;
        }

        /// <summary>
        /// Pack = 1 removes all padding, so the field order and types below define the byte layout
        /// exactly. Reordering or retyping a field changes the bytes that are exchanged. The
        /// constructor allocates the two ByValArray fields at exactly their marshalled lengths.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        class ThisSms
        {
            [MarshalAs(UnmanagedType.I1)]
            public byte num;
            
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = Constants.CONFIG_NAME_SIZE)]
            public byte[] name;
            
            [MarshalAs(UnmanagedType.I2)]
            public Partition partitions;
            
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = Constants.CONFIG_PHONE_SIZE)]
            public byte[] phone;
            
            /// <summary>
            /// A fresh record has all five event flags set to true.
            /// </summary>
            [MarshalAs(UnmanagedType.I1)]
            public bool arm = true;
            
            [MarshalAs(UnmanagedType.I1)]
            public bool disarm = true;
            
            [MarshalAs(UnmanagedType.I1)]
            public bool alarm = true;
            
            [MarshalAs(UnmanagedType.I1)]
            public bool sabotage = true;
            
            [MarshalAs(UnmanagedType.I1)]
            public bool accident = true;

            public ThisSms()
            {
                name = new byte[Constants.CONFIG_NAME_SIZE];
                phone = new byte[Constants.CONFIG_PHONE_SIZE];
            }
        }
        
        /// <summary>
        /// Raises a change even when the value is unchanged, as do the other setters below.
        /// </summary>
        public byte Num
        {
            get => thisSms.num;
            set
            {
                thisSms.num = value;
                OnPropertyChanged("Num");
            }
        }

        public string Name
        {
            // The name without its zero padding.
            get => Encoding.UTF8.GetString(thisSms.name).Trim('\0');
            set
            {
                var size = thisSms.name.Length;
                Array.Clear(thisSms.name, 0, size);
                // The text is first cut to at most size characters. A non-ASCII character can
                // still take more than one UTF-8 byte, so the byte count is bounded again below.
                var truncatedName = value.Substring(0, Math.Min(value.Length, size));
                var nameBytes = Encoding.UTF8.GetBytes(truncatedName);
                // The byte cut backs off to the start of a character, so none is stored in half.
                var count = Math.Min(nameBytes.Length, size);
                while (count < nameBytes.Length && (nameBytes[count] & 0xC0) == 0x80) count--;
                // Example with size 16: "A" followed by eight two-byte letters encodes to 17
                // bytes. count starts at 16, byte 16 is a continuation byte, so count backs off to
                // 15, which keeps "A" and seven letters.
                Array.Copy(nameBytes, thisSms.name, count);
                OnPropertyChanged("Name");
            }
        }
        
        /// <summary>
        /// Replaces the whole mask, so any of the eight single-partition values may change; each of
        /// them is announced along with PartitionO.
        /// </summary>
        public Partition PartitionO
        {
            get => thisSms.partitions;
            set
            {
                thisSms.partitions = value;
                OnPropertyChanged("PartitionO");
                OnPropertyChanged("Partition1");
                OnPropertyChanged("Partition2");
                OnPropertyChanged("Partition3");
                OnPropertyChanged("Partition4");
                OnPropertyChanged("Partition5");
                OnPropertyChanged("Partition6");
                OnPropertyChanged("Partition7");
                OnPropertyChanged("Partition8");
            }
        }
        
        /// <summary>
        /// Each PartitionN setter changes only its own bit and announces only its own name, not
        /// PartitionO. For example, mask 0x0005 with Partition2 set to true becomes 0x0007.
        /// </summary>
        public bool Partition1
        {
            get => (thisSms.partitions & Partition.Partition_1) != 0;
            set
            {
                if (value)
                    thisSms.partitions |= Partition.Partition_1;
                else
                    thisSms.partitions &= ~Partition.Partition_1;
                OnPropertyChanged("Partition1");
            }
        }
        
       public bool Partition2
        {
            get => (thisSms.partitions & Partition.Partition_2) != 0;
            set
            {
                if (value)
                    thisSms.partitions |= Partition.Partition_2;
                else
                    thisSms.partitions &= ~Partition.Partition_2;
                OnPropertyChanged("Partition2");
            }
        }
        
        public bool Partition3
        {
            get => (thisSms.partitions & Partition.Partition_3) != 0;
            set
            {
                if (value)
                    thisSms.partitions |= Partition.Partition_3;
                else
                    thisSms.partitions &= ~Partition.Partition_3;
                OnPropertyChanged("Partition3");
            }
        }

        public bool Partition4
        {
            get => (thisSms.partitions & Partition.Partition_4) != 0;
            set
            {
                if (value)
                    thisSms.partitions |= Partition.Partition_4;
                else
                    thisSms.partitions &= ~Partition.Partition_4;
                OnPropertyChanged("Partition4");
            }
        }
        
        public bool Partition5
        {
            get => (thisSms.partitions & Partition.Partition_5) != 0;
            set
            {
                if (value)
                    thisSms.partitions |= Partition.Partition_5;
                else
                    thisSms.partitions &= ~Partition.Partition_5;
                OnPropertyChanged("Partition5");
            }
        }
        
        public bool Partition6
        {
            get => (thisSms.partitions & Partition.Partition_6) != 0;
            set
            {
                if (value)
                    thisSms.partitions |= Partition.Partition_6;
                else
                    thisSms.partitions &= ~Partition.Partition_6;
                OnPropertyChanged("Partition6");
            }
        }
        
        public bool Partition7
        {
            get => (thisSms.partitions & Partition.Partition_7) != 0;
            set
            {
                if (value)
                    thisSms.partitions |= Partition.Partition_7;
                else
                    thisSms.partitions &= ~Partition.Partition_7;
                OnPropertyChanged("Partition7");
            }
        }
        
        public bool Partition8
        {
            get => (thisSms.partitions & Partition.Partition_8) != 0;
            set
            {
                if (value)
                    thisSms.partitions |= Partition.Partition_8;
                else
                    thisSms.partitions &= ~Partition.Partition_8;
                OnPropertyChanged("Partition8");
            }
        }
        
        public string Phone
        {
            // The number without its zero padding.
            get => Encoding.UTF8.GetString(thisSms.phone).Trim('\0');
            set
            {
                // Text is cut at its first NUL before it is checked against the pattern.
                var end = value.IndexOf('\0');
                value = end >= 0 ? value.Substring(0, end) : value;
                // The pattern allows one optional leading plus and up to fifteen digits, checked
                // on the trimmed text. For example, " +12345 " is stored as "+12345". Text such as
                // "12-34" fails, and the setter keeps the old number and raises no change.
                if (Regex.IsMatch(value.Trim(), @"^[+]{0,1}[0-9]{0,15}$"))
                {
                    var size = thisSms.phone.Length;
                    Array.Clear(thisSms.phone, 0, size);
                    var phoneBytes = Encoding.UTF8.GetBytes(value.Trim());
                    // Accepted text is all ASCII, so it needs at most sixteen bytes. The copy is
                    // still cut to the array length.
                    Array.Copy(phoneBytes, thisSms.phone, Math.Min(phoneBytes.Length, size));
                    OnPropertyChanged("Phone");
                }
            }
        }
        
        public bool Arm
        {
            get => thisSms.arm;
            set
            {
                thisSms.arm = value;
                OnPropertyChanged("Arm");
            }
        }

        public bool Disarm
        {
            get => thisSms.disarm;
            set
            {
                thisSms.disarm = value;
                OnPropertyChanged("Disarm");
            }
        }

        public bool Alarm
        {
            get => thisSms.alarm;
            set
            {
                thisSms.alarm = value;
                OnPropertyChanged("Alarm");
            }
        }

        public bool Sabotage
        {
            get => thisSms.sabotage;
            set
            {
                thisSms.sabotage = value;
                OnPropertyChanged("Sabotage");
            }
        }

        public bool Accident
        {
            get => thisSms.accident;
            set
            {
                thisSms.accident = value;
                OnPropertyChanged("Accident");
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// CallerMemberName would supply the caller's name, but every call in this class passes the
        /// property name explicitly.
        /// </summary>
        [NotifyPropertyChangedInvocator]
        protected virtual void OnPropertyChanged([System.Runtime.CompilerServices.CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// e.Num is zero-based, so 0 updates PartitionsEnabled_1, matching the PartitionsSettings
        /// indices. Numbers outside 0 to 7 are ignored. Only the enabled flags change here; the
        /// partition mask bits stay as they are.
        /// </summary>
        private void PartitionActiveChanged(object sender, AlarmConfiguration.SystemLoaded.System.PartitionActive e)
        {
            switch (e.Num)
            {
                case 0:
                    PartitionsEnabled_1 = e.Active;
                    OnPropertyChanged("PartitionsEnabled_1");
                    break;
                case 1:
                    PartitionsEnabled_2 = e.Active;
                    OnPropertyChanged("PartitionsEnabled_2");
                    break;
                case 2:
                    PartitionsEnabled_3 = e.Active;
                    OnPropertyChanged("PartitionsEnabled_3");
                    break;
                case 3:
                    PartitionsEnabled_4 = e.Active;
                    OnPropertyChanged("PartitionsEnabled_4");
                    break;
                case 4:
                    PartitionsEnabled_5 = e.Active;
                    OnPropertyChanged("PartitionsEnabled_5");
                    break;
                case 5:
                    PartitionsEnabled_6 = e.Active;
                    OnPropertyChanged("PartitionsEnabled_6");
                    break;
                case 6:
                    PartitionsEnabled_7 = e.Active;
                    OnPropertyChanged("PartitionsEnabled_7");
                    break;
                case 7:
                    PartitionsEnabled_8 = e.Active;
                    OnPropertyChanged("PartitionsEnabled_8");
                    break;
            }
        }
    }
}
