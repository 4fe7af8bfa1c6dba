/*
 * Builds the rows of the users general settings page and carries out their actions on the shared
 * system configuration. One lazily created instance fills its rows in Load, which the constructor
 * calls. Three rows open a code dialog through SetCodeCommand, which writes the code back into the
 * stored user settings. One row renders a QR code through ShowQrCodeCommand. The last row is a
 * combo box whose index GetCodeIndex and GetCodeLengthFromIndex translate to and from a code
 * length.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Input;
using System.Windows.Media;
using AlarmConfiguration.Resources;
using AlarmConfiguration.SystemSettings;
using AlarmConfiguration.Diagnostic;
using Gma.QrCodeNet.Encoding;
using Gma.QrCodeNet.Encoding.Windows.Render;

namespace AlarmConfiguration.Users
{
    public class GeneralSettingsModel
    {
        /// <summary>
        /// Backing field for Instance; it stays null until Instance is first read.
        /// </summary>
        private static GeneralSettingsModel _instance;
        /// <summary>
        /// Raised at the end of each Load. No handler can be attached while the constructor runs
        /// Load, so only later calls reach subscribers.
        /// </summary>
        public event EventHandler Loaded;

        public IList<SingleSetting> CodesSettings { get; set; }

        public string CodesSettingsTitle { get; set; } = Translations.UsersGeneralHeader;

        private GeneralSettingsModel()
        {
            Load();
        }

        /// <summary>
        /// Creates the model on the first read, which also runs Load, and returns that same object
        /// on every later read.
        /// </summary>
        public static GeneralSettingsModel Instance
        {
            get
            {
                if (_instance == null)
                {
                    _instance = new GeneralSettingsModel();
                }
                return _instance;
            }
        }
        /// <summary>
        /// Kept apart from the list so SetCodeCommand can read the selected index to size the code
        /// dialog.
        /// </summary>
        private SingleSetting CodeLength { get; set; }

        public void Load()
        {
            // Each call replaces the whole list, so the rows are rebuilt from current system
            // values instead of being appended.
            CodesSettings = new List<SingleSetting>();
            CodesSettings.Add(new SingleSetting() { Title = Translations.UsersCodesMainUser, ToolTip = Translations.ToolTipUserMaster, ButtonVisible = true, ButtonCommand = new SetCodeCommand(SystemLoaded.System.UserType.Main) });
            CodesSettings.Add(new SingleSetting()
            {
                Title = Translations.UsersCodesMainUserQrCode, ToolTip = Translations.ToolTipUsersCodesMainUserQrCode,
                ButtonVisible = true, ButtonCommand = new ShowQrCodeCommand()
            });
            CodesSettings.Add(new SingleSetting() { Title = Translations.UsersCodesInstaller, ToolTip = Translations.ToolTipUserInstaller, ButtonVisible = true, ButtonCommand = new SetCodeCommand(SystemLoaded.System.UserType.Installer) });
            CodesSettings.Add(new SingleSetting() { Title = Translations.UsersCodesAdmin, ToolTip = Translations.ToolTipUserAdmin, ButtonVisible = true, ButtonCommand = new SetCodeCommand(SystemLoaded.System.UserType.Administrator) });

            // The handler passes the old stored length to ChangeCodeLengths before overwriting it;
            // swapping the two statements would pass the new length twice. Example: picking index
            // 2 while 4 digits are stored calls ChangeCodeLengths(Digits_4, Digits_8) and then
            // stores Digits_8.
            CodeLength = new SingleSetting() { Title = Translations.UsersCodesCodeLength, ToolTip = Translations.ToolTipUserCodeLength, ComboBoxVisible = true, ComboBoxIndex = GetCodeIndex(SystemLoaded.System.Instance.UsersGeneral.Length), ComboBoxItems = new List<string>() { Translations.UsersCodesCodeLength4Digits, Translations.UsersCodesCodeLength6Digits, Translations.UsersCodesCodeLength8Digits }, ComboBoxIndexChanged = i => { SystemLoaded.System.ChangeCodeLengths(SystemLoaded.System.Instance.UsersGeneral.Length, GetCodeLengthFromIndex(i)); SystemLoaded.System.Instance.UsersGeneral.Length = GetCodeLengthFromIndex(i); } };
            CodesSettings.Add(CodeLength);

            Loaded?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// Maps a stored length to its position in the combo item list, e.g. Digits_6 gives 1; any
        /// other value falls back to 0, the 4-digit entry.
        /// </summary>
        private int GetCodeIndex(Data.UsersGeneral.CodeLength length)
        {
            switch (length)
            {
                case Data.UsersGeneral.CodeLength.Digits_4 :
                    return 0;

                case Data.UsersGeneral.CodeLength.Digits_6 :
                    return 1;

                case Data.UsersGeneral.CodeLength.Digits_8 :
                    return 2;

                default:
                    return 0;
            }
        }

        /// <summary>
        /// Inverse of GetCodeIndex; any index outside 0 to 2 yields Digits_4.
        /// </summary>
        private Data.UsersGeneral.CodeLength GetCodeLengthFromIndex(int index)
        {
            switch (index)
            {
                case 0:
                    return Data.UsersGeneral.CodeLength.Digits_4;

                case 1:
                    return Data.UsersGeneral.CodeLength.Digits_6;

                case 2:
                    return Data.UsersGeneral.CodeLength.Digits_8;

                default:
                    return Data.UsersGeneral.CodeLength.Digits_4;
            }
        }

        /// <summary>
        /// Bound to the main, installer and administrator rows; it always reports itself executable
        /// and never raises CanExecuteChanged.
        /// </summary>
        private class SetCodeCommand : ICommand
        {
            private SystemLoaded.System.UserType UserType { get; }

            public SetCodeCommand(SystemLoaded.System.UserType userType)
            {
                UserType = userType;
            }

            public bool CanExecute(object parameter)
            {
                return true;
            }

            public void Execute(object parameter)
            {
                // User number 0 is passed for every type handled here. The maximum length comes
                // from the current combo selection, so a changed length applies to the next dialog
                // opened.
                var setCodeDialog = new SetCodeDialog(0, (byte)Instance.GetCodeLengthFromIndex(Instance.CodeLength.ComboBoxIndex), UserType);
                // Runs only when the dialog accepts a code. It stores the code in the field for
                // this command's user type, ignores Normal and throws for any other value.
                setCodeDialog.CodeSet += (sender, s) =>
                {
                    switch (UserType)
                    {
                        case SystemLoaded.System.UserType.Main:
                            SystemLoaded.System.Instance.UsersGeneral.MainUserCode = s;
                            break;

                        case SystemLoaded.System.UserType.Installer:
                            SystemLoaded.System.Instance.UsersGeneral.InstallerCode = s;
                            break;

                        case SystemLoaded.System.UserType.Administrator:
                            SystemLoaded.System.Instance.UsersGeneral.AdministratorCode = s;
                            break;
                        
                        case SystemLoaded.System.UserType.Normal:
                            break;
                       
                        default:
                            throw new ArgumentOutOfRangeException();
                    }
                    
                };
                // Blocks until the dialog closes, so any accepted code is already stored when
                // Execute returns.
                setCodeDialog.ShowDialog();
            }

            public event EventHandler CanExecuteChanged;
        }

        private class ShowQrCodeCommand : ICommand
        {
            public ShowQrCodeCommand()
            {
                
            }
            public bool CanExecute(object parameter)
            {
                return true;
            }

            
            /// <summary>
            /// Does nothing while the system's update window is set, and shows an error message
            /// instead of a code when no serial number is known.
            /// </summary>
            public void Execute(object parameter)
            {
                if (SystemLoaded.System.Instance.UpdateWindow != null)
                    return;
                
                // Level H is the highest QR error correction, so the code stays readable with part
                // of it damaged.
                var encoder = new QrEncoder(ErrorCorrectionLevel.H);

                var serialNumber = DiagnosticSpecialModel.Instance.SerialNumber;
                if (string.IsNullOrEmpty(serialNumber))
                {
                    MessageBox.Show(Translations.UsersQrCodeError);
                    return;
                }
                int qrType = 1;
                int moduleSize = 2;
                var quietZone = QuietZoneModules.Two;
                
                // The payload is one semicolon-separated line: type marker 1, cloud address, cloud
                // port, main user code and serial number.
                encoder.TryEncode($"{qrType};{SystemLoaded.System.Instance.CommunicationCloud.CloudAddress};{SystemLoaded.System.Instance.CommunicationCloud.Port};{SystemLoaded.System.Instance.UsersGeneral.MainUserCode};{serialNumber}", out var qrCode);
                var renderer = new WriteableBitmapRenderer(new FixedModuleSize(moduleSize, quietZone), Colors.Black, Colors.White);
                // Each side is the matrix plus a quiet zone on both edges, times the module size:
                // a 21-module matrix with a q-module quiet zone gives (21 + 2q) * 2 pixels.
                var image = new System.Windows.Media.Imaging.WriteableBitmap((qrCode.Matrix.Width + 2 * (int) quietZone) * moduleSize, (qrCode.Matrix.Height + 2 * (int) quietZone) * moduleSize, 450d, 450d, System.Windows.Media.PixelFormats.Gray8, null);
                renderer.Draw(image, qrCode.Matrix);
                var window = new QrCodeWindow(image);
                window.ShowDialog();
            }
            public event EventHandler CanExecuteChanged;
        }
    }
}
