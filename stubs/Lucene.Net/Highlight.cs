// Stands in for Lucene.Net 3.0.3 Contrib's highlighter (SimpleHTMLFormatter, SimpleFragmenter, QueryScorer,
// Highlighter); each hands on to Lucene.Net.Highlighter 4.8.
extern alias L48;

using Lucene.Net.Analysis;
using L = L48::Lucene.Net.Search.Highlight;

namespace Lucene.Net.Search.Highlight
{
    public class SimpleHTMLFormatter
    {
        internal L.SimpleHTMLFormatter Inner { get; } = new L.SimpleHTMLFormatter();
    }

    /// <summary>
    /// Only the default fragment size is offered, while Lucene.Net 3.0.3's SimpleFragmenter also
    /// takes a size in its constructor.
    /// </summary>
    public class SimpleFragmenter
    {
        internal L.SimpleFragmenter Inner { get; } = new L.SimpleFragmenter();
    }

    public class QueryScorer
    {
        public QueryScorer(Query query)
        {
            Inner = new L.QueryScorer(query.Inner);
        }

        internal L.QueryScorer Inner { get; }
    }

    public class Highlighter
    {
        private readonly L.Highlighter _highlighter;

        public Highlighter(SimpleHTMLFormatter formatter, QueryScorer scorer)
        {
            _highlighter = new L.Highlighter(formatter.Inner, scorer.Inner);
        }

        public SimpleFragmenter TextFragmenter
        {
            set { _highlighter.TextFragmenter = value.Inner; }
        }

        public string GetBestFragments(TokenStream tokenStream, string text, int maxNumFragments, string separator)
        {
            return _highlighter.GetBestFragments(tokenStream.Inner, text, maxNumFragments, separator);
        }
    }
}
