/*
 * Builds the fixed tree of settings entries shown in the main window and turns a chosen entry into
 * the page to display. The single instance fills the top entries once in its constructor, using
 * Item to nest the sub-entries. TreeViewAddUpdateMenu can later append the Update group.
 * SelectedItemChanged resolves an entry's id through CreatePage and caches the result by id. The
 * cache belongs to the current Application main window and is discarded when that window changes.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using AlarmConfiguration.Resources;

namespace AlarmConfiguration
{
    /// <summary>
    /// One entry of the settings tree: its label, the page id of Constants and its sub-entries.
    /// </summary>
    public class MenuItem
    {
        public string Title { get; set; }
        public int Id { get; set; }
        /// <summary>
        /// Defaults to an empty list, so an entry built without sub-entries has no null Items; the
        /// Item helper replaces it with the list of its arguments.
        /// </summary>
        public IList<MenuItem> Items { get; set; } = new List<MenuItem>();
    }

    /// <summary>
    /// The settings tree of MainWindow and the pages behind its entries.
    /// </summary>
    public class TreeViewMenuSource
    {
        /// <summary>
        /// Set on the first read of Instance and never reset, so the tree and the page cache are
        /// shared by every caller.
        /// </summary>
        private static TreeViewMenuSource _instance;

        public static TreeViewMenuSource Instance
        {
            get
            {
                // Only the first read constructs the tree; every later read returns that same
                // object, so the entries are added once.
                if (_instance == null)
                {
                    _instance = new TreeViewMenuSource();
                }
                return _instance;
            }
        }

        /// <summary>
        /// The top entries; the Update entry joins them only through TreeViewAddUpdateMenu.
        /// </summary>
        public ObservableCollection<MenuItem> Items { get; } = new ObservableCollection<MenuItem>();

        /// <summary>
        /// Each page is made once per main window, so pages that follow the links (the log) keep
        /// their state while other entries are shown. Switching the system opens a new main window
        /// and with it new pages.
        /// </summary>
        private Dictionary<int, Page> _pages;
        /// <summary>
        /// The main window the current _pages were built for; SelectedItemChanged compares it by
        /// reference with Application.Current.MainWindow.
        /// </summary>
        private Window _pagesWindow;

        /// <summary>
        /// Private, so Instance is the only way in; the order of the Add calls below is the order
        /// of the top entries.
        /// </summary>
        private TreeViewMenuSource()
        {
            // The System group has its own page (SettingsId has a case in CreatePage), unlike
            // group ids that fall to the default case.
            Items.Add(Item(Translations.MenuTreeSystem, Constants.SettingsId,
                Item(Translations.MenuTreeGeneral, Constants.GeneralSettingsId)));
            Items.Add(Item(Translations.MenuTreeZones, Constants.LinesId));
            Items.Add(Item(Translations.MenuTreePartitions, Constants.PartitionsId));
            Items.Add(Item(Translations.MenuTreeOutputs, Constants.OutputsId));
            Items.Add(Item(Translations.MenuTreeKeypads, Constants.KeypadMenuId,
                Item(Translations.MenuTreeKeypadMainSettings, Constants.KeyPadsId),
                Item(Translations.MenuTreeKeypadPreferences, Constants.KeypadOptionsId)));
            Items.Add(Item(Translations.MenuTreeExpanders, Constants.ExpandersMenuId));
            Items.Add(Item(Translations.MenuTreeCommunication, Constants.CommunicationId,
                Item(Translations.MenuTreeGSM, Constants.CommunicationIdGsm),
                Item(Translations.MenuTreeTCPIP, Constants.CommunicationIdTcp),
                Item(Translations.MenuTreeCloud, Constants.CommunicationIdCloud),
                Item(Translations.MenuTreeMonitoring, Constants.CommunicationIdMonitoring)));
            Items.Add(Item(Translations.MenuTreeSMSNotifications, Constants.SmsNotificationId));
            Items.Add(Item(Translations.MenuTreeUsers, Constants.UsersId,
                Item(Translations.MenuTreeUsersSubmenu, Constants.UsersIdUsers),
                Item(Translations.MenuTreeUsersCodes, Constants.UsersIdGeneral),
                Item(Translations.MenuTreeUsersClip, Constants.ClipId)));
            Items.Add(Item(Translations.MenuTreeSchedule, Constants.ScheduleId));
            Items.Add(Item(Translations.MenuTreeMonitoringStation, Constants.MonitoringStationId,
                Item(Translations.MenuTreeMonitoringStationAlarms, Constants.MonitoringStationAlarmCodesId),
                Item(Translations.MenuTreeMonitoringStationArmDisarmGeneral, Constants.MonitoringStationArmDisarmOtherCodesId),
                Item(Translations.MenuTreeMonitoringStationArmDisarmUsers, Constants.MonitoringStationArmDisarmUserCodesId),
                Item(Translations.MenuTreeMonitoringStationKeypads, Constants.MonitoringStationKeypadsCodesId),
                Item(Translations.MenuTreeMonitoringStationWarnings, Constants.MonitoringStationMainWarningsId),
                Item(Translations.MenuTreeMonitoringStationZones, Constants.MonitoringStationZonesCodesId),
                Item(Translations.MenuTreeMonitoringStationExpanders, Constants.MonitoringStationExpanderCodesId),
                Item(Translations.MenuTreeMonitoringStationSMSSettings, Constants.MonitoringStationSmsId),
                Item(Translations.MenuTreeCommunicationOptions, Constants.MonitoringStationOptions)));
            Items.Add(Item(Translations.MenuTreeDiagnostic, Constants.DiagnosticId,
                Item(Translations.MenuTreeDiagnosticZones, Constants.DiagnosticLineId),
                Item(Translations.MenuTreeDiagnosticOutputs, Constants.DiagnosticOutputId),
                Item(Translations.MenuTreeDiagnosticModules, Constants.DiagnosticSpecialId)));
            // Log stays the last top entry unless TreeViewAddUpdateMenu later appends Update after
            // it.
            Items.Add(Item(Translations.MenuTreeLog, Constants.LogId));
        }

        /// <summary>
        /// With no trailing arguments, params gives an empty array, so ToList yields an empty list
        /// and the entry is a leaf.
        /// </summary>
        private static MenuItem Item(string title, int id, params MenuItem[] items) =>
            new MenuItem { Title = title, Id = id, Items = items.ToList() };

        /// <summary>
        /// Adds the hidden Update entry (local and remote update) once.
        /// </summary>
        public void TreeViewAddUpdateMenu()
        {
            // Only the top level is searched, so a second call finds the Update id and returns
            // without adding a duplicate group.
            if (Items.Any(i => i.Id == Constants.UpdateID)) return;
            // Items is an ObservableCollection, so adding here raises a change notification to
            // anything bound to it.
            Items.Add(Item(Translations.MenuTreeUpdate, Constants.UpdateID,
                Item(Translations.MenuTreeLocalUpdate, Constants.UpdateLocalID),
                Item(Translations.MenuTreeRemoteUpdate, Constants.UpdateRemoteID)));
        }

        /// <summary>
        /// The page of a tree entry; null for entries that only group others.
        /// </summary>
        public Page SelectedItemChanged(MenuItem item)
        {
            // A null selection returns null and leaves the cache untouched.
            if (item == null) return null;
            // A different main window means the cached pages were made for the old one; a fresh
            // dictionary makes every entry build a new page on first use.
            if (_pagesWindow != Application.Current.MainWindow)
            {
                _pages = new Dictionary<int, Page>();
                _pagesWindow = Application.Current.MainWindow;
            }
            // For example, selecting Log twice builds LogPage on the first call, stores it under
            // LogId, and returns that same instance on the second.
            if (!_pages.TryGetValue(item.Id, out var page))
            {
                page = CreatePage(item.Id);
                // A null from CreatePage is stored too, so TryGetValue later succeeds with null
                // and a group entry is not looked up in the switch again.
                _pages[item.Id] = page;
            }
            return page;
        }

        /// <summary>
        /// Keeps no state of its own; each call constructs a new page, so caching and reuse rest
        /// entirely on SelectedItemChanged.
        /// </summary>
        private static Page CreatePage(int id)
        {
            // Case labels of one switch must be distinct constants, so each id maps to at most one
            // page type.
            switch (id)
            {
                case Constants.SettingsId: return new SystemSettings.SystemSettings();
                case Constants.GeneralSettingsId: return new SystemSettings.GeneralSettings();
                case Constants.LinesId: return new Lines.LinesSettings();
                case Constants.PartitionsId: return new Partitions.PartitionsSettings();
                case Constants.OutputsId: return new Outputs.OutputsSettings();
                // The Keypads entry shares its id with Keypad preferences, so both show the options.
                case Constants.KeypadOptionsId: return new KeyPads.KeyPadOptionsSettings();
                case Constants.KeyPadsId: return new KeyPads.KeyPadSettings();
                case Constants.ExpandersMenuId: return new Expanders.ExpanderSettings();
                case Constants.CommunicationIdGsm: return new Communication.Gsm.GsmSettings();
                case Constants.CommunicationIdTcp: return new Communication.Tcp.TcpSettings();
                case Constants.CommunicationIdCloud: return new Communication.Cloud.CloudSettings();
                case Constants.CommunicationIdMonitoring: return new Communication.Monitoring.MonitoringSettings();
                case Constants.SmsNotificationId: return new SmsNotification.SmsNotificationSettings();
                case Constants.UsersIdUsers: return new Users.UsersSettings();
                case Constants.UsersIdGeneral: return new Users.GeneralSettings();
                case Constants.ClipId: return new Clip.ClipSettings();
                case Constants.ScheduleId: return new Clocks.ClockPage();
                case Constants.MonitoringStationAlarmCodesId: return new ReportCodesPages.AlarmCodesPage();
                case Constants.MonitoringStationArmDisarmOtherCodesId: return new ReportCodesPages.ArmDisarmOtherCodesPage();
                case Constants.MonitoringStationArmDisarmUserCodesId: return new ReportCodesPages.ArmDisarmUserCodesPage();
                case Constants.MonitoringStationKeypadsCodesId: return new ReportCodesPages.KeypadsCodesPage();
                case Constants.MonitoringStationMainWarningsId: return new ReportCodesPages.MainWarningsPage();
                case Constants.MonitoringStationZonesCodesId: return new ReportCodesPages.ZonesCodesPage();
                case Constants.MonitoringStationExpanderCodesId: return new ReportCodesPages.ExpanderCodesPage();
                case Constants.MonitoringStationSmsId: return new ReportCodesPages.SmsMonitoringPage();
                case Constants.MonitoringStationOptions: return new ReportCodesPages.MonitoringOptionsPage();
                case Constants.DiagnosticLineId: return new Diagnostic.DiagnosticLine();
                case Constants.DiagnosticOutputId: return new Diagnostic.DiagnosticOutput();
                case Constants.DiagnosticSpecialId: return new Diagnostic.DiagnosticSpecial();
                case Constants.LogId: return new Log.LogPage();
                case Constants.UpdateLocalID: return new Update.LocalUpdatePage();
                // The remote entry of the Update group opens MqttUpdatePage, while the local one
                // above it opens LocalUpdatePage.
                case Constants.UpdateRemoteID: return new Update.MqttUpdatePage();
                // Ids without a case, such as group entries like UpdateID, yield null, and the
                // caller shows no page for them.
                default: return null;
            }
        }
    }
}
