using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using Help.Models;
using Help.ViewModels;

namespace Help.Views
{
    /// <summary>
    /// Interaction logic for TocView.xaml
    /// </summary>
    public partial class TocView : UserControl
    {
        /// <summary>
        /// The tree shows the view model's SelectedTocItem as selected; an item the user chooses
        /// becomes its UserSelectedTocItem.
        /// </summary>
        public TocView()
        {
            InitializeComponent();
            DataContextChanged += (s, e) =>
            {
                if (e.NewValue is HelpViewModel viewModel)
                    viewModel.PropertyChanged += OnViewModelPropertyChanged;
            };
        }

        private void TocTree_OnSelectedItemChanged(object sender, RoutedPropertyChangedEventArgs<object> e)
        {
            // A selection that only shows the view model's SelectedTocItem is not a user's choice.
            HelpViewModel viewModel = (HelpViewModel)DataContext;
            if (e.NewValue is TocItem tocItem && tocItem != viewModel.SelectedTocItem)
            {
                viewModel.UserSelectedTocItem = tocItem;
            }
        }

        private void OnViewModelPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName != nameof(HelpViewModel.SelectedTocItem))
                return;

            var selectedTocItem = ((HelpViewModel)DataContext).SelectedTocItem;
            var shownTocItem = TocTree.SelectedItem as TocItem;
            if (selectedTocItem == shownTocItem)
                return;

            // A topic not in the tree (hidden, or none) leaves nothing selected.
            var container = ContainerOf(selectedTocItem);
            if (container != null)
                container.IsSelected = true;
            else if (shownTocItem != null && ContainerOf(shownTocItem) is TreeViewItem shownContainer)
                shownContainer.IsSelected = false;
        }

        /// <summary>
        /// The tree item showing the TOC item, with the items above it expanded; null when it isn't shown.
        /// </summary>
        private TreeViewItem ContainerOf(TocItem tocItem)
        {
            var path = new Stack<TocItem>();
            for (var item = tocItem; item != null && (path.Count == 0 || !TocTree.Items.Contains(path.Peek())); item = item.Parent)
            {
                path.Push(item);
            }

            ItemsControl parent = TocTree;
            TreeViewItem container = null;
            foreach (var item in path)
            {
                if (container != null)
                {
                    container.IsExpanded = true;
                    container.UpdateLayout();
                }
                container = parent.ItemContainerGenerator.ContainerFromItem(item) as TreeViewItem;
                if (container == null)
                    return null;
                parent = container;
            }
            return container;
        }
    }
}
