/*
 * Holds one hit: every stored field value by name, the Lucene score, and the snippets keyed by
 * field, limited to the searched fields that have highlighting enabled.
 */
using System.Collections.Generic;

namespace Pelrenor.UX.Search
{
    public class SearchResult
    {
        public SearchResult(Dictionary<string, string> fields, float score, Dictionary<string, string> fragments)
        {
            Fields = fields;
            Score = score;
            Fragments = fragments;
        }

        public Dictionary<string, string> Fields { get; set; }
        public Dictionary<string, string> Fragments { get; set; }
        public float Score { get; set; }
    }
}
