// Stands in for CefSharp (Chromium Embedded Framework for .NET): the handler interfaces, browser
// interfaces, settings, enums and event arguments that Help's classes use. No browser engine here.
namespace CefSharp
{
    public interface IWebBrowser { }

    public interface IBrowser { }

    public interface IFrame { }

    public interface IContextMenuParams { }

    public interface IPopupFeatures { }

    public interface IWindowInfo { }

    public interface IBrowserSettings { }

    /// <summary>
    /// The entries of a context menu, each a label and its command; NotFound marks a separator.
    /// </summary>
    public interface IMenuModel
    {
        int Count { get; }
        string GetLabelAt(int index);
        CefMenuCommand GetCommandIdAt(int index);
    }

    /// <summary>
    /// Given to a handler that shows its own context menu; Cancel tells the browser it is closed.
    /// </summary>
    public interface IRunContextMenuCallback
    {
        bool IsDisposed { get; }
        void Cancel();
    }

    public interface ILifeSpanHandler
    {
        bool DoClose(IWebBrowser browserControl, IBrowser browser);
        void OnAfterCreated(IWebBrowser browserControl, IBrowser browser);
        void OnBeforeClose(IWebBrowser browserControl, IBrowser browser);
        bool OnBeforePopup(IWebBrowser browserControl, IBrowser browser, IFrame frame, string targetUrl, string targetFrameName, WindowOpenDisposition targetDisposition, bool userGesture, IPopupFeatures popupFeatures, IWindowInfo windowInfo, IBrowserSettings browserSettings, ref bool noJavascriptAccess, out IWebBrowser newBrowser);
    }

    /// <summary>
    /// Asked before the browser goes to a URL; returning true cancels it.
    /// </summary>
    public interface IRequestHandler
    {
        bool OnBeforeBrowse(IWebBrowser browserControl, IBrowser browser, IFrame frame, string url);
    }

    public interface IContextMenuHandler
    {
        void OnBeforeContextMenu(IWebBrowser browserControl, IBrowser browser, IFrame frame, IContextMenuParams parameters, IMenuModel model);
        bool OnContextMenuCommand(IWebBrowser browserControl, IBrowser browser, IFrame frame, IContextMenuParams parameters, CefMenuCommand commandId, CefEventFlags eventFlags);
        void OnContextMenuDismissed(IWebBrowser browserControl, IBrowser browser, IFrame frame);
        bool RunContextMenu(IWebBrowser browserControl, IBrowser browser, IFrame frame, IContextMenuParams parameters, IMenuModel model, IRunContextMenuCallback callback);
    }

    public interface IFindHandler
    {
        void OnFindResult(IWebBrowser browserControl, IBrowser browser, int identifier, int count, Rect selectionRect, int activeMatchOrdinal, bool finalUpdate);
    }

    public class BrowserSettings : IBrowserSettings
    {
        public bool OffScreenTransparentBackground { get; set; }
    }

    public enum CefMenuCommand
    {
        NotFound = -1,
        Back = 1,
        Forward,
        Reload,
        ReloadNoCache,
        Undo,
        Redo,
        Cut,
        Copy,
        Paste,
        Delete,
        Find,
        AddToDictionary,
        Print,
        ViewSource
    }

    public enum CefEventFlags
    {
        None = 0
    }

    public enum WindowOpenDisposition
    {
        Unknown = 0
    }

    public struct Rect
    {
    }

    public class FrameLoadEndEventArgs : System.EventArgs
    {
    }
}
