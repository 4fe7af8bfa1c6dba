/*
 * Holds one shared update-progress value that MqttParser writes from update_status payloads, with
 * bound views told of each change through PropertyChanged.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;
using AlarmConfiguration.Annotations;

namespace AlarmConfiguration.MqttCommunication
{
    /// <summary>
    /// Progress of a remote firmware update in percent, as reported on update_status; null while
    /// no update runs.
    /// </summary>
    public class UpdateModel : INotifyPropertyChanged
    {
        /// <summary>
        /// Created on the first read of Instance and reused on every later read.
        /// </summary>
        private static UpdateModel _instance;

        public static UpdateModel Instance
        {
            get { return _instance ?? (_instance = new UpdateModel()); }
        }

        private UpdateModel()
        {
        }

        private int? _progress;

        public int? Progress
        {
            get { return _progress; }
            set
            {
                // There is no equality check, so assigning the same percent again still raises a
                // change notification for Progress.
                _progress = value;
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
