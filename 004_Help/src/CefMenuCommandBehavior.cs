/*
 * Attached ExecuteCommand property that runs a CEF menu command on a ChromiumWebBrowser when its
 * bound value changes; of all CefMenuCommand values, only Print has any effect.
 */
using System.Windows;
using CefSharp;
using CefSharp.Wpf;

namespace Help
{
	public static class CefMenuCommandBehavior
	{
		#region Execute Command

			/// <summary>
			/// NotFound is the idle default; because the callback fires only on a change, the value
			/// must leave Print before printing can be triggered again.
			/// </summary>
			public static readonly DependencyProperty ExecuteCommandProperty =
				DependencyProperty.RegisterAttached("ExecuteCommand", typeof(CefMenuCommand), typeof(CefMenuCommandBehavior), new PropertyMetadata(CefMenuCommand.NotFound, OnExecuteCommandChanged));

			public static CefMenuCommand GetExecuteCommand( DependencyObject obj )
			{
				return (CefMenuCommand)obj.GetValue( ExecuteCommandProperty );
			}

			public static void SetExecuteCommand( DependencyObject obj, CefMenuCommand value )
			{
				obj.SetValue( ExecuteCommandProperty, value );
			}

			private static void OnExecuteCommandChanged( DependencyObject d, DependencyPropertyChangedEventArgs e )
			{
				ChromiumWebBrowser wb = d as ChromiumWebBrowser;

				if (wb == null) return;

				CefMenuCommand command = (CefMenuCommand) e.NewValue;

				switch (command)
				{
					case CefMenuCommand.Print :
					{
						wb.PrintCommand.Execute(null);
						break;
					}
				}
			}
		#endregion
	}
}
