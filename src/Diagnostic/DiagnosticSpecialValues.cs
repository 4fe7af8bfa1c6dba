/*
 * Holds the diagnostic readings for one numbered module (master, expander, keypad or RF module)
 * and a command that opens an update window for it. The constructor derives the display name from
 * Num and creates the Update command. Raw ADC readings pushed into the tamper, temperature and
 * voltage reference properties become display strings, with -1 meaning no reading. Online drives
 * OnlineString and OnlineColor, which its setter notifies. The update command maps the 1-based
 * module number to the value passed to UpdateWindow and keeps at most one window open through the
 * shared UpdateWindow slot.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Windows.Input;
using System.Windows.Media;
using AlarmConfiguration.Annotations;
using AlarmConfiguration.Resources;
using AlarmConfiguration.Update;

namespace AlarmConfiguration.Diagnostic
{
    public class DiagnosticSpecialValues : INotifyPropertyChanged
    {
        public enum ModuleOnline
        {
            NotScanning,
            Online,
            Offline,
        }

        public enum NameType
        {
            Master,
            Expander,
            Manipulator,
        }
        
        /// <summary>
        /// Leaves Name and Update null and Num at 0.
        /// </summary>
        public DiagnosticSpecialValues()
        {
            
        }

        public DiagnosticSpecialValues(int num)
        {
            Num = num;
            // Num 1 is the master, 2 to 8 are expanders, 9 to 16 keypads, and 17 upward RF
            // modules; each kind is numbered from 1 within its own range.
            if (num > 16)
            {
                // num - 16, so Num 17 gives RF module 1.
                _name = string.Format(Translations.DiagnosticModuleModuleRF, num - 1 - 7 - 8);
            }
            else if (num > 8)
            {
                // num - 8, so Num 9 gives keypad 1 and Num 16 gives keypad 8.
                _name = string.Format(Translations.DiagnosticModuleKeypad, num - 1 - 7);
            }
            else if (num > 1)
            {
                // Num 2 gives expander 1 and Num 8 gives expander 7.
                _name = string.Format(Translations.DiagnosticModuleExpander, num - 1);
            }
            else
            {
                _name = Translations.DiagnosticModuleMaster;
            }
            
            // The command keeps its own copy of Num, so setting Num later does not change which
            // module it updates.
            Update = new UpdateCommand(Num);
        }

        public ICommand Update { get; }

        private class UpdateCommand : ICommand
        {
            private int Num { get; }
            public UpdateCommand(int num)
            {
                Num = num;
            }

            public bool CanExecute(object parameter)
            {
                return true;
            }

            public void Execute(object parameter)
            {
                // Only one update window may be open; while the shared slot is set, further clicks
                // do nothing.
                if (SystemLoaded.System.Instance.UpdateWindow != null) return;
                int type = Constants.ADDRESS_MASTER;
                if (Num > 16)
                {
                    // Num 17 gives index 0 combined with the mask; display numbers are 1-based,
                    // but this index is 0-based.
                    type = (Num - 7 - 1 - 8 - 1) | Constants.ADDRESS_MODULE_RF_MASK; //0100 0000 RF module
                }
                else if (Num > 8)
                {
                    // Num 9 gives index 0 and Num 16 gives index 7.
                    type = (Num - 7 - 1 - 1) | Constants.ADDRESS_MANIPUALTOR_MASK; //0010 0000 Keypad
                }
                else if (Num > 1)
                {
                    // Num 2 gives index 0 and Num 8 gives index 6.
                    type = (Num - 1 - 1) | Constants.ADDRESS_EXPANDER_MASK; //0001 0000 Expander
                }

                SystemLoaded.System.Instance.UpdateWindow = new UpdateWindow(type);
                SystemLoaded.System.Instance.UpdateWindow.Show();
                // Clearing the slot when the window closes lets a later click open a new one.
                SystemLoaded.System.Instance.UpdateWindow.Closed += (o, e) => { SystemLoaded.System.Instance.UpdateWindow = null; };
            }

            public event EventHandler CanExecuteChanged;
        }

        #region Num

        private int _num;

        public int Num
        {
            get
            {
                return _num;
            }
            set
            {
                _num = value;
                OnPropertyChanged();
            }
        }

        #endregion

        #region Name

        private string _name;

        public string Name
        {
            get
            {
                return _name;
            }
            set
            {
                _name = value;
                OnPropertyChanged();
            }
        }

        #endregion


        #region TamperADCValue

        private int _tamper_value_adc;

        public int TamperADCValue
        {
            get
            {
                return _tamper_value_adc;
            }
            set
            {
                _tamper_value_adc = value;
                // -1 means no reading; anything above 200 counts as open, so 201 is open and 200
                // or less is closed.
                if (_tamper_value_adc == -1)
                {
                    TamperADCString = Translations.DiagnosticSpecialTamperNoValue;
                }
                else if (_tamper_value_adc > 200)
                {
                    TamperADCString = Translations.DiagnosticSpecialTamperOpen;
                }
                else
                {
                    TamperADCString = Translations.DiagnosticSpecialTamperClosed;
                }
                OnPropertyChanged();

            }
        }

        #endregion

        #region Online

        private ModuleOnline _online;

        public ModuleOnline Online
        {
            get
            {
                return _online;
            }
            set
            {
                _online = value;
                OnPropertyChanged();
                // OnlineString and OnlineColor are computed from Online, so they are notified
                // here.
                OnPropertyChanged("OnlineString");
                OnPropertyChanged("OnlineColor");
            }
        }

        #endregion

        #region CompilationDate

        private string _compilationDate = "";

        public string CompilationDate
        {
            get
            {
                return _compilationDate;
            }
            set
            {
                _compilationDate = value;
                OnPropertyChanged();
            }
        }

        #endregion

        public string OnlineString
        {
            get
            {
                // Offline and any unlisted value fall through to the offline text instead of
                // throwing.
                switch (Online)
                {
                    case ModuleOnline.NotScanning:
                        return Translations.DiagnosticSpecialNotScanning;
                    case ModuleOnline.Online:
                        return Translations.DiagnosticSpecialOnline;
                    case ModuleOnline.Offline:
                    default:
                        return Translations.DiagnosticSpecialOffline;
                }
            }
        }

        public Brush OnlineColor
        {
            get
            {
                // Uses the same mapping as OnlineString: black when not scanning, green when
                // online, red otherwise.
                switch (Online)
                {
                    case ModuleOnline.NotScanning:
                        return Brushes.Black;
                    case ModuleOnline.Online:
                        return Brushes.Green;
                    case ModuleOnline.Offline:
                    default:
                        return Brushes.Red;
                }
            }
        }

        #region TemperatureADCValue

        private int _temperature_value_adc;

        public int TemperatureADCValue
        {
            get
            {
                return _temperature_value_adc;
            }
            set
            {
                _temperature_value_adc = value;
                if (_temperature_value_adc == -1)
                {
                    TemperatureADCValueString = Translations.DiagnosticSpecialNoValue;
                }
                else
                {
                    // Shows the raw ADC number, not a converted temperature.
                    TemperatureADCValueString = $"{TemperatureADCValue}";
                }
                OnPropertyChanged();
            }
        }

        #endregion

        #region TemperatureADCValueString

        private string _temperature_value_adc_string = Translations.DiagnosticSpecialNoValue;

        public string TemperatureADCValueString
        {
            get
            {
                return _temperature_value_adc_string;
            }
            set
            {
                _temperature_value_adc_string = value;
                OnPropertyChanged();
            }
        }

        #endregion

        #region VrefintADCValue

        private int _vrefint_value_adc;

        public int VrefintADCValue
        {
            get
            {
                return _vrefint_value_adc;
            }
            set
            {
                _vrefint_value_adc = value;
                // -1 clears both voltage strings; otherwise each is formatted from
                // VrefFromInternal with one decimal and a V suffix.
                if (value == -1)
                {
                    VrefintValue = Translations.DiagnosticSpecialNoValue;
                    VcomValue = Translations.DiagnosticSpecialNoValue;
                }
                else
                {
                    VrefintValue = $"{VoltageCalculation.VrefFromInternal(value):F1} V";
                    VcomValue   = $"{VoltageCalculation.VrefFromInternal(value):F1} V";
                }
                OnPropertyChanged();
            }
        }

        #endregion

        #region VrefintValue

        private string _vrefint_value = Translations.DiagnosticSpecialNoValue;

        public string VrefintValue
        {
            get
            {
                return _vrefint_value;
            }
            set
            {
                _vrefint_value = value;
                OnPropertyChanged();
            }
        }

        #endregion

        #region VcomValue

        private string _vcom_value = Translations.DiagnosticSpecialNoValue;

        public string VcomValue
        {
            get
            {
                return _vcom_value;
            }
            set
            {
                _vcom_value = value;
                OnPropertyChanged();

            }
        }

        #endregion

        #region TamperADCString

        /// <summary>
        /// Starts at the general no-value text; a -1 reading switches it to the tamper-specific
        /// no-value text instead.
        /// </summary>
        private string _tamper_adc_string = Translations.DiagnosticSpecialNoValue;

        public string TamperADCString
        {
            get
            {
                return _tamper_adc_string;
            }
            set
            {
                _tamper_adc_string = value;
                OnPropertyChanged();
            }
        }

        #endregion

        #region PropertyRaised
        public event PropertyChangedEventHandler PropertyChanged;

        [NotifyPropertyChangedInvocator]
        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        #endregion
    }
}
