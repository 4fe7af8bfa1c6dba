/*
 * Converts monitoring settings to a 7-byte record and back: a 4-byte format version in the
 * machine's byte order, then the IP flag, GPRS flag and retry count at one byte each.
 */
using AlarmConfiguration.Exceptions;
using System;

namespace AlarmConfiguration.ReportCodes
{
    public class MonitoringOptions
    {
        public static int Version { get; } = 1;

        /// <summary>
        /// Payload length only; the 4-byte version header comes on top, giving 7 bytes in all.
        /// </summary>
        public static int Size { get; } = 3;

        public bool IpCommunicationEnabled { get; set; }

        public bool GPRSCommunicationEnabled { get; set; }

        public byte CommunicationTries { get; set; }

        public byte[] ToBytes()
        {
            byte[] data = new byte[Size + 4];
            Array.Clear(data, 0, Size + 4);
            Array.Copy(BitConverter.GetBytes(Version), 0, data, 0, 4);
            data[4] = IpCommunicationEnabled ? (byte)1 : (byte)0;
            data[5] = GPRSCommunicationEnabled ? (byte)1 : (byte)0;
            data[6] = CommunicationTries;
            return data;
        }

        public static MonitoringOptions FromBytes(byte[] data)
        {
            // Longer input is accepted, and bytes past index 6 are ignored.
            if(data.Length < Size + 4)
            {
                throw new ArgumentException("Data too short");
            }
            if(BitConverter.ToUInt32(data, 0) != Version)
            {
                throw new IncompatibleVersionException();
            }
            // Any nonzero flag byte reads as true, not only the 1 that ToBytes writes.
            return new MonitoringOptions
            {
                IpCommunicationEnabled = data[4] != 0,
                GPRSCommunicationEnabled = data[5] != 0,
                CommunicationTries = data[6]
            };
        }
    }
}
