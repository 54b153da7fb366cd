/*
 * Replaces CEF's built-in context menu with a WPF ContextMenu placed on the ChromiumWebBrowser.
 * RunContextMenu copies the CEF menu model's labels and command ids, then builds a menu on the UI
 * thread that drops some commands and turns NotFound entries into separators. Choosing an item
 * goes through ProcessContextMenuCommand to the browser's own WPF commands. Closing the menu
 * cancels the CEF callback, and OnContextMenuDismissed removes the menu from the browser.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using CefSharp;
using CefSharp.Wpf;

namespace Help
{
	public class HelpContextMenuHandler : IContextMenuHandler
	{
		public void OnBeforeContextMenu( IWebBrowser browserControl , IBrowser browser , IFrame frame , IContextMenuParams parameters , IMenuModel model )
		{ }

		/// <summary>
		/// Returning false leaves handling of the chosen command to CEF's default behavior.
		/// </summary>
		public bool OnContextMenuCommand( IWebBrowser browserControl , IBrowser browser , IFrame frame , IContextMenuParams parameters , CefMenuCommand commandId , CefEventFlags eventFlags )
		{
			return false;
		}	

		public void OnContextMenuDismissed( IWebBrowser browserControl , IBrowser browser , IFrame frame )
		{
			ChromiumWebBrowser wb = (ChromiumWebBrowser) browserControl;

			// The ContextMenu belongs to the WPF control, so it is cleared on the control's
			// dispatcher; this lets the next RunContextMenu start with no menu attached.
			wb.Dispatcher.Invoke(() =>
		    {
			   wb.ContextMenu = null;
		    });
		}	

		public bool RunContextMenu( IWebBrowser browserControl , IBrowser browser , IFrame frame , IContextMenuParams parameters , IMenuModel model , IRunContextMenuCallback callback )
		{
			ChromiumWebBrowser wb = (ChromiumWebBrowser) browserControl;

			// The model is read here, before switching to the UI thread, so the dispatcher lambda
			// works only on this copied list.
			IEnumerable<Tuple<string , CefMenuCommand>> menuItems = GetMenuItems(model);


			wb.Dispatcher.Invoke(() =>
		    {
			   ContextMenu m = new ContextMenu
			   {
				   IsOpen = true
			   };

				//Need to cancel handler when menu closes
				RoutedEventHandler handler = null;
				// The handler removes itself on the first close so that it runs once, and it
				// cancels the callback only if it has not already been disposed.
				handler = (s , e) =>
				          {
					          m.Closed -= handler;
					          if (!callback.IsDisposed)
					          {
						          callback.Cancel();
					          }
				          };
				m.Closed += handler;


				int itemCount = 0;
				foreach (Tuple<string , CefMenuCommand> item in menuItems)
				{
					// CEF marks access keys with & while WPF menu headers use _, so a label such
					// as "&Copy" becomes "_Copy".
					string header = item.Item1.Replace("&" , "_");
					switch (item.Item2)
					{
						case CefMenuCommand.NotFound:
						{
							// Separators are added only after at least one kept item, so leading
							// ones are dropped; for example, NotFound, Copy, NotFound, Print
							// yields Copy, separator, Print.
							if (itemCount > 0)
							{
								m.Items.Add(new Separator());
							}
							continue;
						}

						// These commands never appear in the menu and do not count towards
						// itemCount.
						case CefMenuCommand.Back:
						case CefMenuCommand.Forward:
						case CefMenuCommand.Reload:
						case CefMenuCommand.ReloadNoCache:
						case CefMenuCommand.Undo:
						case CefMenuCommand.Redo:
						case CefMenuCommand.Cut:
						case CefMenuCommand.Paste:
						case CefMenuCommand.Delete:
						case CefMenuCommand.Find:
						case CefMenuCommand.AddToDictionary:
						{
							continue;
						}

						default:
						{
							itemCount++;
							m.Items.Add(new MenuItem
							                    {
								                    Header = header,
													Command = new SimpleRelayCommand(() => ProcessContextMenuCommand(item.Item2, browserControl))
							                    });
							break;
						}
					}

				}
				wb.ContextMenu = m;
		    });

			// Returning true tells CEF that this handler shows the menu itself; the callback is
			// then settled by the Closed handler above.
			return true;
		}

		private void ProcessContextMenuCommand( CefMenuCommand command , IWebBrowser browserControl )
		{
			ChromiumWebBrowser wb = (ChromiumWebBrowser) browserControl;

			// Only Copy, Print and ViewSource act here; any other command kept in the menu does
			// nothing when chosen.
			switch (command)
			{
				case CefMenuCommand.Copy:
				{
					wb.CopyCommand.Execute(null);
					break;
				}
				case CefMenuCommand.Print:
				{
					wb.PrintCommand.Execute(null);
					break;
				}
				case CefMenuCommand.ViewSource:
				{
					wb.ViewSourceCommand.Execute(null);
					break;
				}
			}
		}

		private static IEnumerable<Tuple<string, CefMenuCommand>> GetMenuItems( IMenuModel menuModel )
		{
			List<Tuple<string, CefMenuCommand>> menuList = new List<Tuple<string , CefMenuCommand>>();
			for (int i = 0 ; i < menuModel.Count ; i++)
			{
				string label = menuModel.GetLabelAt(i);
				CefMenuCommand command = menuModel.GetCommandIdAt(i);

				menuList.Add(new Tuple<string , CefMenuCommand>(label , command));
			}

			return menuList;
		}

	}
}
