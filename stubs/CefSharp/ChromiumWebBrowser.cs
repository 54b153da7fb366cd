// Stands in for CefSharp's WPF browser control (CefSharp.Wpf.ChromiumWebBrowser). No Chromium here:
// the page is shown through WPF's own WebBrowser, and find, print, copy, view source and the
// context menu are done through the page's script.
using System;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Navigation;
using CefSharp.Internals;

namespace CefSharp.Wpf
{
    public class ChromiumWebBrowser : ContentControl, IWebBrowser
    {
        public static readonly DependencyProperty AddressProperty = DependencyProperty.Register("Address", typeof(string), typeof(ChromiumWebBrowser),
            new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, OnAddressChanged));

        // Given to each loaded page: cefFind counts the matches of t (case-sensitive when c), selects
        // the n-th and returns the count; the page's context menu is asked of the MenuHandler, and a
        // link opening a new window of the LifeSpanHandler.
        private const string PageScript = "window.cefFind = function (t, n, c) { var r = document.body.createTextRange(), i = 0;" +
            " while (t && r.findText(t, 1, c ? 4 : 0)) { if (++i == n) { r.select(); r.scrollIntoView(); } r.collapse(false); } return i; };" +
            " document.oncontextmenu = function () { return !window.external.ContextMenu(); };" +
            " document.onclick = function () { for (var a = event.srcElement; a && a.tagName != 'A'; a = a.parentElement); return !(a && a.target == '_blank' && window.external.Popup(a.href, a.target)); };";

        private readonly WebBrowser webBrowser = new WebBrowser();
        private readonly BrowserHost host = new BrowserHost();
        private readonly ScriptHost scriptHost;
        private string shownAddress;
        private bool isCreated;
        private int findOrdinal;

        public ChromiumWebBrowser()
        {
            scriptHost = new ScriptHost(ShowContextMenu, OpenPopup);
            webBrowser.ObjectForScripting = scriptHost;
            webBrowser.Navigating += OnNavigating;
            webBrowser.LoadCompleted += OnLoadCompleted;
            Content = webBrowser;
            PrintCommand = new BrowserCommand(() => Eval("window.print()"));
            CopyCommand = new BrowserCommand(() => Eval("document.execCommand('Copy')"));
            ViewSourceCommand = new BrowserCommand(ShowSource);
        }

        public event EventHandler<FrameLoadEndEventArgs> FrameLoadEnd;

        public string Address
        {
            get => (string)GetValue(AddressProperty);
            set => SetValue(AddressProperty, value);
        }

        public IBrowserSettings BrowserSettings { get; set; }
        public ILifeSpanHandler LifeSpanHandler { get; set; }
        public IRequestHandler RequestHandler { get; set; }
        public IContextMenuHandler MenuHandler { get; set; }
        public IFindHandler FindHandler { get; set; }
        public ICommand PrintCommand { get; }
        public ICommand CopyCommand { get; }
        public ICommand ViewSourceCommand { get; }

        /// <summary>
        /// Null until the first page has loaded.
        /// </summary>
        public IBrowser GetBrowser() => isCreated ? host : null;

        /// <summary>
        /// The object is reachable from the page's script as window.[name] once a page has loaded.
        /// </summary>
        public void RegisterJsObject(string name, object objectToBind)
        {
            scriptHost.Objects[name] = objectToBind;
        }

        public void Find(int identifier, string searchText, bool forward, bool matchCase, bool findNext)
        {
            var count = Convert.ToInt32(Invoke("cefFind", searchText, 0, matchCase));
            // Ordinals are 1-based and wrap round at both ends; with no match it is 0.
            findOrdinal = findNext ? findOrdinal + (forward ? 1 : -1) : 1;
            findOrdinal = findOrdinal > count ? Math.Min(1, count) : findOrdinal < 1 ? count : findOrdinal;
            Invoke("cefFind", searchText, findOrdinal, matchCase);
            // This stub counts and selects the matches at once and reports them in one final call
            // with an empty selection rectangle. CefSharp reports asynchronously and gives the
            // rectangle of the active match.
            FindHandler?.OnFindResult(this, host, identifier, count, new Rect(), findOrdinal, true);
        }

