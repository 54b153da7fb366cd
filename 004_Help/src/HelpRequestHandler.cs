using System.Diagnostics;
using CefSharp;

namespace Help
{
	public class HelpRequestHandler : IRequestHandler
	{
		/// <summary>
		/// Web and mail links open in the system's own programs; help topics load in the browser.
		/// </summary>
		public bool OnBeforeBrowse(IWebBrowser browserControl, IBrowser browser, IFrame frame, string url)
		{
			if (!url.StartsWith("http") && !url.StartsWith("mailto:"))
			{
				return false;
			}

			Process.Start(url);
			return true;
		}
	}
}
