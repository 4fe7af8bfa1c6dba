/*
 * Holds GSM and cloud connection settings as objects wrapping fixed-layout byte records that go to
 * and from a device as raw bytes. Each class keeps its data in a private Pack=1 sequential record
 * of fixed-size byte arrays and scalars, which its properties read and write directly; strings are
 * stored as UTF-8, cut to the array length and zero-padded. ToBytes marshals the record through a
 * temporary unmanaged block into exactly Size bytes, and FromBytes reverses this while tolerating
 * input of the wrong length.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Windows;
using AlarmConfiguration.Annotations;
using AlarmConfiguration.Resources;

namespace AlarmConfiguration.Data;

using System;

public class CommunicationGSM : INotifyPropertyChanged
{
    /// <summary>
    /// Writes the record into a fresh unmanaged block, copies Size bytes back and frees the block;
    /// field order in ThisGsm is the byte order of the output.
    /// </summary>
    public byte[] ToBytes()
    {
        var data = new byte[Size];
        Array.Clear(data, 0, Size);
        var mem = Marshal.AllocHGlobal(Size);
        Marshal.StructureToPtr(thisGsm, mem, false);
        Marshal.Copy(mem, data, 0, Size);
        Marshal.FreeHGlobal(mem);
        return data;
    }

    public string GPRS_APN
    {
        // Zero bytes are trimmed from both ends, removing the setter's padding; a value that fills
        // the array has no terminator and decodes in full.
        get => System.Text.Encoding.UTF8.GetString(thisGsm.gprsApn).Trim('\0');
        set
        {
            var size = thisGsm.gprsApn.Length;
            // Clearing first keeps a shorter new value from leaving old bytes behind.
            Array.Clear(thisGsm.gprsApn, 0, size);

            // Truncation happens twice, to size characters here and to size bytes at the copy,
            // since non-ASCII characters take several UTF-8 bytes; with a size of 4, "internet"
            // would be stored as "inte".
            var valueStr = value.Substring(0, Math.Min(value.Length, size));

            var bytes = System.Text.Encoding.UTF8.GetBytes(valueStr);
            Array.Copy(bytes, thisGsm.gprsApn, Math.Min(bytes.Length, size));
            OnPropertyChanged();
        }
    }

    public string APNUser
    {
        get => System.Text.Encoding.UTF8.GetString(thisGsm.apnUser).Trim('\0');
        set
        {
            var size = thisGsm.apnUser.Length;
            Array.Clear(thisGsm.apnUser, 0, size);

            var valueStr = value.Substring(0, Math.Min(value.Length, size));

            var bytes = System.Text.Encoding.UTF8.GetBytes(valueStr);
            Array.Copy(bytes, thisGsm.apnUser, Math.Min(bytes.Length, size));
            OnPropertyChanged();
        }
    }

    public string APNPassword
    {
        get => System.Text.Encoding.UTF8.GetString(thisGsm.apnPassword).Trim('\0');
        set
        {
            var size = thisGsm.apnPassword.Length;
            Array.Clear(thisGsm.apnPassword, 0, size);
            var valueStr = value.Substring(0, Math.Min(value.Length, size));

            var bytes = System.Text.Encoding.UTF8.GetBytes(valueStr);
            Array.Copy(bytes, thisGsm.apnPassword, Math.Min(bytes.Length, size));
            OnPropertyChanged();
        }
    }

    public string SIM_PinCode
    {
        get => System.Text.Encoding.UTF8.GetString(thisGsm.simPinCode).Trim('\0');
        set
        {
            var size = thisGsm.simPinCode.Length;
            Array.Clear(thisGsm.simPinCode, 0, size);
            var valueStr = value.Substring(0, Math.Min(value.Length, size));

            var bytes = System.Text.Encoding.UTF8.GetBytes(valueStr);
            Array.Copy(bytes, thisGsm.simPinCode, Math.Min(bytes.Length, size));
            OnPropertyChanged();
        }
    }


    /// <summary>
    /// With Pack=1 there is no padding, so the record is the four arrays back to back and Size is
    /// the sum of their SizeConst values; the setters write into the arrays in place so their
    /// lengths keep matching SizeConst.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    class ThisGsm
    {
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = Constants.CONFIG_GSM_APN_SIZE)]
        public byte[] gprsApn;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = Constants.CONFIG_GSM_APN_USER_SIZE)]
        public byte[] apnUser;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = Constants.CONFIG_GSM_APN_PASSWORD_SIZE)]
        public byte[] apnPassword;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = Constants.CONFIG_GSM_PIN_SIZE)]
        public byte[] simPinCode;

        public ThisGsm()
        {
            gprsApn = new byte[Constants.CONFIG_GSM_APN_SIZE];
            apnUser = new byte[Constants.CONFIG_GSM_APN_USER_SIZE];
            apnPassword = new byte[Constants.CONFIG_GSM_APN_PASSWORD_SIZE];
            simPinCode = new byte[Constants.CONFIG_GSM_PIN_SIZE];

            // "internet" fills the APN, user and password arrays, truncated if an array is
            // shorter; simPinCode stays all zero bytes.
            var bytes = System.Text.Encoding.UTF8.GetBytes("internet");
            Array.Copy(bytes, gprsApn, Math.Min(bytes.Length, gprsApn.Length));
            Array.Copy(bytes, apnPassword, Math.Min(bytes.Length, apnPassword.Length));
            Array.Copy(bytes, apnUser, Math.Min(bytes.Length, apnUser.Length));
        }
    }

    private ThisGsm thisGsm = new ThisGsm();

    public static CommunicationGSM FromBytes(byte[] data)
    {
        var gsm = new CommunicationGSM();
        var mem = Marshal.AllocHGlobal(Size);
        // Zero-filling the whole block first means short input leaves the remaining fields zero,
        // e.g. with Size 10 and 6 input bytes the last 4 read as zero; longer input is cut to
        // Size.
        Marshal.Copy(new byte[Size], 0, mem, Size);
        Marshal.Copy(data, 0, mem, Math.Min(Size, data.Length));
        gsm.thisGsm = Marshal.PtrToStructure<ThisGsm>(mem);
        Marshal.FreeHGlobal(mem);

        // A length mismatch still returns the parsed settings; it only shows a modal warning
        // naming the GSM section, which waits until dismissed.
        if (data.Length != Size)
            MessageBox.Show(String.Format(Translations.MenuWindowDownloadSizeWarning, Translations.MenuTreeGSM),
                Translations.Warning,
                MessageBoxButton.OK, MessageBoxImage.Warning);

        return gsm;
    }

    public event PropertyChangedEventHandler PropertyChanged;

    [NotifyPropertyChangedInvocator]
    protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
    {
        PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
    }

    public static int Size { get; } = Marshal.SizeOf(typeof(ThisGsm));
}

public class CommunicationCloud
{
    public byte[] ToBytes()
    {
        var data = new byte[Size];
        Array.Clear(data, 0, Size);
        var mem = Marshal.AllocHGlobal(Size);
        Marshal.StructureToPtr(thisCloud, mem, false);
        Marshal.Copy(mem, data, 0, Size);
        Marshal.FreeHGlobal(mem);
        return data;
    }

    /// <summary>
    /// The byte values are what the record stores, so renumbering a member changes how existing
    /// bytes are read.
    /// </summary>
    public enum ConnectionType : byte
    {
        OnlyTcpIp = 0,
        OnlyGprs = 1,
        TcpIp_Gprs = 2,
        Gprs_TcpIp = 3
    }

    /// <summary>
    /// Layout: one connection byte, CONFIG_CLOUD_ADDRESS_SIZE address bytes, then the port as two
    /// bytes in the machine's native byte order, so Size is the address size plus 3.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    class ThisCloud
    {
        [MarshalAs(UnmanagedType.I1)] public ConnectionType connection = ConnectionType.OnlyTcpIp;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = Constants.CONFIG_CLOUD_ADDRESS_SIZE)]
        public byte[] cloudAddress;

        /// <summary>
        /// 8883 is 0x22B3, written as bytes 0xB3, 0x22 on a little-endian machine.
        /// </summary>
        [MarshalAs(UnmanagedType.U2)] public ushort port = 8883;

        public ThisCloud()
        {
            cloudAddress = new byte[Constants.CONFIG_CLOUD_ADDRESS_SIZE];
            Array.Clear(cloudAddress, 0, cloudAddress.Length);
            var bytes = System.Text.Encoding.UTF8.GetBytes("cloud.example");
            Array.Copy(bytes, cloudAddress, Math.Min(bytes.Length, cloudAddress.Length));
        }
    }

    private ThisCloud thisCloud = new ThisCloud();
    public static int Size { get; } = Marshal.SizeOf(typeof(ThisCloud));

    public ConnectionType Connection
    {
        set
        {
            if (value == thisCloud.connection)
                return;

            thisCloud.connection = value;
        }
        get => thisCloud.connection;
    }

    /// <summary>
    /// Same UTF-8 rules as the GSM strings: cleared, cut to the array length in characters and then
    /// bytes, read back with zero bytes trimmed.
    /// </summary>
    public string CloudAddress
    {
        set
        {
            Array.Clear(thisCloud.cloudAddress, 0, thisCloud.cloudAddress.Length);

            var valueStr = value.Substring(0, Math.Min(value.Length, thisCloud.cloudAddress.Length));

            var bytes = System.Text.Encoding.UTF8.GetBytes(valueStr);
            Array.Copy(bytes, thisCloud.cloudAddress, Math.Min(bytes.Length, thisCloud.cloudAddress.Length));
        }
        get => System.Text.Encoding.UTF8.GetString(thisCloud.cloudAddress).Trim('\0');
    }

    public ushort Port
    {
        set
        {
            if (value == thisCloud.port)
                return;

            thisCloud.port = value;
        }
        get => thisCloud.port;
    }

    /// <summary>
    /// Same recovery as CommunicationGSM.FromBytes, with the warning naming the cloud section.
    /// </summary>
    public static CommunicationCloud FromBytes(byte[] data)
    {
        var cloud = new CommunicationCloud();
        var mem = Marshal.AllocHGlobal(Size);
        Marshal.Copy(new byte[Size], 0, mem, Size);
        Marshal.Copy(data, 0, mem, Math.Min(Size, data.Length));
        cloud.thisCloud = Marshal.PtrToStructure<ThisCloud>(mem);
        Marshal.FreeHGlobal(mem);
        if (data.Length != Size)
            MessageBox.Show(String.Format(Translations.MenuWindowDownloadSizeWarning, Translations.MenuTreeCloud),
                Translations.Warning,
                MessageBoxButton.OK, MessageBoxImage.Warning);

        return cloud;
    }
}
