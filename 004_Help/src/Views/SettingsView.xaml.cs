using System.Windows.Controls;

namespace Help.Views
{
    /// <summary>
    /// Interaction logic for SettingsView.xaml
    /// </summary>
    public partial class SettingsView : UserControl
    {
        /// <summary>
        /// The control's content comes entirely from its markup.
        /// </summary>
        public SettingsView()
        {
            InitializeComponent();
        }
    }
}
