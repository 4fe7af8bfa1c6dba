/*
 * Holds the device's network settings in a packed, fixed-size layout and converts them to and from
 * a byte block. The nested layout class carries every value. ToBytes marshals it into unmanaged
 * memory and copies the bytes out. FromBytes copies a received block into zeroed unmanaged memory
 * and marshals a new layout instance from it. The string properties read and write zero-padded
 * UTF-8 byte fields, and the connection and DHCP properties pass straight through, so a new
 * instance starts with Ethernet, DHCP off and the text defaults set in the layout's constructor.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows;
using AlarmConfiguration.Resources;

namespace AlarmConfiguration.Data
{
    public class CommunicationTcpIp
    {
        /// <summary>
        /// Sequential layout with Pack = 1 puts the fields back to back in declaration order with
        /// no padding: one byte for connection, the SSID and password fields, one byte for dhcpOn,
        /// then five address fields of CONFIG_TCP_IP_SIZE bytes each.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        class ThisTcp
        {
            /// <summary>
            /// Marshalled as a single byte holding the ConnectionType value; a byte read by
            /// FromBytes is not checked against the three defined members.
            /// </summary>
            [MarshalAs(UnmanagedType.I1)] public ConnectionType connection = ConnectionType.Ethernet;

            [MarshalAs(UnmanagedType.ByValArray, SizeConst = Constants.CONFIG_TCP_SSID_SIZE)]
            public byte[] ssid;

            [MarshalAs(UnmanagedType.ByValArray, SizeConst = Constants.CONFIG_TCP_WIFI_PASS_SIZE)]
            public byte[] wifiPassword;

            /// <summary>
            /// One byte: false is written as 0, and on reading any nonzero byte becomes true.
            /// </summary>
            [MarshalAs(UnmanagedType.I1)] public bool dhcpOn;

            /// <summary>
            /// Addresses are stored as dotted text rather than as binary octets, zero-padded to the
            /// field size.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = Constants.CONFIG_TCP_IP_SIZE)]
            public byte[] ip;

            [MarshalAs(UnmanagedType.ByValArray, SizeConst = Constants.CONFIG_TCP_IP_SIZE)]
            public byte[] mask;

            [MarshalAs(UnmanagedType.ByValArray, SizeConst = Constants.CONFIG_TCP_IP_SIZE)]
            public byte[] gateway;

            [MarshalAs(UnmanagedType.ByValArray, SizeConst = Constants.CONFIG_TCP_IP_SIZE)]
            public byte[] dns1;

            [MarshalAs(UnmanagedType.ByValArray, SizeConst = Constants.CONFIG_TCP_IP_SIZE)]
            public byte[] dns2;

            /// <summary>
            /// Every array is created at exactly its SizeConst length; the property setters reuse
            /// these arrays and take their lengths as the field size.
            /// </summary>
            public ThisTcp()
            {
                ssid = new byte[Constants.CONFIG_TCP_SSID_SIZE];
                wifiPassword = new byte[Constants.CONFIG_TCP_WIFI_PASS_SIZE];
                ip = new byte[Constants.CONFIG_TCP_IP_SIZE];
                mask = new byte[Constants.CONFIG_TCP_IP_SIZE];
                gateway = new byte[Constants.CONFIG_TCP_IP_SIZE];
                dns1 = new byte[Constants.CONFIG_TCP_IP_SIZE];
                dns2 = new byte[Constants.CONFIG_TCP_IP_SIZE];

                // Math.Min cuts the default text if a field is shorter than it, and the unused
                // tail of each field stays zero.
                byte[] stringData = Encoding.UTF8.GetBytes("192.168.0.100");
                Array.Copy(stringData, ip, Math.Min(stringData.Length, ip.Length));

                stringData = Encoding.UTF8.GetBytes("255.255.255.0");
                Array.Copy(stringData, mask, Math.Min(stringData.Length, mask.Length));

                stringData = Encoding.UTF8.GetBytes("192.168.0.1");
                Array.Copy(stringData, gateway, Math.Min(stringData.Length, gateway.Length));

                stringData = Encoding.UTF8.GetBytes("192.168.0.1");
                Array.Copy(stringData, dns1, Math.Min(stringData.Length, dns1.Length));

                stringData = Encoding.UTF8.GetBytes("8.8.8.8");
                Array.Copy(stringData, dns2, Math.Min(stringData.Length, dns2.Length));
            }
        }

        public enum ConnectionType : byte
        {
            TurnOff = 0,
            WiFi = 1,
            Ethernet = 2
        }

        /// <summary>
        /// Computed once from the marshalled layout; ToBytes always returns this many bytes and
        /// FromBytes warns on any other input length.
        /// </summary>
        public static int Size { get; } = Marshal.SizeOf(typeof(ThisTcp));

        /// <summary>
        /// FromBytes replaces this object with a freshly marshalled one rather than copying values
        /// into it.
        /// </summary>
        private ThisTcp thisTcp = new ThisTcp();


        public byte[] ToBytes()
        {
            var data = new byte[Size];
            Array.Clear(data, 0, Size);

            var unmanagedPointer = Marshal.AllocHGlobal(Size);
            // fDeleteOld is false because the block was just allocated and holds no earlier
            // structure whose contents would need freeing.
            Marshal.StructureToPtr(thisTcp, unmanagedPointer, false);
            Marshal.Copy(unmanagedPointer, data, 0, Size);
            Marshal.FreeHGlobal(unmanagedPointer);

            return data;
        }

        public static CommunicationTcpIp FromBytes(byte[] data)
        {
            CommunicationTcpIp tcp = new CommunicationTcpIp();

            var unmanagedPointer = Marshal.AllocHGlobal(Size);
            // Zeroing the whole block first means a short input leaves the remaining fields at
            // zero, not at the constructor defaults. For example, a one-byte input keeps that byte
            // as the connection type and leaves DHCP off and every text field empty. Input bytes
            // beyond Size are ignored.
            Marshal.Copy(new byte[Size], 0, unmanagedPointer, Size);
            Marshal.Copy(data, 0, unmanagedPointer, Math.Min(Size, data.Length));
            tcp.thisTcp = (ThisTcp)Marshal.PtrToStructure(unmanagedPointer, typeof(ThisTcp));
            Marshal.FreeHGlobal(unmanagedPointer);

            // The object is already parsed at this point; the dialog only informs, and
            // MessageBox.Show blocks the caller until it is closed.
            if (data.Length != Size)
            {
                MessageBox.Show(
                    string.Format(Translations.MenuWindowDownloadSizeWarning, Translations.MenuTreeTCPIP),
                    Translations.Warning, MessageBoxButton.OK, MessageBoxImage.Warning);
            }

            return tcp;
        }

        /// <summary>
        /// The getters return the text without the zero padding of its field.
        /// </summary>
        public string Ssid
        {
            // Decodes the whole field and trims zero characters from both ends. Zero bytes between
            // pieces of text stay in the result, and bytes that are not valid UTF-8 decode as
            // replacement characters.
            get => Encoding.UTF8.GetString(thisTcp.ssid).Trim('\0');
            // Clears the field, cuts the value to at most bufferLength characters, encodes it,
            // then copies at most bufferLength bytes. Characters outside ASCII take more than one
            // byte, so the byte limit can still drop the tail of the text. A value as long as the
            // field leaves no zero byte after it. A null value throws at value.Length.
            set
            {
                int bufferLength = thisTcp.ssid.Length;
                Array.Clear(thisTcp.ssid, 0, bufferLength);
                var cropStr = value.Substring(0, Math.Min(value.Length, bufferLength));
                var stringData = Encoding.UTF8.GetBytes(cropStr);
                Array.Copy(stringData, thisTcp.ssid, Math.Min(stringData.Length, bufferLength));
            }
        }

        public string WiFiPassword
        {
            get => Encoding.UTF8.GetString(thisTcp.wifiPassword).Trim('\0');
            set
            {
                int bufferLength = thisTcp.wifiPassword.Length;
                Array.Clear(thisTcp.wifiPassword, 0, bufferLength);
                var cropStr = value.Substring(0, Math.Min(value.Length, bufferLength));
                var stringData = Encoding.UTF8.GetBytes(cropStr);
                Array.Copy(stringData, thisTcp.wifiPassword, Math.Min(stringData.Length, bufferLength));
            }
        }

        public string Ip
        {
            get => Encoding.UTF8.GetString(thisTcp.ip).Trim('\0');
            set
            {
                int bufferLength = thisTcp.ip.Length;
                Array.Clear(thisTcp.ip, 0, bufferLength);
                var cropStr = value.Substring(0, Math.Min(value.Length, bufferLength));
                var stringData = Encoding.UTF8.GetBytes(cropStr);
                Array.Copy(stringData, thisTcp.ip, Math.Min(stringData.Length, bufferLength));
            }
        }

        public string Mask
        {
            get => Encoding.UTF8.GetString(thisTcp.mask).Trim('\0');
            set
            {
                int bufferLength = thisTcp.mask.Length;
                Array.Clear(thisTcp.mask, 0, bufferLength);
                var cropStr = value.Substring(0, Math.Min(value.Length, bufferLength));
                var stringData = Encoding.UTF8.GetBytes(cropStr);
                Array.Copy(stringData, thisTcp.mask, Math.Min(stringData.Length, bufferLength));
            }
        }

        public string Gateway
        {
            get => Encoding.UTF8.GetString(thisTcp.gateway).Trim('\0');
            set
            {
                int bufferLength = thisTcp.gateway.Length;
                Array.Clear(thisTcp.gateway, 0, bufferLength);
                var cropStr = value.Substring(0, Math.Min(value.Length, bufferLength));
                var stringData = Encoding.UTF8.GetBytes(cropStr);
                Array.Copy(stringData, thisTcp.gateway, Math.Min(stringData.Length, bufferLength));
            }
        }

        public string Dns1
        {
            get => Encoding.UTF8.GetString(thisTcp.dns1).Trim('\0');
            set
            {
                int bufferLength = thisTcp.dns1.Length;
                Array.Clear(thisTcp.dns1, 0, bufferLength);
                var cropStr = value.Substring(0, Math.Min(value.Length, bufferLength));
                var stringData = Encoding.UTF8.GetBytes(cropStr);
                Array.Copy(stringData, thisTcp.dns1, Math.Min(stringData.Length, bufferLength));
            }
        }

        public string Dns2
        {
            get => Encoding.UTF8.GetString(thisTcp.dns2).Trim('\0');
            set
            {
                int bufferLength = thisTcp.dns2.Length;
                Array.Clear(thisTcp.dns2, 0, bufferLength);
                var cropStr = value.Substring(0, Math.Min(value.Length, bufferLength));
                var stringData = Encoding.UTF8.GetBytes(cropStr);
                Array.Copy(stringData, thisTcp.dns2, Math.Min(stringData.Length, bufferLength));
            }
        }

        /// <summary>
        /// Any byte value can be stored here, including ones outside the three defined members.
        /// </summary>
        public ConnectionType Connection
        {
            get => thisTcp.connection;
            set => thisTcp.connection = value;
        }

        public bool DhcpOn
        {
            get => thisTcp.dhcpOn;
            set => thisTcp.dhcpOn = value;
        }
    }
}
