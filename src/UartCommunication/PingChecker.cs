/*
 * Checks a device link: once started, a timer sends a ping command every 500 ms. Each tick raises
 * Disconnected once more than 10 seconds have passed without Start or ResetDateTime.
 */
using System;
using System.Timers;
using AlarmConfiguration.Structs;

namespace AlarmConfiguration.UartCommunication
{
    public class PingChecker
    {
        public event EventHandler Disconnected;
        private Timer Timer { get; } = new Timer()
        {
            Interval = 500,
            AutoReset = true
        };

        private DateTime LastCommandTime;
        public PingChecker()
        {
            Timer.Elapsed += Timer_Elapsed;
        }
        
        private void Timer_Elapsed(object sender, ElapsedEventArgs e)
        {
            System.Windows.Application.Current.Dispatcher.Invoke(() =>
            {
                Communication.Instance.SendCommand(Commands.COMMAND_PING_PONG_PC);
            });
            // Example: last reset at 10.0 s, ticks at 20.0 and 20.5 s; 20.0 is not past 20.0 but
            // 20.5 is, so Disconnected fires and repeats each tick until reset or Stop.
            if (LastCommandTime.AddSeconds(10) < DateTime.Now)
            {
                Disconnected?.Invoke(this, EventArgs.Empty);
            }
        }

        public void ResetDateTime()
        {
            LastCommandTime = DateTime.Now;
        }
        public void Start()
        {
            Timer.Start();
            LastCommandTime = DateTime.Now;
        }

        public void Stop()
        {
            Timer.Stop();
        }
    }
}
