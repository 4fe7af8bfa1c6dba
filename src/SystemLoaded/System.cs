using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Threading.Tasks;
using AlarmConfiguration.Clip;
using AlarmConfiguration.Clocks;
using AlarmConfiguration.Communication.Monitoring;
using AlarmConfiguration.Data;
using AlarmConfiguration.Database;
using AlarmConfiguration.Diagnostic;
using AlarmConfiguration.Expanders;
using AlarmConfiguration.KeyPads;
using AlarmConfiguration.Lines;
using AlarmConfiguration.MqttCommunication;
using AlarmConfiguration.Outputs;
using AlarmConfiguration.Partitions;
using AlarmConfiguration.ReportCodes;
using AlarmConfiguration.ReportCodesPages;
using AlarmConfiguration.Resources;
using AlarmConfiguration.SmsNotification;
using AlarmConfiguration.Structs;
using AlarmConfiguration.Update;
using AlarmConfiguration.Users;

namespace AlarmConfiguration.SystemLoaded
{
    /// <summary>
    /// Hub of the open installation: holds every settings record of CurrentSystem, moves them
    /// between the database, the models and the panel. Inside this class the name System means
    /// this class, so framework types are named through the usings only.
    /// </summary>
    public class System
    {
        private static readonly Lazy<System> _instance = new Lazy<System>(() => new System());

        public static System Instance => _instance.Value;

        /// <summary>
        /// Builds nothing that reads System.Instance back (records such as KeyPad read the
        /// partitions while they are built), so the lists are filled by LoadComponents.
        /// </summary>
        private System()
        {
        }

        #region Nested types
        public enum UserType
        {
            Main,
            Installer,
            Administrator,
            Normal
        }

        /// <summary>
        /// What the queued broker messages are doing; remote polling pauses during Download and
        /// Upload.
        /// </summary>
        public enum ProgressType
        {
            Download,
            Upload,
            Scan
        }

        public class UploadProgressEventArgs : EventArgs
        {
            public int Current { get; set; }
            public int Maximum { get; set; }
        }

        /// <summary>
        /// Num is zero-based: 0 is partition 1.
        /// </summary>
        public class PartitionActive : EventArgs
        {
            public int Num { get; set; }
            public bool Active { get; set; }
        }
        #endregion

        #region Settings of the current system
        public AlarmSystem CurrentSystem { get; set; }

        public SystemTimers SystemTimers { get; set; }
        public SystemGeneral SystemGeneral { get; set; }
        public SystemSound SystemSound { get; set; }
        public ServiceSettings ServiceSettings { get; set; }
        public UsersGeneral UsersGeneral { get; set; }
        public CommunicationGSM CommunicationGSM { get; set; }
        public CommunicationCloud CommunicationCloud { get; set; }
        public CommunicationTcpIp CommunicationTcpIp { get; set; }
        public Data.MonitoringOptions MonitoringOptions { get; set; }
        public AlarmCodes AlarmCodes { get; set; }
        public ArmDisarmOtherCodes ArmDisarmOtherCodes { get; set; }
        public MainWarnings MainWarnings { get; set; }
        public SmsMonitoring SmsMonitoring { get; set; }

        public IList<Line> LinesSettings { get; set; } = new List<Line>();
        public IList<Partition> PartitionsSettings { get; set; } = new List<Partition>();
        public IList<Output> OutputsSettings { get; set; } = new List<Output>();
        public IList<KeyPad> KeyPadsSettings { get; set; } = new List<KeyPad>();
        public IList<KeyPadOptions> KeyPadOptions { get; set; } = new List<KeyPadOptions>();
        public IList<Expander> ExpandersSettings { get; set; } = new List<Expander>();
        public IList<Monitoring> MonitoringSettings { get; set; } = new List<Monitoring>();
        public IList<SmsNotification.SmsNotification> SmsNotificationSettings { get; set; } = new List<SmsNotification.SmsNotification>();
        public IList<User> UsersSettings { get; set; } = new List<User>();
        public IList<Clip.Clip> ClipSettings { get; set; } = new List<Clip.Clip>();
        public IList<Clock> Clocks { get; set; } = new List<Clock>();
        public IList<ArmDisarmUsersCodes> ArmDisarmUsersCodes { get; set; } = new List<ArmDisarmUsersCodes>();
        public IList<KeypadsCodes> KeypadsCodes { get; set; } = new List<KeypadsCodes>();
        public IList<ZonesCodes> ZonesCodes { get; set; } = new List<ZonesCodes>();
        public IList<ExpanderCodes> ExpanderCodes { get; set; } = new List<ExpanderCodes>();

