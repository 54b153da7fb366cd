// Stands in for Lucene.Net 3.0.3's IndexSearcher, TopDocs, ScoreDoc and the queries BooleanQuery, FuzzyQuery
// and PhraseQuery; each hands on to Lucene.Net 4.8's searcher and queries.
extern alias L48;

using System.Linq;
using Lucene.Net.Documents;
using Lucene.Net.Index;
using L = L48::Lucene.Net.Search;

namespace Lucene.Net.Search
{
    public class IndexSearcher
    {
        private readonly L.IndexSearcher _searcher;

        public IndexSearcher(IndexReader reader)
        {
            IndexReader = reader;
            _searcher = new L.IndexSearcher(reader.Inner);
        }

        public IndexReader IndexReader { get; }

        public TopDocs Search(Query query, int n)
        {
            return new TopDocs(_searcher.Search(query.Inner, n).ScoreDocs.Select(hit => new ScoreDoc(hit.Doc, hit.Score)).ToArray());
        }

        public Document Doc(int n) { return new Document(_searcher.Doc(n)); }

        /// <summary>
        /// A searcher given a reader leaves it open for its owner to dispose; there is nothing else to free.
        /// </summary>
        public void Dispose() { }
    }

    public class TopDocs
    {
        internal TopDocs(ScoreDoc[] scoreDocs) { ScoreDocs = scoreDocs; }

        public ScoreDoc[] ScoreDocs { get; }
    }

    public class ScoreDoc
    {
        internal ScoreDoc(int doc, float score)
        {
            Doc = doc;
            Score = score;
        }

        public int Doc { get; }
        public float Score { get; }
    }

    public enum Occur { MUST, SHOULD }

    public class Query
    {
        internal Query(L.Query query)
        {
            Inner = query;
        }

        internal L.Query Inner { get; }

        public float Boost
        {
            get { return Inner.Boost; }
            set { Inner.Boost = value; }
        }

        public Query Rewrite(IndexReader reader) { return new Query(Inner.Rewrite(reader.Inner)); }
    }

    public class BooleanQuery : Query
    {
        public BooleanQuery() : base(new L.BooleanQuery()) { }

        public void Add(Query query, Occur occur)
        {
            ((L.BooleanQuery)Inner).Add(query.Inner, occur == Occur.MUST ? L.Occur.MUST : L.Occur.SHOULD);
        }
    }

    public class FuzzyQuery : Query
    {
        /// <summary>
        /// 4.8 counts edits where 3.0 took a similarity; the similarity becomes edits for the term's length.
        /// </summary>
#pragma warning disable 618 // SingleToEdits is obsolete in 4.8, kept for this very conversion
        public FuzzyQuery(Term term, float minimumSimilarity)
            : base(new L.FuzzyQuery(term.Inner, L.FuzzyQuery.SingleToEdits(minimumSimilarity, term.Inner.Text.Length)))
        {
        }
#pragma warning restore 618
    }

    public class PhraseQuery : Query
    {
        public PhraseQuery() : base(new L.PhraseQuery()) { }

        public int Slop
        {
            get { return ((L.PhraseQuery)Inner).Slop; }
            set { ((L.PhraseQuery)Inner).Slop = value; }
        }

        public void Add(Term term) { ((L.PhraseQuery)Inner).Add(term.Inner); }
    }
}
