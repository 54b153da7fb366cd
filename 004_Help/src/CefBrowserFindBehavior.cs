/*
 * Attached properties that let XAML bindings drive find-in-page on a CefSharp ChromiumWebBrowser:
 * setting FindText, FindNextText or FindPreviousText calls the browser's Find, and setting
 * StopFinding to true ends the search. Each callback runs only when the bound value actually
 * changes. Each ignores targets that are not a ChromiumWebBrowser, and each does nothing until the
 * underlying browser exists.
 */
using System.Windows;
using CefSharp;
using CefSharp.Wpf;

namespace Help
{
	public static class CefBrowserFindBehavior
    {
		#region StopFinding

		/// <summary>
		/// Defaults to false and only a change to true acts, so a binding must set it back to false
		/// before another true can stop finding again.
		/// </summary>
		public static readonly DependencyProperty StopFindingProperty =
			DependencyProperty.RegisterAttached("StopFinding", typeof(bool), typeof(CefBrowserFindBehavior), new PropertyMetadata(false, OnStopFindingChanged));

		public static bool GetStopFinding( DependencyObject obj )
		{
			return (bool)obj.GetValue( StopFindingProperty );
		}

		public static void SetStopFinding( DependencyObject obj, bool value )
		{
			obj.SetValue( StopFindingProperty, value );
		}

		private static void OnStopFindingChanged( DependencyObject d, DependencyPropertyChangedEventArgs e )
		{
			ChromiumWebBrowser wb = d as ChromiumWebBrowser;

			if (wb == null) return;
			if ((bool)e.NewValue == false) return;

			// GetBrowser stays null until the native browser has been created; a value set before
			// then is dropped, not replayed later.
			if (wb.GetBrowser() != null)
			{
				// The true argument is CefSharp's clearSelection flag, so the current selection is
				// removed along with the search.
				wb.StopFinding(true);
			}
		}
		#endregion

		#region FindText

        public static readonly DependencyProperty FindTextProperty =
			DependencyProperty.RegisterAttached("FindText", typeof(string), typeof(CefBrowserFindBehavior), new PropertyMetadata(null, OnFindTextChanged));

		public static string GetFindText( DependencyObject obj )
		{
			return (string)obj.GetValue( FindTextProperty );
		}

		public static void SetFindText( DependencyObject obj, string value )
		{
			obj.SetValue( FindTextProperty, value );
		}

		private static void OnFindTextChanged( DependencyObject d, DependencyPropertyChangedEventArgs e )
		{
			ChromiumWebBrowser wb = d as ChromiumWebBrowser;

			// Only null is filtered here, so an empty string still reaches Find, unlike the next
			// and previous handlers, which skip empty text.
			if (wb == null || e.NewValue == null) return;

			if (wb.GetBrowser() != null)
			{                
				// Arguments: identifier 0, search forward, not case-sensitive, and findNext false,
				// so this starts a new search rather than continuing one.
				wb.Find(0, e.NewValue.ToString(), true, false, false);
			}
		}
		#endregion
				
		#region FindNextText

		/// <summary>
		/// WPF raises the change callback only when the value differs, so setting the same text
		/// twice steps once; clearing it to null between steps makes the next set fire, and the
		/// guard below ignores the null.
		/// </summary>
		public static readonly DependencyProperty FindNextTextProperty =
			DependencyProperty.RegisterAttached("FindNextText", typeof(string), typeof(CefBrowserFindBehavior), new PropertyMetadata(null, OnFindNextTextChanged));

		public static string GetFindNextText( DependencyObject obj )
		{
			return (string)obj.GetValue( FindNextTextProperty );
		}

		public static void SetFindNextText( DependencyObject obj, string value )
		{
			obj.SetValue( FindNextTextProperty, value );
		}

		private static void OnFindNextTextChanged( DependencyObject d, DependencyPropertyChangedEventArgs e )
		{
			ChromiumWebBrowser wb = d as ChromiumWebBrowser;

			if (wb == null || string.IsNullOrEmpty(e.NewValue?.ToString())) return;

			if (wb.GetBrowser() != null)
			{
				// findNext true continues the search begun by FindText, moving forward to the
				// following match.
				wb.Find(0, e.NewValue.ToString(), true, false, true);
			}
		}
		#endregion

		#region FindPreviousText

		public static readonly DependencyProperty FindPreviousTextProperty =
			DependencyProperty.RegisterAttached("FindPreviousText", typeof(string), typeof(CefBrowserFindBehavior), new PropertyMetadata(null, OnFindPreviousTextChanged));

		public static string GetFindPreviousText( DependencyObject obj )
		{
			return (string)obj.GetValue( FindPreviousTextProperty );
		}

		public static void SetFindPreviousText( DependencyObject obj, string value )
		{
			obj.SetValue( FindPreviousTextProperty, value );
		}

		private static void OnFindPreviousTextChanged( DependencyObject d, DependencyPropertyChangedEventArgs e )
		{
			ChromiumWebBrowser wb = d as ChromiumWebBrowser;

			if (wb == null || string.IsNullOrEmpty(e.NewValue?.ToString())) return;

			if (wb.GetBrowser() != null)
			{
				// Same call as the next-match handler except forward is false, so the search steps
				// back to the previous match.
				wb.Find(0, e.NewValue.ToString(), false, false, true);
			}
		}
		#endregion
	}
}
