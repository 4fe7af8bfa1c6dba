/*
 * Runs actions on the application's UI thread through a lazily created singleton: directly when
 * already on that thread, otherwise by a blocking dispatcher invoke.
 */
using System;
using System.Windows.Threading;

namespace AlarmConfiguration.ThreadControl
{
    public class ThreadControl : DispatcherObject
    {
        private static ThreadControl _instance;
        public static ThreadControl Instance
        {
            get
            {
                // The instance is created on the UI thread so that its Dispatcher belongs to that
                // thread.
                if (_instance == null)
                    App.Current.Dispatcher.Invoke(() => _instance = new ThreadControl());
                return _instance;
            }
        }

        public void DispatchIfNecessary(Action action)
        {
            if (_instance.Dispatcher.CheckAccess())
                action.Invoke();
            else
            {

                _instance.Dispatcher.Invoke(action);
            }

        }
    }
}
