/*
 * Abstract holder for a message, its details and a date; PerformAction throws
 * NotImplementedException unless a derived class overrides it to return a MessageBoxResult.
 */
using System;
using System.Windows;

namespace AlarmConfiguration.MsgBoxEx
{
    public abstract class MsgBoxExDelegate
    {
        public string Message { get; set; }
        public string Details { get; set; }
        public DateTime MessageDate { get; set; }

        public virtual MessageBoxResult PerformAction(string message, string details = null)
        {
            throw new NotImplementedException();
        }
    }
}
