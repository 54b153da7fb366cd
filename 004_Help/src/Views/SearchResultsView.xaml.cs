using System.Windows.Controls;

namespace Help.Views
{
    /// <summary>
    /// Interaction logic for SearchResultsView.xaml
    /// </summary>
    public partial class SearchResultsView : UserControl
    {
        /// <summary>
        /// The control's content comes entirely from its markup.
        /// </summary>
        public SearchResultsView()
        {
            InitializeComponent();
        }
    }
}
