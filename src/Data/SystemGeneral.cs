/*
 * Holds the general system options in a packed byte layout and converts them to and from a byte
 * block. The nested layout class owns all values and their defaults, and the properties pass
 * through to it without checks. ToBytes marshals the layout out through unmanaged memory, and
 * FromBytes marshals a new layout from a zero-filled copy of the input. GetBatteryData narrows an
 * integer to one of the three battery charging values.
 */
using System;
using System.Windows;
using System.Runtime.InteropServices;
using AlarmConfiguration.Resources;

namespace AlarmConfiguration.Data
{
    public class SystemGeneral
    {
        /// <summary>
        /// With Pack = 1, the twelve one-byte flags, two one-byte resistor codes, a two-byte time
        /// and a one-byte charging value give Size 17, in this field order.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        class ThisGeneral
        {
            [MarshalAs(UnmanagedType.I1)] public bool standardCompatibility;
            [MarshalAs(UnmanagedType.I1)] public bool fastArm;
            /// <summary>
            /// Initializers set the defaults of a new instance; after FromBytes every field holds
            /// the value read from the input instead.
            /// </summary>
            [MarshalAs(UnmanagedType.I1)] public bool allowLineBlocking = true;
            [MarshalAs(UnmanagedType.I1)] public bool sendErrorCode;
            [MarshalAs(UnmanagedType.I1)] public bool errorCodeBlockKeyPad = true;
            [MarshalAs(UnmanagedType.I1)] public bool blinkOnArm;
            [MarshalAs(UnmanagedType.I1)] public bool blinkOnArmNightNot;
            [MarshalAs(UnmanagedType.I1)] public bool loudHoldUpAlarm;
            [MarshalAs(UnmanagedType.I1)] public bool silentArmingInNightMode = true;
            [MarshalAs(UnmanagedType.I1)] public bool blockDefaultSettings;
            [MarshalAs(UnmanagedType.I1)] public bool defaultSettingsRemoveUsers = true;
            [MarshalAs(UnmanagedType.I1)] public bool allowArmDuringFault;
            [MarshalAs(UnmanagedType.I1)] public Resistor eolResistor = Resistor.R2k2;
            [MarshalAs(UnmanagedType.I1)] public Resistor deolResistor = Resistor.R2k2;
            /// <summary>
            /// Two bytes at offsets 14 and 15, in the platform's native byte order.
            /// </summary>
            [MarshalAs(UnmanagedType.I2)] public ushort lineReactionUserTime = 30;
            [MarshalAs(UnmanagedType.I1)] public BatteryCharging batCharging = BatteryCharging.Load_0_36A;
        }

        /// <summary>
        /// Each member's value matches the digits in its name (36, 70 and 160), and all three fit
        /// in the one-byte field.
        /// </summary>
        public enum BatteryCharging : byte
        {
            Load_0_36A = 36,
            Load_0_70A = 70,
            Load_1_60A = 160
        }

        /// <summary>
        /// Casts to byte first, so in an unchecked context only the low eight bits count: 292
        /// becomes 36 and returns Load_0_36A. A defined value comes back unchanged, for example 160
        /// gives Load_1_60A. Anything else, such as 100 or 0, gives Load_0_70A, which differs from
        /// the layout's default of Load_0_36A.
        /// </summary>
        internal static BatteryCharging GetBatteryData(int battery)
        {
            BatteryCharging batteryValue = (BatteryCharging)((byte)battery);

            switch (batteryValue)
            {
                case BatteryCharging.Load_0_36A:
                case BatteryCharging.Load_0_70A:
                case BatteryCharging.Load_1_60A:
                    return batteryValue;

                default:
                    return BatteryCharging.Load_0_70A;
            }
        }

        /// <summary>
        /// The stored byte is the member's position from 0 to 10, not a resistance; FromBytes can
        /// also yield values above 10, which match no member.
        /// </summary>
        public enum Resistor : byte
        {
            R1k0 = 0,
            R1k1 = 1,
            R2k2 = 2,
            R2k7 = 3,
            R3k3 = 4,
            R3k74 = 5,
            R4k7 = 6,
            R5k6 = 7,
            R6k8 = 8,
            R6k98 = 9,
            R10k0 = 10
        }

        public static int Size { get; } = Marshal.SizeOf(typeof(ThisGeneral));

