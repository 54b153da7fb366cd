// Stands in for CefSharp's internals: the browser, frame and menu objects that the engine hands to
// the handlers, and the bridge through which a page's script reaches the registered objects.
using System;
using System.Collections.Generic;

namespace CefSharp.Internals
{
    /// <summary>
    /// The one browser shown by a ChromiumWebBrowser, also given as its frame, menu and popup parameters.
    /// </summary>
    public class BrowserHost : IBrowser, IFrame, IContextMenuParams, IPopupFeatures, IWindowInfo
    {
    }

    /// <summary>
    /// A context menu's entries as label and command pairs.
    /// </summary>
    public class MenuModel : List<Tuple<string, CefMenuCommand>>, IMenuModel
    {
        public void Add(string label, CefMenuCommand command) => Add(Tuple.Create(label, command));
        public string GetLabelAt(int index) => this[index].Item1;
        public CefMenuCommand GetCommandIdAt(int index) => this[index].Item2;
    }

    /// <summary>
    /// Runs its action once, when the menu it was given with is closed.
    /// </summary>
    public class RunContextMenuCallback : IRunContextMenuCallback
    {
        private readonly Action onClosed;

        public RunContextMenuCallback(Action onClosed)
        {
            this.onClosed = onClosed;
        }

        public bool IsDisposed { get; private set; }

        public void Cancel()
        {
            IsDisposed = true;
            onClosed();
        }
    }

    /// <summary>
    /// The page's window.external: hands out the objects registered by name and reports the
    /// page's context menu and popup requests. Public, so that the page's script can call it.
    /// </summary>
    public class ScriptHost
    {
        private readonly Func<bool> contextMenu;
        private readonly Func<string, string, bool> popup;

        public ScriptHost(Func<bool> contextMenu, Func<string, string, bool> popup)
        {
            this.contextMenu = contextMenu;
            this.popup = popup;
        }

        internal Dictionary<string, object> Objects { get; } = new Dictionary<string, object>();

        public object Get(string name) => Objects[name];

        public bool ContextMenu() => contextMenu();

        public bool Popup(string url, string targetFrameName) => popup(url, targetFrameName);
    }
}
