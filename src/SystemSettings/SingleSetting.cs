using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Input;
using AlarmConfiguration.Annotations;

namespace AlarmConfiguration.SystemSettings
{
    /// <summary>
    /// Single setting which gets added to a page or list of single settings
    /// </summary>
    public class SingleSetting : DependencyObject, INotifyPropertyChanged
    {
        /// <summary>
        /// Description to display at the side of the element
        /// </summary>
        private string _title;

        /// <summary>
        /// Only Title skips the notification when the value is unchanged; every other setter raises
        /// PropertyChanged, and any callback, on each assignment, even with the same value.
        /// </summary>
        public string Title { 
            get => _title;
            set {
                if (_title == value) return;
                _title = value;
                OnPropertyChanged();
            }
        }
        /// <summary>
        /// Tooltip for the given element
        /// </summary>
        private string _tooltip;

        public string ToolTip { get => _tooltip; set { _tooltip = value; OnPropertyChanged(); } }
        /// <summary>
        /// Disables the given element
        /// </summary>
        private bool _isEnabled = true;

        public bool IsEnabled { get => _isEnabled; set { _isEnabled = value; OnPropertyChanged(); } }
        /// <summary>
        /// Value to display for the numeric element
        /// </summary>
        private int _value;

        /// <summary>
        /// Stored and reported as given; this class does not hold it within Minimum and Maximum.
        /// The callback also runs from object initializers, so assign ValueChanged after Value to
        /// keep the initial value from being reported.
        /// </summary>
        public int Value { get => _value; set { _value = value; OnPropertyChanged(); ValueChanged?.Invoke(value); } }
        /// <summary>
        /// Action to execute when changes to the numeric element are made
        /// </summary>

        public Action<int> ValueChanged { get; set; }
        /// <summary>
        /// Minimum numeric value
        /// </summary>
        private int _minimum;

        public int Minimum { get => _minimum; set { _minimum = value; OnPropertyChanged(); } }
        /// <summary>
        /// Maximum numeric value
        /// </summary>
        private int _maximum;
        public int Maximum { get => _maximum; set { _maximum = value; OnPropertyChanged(); } }

        /// <summary>
        /// Visibility of the numeric element
        /// </summary>
        private bool _numericSettingsVisible;
        public bool NumericSettingsVisible { get => _numericSettingsVisible; set { _numericSettingsVisible = value; OnPropertyChanged(); } }
        /// <summary>
        /// Visibility of the combo box element
        /// </summary>
        private bool _comboBoxVisible;
        public bool ComboBoxVisible { get => _comboBoxVisible; set { _comboBoxVisible = value; OnPropertyChanged(); } }
        /// <summary>
        /// Items of the ComboBox
        /// </summary>
        private IList<string> _comboBoxItems;
        /// <summary>
        /// The list is stored by reference; changes to its contents raise no notification here.
        /// </summary>
        public IList<string> ComboBoxItems { get => _comboBoxItems; set { _comboBoxItems = value; OnPropertyChanged(); } }
        /// <summary>
        /// ComboBox selected item index
        /// </summary>
        private int _comboBoxIndex;

        /// <summary>
        /// Reported as given, with no check against the count of ComboBoxItems.
        /// </summary>
        public int ComboBoxIndex { get => _comboBoxIndex; set { _comboBoxIndex = value; OnPropertyChanged(); ComboBoxIndexChanged?.Invoke(value); } }
        /// <summary>
        /// The action to execute when the ComboBox index changes
        /// </summary>

        public Action<int> ComboBoxIndexChanged { get; set; }
        /// <summary>
        /// Visibility of the check box element
        /// </summary>
        private bool _checkBoxVisible;

        /// <summary>
        /// Showing the check box hides the title, and hiding it again leaves ShowTitle false;
        /// ShowTitle raises its own notification before this one.
        /// </summary>
        public bool CheckBoxVisible {
            get => _checkBoxVisible;
            set { 
                _checkBoxVisible = value;
                if (value)
                    ShowTitle = false;
                OnPropertyChanged();
            }
        }
        /// <summary>
        /// Whether the check box is checked or not
        /// </summary>
        private bool _checkBoxSet;

        public bool CheckBoxSet { get => _checkBoxSet; set { _checkBoxSet = value; OnPropertyChanged(); CheckBoxSetChanged?.Invoke(value); } }
        /// <summary>
        /// Use bold font in check box element
        /// </summary>
        private FontWeight _checkBoxFontWeight = FontWeights.Normal;

        public FontWeight CheckBoxFontWeight { get => _checkBoxFontWeight; set { _checkBoxFontWeight = value; OnPropertyChanged(); } }
        /// <summary>
        /// The action to execute when the Checkbox changes
        /// </summary>
        public Action<bool> CheckBoxSetChanged { get; set; }

        /// <summary>
        /// Visibility of the button
        /// </summary>
        private bool _buttonVisible;

        public bool ButtonVisible { get => _buttonVisible; set { _buttonVisible = value; OnPropertyChanged(); } }

        /// <summary>
        /// ICommand associated with the button
        /// </summary>
        private ICommand _buttonCommand;
        public ICommand ButtonCommand { get => _buttonCommand; set { _buttonCommand = value; OnPropertyChanged(); } }

        /// <summary>
        /// Show title or not
        /// </summary>
        private bool _showTitle = true; 
        public bool ShowTitle { get => _showTitle; set { _showTitle = value; OnPropertyChanged(); } }
        /// <summary>
        /// Visibility of the text box element
        /// </summary>
        private bool _textBoxVisible;

