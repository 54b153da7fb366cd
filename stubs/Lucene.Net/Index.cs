// Stands in for Lucene.Net 3.0.3's IndexReader, IndexWriter and Term; each hands on to Lucene.Net 4.8's
// DirectoryReader, IndexWriter and Term.
extern alias L48;

using Lucene.Net.Analysis;
using Lucene.Net.Documents;
using Lucene.Net.Store;
using L = L48::Lucene.Net.Index;

namespace Lucene.Net.Index
{
    public class IndexReader
    {
        private IndexReader(L.DirectoryReader reader)
        {
            Inner = reader;
        }

        internal L.DirectoryReader Inner { get; }

        /// <summary>
        /// 4.8 readers are always read-only.
        /// </summary>
        public static IndexReader Open(FSDirectory directory, bool readOnly)
        {
            return new IndexReader(L.DirectoryReader.Open(directory.Inner));
        }

        public bool IsCurrent() { return Inner.IsCurrent(); }

        /// <summary>
        /// Gives a new reader when the index changed since this one opened, else this reader.
        /// </summary>
        public IndexReader Reopen()
        {
            var reader = L.DirectoryReader.OpenIfChanged(Inner);
            return reader == null ? this : new IndexReader(reader);
        }

        public void Dispose() { Inner.Dispose(); }
    }

    public class IndexWriter
    {
        /// <summary>
        /// 4.8 fields have no length limit, so UNLIMITED is all there is.
        /// </summary>
        public enum MaxFieldLength { UNLIMITED }

        private readonly L.IndexWriter _writer;

        /// <summary>
        /// Creates the index when the directory holds none, else appends to it.
        /// </summary>
        public IndexWriter(FSDirectory directory, Analyzer analyzer, MaxFieldLength maxFieldLength)
        {
            _writer = new L.IndexWriter(directory.Inner,
                new L.IndexWriterConfig(L48::Lucene.Net.Util.LuceneVersion.LUCENE_48, analyzer.Inner));
        }

        public void AddDocument(Document document) { _writer.AddDocument(document.Inner); }
        public void Commit() { _writer.Commit(); }
        public void DeleteAll() { _writer.DeleteAll(); }
        public void Optimize() { _writer.ForceMerge(1); }
        public void Dispose() { _writer.Dispose(); }

        public static bool IsLocked(FSDirectory directory) { return L.IndexWriter.IsLocked(directory.Inner); }
        public static void Unlock(FSDirectory directory) { L.IndexWriter.Unlock(directory.Inner); }
    }

    public class Term
    {
        public Term(string field, string text)
        {
            Inner = new L.Term(field, text);
        }

        internal L.Term Inner { get; }
    }
}
