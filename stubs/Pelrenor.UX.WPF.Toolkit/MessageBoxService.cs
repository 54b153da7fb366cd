// Stand-in for Pelrenor.UX.WPF.Toolkit's MessageBoxService, MessageBoxViewModel, MessageBoxSeverity and
// MessageBoxResponseGroups (the maker's own toolkit, not served): shows the message through WPF's MessageBox.
using System.Windows;

namespace Pelrenor.UX.WPF.Toolkit
{
    public enum MessageBoxSeverity
    {
        Error
    }

    public enum MessageBoxResponseGroups
    {
        Ok
    }

    public class MessageBoxViewModel
    {
        public string Title { get; set; }
        public string Message { get; set; }
        public string Details { get; set; }
        public MessageBoxSeverity Severity { get; set; }
        public MessageBoxResponseGroups ResponseGroup { get; set; }
    }

    public class MessageBoxService
    {
        public MessageBoxResult ShowMessageBox(MessageBoxViewModel viewModel, Window owner)
        {
            string text = string.IsNullOrEmpty(viewModel.Details) ? viewModel.Message : viewModel.Message + "\n\n" + viewModel.Details;
            MessageBoxImage image = viewModel.Severity == MessageBoxSeverity.Error ? MessageBoxImage.Error : MessageBoxImage.None;
            MessageBoxButton button = MessageBoxButton.OK;
            if (owner == null)
                return MessageBox.Show(text, viewModel.Title, button, image);
            return MessageBox.Show(owner, text, viewModel.Title, button, image);
        }
    }
}
