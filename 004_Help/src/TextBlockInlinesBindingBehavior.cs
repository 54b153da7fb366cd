/*
 * Attached Inlines property that lets a bound List<Inline> fill a TextBlock, since
 * TextBlock.Inlines itself is not a dependency property and cannot be bound.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;

namespace Help
{
	public class TextBlockInlinesBindingBehavior
	{
		public static readonly DependencyProperty InlinesProperty =
			DependencyProperty.RegisterAttached("Inlines", typeof(List<Inline>), typeof(TextBlockInlinesBindingBehavior), new PropertyMetadata(null, OnInlinesChanged));

		public static List<Inline> GetInlines(DependencyObject obj)
		{
			return (List<Inline>)obj.GetValue(InlinesProperty);
		}

		public static void SetInlines(DependencyObject obj, List<Inline> value)
		{
			obj.SetValue(InlinesProperty, value);
		}

		private static void OnInlinesChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
		{
			TextBlock textBlock = d as TextBlock;

			if (textBlock == null) return;

			// Clearing happens before the null check, so setting the property to null leaves the
			// TextBlock empty.
			textBlock.Inlines.Clear();

			List<Inline> inlines = (List<Inline>)e.NewValue;

			if (inlines == null) return;

			// Only assigning a different list triggers this copy; adding items to the same list
			// later does not update the TextBlock.
			foreach (Inline inline in inlines)
			{
				textBlock.Inlines.Add(inline);
			}
		}
	}
}
