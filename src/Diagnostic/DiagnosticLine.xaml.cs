/*
 * A WPF page lists the diagnostic line settings in a grid whose columns are generated from the row
 * type, bound to one shared model. The constructor loads that model from the loaded system
 * singleton before binding it. NavigateTo asks each row to refresh its name when the page is shown
 * again. The model also exposes a command that, whatever its parameter, sets every loaded line's
 * test status to TriggerLine.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Reflection;
using System.Windows.Controls;

namespace AlarmConfiguration.Diagnostic
{
    /// <summary>
    /// Interaction logic for DiagnosticLine.xaml
    /// </summary>
    public partial class DiagnosticLine : Page, ITreeViewChanged
    {
        public DiagnosticLine()
        {
            InitializeComponent();
            // Every new page reloads the shared model, so each page sees the list the system
            // singleton holds at that moment.
            var model = DiagnosticLineModel.Instance;
            model.Load();
            DataContext = model;
        }

		/// <summary>
		/// Headers change only when the property carries a non-empty display name; otherwise the
		/// grid keeps the property name.
		/// </summary>
		private void OnAutoGeneratingColumn(object sender, DataGridAutoGeneratingColumnEventArgs e)
		{
			string displayName = GetPropertyDisplayName(e.PropertyDescriptor);
			if (!string.IsNullOrEmpty(displayName))
			{
				e.Column.Header = displayName;
			}
		}

		/// <summary>
		/// Get the attribute name
		/// </summary>
		/// <param name="descriptor">The attribute to retrieve the name for</param>
		/// <returns>The name of the property if the attribute is found, otherwise null</returns>
		private string GetPropertyDisplayName(object descriptor)
		{
			// The grid may pass either a PropertyDescriptor or a PropertyInfo; any other object
			// yields null.
			PropertyDescriptor pd = descriptor as PropertyDescriptor;

			if (pd != null)
			{
				// Check for DisplayName attribute and set the column header accordingly
				DisplayNameAttribute displayName = pd.Attributes[typeof(DisplayNameAttribute)] as DisplayNameAttribute;

				// DisplayNameAttribute.Default, whose name is empty, counts as no attribute.
				if (displayName != null && displayName != DisplayNameAttribute.Default)
				{
					return displayName.DisplayName;
				}
			}
			else
			{
				PropertyInfo pi = descriptor as PropertyInfo;
				if (pi != null)
				{
					// Check for DisplayName attribute and set the column header accordingly
					Object[] attributes = pi.GetCustomAttributes(typeof(DisplayNameAttribute), true);

					// Attributes inherited from base declarations count too, and the first
					// non-default one wins.
					foreach (object attribute in attributes)
					{
						DisplayNameAttribute displayName = attribute as DisplayNameAttribute;

						if (displayName != null && displayName != DisplayNameAttribute.Default)
						{
							return displayName.DisplayName;
						}
					}
				}
			}

			return null;
		}

		/// <summary>
		/// Only names are refreshed; the list itself is not reloaded here, so a new list appears
		/// only after another Load.
		/// </summary>
		public void NavigateTo()
		{
			DiagnosticLineModel.Instance.ReloadNames();
		}
	}


	public class DiagnosticLineModel
	{
		private static DiagnosticLineModel _instance;
		/// <summary>
		/// Created on first access and then shared for the life of the process.
		/// </summary>
		public static DiagnosticLineModel Instance
		{
			get
			{
				if (_instance == null)
					_instance = new DiagnosticLineModel();
				return _instance;
			}
		}
		public IList<DiagnosticLineValues> DiagnosticLinesSettings { get; set; }
		public System.Windows.Input.ICommand LineTestClicked { get; private set; }
		/// <summary>
		/// The list is still null at this point, so this first command does nothing when executed.
		/// </summary>
		private DiagnosticLineModel() {
			LineTestClicked = new LineTestCommand(DiagnosticLinesSettings);
		}

		public void Load()
		{
			DiagnosticLinesSettings = AlarmConfiguration.SystemLoaded.System.Instance.DiagnosticLinesSettings;
			// The command keeps the list reference it was built with, so it is rebuilt whenever
			// the list is replaced.
			LineTestClicked = new LineTestCommand(DiagnosticLinesSettings);
		}
		public void ReloadNames()
		{
			// Nothing has been loaded yet, so there are no rows to refresh.
			if(DiagnosticLinesSettings == null) return;
			foreach (DiagnosticLineValues diagnosticLineValues in DiagnosticLinesSettings)
			{
				diagnosticLineValues.ReloadName();
			}
		}

		private class LineTestCommand : System.Windows.Input.ICommand
		{
			private IList<DiagnosticLineValues> DiagnosticLinesSettings { get; set; }
			public LineTestCommand(IList<DiagnosticLineValues> diagnosticLinesSettings)
			{
				DiagnosticLinesSettings = diagnosticLinesSettings;
			}

			public bool CanExecute(object parameter)
			{
				return true;
			}

			public void Execute(object parameter)
			{
				if(DiagnosticLinesSettings == null) return;
				foreach (DiagnosticLineValues diagnosticLineValues in DiagnosticLinesSettings)
				{
					// Only the status is set here; any reaction to it lies in
					// DiagnosticLineValues.
					diagnosticLineValues.Tested = DiagnosticLineValues.TestStatus.TriggerLine;
				}
			}

			public event EventHandler CanExecuteChanged;
		}
	}
}
