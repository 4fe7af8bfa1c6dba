/*
 * Builds a modal MahApps window with one button for each result the chosen button set allows, and
 * returns the result of the button that was pressed. ShowEx creates and shows the window through
 * DispatchIfNecessary, then reads the private result that a button's Click handler stored before
 * closing. ResultsOf fixes which buttons appear and in what order, and IconOf picks the icon.
 */
using System.Drawing;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Interop;
using System.Windows.Media.Imaging;
using MahApps.Metro.Controls;

namespace AlarmConfiguration.MsgBoxEx
{
    /// <summary>
    /// A modal message box whose buttons follow MessageBoxButtonEx; it can be asked for from any
    /// thread.
    /// </summary>
    public partial class MessageBoxEx : MetroWindow
    {
        /// <summary>
        /// Stays None when the window is closed without a button.
        /// </summary>
        private MessageBoxResultEx _result = MessageBoxResultEx.None;

        private MessageBoxEx(string messageBoxText, string caption, MessageBoxButtonEx button, MessageBoxImage image)
        {
            InitializeComponent();
            Title = caption;
            MessageText.Text = messageBoxText;
            // A null icon, which IconOf returns for None and for any unmapped image, collapses the
            // image slot so no empty area is left.
            Icon icon = IconOf(image);
            if (icon != null)
                IconImage.Source = Imaging.CreateBitmapSourceFromHIcon(icon.Handle, Int32Rect.Empty, BitmapSizeOptions.FromEmptyOptions());
            else
                IconImage.Visibility = Visibility.Collapsed;

            MessageBoxResultEx[] results = ResultsOf(button);
            foreach (MessageBoxResultEx result in results)
            {
                // The first result in the array becomes the default button, so Enter picks OK for
                // OKCancel or Yes for YesNoCancel. The label is the enum name.
                var resultButton = new Button
                {
                    Content = result.ToString(), MinWidth = 75, Margin = new Thickness(5, 0, 0, 0),
                    IsDefault = result == results[0]
                };
                // Each foreach iteration has its own result variable, so every handler stores its
                // own button's value and not the last one's.
                resultButton.Click += (s, e) =>
                {
                    _result = result;
                    Close();
                };
                ButtonsPanel.Children.Add(resultButton);
            }
        }

        /// <summary>
        /// Shows the box on the interface thread and waits for the answer.
        /// </summary>
        public static MessageBoxResultEx ShowEx(string messageBoxText, string caption, MessageBoxButtonEx button, MessageBoxImage image)
        {
            MessageBoxResultEx result = MessageBoxResultEx.None;
            ThreadControl.ThreadControl.Instance.DispatchIfNecessary(() =>
            {
                var box = new MessageBoxEx(messageBoxText, caption, button, image);
                // ShowDialog blocks until the window closes, so _result is final when it is copied
                // on the next line.
                box.ShowDialog();
                result = box._result;
            });
            // Returns None if the delegate has not stored a result by this point or the window was
            // closed without a button.
            return result;
        }

        private static MessageBoxResultEx[] ResultsOf(MessageBoxButtonEx button)
        {
            switch (button)
            {
                case MessageBoxButtonEx.OKCancel: return new[] { MessageBoxResultEx.OK, MessageBoxResultEx.Cancel };
                case MessageBoxButtonEx.AbortRetryIgnore: return new[] { MessageBoxResultEx.Abort, MessageBoxResultEx.Retry, MessageBoxResultEx.Ignore };
                case MessageBoxButtonEx.YesNoCancel: return new[] { MessageBoxResultEx.Yes, MessageBoxResultEx.No, MessageBoxResultEx.Cancel };
                case MessageBoxButtonEx.YesNo: return new[] { MessageBoxResultEx.Yes, MessageBoxResultEx.No };
                case MessageBoxButtonEx.RetryCancel: return new[] { MessageBoxResultEx.Retry, MessageBoxResultEx.Cancel };
                // Any other value, OK included, gives a single OK button.
                default: return new[] { MessageBoxResultEx.OK };
            }
        }

        /// <summary>
        /// The system icon of a MessageBoxImage (Hand = Stop = Error, Exclamation = Warning,
        /// Asterisk = Information); null for None.
        /// </summary>
        private static Icon IconOf(MessageBoxImage image)
        {
            switch (image)
            {
                case MessageBoxImage.Error: return SystemIcons.Error;
                case MessageBoxImage.Question: return SystemIcons.Question;
                case MessageBoxImage.Warning: return SystemIcons.Warning;
                case MessageBoxImage.Information: return SystemIcons.Information;
                default: return null;
            }
        }
    }
}
