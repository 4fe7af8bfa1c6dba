/*
 * A lazily created single model that exposes the system's list of output diagnostic rows to the
 * output page and refreshes their names. Load must run before ReloadNames has any rows to update.
 */
using System.Collections.Generic;

namespace AlarmConfiguration.Diagnostic
{
    public class DiagnosticOutputModel
    {
        private static DiagnosticOutputModel _instance;

        public static DiagnosticOutputModel Instance
        {
            get
            {
                if (_instance == null)
                {
                    _instance = new DiagnosticOutputModel();
                }
                return _instance;
            }
        }

        public IList<DiagnosticOutputValues> DiagnosticOutputSettings { get; set; }

        private DiagnosticOutputModel()
        {
        }

        public void Load()
        {
            // Assigns the list reference held by the system, so the rows are the same objects, not
            // copies.
            DiagnosticOutputSettings = SystemLoaded.System.Instance.DiagnosticOutputSettings;
        }

        public void ReloadNames()
        {
            // Before Load the list is null, and nothing is refreshed.
            if (DiagnosticOutputSettings == null) return;
            foreach (var diagnosticOutputValues in DiagnosticOutputSettings)
            {
                diagnosticOutputValues.ReloadName();
            }
        }
    }
}
