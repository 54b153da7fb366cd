using System;
using System.Collections.Generic;
using System.Linq;

namespace Help
{
	public static class EnumerableExtensions
	{
		/// <summary>
		/// The items and all their descendants, each item before its children.
		/// </summary>
		public static IEnumerable<T> Flatten<T>(this IEnumerable<T> items, Func<T, IEnumerable<T>> childrenSelector)
		{
			return items.SelectMany(item => new[] { item }.Concat(childrenSelector(item).Flatten(childrenSelector)));
		}
	}
}