        public IList<DiagnosticLineValues> DiagnosticLinesSettings { get; set; } = new List<DiagnosticLineValues>();
        public IList<DiagnosticOutputValues> DiagnosticOutputSettings { get; set; } = new List<DiagnosticOutputValues>();
        public IList<DiagnosticSpecialValues> DiagnosticSpecialSettings { get; set; } = new List<DiagnosticSpecialValues>();

        /// <summary>
        /// The open local update window, or null; only one may be open.
        /// </summary>
        public UpdateWindow UpdateWindow { get; set; }

        /// <summary>
        /// Starts as Scan, so remote polling runs until a download or upload is queued.
        /// </summary>
        public ProgressType ProgMqttType { get; set; } = ProgressType.Scan;

        public event EventHandler<UploadProgressEventArgs> UploadProgressEvent;

        public event EventHandler<PartitionActive> PartitionActiveChanged;
        #endregion

        #region Database
        /// <summary>
        /// Reads every area of CurrentSystem (partitions first: records built later read them),
        /// adds default records for rows not stored yet, and has the list models load. False
        /// when anything fails.
        /// </summary>
        public bool LoadComponents()
        {
            try
            {
                var db = DatabaseConnection.Instance;
                var id = CurrentSystem.Id;

                PartitionsSettings = Filled(db.Partitions(id), Constants.CONFIG_PARTITION_NUM,
                    n => new Partition { Num = n, Name = $"{Translations.DefaultNamePartition} {n}", Active = n == 1 });
                LinesSettings = Filled(db.Lines(id), Constants.CONFIG_LINE_NUM,
                    n => new Line { Num = n, Name = $"{Translations.DefaultNameZone} {n}" });
                OutputsSettings = Filled(db.Outputs(id), Constants.CONFIG_OUTPUT_NUM,
                    n => new Output { Num = n, Name = $"{Translations.DefaultNameOutput} {n}" });
                KeyPadsSettings = Filled(db.KeyPads(id), Constants.CONFIG_KEYPAD_NUM,
                    n => new KeyPad(n, $"{Translations.DefaultNameKeypad} {n}"));
                KeyPadOptions = Filled(db.KeyPadOptions(id), Constants.CONFIG_KEYPAD_NUM, n => new KeyPadOptions { Num = n });
                ExpandersSettings = Filled(db.Expanders(id), Constants.CONFIG_EXPANDER_NUM,
                    n => new Expander(n, $"{Translations.DefaultNameExpander} {n}"));
                MonitoringSettings = Filled(db.Monitorings(id), Constants.CONFIG_MONITORING_NUM,
                    n => new Monitoring(n, $"{Translations.DefaultNameMS} {n}"));
                SmsNotificationSettings = Filled(db.SmsNotifications(id), Constants.CONFIG_SMS_NOTIFICATION_NUM,
                    n => new SmsNotification.SmsNotification(n, $"{Translations.DefaultNameNotification} {n}"));
                UsersSettings = Filled(db.Users(id), Constants.CONFIG_USER_NUM,
                    n => new User { Num = n, Name = $"{Translations.DefaultNameUser} {n}" });
                ClipSettings = Filled(db.Clip(id), Constants.CONFIG_CLIP_NUM, n => new Clip.Clip { Num = n });
                Clocks = Filled(db.Clocks(id), Constants.CONFIG_CLOCK_NUM,
                    n => new Clock(n, $"{Translations.DefaultNameSchedule} {n}"));
                // The user report codes follow the 100 users with three more entries.
                ArmDisarmUsersCodes = Filled(db.ArmDisarmUsersCodes(id), Constants.CONFIG_USER_NUM + 3, n => new ArmDisarmUsersCodes(n));
                KeypadsCodes = Filled(db.KeypadsCodes(id), Constants.CONFIG_KEYPAD_NUM, n => new KeypadsCodes(n));
                ZonesCodes = Filled(db.ZonesCodes(id), Constants.CONFIG_LINE_NUM, n => new ZonesCodes { Num = n });
                ExpanderCodes = Filled(db.ExpanderCodes(id), Constants.CONFIG_EXPANDER_NUM, n => new ExpanderCodes(n));

                // The single records: each reader stores a default row when none exists.
                SystemTimers = db.SystemTimers(id);
                SystemGeneral = db.SystemGeneral(id);
                SystemSound = db.SystemSound(id);
                ServiceSettings = db.ServiceSettings(id);
                UsersGeneral = db.UsersGeneral(id);
                CommunicationGSM = db.CommunicationGSM(id);
                CommunicationCloud = db.CommunicationCloud(id);
                CommunicationTcpIp = db.CommunicationTcpIp(id);
                MonitoringOptions = db.MonitoringOptions(id);
                AlarmCodes = db.AlarmCodes(id);
                ArmDisarmOtherCodes = db.ArmDisarmOtherCodes(id);
                MainWarnings = db.MainWarnings(id);
                SmsMonitoring = db.SmsMonitoring(id);

                DiagnosticLinesSettings = Filled(new List<DiagnosticLineValues>(), Constants.CONFIG_LINE_NUM, n => new DiagnosticLineValues(n));
                DiagnosticOutputSettings = Filled(new List<DiagnosticOutputValues>(), Constants.CONFIG_OUTPUT_NUM, n => new DiagnosticOutputValues(n));
                DiagnosticSpecialSettings = Filled(new List<DiagnosticSpecialValues>(), Constants.MAX_DEVICES, n => new DiagnosticSpecialValues(n));

                LoadModels();
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Appends default records numbered after the stored ones up to count.
        /// </summary>
        private static IList<T> Filled<T>(IList<T> stored, int count, Func<byte, T> create)
        {
            for (var n = stored.Count + 1; n <= count; n++)
            {
                stored.Add(create((byte)n));
            }
            return stored;
        }

        /// <summary>
        /// Repoints the models of the record lists at the lists just read. The models built of
        /// SingleSetting rows (system, communication, codes pages) are WPF objects and load on the
        /// interface side, in LoadSettingsModels.
        /// </summary>
        private static void LoadModels()
        {
            PartitionsSettingsModel.Instance.Load();
            LinesSettingsModel.Instance.Load();
            OutputsSettingsModel.Instance.Load();
            KeyPadsSettingsModel.Instance.Load();
            KeyPadOptionsModel.Instance.Load();
            ExpandersSettingsModel.Instance.Load();
            MonitoringSettingsModel.Instance.Load();
            SmsNotificationSettingsModel.Instance.Load();
            UsersSettingsModel.Instance.Load();
            ClipSettingsModel.Instance.Load();
            ClockModel.Instance.Load();
            ArmDisarmUserCodesModel.Instance.Load();
            KeypadsCodesModel.Instance.Load();
            ZonesCodesModel.Instance.Load();
            ExpanderCodesModel.Instance.Load();
            DiagnosticLineModel.Instance.Load();
            DiagnosticOutputModel.Instance.Load();
            DiagnosticSpecialModel.Instance.Load();
        }

        /// <summary>
        /// Hands the loaded installation to the models built of SingleSetting rows. They are WPF
        /// objects, so the interface calls this after LoadComponents when it opens an installation.
        /// </summary>
        public void LoadSettingsModels()
        {
            SystemSettings.SystemSettingsModel.Instance.Load();
            SystemSettings.GeneralSettingsModel.Instance.Load();
            Users.GeneralSettingsModel.Instance.Load();
            Communication.Gsm.GsmSettingsModel.Instance.Load();
            Communication.Tcp.TcpSettingsModel.Instance.Load();
            Communication.Cloud.CloudSettingsModel.Instance.Load();
            AlarmCodesModel.Instance.Load();
            ArmDisarmOtherCodesModel.Instance.Load();
            MainWarningsModel.Instance.Load();
            SmsMonitoringModel.Instance.Load();
            MonitoringOptionsModel.Instance.Load();
        }

        /// <summary>
        /// Writes every area of CurrentSystem in one transaction; on an error nothing is kept and
        /// false is returned.
        /// </summary>
        public bool SaveToDatabase()
        {
            var db = DatabaseConnection.Instance;
            var id = CurrentSystem.Id;
            db.BeginTransaction();
            try
            {
                db.AlarmSystemUpdate(CurrentSystem);
                db.PartitionsUpdate(id, PartitionsSettings);
                db.LinesUpdate(id, LinesSettings);
                db.OutputsUpdate(id, OutputsSettings);
                db.KeyPadsUpdate(id, KeyPadsSettings);
                db.KeyPadsOptionsUpdate(id, KeyPadOptions);
                db.ExpandersUpdate(id, ExpandersSettings);
                db.MonitoringsUpdate(id, MonitoringSettings);
                db.SmsNotificationsUpdate(id, SmsNotificationSettings);
                db.UsersUpdate(id, UsersSettings);
                db.ClipUpdate(id, ClipSettings);
                db.ClockUpdate(id, Clocks);
                db.ArmDisarmUsersCodesUpdate(id, ArmDisarmUsersCodes);
                db.KeypadsCodesUpdate(id, KeypadsCodes);
                db.ZonesCodesUpdate(id, ZonesCodes);
                db.ExpanderCodesUpdate(id, ExpanderCodes);
                db.SystemTimersUpdate(id, SystemTimers);
                db.SystemGeneralUpdate(id, SystemGeneral);
                db.SystemSoundUpdate(id, SystemSound);
                db.ServiceSettingsUpdate(id, ServiceSettings);
                db.UsersGeneralUpdate(id, UsersGeneral);
                db.CommunicationGSMUpdate(id, CommunicationGSM);
                db.CommunicationCloudUpdate(id, CommunicationCloud);
                db.CommunicationTcpIpUpdate(id, CommunicationTcpIp);
                db.MonitoringOptionsUpdate(id, MonitoringOptions);
                db.AlarmCodesUpdate(id, AlarmCodes);
                db.ArmDisarmOtherCodesUpdate(id, ArmDisarmOtherCodes);
                db.MainWarningsUpdate(id, MainWarnings);
                db.SmsMonitoringUpdate(id, SmsMonitoring);
                db.CommitTransaction();
                return true;
            }
            catch (Exception)
            {
                db.RollbackTransaction();
                return false;
            }
        }
        #endregion

        #region Device
        /// <summary>
        /// The command of every area for every record, in the order of Structs/Commands. A GET
        /// asks for one record by its number (1-based) or, for a single record, carries no data;
        /// a SET carries the record's bytes.
        /// </summary>
        private IList<(Commands Command, byte[] Data)> DeviceCommands(bool upload)
        {
            var commands = new List<(Commands Command, byte[] Data)>();

            void Area<T>(Commands get, Commands set, IList<T> records, Func<T, byte[]> toBytes)
            {
                for (var i = 0; i < records.Count; i++)
                {
                    commands.Add(upload ? (set, toBytes(records[i])) : (get, new[] { (byte)(i + 1) }));
                }
            }

            void Single(Commands get, Commands set, Func<byte[]> toBytes)
            {
                commands.Add(upload ? (set, toBytes()) : (get, new byte[0]));
            }

            Area(Commands.COMMAND_PARTITION_GET, Commands.COMMAND_PARTITION_SET, PartitionsSettings, r => r.ToBytes());
            Area(Commands.COMMAND_LINE_GET, Commands.COMMAND_LINE_SET, LinesSettings, r => r.ToBytes());
            Area(Commands.COMMAND_OUTPUT_GET, Commands.COMMAND_OUTPUT_SET, OutputsSettings, r => r.ToBytes());
            Area(Commands.COMMAND_EXPANDER_GET, Commands.COMMAND_EXPANDER_SET, ExpandersSettings, r => r.ToBytes());
            Area(Commands.COMMAND_KEYPAD_GET, Commands.COMMAND_KEYPAD_SET, KeyPadsSettings, r => r.ToBytes());
            Area(Commands.COMMAND_KEYPAD_OPTIONS_GET, Commands.COMMAND_KEYPAD_OPTIONS_SET, KeyPadOptions, r => r.ToBytes());
            Area(Commands.COMMAND_MONITORING_GET, Commands.COMMAND_MONITORING_SET, MonitoringSettings, r => r.ToBytes());
            Area(Commands.COMMAND_SMS_NOTIFICATION_GET, Commands.COMMAND_SMS_NOTIFICATION_SET, SmsNotificationSettings, r => r.ToBytes());
            Area(Commands.COMMAND_USER_GET, Commands.COMMAND_USER_SET, UsersSettings, r => r.ToBytes());
            Single(Commands.COMMAND_SYSTEM_TIMERS_GET, Commands.COMMAND_SYSTEM_TIMERS_SET, SystemTimers.ToBytes);
            Single(Commands.COMMAND_SYSTEM_GENERAL_GET, Commands.COMMAND_SYSTEM_GENERAL_SET, SystemGeneral.ToBytes);
            Single(Commands.COMMAND_SYSTEM_SOUND_GET, Commands.COMMAND_SYSTEM_SOUND_SET, SystemSound.ToBytes);
            Single(Commands.COMMAND_USERS_GENERAL_GET, Commands.COMMAND_USERS_GENERAL_SET, UsersGeneral.ToBytes);
            Single(Commands.COMMAND_COMMUNICATION_CLOUD_GET, Commands.COMMAND_COMMUNICATION_CLOUD_SET, CommunicationCloud.ToBytes);
            Single(Commands.COMMAND_COMMUNICATION_GSM_GET, Commands.COMMAND_COMMUNICATION_GSM_SET, CommunicationGSM.ToBytes);
            Single(Commands.COMMAND_COMMUNICATION_TCP_GET, Commands.COMMAND_COMMUNICATION_TCP_SET, CommunicationTcpIp.ToBytes);
            Single(Commands.COMMAND_CODES_ALARM_GET, Commands.COMMAND_CODES_ALARM_SET, AlarmCodes.ToBytes);
            Single(Commands.COMMAND_CODES_ARM_DISARM_OTHER_GET, Commands.COMMAND_CODES_ARM_DISARM_OTHER_SET, ArmDisarmOtherCodes.ToBytes);
            Area(Commands.COMMAND_CODES_ARM_DISARM_USER_GET, Commands.COMMAND_CODES_ARM_DISARM_USER_SET, ArmDisarmUsersCodes, r => r.ToBytes());
            Area(Commands.COMMAND_CODES_KEYPADS_GET, Commands.COMMAND_CODES_KEYPADS_SET, KeypadsCodes, r => r.ToBytes());
            Single(Commands.COMMAND_CODES_MAIN_WARNINGS_GET, Commands.COMMAND_CODES_MAIN_WARNINGS_SET, MainWarnings.ToBytes);
            Area(Commands.COMMAND_CODES_ZONES_GET, Commands.COMMAND_CODES_ZONES_SET, ZonesCodes, r => r.ToBytes());
            Area(Commands.COMMAND_CODES_EXPANDERS_GET, Commands.COMMAND_CODES_EXPANDERS_SET, ExpanderCodes, r => r.ToBytes());
            Single(Commands.COMMAND_CODES_SMS_MONITORING_GET, Commands.COMMAND_CODES_SMS_MONITORING_SET, SmsMonitoring.ToBytes);
            Area(Commands.COMMAND_CLIP_GET, Commands.COMMAND_CLIP_SET, ClipSettings, r => r.ToBytes());
            Area(Commands.COMMAND_CLOCK_GET, Commands.COMMAND_CLOCK_SET, Clocks, r => r.ToBytes());
            Single(Commands.COMMAND_MONITORING_OPTIONS_GET, Commands.COMMAND_MONITORING_OPTIONS_SET, MonitoringOptions.ToBytes);
            Single(Commands.COMMAND_SERVICE_SETTINGS_GET, Commands.COMMAND_SERVICE_SETTINGS_SET, ServiceSettings.ToBytes);

            return commands;
        }

        /// <summary>
        /// Asks the panel over the local link for every record; Parser stores the replies and
        /// reloads the models.
        /// </summary>
        public async void LoadFromDevice()
        {
            foreach (var (command, data) in DeviceCommands(false))
            {
                await Task.Run(() => UartCommunication.Communication.Instance.SendCommand(command, data));
            }
        }

        /// <summary>
        /// Sends every record to the panel over the local link. Each write runs off the caller's
        /// thread and UploadProgressEvent follows it on the caller's context, the last one with
        /// Current == Maximum.
        /// </summary>
        public async void UploadToDevice()
        {
            var commands = DeviceCommands(true);
            for (var i = 0; i < commands.Count; i++)
            {
                var (command, data) = commands[i];
                await Task.Run(() => UartCommunication.Communication.Instance.SendCommand(command, data));
                UploadProgressEvent?.Invoke(this, new UploadProgressEventArgs { Current = i + 1, Maximum = commands.Count });
            }
        }

        public void LoadFromDeviceByMqtt()
        {
            QueueByMqtt(false);
        }

        public void UploadToDeviceByMqtt()
        {
            QueueByMqtt(true);
        }

        /// <summary>
        /// Queues the same frames as the local link for the broker, which sends them one by one
        /// and reports progress through MqttConnection.CurrentMessageNumber.
        /// </summary>
        private void QueueByMqtt(bool upload)
        {
            foreach (var (command, data) in DeviceCommands(upload))
            {
                MqttConnection.Instance.EnqueueSettingsMessage(new MqttConnection.MessageSend
                {
                    Type = upload ? MqttConnection.MessageSendType.UploadToDevice : MqttConnection.MessageSendType.LoadFromDevice,
                    Bytes = UartCommunication.Communication.Instance.GetCommand(command, data)
                });
            }
            ProgMqttType = upload ? ProgressType.Upload : ProgressType.Download;
            MqttConnection.Instance.StartSettingsMessageLoad();
        }
        #endregion

        #region Partitions and codes
        /// <summary>
        /// Watches the partitions now in PartitionsSettings (the list or its records are replaced
        /// on every load) and raises PartitionActiveChanged when one is switched on or off.
        /// </summary>
        internal void WatchPartitions()
        {
            foreach (var partition in PartitionsSettings)
            {
                partition.PropertyChanged -= Partition_PropertyChanged;
                partition.PropertyChanged += Partition_PropertyChanged;
            }
        }

        private void Partition_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName != nameof(Partition.Active)) return;
            var partition = (Partition)sender;
            PartitionActiveChanged?.Invoke(this, new PartitionActive { Num = partition.Num - 1, Active = partition.Active });
        }

