/*
 * Declares a user control whose title, child item sequence and two column widths are dependency
 * properties, so each can be set in markup, bound or styled. Each CLR property only forwards to
 * GetValue or SetValue on its registered field and adds no logic of its own.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;

namespace AlarmConfiguration.Controls
{
    /// <summary>
    /// Logika interakcji dla klasy GroupBox.xaml
    /// </summary>
    public partial class GroupBox : UserControl
    {
        public static readonly DependencyProperty TitleProperty = DependencyProperty.Register("Title", typeof(string), typeof(GroupBox), new PropertyMetadata("Title"));
        /// <summary>
        /// No metadata is given, so Controls reads null until something sets it.
        /// </summary>
        public static readonly DependencyProperty ControlsProperty = DependencyProperty.Register("Controls", typeof(IEnumerable<object>), typeof(GroupBox));
        /// <summary>
        /// Registered without metadata, so LeftColumnWidth starts at 0.0, the default for double.
        /// </summary>
        public static readonly DependencyProperty LeftColumnWidthProperty = DependencyProperty.Register("LeftColumnWidth", typeof(double), typeof(GroupBox));
        /// <summary>
        /// The default has to be written as 150.0. An int literal would not match the double
        /// property type, and registration would throw when the class is first used.
        /// </summary>
        public static readonly DependencyProperty RightColumnWidthProperty = DependencyProperty.Register("RightColumnWidth", typeof(double), typeof(GroupBox), new PropertyMetadata(150.0));

        public string Title
        {
            get => (string)GetValue(TitleProperty);
            set => SetValue(TitleProperty, value);
        }

        public IEnumerable<object> Controls
        {
            get => (IEnumerable<object>) GetValue(ControlsProperty);
            set => SetValue(ControlsProperty, value);
        }

        public double LeftColumnWidth
        {
            get => (double) GetValue(LeftColumnWidthProperty);
            set => SetValue(LeftColumnWidthProperty, value);
        }
        public double RightColumnWidth
        {
            get => (double) GetValue(RightColumnWidthProperty);
            set => SetValue(RightColumnWidthProperty, value);
        }

        public GroupBox()
        {
            InitializeComponent();
        }
    }
}
