/*
 * Builds Lucene queries that widen a user's terms with configured synonyms, and produces
 * highlighted excerpts for hits. Synonym sets are kept twice, once as standard-analyzed text and
 * once as Snowball English stems, in matching order, so a stemmed set found for a query maps back
 * to its readable set by position. Unless the input contains phrases, CreateQuery analyzes it both
 * ways, looks up synonyms through the stemmed sets, and combines fuzzy queries for original and
 * synonym terms.
 */
namespace Pelrenor.UX.Search {
    using System.Collections.Generic;
    using System.Linq;
    using System.Text.RegularExpressions;

    using Lucene.Net.Analysis;
    using Lucene.Net.Analysis.Snowball;
    using Lucene.Net.Analysis.Standard;
    using Lucene.Net.Search;
    using Lucene.Net.Search.Highlight;
    using Lucene.Net.Util;

    public class SynonymSearchBehavior : SearchBehavior {
        const Version Version = Version.LUCENE_30;

        /// <summary>
        /// Both analyzers are shared by all instances; the Snowball one is used only for the
        /// stemmed synonym lookup.
        /// </summary>
        static readonly Analyzer _standardAnalyzer = new StandardAnalyzer(Version.LUCENE_30);
        static readonly Analyzer _snowballAnalyzer = new SnowballAnalyzer(Version.LUCENE_30, "English");

        List<List<string>> _synonymSets = new List<List<string>>();
        List<List<string>> _stemmedSynonymSets = new List<List<string>>();

        internal override int SearchResultsLimit { get; set; } = 50;

        public List<List<string>> SynonymSets {
            get { return _synonymSets; }
            set {
                // Both lists are rebuilt from the same input in the same order, so index i of one
                // matches index i of the other; the getter therefore returns normalized entries,
                // not the strings that were assigned.
                _synonymSets = value.Select(@set => @set.Select(text => string.Join(" ", ExtractTerms(text))).ToList()).ToList();
                _stemmedSynonymSets = value.Select(@set => @set.Select(text => string.Join(" ", ExtractStemmedTerms(text))).ToList()).ToList();
            }
        }

        internal override string CreateFragment(IndexSearcher searcher, Query query, ScoreDoc hit, string field) {
            var formatter = new SimpleHTMLFormatter();
            var fragmenter = new SimpleFragmenter();
            // Fuzzy queries match indexed variants rather than literal terms, so the query is
            // rewritten against the reader to give the scorer concrete terms to highlight.
            var scorer = new QueryScorer(query.Rewrite(searcher.IndexReader));
            var highlighter = new Highlighter(formatter, scorer) { TextFragmenter = fragmenter };
            var document = searcher.Doc(hit.Doc);
            var tokenStream = _standardAnalyzer.TokenStream(field, new System.IO.StringReader(document.Get(field)));
            // Up to six best fragments are joined with an ellipsis; the HTML formatter marks hits
            // with B tags, which FormatFragment checks for.
            var fragment = highlighter.GetBestFragments(tokenStream, document.Get(field), 6, "...");
            return FormatFragment(fragment);
        }

        internal override Query CreateQuery<T>(string text, List<string> fields) {
            // Quoted phrases skip synonym expansion entirely.
            if (QueryHelper.ContainsPhrases(text))
                return QueryHelper.CreateRequiredQuery(QueryHelper.CreateMultiPhraseQuery(ExtractPhrases(text), fields));

            var terms = ExtractTerms(text);
            var stemmedTerms = ExtractStemmedTerms(text);
            var synonymTerms = FindSynonymTerms(terms, stemmedTerms);

            if (!synonymTerms.Any())
                return QueryHelper.CreateRequiredQuery(QueryHelper.CreateFuzzyTermsQuery(terms, fields));

            // Original terms get a higher boost than synonym terms, so direct hits rank above hits
            // found only through a synonym.
            var primaryQuery = QueryHelper.CreateBoostedQuery(QueryHelper.CreateFuzzyTermsQuery(terms, fields), 1.2f);
            var auxilliaryQuery = QueryHelper.CreateBoostedQuery(QueryHelper.CreateFuzzyTermsQuery(synonymTerms, fields), 1.1f);

            return QueryHelper.CreateRequiredQuery(QueryHelper.CombineQueries(primaryQuery, auxilliaryQuery));
        }

        static List<List<string>> ExtractPhrases(string text) {
            return QueryHelper.ExtractAnalyzedPhrases(text, _standardAnalyzer);
        }

        static string FormatFragment(string fragment) {
            var words = fragment.Trim().Split(' ');

            if (words.Length < 2)
                return "...";

            // A fragment starting with neither a hit (its <B> tag) nor a capital letter is taken to
            // begin mid-sentence, so its first, likely partial, word is replaced by an ellipsis.
            if (!Regex.IsMatch(words.First(), "^(<B>|[A-Z])"))
                return $"...{string.Join(" ", words.Skip(1))}...";

            return $"{string.Join(" ", words)}...";
        }

        List<string> FindSynonymTerms(List<string> terms, List<string> stemmedTerms) {
            if (_synonymSets == null || !_synonymSets.Any())
                return new List<string>();

            var results = new List<string>();
            var stemmedPhrase = string.Join(" ", stemmedTerms);
            var stemmedMatches = _stemmedSynonymSets.Where(stemmedSet => SetsIntersect(stemmedSet, stemmedTerms, stemmedPhrase));

            foreach (var stemmedMatch in stemmedMatches) {
                // IndexOf compares the lists by reference, so it finds this exact set even if
                // another set holds equal strings.
                var index = _stemmedSynonymSets.IndexOf(stemmedMatch);
                if (index >= 0 && index < _synonymSets.Count)
                    results.AddRange(_synonymSets[index]);
            }

            // Drops entries equal to a query term; e.g. with set car, automobile and query cars,
            // the stem car matches, and both entries stay because neither equals cars.
            results.RemoveAll(terms.Contains);

            // Multi-word entries are split back into single terms before duplicates are removed.
            return results.SelectMany(ExtractTerms).Distinct().ToList();
        }

        static bool SetsIntersect(List<string> stemmedSet, List<string> stemmedTerms, string stemmedPhrase) {
            return stemmedTerms.Intersect(stemmedSet).Any() || stemmedSet.Contains(stemmedPhrase);
        }

        static List<string> ExtractStemmedTerms(string text) {
            return QueryHelper.ExtractAnalyzedTerms(text, _snowballAnalyzer);
        }

        static List<string> ExtractTerms(string text) {
            return QueryHelper.ExtractAnalyzedTerms(text, _standardAnalyzer);
        }
    }
}
