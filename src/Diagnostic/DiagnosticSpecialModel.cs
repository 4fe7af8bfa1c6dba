/*
 * A lazily created model behind the module diagnostics page, exposing the system's list of module
 * rows and a serial number that raises change notifications. Load fills the list, and SerialNumber
 * is set from outside.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using AlarmConfiguration.Annotations;

namespace AlarmConfiguration.Diagnostic
{
    public class DiagnosticSpecialModel : INotifyPropertyChanged
    {
        private static DiagnosticSpecialModel _instance;

        /// <summary>
        /// No constructor is declared, so the implicit public one exists, and any instance made
        /// with new is separate from this shared one.
        /// </summary>
        public static DiagnosticSpecialModel Instance
        {
            get
            {
                if (_instance == null)
                {
                    _instance = new DiagnosticSpecialModel();
                }
                return _instance;
            }
        }

        public IList<DiagnosticSpecialValues> DiagnosticSpecialSettings { get; set; }

        public void Load()
        {
            // Takes the list reference held by the system, so the rows are shared, not copied.
            DiagnosticSpecialSettings = SystemLoaded.System.Instance.DiagnosticSpecialSettings;
        }

        private string _serialNumber = "";

        public string SerialNumber
        {
            get { return _serialNumber; }
            set
            {
                // Skips notification when the value is unchanged.
                if (value == _serialNumber)
                    return;
                _serialNumber = value;
                OnPropertyChanged();
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        [NotifyPropertyChangedInvocator]
        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
