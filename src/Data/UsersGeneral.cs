/*
 * Holds the alarm panel's main user, installer and administrator codes plus the shared code
 * length, and converts them to and from a raw byte block. The values live in a private packed
 * class whose field order sets the byte layout. ToBytes and FromBytes marshal that class through
 * unmanaged memory. The string properties read and write its fixed-size byte arrays, so any string
 * set through them ends up in the next ToBytes output.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows;

namespace AlarmConfiguration.Data
{
    public class UsersGeneral
    {
        /// <summary>
        /// Marshals the private structure into a temporary unmanaged block of exactly Size bytes,
        /// then copies it into a managed array that FromBytes can read back.
        /// </summary>
        public byte[] ToBytes()
        {
            var managedBuffer = new byte[Size];
            Array.Clear(managedBuffer, 0, Size);
            var unmanagedBuffer = Marshal.AllocHGlobal(Size);
            Marshal.StructureToPtr(thisUsers, unmanagedBuffer, false);
            Marshal.Copy(unmanagedBuffer, managedBuffer, 0, Size);
            Marshal.FreeHGlobal(unmanagedBuffer);
            return managedBuffer;
        }

        /// <summary>
        /// Starts from a zeroed block so that short input leaves its tail as zeros, while input
        /// longer than Size is cut to Size bytes.
        /// </summary>
        public static UsersGeneral FromBytes(byte[] data)
        {
            var usersGeneral = new UsersGeneral();

            // allocate memory equal to the class size (for which we're converting data)
            var pointer = Marshal.AllocHGlobal(Size);

            // fill the allocated memory with zeros to avoid trash data in memory.
            Marshal.Copy(new byte[Size], 0, pointer, Size);

            // copy the data bytes to the allocated memory.
            Marshal.Copy(data, 0, pointer, Math.Min(Size, data.Length));

            // convert the filled allocated memory to the managed type.
            usersGeneral.thisUsers = Marshal.PtrToStructure<ThisUsers>(pointer);

            // deallocate/free the allocated memory
            Marshal.FreeHGlobal(pointer);

            // The check runs only after parsing, so a wrongly sized block still yields an object;
            // the user is only warned.
            if (data.Length != Size)
            {
                MessageBox.Show(string.Format(Resources.Translations.MenuWindowDownloadSizeWarning, Resources.Translations.MenuTreeUsersCodes), Resources.Translations.Warning, MessageBoxButton.OK, MessageBoxImage.Warning);
            }

            return usersGeneral;
        }

        /// <summary>
        /// Computed once from the marshalled layout: three code arrays of CONFIG_CODE_SIZE bytes
        /// each plus one byte for the length.
        /// </summary>
        public static int Size
        {
            get;
        } = Marshal.SizeOf(typeof(ThisUsers));

        /// <summary>
        /// Pack = 1 with sequential layout keeps the fields back to back with no padding, in
        /// declaration order: main, installer, administrator, length.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        private class ThisUsers
        {
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = Constants.CONFIG_CODE_SIZE)]
            public byte[] mainUserCode;

            [MarshalAs(UnmanagedType.ByValArray, SizeConst = Constants.CONFIG_CODE_SIZE)]
            public byte[] installerCode;

            [MarshalAs(UnmanagedType.ByValArray, SizeConst = Constants.CONFIG_CODE_SIZE)]
            public byte[] administratorCode;

            /// <summary>
            /// Stored as a single byte, so a byte read from data other than 4, 6 or 8 is kept as an
            /// unnamed enum value.
            /// </summary>
            [MarshalAs(UnmanagedType.I1)]
            public CodeLength length = UsersGeneral.CodeLength.Digits_4;

            public ThisUsers()
            {
                installerCode = new byte[Constants.CONFIG_CODE_SIZE];
                mainUserCode = new byte[Constants.CONFIG_CODE_SIZE];
                administratorCode = new byte[Constants.CONFIG_CODE_SIZE];

                var code = Encoding.UTF8.GetBytes("8888"); // Main code default.
                Array.Copy(code, mainUserCode, Math.Min(code.Length, mainUserCode.Length));

                code = Encoding.UTF8.GetBytes("4321"); // Installer code default.
                Array.Copy(code, installerCode, Math.Min(code.Length, installerCode.Length));

                code = Encoding.UTF8.GetBytes("5555"); // Administrator code default.
                Array.Copy(code, administratorCode, Math.Min(code.Length, administratorCode.Length));
            }
        }

        public enum CodeLength : byte
        {
            Digits_4 = 4,
            Digits_6 = 6,
            Digits_8 = 8
        }

        /// <summary>
        /// Any value outside the three named cases, such as an unnamed byte from FromBytes, falls
        /// back to 4.
        /// </summary>
        public static int GetCodeLength(CodeLength length)
        {
            switch (length)
            {
                case CodeLength.Digits_4:
                    return 4;

                case CodeLength.Digits_6:
                    return 6;

                case CodeLength.Digits_8:
                    return 8;
            }
            return 4;
        }

        public string MainUserCode
        {
            // Trimming NUL characters removes the zero padding, so a stored "1234" followed by
            // zeros reads back as "1234".
            get => Encoding.UTF8.GetString(thisUsers.mainUserCode).Trim((char)0);

            set
            {
                // Clearing first removes leftover bytes from a longer earlier code. The string is
                // cut to the array length in characters, and the byte copy is capped again because
                // UTF-8 characters can take more than one byte.
                var length = thisUsers.mainUserCode.Length;
                Array.Clear(thisUsers.mainUserCode, 0, length);
                var code = value.Substring(0, Math.Min(value.Length, length));
                var bytes = Encoding.UTF8.GetBytes(code);
                Array.Copy(bytes, thisUsers.mainUserCode, Math.Min(bytes.Length, length));
            }
        }

        public string InstallerCode
        {
            get => Encoding.UTF8.GetString(thisUsers.installerCode).Trim((char)0);

            set
            {
                var length = thisUsers.installerCode.Length;
                Array.Clear(thisUsers.installerCode, 0, length);
                var code = value.Substring(0, Math.Min(value.Length, length));
                var bytes = Encoding.UTF8.GetBytes(code);
                Array.Copy(bytes, thisUsers.installerCode, Math.Min(bytes.Length, length));
            }
        }

        public string AdministratorCode
        {
            get => Encoding.UTF8.GetString(thisUsers.administratorCode).Trim((char)0);
            set
            {
                var length = thisUsers.administratorCode.Length;
                Array.Clear(thisUsers.administratorCode, 0, length);
                var code = value.Substring(0, Math.Min(value.Length, length));
                var bytes = Encoding.UTF8.GetBytes(code);
                Array.Copy(bytes, thisUsers.administratorCode, Math.Min(bytes.Length, length));
            }
        }

        // 1 byte length
        public CodeLength Length
        {
            get => thisUsers.length;
            set => thisUsers.length = value;
        }

        /// <summary>
        /// Created with the default codes and 4-digit length, so a new instance serializes valid
        /// defaults before any setter runs.
        /// </summary>
        private ThisUsers thisUsers = new ThisUsers();
    }
}