        /// <summary>
        /// True when the code is free for this user: empty, or held by no other user (main,
        /// installer, administrator, or any other entry of UsersSettings). userNum indexes
        /// UsersSettings for UserType.Normal.
        /// </summary>
        public static bool CheckIfCodeUsed(string code, UserType userType, int userNum)
        {
            if (string.IsNullOrEmpty(code)) return true;

            var general = Instance.UsersGeneral;
            if ((userType != UserType.Main && general.MainUserCode == code) ||
                (userType != UserType.Installer && general.InstallerCode == code) ||
                (userType != UserType.Administrator && general.AdministratorCode == code))
            {
                return false;
            }

            for (var i = 0; i < Instance.UsersSettings.Count; i++)
            {
                if ((userType != UserType.Normal || i != userNum) && Instance.UsersSettings[i].Code == code)
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Brings every stored code to the new length: a longer length appends zeros (1234 becomes
        /// 123400), a shorter one drops the last digits. Empty codes stay empty.
        /// </summary>
        public static void ChangeCodeLengths(UsersGeneral.CodeLength oldLength, UsersGeneral.CodeLength newLength)
        {
            if (oldLength == newLength) return;

            string Fit(string code) =>
                string.IsNullOrEmpty(code) ? code
                : code.Length > (int)newLength ? code.Substring(0, (int)newLength)
                : code.PadRight((int)newLength, '0');

            var general = Instance.UsersGeneral;
            general.MainUserCode = Fit(general.MainUserCode);
            general.InstallerCode = Fit(general.InstallerCode);
            general.AdministratorCode = Fit(general.AdministratorCode);
            foreach (var user in Instance.UsersSettings)
            {
                user.Code = Fit(user.Code);
            }
        }
        #endregion
    }
}
