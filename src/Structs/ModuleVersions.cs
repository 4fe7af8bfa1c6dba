using System;

namespace AlarmConfiguration.Structs
{
    /// <summary>
    /// One version byte followed by 17 module build dates. Each date is a 32-bit count of seconds
    /// since 1970-01-01, so 1 + 17 × 4 = 69 bytes.
    /// </summary>
    public class ModuleVersions
    {
        private static int Size { get; } = 69;
        
        public DateTime[] CompilationDates { get; } = new DateTime[17];
        public int Version { get; set; }
        
        public static ModuleVersions FromBytes(byte[] data)
        {
            var moduleVersions = new ModuleVersions();
            if (data.Length < 1) return null;
            moduleVersions.Version = data[0];
            if (data.Length < Size) return null;
            for (var i = 0; i < 17; i++)
            {
                var date = BitConverter.ToUInt32(data, 1 + i * 4);
                // The epoch is treated as UTC and shifted to local time. For example, 86400 gives
                // one day after that local epoch.
                moduleVersions.CompilationDates[i] = new DateTime(1970, 1, 1).ToLocalTime().AddSeconds(date);
            }
            return moduleVersions;
        }
    }
}
