/*
 * Opens the radio settings for one line, with a LineSettingRadioModel for that number as the data
 * context, so bound controls read and write that line's settings.
 */
using System;
using AlarmConfiguration.Annotations;
using MahApps.Metro.Controls;

namespace AlarmConfiguration.Lines {
    /// <summary>
    /// Interaction logic for LineSettingsRadio.xaml
    /// </summary>
    public partial class LineSettingsRadio : MetroWindow {
        [UsedImplicitly]
        public LineSettingsRadio ( int number ) {
            InitializeComponent ();
            DataContext = new LineSettingRadioModel ( number );
        }
        
        /// <summary>
        /// Nothing needs doing on close, because each change is written to the settings as it is
        /// made.
        /// </summary>
        [UsedImplicitly]
        private void MetroWindow_Closed ( object sender, EventArgs e ) {
         
        }
    }
}
