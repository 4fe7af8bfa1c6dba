/*
 * Shared holder for the zone report codes a page binds to. The constructor loads nothing, so
 * ZonesCodes stays null until Load takes the current system's list and raises Loaded for bound
 * views.
 */
using System;
using System.Collections.Generic;
using AlarmConfiguration.ReportCodes;

namespace AlarmConfiguration.ReportCodesPages
{
    public class ZonesCodesModel
    {
        private static ZonesCodesModel _instance;

        public static ZonesCodesModel Instance
        {
            get
            {
                if (_instance == null) _instance = new ZonesCodesModel();
                return _instance;
            }
        }

        public IList<ZonesCodes> ZonesCodes { get; set; }

        private ZonesCodesModel()
        {
        }

        public event EventHandler Loaded;

        public void Load()
        {
            ZonesCodes = SystemLoaded.System.Instance.ZonesCodes;
            Loaded?.Invoke(this, EventArgs.Empty);
        }
    }
}
