using System;
using System.Collections.Generic;
using System.Linq;
using Lucene.Net.Search;

namespace Pelrenor.UX.Search
{
    /// <summary>
    /// Each implementation decides how text becomes a query, how hits become snippets, and how many
    /// results are returned.
    /// </summary>
    public abstract class SearchBehavior
    {
        /// <summary>
        /// Maximum number of items that will be returned in the search results
        /// </summary>
        internal abstract int SearchResultsLimit { get; set; } 

        /// <summary>
        /// Derived classes are responsible for producing an appropriate view of the search results
        /// </summary>
        internal abstract string CreateFragment(IndexSearcher searcher, Query query, ScoreDoc hit,
            string field);

        /// <summary>
        /// Derived classes are responsible for implementing how text should be extracted from source documents
        /// and how queries should be constructed for Lucene queries
        /// </summary>
        internal abstract Query CreateQuery<T>(string text, List<string> fields) where T : IDocument;

        /// <summary>
        /// Perform a search
        /// </summary>
        /// <typeparam name="T">Document parameter type</typeparam>
        /// <param name="searcher">IndexSearcher instance</param>
        /// <param name="text">Search text/query</param>
        /// <param name="field">Field to search in</param>
        public List<SearchResult> Search<T>(IndexSearcher searcher, string text, string field = null) where T : IDocument
        {
            // A null or empty field means search every indexed field of T.
            if (!string.IsNullOrEmpty(field))
            {
                if (!FieldsAreValid<T>(new List<string> { field })) throw new Exception(string.Format("{0} is not a valid field", field));
            }

            return Search<T>(searcher, text,
                string.IsNullOrEmpty(field) ? DocumentReflection.GetFieldNames<T>() : new List<string> { field });
        }

        /// <summary>
        /// Search given fields with the specified search text
        /// </summary>
        /// <typeparam name="T">Document parameter type</typeparam>
        /// <param name="searcher">IndexSearcher instance</param>
        /// <param name="text">Search text/query</param>
        /// <param name="fields">List of fields to search in</param>
        public List<SearchResult> Search<T>(IndexSearcher searcher, string text, List<string> fields) where T : IDocument
        {
            // An empty list would make the query match nothing, so it is rejected up front.
            if (fields.Count == 0) throw new Exception("Must specify at least one field.");
            if (!FieldsAreValid<T>(fields)) throw new Exception("One or more fields was invalid.");

            var query = CreateQuery<T>(text, fields);
            // Only the top SearchResultsLimit hits are fetched and built into results.
            var hits = searcher.Search(query, SearchResultsLimit);

            return BuildResultsList<T>(searcher, query, hits.ScoreDocs, fields);
        }

        private List<SearchResult> BuildResultsList<T>(IndexSearcher searcher, Query query, ScoreDoc[] hits, IEnumerable<string> fields) where T : IDocument
        {
            // For each hit, only the requested fields with highlighting enabled get a fragment,
            // keyed by field name.
            var hitsAndDocuments = hits
                .Select(hit => new { hit, document = searcher.Doc(hit.Doc) })
                .Select(f =>
                    new
                    {
                        f.hit,
                        fragments =
                            GetHighlightedFields<T>(fields)
                                .Select(highlightedField => new
                                {
                                    highlightedField,
                                    fragment = CreateFragment(searcher, query, f.hit, highlightedField)
                                }).ToDictionary(field => field.highlightedField, field => field.fragment)
                    })
                .Select(f => new
                {
                    f.hit,
                    fragments = f.fragments,
                    allFields = searcher.Doc(f.hit.Doc).GetFields().ToDictionary(p => p.Name, p => p.StringValue)
                });

            return hitsAndDocuments
                .Select(hit =>
                    new SearchResult(hit.allFields, hit.hit.Score, hit.fragments)).ToList();
        }

        private static bool FieldsAreValid<T>(IEnumerable<string> fields) where T : IDocument
        {
            var allFields = DocumentReflection.GetFieldNames<T>();
            return fields.All(field => allFields.Contains(field));
        }

        private static IEnumerable<string> GetHighlightedFields<T>(IEnumerable<string> fields) where T : IDocument
        {
            // Field names must already be valid, since the attribute lookup throws otherwise.
            return fields.Where(field => DocumentReflection.GetSearchFieldAttribute<T>(field).IsHighlightingEnabled);
        }
    }
}
