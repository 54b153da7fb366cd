/*
 * Supplies the default search: the query text is analyzed into terms, each term becomes a fuzzy
 * match over the chosen fields, and the whole query is wrapped as required. For each hit, the
 * stored text of a field is re-analyzed, and the best-scoring passages are marked with the HTML
 * formatter's default <B> tags. Those passages are then trimmed into a short snippet that ends in
 * an ellipsis.
 */
using System.Text.RegularExpressions;
using Lucene.Net.Analysis.Standard;
using Lucene.Net.Search;
using Lucene.Net.Search.Highlight;
using System.Linq;

namespace Pelrenor.UX.Search
{
    public class DefaultSearchBehavior : SearchBehavior
    {
        /// <summary>
        /// Passed to the searcher as the top-N count, so at most 50 hits are returned, in score
        /// order.
        /// </summary>
        internal override int SearchResultsLimit { get; set; } = 50;

        private const Lucene.Net.Util.Version Version = Lucene.Net.Util.Version.LUCENE_30;

        internal override string CreateFragment(IndexSearcher searcher, Query query, ScoreDoc hit, string field)
        {
            var formatter = new SimpleHTMLFormatter();
            var fragmenter = new SimpleFragmenter();
            // The query is rewritten against the index first, so that fuzzy clauses become the
            // concrete index terms that the scorer can find in the text.
            var scorer = new QueryScorer(query.Rewrite(searcher.IndexReader));
            var highlighter = new Highlighter(formatter, scorer);
            var analyzer = new StandardAnalyzer(Version);
            highlighter.TextFragmenter = fragmenter;

            var document = searcher.Doc(hit.Doc);
            // Highlighting re-tokenizes the stored field value with the same analyzer version,
            // rather than reading term vectors.
            var stream = analyzer.TokenStream(field, new System.IO.StringReader(document.Get(field)));
            // Up to six fragments are taken and joined with "..." before tidying.
            return FormatFragment(highlighter.GetBestFragments(stream, document.Get(field), 6, "..."));
        }

        internal override Query CreateQuery<T>(string text, System.Collections.Generic.List<string> fields)
        {
            return QueryHelper.CreateRequiredQuery(
                QueryHelper.CreateFuzzyTermsQuery(QueryHelper.ExtractAnalyzedTerms(text, new StandardAnalyzer(Version)), fields));
        }

        private static string FormatFragment(string fragment)
        {
            var tokenizedFragment = fragment.Trim().Split(' ');
            // An empty fragment trims to "", which splits into one token and so yields just "...".
            if (tokenizedFragment.Length < 2) return "...";

            // Drops the leading token when it is neither a hit (starting with its <B> tag) nor
            // starts with a capital letter, treating it as a likely mid-sentence cut, and marks the
            // gap with a leading ellipsis.
            if (!Regex.IsMatch(tokenizedFragment.First(), "^(<B>|[A-Z])"))
            {
                return "..." + string.Join(" ", tokenizedFragment.Skip(1)) + "...";
            }

            // Example: "Quick brown <B>fox</B>" becomes "Quick brown <B>fox</B>...", while "the
            // <B>fox</B> ran" becomes "...<B>fox</B> ran...".
            return string.Join(" ", tokenizedFragment) + "...";
        }
    }
}
