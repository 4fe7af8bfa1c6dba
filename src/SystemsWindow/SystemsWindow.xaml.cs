/*
 * Lists the alarm systems stored in the database and lets the user create, delete or open one. The
 * window's handlers forward grid and button events to SystemsWindowModel, which holds the list
 * loaded from DatabaseConnection. Every Remove from that list raises a yes/no prompt. The answer
 * either deletes the system from the database or puts it back. Creating a system inserts a row and
 * reloads the whole list into a new collection. Opening a system makes it current, loads it, shows
 * MainWindow and closes this window.
 */
using System;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using AlarmConfiguration.Annotations;
using MahApps.Metro.Controls;
using MahApps.Metro.Controls.Dialogs;


namespace AlarmConfiguration.SystemsWindow
{
    /// <summary>
    /// Interaction logic for SystemsWindow.xaml
    /// </summary>
    public partial class SystemsWindow : MetroWindow
    {
        public SystemsWindow()
        {
            InitializeComponent();

            // The model reads the systems from the database in its constructor, so the grid is
            // filled as soon as the window exists.
            DataContext = new SystemsWindowModel();
        }
        

        private async void CreateNewClicked(object sender, RoutedEventArgs e)
        {
            var result = await this.ShowInputAsync("Nowy system", "Ustaw nazwę dla nowego systemu");

            // Only the empty string stops here; a null result still reaches the command, which
            // ignores any parameter that is not a string.
            if(result == "")
                return;
            
            var model = DataContext as SystemsWindowModel;
             // Execute inserts the name and rebuilds Systems, so the grid rebinds to a new
             // collection.
             model?.CreateNewCommand.Execute(result);
        }

        /// <summary>
        /// Deletes the row currently selected in the grid. KeyNotFoundException means no loaded
        /// system has that Id.
        /// </summary>
        private async void DeleteSystem(object sender, RoutedEventArgs e)
        {
            var model = DataContext as SystemsWindowModel;
            if (model != null)
                try
                {
                    var item = MainDataGrid.SelectedItem as Data.AlarmSystem;
                    // With no row selected, item is null and the model's DeleteSystem returns
                    // without removing anything or throwing.
                    model.DeleteSystem(item);
                }
                catch (KeyNotFoundException)
                {
                    MessageBox.Show("Brak systemu o takiej nazwie", "Error",
                        MessageBoxButton.OK,
                        MessageBoxImage.Hand);
                }
        }

        private void DataGrid_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            if (e.ChangedButton != MouseButton.Left) return;

            var item = MainDataGrid.SelectedItem as Data.AlarmSystem;
            if (item != null)
            {
                var model = DataContext as SystemsWindowModel;
                if (model != null)
                {
                    model.SystemSelectedCommand.Execute(item);
                    // Execute opens MainWindow only when the system's components load, but this
                    // window closes in both cases.
                    Close();
                }
            }
        }

