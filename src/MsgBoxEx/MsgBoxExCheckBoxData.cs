/*
 * Keeps a check box label and checked state for a message box and raises PropertyChanged on each
 * real change, with IsModified recording that some change was seen.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace AlarmConfiguration.MsgBoxEx
{
    public class MsgBoxExCheckBoxData : INotifyPropertyChanged
    {
        bool isModified;
        public bool IsModified
        {
            get { return isModified; }
            // The setter only ever stores true, so any request that differs from the current
            // value, even false, sets the flag and notifies.
            set
            {
                if (value == isModified)
                    return;
                isModified = true;
                NotifyPropertyChanged();
            }
        }
        public event PropertyChangedEventHandler PropertyChanged;
        protected void NotifyPropertyChanged([CallerMemberName] string propertyName = "")
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
                // A change to another property raises a second event for IsModified, and that
                // nested call stops recursing because its name is IsModified; with no subscriber
                // attached neither event fires and IsModified stays false.
                if (propertyName != "IsModified")
                    this.IsModified = true;
            }
        }
        private string checkBoxText;
        public string CheckBoxText
        {
            set
            {
                if (value != this.checkBoxText)
                {
                    this.checkBoxText = value;
                    NotifyPropertyChanged();
                }
            }
            get
            {
                return this.checkBoxText;
            }
        }
        private bool checkBoxIsChecked;
        public bool CheckBoxIsChecked
        {
            set
            {
                if (value != this.checkBoxIsChecked)
                {
                    this.checkBoxIsChecked = value;
                    NotifyPropertyChanged();
                }
            }
            get
            {
                return this.checkBoxIsChecked;
            }
        }
    }
}
