using System.Windows.Controls;

namespace Help.Views
{
    /// <summary>
    /// Interaction logic for SearchResultsBarView.xaml
    /// </summary>
    public partial class SearchResultsBarView : UserControl
    {
        /// <summary>
        /// The control's content comes entirely from its markup.
        /// </summary>
        public SearchResultsBarView()
        {
            InitializeComponent();
        }
    }
}
