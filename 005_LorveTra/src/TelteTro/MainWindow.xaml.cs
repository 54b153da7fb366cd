using System.Timers;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;

namespace TelteTro {
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window {
        System.Timers.Timer waitTimer;
        public MainWindow() {
            InitializeComponent();
            // 5000 ms is five seconds.
            waitTimer = new System.Timers.Timer(5000); // Set up the timer
            waitTimer.Elapsed += OnTimer;
            waitTimer.Enabled = true;
            // Set after Enabled, yet before the first tick, so Elapsed fires once.
            waitTimer.AutoReset = false; // Make it count once
            WindowStartupLocation = WindowStartupLocation.CenterScreen;
            Topmost = true;
            }

        public void OnTimer(object source, ElapsedEventArgs e) { // Used to close the window after X seconds
            waitTimer.Stop();
             // Elapsed runs on a thread-pool thread, so shutdown is queued on the UI dispatcher.
             Application.Current.Dispatcher.BeginInvokeShutdown(DispatcherPriority.Send);
        }
    }
}