        private ThisGeneral thisGeneral = new ThisGeneral();

        /// <summary>
        /// Returns exactly Size bytes, laid out in the order the nested class declares.
        /// </summary>
        public byte[] ToBytes()
        {
            var data = new byte[Size];
            Array.Clear(data, 0, Size);

            var unmanagedPointer = Marshal.AllocHGlobal(Size);
            Marshal.StructureToPtr(thisGeneral, unmanagedPointer, false);
            Marshal.Copy(unmanagedPointer, data, 0, Size);
            Marshal.FreeHGlobal(unmanagedPointer);

            return data;
        }

        public static SystemGeneral FromBytes(byte[] data)
        {
            var general = new SystemGeneral();
            
            var unmanagedPointer = Marshal.AllocHGlobal(Size);
            // Zero-filling first means missing trailing input bytes read as false, resistor code 0
            // (R1k0), time 0 and charging value 0, which is not a defined BatteryCharging member.
            Marshal.Copy(new byte[Size], 0, unmanagedPointer, Size);
            Marshal.Copy(data, 0, unmanagedPointer, Math.Min(Size, data.Length));
            general.thisGeneral = (ThisGeneral)Marshal.PtrToStructure(unmanagedPointer, typeof(ThisGeneral));
            Marshal.FreeHGlobal(unmanagedPointer);

            // A length mismatch only raises the General warning; the parsed object is still
            // returned.
            if (data.Length != Size)
            {
                MessageBox.Show(
                    string.Format(Translations.MenuWindowDownloadSizeWarning, Translations.MenuTreeGeneral),
                    Translations.Warning, MessageBoxButton.OK, MessageBoxImage.Warning);
            }

            return general;
        }

        public bool StandardCompatibility
        {
            get => thisGeneral.standardCompatibility;
            set => thisGeneral.standardCompatibility = value;
        }

        public bool FastArm
        {
            get => thisGeneral.fastArm;
            set => thisGeneral.fastArm = value;
        }

        public bool AllowLineBlocking
        {
            get => thisGeneral.allowLineBlocking;
            set => thisGeneral.allowLineBlocking = value;
        }

        public bool SendErrorCode
        {
            get => thisGeneral.sendErrorCode;
            set => thisGeneral.sendErrorCode = value;
        }

        public bool ErrorCodeBlockKeyPad
        {
            get => thisGeneral.errorCodeBlockKeyPad;
            set => thisGeneral.errorCodeBlockKeyPad = value;
        }

        public bool BlinkOnArm
        {
            get => thisGeneral.blinkOnArm;
            set => thisGeneral.blinkOnArm = value;
        }

        public bool BlinkOnArmNightNot
        {
            get => thisGeneral.blinkOnArmNightNot;
            set => thisGeneral.blinkOnArmNightNot = value;
        }

        public bool LoudHoldUpAlarm
        {
            get => thisGeneral.loudHoldUpAlarm;
            set => thisGeneral.loudHoldUpAlarm = value;
        }

        public bool SilentArmingInNightMode
        {
            get => thisGeneral.silentArmingInNightMode;
            set => thisGeneral.silentArmingInNightMode = value;
        }

        public bool BlockDefaultSettings
        {
            get => thisGeneral.blockDefaultSettings;
            set => thisGeneral.blockDefaultSettings = value;
        }

        public bool DefaultSettingsRemoveUsers
        {
            get => thisGeneral.defaultSettingsRemoveUsers;
            set => thisGeneral.defaultSettingsRemoveUsers = value;
        }

        public bool AllowArmDuringFault
        {
            get => thisGeneral.allowArmDuringFault;
            set => thisGeneral.allowArmDuringFault = value;
        }

        public Resistor EOLResistor
        {
            get => thisGeneral.eolResistor;
            set => thisGeneral.eolResistor = value;
        }

        public Resistor DEOLResistor
        {
            get => thisGeneral.deolResistor;
            set => thisGeneral.deolResistor = value;
        }

        public ushort LineReactionUserTime
        {
            get => thisGeneral.lineReactionUserTime;
            set => thisGeneral.lineReactionUserTime = value;
        }

        public BatteryCharging BatCharging
        {
            get => thisGeneral.batCharging;
            set => thisGeneral.batCharging = value;
        }
    }
}
