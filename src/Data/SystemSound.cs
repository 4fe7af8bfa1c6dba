/*
 * Holds the one-byte sabotage sound setting and converts it to and from a byte block with the same
 * marshal steps as the other settings classes. ToBytes returns a single byte holding the enum
 * value, and FromBytes reads the first input byte.
 */
using System;
using System.Windows;
using System.Runtime.InteropServices;
using AlarmConfiguration.Resources;

namespace AlarmConfiguration.Data
{
    public class SystemSound
    {
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        class ThisSound
        {
            /// <summary>
            /// A new instance defaults to BellArmBuzzerUnarmed, byte 4. FromBytes of an empty array
            /// gives 0 (Silent) instead, because the unmanaged block is zeroed before copying.
            /// </summary>
            [MarshalAs(UnmanagedType.I1)] public SabotageSound sabSound = SabotageSound.BellArmBuzzerUnarmed;
        }

        public enum SabotageSound : byte
        {
            Silent = 0,
            Bell = 1,
            Buzzer = 2,
            BellBuzzer = 3,
            BellArmBuzzerUnarmed = 4,
            BellArmSilentUnarmed = 5
        }

        public static int Size { get; } = Marshal.SizeOf(typeof(ThisSound));

        private ThisSound thisSound = new ThisSound();
        
        public byte[] ToBytes()
        {
            var data = new byte[Size];
            Array.Clear(data, 0, Size);

            var unmanagedPointer = Marshal.AllocHGlobal(Size);
            Marshal.StructureToPtr(thisSound, unmanagedPointer, false);
            Marshal.Copy(unmanagedPointer, data, 0, Size);
            Marshal.FreeHGlobal(unmanagedPointer);

            return data;
        }

        public static SystemSound FromBytes(byte[] data)
        {
            var sound = new SystemSound();

            var unmanagedPointer = Marshal.AllocHGlobal(Size);
            Marshal.Copy(new byte[Size], 0, unmanagedPointer, Size);
            Marshal.Copy(data, 0, unmanagedPointer, Math.Min(Size, data.Length));
            // Input byte values above 5 are kept as undefined SabotageSound values; nothing maps
            // them to a member.
            sound.thisSound = (ThisSound)Marshal.PtrToStructure(unmanagedPointer, typeof(ThisSound));
            Marshal.FreeHGlobal(unmanagedPointer);

            // Both an empty input and one longer than a byte raise the warning, though only the
            // first byte is ever used.
            if (data.Length != Size)
            {
                MessageBox.Show(
                    string.Format(Translations.MenuWindowDownloadSizeWarning, Translations.MenuTreeGeneral),
                    Translations.Warning, MessageBoxButton.OK, MessageBoxImage.Warning);
            }

            return sound;
        }

        public SabotageSound SabSound
        {
            get => thisSound.sabSound;
            set => thisSound.sabSound = value;
        }

    }
}
