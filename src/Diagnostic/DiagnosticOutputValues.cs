/*
 * Represents one numbered output in the diagnostics grid: its module name, configured name,
 * current state text, and two commands that switch it on or off. The constructor derives the
 * module name from Num and builds the commands. Execute packs Num and the target state into an
 * OutputStateChanged message and sends it over the UART link. State is set from outside and drives
 * StateString, while ReloadName and Polarity read the output settings by the 1-based Num.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Input;
using AlarmConfiguration.Annotations;
using AlarmConfiguration.Outputs;
using AlarmConfiguration.Resources;
using AlarmConfiguration.Structs;

namespace AlarmConfiguration.Diagnostic
{
    public class DiagnosticOutputValues : INotifyPropertyChanged
    {
        public DiagnosticOutputValues(int num)
        {
            // Num 1 to 5 belong to the master and 6 to 19 to expanders; above 19, Name stays
            // empty.
            Num = num;
            if (Num <= 5)
            {
                Name = Translations.DiagnosticModuleMaster;
            }
            else if (Num <= 19)
            {
                // Two outputs per expander: Num 6 gives 2/2 = 1 and Num 7 gives 3/2 = 1, Num 8
                // gives 2, and Num 19 gives 7.
                Name = string.Format(Translations.DiagnosticModuleExpander, (Num - 4)/2);
            }
            // Each command captures Num at construction, so later changes to Num do not change
            // which output the buttons switch.
            TurnOnCommand = new OutputCommand(Num, OutputStateChanged.OutputState.On);
            TurnOffCommand = new OutputCommand(Num, OutputStateChanged.OutputState.Off);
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

        public string OutputName
        {
            get
            {
                return _outputName;
            }
            set
            {
                _outputName = value;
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
                // NumString is computed from _num, so it is notified here as well.
                OnPropertyChanged("NumString");
            }
        }

        public string NumString
        {
            get
            {
                if (_num == 1)
                {
                    // Output 1 is shown as BELL(1); every other number is shown as plain digits.
                    return "BELL(1)";
                }
                return _num.ToString();
            }
        }

        private OutputPolarity Polarity
        {
            get
            {
                // Pulse and constant types with the same polarity map to the same value; any other
                // type throws.
                switch (SystemLoaded.System.Instance.OutputsSettings.ElementAt(Num - 1).OutO)
                {
                    case Output.OutputType.PulseNO:
                        return OutputPolarity.NO;
                    case Output.OutputType.PulseNC:
                        return OutputPolarity.NC;
                    case Output.OutputType.ConstantNO:
                        return OutputPolarity.NO;
                    case Output.OutputType.ConstantNC:
                        return OutputPolarity.NC;
                    default:
                        throw new ArgumentOutOfRangeException();
                }
            }
        }

        public string StateString
        {
            get
            {
                // Each listed state has its own translated text; an unlisted value throws.
                switch (State)
                {
                    case OutputStateChanged.OutputState.Unknown:
                        return Translations.DiagnosticOutputStateUnknown;
                    case OutputStateChanged.OutputState.On:
                        return Translations.DiagnosticOutputStateOn;
                    case OutputStateChanged.OutputState.Off:
                        return Translations.DiagnosticOutputStateOff;
                    case OutputStateChanged.OutputState.Fire:
                        return Translations.DiagnosticOutputStateFire;
                    case OutputStateChanged.OutputState.Gas:
                        return Translations.DiagnosticOutputStateGas;
                    case OutputStateChanged.OutputState.CO:
                        return Translations.DiagnosticOutputStateCO;
                    default:
                        throw new ArgumentOutOfRangeException();
                }
            }
        }

        public ICommand TurnOnCommand { get; }

        public ICommand TurnOffCommand { get; }

        private class OutputCommand : ICommand
        {
            private int Num { get; }
            private OutputStateChanged.OutputState State { get; }

            public OutputCommand(int num, OutputStateChanged.OutputState state)
            {
                Num = num;
                State = state;
            }

            public bool CanExecute(object parameter)
            {
                // Always executable, and CanExecuteChanged is never raised, so bound buttons stay
                // enabled.
                return true;
            }

            public void Execute(object parameter)
            {
                // Num is narrowed to a byte for the message, and the state is the one fixed when
                // the command was built.
                OutputStateChanged param = new OutputStateChanged {Num = (byte) Num, State = State};
                UartCommunication.Communication.Instance.SendCommand(Commands.COMMAND_OUTPUT_STATE_SET, param.ToBytes());
            }

            public event EventHandler CanExecuteChanged;
        }

        private enum OutputPolarity
        {
            NO,
            NC
        }

        public OutputStateChanged.OutputState State
        {
            get
            {
                return _state;
            }
            set
            {
                _state = value;
                OnPropertyChanged();
                // StateString is derived from State and has no setter, so it is notified along
                // with it.
                OnPropertyChanged("StateString");
            }
        }

        #region Notify Variables
        int _num;

        string _name = "";

        string _outputName = "";

        OutputStateChanged.OutputState _state;

        public event PropertyChangedEventHandler PropertyChanged;
        #endregion

        #region PropertyRaised

        [NotifyPropertyChangedInvocator]
        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        #endregion

        public void ReloadName()
        {
            // Num is 1-based here too: output 1 is element 0 of the outputs settings.
            OutputName = SystemLoaded.System.Instance.OutputsSettings.ElementAt(Num - 1).Name;
        }
    }
}
