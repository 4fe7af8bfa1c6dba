/*
 * Shows a countdown window while one line is being scanned. Loading the window records the start
 * second and starts a 200 ms timer. Each tick works out how much of the line's scan interval is
 * left, shows it as minutes:seconds, and closes the window once time runs out or the line's
 * settings no longer mark it as scanned. Every way out goes through CloseWindow, which stops the
 * line scan in the shared settings and disposes the timer.
 */
using System;
using System.Timers;
using System.Windows;
using AlarmConfiguration.Annotations;
using AlarmConfiguration.Resources;
using MahApps.Metro.Controls;

namespace AlarmConfiguration.Lines {
    /// <summary>
    /// Interaction logic for LineScanning.xaml
    /// </summary>
    public partial class LineScanning : MetroWindow {
        /// <summary>
        /// One-based line number; every access uses LinesSettings[Num - 1].
        /// </summary>
        public int     Num;
        private double startTime;
        /// <summary>
        /// A System.Timers.Timer raises Elapsed on a thread-pool thread, so label updates and Close
        /// go through the application dispatcher.
        /// </summary>
        private Timer timer = new Timer();

        public LineScanning ( int number ) {
            this.Loaded += WindowLoaded;
            InitializeComponent ();
            Num         =  number;
            timer.Interval =  200;
            timer.Elapsed  += TimerOnElapsed;
        }

        private void TimerOnElapsed ( object sender, ElapsedEventArgs e ) {
            double unixTime = DateTimeOffset.Now.ToUnixTimeSeconds ();
            // The interval is in milliseconds and is re-read on every tick. For example, an
            // interval of 60000 gives 60 s; a start at second 1000 and a tick at second 1045 leave
            // 15 s.
            double lineScanTime = SystemLoaded.System.Instance.LinesSettings[Num - 1].lineScan.GetInterval () / 1000.0;
            var    remainTime   = startTime + lineScanTime - unixTime;
            // Closes either on timeout or when the scan flag has been cleared elsewhere in the
            // settings.
            if ( remainTime < 0 || !SystemLoaded.System.Instance.LinesSettings[Num - 1].IsLineScanned ) {
                CloseWindow ();
            }

            ShowTimeLeft ( (int)remainTime );
        }

        private void ShowTimeLeft ( int seconds ) {
            Application.Current.Dispatcher.Invoke ( () => {
                // Minutes come from integer division and seconds are padded to two digits, so 75
                // shows as 1:15.
                TimeLabel.Content = $@"{Translations.LineScanTimeLeft} {seconds / 60}:{seconds % 60:00}";
            } );
        }

        [UsedImplicitly]
        private void MetroWindow_Closed ( object sender, EventArgs e ) {
            CloseWindow ();
        }

        [UsedImplicitly]
        private void Stop_Click ( object sender, RoutedEventArgs e ) {
            CloseWindow ();
        }

        /// <summary>
        /// Shared by the Stop button, the Closed event and the timer path. It clears the scan in
        /// the settings before stopping and disposing the timer.
        /// </summary>
        private void CloseWindow () {
            SystemLoaded.System.Instance.LinesSettings[Num - 1].StopScanningLine ();
            timer.Stop ();
            timer.Dispose ();
            Application.Current.Dispatcher.Invoke ( () => { Close (); } );
        }

        private void WindowLoaded ( object sender, RoutedEventArgs e ) {
            // Whole Unix seconds, matching the tick's clock, so the remaining time changes in
            // one-second steps.
            startTime = DateTimeOffset.Now.ToUnixTimeSeconds ();
            timer.Start ();
        }
    }
}
