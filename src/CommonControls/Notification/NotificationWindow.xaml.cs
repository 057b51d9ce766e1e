using TalroRo.Common;
using System.Windows;
using System.Windows.Media.Animation;

namespace TalroRo.CommonControls.Notification {
    /// <summary>
    /// Interaction logic for NotificationWindow.xaml
    /// </summary>
    public partial class NotificationWindow : Window {
        public NotificationWindow() {
            // Builds the window from its XAML; callers must show and close it.
            InitializeComponent();
        }
    }
}
