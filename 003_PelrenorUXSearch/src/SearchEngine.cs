using System.Collections.Generic;
using Lucene.Net.Index;
using Lucene.Net.Search;

namespace Pelrenor.UX.Search
{
    public class SearchEngine
    {
        public SearchEngine()
        {
            SearchBehavior = new DefaultSearchBehavior();
            _searcher = null;
        }

        public SearchBehavior SearchBehavior { get; set; }

        public SearchIndex SearchIndex
        {
            get
            {
                // Lazily creates a default index in the "data" folder beside the executing
                // assembly.
                if (_searchIndex == null)
                    _searchIndex = new SearchIndex();
                return _searchIndex;
            }
            set
            {
                _searchIndex = value;
            }
        }

        /// <summary>
        /// Perform a search using the current search behavior
        /// </summary>
        /// <typeparam name="T">Document type to query</typeparam>
        /// <param name="text">Query text</param>
        /// <param name="field">Field to search in. Pass null to search all fields</param>
        public List<SearchResult> PerformSearch<T>(string text, string field) where T: IDocument
        {
            return SearchBehavior.Search<T>(GetCurrentSearcher(), text, field);
        }

        /// <summary>
        /// Perform a search using the current search behavior
        /// </summary>
        /// <typeparam name="T">Document type to query</typeparam>
        /// <param name="text">Query text</param>
        /// <param name="fields">List of fields to search in</param>
        public List<SearchResult> PerformSearch<T>(string text, List<string> fields) where T : IDocument
        {
            return SearchBehavior.Search<T>(GetCurrentSearcher(), text, fields);
        }

        private IndexSearcher _searcher;
        private SearchIndex _searchIndex;
        private IndexSearcher GetCurrentSearcher()
        {
            // The reader opens read-only on first use and is reused across searches.
            _searcher = _searcher ?? new IndexSearcher(IndexReader.Open(SearchIndex.Directory, true));

            // The searcher is reused while the reader still sees the latest commit; otherwise it
            // reopens to pick up writes made since.
            if (_searcher.IndexReader.IsCurrent()) return _searcher;

            // Reopen returns a new reader, and the old reader and searcher are disposed only after
            // it exists.
            var newSearcher = new IndexSearcher(_searcher.IndexReader.Reopen());
            _searcher.IndexReader.Dispose();
            _searcher.Dispose();
            _searcher = newSearcher;

            return _searcher;
        }
    }
}