        /// <summary>
        /// Uses the property's DisplayName attribute as the column header; when none is found the
        /// generated header stays.
        /// </summary>
        private void OnAutoGeneratingColumn(object sender, DataGridAutoGeneratingColumnEventArgs e)
        {
            var displayName = GetPropertyDisplayName(e.PropertyDescriptor);
            if (!string.IsNullOrEmpty(displayName))
                e.Column.Header = displayName;
        }
        /// <summary>
        /// Handles both PropertyDescriptor and PropertyInfo descriptors, and returns null for
        /// anything else or when no non-default DisplayName is present.
        /// </summary>
        private string GetPropertyDisplayName(object descriptor)
        {
            var propertyDescriptor = descriptor as PropertyDescriptor;
            if (propertyDescriptor != null)
            {
                // For a property without the attribute, the collection's indexer returns the
                // attribute type's default instance, which the next check skips.
                var displayName = propertyDescriptor.Attributes[typeof(DisplayNameAttribute)] as DisplayNameAttribute;
                if (displayName != null && displayName != DisplayNameAttribute.Default)
                {
                    return displayName.DisplayName;
                }
            }
            else
            {
                var propertyInfo = descriptor as System.Reflection.PropertyInfo;
                if (propertyInfo != null)
                {
                    // Inherited attributes count too; the first non-default one found is used.
                    var attributes = propertyInfo.GetCustomAttributes(typeof(DisplayNameAttribute), true);
                    foreach (DisplayNameAttribute attribute in attributes)
                    {
                        if (attribute != null && attribute != DisplayNameAttribute.Default)
                        {
                            return attribute.DisplayName;
                        }
                    }
                }
            }

            return null;
        }
    }

    /// <summary>
    /// Backs the window: Systems is the grid's item source, and the two commands create and open
    /// systems.
    /// </summary>
    public class SystemsWindowModel : INotifyPropertyChanged
    {
        public ObservableCollection<Data.AlarmSystem> Systems
        {
            get => _systems;
            set
            {
                _systems = value;
                // Raising PropertyChanged here lets the grid rebind when Refresh assigns a new
                // collection.
                OnPropertyChanged();
            }
        }

        public System.Windows.Input.ICommand CreateNewCommand
        {
            get
            {
                if (_createNewSystem == null)
                    _createNewSystem = new CreateNewSystemCommand(this);
                return _createNewSystem;
            }
        }

        /// <summary>
        /// Stateless; it works through the SystemLoaded singleton rather than this model.
        /// </summary>
        public System.Windows.Input.ICommand SystemSelectedCommand { get; } = new SystemSelected();

        private ObservableCollection<Data.AlarmSystem> _systems;

        private ICommand _createNewSystem;

        public SystemsWindowModel()
        {
            Systems =
                new ObservableCollection<Data.AlarmSystem>(Database.DatabaseConnection.Instance
                    .AlarmSystems());

            // The handler is attached to this collection instance only, so Refresh must attach it
            // again to each new one.
            Systems.CollectionChanged += SystemsOnCollectionChanged;
        }

        private void SystemsOnCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            // Add and Move actions pass through, so re-adding items and sorting them after a No
            // answer do not raise a second prompt.
            if (e.Action != NotifyCollectionChangedAction.Remove) return;

            var result = MessageBox.Show(Resources.Translations.SystemWindowDeleteSystemText, Resources.Translations.SystemWindowDeleteSystemTitle, MessageBoxButton.YesNo);
            if (result == MessageBoxResult.Yes)
            {
                // Yes deletes each removed system from the database by Id; the grid already no
                // longer shows it.
                foreach (Data.AlarmSystem oldItem in e.OldItems)
                {
                    Database.DatabaseConnection.Instance.RemoveSystem(oldItem.Id);
                }
            }
            else if (result == MessageBoxResult.No)
            {
                // No puts the items back after 100 ms on the UI thread, because the collection
                // cannot be changed while it is still raising this event. They go back into the
                // collection they left, not one Refresh has since read from the database. The
                // list is then re-sorted by AlarmSystem's comparison.
                var timer = new System.Timers.Timer()
                {
                    Interval = 100,
                    AutoReset = false
                };
                timer.Elapsed += (o, args) =>
                {
                    System.Windows.Application.Current.Dispatcher.Invoke(() =>
                    {
                        // e.OldItems is captured by the closure and read when the timer fires,
                        // after this handler has returned.
                        foreach (Data.AlarmSystem oldItem in e.OldItems)
                        {
                            ((ObservableCollection<Data.AlarmSystem>)sender).Add(oldItem);
                        }
                        ((ObservableCollection<Data.AlarmSystem>)sender).Sort();
                    });
                };
                timer.Start();
            }
        }

        private class SystemSelected : System.Windows.Input.ICommand
        {
            public bool CanExecute(object parameter)
            {
                return true;
            }

            public void Execute(object parameter)
            {
                // A non-AlarmSystem parameter leaves the previous CurrentSystem in place and still
                // attempts loading.
                if (parameter is Data.AlarmSystem system)
                {
                    SystemLoaded.System.Instance.CurrentSystem = system;
                }

                // Settings models are loaded and the main window shown only when LoadComponents
                // reports success.
                if (SystemLoaded.System.Instance.LoadComponents())
                {
                    SystemLoaded.System.Instance.LoadSettingsModels();
                    var window = new MainWindow();
                    Application.Current.ShutdownMode = ShutdownMode.OnMainWindowClose;
                    // With OnMainWindowClose and the new window as MainWindow, closing that window
                    // ends the application.
                    Application.Current.MainWindow = window;
                    window.Show();
                }
            }

            public event EventHandler CanExecuteChanged;
        }

        private class CreateNewSystemCommand : System.Windows.Input.ICommand
        {
            private SystemsWindowModel _model;

            public CreateNewSystemCommand(SystemsWindowModel model)
            {
                _model = model;
            }

            public event EventHandler CanExecuteChanged
            {
                // Forwarding to CommandManager.RequerySuggested lets WPF re-query CanExecute on
                // its own triggers.
                add => CommandManager.RequerySuggested += value;
                remove => CommandManager.RequerySuggested -= value;
            }

            public bool CanExecute(object parameter)
            {
                return true;
            }

            public void Execute(object parameter)
            {
                // A parameter that is not a string, such as null, does nothing.
                if (parameter is string newSystemName)
                {
                    Database.DatabaseConnection.Instance.AlarmSystemInsert(newSystemName);
                    // Refresh reloads the list from the database, so the new system appears with
                    // the ids and order the database returns.
                    _model.Refresh();
                }
            }
        }

        /// <summary>
        /// Matches by Id, so of two systems sharing a name only the chosen one goes. The Remove
        /// raises the confirmation in SystemsOnCollectionChanged, which deletes the system or puts
        /// it back. Returning right after Remove keeps the loop from continuing over a changed
        /// collection.
        /// </summary>
        public void DeleteSystem(object parameter)
        {
            // Null or any other type returns silently; the exception is only for an AlarmSystem
            // whose Id is not in the list.
            if (parameter is Data.AlarmSystem system)
            {
                foreach (var existing in _systems)
                    if (existing.Id == system.Id)
                    {
                        _systems.Remove(existing);
                        return;
                    }

                throw new KeyNotFoundException("Brak takiego systemu");
            }
        }

        /// <summary>
        /// Reads all systems again into a new collection; the setter notifies the grid, and the old
        /// collection is no longer shown.
        /// </summary>
        private void Refresh()
        {
            Systems =
                new ObservableCollection<Data.AlarmSystem>(Database.DatabaseConnection.Instance
                    .AlarmSystems());

            Systems.CollectionChanged += SystemsOnCollectionChanged;
        }

        public event PropertyChangedEventHandler PropertyChanged;

        [NotifyPropertyChangedInvocator]
        protected virtual void OnPropertyChanged([System.Runtime.CompilerServices.CallerMemberName] string propertyName = null)
        {
            // Nothing happens when no one listens; CallerMemberName fills in the calling
            // property's name.
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
