/*
 * Main help window that drives a HelpViewModel taken from DataContext. After content renders it
 * checks for help files and, when they are missing, shows an error naming the source path and
 * closes. On load it subscribes to the view model so VisualState changes switch visual states and
 * search or find requests move keyboard focus, then runs LoadedCommand. Closing it shuts down the
 * whole application.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Interop;
using Help.ViewModels;
using Help.Views;
using Help.Properties;
using Pelrenor.UX.WPF.Toolkit;
using Microsoft.Win32;
using Newtonsoft.Json;
using System.Runtime.InteropServices;

namespace Help.Views
{
    /// <summary>
    /// Interaction logic for ShellView.xaml
    /// </summary>
    public partial class ShellView : UxtWindow
    {
        private System.Guid awayGuid = System.Guid.Empty;

        // App Shell View
        public ShellView()
        {
            InitializeComponent();

            // Hook some event
            ContentRendered += OnContentRendered;
            StateChanged += OnStateChanged;
            Activated += OnActivated;
            Deactivated += OnDeactivated;
        }

        private void OnDeactivated(object sender, EventArgs eventArgs)
        {
        }

        private void OnActivated(object sender, EventArgs eventArgs)
        {
        }

        private void OnStateChanged(object sender, EventArgs e)
        {
            switch (WindowState)
            {
                case System.Windows.WindowState.Maximized:
                    break;
                case System.Windows.WindowState.Normal:
                    break;
                case System.Windows.WindowState.Minimized:
                    break;
            }
        }

        private void OnContentRendered(object sender, EventArgs e)
        {
            // The cast throws if DataContext is anything but a HelpViewModel, and a null
            // DataContext fails on the next line; the other handlers cast the same way.
            HelpViewModel helpVM = (HelpViewModel)DataContext;
            if (!helpVM.HelpFilesExist())
            {
                var messageBoxService = new MessageBoxService();

                // The details text fills the resource format with HelpSourcePath, so the user sees
                // where help content was expected.
                var viewModel = new MessageBoxViewModel
                {
                    Title = Properties.Resources.HelpContentErrorTitleText,
                    Message = Properties.Resources.HelpContentErrorMessageText,
                    Details = string.Format(Properties.Resources.HelpContentErrorLocationText, helpVM.HelpSourcePath),
                    Severity = MessageBoxSeverity.Error,
                    ResponseGroup = MessageBoxResponseGroups.Ok
                };

                messageBoxService.ShowMessageBox(viewModel, this);
                Close();
            }
        }

        /// <summary>
        /// Shows the view model's VisualState and search bar focus, then loads the help content.
        /// </summary>
        private void ShellView_OnLoaded(object sender, RoutedEventArgs e)
        {
            HelpViewModel viewModel = (HelpViewModel)DataContext;
            // Subscribed before LoadedCommand runs, so state and focus changes raised while
            // loading already reach the view.
            viewModel.PropertyChanged += (s, args) =>
            {
                // VisualState holds a state name applied to ViewStatesRoot without transitions;
                // the focus branches act only when the flag turns true, so a false value leaves
                // focus where it is.
                if (args.PropertyName == nameof(HelpViewModel.VisualState))
                    VisualStateManager.GoToElementState(ViewStatesRoot, viewModel.VisualState, false);
                else if (args.PropertyName == nameof(HelpViewModel.IsSearchBarFocused) && viewModel.IsSearchBarFocused)
                    SearchBarView.SearchTextBox.Focus();
                else if (args.PropertyName == nameof(HelpViewModel.IsFindOpen) && viewModel.IsFindOpen)
                    FindTextBox.Focus();
            };
            viewModel.LoadedCommand.Execute(null);
        }

        private void FindTextBox_OnGotKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
        {
            // Selecting everything on focus lets new typing replace the previous find text.
            FindTextBox.SelectAll();
        }

        private void KeyboardCommandOverlay_OnMouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            HelpViewModel viewModel = (HelpViewModel)DataContext;
            viewModel.CloseKeyboardTipsCommand.Execute(null);
        }

        /// <summary>
        /// Handles the OnClose event, to ensure the application exits completely.
        /// </summary>
        /// <param name="sender">Source of the event.</param>
        /// <param name="e">Route event arguments.</param>
        protected override void OnClose(object sender, RoutedEventArgs e)
        {
            // Shutdown ends the application itself, not just this window, so any other open
            // windows close with it.
            Application.Current.Shutdown();
        }
    }
}
