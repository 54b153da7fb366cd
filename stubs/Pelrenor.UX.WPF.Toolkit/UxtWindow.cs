// Stand-in for Pelrenor.UX.WPF.Toolkit's UxtWindow (the maker's own toolkit, not served): a plain WPF window.
using System;
using System.Windows;

namespace Pelrenor.UX.WPF.Toolkit
{
    public class UxtWindow : Window
    {
        public UxtWindow()
        {
            Closed += (s, e) => OnClose(this, new RoutedEventArgs());
        }

        /// <summary>Run when the window has been closed (from its close button or Close()).</summary>
        protected virtual void OnClose(object sender, RoutedEventArgs e)
        {
        }
    }
}
