/*
 * Holds the service reminder settings, a packed two-byte layout of an enable flag and an interval
 * in months, and converts them to and from bytes. ToBytes and FromBytes marshal the nested layout
 * through unmanaged memory. GetIntervalTimeFromIndex turns a list position into the stored
 * interval value.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows;
using AlarmConfiguration.Resources;

namespace AlarmConfiguration.Data
{
    public class ServiceSettings
    {
        /// <summary>
        /// Pack = 1 with two one-byte fields makes Size 2: byte 0 is enabled and byte 1 is the
        /// interval.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        class ThisService
        {
            [MarshalAs(UnmanagedType.I1)] public bool enabled;
            [MarshalAs(UnmanagedType.I1)] public IntervalTime interval;
        }

        /// <summary>
        /// The member values are the month counts themselves, so the stored byte is 6, 12 or 24, or
        /// 0 when disabled.
        /// </summary>
        public enum IntervalTime : byte
        {
            Disable = 0,
            Months_6 = 6,
            Months_12 = 12,
            Months_24 = 24
        }

        public static int Size { get; } = Marshal.SizeOf(typeof(ThisService));

        /// <summary>
        /// Maps positions 1, 2 and 3 to 6, 12 and 24 months; for example, index 2 gives Months_12,
        /// stored as byte 12. Any other index, including 0 or a negative one, gives Disable.
        /// </summary>
        public static IntervalTime GetIntervalTimeFromIndex(int index)
        {
            switch (index)
            {
                case 1:
                    return ServiceSettings.IntervalTime.Months_6;
                case 2:
                    return ServiceSettings.IntervalTime.Months_12;
                case 3:
                    return ServiceSettings.IntervalTime.Months_24;
            }
            return IntervalTime.Disable;
        }

        private ThisService thisService = new ThisService();

        public bool Enabled
        {
            get => thisService.enabled;
            set => thisService.enabled = value;
        }

        public IntervalTime Interval
        {
            get => thisService.interval;
            set => thisService.interval = value;
        }

        public byte[] ToBytes()
        {
            var data = new byte[Size];
            Array.Clear(data, 0, Size);

            var unmanagedPointer = Marshal.AllocHGlobal(Size);
            Marshal.StructureToPtr(thisService, unmanagedPointer, false);
            Marshal.Copy(unmanagedPointer, data, 0, Size);
            Marshal.FreeHGlobal(unmanagedPointer);

            return data;
        }

        public static ServiceSettings FromBytes(byte[] data)
        {
            var settings = new ServiceSettings();
            
            var unmanagedPointer = Marshal.AllocHGlobal(Size);
            // Zeroing the block first means an empty input yields a disabled setting with interval
            // 0; input bytes past the second are ignored.
            Marshal.Copy(new byte[Size], 0, unmanagedPointer, Size);
            Marshal.Copy(data, 0, unmanagedPointer, Math.Min(Size, data.Length));
            settings.thisService = (ThisService)Marshal.PtrToStructure(unmanagedPointer, typeof(ThisService));
            Marshal.FreeHGlobal(unmanagedPointer);

            // On a length mismatch this shows the General section warning but still returns the
            // parsed settings.
            if (data.Length != Size)
            {
                MessageBox.Show(
                    string.Format(Translations.MenuWindowDownloadSizeWarning, Translations.MenuTreeGeneral),
                    Translations.Warning, MessageBoxButton.OK, MessageBoxImage.Warning);
            }

            return settings;
        }
    }
}
