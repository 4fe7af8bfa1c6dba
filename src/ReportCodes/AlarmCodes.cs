/*
 * Holds twelve three-character report codes, an event code and a restore code for each of six
 * alarm kinds, and converts them to and from a fixed 36-byte block. ToBytes writes each code into
 * its own 3-byte slot in declaration order, and FromBytes reads the slots back in the same order.
 * The slot layout in both methods and Size must therefore change together.
 */
using System;
using System.Text;
using AlarmConfiguration.Interfaces;

namespace AlarmConfiguration.ReportCodes
{
    public class AlarmCodes
    {
        /// <summary>
        /// Twelve codes of three bytes each; both ToBytes and FromBytes depend on this total.
        /// </summary>
        public static int Size { get; } = 3 * 12;

        public AlarmCodes()
        {
        }

        public string PanicCodeEvent { get; set; } = "120";

        public string PanicCodeRestore { get; set; } = "120";

        public string FireCodeEvent { get; set; } = "115";

        public string FireCodeRestore { get; set; } = "115";

        public string MedicalCodeEvent { get; set; } = "100";

        public string MedicalCodeRestore { get; set; } = "100";

        public string DuressCodeEvent { get; set; } = "121";

        public string DuressCodeRestore { get; set; } = "121";

        public string BoxTamperCodeEvent { get; set; } = "137";

        public string BoxTamperCodeRestore { get; set; } = "137";

        public string HoldupAlarmCodeEvent { get; set; } = "120";

        public string HoldupAlarmCodeRestore { get; set; } = "120";

        public byte[] ToBytes()
        {
            var data = new byte[Size];
            // Any byte that the helper does not write stays zero.
            Array.Clear(data, 0, Size);

            // Code i goes to offset i * 3 with a length of 3. For example, FireCodeRestore is slot
            // 3 and fills bytes 9 to 11, and HoldupAlarmCodeRestore, slot 11, ends at byte 35, the
            // last byte of Size.
            ByteHelpers.CopyStringOrTrancuate(PanicCodeEvent, data, 0 * 3, 3);
            ByteHelpers.CopyStringOrTrancuate(PanicCodeRestore, data, 1 * 3, 3);
            
            ByteHelpers.CopyStringOrTrancuate(FireCodeEvent, data, 2 * 3, 3);
            ByteHelpers.CopyStringOrTrancuate(FireCodeRestore, data, 3 * 3, 3);
            
            ByteHelpers.CopyStringOrTrancuate(MedicalCodeEvent, data, 4 * 3, 3);
            ByteHelpers.CopyStringOrTrancuate(MedicalCodeRestore, data, 5 * 3, 3);
            
            ByteHelpers.CopyStringOrTrancuate(DuressCodeEvent, data, 6 * 3, 3);
            ByteHelpers.CopyStringOrTrancuate(DuressCodeRestore, data, 7 * 3, 3);
            
            ByteHelpers.CopyStringOrTrancuate(BoxTamperCodeEvent, data, 8 * 3, 3);
            ByteHelpers.CopyStringOrTrancuate(BoxTamperCodeRestore, data, 9 * 3, 3);
            
            ByteHelpers.CopyStringOrTrancuate(HoldupAlarmCodeEvent, data, 10 * 3, 3);
            ByteHelpers.CopyStringOrTrancuate(HoldupAlarmCodeRestore, data, 11 * 3, 3);
            
            return data;
        }

        public static AlarmCodes FromBytes(byte[] data)
        {
            // Longer arrays are accepted and bytes past 36 are ignored. A null array fails here on
            // the Length access.
            if (data.Length < Size)
            {
                throw new ArgumentException(" alarm codes data too short");
            }

            // Each slot is decoded as exactly three UTF-8 bytes at the offsets ToBytes uses, so
            // zero bytes come back as '\0' characters rather than being trimmed.
            return new AlarmCodes()
            {
                PanicCodeEvent = Encoding.UTF8.GetString(data, 0 * 3, 3),
                PanicCodeRestore = Encoding.UTF8.GetString(data, 1 * 3, 3),
                FireCodeEvent = Encoding.UTF8.GetString(data, 2 * 3, 3),
                FireCodeRestore = Encoding.UTF8.GetString(data, 3 * 3, 3),
                MedicalCodeEvent = Encoding.UTF8.GetString(data, 4 * 3, 3),
                MedicalCodeRestore = Encoding.UTF8.GetString(data, 5 * 3, 3),
                DuressCodeEvent = Encoding.UTF8.GetString(data, 6 * 3, 3),
                DuressCodeRestore = Encoding.UTF8.GetString(data, 7 * 3, 3),
                BoxTamperCodeEvent = Encoding.UTF8.GetString(data, 8 * 3, 3),
                BoxTamperCodeRestore = Encoding.UTF8.GetString(data, 9 * 3, 3),
                HoldupAlarmCodeEvent = Encoding.UTF8.GetString(data, 10 * 3, 3),
                HoldupAlarmCodeRestore = Encoding.UTF8.GetString(data, 11 * 3, 3),
            };
        }
    }
}
