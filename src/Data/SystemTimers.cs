/*
 * Holds timer, time zone and NTP server settings in a packed byte layout and converts them to and
 * from a byte block. The nested layout class owns the values, and the numeric properties pass
 * straight through to it. The NtpServer property reads and writes a zero-padded UTF-8 field.
 * ToBytes and FromBytes marshal the layout through unmanaged memory, using the static Size
 * computed from the layout.
 */
using System;
using System.Windows;
using System.Runtime.InteropServices;
using System.Text;
using AlarmConfiguration.Resources;

namespace AlarmConfiguration.Data
{
    public class SystemTimers
    {
        /// <summary>
        /// With Pack = 1 the offsets are: bellTime at 0 and 1, acLostDelay at 2 and 3,
        /// lineStabilizationTime at 4, intelligentTimer at 5 and 6, sequenceDetectionTime at 7 and
        /// 8, and the time zone at 9 and 10. The ntpServer bytes follow, and summerTime is the last
        /// byte, so Size is 12 plus the NTP field size.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        class ThisTimers
        {
            [MarshalAs(UnmanagedType.I2)] public ushort bellTime = 4;
            [MarshalAs(UnmanagedType.I2)] public ushort acLostDelay = 60;
            [MarshalAs(UnmanagedType.I1)] public byte lineStabilizationTime = 10;
            [MarshalAs(UnmanagedType.I2)] public ushort intelligentTimer;
            [MarshalAs(UnmanagedType.I2)] public ushort sequenceDetectionTime;
            /// <summary>
            /// Signed bytes, so values from -128 to 127 can be stored; the default is +1 hour and 0
            /// minutes, and no range check applies to either.
            /// </summary>
            [MarshalAs(UnmanagedType.I1)] public sbyte timeZoneHours = 1;
            [MarshalAs(UnmanagedType.I1)] public sbyte timeZoneMinutes;

            [MarshalAs(UnmanagedType.ByValArray, SizeConst = Constants.CONFIG_NTP_SERVER_SIZE)]
            public byte[] ntpServer;

            [MarshalAs(UnmanagedType.I1)] public byte summerTime;

            public ThisTimers()
            {
                // The array must have exactly CONFIG_NTP_SERVER_SIZE bytes, since the NtpServer
                // setter takes its length as the field size; the default host name is copied in
                // and the rest stays zero.
                ntpServer = new byte[Constants.CONFIG_NTP_SERVER_SIZE];
                var stringData = Encoding.UTF8.GetBytes("0.pl.pool.ntp.org");
                Array.Copy(stringData, ntpServer, Math.Min(stringData.Length, ntpServer.Length));
            }
        }

        private ThisTimers thisTimers = new ThisTimers();

        public byte[] ToBytes()
        {
            var data = new byte[Size];
            Array.Clear(data, 0, Size);

            var unmanagedPointer = Marshal.AllocHGlobal(Size);
            Marshal.StructureToPtr(thisTimers, unmanagedPointer, false);
            Marshal.Copy(unmanagedPointer, data, 0, Size);
            Marshal.FreeHGlobal(unmanagedPointer);

            return data;
        }

        public static SystemTimers FromBytes(byte[] data)
        {
            SystemTimers timers = new SystemTimers();
            
            var unmanagedPointer = Marshal.AllocHGlobal(Size);
            // Zeroing first means a short input leaves the remaining fields at 0 and the host name
            // empty rather than at the constructor defaults; input bytes beyond Size are ignored.
            Marshal.Copy(new byte[Size], 0, unmanagedPointer, Size);
            Marshal.Copy(data, 0, unmanagedPointer, Math.Min(Size, data.Length));
            timers.thisTimers = (ThisTimers)Marshal.PtrToStructure(unmanagedPointer, typeof(ThisTimers));
            Marshal.FreeHGlobal(unmanagedPointer);

            if (data.Length != Size)
            {
                MessageBox.Show(
                    string.Format(Translations.MenuWindowDownloadSizeWarning, Translations.MenuTreeGeneral),
                    Translations.Warning, MessageBoxButton.OK, MessageBoxImage.Warning);
            }

            return timers;
        }

        /// <summary>
        /// A static auto-property initialized with the type, so its place after the methods that
        /// use it does not matter.
        /// </summary>
        public static int Size { get; } = Marshal.SizeOf(typeof(ThisTimers));

        public ushort BellTime
        {
            get => thisTimers.bellTime;
            set => thisTimers.bellTime = value;
        }

        public ushort AcLostDelay
        {
            get => thisTimers.acLostDelay;
            set => thisTimers.acLostDelay = value;
        }

        public byte LineStabilizationTime
        {
            get => thisTimers.lineStabilizationTime;
            set => thisTimers.lineStabilizationTime = value;
        }

        public ushort IntelligentTimer
        {
            get => thisTimers.intelligentTimer;
            set => thisTimers.intelligentTimer = value;
        }

        public ushort SequenceDetectionTime
        {
            get => thisTimers.sequenceDetectionTime;
            set => thisTimers.sequenceDetectionTime = value;
        }

        public sbyte TimeZoneHours
        {
            get => thisTimers.timeZoneHours;
            set => thisTimers.timeZoneHours = value;
        }

        public sbyte TimeZoneMinutes
        {
            get => thisTimers.timeZoneMinutes;
            set => thisTimers.timeZoneMinutes = value;
        }

        /// <summary>
        /// The getter returns the host name without the zero padding of its 65 bytes.
        /// </summary>
        public string NtpServer
        {
            get => Encoding.UTF8.GetString(thisTimers.ntpServer).Trim('\0');
            // Clears the field, cuts the value to at most bufferLength characters, then copies at
            // most bufferLength encoded bytes, so multibyte characters can lose the tail. A name
            // filling the whole field has no zero byte after it, and a null value throws at
            // value.Length.
            set
            {
                int bufferLength = thisTimers.ntpServer.Length;
                Array.Clear(thisTimers.ntpServer, 0, bufferLength);
                var cropStr = value.Substring(0, Math.Min(value.Length, bufferLength));
                var stringData = Encoding.UTF8.GetBytes(cropStr);
                Array.Copy(stringData, thisTimers.ntpServer, Math.Min(stringData.Length, bufferLength));
            }
        }

        /// <summary>
        /// One byte passed through unchanged; nothing here limits its range.
        /// </summary>
        public byte SummerTime
        {
            get => thisTimers.summerTime;
            set => thisTimers.summerTime = value;
        }
    }
}
