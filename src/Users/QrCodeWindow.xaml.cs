/*
 * Shows an already rendered QR code image, which is set once when the window is constructed.
 */
using MahApps.Metro.Controls;
using System.Windows.Media;

namespace AlarmConfiguration.Users
{
    public partial class QrCodeWindow : MetroWindow
    {
        public QrCodeWindow(ImageSource qrCodeSource)
        {
            InitializeComponent();
            QrCodeImage.Source = qrCodeSource;
        }
    }
}