        public void StopFinding(bool clearSelection)
        {
            findOrdinal = 0;
            if (clearSelection)
            {
                Eval("document.selection ? document.selection.empty() : window.getSelection().removeAllRanges()");
            }
        }

        private static void OnAddressChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var browser = (ChromiumWebBrowser)d;
            // An address naming the page already shown (as reported back after a followed link) loads nothing.
            if (Uri.TryCreate((string)e.NewValue, UriKind.Absolute, out var uri) && !SameAddress(uri.AbsoluteUri, browser.shownAddress))
            {
                browser.webBrowser.Navigate(uri);
            }
        }

        private static bool SameAddress(string address, string other)
        {
            return other != null && string.Equals(Uri.UnescapeDataString(address), Uri.UnescapeDataString(other), StringComparison.OrdinalIgnoreCase);
        }

        private void OnNavigating(object sender, NavigatingCancelEventArgs e)
        {
            e.Cancel = e.Uri != null && RequestHandler != null && RequestHandler.OnBeforeBrowse(this, host, host, e.Uri.AbsoluteUri);
        }

        private void OnLoadCompleted(object sender, NavigationEventArgs e)
        {
            isCreated = true;
            shownAddress = e.Uri?.AbsoluteUri;
            Eval(PageScript);
            foreach (var name in scriptHost.Objects.Keys)
            {
                Eval("window." + name + " = window.external.Get('" + name + "');");
            }
            if (shownAddress != null && (Address == null || !SameAddress(Address, shownAddress)))
            {
                SetCurrentValue(AddressProperty, shownAddress);
            }
            FrameLoadEnd?.Invoke(this, new FrameLoadEndEventArgs());
        }

        private bool ShowContextMenu()
        {
            if (MenuHandler == null)
            {
                return false;
            }
            // The menu always holds Copy, a separator, Print and View source, whatever is under
            // the pointer. In CefSharp, Chromium fills the model for what was clicked.
            var model = new MenuModel { { "&Copy", CefMenuCommand.Copy }, { "", CefMenuCommand.NotFound }, { "&Print...", CefMenuCommand.Print }, { "View s&ource", CefMenuCommand.ViewSource } };
            MenuHandler.OnBeforeContextMenu(this, host, host, host, model);
            return MenuHandler.RunContextMenu(this, host, host, host, model, new RunContextMenuCallback(() => MenuHandler.OnContextMenuDismissed(this, host, host)));
        }

        private bool OpenPopup(string url, string targetFrameName)
        {
            var noJavascriptAccess = false;
            // Only a click on a link with target _blank gets here, and always with userGesture set
            // to true. In CefSharp, every popup the page asks for goes through OnBeforePopup,
            // including those opened from script.
            return LifeSpanHandler != null && LifeSpanHandler.OnBeforePopup(this, host, host, url, targetFrameName, WindowOpenDisposition.Unknown, true, host, host, BrowserSettings, ref noJavascriptAccess, out _);
        }

        private void ShowSource()
        {
            new Window
            {
                Title = Address,
                Owner = Window.GetWindow(this),
                Content = new TextBox { Text = (string)Eval("document.documentElement.outerHTML"), IsReadOnly = true, VerticalScrollBarVisibility = ScrollBarVisibility.Auto }
            }.Show();
        }

        private object Eval(string script)
        {
            return Invoke("eval", script);
        }

        /// <summary>
        /// Null where the page has no script to run it (as a document that isn't HTML).
        /// </summary>
        private object Invoke(string function, params object[] args)
        {
            try
            {
                return webBrowser.InvokeScript(function, args);
            }
            catch (Exception e) when (e is COMException || e is InvalidOperationException)
            {
                return null;
            }
        }

        private class BrowserCommand : ICommand
        {
            private readonly Action execute;

            public BrowserCommand(Action execute)
            {
                this.execute = execute;
            }

            public event EventHandler CanExecuteChanged { add { } remove { } }

            public bool CanExecute(object parameter) => true;

            public void Execute(object parameter) => execute();
        }
    }
}
