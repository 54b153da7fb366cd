using CefSharp;
using Help.ViewModels;
using System;
using System.Diagnostics;
using System.IO;

namespace Help
{
	public class HelpLifeSpanHandler : ILifeSpanHandler
	{
		public bool DoClose(IWebBrowser browserControl, IBrowser browser)
		{
			return false;
		}

		public void OnAfterCreated(IWebBrowser browserControl, IBrowser browser)
		{
		}

		public void OnBeforeClose(IWebBrowser browserControl, IBrowser browser)
		{
		}

		public bool OnBeforePopup(IWebBrowser browserControl, IBrowser browser, IFrame frame, string targetUrl, string targetFrameName, WindowOpenDisposition targetDisposition, bool userGesture, IPopupFeatures popupFeatures, IWindowInfo windowInfo, IBrowserSettings browserSettings, ref bool noJavascriptAccess, out IWebBrowser newBrowser)
		{
			targetUrl = FormatUrl(targetUrl);

		   //Only web and mail links, and files inside the help folder, go to the shell.
		   if (IsShellTarget(targetUrl))
			   Process.Start(targetUrl);

		   //Suppress the popup window and return the new browser.
		   newBrowser = null;

		   // Returning true cancels every popup. Allowed targets open only through the shell.
		   return true;
		}

		private static bool IsShellTarget(string targetUrl)
		{
			Uri uri;
			if (!Uri.TryCreate(targetUrl, UriKind.Absolute, out uri))
				return false;

			// The trailing "\" keeps a sibling folder such as "C:\HelpOld" from matching
			// "C:\Help".
			if (uri.IsFile)
				return uri.LocalPath.StartsWith(Path.GetFullPath(new ViewModelLocator().HelpViewModel.HelpSourcePath).TrimEnd('\\') + "\\", StringComparison.OrdinalIgnoreCase);

			return uri.Scheme == Uri.UriSchemeHttp || uri.Scheme == Uri.UriSchemeHttps || uri.Scheme == Uri.UriSchemeMailto;
		}

		private string FormatUrl(string targetUrl)
		{
			//Other sources would just return the targetUrl
			//IE we should always come in linking to an help content dir with "/" instead of "\"
			//CEF replaces any spaces with %20

			ViewModelLocator locator = new ViewModelLocator();

			string correctSourcePath = locator.HelpViewModel.HelpSourcePath;
			string helpSourceUrlPath = correctSourcePath.Replace("\\", "/");

			//Compared without case and with spaces decoded; the link itself keeps its case
			string comparedUrl = targetUrl.Replace("%20", " ").ToLowerInvariant();

			if (comparedUrl.Contains(helpSourceUrlPath.ToLowerInvariant()) && comparedUrl.StartsWith("file:///"))
			{
				targetUrl = targetUrl.Replace("%20", " ");
				return targetUrl.Replace("file:///", "");
			}

			//Ref: Defect: 820980
			//Support paths like files://General_Toolbox/Reducing%20the%20Amount%20of%20Text/Overview_of_reducingText.htm
			//Ref: Defect: 898996
			//Support paths like file://Building_Construction/Creating%20Cost%20Estimates/Creating%20Cost%20Estimates.htm
			if (comparedUrl.StartsWith("file://"))
			{
				//Ref:Defect 864738
				//Ignore nothing is linked
				if (targetUrl.EndsWith("/"))
				{
					targetUrl = targetUrl.Substring(0, targetUrl.Length - 1);
				}

				targetUrl = targetUrl.Replace("%20", " ");

				return targetUrl.Replace("file://", locator.HelpViewModel.HelpSourcePath + "\\");
			}

			//Don't change anything
			return targetUrl;
		}
	}
}
