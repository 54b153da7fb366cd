/*
 * Sets up the embedded Chromium browser for help pages: an opaque background, custom handlers for
 * lifespan, requests, context menu and find, and a ToggleTracker shared with the page.
 */
using CefSharp;
using CefSharp.Internals;
using System.Windows.Controls;

namespace Help.Views
{
    /// <summary>
    /// Interaction logic for DocumentView.xaml
    /// </summary>
    public partial class DocumentView : UserControl
    {
        public DocumentView()
        {
            InitializeComponent();
            WebBrowser.BrowserSettings = new BrowserSettings {
                OffScreenTransparentBackground = false,
            };

            WebBrowser.LifeSpanHandler = new HelpLifeSpanHandler();
            WebBrowser.RequestHandler = new HelpRequestHandler();
            WebBrowser.MenuHandler = new HelpContextMenuHandler();
            WebBrowser.FindHandler = new HelpFindHandler();
            ToggleTracker toggleTracker = new ToggleTracker(WebBrowser);
            // The same ToggleTracker is reachable from page script as toggleTracker and is told of
            // each finished frame load.
            WebBrowser.RegisterJsObject("toggleTracker", toggleTracker);
            WebBrowser.FrameLoadEnd += toggleTracker.OnFrameLoadEnd;
        }
    }
}
