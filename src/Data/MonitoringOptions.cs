/*
 * Stores the monitoring connection interval as a two-byte record, hour then minute, defaulting to
 * 23:59, and converts it to and from device bytes. ToBytes and FromBytes marshal it like the
 * communication settings: short input is zero-filled, long input is cut, and a length other than
 * Size, 2 bytes here, shows a warning.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Windows;
using AlarmConfiguration.Annotations;
using AlarmConfiguration.Resources;

namespace AlarmConfiguration.Data;

using System;

// ReSharper disable IdentifierTypo

// ReSharper disable once InconsistentNaming
public class MonitoringOptions : INotifyPropertyChanged
{
    public byte[] ToBytes()
    {
        var data = new byte[Size];
        Array.Clear(data, 0, Size);
        var mem = Marshal.AllocHGlobal(Size);
        Marshal.StructureToPtr(thisOptions, mem, false);
        Marshal.Copy(mem, data, 0, Size);
        Marshal.FreeHGlobal(mem);
        return data;
    }

    public DateTime MonitoringConnectionEvery
    {
        // Keeps only hour and minute; the date, seconds and milliseconds of the assigned value are
        // dropped.
        set
        {
            thisOptions.hour = (byte) value.Hour;
            thisOptions.minute = (byte) value.Minute;
        }
        get
        {
            // Adds the stored time to DateTime.MinValue, so bytes 7 and 30 read back as 07:30; an
            // hour byte above 23 rolls into later days instead of failing.
            var zeroTime = DateTime.MinValue;
            return
                zeroTime.Add(new TimeSpan(thisOptions.hour, thisOptions.minute, 0));
        }
    }


    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    class ThisOptions
    {
        [MarshalAs(UnmanagedType.I1)] public byte hour;
        [MarshalAs(UnmanagedType.I1)] public byte minute;

        /// <summary>
        /// Builds 23:59 through a DateTime and copies its parts, giving hour 23 and minute 59.
        /// </summary>
        public ThisOptions()
        {
            var d = DateTime.MinValue.Add(new TimeSpan(23, 59, 0));
            hour = (byte) d.Hour;
            minute = (byte) d.Minute;
        }
    }

    private ThisOptions thisOptions = new();

    public static MonitoringOptions FromBytes(byte[] data)
    {
        var options = new MonitoringOptions();
        var mem = Marshal.AllocHGlobal(Size);
        Marshal.Copy(new byte[Size], 0, mem, Size);
        Marshal.Copy(data, 0, mem, Math.Min(Size, data.Length));
        options.thisOptions = Marshal.PtrToStructure<ThisOptions>(mem);
        Marshal.FreeHGlobal(mem);

        if (data.Length != Size)
            MessageBox.Show(String.Format(Translations.MenuWindowDownloadSizeWarning, Translations.MenuTreeCommunicationOptions),
                Translations.Warning,
                MessageBoxButton.OK, MessageBoxImage.Warning);


        return options;
    }

    public event PropertyChangedEventHandler PropertyChanged;


    [NotifyPropertyChangedInvocator]
    protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
    {
        PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
    }

    public static int Size { get; } = Marshal.SizeOf(typeof(ThisOptions));
}
