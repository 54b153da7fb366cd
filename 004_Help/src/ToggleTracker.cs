using System.Collections.Generic;
using CefSharp;
using CefSharp.Wpf;

namespace Help
{
	/// <summary>
	/// Remembers which expandable elements are opened on each topic page, so that a page shown again
	/// can open them again. The page's script reaches it as "toggleTracker": it reports each toggle
	/// with Toggle and asks with IsToggled.
	/// </summary>
	public class ToggleTracker
	{
		private readonly ChromiumWebBrowser browser;
		private readonly Dictionary<string, HashSet<string>> toggledElementsByPage = new Dictionary<string, HashSet<string>>();
		private HashSet<string> toggledElements = new HashSet<string>();

		public ToggleTracker(ChromiumWebBrowser browser)
		{
			this.browser = browser;
		}

		public void Toggle(string elementId)
		{
			if (!toggledElements.Remove(elementId))
			{
				toggledElements.Add(elementId);
			}
		}

		public bool IsToggled(string elementId)
		{
			return toggledElements.Contains(elementId);
		}

		/// <summary>
		/// Switches to the set of the page now shown, by its address without the part after '#'.
		/// </summary>
		public void OnFrameLoadEnd(object sender, FrameLoadEndEventArgs e)
		{
			var page = (browser.Address ?? "").Split('#')[0].ToLower();
			if (!toggledElementsByPage.TryGetValue(page, out toggledElements))
			{
				toggledElements = toggledElementsByPage[page] = new HashSet<string>();
			}
		}
	}
}
