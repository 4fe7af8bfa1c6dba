/*
 * Top-level shape of the version JSON, whose firmware_versions array becomes a list of
 * FirmwareInfo.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace AlarmConfiguration.VersionFirmware
{
    public class RootObject
    {
        [JsonProperty("firmware_versions")]
        public List<FirmwareInfo> FirmwareVersions { get; set; }
    }
}
