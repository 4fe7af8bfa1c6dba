/*
 * Holds one monitoring destination as a fixed record packed to single bytes and exposes its fields
 * as bindable properties that raise PropertyChanged. ToBytes and FromBytes move the whole record
 * to and from a byte array of Size bytes through unmanaged memory. FromBytes swaps in the decoded
 * record, so every property then reads the received values. Text fields are stored as zero-padded
 * UTF-8 byte arrays whose setters trim, check or cut the input to fit, and enum fields also have
 * text forms built from localized descriptions for list controls. The eight partition flags are
 * read from the system's partition settings at construction and then follow its
 * PartitionActiveChanged event.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows;
using AlarmConfiguration.Annotations;
using AlarmConfiguration.Converter;
using AlarmConfiguration.Extensions;
using AlarmConfiguration.Resources;

namespace AlarmConfiguration.Communication.Monitoring
{
    public class Monitoring : INotifyPropertyChanged
    {
        /// <summary>
        /// Backing record for nearly every property. FromBytes replaces this instance whole, so no
        /// property keeps its own copy of a field.
        /// </summary>
        private ThisMonitoring thisMonitoring = new ThisMonitoring();

        /// <summary>
        /// Flags _1 to _8 read PartitionsSettings indices 0 to 7 when the object is created, so
        /// that list must hold at least eight entries by then. Later changes arrive through
        /// PartitionActiveChanged.
        /// </summary>
        public bool PartitionsEnabled_1 { get; set; } =
            SystemLoaded.System.Instance.PartitionsSettings[0].Active;

        public bool PartitionsEnabled_2 { get; set; } =
            SystemLoaded.System.Instance.PartitionsSettings[1].Active;

        public bool PartitionsEnabled_3 { get; set; } =
            SystemLoaded.System.Instance.PartitionsSettings[2].Active;

        public bool PartitionsEnabled_4 { get; set; } =
            SystemLoaded.System.Instance.PartitionsSettings[3].Active;

        public bool PartitionsEnabled_5 { get; set; } =
            SystemLoaded.System.Instance.PartitionsSettings[4].Active;

        public bool PartitionsEnabled_6 { get; set; } =
            SystemLoaded.System.Instance.PartitionsSettings[5].Active;

        public bool PartitionsEnabled_7 { get; set; } =
            SystemLoaded.System.Instance.PartitionsSettings[6].Active;

        public bool PartitionsEnabled_8 { get; set; } =
            SystemLoaded.System.Instance.PartitionsSettings[7].Active;

        /// <summary>
        /// Num and Name go through their setters, so they are stored in the record and cut to size
        /// like any later edit. An empty PhoneNumber matches the phone pattern and clears that
        /// field.
        /// </summary>
        public Monitoring(byte num, string name)
        {
            Num         = num;
            Name        = name;
            PhoneNumber = "";

            // The accounts are already zero from the record's constructor; this sets each of the
            // eight to 0 again.
            for (var i = 0; i < 8; i++)
            {
                thisMonitoring.account[i] = Convert.ToUInt16("0000", 16);
            }

            // From here on the system singleton keeps a reference to this object through the
            // handler, and nothing in this class removes it.
            SystemLoaded.System.Instance.PartitionActiveChanged += PartitionActiveChanged;
        }

        /// <summary>
        /// Used by FromBytes. The record's field defaults hold only until FromBytes replaces the
        /// record.
        /// </summary>
        public Monitoring()
        {
            for (var i = 0; i < 8; i++)
            {
                thisMonitoring.account[i] = Convert.ToUInt16("0000", 16);
            }

            SystemLoaded.System.Instance.PartitionActiveChanged += PartitionActiveChanged;
        }

        /// <summary>
        /// Marshals the record into a newly allocated unmanaged buffer of Size bytes and copies it
        /// out, so the array has exactly the packed layout of ThisMonitoring.
        /// </summary>
        public byte[] ToBytes()
        {
            var ret = new byte[Size];
            Array.Clear(ret, 0, Size);
            var ptr = Marshal.AllocHGlobal(Size);
            // fDeleteOld is false because the buffer is fresh and holds no earlier structure to
            // release.
            Marshal.StructureToPtr(thisMonitoring, ptr, false);
            Marshal.Copy(ptr, ret, 0, Size);
            Marshal.FreeHGlobal(ptr);
            return ret;
        }

        /// <summary>
        /// Decodes a record from data of any length. Bytes past Size are ignored. A short array
        /// leaves its missing tail as zero bytes, not the class defaults: a record cut just before
        /// tries reads tries 0, protocol ContactID (0) and an empty password.
        /// </summary>
        public static Monitoring FromBytes(byte[] data)
        {
            var monitoring = new Monitoring();

            var ptr = Marshal.AllocHGlobal(Size);
            // Zero-fills the whole buffer first, so a short input decodes with zeros in its
            // missing tail and not with leftover unmanaged memory.
            Marshal.Copy(new byte[Size], 0, ptr, Size);
            Marshal.Copy(data, 0, ptr, Math.Min(Size, data.Length));
            // PtrToStructure builds a new ThisMonitoring, so every default set by the
            // parameterless constructor is replaced by decoded bytes.
            monitoring.thisMonitoring = Marshal.PtrToStructure<ThisMonitoring>(ptr);
            Marshal.FreeHGlobal(ptr);

            // Num is read from the decoded bytes. Only the record numbered 1 shows the size
            // warning; any other record of the wrong length is returned without one.
            if (data.Length != Size && monitoring.Num == 1)
            {
                MessageBox.Show(
                    string.Format(Translations.MenuWindowDownloadSizeWarning, Translations.MenuTreeMonitoring),
                    Translations.Warning, MessageBoxButton.OK, MessageBoxImage.Warning);
            }

            return monitoring;
        }

        public byte Num
        {
            get => thisMonitoring.num;
            set
            {
                thisMonitoring.num = value;
                OnPropertyChanged(nameof(Num));
            }
        }

        public string Name
        {
            // The name without its zero padding.
            get => Encoding.UTF8.GetString(thisMonitoring.name).Trim('\0');
            // Cuts the text to at most size characters, then caps the copy at size bytes as well,
            // because characters outside ASCII take more than one UTF-8 byte. With a size of 16, a
            // 20-character ASCII name keeps its first 16 characters.
            set
            {
                var size = thisMonitoring.name.Length;
                // Clearing first keeps a shorter new name from leaving the tail of the old one
                // behind.
                Array.Clear(thisMonitoring.name, 0, size);
                var valueStr = value.Substring(0, Math.Min(value.Length, size));
                var bytes    = Encoding.UTF8.GetBytes(valueStr);
                Array.Copy(bytes, thisMonitoring.name, Math.Min(bytes.Length, size));
                OnPropertyChanged(nameof(Name));
            }
        }

        public string PhoneNumber
        {
            get => Encoding.UTF8.GetString(thisMonitoring.phoneNumber).Trim('\0');
            set
            {
                // Text is cut at its first '\0' before it is validated.
                var index = value.IndexOf('\0');
                value = index >= 0 ? value.Substring(0, index) : value;

                // After trimming, accepts an optional leading '+' followed by up to 15 digits.
                // "+123456" and "" pass, while "12 34" or "12-34" fail. On a failed match the
                // stored number stays and no change is raised.
                if (Regex.IsMatch(value.Trim(), @"^[+]{0,1}[0-9]{0,15}$"))
                {
                    var size = thisMonitoring.phoneNumber.Length;
                    Array.Clear(thisMonitoring.phoneNumber, 0, size);
                    // The trimmed text is stored, and the copy stops at the array length if the
                    // phone field is shorter than the 16 characters the pattern allows.
                    var bytes = Encoding.UTF8.GetBytes(value.Trim());
                    Array.Copy(bytes, thisMonitoring.phoneNumber, Math.Min(bytes.Length, size));
                    OnPropertyChanged(nameof(PhoneNumber));
                }
            }
        }

        /// <summary>
        /// Shown as uppercase hex without leading zeros, so a stored 0x00AB reads "AB" and 0 reads
        /// "0". The setter stores 0 for "", parses one to four hex digits, and keeps the old value
        /// for anything else, such as "12G" or "12345". The change is raised in every case, so a
        /// binding re-reads the stored value.
        /// </summary>
        public string Account_1
        {
            get => thisMonitoring.account[0].ToString("X");
            set
            {
                if (value == "")
                {
                    thisMonitoring.account[0] = 0;
                }
                else if (Regex.IsMatch(value, @"^[0-9a-fA-F]{1,4}$"))
                {
                    thisMonitoring.account[0] = Convert.ToUInt16(value, 16);
                }

                OnPropertyChanged(nameof(Account_1));
            }
        }

        /// <summary>
        /// Same rules as Account_1, for account[1].
        /// </summary>
        public string Account_2
        {
            get => thisMonitoring.account[1].ToString("X");
            set
            {
                if (value == "")
                {
                    thisMonitoring.account[1] = 0;
                }
                else if (Regex.IsMatch(value, @"^[0-9a-fA-F]{1,4}$"))
                {
                    thisMonitoring.account[1] = Convert.ToUInt16(value, 16);
                }

                OnPropertyChanged(nameof(Account_2));
            }
        }

        /// <summary>
        /// Same rules as Account_1, for account[2].
        /// </summary>
        public string Account_3
        {
            get => thisMonitoring.account[2].ToString("X");
            set
            {
                if (value == "")
                {
                    thisMonitoring.account[2] = 0;
                }
                else if (Regex.IsMatch(value, @"^[0-9a-fA-F]{1,4}$"))
                {
                    thisMonitoring.account[2] = Convert.ToUInt16(value, 16);
                }

                OnPropertyChanged(nameof(Account_3));
            }
        }

        /// <summary>
        /// Same rules as Account_1, for account[3].
        /// </summary>
        public string Account_4
        {
            get => thisMonitoring.account[3].ToString("X");
            set
            {
                if (value == "")
                {
                    thisMonitoring.account[3] = 0;
                }
                else if (Regex.IsMatch(value, @"^[0-9a-fA-F]{1,4}$"))
                {
                    thisMonitoring.account[3] = Convert.ToUInt16(value, 16);
                }

                OnPropertyChanged(nameof(Account_4));
            }
        }

        /// <summary>
        /// Same rules as Account_1, for account[4].
        /// </summary>
        public string Account_5
        {
            get => thisMonitoring.account[4].ToString("X");
            set
            {
                if (value == "")
                {
                    thisMonitoring.account[4] = 0;
                }
                else if (Regex.IsMatch(value, @"^[0-9a-fA-F]{1,4}$"))
                {
                    thisMonitoring.account[4] = Convert.ToUInt16(value, 16);
                }

                OnPropertyChanged(nameof(Account_5));
            }
        }

        /// <summary>
        /// Same rules as Account_1, for account[5].
        /// </summary>
        public string Account_6
        {
            get => thisMonitoring.account[5].ToString("X");
            set
            {
                if (value == "")
                {
                    thisMonitoring.account[5] = 0;
                }
                else if (Regex.IsMatch(value, @"^[0-9a-fA-F]{1,4}$"))
                {
                    thisMonitoring.account[5] = Convert.ToUInt16(value, 16);
                }

                OnPropertyChanged(nameof(Account_6));
            }
        }

        /// <summary>
        /// Same rules as Account_1, for account[6].
        /// </summary>
        public string Account_7
        {
            get => thisMonitoring.account[6].ToString("X");
            set
            {
                if (value == "")
                {
                    thisMonitoring.account[6] = 0;
                }
                else if (Regex.IsMatch(value, @"^[0-9a-fA-F]{1,4}$"))
                {
                    thisMonitoring.account[6] = Convert.ToUInt16(value, 16);
                }

                OnPropertyChanged(nameof(Account_7));
            }
        }

        /// <summary>
        /// Same rules as Account_1, for account[7].
        /// </summary>
        public string Account_8
        {
            get => thisMonitoring.account[7].ToString("X");
            set
            {
                if (value == "")
                {
                    thisMonitoring.account[7] = 0;
                }
                else if (Regex.IsMatch(value, @"^[0-9a-fA-F]{1,4}$"))
                {
                    thisMonitoring.account[7] = Convert.ToUInt16(value, 16);
                }

                OnPropertyChanged(nameof(Account_8));
            }
        }

        /// <summary>
        /// No format check is made. The text is trimmed, cut to the field length first in
        /// characters and then in bytes, and stored as it is.
        /// </summary>
        public string Ip
        {
            get => Encoding.UTF8.GetString(thisMonitoring.ip).Trim('\0');
            set
            {
                var size = thisMonitoring.ip.Length;
                value = value.Trim();
                Array.Clear(thisMonitoring.ip, 0, size);
                var valueStr = value.Substring(0, Math.Min(value.Length, size));
                var bytes    = Encoding.UTF8.GetBytes(valueStr);
                Array.Copy(bytes, thisMonitoring.ip, Math.Min(bytes.Length, size));
                OnPropertyChanged(nameof(Ip));
            }
        }

        /// <summary>
        /// The pattern allows either nothing or 1 up to the configured length of non-whitespace
        /// characters. With a length of 6, "abc123" and "" pass, while "abc 12" and any 7-character
        /// string fail.
        /// </summary>
        public string KronosPassword
        {
            get => Encoding.UTF8.GetString(thisMonitoring.kronosPassword).Trim('\0');
            set
            {
                int    maxLength = Constants.CONFIG_KRONOS_PASSWORD_LENGTH;
                // The braces are doubled inside the interpolated string, so the pattern carries
                // the literal quantifier {1,maxLength}.
                string pattern   = $@"^(?:[^\s]{{1,{maxLength}}}|)$";

                // '\0' is trimmed before the check. Input that fails is dropped without
                // notification.
                if (Regex.IsMatch(value.Trim('\0'), pattern))
                {
                    var size = thisMonitoring.kronosPassword.Length;
                    value = value.Trim();
                    Array.Clear(thisMonitoring.kronosPassword, 0, size);
                    var valueStr = value.Substring(0, Math.Min(value.Length, size));
                    var bytes    = Encoding.UTF8.GetBytes(valueStr);
                    Array.Copy(bytes, thisMonitoring.kronosPassword, Math.Min(bytes.Length, size));
                    OnPropertyChanged(nameof(KronosPassword));
                }
            }
        }

        /// <summary>
        /// Any ushort is stored, 0 included; there is no range check here.
        /// </summary>
        public ushort Port
        {
            get => thisMonitoring.port;
            set
            {
                thisMonitoring.port = value;
                OnPropertyChanged(nameof(Port));
            }
        }

        /// <summary>
        /// The underlying values are the bytes stored in the record. The descriptions are the
        /// localized texts shown by Connection and ConnectionTypes.
        /// </summary>
        public enum ConnectionType : byte
        {
            [LocalizedDescription("MonitoringConnectionTypeTcp", typeof(Translations))]
            Tcp  = 0x00,
            [LocalizedDescription("MonitoringConnectionTypeUdp", typeof(Translations))]
            Udp  = 0x01
        };

        public enum ProtocolMonitoring : byte
        {
            [LocalizedDescription("MonitoringProtocolContactID", typeof(Translations))]
            ContactID = 0x00,
            [LocalizedDescription("MonitoringProtocolKronos", typeof(Translations))]
            Kronos    = 0x01,
            [LocalizedDescription("MonitoringProtocolPulson", typeof(Translations))]
            Pulson    = 0x02
        };

        /// <summary>
        /// Raises the change for Connection, the text form, so controls bound to it follow. The
        /// name ConnectionO itself is not raised here.
        /// </summary>
        public ConnectionType ConnectionO
        {
            get => thisMonitoring.connectionType;
            set
            {
                thisMonitoring.connectionType = value;
                OnPropertyChanged(nameof(Connection));
            }
        }

        /// <summary>
        /// Likewise raises only ProtocolString, the text form.
        /// </summary>
        public ProtocolMonitoring Protocol
        {
            get => thisMonitoring.protocol;
            set
            {
                thisMonitoring.protocol = value;
                OnPropertyChanged(nameof(ProtocolString));
            }
        }

        /// <summary>
        /// The setter finds the member whose description equals the text, and text that matches
        /// none leaves the stored type unchanged. It then raises ConnectionO, the counterpart of
        /// what the enum setter announces.
        /// </summary>
        public string Connection
        {
            get => thisMonitoring.connectionType.GetDescription();
            set
            {
                foreach (ConnectionType connection in Enum.GetValues(typeof(ConnectionType)).Cast<ConnectionType>())
                {
                    if (connection.GetDescription() == value)
                    {
                        thisMonitoring.connectionType = connection;
                        break;
                    }
                }

                OnPropertyChanged("ConnectionO");
            }
        }

        /// <summary>
        /// Same lookup as Connection: unmatched text keeps the current protocol, and the enum form
        /// is announced afterwards.
        /// </summary>
        public string ProtocolString
        {
            get => thisMonitoring.protocol.GetDescription();
            set
            {
                foreach (ProtocolMonitoring protocol in Enum.GetValues(typeof(ProtocolMonitoring))
                                                            .Cast<ProtocolMonitoring>())
                {
                    if (protocol.GetDescription() == value)
                    {
                        thisMonitoring.protocol = protocol;
                        break;
                    }
                }

                OnPropertyChanged(nameof(Protocol));
            }
        }

        /// <summary>
        /// Yields the descriptions lazily in ascending value order, Tcp then Udp, which is the same
        /// order Connection searches.
        /// </summary>
        public IEnumerable<string> ConnectionTypes
        {
            get
            {
                foreach (ConnectionType connection in Enum.GetValues(typeof(ConnectionType)).Cast<ConnectionType>())
                {
                    yield return connection.GetDescription();
                }
            }
        }

        /// <summary>
        /// Yields the ContactID, Kronos and Pulson descriptions in value order.
        /// </summary>
        public IEnumerable<string> ProtocolMonitorings
        {
            get
            {
                foreach (ProtocolMonitoring protocol in Enum.GetValues(typeof(ProtocolMonitoring))
                                                            .Cast<ProtocolMonitoring>())
                {
                    yield return protocol.GetDescription();
                }
            }
        }

        /// <summary>
        /// Each group setter returns early on an unchanged value, so setting the same flag again
        /// raises no event.
        /// </summary>
        public bool GroupAlarms
        {
            get => thisMonitoring.groupAlarms;
            set
            {
                if (value == thisMonitoring.groupAlarms) return;

                thisMonitoring.groupAlarms = value;
                OnPropertyChanged(nameof(GroupAlarms));
            }
        }

        public bool GroupTampers
        {
            get => thisMonitoring.groupTampers;
            set
            {
                if (value == thisMonitoring.groupTampers) return;

                thisMonitoring.groupTampers = value;
                OnPropertyChanged(nameof(GroupTampers));
            }
        }

        public bool GroupOn
        {
            get => thisMonitoring.groupOn;
            set
            {
                if (value == thisMonitoring.groupOn) return;

                thisMonitoring.groupOn = value;
                OnPropertyChanged(nameof(GroupOn));
            }
        }

        public bool GroupOff
        {
            get => thisMonitoring.groupOff;
            set
            {
                if (value == thisMonitoring.groupOff) return;

                thisMonitoring.groupOff = value;
                OnPropertyChanged(nameof(GroupOff));
            }
        }

        public bool GroupTrouble
        {
            get => thisMonitoring.groupTrouble;
            set
            {
                if (value == thisMonitoring.groupTrouble) return;

                thisMonitoring.groupTrouble = value;
                OnPropertyChanged(nameof(GroupTrouble));
            }
        }

        public bool GroupTests
        {
            get => thisMonitoring.groupTests;
            set
            {
                if (value == thisMonitoring.groupTests) return;

                thisMonitoring.groupTests = value;
                OnPropertyChanged(nameof(GroupTests));
            }
        }

        /// <summary>
        /// Same handling as Ip: the text is trimmed and cut to the field length, with no format
        /// check.
        /// </summary>
        public string IpBackup
        {
            get => Encoding.UTF8.GetString(thisMonitoring.ipBackup).Trim('\0');
            set
            {
                var size = thisMonitoring.ipBackup.Length;
                value = value.Trim();
                Array.Clear(thisMonitoring.ipBackup, 0, size);
                var valueStr = value.Substring(0, Math.Min(value.Length, size));
                var bytes    = Encoding.UTF8.GetBytes(valueStr);
                Array.Copy(bytes, thisMonitoring.ipBackup, Math.Min(bytes.Length, size));
                OnPropertyChanged(nameof(IpBackup));
            }
        }

        public ushort PortBackup
        {
            get => thisMonitoring.portBackup;
            set
            {
                thisMonitoring.portBackup = value;
                OnPropertyChanged(nameof(PortBackup));
            }
        }

        /// <summary>
        /// Values start at 1. No member stands for 0, which is the value a zero-filled channel byte
        /// decodes to.
        /// </summary>
        public enum ChannelType : byte
        {
            [LocalizedDescription("MonitoringChannelTypeGPRS", typeof(Translations))]
            GPRS                     = 0x01,
            [LocalizedDescription("MonitoringChannelTypeLAN_WIFI", typeof(Translations))]
            LAN_WiFi                 = 0x02,
            [LocalizedDescription("MonitoringChannelTypeSMS", typeof(Translations))]
            SMS                      = 0x03,
            [LocalizedDescription("MonitoringChannelTypeLAN_WIFI_OR_GPRS", typeof(Translations))]
            LAN_WIFI_OR_GPRS         = 0x04,
            [LocalizedDescription("MonitoringChannelTypeGPRS_OR_LAN_WIFI", typeof(Translations))]
            GPRS_OR_LAN_WIFI         = 0x05,
            [LocalizedDescription("MonitoringChannelTypeLAN_WIFI_OR_GPRS_OR_SMS", typeof(Translations))]
            LAN_WIFI_OR_GPRS_OR_SMS  = 0x06,
            [LocalizedDescription("MonitoringChannelTypeGPRS_OR_LAN_WIFI_OR_SMS", typeof(Translations))]
            GPRS_OR_LAN_WIFI_OR_SMS  = 0x07
        };

        /// <summary>
        /// Raises only ChannelO; the text form Channel is not announced here.
        /// </summary>
        public ChannelType ChannelO
        {
            get => thisMonitoring.channel;
            set
            {
                thisMonitoring.channel = value;
                OnPropertyChanged(nameof(ChannelO));
            }
        }

        /// <summary>
        /// Unmatched text keeps the current channel. Both the text and the enum forms are
        /// announced, so either binding refreshes.
        /// </summary>
        public string Channel
        {
            get => thisMonitoring.channel.GetDescription();
            set
            {
                foreach (ChannelType channel in Enum.GetValues(typeof(ChannelType)).Cast<ChannelType>())
                {
                    if (channel.GetDescription() == value)
                    {
                        thisMonitoring.channel = channel;
                        break;
                    }
                }

                OnPropertyChanged(nameof(Channel));
                OnPropertyChanged(nameof(ChannelO));
            }
        }

        /// <summary>
        /// Descriptions come in ascending value order, from GPRS (1) to GPRS_OR_LAN_WIFI_OR_SMS
        /// (7).
        /// </summary>
        public IEnumerable<string> ChannelTypes
        {
            get
            {
                foreach (ChannelType channel in Enum.GetValues(typeof(ChannelType)).Cast<ChannelType>())
                {
                    yield return channel.GetDescription();
                }
            }
        }

        /// <summary>
        /// Stored as given, with no range check; Tries below behaves the same way.
        /// </summary>
        public ushort KissoffTime
        {
            get => thisMonitoring.kissoffTime;
            set
            {
                thisMonitoring.kissoffTime = value;
                OnPropertyChanged(nameof(KissoffTime));
            }
        }

        public byte Tries
        {
            get => thisMonitoring.tries;
            set
            {
                thisMonitoring.tries = value;
                OnPropertyChanged(nameof(Tries));
            }
        }

        /// <summary>
        /// Computed once from the packed layout: 33 bytes of fixed fields plus the name, phone, two
        /// IP and password lengths from Constants. For example, if all five of those were 16 bytes,
        /// a record would be 113 bytes.
        /// </summary>
        public static int Size { get; } = Marshal.SizeOf(typeof(ThisMonitoring));

        /// <summary>
        /// Pack = 1 leaves no padding, so each field follows the previous one directly. The
        /// declared order is the byte order of the record, so reordering, adding or resizing a
        /// field changes Size and the layout of every byte array.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        private class ThisMonitoring
        {
            [MarshalAs(UnmanagedType.I1)] public byte num;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = Constants.CONFIG_NAME_SIZE)]
            public byte[] name;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = Constants.CONFIG_PHONE_SIZE)]
            public byte[] phoneNumber;
            /// <summary>
            /// Eight 16-bit account values, each written by the marshaler in the machine's byte
            /// order.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
            public ushort[] account;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = Constants.CONFIG_IP_LENGTH)]
            public byte[] ip;

            /// <summary>
            /// Defaults apply only to objects built by the constructors; FromBytes replaces them
            /// with decoded values.
            /// </summary>
            [MarshalAs(UnmanagedType.I2)] public ushort port = 50001;
            /// <summary>
            /// Enum fields take one byte each, which holds the enum's underlying value.
            /// </summary>
            [MarshalAs(UnmanagedType.I1)] public ConnectionType connectionType = ConnectionType.Tcp;
            /// <summary>
            /// Each bool marshals as a single byte, 1 for true and 0 for false. On decode, any
            /// nonzero byte reads as true.
            /// </summary>
            [MarshalAs(UnmanagedType.I1)] public bool groupAlarms = true;
            [MarshalAs(UnmanagedType.I1)] public bool groupTampers = true;
            [MarshalAs(UnmanagedType.I1)] public bool groupOn = true;
            [MarshalAs(UnmanagedType.I1)] public bool groupOff = true;
            [MarshalAs(UnmanagedType.I1)] public bool groupTrouble = true;
            [MarshalAs(UnmanagedType.I1)] public bool groupTests = true;

            [MarshalAs(UnmanagedType.ByValArray, SizeConst = Constants.CONFIG_IP_LENGTH)]
            public byte[] ipBackup;
            
            /// <summary>
            /// The backup port starts with the same default as the main port.
            /// </summary>
            [MarshalAs(UnmanagedType.I2)]
            public ushort portBackup = 50001;

            [MarshalAs(UnmanagedType.I1)]
            public ChannelType channel = ChannelType.LAN_WiFi; // GPRS=0x01, Ethernet, Wifi=0x02, SMS=0x03, 1=xOr2=0x04,
            // 2=xOr1=0x05, 1=xOr2=xOr3=0x06, 2=xOr1=xOr3=0x07

            [MarshalAs(UnmanagedType.I2)]
            public ushort kissoffTime = 60;
            [MarshalAs(UnmanagedType.I1)]
            public byte tries = 3;
            
            /// <summary>
            /// The protocol starts as ContactID, value 0, which is also what a zero-filled byte
            /// decodes to.
            /// </summary>
            [MarshalAs(UnmanagedType.I1)]
            public ProtocolMonitoring protocol = ProtocolMonitoring.ContactID;
            
            /// <summary>
            /// This field's length is the same constant KronosPassword uses as its pattern limit.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = Constants.CONFIG_KRONOS_PASSWORD_LENGTH)]
            public byte[] kronosPassword;

            /// <summary>
            /// Arrays are allocated at exactly their SizeConst lengths, and the setters read these
            /// lengths as each field's capacity.
            /// </summary>
            public ThisMonitoring()
            {
                name          = new byte[Constants.CONFIG_NAME_SIZE];
                phoneNumber   = new byte[Constants.CONFIG_PHONE_SIZE];
                account       = new ushort[8];
                ip            = new byte[Constants.CONFIG_IP_LENGTH];
                ipBackup      = new byte[Constants.CONFIG_IP_LENGTH];
                kronosPassword = new byte[Constants.CONFIG_KRONOS_PASSWORD_LENGTH];
            }
        };


        #region INotifyPropertyChanged implementation
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// CallerMemberName fills in the name when no argument is given, but every call in this
        /// class passes one explicitly.
        /// </summary>
        [NotifyPropertyChangedInvocator]
        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
        #endregion

        /// <summary>
        /// Maps partition numbers 0 to 7 onto flags _1 to _8 and announces the change. Numbers
        /// outside that range are ignored.
        /// </summary>
        private void PartitionActiveChanged(object sender, SystemLoaded.System.PartitionActive e)
        {
            switch (e.Num)
            {
                case 0:
                    PartitionsEnabled_1 = e.Active;
                    OnPropertyChanged(nameof(PartitionsEnabled_1));
                    break;

                case 1:
                    PartitionsEnabled_2 = e.Active;
                    OnPropertyChanged(nameof(PartitionsEnabled_2));
                    break;

                case 2:
                    PartitionsEnabled_3 = e.Active;
                    OnPropertyChanged(nameof(PartitionsEnabled_3));
                    break;

                case 3:
                    PartitionsEnabled_4 = e.Active;
                    OnPropertyChanged(nameof(PartitionsEnabled_4));
                    break;

                case 4:
                    PartitionsEnabled_5 = e.Active;
                    OnPropertyChanged(nameof(PartitionsEnabled_5));
                    break;

                case 5:
                    PartitionsEnabled_6 = e.Active;
                    OnPropertyChanged(nameof(PartitionsEnabled_6));
                    break;

                case 6:
                    PartitionsEnabled_7 = e.Active;
                    OnPropertyChanged(nameof(PartitionsEnabled_7));
                    break;

                case 7:
                    PartitionsEnabled_8 = e.Active;
                    OnPropertyChanged(nameof(PartitionsEnabled_8));
                    break;
            }
        }
    }
}
