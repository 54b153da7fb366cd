/*
 * Builds Lucene queries. Text is run through an analyzer into terms or quoted phrases, and those
 * terms are turned into fuzzy or exact phrase queries that span several fields. Small helpers wrap
 * a query to boost it, make it required, or OR two queries together. The default search chains
 * ExtractAnalyzedTerms, then CreateFuzzyTermsQuery, then CreateRequiredQuery.
 */
using Lucene.Net.Search;

using System.Collections.Generic;
using Lucene.Net.Analysis;
using Lucene.Net.Analysis.Tokenattributes;
using Lucene.Net.Index;

namespace Pelrenor.UX.Search
{
    public static class QueryHelper
    {
        /// <summary>
        /// Any double quote counts, even an unbalanced one.
        /// </summary>
        public static bool ContainsPhrases(string text)
        {
            return text.IndexOf('"') > -1;
        }

        public static List<string> ExtractAnalyzedTerms(string text, Analyzer analyzer)
        {
            var terms = new List<string>();

            var stream = analyzer.TokenStream(null, new System.IO.StringReader(text));
            // The attribute is one shared instance that the stream overwrites on each token, so
            // its Term has to be copied inside the loop.
            var termAttribute = stream.AddAttribute<ITermAttribute>();
            try
            {
                // The Lucene TokenStream contract needs Reset before the first IncrementToken and
                // End after the last one. The finally block still disposes the stream if analysis
                // throws.
                stream.Reset();
                while (stream.IncrementToken())
                {
                    terms.Add(termAttribute.Term);
                }
                stream.End();
            }
            finally
            {
                stream.Dispose();
            }

            return terms;
        }

        public static List<List<string>> ExtractAnalyzedPhrases(string text, Analyzer analyzer)
        {
            var phrases = new List<List<string>>();

            // Splitting on quotes alternates between text outside and inside them. For example,
            // red "big dog" run gives [red], [big, dog], [run], so unquoted words also become
            // one-term phrases. Segments that analyze to nothing, such as the empty ones around
            // leading quotes, are dropped.
            foreach (var phrase in text.Split('"'))
            {
                var terms = ExtractAnalyzedTerms(phrase, analyzer);
                if(terms.Count > 0) phrases.Add(terms);
            }

            return phrases;
        }

        public static Query CreateFuzzyTermsQuery(List<string> terms, List<string> fields)
        {
            var q = new BooleanQuery();
            // This is the minimum similarity for FuzzyQuery: 0.65 is required for a term to match,
            // and 1.0 would mean exact.
            const float DefaultFuzzyValue = 0.65f;

            foreach (var term in terms)
            {
                var termQ = new BooleanQuery();

                foreach (var field in fields)
                {
                    // Each term gets one SHOULD group across all fields, and the groups are joined
                    // by SHOULD, so a document that matches any term in any field qualifies. An
                    // empty term list produces an empty query that matches nothing.
                    var fuzzyQ = new FuzzyQuery(new Term(field, term), DefaultFuzzyValue);
                    termQ.Add(fuzzyQ, Occur.SHOULD);
                }

                q.Add(termQ, Occur.SHOULD);
            }

            return q;
        }
  
        public static Query CreateBoostedQuery(Query query, float boost)
        {
            var boostedQuery = new BooleanQuery { Boost = boost };
            boostedQuery.Add(query, Occur.SHOULD);

            return boostedQuery;
        }

        public static Query CreatePhraseQuery(List<string> phrase, List<string> fields)
        {
            var q = new BooleanQuery();

            foreach (var field in fields)
            {
                var phraseQ = new PhraseQuery();
                // A slop of zero means the terms must appear adjacent and in the order they were
                // added.
                phraseQ.Slop = 0;

                foreach (var term in phrase)
                {
                    phraseQ.Add(new Term(field, term));
                }

                q.Add(phraseQ, Occur.SHOULD);
            }
            return q;
        }

        public static Query CreateMultiPhraseQuery(List<List<string>> phrases, List<string> fields)
        {
            var q = new BooleanQuery();

            foreach (var phrase in phrases)
            {
                var phraseQuery = CreatePhraseQuery(phrase, fields);
                q.Add(phraseQuery, Occur.SHOULD);
            }

            return q;
        }

        public static Query CreateRequiredQuery(Query query)
        {
            var requiredQuery = new BooleanQuery();
            // Wrapping with MUST makes the inner query mandatory wherever this wrapper is combined
            // with other clauses.
            requiredQuery.Add(query, Occur.MUST);

            return requiredQuery;
        }

        public static Query CombineQueries(Query query1, Query query2)
        {
            var q = new BooleanQuery();

            // A document matches if it matches either query, and Lucene's scoring ranks documents
            // that match both higher.
            q.Add(query1, Occur.SHOULD);
            q.Add(query2, Occur.SHOULD);

            return q;
        }
    }
}
