/*
 * A two-byte message pairing an output number with its state, read from and written to bytes in
 * the same order.
 */
namespace AlarmConfiguration.Structs
{
    public class OutputStateChanged
    {
        public static int Size { get; } = 2;

        public enum OutputState
        {
            Unknown = 0x00,
            Off = 0x01,
            On = 0x02,
            Fire = 0x03,
            Gas = 0x04,
            CO = 0x05
        };

        public byte Num { get; set; }
        public OutputState State { get; set; }
        
        public static OutputStateChanged FromBytes(byte[] data)
        {
            // Returns null for input shorter than two bytes; any bytes past the second are
            // ignored.
            if (data.Length < Size) return null;
            return new OutputStateChanged
            {
                Num = data[0],
                State = (OutputState)data[1]
            };
        }
        
        public byte[] ToBytes()
        {
            var bytes = new byte[Size];
            bytes[0] = Num;
            // The enum is int-based, so a state outside 0 to 255 would lose its upper bits here. A
            // byte outside 0 to 5 read by FromBytes becomes an unnamed enum value rather than an
            // error.
            bytes[1] = (byte)State;
            
            return bytes;
        }
    }
}
