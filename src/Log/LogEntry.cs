/*
 * Turns one fixed-size binary monitoring log record into an object a data grid can show. FromBytes
 * copies the first Size bytes of a buffer into unmanaged memory and marshals them into the packed
 * nested layout, which then serves as the entry's backing store. The public properties read and
 * write that layout's fields, converting seconds since 1970 to DateTime and zero-terminated UTF-8
 * byte arrays to strings. CodeName is a cached description of Code, filled by FromBytes and by the
 * Code setter, so it matches Code only when Code is changed through them.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.Text;
using AlarmConfiguration.Annotations;

namespace AlarmConfiguration.Log
{
    public class LogEntry : INotifyPropertyChanged
    {
        /// <summary>
        /// Field order and the MarshalAs widths define the binary layout, and Pack = 1 places the
        /// fields back to back with no padding, so Size and every field offset depend on keeping
        /// both unchanged.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        private class ThisLog
        {
            [MarshalAs(UnmanagedType.I8)]
            public long dateTime;
            [MarshalAs(UnmanagedType.U1)]
            public byte partitionNum;
            [MarshalAs(UnmanagedType.U2)]
            public MonitoringReportCode code;
            [MarshalAs(UnmanagedType.U4)]
            public int zoneUser;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 20)]
            public byte[] partitionName;
            [MarshalAs(UnmanagedType.U4)]
            public int reserved1;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 20)]
            public byte[] zoneUserName;
            [MarshalAs(UnmanagedType.U4)]
            public int reserved2;
            [MarshalAs(UnmanagedType.U1)]
            public byte sync_status;

            public ThisLog()
            {
                partitionName = new byte[20];
                zoneUserName = new byte[20];
            }
        }

        /// <summary>
        /// Computed once from the marshalled layout; FromBytes uses it both as the minimum input
        /// length and as the number of bytes copied, so any bytes past Size in a buffer are
        /// ignored.
        /// </summary>
        public static int Size { get; } = Marshal.SizeOf(typeof(ThisLog));

        public int Num { get; set; }
        public string CodeName { get; set; }

        /// <summary>
        /// num is stored as the entry's position and is not read from data.
        /// </summary>
        static public LogEntry FromBytes(int num, byte[] data)
        {
            if (data.Length < Size)
            {
                throw new ArgumentException("Monitoring data too short");
            }

            LogEntry parsed = new LogEntry();
            parsed.Num = num;
            IntPtr dataPtr = Marshal.AllocHGlobal(Size);
            Marshal.Copy(data, 0, dataPtr, Size);
            // Marshalling builds a new ThisLog that replaces the empty one from the field
            // initializer, and because it bypasses the Code setter, CodeName has to be set
            // explicitly below.
            parsed.thisLog = Marshal.PtrToStructure<ThisLog>(dataPtr);
            Marshal.FreeHGlobal(dataPtr);

            parsed.CodeName = AlarmConfiguration.Converter.EnumDescription.GetDescription(parsed.Code);

            return parsed;
        }

        public static int GetFirstOccurance(byte byteToFind, byte[] byteArray)
        {
            return Array.IndexOf(byteArray, byteToFind);
        }

        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Starts with zeroed fields and 20-byte name arrays, so an entry made with new reads as
        /// 1970-01-01, code value 0 and empty names.
        /// </summary>
        private ThisLog thisLog = new ThisLog();

        [NotifyPropertyChangedInvocator]
        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        public DateTime DateTime
        {
            get
            {
                DateTime startTime1970 = new DateTime(1970, 1, 1);
                // Seconds are counted from midnight 1970-01-01 with an unspecified Kind; for
                // example, 86400 gives 1970-01-02 00:00:00.
                return startTime1970.AddSeconds(thisLog.dateTime);
            }
            set
            {
                // The inverse of the getter: seconds since 1970, whatever the value's Kind.
                thisLog.dateTime = (long)(value - new DateTime(1970, 1, 1)).TotalSeconds;
            }
        }
        public byte PartitionNum
        {
            get
            {
                return thisLog.partitionNum;
            }
            set
            {
                thisLog.partitionNum = value;
            }
        }
        public int ZoneUser
        {
            get
            {
                return thisLog.zoneUser;
            }
            set
            {
                thisLog.zoneUser = value;
            }
        }
        public MonitoringReportCode Code
        {
            get
            {
                return thisLog.code;
            }
            set
            {
                thisLog.code = value;
                CodeName = AlarmConfiguration.Converter.EnumDescription.GetDescription(Code);
            }
        }
        public string PartitionName
        {
            get
            {
                // Decodes only the bytes before the first zero; a name that fills all 20 bytes has
                // no terminator and is read whole.
                return Encoding.UTF8.GetString(thisLog.partitionName.TakeWhile(b => b != 0).ToArray());
            }
            set
            {
                // Clearing first zero-fills the tail, which is what ends the string for the
                // getter: "Hall" leaves 4 bytes followed by 16 zeros. The text is cut to 20
                // characters and the encoded bytes to 20, so text whose UTF-8 form is longer keeps
                // only its first 20 bytes.
                int size = thisLog.partitionName.Length;
                Array.Clear(thisLog.partitionName, 0, size);
                string truncated = value.Substring(0, Math.Min(value.Length, size));
                byte[] bytes = Encoding.UTF8.GetBytes(truncated);
                Array.Copy(bytes, thisLog.partitionName, Math.Min(bytes.Length, size));
            }
        }
        public string ZoneUserName
        {
            get
            {
                return Encoding.UTF8.GetString(thisLog.zoneUserName.TakeWhile(b => b != 0).ToArray());
            }
            set
            {
                // Same rule as PartitionName: at most 20 bytes are stored and the rest stays zero.
                int size = thisLog.zoneUserName.Length;
                Array.Clear(thisLog.zoneUserName, 0, size);
                string truncated = value.Substring(0, Math.Min(value.Length, size));
                byte[] bytes = Encoding.UTF8.GetBytes(truncated);
                Array.Copy(bytes, thisLog.zoneUserName, Math.Min(bytes.Length, size));
            }
        }
    }
}
