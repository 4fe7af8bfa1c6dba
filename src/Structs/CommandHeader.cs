/*
 * Builds and parses a 12-byte command header. Bytes 0 and 1 hold the preamble, 2 and 3 the length,
 * 4 and 5 the CRC, 6 and 7 EncryptNum, 8 the address, 9 the sender address and 10 and 11 the
 * command. When the header is built, the CRC covers the header and any payload while the preamble
 * and CRC bytes are still zero, and only then are both written.
 */
using System;

namespace AlarmConfiguration.Structs
{
    public class CommandHeader
    {
        public static int Size { get; } = 12;
        
        public ushort Length { get; set; }
        private ushort Crc { get; set; }
        private ushort EncryptNum { get; set; }
        public byte[] Preamble { get; } = {0xFE, 0xFE};
        public byte Address { get; set; }
        public byte SenderAddress { get; set; }
    
        public Commands Command { get; set; }
        
        public static CommandHeader FromBytes(byte[] data)
        {
            if (data.Length < Size) return null;
            // Preamble has no setter, but the indexed initializer writes into this object's own
            // default array, so the received preamble bytes replace 0xFE 0xFE.
            return new CommandHeader
            {
                Preamble =
                {
                    [0] = data[0],
                    [1] = data[1]
                },
                Length = BitConverter.ToUInt16(data, 2),
                Crc = BitConverter.ToUInt16(data, 4),
                EncryptNum = BitConverter.ToUInt16(data, 6),
                Address = data[8],
                SenderAddress = data[9],
                Command = (Commands)BitConverter.ToUInt16(data, 10)
            };
        }
        
        /// <summary>
        /// The order matters: the CRC is computed while bytes 0, 1, 4 and 5 are still zero. To
        /// reproduce it, a reader must zero those four bytes first.
        /// </summary>
        public byte[] ToBytes()
        {
            var bytes = new byte[Size];
            
            Array.Clear(bytes, 0, Size);
            Array.Copy(BitConverter.GetBytes(Length), 0, bytes, 2, 2);
            Array.Copy(BitConverter.GetBytes(EncryptNum), 0, bytes, 6, 2);
            bytes[8] = Address;
            bytes[9] = SenderAddress;
            Array.Copy(BitConverter.GetBytes((ushort) Command), 0, bytes, 10, 2);
            
            Crc = Crc16_CCITT(bytes);
            bytes[0] = Preamble[0];
            bytes[1] = Preamble[1];
            Array.Copy(BitConverter.GetBytes(Crc), 0, bytes, 4, 2);

            return bytes;
        }
        
        /// <summary>
        /// Same as the header-only form, but the payload follows byte 12 and is covered by the CRC.
        /// Length is written as set by the caller, not derived from the payload size.
        /// </summary>
        public byte[] ToBytes(byte[] dataToSend)
        {
            var bytes = new byte[Size + dataToSend.Length];
            
            Array.Clear(bytes, 0, Size);
            Array.Copy(BitConverter.GetBytes(Length), 0, bytes, 2, 2);
            Array.Copy(BitConverter.GetBytes(EncryptNum), 0, bytes, 6, 2);
            bytes[8] = Address;
            bytes[9] = SenderAddress;
            Array.Copy(BitConverter.GetBytes((ushort) Command), 0, bytes, 10, 2);
            Array.Copy(dataToSend, 0, bytes, Size, dataToSend.Length);

            Crc = Crc16_CCITT(bytes);
            bytes[0] = Preamble[0];
            bytes[1] = Preamble[1];
            Array.Copy(BitConverter.GetBytes(Crc), 0, bytes, 4, 2);
            return bytes;
        }
        
        /// <summary>
        /// Table-driven, MSB-first CRC-16 with polynomial 0x1021, starting value 0xFFFF and no
        /// final XOR. The 256-entry table is rebuilt on every call.
        /// </summary>
        private ushort Crc16_CCITT(byte[] bytes)
        {
            var Crc16Tab = new ushort[256];
            ushort crc = 0xFFFF;
        
            for (var i = 0; i < Crc16Tab.Length; i++)
            {
                ushort crc16 = 0;
                // Entry i is the CRC of the single byte i, starting from a zero register.
                var c = (ushort)(i << 8);
                for (var j = 0; j < 8; j++)
                {
                    if (((crc16 ^ c) & 0x8000) != 0)
                    {
                        crc16 = (ushort)((crc16 << 1) ^ 0x1021);
                    }
                    else
                    {
                        crc16 = (ushort)(crc16 << 1);
                    }
                    c = (ushort)(c << 1);
                }
                Crc16Tab[i] = crc16;
            }
        
            foreach (var t in bytes)
            {
                // Each byte is XORed with the top byte of the running CRC to pick a table entry.
                // The register then shifts left eight bits, and the ushort cast drops the bits
                // shifted out.
                crc = (ushort)((crc << 8) ^ Crc16Tab[(crc >> 8) ^ (0xFF & t)]);
            }
            return crc;
        }
    }
}
