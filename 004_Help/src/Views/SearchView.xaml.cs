using System.Windows.Controls;

namespace Help.Views
{
    /// <summary>
    /// Interaction logic for SearchView.xaml
    /// </summary>
    public partial class SearchView : UserControl
    {
        /// <summary>
        /// The control's content comes entirely from its markup.
        /// </summary>
        public SearchView()
        {
            InitializeComponent();
        }
    }
}
