using System.Windows.Controls;

namespace Help.Views
{
    /// <summary>
    /// Interaction logic for TocView.xaml
    /// </summary>
    public partial class TocView : UserControl
    {
        /// <summary>
        /// The control's content comes entirely from its markup.
        /// </summary>
        public TocView()
        {
            InitializeComponent();
        }
    }
}
