/*
 * Marks string properties for indexing: IsStored keeps the value, IsSearchable makes it analyzed,
 * and IsHighlightingEnabled adds term vectors and snippets.
 */
using System;

namespace Pelrenor.UX.Search
{
    [AttributeUsage(AttributeTargets.Property)]
    public class SearchFieldAttribute : Attribute
    {
        public bool IsHighlightingEnabled { get; set; }
        public bool IsSearchable { get; set; }
        public bool IsStored { get; set; }
        public string Name { get; set; }
    }
}