        public bool TextBoxVisible { get => _textBoxVisible; set { _textBoxVisible = value; OnPropertyChanged(); } }

       
        /// <summary>
        /// Enable/disable text box
        /// </summary>
        private bool _textBoxIsEnabled = true;
        public bool TextBoxIsEnabled { get => _textBoxIsEnabled; set { _textBoxIsEnabled = value; OnPropertyChanged(); } }

        /// <summary>
        /// Enable/disable Ip field
        /// </summary>
        private bool _ipFieldEnabled = true;
        public bool IpFieldIsEnabled { get => _ipFieldEnabled; set { _ipFieldEnabled = value; OnPropertyChanged(); } 
        }

        /// <summary>
        /// Visibility of the Ip field element
        /// </summary>
        private bool _ipFieldVisible;

        public bool IpFieldVisible { get => _ipFieldVisible; set { _ipFieldVisible = value; OnPropertyChanged(); } }

        // Using a DependencyProperty as the backing store for SetText.  This enables animation, styling, binding, etc...
        public static readonly DependencyProperty TextBoxTextProperty = DependencyProperty.Register("SetText", typeof(string),
            typeof(SingleSetting), new PropertyMetadata("", OnSetTextChanged));
        
        /// <summary>
        /// dependency to update the text box when the property changes
        /// </summary>
        /// <param name="d"></param>
        /// <param name="e"></param>
        private static void OnSetTextChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            (d as SingleSetting)?.OnSetTextChanged(e);
        }

        /// <summary>
        /// Forwarding to TextBoxText means a change of the dependency property also fires
        /// TextBoxTextChanged; WPF calls this only when the new value differs from the old one,
        /// starting from the empty default.
        /// </summary>
        private void OnSetTextChanged(DependencyPropertyChangedEventArgs e)
        {
            // The property holds a string; a source that became null passes on null.
            TextBoxText = (string)e.NewValue;
        }

        /// <summary>
        /// Text to display in the text box element
        /// </summary>
        private string _textBoxText;

        /// <summary>
        /// Fires TextBoxTextChanged on every assignment, whether from binding, from the dependency
        /// property or from code; a callback that writes back to TextBoxText would re-enter this
        /// setter without end.
        /// </summary>
        public string TextBoxText { 
            get => _textBoxText; 
            set { 
                _textBoxText = value; 
                OnPropertyChanged(); 
                TextBoxTextChanged?.Invoke(value); 
            } 
        }
        /// <summary>
        /// Maximum text length in the text box
        /// </summary>
        private int _textBoxLength;

        public int TextBoxLength { get => _textBoxLength; set { _textBoxLength = value; OnPropertyChanged(); } }

        /// <summary>
        /// Text to display in the Ip field element
        /// </summary>
        private string _ipFieldText = string.Empty;

        /// <summary>
        /// Starts as an empty string rather than null, unlike TextBoxText.
        /// </summary>
        public string IpFieldText {
            get => _ipFieldText;
            set {
                _ipFieldText = value;
                OnPropertyChanged();
                IpFieldTextChanged?.Invoke(value);
            }
        }

        /// <summary>
        /// The action to execute when the text changes in the text box
        /// </summary>
        public Action<string> TextBoxTextChanged { get; set; }

        /// <summary>
        /// The action to execute when the text changes in the Ip field
        /// </summary>
        public Action<string> IpFieldTextChanged { get; set; }

        

        /// <summary>
        /// Time Settings visibility
        /// </summary>
        private bool _timeSettingsVisible;

        public bool TimeSettingsVisible { get => _timeSettingsVisible; set { _timeSettingsVisible = value; OnPropertyChanged(); } }
        /// <summary>
        /// Current time to display
        /// </summary>
        private DateTime _time;

        /// <summary>
        /// Time and Date are separate values, each DateTime.MinValue until set, and each reports
        /// through its own callback.
        /// </summary>
        public DateTime Time { get => _time; set { _time = value; OnPropertyChanged(); TimeChanged?.Invoke(value); } }

        /// <summary>
        /// Change time callback
        /// </summary>
        public Action<DateTime> TimeChanged { get; set; }

        /// <summary>
        /// Date Setting
        /// </summary>
        private DateTime _dateTime;

        public DateTime Date { get => _dateTime; set { _dateTime = value; OnPropertyChanged(); DateChanged?.Invoke(value); } }
        /// <summary>
        /// Change date callback
        /// </summary>
        public Action<DateTime> DateChanged { get; set; }

        /// <summary>
        /// Maximum Days
        /// </summary>
        private int _daysMaximum;

        /// <summary>
        /// DaysMaximum and DaysMinimum are only stored and announced here; nothing in this class
        /// checks Date against them.
        /// </summary>
        public int DaysMaximum { get => _daysMaximum; set { _daysMaximum = value; OnPropertyChanged(); } }
        /// <summary>
        /// Minimum Days
        /// </summary>
        private int _daysMinimum;

        public int DaysMinimum { get => _daysMinimum; set { _daysMinimum = value; OnPropertyChanged(); } }
        /// <summary>
        /// Date Setting Visibility
        /// </summary>
        private bool _datePickerVisible;

        public bool DatePickerVisible { get => _datePickerVisible; set { _datePickerVisible = value; OnPropertyChanged(); } }
        /// <summary>
        /// Password Setting Visibility
        /// </summary>
        private bool _passwordBoxVisible;
        public bool PasswordBoxVisible { get => _passwordBoxVisible; set { _passwordBoxVisible = value; OnPropertyChanged(); } }

        /// <summary>
        /// Listeners run synchronously on whichever thread runs the setter.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// CallerMemberName fills in the calling property's name, so each setter announces itself
        /// without a string literal.
        /// </summary>
        [NotifyPropertyChangedInvocator]
        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null) =>
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
    }
}
