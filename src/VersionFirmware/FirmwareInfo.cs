/*
 * Maps one entry of the firmware version JSON: four numeric version parts, a release date, a
 * download link, and texts keyed by culture name.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace AlarmConfiguration.VersionFirmware
{
    public class FirmwareInfo
    {
        [JsonProperty("version")]
        public int Version { get; set; }

        [JsonProperty("sub_version")]
        public int SubVersion { get; set; }

        [JsonProperty("day")]
        public int Day { get; set; }

        [JsonProperty("seconds")]
        public int Seconds { get; set; }

        [JsonProperty("release_date")]
        public string ReleaseDate { get; set; }

        [JsonProperty("download_link")]
        public string DownloadLink { get; set; }

        [JsonProperty("priority")]
        public Dictionary<string, string> Priority { get; set; }

        [JsonProperty("message_info")]
        public Dictionary<string, string> MessageInfo { get; set; }

        /// <summary>
        /// The outer key is a culture name, matched against the current UI culture's name; the
        /// inner values are the change lines for that culture.
        /// </summary>
        [JsonProperty("changelog2")]
        public Dictionary<string, Dictionary<string, string>> Changelog2 { get; set; }

        string language = "en-GB" + Properties.Settings.Default.Language;

        public FirmwareInfo()
        {
            this.Version = 0;
            this.SubVersion = 0;
            this.Day = 0;
            this.Seconds = 0;
            this.ReleaseDate = "2020-01-01";
            this.DownloadLink = "";
            this.Priority = new Dictionary<string, string>();
            this.MessageInfo = new Dictionary<string, string>();
            this.Changelog2 = new Dictionary<string, Dictionary<string, string>>();
        }

    }
}
