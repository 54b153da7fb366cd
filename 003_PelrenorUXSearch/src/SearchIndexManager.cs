using System;
using System.Collections.Generic;
using Lucene.Net.Analysis;
using Lucene.Net.Analysis.Standard;
using Lucene.Net.Documents;
using Lucene.Net.Index;


namespace Pelrenor.UX.Search
{
    /// <summary>
    /// Provides an interface to do things with the underlying SearchIndex
    /// </summary>
    public class SearchIndexManager
    {
        public SearchIndexManager()
        {
            _isOpen = false;
            Analyzer = new StandardAnalyzer(Lucene.Net.Util.Version.LUCENE_30);
        }

        public Analyzer Analyzer { get; set; }

        /// <summary>
        /// The SearchIndex that this manager controls
        /// </summary>
        public SearchIndex SearchIndex
        {
            get
            {
                if(_searchIndex == null)
                    _searchIndex = new SearchIndex();
                return _searchIndex;
            }
            set { _searchIndex = value; }
        }

        /// <summary>
        /// Add an item for searching
        /// </summary>
        public void AddItemToIndex<T>(T item) where T: IDocument
        {
            // Each single add commits at once, making the item visible to searchers that reopen.
            if(!_isOpen) throw new Exception("Search index manager must be opened for writing. Call Open() method.");
            _writer.AddDocument(CreateDocument(item));
            _writer.Commit();
        }

        public void AddItemsToIndex<T>(List<T> items) where T : IDocument
        {
            if (!_isOpen) throw new Exception("Search index manager must be opened for writing. Call Open() method.");
            // Batch adds commit once at the end, so on failure partway none of the batch is
            // committed.
            foreach (var item in items)
            {
                _writer.AddDocument(CreateDocument(item));
            }
            _writer.Commit();
        }
        /// <summary>
        /// Removes all items in the search index.
        /// </summary>
        public void Clear()
        {
            if (!_isOpen) throw new Exception("Search index manager must be opened before index can be cleared. Call Open() method.");
            // Deletes every document and commits, so a reopened searcher sees an empty index.
            _writer.DeleteAll();
            _writer.Commit();
        }

        /// <summary>
        /// Closes the search index
        /// </summary>
        public void Close()
        {
            // Commits and optimizes before disposal, then closes the directory; calling this
            // without Open fails on the null writer.
            _writer.Commit();
            _writer.Optimize();
            _writer.Dispose();
            SearchIndex.Close();
            _isOpen = false;
        }

        /// <summary>
        /// Opens the search index for writing. Must be called before attempting to modify the search index using this manager
        /// </summary>
        public void Open()
        {
            // Must be called before any write; the analyzer here should match the one used to
            // build queries.
            _writer = new IndexWriter(SearchIndex.Directory, Analyzer, IndexWriter.MaxFieldLength.UNLIMITED);
            _isOpen = true;
        }

        private static Document CreateDocument<T>(T item) where T: IDocument
        {
            var document = new Document();
            var fields = DocumentReflection.GetFields(item);
            fields.ForEach(field => document.Add(field));

            return document;
        }

        private SearchIndex _searchIndex;
        private IndexWriter _writer;
        private bool _isOpen;
    }
}
