namespace Pelrenor.UX.Search {
    using System.Collections.Generic;
    using System.Linq.Expressions;

    using Lucene.Net.Search;
    using Lucene.Net.Search.Highlight;
    using Lucene.Net.Store;

    /// <summary>
    /// Each implementation decides how text becomes a query, how hits become snippets, and how many
    /// results are returned.
    /// </summary>
    public abstract class SearchBehavior {
        internal abstract int SearchResultsLimit { get; set; }

        internal abstract string CreateFragment(IndexSearcher searcher, Query query, ScoreDoc hit, string field);

        internal abstract Query CreateQuery<T>(string searchQuery, List<string> fields);
    }
}
