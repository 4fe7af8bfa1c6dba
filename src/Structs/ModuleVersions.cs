/*
 * Parses a version byte followed by one four-byte build timestamp per device, converting each
 * timestamp to local time.
 */
using System;

namespace AlarmConfiguration.Structs
{
    public class ModuleVersions
    {
        private static int Size { get; } = 69;
        
        public DateTime[] CompilationDates { get; } = new DateTime[Constants.MAX_DEVICES];
        public int Version { get; set; }
        
        public static ModuleVersions FromBytes(byte[] data)
        {
            var moduleVersions = new ModuleVersions();
            if (data.Length < 1) return null;
            moduleVersions.Version = data[0];
            // Version is already set, but data shorter than 69 bytes still yields null, so it is
            // discarded.
            if (data.Length < Size) return null;
            for (var i = 0; i < Constants.MAX_DEVICES; i++)
            {
                // Four bytes per device starting at offset 1. The value is unsigned, so it cannot
                // be negative: for example, 0 gives midnight 1970-01-01 UTC.
                var date = BitConverter.ToUInt32(data, 1 + i * 4);
                // Seconds since the UTC epoch, shown in local time with the offset of that date.
                moduleVersions.CompilationDates[i] = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc).AddSeconds(date).ToLocalTime();
            }
            return moduleVersions;
        }
    }
}
