using System;
using System.Windows;
using MahApps.Metro.Controls;

namespace AlarmConfiguration
{
    /// <summary>
    /// Asks whether to keep the idle connection to the panel, counting down the time left.
    /// MainWindow answers the events and closes the window.
    /// </summary>
    public partial class SessionTimeoutWindow : MetroWindow
    {
        public event EventHandler YesEvent;
        public event EventHandler NoEvent;

        public SessionTimeoutWindow()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Shows the time left as minutes and seconds.
        /// </summary>
        public void SetTimer(TimeSpan timeLeft)
        {
            TimerText.Text = timeLeft.ToString(@"mm\:ss");
        }

        private void Yes_Click(object sender, RoutedEventArgs e)
        {
            YesEvent?.Invoke(this, EventArgs.Empty);
        }

        private void No_Click(object sender, RoutedEventArgs e)
        {
            NoEvent?.Invoke(this, EventArgs.Empty);
        }
    }
}
