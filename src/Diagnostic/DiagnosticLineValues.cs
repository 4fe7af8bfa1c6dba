/*
 * Holds the live diagnostic readings for one numbered alarm line and turns them into display
 * strings for a data-bound grid. The constructor derives the module name and input label from the
 * line number. Callers then push raw readings into AnalogValue, Signal, Noise and Battery, and
 * those setters fill the matching string properties, looking up the line's settings where needed.
 * A zone test is tracked through Tested: LineStateString marks a pending TriggerLine test as Ok
 * when the line enters the on state, and Tested in turn refreshes TestString and TestColor. Every
 * setter raises PropertyChanged so bound views update.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Media;
using AlarmConfiguration.Annotations;
using AlarmConfiguration.Lines;
using AlarmConfiguration.Resources;

namespace AlarmConfiguration.Diagnostic
{
    public class DiagnosticLineValues : INotifyPropertyChanged
    {
        /// <summary>
        /// Leaves Num at 0, so AnalogValue and ReloadName, which index the line settings with Num -
        /// 1, need Num set to 1 or more first.
        /// </summary>
        public DiagnosticLineValues()
        {
        }

        /// <summary>
        /// Num is 1-based: 1 to 8 are the master's inputs, 9 to 64 the expanders' inputs in blocks
        /// of eight, and above 64 keypad inputs in pairs.
        /// </summary>
        public DiagnosticLineValues(int num)
        {
            Num = num;
            if (Num <= 8)
            {
                Name = Translations.DiagnosticModuleMaster;
                // For Num 1 to 8 this gives Z1 to Z8, the same as Num.
                InputName = $"Z{(Num - 1) % 8 + 1}";
            }
            else if (Num <= 64)
            {
                // Eight lines per expander: Num 9 gives 8/8 = 1 and Num 16 gives 15/8 = 1, Num 17
                // gives 2, and Num 64 gives 7.
                Name = string.Format(Translations.DiagnosticModuleExpander, (Num - 1)/8);
                InputName = $"Z{(Num - 1) % 8 + 1}";
            }
            else
            {
                // Two lines per keypad: Num 65 gives 2/2 = 1 and Num 66 gives 3/2 = 1, Num 67
                // gives 2; the input label cycles Z1, Z2 through (Num - 1) % 2 + 1.
                Name = string.Format(Translations.DiagnosticModuleKeypad, (Num - 64 + 1)/2);
                InputName = $"Z{(Num - 1) % 2 + 1}";
            }
        }

        public TestStatus Tested
        {
            get { return _tested; }
            set
            {
                // Returning on an unchanged value avoids repeat notifications when the same status
                // is written again.
                if (_tested == value) return;
                _tested = value;
                OnPropertyChanged();

                // TestString and TestColor have no setters and are computed from Tested, so the
                // view only refreshes them through these explicit notifications.
                OnPropertyChanged("TestString");
                OnPropertyChanged("TestColor");
            }
        }

        public string TestString
        {
            get
            {
                // Each status maps to a trimmed translated label; a value outside the three enum
                // members throws.
                switch (Tested)
                {
                    case TestStatus.Ok:
                        return Translations.DiagnosticZoneTestOK.Trim();
                    case TestStatus.TriggerLine:
                        return Translations.DiagnosticZoneTestViolateZone.Trim();
                    case TestStatus.Unknown:
                        return Translations.DiagnosticZoneTestUnknown.Trim();
                    default:
                        throw new ArgumentOutOfRangeException();
                }
            }
        }

        public Brush TestColor
        {
            get
            {
                // The colour matches TestString: green for passed, red while waiting for the line
                // to be triggered, black before any test.
                switch (Tested)
                {
                    case TestStatus.Ok:
                        return Brushes.Green;
                    case TestStatus.TriggerLine:
                        return Brushes.Red;
                    case TestStatus.Unknown:
                        return Brushes.Black;
                    default:
                        throw new ArgumentOutOfRangeException();
                }
            }
        }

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

        public string LineName
        {
            get
            {
                return _lineName;
            }
            set
            {
                _lineName = value;
                OnPropertyChanged();
            }
        }

        public string InputName
        {
            get
            {
                return _inputName;
            }
            set
            {
                _inputName = value;
                OnPropertyChanged();
            }
        }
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

        public int AnalogValue {
            get
            {
                return _analogValue;
            }
            set
            {
                _analogValue = value;
                OnPropertyChanged();
                
                var line = SystemLoaded.System.Instance.LinesSettings.ElementAt(Num - 1);
                // An unused line shows no value in all three strings and returns early, so its
                // state is not recalculated and a pending test is not advanced.
                if (line.TypeO == Line.LineType.NotUsed)
                {
                    AnalogValueString = Translations.DiagnosticZoneNoValue;
                    ElectricalResistanceString = Translations.DiagnosticZoneNoValue;
                    LineStateString = Translations.DiagnosticZoneNoValue;
                    return;
                }
                // The state is worked out from the raw value and the line's connection type;
                // assigning LineStateString may also complete a pending trigger test.
                LineStateString = StateCalculation.StateString(value, line.ConnectionTypeO);

                // -1 marks a missing reading; the state string above is still computed from it.
                if (AnalogValue == -1)
                {
                    AnalogValueString = Translations.DiagnosticZoneNoValue;
                    ElectricalResistanceString = Translations.DiagnosticZoneNoValue;
                }
                else
                {
                    AnalogValueString = AnalogValue.ToString();
                    // The raw analog value itself is stored as the resistance, and that setter
                    // formats it in kilohms.
                    ElectricalResistance = value;
                }

                OnPropertyChanged();
            }
        }

        public string AnalogValueString
        {
            get
            {
                return _analogValueString;
            }
            set
            {
                _analogValueString = value;
                OnPropertyChanged();
            }
        }

        public int ElectricalResistance
        {
            get
            {
                return _electricalResistance;
            }
            private set
            {
                _electricalResistance = value;
                // Divides by 1000 and keeps two decimals, so 4700 shows as 4.70 kΩ.
                ElectricalResistanceString = $"{value/1000.0:F2} kΩ";
                OnPropertyChanged();
            }
        }

        public int Signal
        {
            get { return signal; }
            set
            {
                signal = value;
                // -1 means no signal reading and shows the not-used text; any other value is shown
                // as a percentage, e.g. 85 becomes 85%.
                if (signal == -1)
                {
                    SignalString = Translations.DiagnosticZoneNotUsed;
                }
                else
                {
                    SignalString = $"{signal}%";
                }
                OnPropertyChanged();
            }
        }

        public string SignalString
        {
            get { return signalString; }
            private set
            {
                signalString = value;
                OnPropertyChanged();
            }
        }

        public int Noise
        {
            get { return noise; }
            set
            {
                noise = value;
                // Same rule as Signal: -1 shows the not-used text, otherwise the value with a
                // percent sign.
                if (noise == -1)
                {
                    NoiseString = Translations.DiagnosticZoneNotUsed;
                }
                else
                {
                    NoiseString = $"{noise}%";
                }
                OnPropertyChanged();
            }
        }

        public string NoiseString
        {
            get { return noiseString; }
            private set
            {
                noiseString = value;
                OnPropertyChanged();
            }
        }

        public int Battery
        {
            get { return battery; }
            set
            {
                battery = value;
                // Same rule as Signal: -1 shows the not-used text, otherwise the value with a
                // percent sign.
                if (battery == -1)
                {
                    BatteryString = Translations.DiagnosticZoneNotUsed;
                }
                else
                {
                    BatteryString = $"{battery}%";
                }
                OnPropertyChanged();
            }
        }

        public string BatteryString
        {
            get { return batteryString; }
            private set
            {
                batteryString = value;
                OnPropertyChanged();
            }
        }

        public string ElectricalResistanceString
        {
            get
            {
                return _electricalResistanceString;
            }
            private set
            {
                _electricalResistanceString = value;
                OnPropertyChanged();
            }
        }

        public string LineStateString
        {
            get { return _lineState; }
            set
            {
                // Only a change into the on state counts, so writing on again while already on
                // does not complete a test. The comparison is on the translated text, so the
                // incoming state string must equal DiagnosticZoneStateOn exactly to match.
                if (value == Translations.DiagnosticZoneStateOn && _lineState != Translations.DiagnosticZoneStateOn)
                {
                    // A pending TriggerLine test passes when the line turns on; other statuses are
                    // left as they are.
                    if (Tested == TestStatus.TriggerLine)
                    {
                        Tested = TestStatus.Ok;
                    }
                }
                _lineState = value;
                OnPropertyChanged();
            }
        }

        public StateCalculation.LineState State
        {
            // Write-only entry that converts a LineState to its text and goes through
            // LineStateString, so the same test check applies.
            set { LineStateString = StateCalculation.StateString(value); }
        }

        public enum TestStatus
        {
            Ok,
            TriggerLine,
            Unknown
        }

        /// <summary>
        /// Always Hidden; the value depends on no state.
        /// </summary>
        public Visibility Visible
        {
            get
            {
                return Visibility.Hidden;
            }
        }

        #region Notify Variables
        /// <summary>
        /// -1 is the no-reading value the setters check for; the matching strings start at the
        /// no-value text until a setter runs.
        /// </summary>
        private int signal = -1;
        private int noise = -1;
        private int battery = -1;

        public event PropertyChangedEventHandler PropertyChanged;
        #endregion

        private int _num ;
        private string _name = "";
        private string _lineName = "";
        private string _inputName = "";
        #region LineState

        /// <summary>
        /// Starts at the no-value text, so the first on state received counts as a change into on.
        /// </summary>
        private string _lineState = Translations.DiagnosticZoneNoValue;

        #endregion

        #region ElectricalResistance

        private int _electricalResistance;

        #endregion

        #region ElectricalResistanceString

        private string _electricalResistanceString = Translations.DiagnosticZoneNoValue;

        #endregion
        private string signalString = Translations.DiagnosticZoneNoValue;
        private string noiseString = Translations.DiagnosticZoneNoValue;
        private string batteryString = Translations.DiagnosticZoneNoValue;

        /// <summary>
        /// New lines start untested and show in black.
        /// </summary>
        private TestStatus _tested = TestStatus.Unknown;

        #region AnalogValueString

        private string _analogValueString = Translations.DiagnosticZoneNoValue;

        #endregion

        #region AnalogValue

        private int _analogValue;

        #endregion


        #region PropertyRaised

        [NotifyPropertyChangedInvocator]
        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        #endregion

        /// <summary>
        /// Re-reads the line's configured name from the settings list; it must be called again
        /// after names change for LineName to follow.
        /// </summary>
        public void ReloadName()
        {
            LineName = SystemLoaded.System.Instance.LinesSettings.ElementAt(Num - 1).Name;
        }
    }
}
