using System.Windows.Controls;

namespace Help.Views
{
    /// <summary>
    /// Interaction logic for SearchBarView.xaml
    /// </summary>
    public partial class SearchBarView : UserControl
    {
        /// <summary>
        /// The control's content comes entirely from its markup.
        /// </summary>
        public SearchBarView()
        {
            InitializeComponent();
        }
    }
}
