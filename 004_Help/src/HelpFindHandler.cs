/*
 * Passes CEF find results to the UI: on the browser's dispatcher it writes the match count and
 * final-update flag into the HelpViewModel, which must be the browser's DataContext for the cast
 * to succeed.
 */
using CefSharp;
using CefSharp.Wpf;
using Help.ViewModels;

namespace Help
{
	public class HelpFindHandler : IFindHandler
	{
		public void OnFindResult( IWebBrowser browserControl , IBrowser browser , int identifier , int count , Rect selectionRect , int activeMatchOrdinal , bool finalUpdate )
		{
			ChromiumWebBrowser wb = (ChromiumWebBrowser) browserControl;

			wb.Dispatcher.Invoke(() =>
		    {
			   HelpViewModel help = (HelpViewModel)wb.DataContext;
			   help.FindCount = count;
			   help.IsLastFindPosition = finalUpdate;
		    });
		}
	}
}
