/*
 * Builds the data for one line's radio settings window as a list of two SingleSetting rows: a
 * checkbox for the 24-hour zone and a combo box for sensitivity. Each row is filled from the
 * line's entry in the shared settings, and its change callback writes the user's choice straight
 * back to that entry. Unlike the scan window, the number is used as the index into LinesSettings
 * without subtracting one.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using AlarmConfiguration.Annotations;
using AlarmConfiguration.Resources;
using AlarmConfiguration.SystemSettings;

namespace AlarmConfiguration.Lines {
    public class LineSettingRadioModel : INotifyPropertyChanged {
        public string                                         RadioSettingsTitle { get; set; } = Translations.LineAjaxSettings;
        /// <summary>
        /// Load assigns a new list instead of clearing the old one, so anything holding the earlier
        /// list keeps the earlier rows.
        /// </summary>
        public IList<SingleSetting> RadioSettings      { get; set; }
        
        public int                                            Num;

        /// <summary>
        /// Raised at the end of Load. During the constructor's call no handler can be attached yet,
        /// so only later Load calls reach subscribers.
        /// </summary>
        public event EventHandler LoadedEvent;

        public LineSettingRadioModel ( int number ) {
            Num = number;
            Load ( number );
        }

        public void Load ( int number ) {
            RadioSettings = new List<SingleSetting> ();
            // The checkbox row hides its title. Its callback captures number, so it writes to the
            // same line it was read from.
            RadioSettings.Add (
                               new SingleSetting {
                                                     Title          = Translations.LineRadio24h,
                                                     CheckBoxVisible = true,
                                                     CheckBoxSet    = SystemLoaded.System.Instance.LinesSettings[number].Radio24Zone,
                                                     ShowTitle      = false,
                                                     CheckBoxSetChanged = s => SystemLoaded.System.Instance.LinesSettings[number].Radio24Zone = s
                                                 }
                              );
            // The stored enum is cast to a byte and used as the combo index, so enum values must
            // match positions in RadioSensitivityTypes. Choosing index 2 stores
            // (Line.RadioSensitivity)2.
            RadioSettings.Add ( new SingleSetting {
                                                            Title        = Translations.LineRadioSensitivity,
                                                            ComboBoxVisible =  true,
                                                            ComboBoxIndex   =  (byte)SystemLoaded.System.Instance.LinesSettings[number].RadioSensitivityTypeO,
                                                            ComboBoxItems   =  SystemLoaded.System.Instance.LinesSettings[number].RadioSensitivityTypes.ToList (),
                                                            ComboBoxIndexChanged = ( i ) => SystemLoaded.System.Instance.LinesSettings[number].RadioSensitivityTypeO = (Line.RadioSensitivity)i
                                                        } );
            // Subscribers are told once both rows exist, whatever values they hold.
            LoadedEvent?.Invoke ( this, EventArgs.Empty );
        }

        #region NotifyPropertyChanged

        public event PropertyChangedEventHandler PropertyChanged;
        [NotifyPropertyChangedInvocator]
        protected virtual void OnPropertyChanged ( [CallerMemberName] string propertyName = null ) {
            PropertyChanged?.Invoke ( this, new PropertyChangedEventArgs ( propertyName ) );
        }

        #endregion
    }
}
