/*
 * Adapts a FirmwareInfo for display, joining its four version parts into one string and picking
 * the priority and change lines for the current UI culture.
 */
using System.Collections.Generic;
using System.Globalization;

namespace AlarmConfiguration.VersionFirmware
{
    public class FirmwareViewModel
    {
        public FirmwareInfo FirmwareInfo { get; set; }

        public string FullVersion
        {
            get
            {
                // For parts 3, 13, 8000 and 120 this yields "3.13.8000.120".
                return $"{this.FirmwareInfo.Version}.{this.FirmwareInfo.SubVersion}.{this.FirmwareInfo.Day}.{this.FirmwareInfo.Seconds}";
            }
        }

        public string ReleaseDate
        {
            get { return this.FirmwareInfo.ReleaseDate; }
        }

        public string Link
        {
            get { return this.FirmwareInfo.DownloadLink; }
        }

        public string Priority
        {
            get
            {
                // Indexes by the current UI culture name, so a culture missing from the dictionary
                // throws KeyNotFoundException; Changelog behaves the same way.
                return this.FirmwareInfo.Priority[CultureInfo.CurrentUICulture.Name];
            }
        }

        public List<string> Changelog
        {
            get
            {
                return ConvertDictionaryValuesToList(this.FirmwareInfo.Changelog2[CultureInfo.CurrentUICulture.Name]);
            }
        }

        public FirmwareViewModel(FirmwareInfo firmwareInfo)
        {
            this.FirmwareInfo = firmwareInfo;
        }

        public List<string> ConvertDictionaryValuesToList(Dictionary<string, string> dictionary)
        {
            // A null inner dictionary becomes an empty list instead of reaching the List
            // constructor.
            if (dictionary == null)
            {
                return new List<string>();
            }

            return new List<string>(dictionary.Values);
        }
    }
}
