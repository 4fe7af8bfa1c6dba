/*
 * A five-byte message carrying a one-byte number followed by a four-byte value, both in
 * BitConverter's machine byte order.
 */
using System;

namespace AlarmConfiguration.Structs
{
    public class AnalogValueChanged
    {
        public static int Size { get; } = 5;

        public byte Num { get; set; }
        public int Value { get; set; }
        
        public static AnalogValueChanged FromBytes(byte[] data)
        {
            // Returns null for input shorter than five bytes; any bytes past the fifth are
            // ignored.
            if (data.Length < Size) return null;
            return new AnalogValueChanged
            {
                Num = data[0],
                Value = BitConverter.ToInt32(data, 1)
            };
        }
        
        public byte[] ToBytes()
        {
            var bytes = new byte[Size];
            // Only the first byte of the widened short is copied, which on a little-endian machine
            // is Num itself.
            Array.Copy(BitConverter.GetBytes((short)Num), 0, bytes, 0, 1);
            Array.Copy(BitConverter.GetBytes(Value), 0, bytes, 1, 4);

            return bytes;
        }
    }
}
